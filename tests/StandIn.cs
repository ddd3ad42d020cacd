using System.Diagnostics;
using Gartenia.ConwinConnect.Protocol.Messages.Config;
using Gartenia.ConwinConnect.Protocol.Messages.Jobs;
using Gartenia.ConwinConnect.WinForms.ConnectionHandling;
using Gartenia.Util.Logging;
using Gartenia.Util.Servicing;
using Newtonsoft.Json;
using ServiceStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gartenia.ConwinConnect.WinForms.Tests;

/// <summary>
/// Runs the service stand-in of stubs/ on a state file of the test's own, and registers a new
/// ServiceHandler as Program.cs does, so that each test starts with no connection.
/// </summary>
internal sealed class StandIn : IDisposable
{
    private readonly Process process;
    private readonly string statePath = Path.GetTempFileName();

    public StandIn(ServiceState state)
    {
        File.WriteAllText(statePath, JsonConvert.SerializeObject(state));

        var directory = AppDomain.CurrentDomain.BaseDirectory;
        var startInfo = new ProcessStartInfo("mono", $"\"{Path.Combine(directory, "ServiceStandIn.exe")}\" \"{statePath}\"")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true
        };
        startInfo.EnvironmentVariables["ODBCINI"] = Path.Combine(directory, "odbc.ini");
        process = Process.Start(startInfo)!;
        // The stand-in reports once it listens.
        process.StandardOutput.ReadLine();

        ServiceResolver.RegisterSingleton<ServiceHandler, ServiceHandler>();
    }

    /// <summary>
    /// Three jobs as the main window shows them, a running one among them, complete settings and
    /// the given log events.
    /// </summary>
    public static ServiceState State(params LogEvent[] logEvents)
    {
        return new ServiceState
        {
            ExecuteJobs = true,
            PendingConfigChanges = true,
            DatabaseConfig = new DatabaseConfig
            {
                DbDataSourceName = "ConwinConnect",
                DbUsername = "conwin",
                DbPassword = "conwin",
                DbDatabaseName = "conwin",
                DbPrincipalName = "Gartenia"
            },
            ApiConfig = new ApiConfig { ApiBaseUrl = "http://localhost:1/", ApiToken = "token" },
            Jobs =
            [
                new JobStatusResponse { JobIdentifier = "Stammdatenabgleich", State = JobState.Inactive },
                new JobStatusResponse
                {
                    JobIdentifier = "Kundendatenabgleich",
                    State = JobState.Executing,
                    LastExecutionDateTime = new DateTime(2026, 12, 1, 8, 0, 0, DateTimeKind.Utc)
                },
                new JobStatusResponse
                {
                    JobIdentifier = "Auftragsdatenabgleich",
                    State = JobState.Aborted,
                    LastExecutionDateTime = new DateTime(2026, 12, 1, 6, 0, 0, DateTimeKind.Utc),
                    LastExecutionResult = new JobResult { Type = JobResultType.Error, Message = "2 Aufträge fehlen" }
                }
            ],
            LogEvents = logEvents.ToList()
        };
    }

    public void Dispose()
    {
        // A test may have stopped the stand-in already, to show the client a service that is gone.
        if (!process.HasExited)
        {
            process.Kill();
        }
        process.WaitForExit();
        File.Delete(statePath);
    }
}
