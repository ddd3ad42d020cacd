/*
 * Runs the main form and its controller against a StandIn made from a service state, which each
 * test builds with StandIn.State, optionally seeded by Event, and disposes at its end. Streamed
 * answers are read with one request and then packet after packet until one carries
 * EndOfTransmission. Tests that create forms go through FormDriver.OnUiThread; the others call the
 * controller directly.
 */
using System.Windows.Forms;
using Gartenia.ConwinConnect.Protocol.Messages.Api;
using Gartenia.ConwinConnect.Protocol.Messages.Jobs;
using Gartenia.ConwinConnect.Protocol.Messages.Logs;
using Gartenia.ConwinConnect.WinForms.Exceptions;
using Gartenia.ConwinConnect.WinForms.FormControllers;
using Gartenia.Util.Logging;
using Xunit;

namespace Gartenia.ConwinConnect.WinForms.Tests;

public class MainWindowTests
{
    /// <summary>
    /// Times the event the given number of minutes after a fixed UTC midnight and names it after
    /// that minute, so minute 1 gives "Ereignis 1", which the streaming test looks for in the log
    /// box.
    /// </summary>
    private static LogEvent Event(int minute, LogLevel level)
    {
        return new LogEvent { DateTime = new DateTime(2026, 12, 1, 0, 0, 0, DateTimeKind.Utc).AddMinutes(minute), Level = level, Module = "Jobs", Message = "Ereignis " + minute };
    }

    /// <summary>
    /// Counts every chunk read, including the one with EndOfTransmission, so chunks is at least 1.
    /// </summary>
    private static List<LogEvent> ReadRecentLogs(MainFormController controller, LogLevel filter, out int chunks)
    {
        var logEvents = new List<LogEvent>();
        RecentLogsResponse chunk;
        chunks = 0;
        controller.RequestRecentServiceLogs(filter);

        do
        {
            chunk = controller.GetNextLogEventChunk();
            logEvents.AddRange(chunk.LogEvents);
            chunks++;
        } while (!chunk.EndOfTransmission);

        return logEvents;
    }

    [Fact]
    public void StartShowsTheVersionAndAsksForTheStatusAtOnce()
    {
        using var standIn = new StandIn(StandIn.State());
        FormDriver.OnUiThread(() =>
        {
            using var form = new MainForm(new MainFormController());
            form.Show();
            var serviceStatus = form.Controls.Find("lblServiceStatus", true).Single();
            // Until gives up silently after 30 seconds, so the assertion below is what reports a
            // status that never appears.
            FormDriver.Until(() => serviceStatus.Text == "Service aktiv, Jobs sind aktiviert");

            var statusStrip = (ToolStrip)form.Controls.Find("tsStatus", true).Single();
            Assert.Equal("Service aktiv, Jobs sind aktiviert", serviceStatus.Text);
            Assert.Equal("Version " + typeof(MainForm).Assembly.GetName().Version.ToString(3), statusStrip.Items["tslblVersionInfo"].Text);
            form.Close();
        });
    }

    [Fact]
    public void StatusAndEveryJobArriveThroughTheMultiPacketStream()
    {
        using var standIn = new StandIn(StandIn.State(Event(1, LogLevel.Warning), Event(2, LogLevel.Warning), Event(3, LogLevel.Critical)));
        var controller = new MainFormController();

        var executionConfig = controller.GetCurrentServiceExecutionConfig();
        var configComplete = controller.CheckIfConfigComplete();
        controller.RequestJobStatus();
        // The first packet is fetched before the loop, because only a received packet tells
        // whether the stream has ended.
        var jobs = new List<JobStatusResponse> { controller.GetNextJobStatus() };

        while (!jobs.Last().EndOfTransmission)
        {
            jobs.Add(controller.GetNextJobStatus());
        }

        var statistics = controller.RequestServiceLogStatistics();

        Assert.True(executionConfig.ExecuteJobs);
        Assert.False(executionConfig.ExecuteBaseDataJobWithNextCycle);
        Assert.Equal(RequestResultType.Success, configComplete.ResultType);
        Assert.Equal(["Stammdatenabgleich", "Kundendatenabgleich", "Auftragsdatenabgleich"], jobs.Select(job => job.JobIdentifier));
        Assert.Equal([JobState.Inactive, JobState.Executing, JobState.Aborted], jobs.Select(job => job.State));
        Assert.Equal([null, new DateTime(2026, 12, 1, 8, 0, 0), new DateTime(2026, 12, 1, 6, 0, 0)], jobs.Select(job => job.LastExecutionDateTime));
        Assert.Equal((JobResultType.Error, "2 Aufträge fehlen"), (jobs[2].LastExecutionResult!.Type, jobs[2].LastExecutionResult!.Message));
        // The stand-in logs the connection itself as information.
        Assert.Equal((0, 1, 2, 0, 1), (statistics.DebugMessageCount, statistics.InfoMessageCount, statistics.WarningMessageCount, statistics.ErrorMessageCount, statistics.CriticalMessageCount));
    }

    [Fact]
    public void ClientOfAnotherMajorVersionIsRefusedWithTheServiceMessage()
    {
        var state = StandIn.State();
        state.ServiceVersion = "2.0.0";
        using var standIn = new StandIn(state);

        // A fresh controller connects on its first request, and a client whose major version is
        // not 2 is refused; the exception must carry the service's reason, which names the service
        // version.
        var exception = Assert.Throws<ServiceNotAvailableException>(() => new MainFormController().GetCurrentServiceExecutionConfig());

        Assert.Contains("Service-Version 2.0.0", exception.Message);
    }

    [Fact]
    public void LevelFilterReturnsOnlyThoseLevelsAcrossSeveralChunks()
    {
        var levels = new[] { LogLevel.Debug, LogLevel.Warning, LogLevel.Error, LogLevel.Alert };
        // Minute m gets levels[m % 4] and time 119 - m, so the events arrive newest first and each
        // level occurs 30 times.
        using var standIn = new StandIn(StandIn.State(Enumerable.Range(0, 120).Select(minute => Event(119 - minute, levels[minute % 4])).ToArray()));

        // NoFilter is 0, so the filter is just Warning | Alert = 36, which must not select every
        // level.
        var logEvents = ReadRecentLogs(new MainFormController(), LogLevel.NoFilter | LogLevel.Warning | LogLevel.Alert, out var chunks);

        Assert.True(chunks > 1);
        // 30 warnings plus 30 alerts; an event lost or repeated at a chunk border would change
        // this count.
        Assert.Equal(60, logEvents.Count);
        Assert.All(logEvents, logEvent => Assert.Contains(logEvent.Level, new[] { LogLevel.Warning, LogLevel.Alert }));
        // The events were seeded newest first, so this holds only if they come back sorted oldest
        // first across all chunks.
        Assert.Equal(logEvents.OrderBy(logEvent => logEvent.DateTime), logEvents);
    }

    [Fact]
    public void WhileTheLogIsStreamedNeitherStatusNorSettingsCanSendARequest()
    {
        using var standIn = new StandIn(StandIn.State(Event(1, LogLevel.Warning)));
        FormDriver.OnUiThread(() =>
        {
            using var form = new MainForm(new MainFormController());
            form.Show();
            var statusButton = form.Controls.Find("btnServiceInfo", true).Single();
            var logButton = (Button)form.Controls.Find("btnRequestServiceLogs", true).Single();
            var settings = ((ToolStripMenuItem)form.MainMenuStrip.Items["tsmiFile"]).DropDownItems["tsmiSettings"];
            var planning = form.Controls.Find("lblBaseDataJobPlanningStatus", true).Single();
            // The click waits until start-up has shown the planning status.
            FormDriver.Until(() => planning.Text == "Keine Übertragung geplant");

            logButton.PerformClick();
            // Read right after the click and before any message is handled, so it captures the
            // state while the stream runs.
            var duringTheStream = (statusButton.Enabled, settings.Enabled);
            FormDriver.Until(() => logButton.Enabled);

            Assert.Equal((false, false), duringTheStream);
            Assert.Equal((true, true), (statusButton.Enabled, settings.Enabled));
            Assert.Contains("[Jobs]: Ereignis 1", form.Controls.Find("rtbxLog", true).Single().Text);
        });
    }

    [Fact]
    public void AfterADisconnectTheNextConnectionIsServed()
    {
        using var standIn = new StandIn(StandIn.State());
        var controller = new MainFormController();
        controller.GetCurrentServiceExecutionConfig();

        controller.DisconnectServiceConnection();
        // After the disconnect, the next request is expected to open a new connection.
        controller.UnsetServiceConnection();

        var logEvents = ReadRecentLogs(controller, LogLevel.NoFilter, out _);
        // The second connect comes from the log request itself, which is why this log already
        // holds it.
        Assert.Equal(["Client verbunden", "Client getrennt", "Client verbunden"], logEvents.Select(logEvent => logEvent.Message));
    }
}
