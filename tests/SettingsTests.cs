using System.Net;
using System.Net.Sockets;
using Gartenia.ConwinConnect.Protocol.Messages.Api;
using Gartenia.ConwinConnect.Protocol.Messages.Jobs;
using Gartenia.ConwinConnect.WinForms.Exceptions;
using Gartenia.ConwinConnect.WinForms.FormControllers;
using Xunit;

namespace Gartenia.ConwinConnect.WinForms.Tests;

public class SettingsTests
{
    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    [Fact]
    public void LoadedSettingsReachApplicationConfigWithThePendingFlag()
    {
        using var standIn = new StandIn(StandIn.State());

        var config = new SettingsFormController().LoadCurrentApplicationSettings();

        Assert.True(config.PendingConfigChanges);
        Assert.Equal(("ConwinConnect", "conwin", "Gartenia", "http://localhost:1/"),
            (config.Settings["DbDataSourceName"], config.Settings["DbPassword"], config.Settings["DbPrincipalName"], config.Settings["ApiBaseUrl"]));
    }

    [Fact]
    public void DatabaseTestOpensTheDataSourceWithTheGivenPassword()
    {
        using var standIn = new StandIn(StandIn.State());
        var controller = new SettingsFormController();

        var success = controller.TestDbConnection("ConwinConnect", "conwin", "conwin", "conwin", "Gartenia");
        var failure = controller.TestDbConnection("ConwinConnect", "conwin", "falsch", "conwin", "Gartenia");

        Assert.Equal(RequestResultType.Success, success.ResultType);
        Assert.Equal(RequestResultType.Error, failure.ResultType);
        Assert.Contains("password authentication failed", failure.Messages.Single());
    }

    [Fact]
    public async Task ApiTestSendsTheTokenAndFailsWhereNothingListens()
    {
        using var standIn = new StandIn(StandIn.State());
        var controller = new SettingsFormController();
        var url = $"http://localhost:{FreePort()}/";
        using var listener = new HttpListener { Prefixes = { url } };
        listener.Start();
        var answering = listener.GetContextAsync().ContinueWith(context =>
        {
            var authorization = context.Result.Request.Headers["Authorization"];
            context.Result.Response.Close();
            return authorization;
        });

        var success = controller.TestApiConnection(url, "geheim");
        var failure = controller.TestApiConnection($"http://localhost:{FreePort()}/", "geheim");

        Assert.Equal(RequestResultType.Success, success.ResultType);
        Assert.Equal("Bearer geheim", await answering);
        Assert.Equal(RequestResultType.Error, failure.ResultType);
        Assert.NotEmpty(failure.Messages.Single());
    }

    [Fact]
    public void SavedSettingsComeBackAndAnInvalidUrlKeepsTheDatabaseSettings()
    {
        var state = StandIn.State();
        state.Jobs.ForEach(job => job.State = JobState.Inactive);
        using var standIn = new StandIn(state);
        var controller = new SettingsFormController();
        var settings = controller.LoadCurrentApplicationSettings().Settings;
        settings["ApiBaseUrl"] = "https://api.example.org/v2";
        settings["DbUsername"] = "neu";

        controller.SaveApplicationSettings(settings);
        Assert.Equal(settings, controller.LoadCurrentApplicationSettings().Settings);

        settings["ApiBaseUrl"] = "api.example.org";
        settings["DbUsername"] = "anders";
        var exception = Assert.Throws<ConnectionFailureException>(() => controller.SaveApplicationSettings(settings));

        Assert.Contains("\"api.example.org\"", exception.Message);
        Assert.Equal("neu", controller.LoadCurrentApplicationSettings().Settings["DbUsername"]);
    }
}
