/*
 * Drives the main window that shows the state of the CONWIN Connect service: its status line, the
 * job table, per-level log counters and a log view. All service traffic goes through the
 * MainFormController passed to the constructor. Status refreshes and log requests run as one
 * awaited sequence on pool threads. Every UI change is routed through small helpers that check
 * InvokeRequired and re-run themselves on the UI thread. While a sequence runs, the request
 * buttons, the level filter and the settings item are disabled. Any exception ends in
 * HandleServiceException, which drops the connection and resets the job labels to "unbekannt".
 */
using Gartenia.ConwinConnect.Protocol.Messages.Api;
using Gartenia.ConwinConnect.Protocol.Messages.Config;
using Gartenia.ConwinConnect.Protocol.Messages.Jobs;
using Gartenia.ConwinConnect.Protocol.Messages.Logs;
using Gartenia.ConwinConnect.WinForms.FormControllers;
using Gartenia.ConwinConnect.WinForms.Logging;
using Gartenia.Util.Logging;

using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Gartenia.ConwinConnect.WinForms;

public partial class MainForm : Form
{
    /// <summary>
    /// Holds the service connection for the window's lifetime; every request, streamed read and the
    /// final disconnect go through it.
    /// </summary>
    private readonly MainFormController controller;
    /// <summary>
    /// Turns each received LogEvent into the text appended to rtbxLog.
    /// </summary>
    private readonly LogEventFormatter logFormatter;


    /// <summary>
    /// InitializeComponent must run first, because the following calls write into the labels and
    /// check boxes it creates.
    /// </summary>
    public MainForm(MainFormController controller)
    {
        InitializeComponent();
        DisplayVersionInformation();
        // Called without statistics, so every counter starts at zero, for example "0 Debug".
        UpdateLogLevelCounterValues();
        this.controller = controller;
        this.logFormatter = new LogEventFormatter();

        // Starts once the window handle exists, so that InvokeRequired is reliable. Runs on a pool
        // thread, so every UI update it makes goes through the helpers below, which marshal to the
        // UI thread.
        Load += (sender, e) => Task.Run(RequestCurrentServiceStatusAsync);
    }

    /// <summary>
    /// Runs the status refresh on a pool thread so the click handler returns at once. The refresh
    /// disables the buttons itself.
    /// </summary>
    private void OnJobStatusInfoButtonClick(object sender, EventArgs e)
    {
        Task.Run(RequestCurrentServiceStatusAsync);
    }

    /// <summary>
    /// Fetches the counters first and then the log, one after the other. The settings item is only
    /// re-enabled when both steps succeed; after a failure it stays disabled.
    /// </summary>
    private async void OnRequestRecentLogsButtonClick(object sender, EventArgs e)
    {
        try
        {
            // The status button and the settings stay disabled too, so that no other request
            // interleaves with the log stream on the shared connection.
            Disable(btnServiceInfo, btnRequestServiceLogs, btnExportLogs, pnlLogLevelRequestFilter);
            Disable(tsmiSettings);
            ClearLogTextBox();
            StringBuilder information = new StringBuilder();
            information.AppendLine("Das aktuelle Service-Log wird abgerufen.");
            information.AppendLine("Je nach Log-Aufkommen kann dieser Vorgang mehrere Minuten dauern.");
            information.AppendLine("Bitte haben Sie Geduld...");
            // This notice is temporary; RequestRecentServiceLogs clears the box before writing the
            // fetched events.
            WriteTextToLogTextBox(information.ToString());

            await Task.Run(UpdateLogStatistics);
            await Task.Run(RequestRecentServiceLogs);
            Enable(tsmiSettings);
        }
        catch (Exception ex)
        {
            HandleServiceException(ex.Message);
        }
        finally
        {
            // Runs even when the request fails, so the status and log buttons and the filter are
            // not left disabled.
            Enable(btnServiceInfo, btnRequestServiceLogs, btnExportLogs, pnlLogLevelRequestFilter);
        }
    }

    private void OnExportLogButtonClick(object sender, EventArgs e)
    {
        // Cancelling the dialog leaves the method without writing anything.
        DialogResult dialogResult = saveLogFileDialog.ShowDialog();

        if (dialogResult == DialogResult.OK)
        {
            try
            {
                // Writes the box contents as Unicode plain text, so any formatting in the box is
                // not saved.
                rtbxLog.SaveFile(saveLogFileDialog.FileName, RichTextBoxStreamType.UnicodePlainText);
                MessageBox.Show("Export abgeschlossen", "Erfolg", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Export fehlgeschlagen ({ex.Message})", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

    /// <summary>
    /// Opens the settings dialog modally. Whatever the dialog result, the status is refreshed
    /// afterwards so that changed settings show up in the status text.
    /// </summary>
    private void OnSettingsMenuItemClick(object sender, EventArgs e)
    {
        SettingsFormController settingsFormController = new SettingsFormController();
        SettingsForm settingsForm = new SettingsForm(settingsFormController);
        settingsForm.ShowDialog();

        Task.Run(RequestCurrentServiceStatusAsync);
    }

    private void OnLicensesMenuItemClick(object sender, EventArgs e)
    {
        LicenseForm licenseForm = new LicenseForm();
        licenseForm.ShowDialog();
    }

    private void OnExitMenuItemClick(object sender, EventArgs e)
    {
        // Closing the main window ends the application; unlike Application.Exit under Mono, it
        // raises FormClosed, which sends the disconnect.
        Close();
    }

    /// <summary>
    /// Any failure of the disconnect is swallowed, so closing the window goes on regardless.
    /// </summary>
    private void OnMainFormClosed(object sender, FormClosedEventArgs e)
    {
        try
        {
            controller.DisconnectServiceConnection();
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// Runs on a pool thread, started from Load, the status button and the settings dialog. The
    /// order is fixed: read the execution config and the completeness check, stream the job states,
    /// set the status line, refresh the counters, then re-enable the controls. An exception at any
    /// step skips the rest, so the buttons stay disabled.
    /// </summary>
    private async Task RequestCurrentServiceStatusAsync()
    {
        try
        {
            Disable(btnServiceInfo, btnRequestServiceLogs, btnExportLogs, pnlLogLevelRequestFilter);
            Disable(tsmiSettings);

            CurrentServiceExecutionConfigResponse executionConfig = controller.GetCurrentServiceExecutionConfig();
            CheckConfigCompleteResponse configCompletionState = controller.CheckIfConfigComplete();

            await RequestJobStatusInfos();
            UpdateServiceStatusText(executionConfig, configCompletionState);
            await UpdateLogStatistics();
            
            Enable(btnServiceInfo, btnRequestServiceLogs, btnExportLogs, pnlLogLevelRequestFilter, lblBaseDataJobPlanningStatus);
            Enable(tsmiSettings);
            UpdateBaseDataJobStatusText(executionConfig);
            ResetStatusStrip();
        }
        catch (Exception ex)
        {
            HandleServiceException(ex.Message);
            // Only the status button comes back after a failure, which leaves a retry as the one
            // available action.
            Enable(btnServiceInfo);
        }
    }

    /// <summary>
    /// Sends one request and then reads responses until one is marked EndOfTransmission. That final
    /// response is written to the table like the others. A failed read throws out of the Task and
    /// reaches the caller's catch.
    /// </summary>
    private async Task RequestJobStatusInfos()
    {
        UpdateStatusLabelText("Jobstatus wird abgerufen...");
        await Task.Run(() =>
        {
            controller.RequestJobStatus();
            JobStatusResponse jobStatusResponse;

            do
            {
                jobStatusResponse = controller.GetNextJobStatus();
                WriteJobStatus(jobStatusResponse);
            } while (!jobStatusResponse.EndOfTransmission);
        });
        UpdateStatusLabelText("Jobstatus wurden abgerufen");
    }

    /// <summary>
    /// Picks one of three states. If the completeness check did not report Success, the text is
    /// orange-red "unvollständig", whatever ExecuteJobs says. If it did, ExecuteJobs chooses
    /// between dark orange "deaktiviert" and green "aktiviert".
    /// </summary>
    private void UpdateServiceStatusText(CurrentServiceExecutionConfigResponse executionConfig, CheckConfigCompleteResponse configCompletionState)
    {
        if (InvokeRequired)
        {
            Invoke(UpdateServiceStatusText, [executionConfig, configCompletionState]);
            return;
        }

        Color textColor = Color.OrangeRed;
        string text = "Service aktiv, Konfiguration unvollständig";

        if (configCompletionState.ResultType == RequestResultType.Success)
        {
            textColor = Color.DarkOrange;
            text = "Service aktiv, Jobs sind deaktiviert";

            if (executionConfig.ExecuteJobs)
            {
                textColor = Color.Green;
                text = "Service aktiv, Jobs sind aktiviert";
            }
        }

        SetColoredTexts((lblServiceStatus, text, textColor));
    }

    /// <summary>
    /// Shows whether the base-data job is planned for the next cycle, based on
    /// ExecuteBaseDataJobWithNextCycle.
    /// </summary>
    private void UpdateBaseDataJobStatusText(CurrentServiceExecutionConfigResponse executionConfig)
    {
        if (InvokeRequired)
        {
            Invoke(UpdateBaseDataJobStatusText, [executionConfig]);
            return;
        }

        string text = executionConfig.ExecuteBaseDataJobWithNextCycle ? "Übertragung geplant" : "Keine Übertragung geplant";
        SetTexts((lblBaseDataJobPlanningStatus, text));
    }

    /// <summary>
    /// Counters are zeroed first, so stale numbers do not stay visible while the request is running
    /// or after it fails.
    /// </summary>
    private async Task UpdateLogStatistics()
    {
        UpdateLogLevelCounterValues();

        await Task.Run(() =>
        {
            LogStatisticsResponse logStatisticsResponse = controller.RequestServiceLogStatistics();
            UpdateLogLevelCounterValues(logStatisticsResponse);
        });
    }

    /// <summary>
    /// Reads the filter from the check boxes, then collects every chunk until EndOfTransmission.
    /// The events are written in one call that clears the box first. Nothing is shown until the
    /// whole stream has arrived.
    /// </summary>
    private async Task RequestRecentServiceLogs()
    {
        UpdateStatusLabelText("Service-Log wird abgerufen...");

        await Task.Run(() =>
        {
            List<LogEvent> collectedLogEvents = [];
            LogLevel logLevelFilter = CompileLogLevelFilter();

            controller.RequestRecentServiceLogs(logLevelFilter);
            RecentLogsResponse logs;

            do
            {
                logs = controller.GetNextLogEventChunk();
                collectedLogEvents.AddRange(logs.LogEvents);
            } while (!logs.EndOfTransmission);

            WriteLogEventsToLogTextBox(collectedLogEvents, true);
        });
        
        UpdateStatusLabelText("Service-Log wurde abgerufen");
    }

    private void DisplayVersionInformation()
    {
        Version version = Assembly.GetExecutingAssembly()?.GetName()?.Version ?? new Version(0,0,0,0);
        UpdateVersionLabelText("Version " + version.ToString(3));
    }

    /// <summary>
    /// Each response is matched to its table labels by JobIdentifier. An identifier with no
    /// matching Tag updates nothing and is dropped without an error.
    /// </summary>
    private void WriteJobStatus(JobStatusResponse jobStatus)
    {
        Label label = FindJobStatusLabelFor(jobStatus);

        if (label != null)
        {
            UpdateJobStatusLabel(label, jobStatus.State);
        }

        Label lastResultLabel = FindJobLastResultLabelFor(jobStatus);

        if (lastResultLabel != null)
        {
            UpdateJobExecutionInfoLabel(lastResultLabel, jobStatus);
        }
    }

    private void UpdateJobStatusLabel(Label label, JobState jobState)
    {
        if (InvokeRequired)
        {
            Invoke(UpdateJobStatusLabel, [label, jobState]);
            return;
        }

        // States missing from this map, including any new JobState value, are shown as
        // "Unbekannt".
        var jobStateTextMapping = new Dictionary<JobState, string>()
        {
            { JobState.Inactive, "Pausiert" },
            { JobState.Executing, "Läuft" },
            { JobState.Aborted, "Unterbrochen" }
        };

        label.Text = jobStateTextMapping.GetValueOrDefault(jobState, "Unbekannt");
    }

    private void UpdateJobExecutionInfoLabel(Label label, JobStatusResponse jobStatus)
    {
        if (InvokeRequired)
        {
            Invoke(UpdateJobExecutionInfoLabel, [label, jobStatus]);
            return;
        }

        string? executionDate = jobStatus.LastExecutionDateTime?.ToLocalTime().ToString("dd.MM.yyyy HH:mm:ss");
        JobResult? jobResult = jobStatus.LastExecutionResult;
        // The tooltip is cleared first, so a message from an earlier refresh does not stay on a
        // label whose current result has none.
        ttpAdditionalInformation.SetToolTip(label, null);
        string jobInformationText = string.Empty;

        // A missing date means the job has never run. A date without a result means it is still
        // running. Otherwise the result type picks the wording, and any type other than Aborted or
        // Error counts as success.
        if (executionDate == null)
        {
            jobInformationText = "nicht ausgeführt";
        }
        else if (jobResult == null)
        {
            jobInformationText = $"{executionDate} Uhr begonnen und derzeit laufend";
        }
        else
        {
            jobInformationText = $"{executionDate} Uhr begonnen und ";

            jobInformationText += jobResult.Type switch
            {
                JobResultType.Aborted => "unterbrochen",
                JobResultType.Error => "mit Fehlern abgeschlossen",
                _ => "erfolgreich abgeschlossen"
            };

            if (!string.IsNullOrEmpty(jobResult.Message))
            {
                ttpAdditionalInformation.SetToolTip(label, jobResult.Message);
                jobInformationText += " (siehe Tooltip)";
            }
        }

        label.Text = jobInformationText;
    }

    /// <summary>
    /// Unsets the controller's connection and shows the window as disconnected. The status button
    /// is not re-enabled here; each caller decides what to re-enable afterwards.
    /// </summary>
    private void HandleServiceException(string exceptionMessage)
    {
        controller.UnsetServiceConnection();

        Disable(lblBaseDataJobPlanningStatus, btnRequestServiceLogs);
        Disable(tsmiSettings);

        SetTexts((lblBaseDataJobLastExecution, "unbekannt"), 
                 (lblCustomerDataJobLastExecution, "unbekannt"), 
                 (lblOrderDataJobLastExecution, "unbekannt"),
                 (lblBaseDataJobStatus, "unbekannt"),
                 (lblBaseDataJobPlanningStatus, "unbekannt"),
                 (lblCustomerDataJobStatus, "unbekannt"),
                 (lblOrderDataJobStatus, "unbekannt"));
        SetColoredTexts((lblServiceStatus, "Service inaktiv", Color.Red));
        UpdateStatusLabelText($"Keine Verbindung zum Service möglich: {exceptionMessage}");
    }

    /// <summary>
    /// Joins the formatted events into one string and appends it in a single call. The events are
    /// joined with no separator, so any line breaks come from the formatter's output.
    /// </summary>
    private void WriteLogEventsToLogTextBox(ICollection<LogEvent> events, bool clearBefore = false)
    {
        if (InvokeRequired)
        {
            Invoke(WriteLogEventsToLogTextBox, [events, clearBefore]);
            return;
        }

        if (clearBefore)
        {
            ClearLogTextBox();
        }

        StringBuilder information = new StringBuilder();

        foreach (LogEvent logEvent in events)
        {
            string formattedEvent = logFormatter.Format(logEvent);
            information.Append(formattedEvent);
        }

        rtbxLog.AppendText(information.ToString());
        rtbxLog.ScrollToCaret();
    }

    private void WriteTextToLogTextBox(string text)
    {
        if (InvokeRequired)
        {
            Invoke(WriteTextToLogTextBox, [text]);
            return;
        }

        // Replaces the whole content instead of appending to it.
        rtbxLog.Text = text;
        rtbxLog.ScrollToCaret();
    }

    private void UpdateLogLevelCounterValues(LogStatisticsResponse? logStatisticsResponse = null)
    {
        if (InvokeRequired)
        {
            Invoke(UpdateLogLevelCounterValues, [logStatisticsResponse]);
            return;
        }

        // Uses dot grouping and no decimals, so a count of 1234567 formatted with "N" becomes
        // "1.234.567".
        var numberFormatInfo = new NumberFormatInfo()
        {
            NumberGroupSeparator = ".",
            NumberDecimalSeparator = ",",
            NumberDecimalDigits = 0
        };

        // A null response yields zero for every level; this is how the counters get reset.
        int debugLogCount = logStatisticsResponse?.DebugMessageCount ?? 0;
        int infoLogCount = logStatisticsResponse?.InfoMessageCount ?? 0;
        int warningLogCount = logStatisticsResponse?.WarningMessageCount ?? 0;
        int errorLogCount = logStatisticsResponse?.ErrorMessageCount ?? 0;
        int criticalLogCount = logStatisticsResponse?.CriticalMessageCount ?? 0;

        cbxRequestDebugLogs.Text = $"{debugLogCount.ToString("N", numberFormatInfo)} Debug";
        cbxRequestInfoLogs.Text = $"{infoLogCount.ToString("N", numberFormatInfo)} Infos";
        cbxRequestWarningLogs.Text = $"{warningLogCount.ToString("N", numberFormatInfo)} Warnungen";
        cbxRequestErrorLogs.Text = $"{errorLogCount.ToString("N", numberFormatInfo)} Fehler";
        cbxRequestCriticalLogs.Text = $"{criticalLogCount.ToString("N", numberFormatInfo)} Kritisch";
    }

    /// <summary>
    /// Looks only at labels whose Name ends in "JobStatus" and compares their Tag with the
    /// identifier. For example, "Kundendatenabgleich" finds lblCustomerDataJobStatus. The column
    /// header also matches by name, but it has no Tag, so it is not picked.
    /// </summary>
    private Label? FindJobStatusLabelFor(JobStatusResponse jobStatusResponse)
    {
        IEnumerable<Label> jobStatusLabels = UIHelper.FindControlsOfTypeRecursively<Label>(this).Where(lbl => lbl.Name.EndsWith("JobStatus"));

        foreach (Label label in jobStatusLabels)
        {
            if (label.Tag?.ToString() == jobStatusResponse.JobIdentifier)
            {
                return label;
            }
        }

        return null;
    }

    /// <summary>
    /// Same Tag matching as FindJobStatusLabelFor, applied to the "JobLastExecution" labels in the
    /// second column.
    /// </summary>
    private Label? FindJobLastResultLabelFor(JobStatusResponse jobStatusResponse)
    {
        IEnumerable<Label> jobLastResultLabels = UIHelper.FindControlsOfTypeRecursively<Label>(this).Where(lbl => lbl.Name.EndsWith("JobLastExecution"));

        foreach (Label label in jobLastResultLabels)
        {
            if (label.Tag?.ToString() == jobStatusResponse.JobIdentifier)
            {
                return label;
            }
        }

        return null;
    }

    /// <summary>
    /// Invoke is synchronous, so a pool-thread caller waits until the controls are actually
    /// disabled before it sends its request.
    /// </summary>
    private void Disable(params Control[] controls)
    {
        if (InvokeRequired)
        {
            Invoke(() => { Disable(controls.ToArray()); });
            return;
        }

        foreach (Control control in controls)
        {
            control.Enabled = false;
        }
    }

    /// <summary>
    /// ToolStripItem does not derive from Control, so menu items such as tsmiSettings need this
    /// separate overload.
    /// </summary>
    private void Disable(params ToolStripItem[] toolStripItems)
    {
        if (InvokeRequired)
        {
            Invoke(() => { Disable(toolStripItems.ToArray()); });
            return;
        }

        foreach (ToolStripItem toolStripItem in toolStripItems)
        {
            toolStripItem.Enabled = false;
        }
    }

    private void Enable(params Control[] controls)
    {
        if (InvokeRequired)
        {
            Invoke(() => { Enable(controls.ToArray()); });
            return;
        }

        foreach (Control control in controls)
        {
            control.Enabled = true;
        }
    }

    private void Enable(params ToolStripItem[] toolStripItems)
    {
        if (InvokeRequired)
        {
            Invoke(() => { Enable(toolStripItems.ToArray()); });
            return;
        }

        foreach (ToolStripItem toolStripItem in toolStripItems)
        {
            toolStripItem.Enabled = true;
        }
    }

    /// <summary>
    /// Takes several label and text pairs, so one UI-thread call can reset many labels, as
    /// HandleServiceException does.
    /// </summary>
    private void SetTexts(params (Control Control, string Text)[] controlTexts)
    {
        if (InvokeRequired)
        {
            Invoke(() => { SetTexts(controlTexts.ToArray()); });
            return;
        }

        foreach ((Control control, string text) in controlTexts)
        {
            control.Text = text;
        }
    }

    private void SetColoredTexts(params (Control Control, string Text, Color TextColor)[] coloredControlTexts)
    {
        if (InvokeRequired)
        {
            Invoke(() => { SetColoredTexts(coloredControlTexts.ToArray()); });
            return;
        }

        foreach ((Control control, string text, Color textColor) in coloredControlTexts)
        {
            control.Text = text;
            control.ForeColor = textColor;
        }
    }

    private void UpdateStatusLabelText(string text)
    {
        if (InvokeRequired)
        {
            Invoke(UpdateStatusLabelText, [text]);
            return;
        }

        tslblStatus.Text = text;
    }

    private void UpdateVersionLabelText(string text)
    {
        if (InvokeRequired)
        {
            Invoke(UpdateVersionLabelText, [text]);
            return;
        }

        tslblVersionInfo.Text = text;
    }

    private void ResetStatusStrip()
    {
        UpdateStatusLabelText("Keine Meldungen");
    }

    private void ClearLogTextBox()
    {
        if (InvokeRequired)
        {
            Invoke(ClearLogTextBox);
            return;
        }

        rtbxLog.Clear();
    }

    /// <summary>
    /// Returns its value through Invoke, so the check boxes are only read on the UI thread even
    /// when called from a pool thread.
    /// </summary>
    private LogLevel CompileLogLevelFilter()
    {
        if (InvokeRequired)
        {
            return (LogLevel)Invoke(CompileLogLevelFilter);
        }

        // Each checked box adds its flag by OR. With the designer defaults, the result is Warning,
        // Error, Critical and Alert. With no box checked, the result stays NoFilter.
        LogLevel filter = LogLevel.NoFilter;

        if (cbxRequestDebugLogs.Checked)
            filter |= LogLevel.Debug;

        if (cbxRequestInfoLogs.Checked)
            filter |= LogLevel.Information;

        if (cbxRequestWarningLogs.Checked)
            filter |= LogLevel.Warning;

        if (cbxRequestErrorLogs.Checked)
            filter |= LogLevel.Error;

        if (cbxRequestCriticalLogs.Checked)
            filter |= LogLevel.Critical;

        if (cbxRequestAlertLogs.Checked)
            filter |= LogLevel.Alert;

        return filter;
    }
}
