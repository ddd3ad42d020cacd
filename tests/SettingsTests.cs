using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Gartenia.ConwinConnect.Protocol.Messages.Api;
using Gartenia.ConwinConnect.Protocol.Messages.Jobs;
using Gartenia.ConwinConnect.WinForms.Exceptions;
using Gartenia.ConwinConnect.WinForms.FormControllers;
using Xunit;

namespace Gartenia.ConwinConnect.WinForms.Tests;

public class SettingsTests
{
    /// <summary>
    /// Port 0 lets the system pick a free loopback port; the listener is stopped at once so the
    /// port can be given to HttpListener, or used as an address where nothing listens.
    /// </summary>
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
        // These are the values StandIn.State seeds, arriving as a dictionary keyed by setting
        // name.
        Assert.Equal(("ConwinConnect", "conwin", "Gartenia", "http://localhost:1/"),
            (config.Settings["DbDataSourceName"], config.Settings["DbPassword"], config.Settings["DbPrincipalName"], config.Settings["ApiBaseUrl"]));
    }

    [Fact]
    public void DatabaseTestOpensTheDataSourceWithTheGivenPassword()
    {
        using var standIn = new StandIn(StandIn.State());
        var controller = new SettingsFormController();

        // The two calls differ only in the password, so the failure must come from authentication
        // and carry the data source's own error text.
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
        // The continuation reads the Authorization header and closes the response, so the client's
        // request completes and the header can be checked afterwards.
        var answering = listener.GetContextAsync().ContinueWith(context =>
        {
            var authorization = context.Result.Request.Headers["Authorization"];
            context.Result.Response.Close();
            return authorization;
        });

        var success = controller.TestApiConnection(url, "geheim");
        // A second free port has no listener, so this test must end in an error with a message.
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
        // With no job running, a save is expected to take effect at once, so the reload below
        // returns the saved values.
        state.Jobs.ForEach(job => job.State = JobState.Inactive);
        using var standIn = new StandIn(state);
        var controller = new SettingsFormController();
        var settings = controller.LoadCurrentApplicationSettings().Settings;
        settings["ApiBaseUrl"] = "https://api.example.org/v2";
        settings["DbUsername"] = "neu";

        controller.SaveApplicationSettings(settings);
        Assert.Equal(settings, controller.LoadCurrentApplicationSettings().Settings);

        // A URL without a scheme must be rejected, and the database change made in the same
        // dictionary must not be stored either: DbUsername stays at "neu".
        settings["ApiBaseUrl"] = "api.example.org";
        settings["DbUsername"] = "anders";
        var exception = Assert.Throws<ConnectionFailureException>(() => controller.SaveApplicationSettings(settings));

        Assert.Contains("\"api.example.org\"", exception.Message);
        Assert.Equal("neu", controller.LoadCurrentApplicationSettings().Settings["DbUsername"]);
    }

    [Fact]
    public void AFailedSaveKeepsTheDialogOpenWithTheEditsUntilASaveSucceeds()
    {
        using var standIn = new StandIn(StandIn.State());
        FormDriver.OnUiThread(() =>
        {
            using var form = new SettingsForm(new SettingsFormController());
            var apiBaseUrl = form.Controls.Find("tbxApiBaseUrl", true).Single();
            var accept = (Button)form.Controls.Find("btnAccept", true).Single();
            var writingThreads = new List<int>();
            apiBaseUrl.TextChanged += (_, _) => writingThreads.Add(Thread.CurrentThread.ManagedThreadId);
            var captions = FormDriver.AnswerMessageBoxes(form);
            // Abort is only a starting value: if the assertion sees None, the failed click really
            // left the dialog's result at None.
            var afterTheFailedSave = DialogResult.Abort;
            form.Shown += (_, _) =>
            {
                // The settings load asynchronously, so the test waits until the loaded URL is
                // shown and the accept button is enabled before editing.
                FormDriver.Until(() => apiBaseUrl.Text == "http://localhost:1/" && accept.Enabled);
                apiBaseUrl.Text = "api.example.org";
                // This click fails on the URL without a scheme, shows "Verbindungsfehler" and must
                // leave the dialog open; the next click with a valid URL closes it with OK.
                accept.PerformClick();
                afterTheFailedSave = form.DialogResult;
                apiBaseUrl.Text = "https://api.example.org/v2";
                accept.PerformClick();
            };

            // However late the window shows, the loaded settings are written on its own thread.
            Thread.Sleep(1000);
            var result = form.ShowDialog();

            // Every change to the URL box, including the one made by loading, must have happened
            // on the dialog's thread.
            Assert.Equal([Thread.CurrentThread.ManagedThreadId], writingThreads.Distinct());
            Assert.Equal(DialogResult.None, afterTheFailedSave);
            Assert.Equal(DialogResult.OK, result);
            // A job runs, so the successful save takes effect with the next cycle.
            Assert.Equal(["Verbindungsfehler", "Hinweis"], captions);
        });
        // A fresh controller, outside the UI thread, must read back the URL that the second click
        // saved.
        Assert.Equal("https://api.example.org/v2", new SettingsFormController().LoadCurrentApplicationSettings().Settings["ApiBaseUrl"]);
    }

    [Fact]
    public void ConnectionTestsNeverOverlapAndLeaveTheButtonsUsableWhenTheServiceIsGone()
    {
        using var standIn = new StandIn(StandIn.State());
        FormDriver.OnUiThread(() =>
        {
            using var form = new SettingsForm(new SettingsFormController());
            var apiBaseUrl = form.Controls.Find("tbxApiBaseUrl", true).Single();
            // The order fixes the indices used below: 0 accept, 1 cancel, 2 database test, 3 API
            // test.
            var buttons = new[] { "btnAccept", "btnCancel", "btnCheckDbSettings", "btnCheckApiSettings" }
                .Select(name => (Button)form.Controls.Find(name, true).Single()).ToList();
            form.Show();
            FormDriver.Until(() => apiBaseUrl.Text == "http://localhost:1/" && buttons.All(button => button.Enabled));
            var captions = FormDriver.AnswerMessageBoxes(form);

            buttons[2].PerformClick();
            // While the database test runs, the API test button must be disabled, so the two tests
            // cannot overlap.
            var apiTestDuringTheDatabaseTest = buttons[3].Enabled;
            FormDriver.Until(() => captions.Count == 1);
            standIn.Dispose();

            // Each remaining test waits for its own message box before the next one starts, so
            // both report "Fehler" from the stopped service.
            foreach (var connectionTest in buttons.Skip(2))
            {
                var messageBoxes = captions.Count + 1;
                connectionTest.PerformClick();
                FormDriver.Until(() => captions.Count == messageBoxes);
            }

            Assert.False(apiTestDuringTheDatabaseTest);
            Assert.Equal(["Erfolg", "Fehler", "Fehler"], captions);
            // After failing against the stopped service, every button must be enabled again.
            Assert.All(buttons, button => Assert.True(button.Enabled));
        });
    }
}
