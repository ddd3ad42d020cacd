/*
 * Shows the application settings, lets the user edit and test them, and saves them through the
 * controller. On Load, DisplayCurrentSettings runs on a thread-pool thread and gets the current
 * settings from the controller. It writes each value into the text box named "tbx" plus the
 * setting key, and only then attaches the TextChanged handler, so loading leaves settingsChanged
 * false. The test buttons send the current field values to the controller off the UI thread,
 * Accept turns every text box back into a key/value dictionary and saves it, and control updates
 * from worker threads go through helpers that marshal onto the UI thread with Invoke.
 */
using Gartenia.ConwinConnect.Protocol.Messages.Api;
using Gartenia.ConwinConnect.Protocol.Messages.Config;
using Gartenia.ConwinConnect.WinForms.Config;
using Gartenia.ConwinConnect.WinForms.Exceptions;
using Gartenia.ConwinConnect.WinForms.FormControllers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Gartenia.ConwinConnect.WinForms
{
    /// <summary>
    /// Settings dialog whose result is OK after a successful accept, or Cancel through btnCancel.
    /// </summary>
    public class SettingsForm : Form
    {
        #region fields

        /// <summary>
        /// Loads, tests and saves settings; it is set once in the constructor and called from both
        /// the UI thread and thread-pool threads.
        /// </summary>
        private readonly SettingsFormController controller;

        /// <summary>
        /// Set by any TextChanged event after loading and never reset, so a single edit, even one
        /// typed back to its old value, makes Accept save all fields.
        /// </summary>
        private bool settingsChanged;

        /// <summary>
        /// Disposed in Dispose when not null; InitializeComponent never assigns it.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tblPnlSettings;
        private GroupBox gbxDatabaseSettings;
        private GroupBox gbxApiSettings;
        private Button btnCheckApiSettings;
        private Button btnCheckDbSettings;
        private Panel pnlSettings;
        private Button btnAccept;
        private Button btnCancel;
        private TextBox tbxDbPrincipalName;
        private Label lblDbPrincipal;
        private TextBox tbxDbDatabaseName;
        private Label lblDbDatabaseName;
        private TextBox tbxDbPassword;
        private Label lblDbPassword;
        private TextBox tbxDbUsername;
        private Label lblDbUsername;
        private TextBox tbxDbDataSourceName;
        private Label lblDbDataSourceName;
        private TextBox tbxApiToken;
        private Label lblApiToken;
        private TextBox tbxApiBaseUrl;
        private Label lblApiBaseUrl;
        private Panel pnlNotifications;
        private Label lblNotifications;

        #endregion fields

        #region constructors

        public SettingsForm(SettingsFormController controller)
        {
            this.controller = controller;
            InitializeComponent();
            // Loads on a thread-pool thread once the window handle exists, so the form shows without
            // waiting for the service; every control access in DisplayCurrentSettings goes through
            // the Invoke-marshalling helpers, which need that handle.
            Load += (sender, e) => Task.Run(DisplayCurrentSettings);
        }

        #endregion constructors

        #region protected methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion protected methods

        #region private methods

        /// <summary>
        /// Tests the database fields through the controller without blocking the UI; the four
        /// buttons are enabled again on both the success and the exception path.
        /// </summary>
        private async void OnCheckDbSettingsButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Accept and Cancel both close the form, so they are disabled to keep it open while
                // the test runs; the other test would share the connection with this one.
                Disable(btnAccept, btnCancel, btnCheckDbSettings, btnCheckApiSettings);

                var testResult = await Task.Run(() => controller.TestDbConnection(
                    tbxDbDataSourceName.Text,
                    tbxDbUsername.Text,
                    tbxDbPassword.Text,
                    tbxDbDatabaseName.Text,
                    tbxDbPrincipalName.Text
                    ));

                Enable(btnAccept, btnCancel, btnCheckDbSettings, btnCheckApiSettings);

                // Both entries are built before the lookup, so Messages is joined even on success;
                // a ResultType other than Success or Error has no entry, throws
                // KeyNotFoundException and ends in the Service-Fehler box below.
                var (messageBoxIcon, caption, message) = (new Dictionary<RequestResultType, (MessageBoxIcon, string, string)>
                {
                    { RequestResultType.Success, (MessageBoxIcon.Information, "Erfolg", "Die Datenbankverbindung konnte erfolgreich hergestellt werden") },
                    { RequestResultType.Error, (MessageBoxIcon.Error, "Fehler", string.Join(Environment.NewLine, testResult.Messages)) },
                })[testResult.ResultType];
                MessageBox.Show(message, caption, MessageBoxButtons.OK, messageBoxIcon);
            }
            catch (Exception)
            {
                // Also reached when the lookup or the message box throws after the buttons were
                // already enabled; enabling them a second time changes nothing.
                Enable(btnAccept, btnCancel, btnCheckDbSettings, btnCheckApiSettings);
                MessageBox.Show("Service-Fehler", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same flow as the database test, for the API URL and token fields, with the same lookup
        /// for the result type.
        /// </summary>
        private async void OnCheckApiSettingsButtonClick(object sender, EventArgs e)
        {
            try
            {
                Disable(btnAccept, btnCancel, btnCheckApiSettings, btnCheckDbSettings);

                var testResult = await Task.Run(() => controller.TestApiConnection(
                    tbxApiBaseUrl.Text,
                    tbxApiToken.Text
                    ));

                Enable(btnAccept, btnCancel, btnCheckApiSettings, btnCheckDbSettings);

                var (messageBoxIcon, caption, message) = (new Dictionary<RequestResultType, (MessageBoxIcon, string, string)>
                {
                    { RequestResultType.Success, (MessageBoxIcon.Information, "Erfolg", "Die API-Verbindung konnte erfolgreich hergestellt werden") },
                    { RequestResultType.Error, (MessageBoxIcon.Error, "Fehler", string.Join(Environment.NewLine, testResult.Messages)) },
                })[testResult.ResultType];
                MessageBox.Show(message, caption, MessageBoxButtons.OK, messageBoxIcon);
            }
            catch (Exception)
            {
                Enable(btnAccept, btnCancel, btnCheckApiSettings, btnCheckDbSettings);
                MessageBox.Show("Service-Fehler", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Attached to each loaded text box only after its value was set, so filling the form does
        /// not count as an edit.
        /// </summary>
        private void OnTextboxTextChanged(object sender, EventArgs e)
        {
            settingsChanged = true;
        }

        private void OnAcceptButtonClick(object sender, EventArgs e)
        {
            // Saving is skipped when no loaded field was edited. The form closes with OK unless
            // saving fails; then it stays open, so the edits can be corrected.
            if (settingsChanged)
            {
                try
                {
                    var settingsDictionary = GenerateSettingsDictionary();
                    // The dictionary holds every text box on the form, not only the edited ones.
                    controller.SaveApplicationSettings(settingsDictionary);
                }
                catch (ConnectionFailureException ex)
                {
                    // The exception's own message is shown; any other exception gets the generic
                    // text, and both returns skip setting DialogResult.
                    MessageBox.Show(ex.Message, "Verbindungsfehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (Exception)
                {
                    MessageBox.Show("Service-Fehler", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Setting DialogResult closes the form and becomes the value returned to whoever
            // showed it as a dialog.
            DialogResult = DialogResult.OK;
        }

        private void OnSettingsFormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaches the handlers that UpdateSettingsTextBox attached.
            RemoveSettingsTextBoxEventHandlers();
        }

        /// <summary>
        /// Runs on a thread-pool thread and keeps the buttons disabled while the controller loads.
        /// Keys without a matching text box are skipped, and text boxes without a key keep their
        /// designer text. The notice label shows only when the service reports pending changes.
        /// </summary>
        private void DisplayCurrentSettings()
        {
            try
            {
                Disable(btnAccept, btnCancel, btnCheckDbSettings, btnCheckApiSettings);

                var applicationConfig = controller.LoadCurrentApplicationSettings();

                foreach (var (key, value) in applicationConfig.Settings)
                {
                    var correspondingTextBox = FindTextBoxForSetting(key);
                    if (correspondingTextBox != null)
                    {
                        UpdateSettingsTextBox(correspondingTextBox, value);
                    }
                }

                SetLabelVisibility(lblNotifications, applicationConfig.PendingConfigChanges);

                Enable(btnAccept, btnCancel, btnCheckDbSettings, btnCheckApiSettings);
            }
            catch (Exception)
            {
                MessageBox.Show("Service-Fehler", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each key is the text box name with every "tbx" removed, so tbxDbUsername gives
        /// DbUsername, the reverse of FindTextBoxForSetting. Add throws ArgumentException if two
        /// names reduce to the same key.
        /// </summary>
        private Dictionary<string, string> GenerateSettingsDictionary()
        {
            var settings = new Dictionary<string, string>();
            var textBoxes = UIHelper.FindControlsOfTypeRecursively<TextBox>(this);
            foreach (var textBox in textBoxes)
            {
                settings.Add(textBox.Name.Replace("tbx", ""), textBox.Text);
            }
            return settings;
        }

        /// <summary>
        /// Searches all nested controls, so text boxes inside the group boxes are found. No match
        /// yields null, a match that is not a TextBox yields null through as, and more than one
        /// match makes SingleOrDefault throw.
        /// </summary>
        private TextBox FindTextBoxForSetting(string settingName) =>
            Controls.Find("tbx" + settingName, true).SingleOrDefault() as TextBox;

        /// <summary>
        /// The text is set before subscribing, so the TextChanged raised by this assignment finds
        /// no handler and settingsChanged stays false. From another thread it calls itself again
        /// through Invoke, which waits for the UI thread.
        /// </summary>
        private void UpdateSettingsTextBox(TextBox textBox, string text)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<TextBox, string>(UpdateSettingsTextBox), textBox, text);
                return;
            }
            textBox.Text = text;
            textBox.TextChanged += OnTextboxTextChanged;
        }

        private void RemoveSettingsTextBoxEventHandlers()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(RemoveSettingsTextBoxEventHandlers));
                return;
            }
            foreach (var textBox in UIHelper.FindControlsOfTypeRecursively<TextBox>(this))
            {
                textBox.TextChanged -= OnTextboxTextChanged;
            }
        }

        /// <summary>
        /// From a worker thread, Invoke runs this method again on the UI thread with a copy of the
        /// array and blocks until it finishes, so callers can rely on the controls being disabled
        /// on return.
        /// </summary>
        private void Disable(params Control[] controls)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => { Disable(controls.ToArray()); }));
                return;
            }
            foreach (var control in controls)
            {
                control.Enabled = false;
            }
        }

        /// <summary>
        /// Mirror of Disable that sets Enabled back to true, with the same marshalling.
        /// </summary>
        private void Enable(params Control[] controls)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => { Enable(controls.ToArray()); }));
                return;
            }
            foreach (var control in controls)
            {
                control.Enabled = true;
            }
        }

        /// <summary>
        /// Assigns each control the text paired with it in its tuple, marshalled to the UI thread
        /// like Disable.
        /// </summary>
        private void SetTexts(params Tuple<Control, string>[] controlTexts)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => { SetTexts(controlTexts.ToArray()); }));
                return;
            }
            foreach (var (control, text) in controlTexts)
            {
                control.Text = text;
            }
        }

        /// <summary>
        /// Sets a label's Visible flag on the UI thread; DisplayCurrentSettings uses it for the
        /// pending-changes notice.
        /// </summary>
        private void SetLabelVisibility(Label label, bool visible)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => { SetLabelVisibility(label, visible); }));
                return;
            }
            label.Visible = visible;
        }

        #endregion private methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Two 50% columns hold the database and API group boxes. btnCancel closes the dialog
        /// through its DialogResult, while btnAccept has none, so OnAcceptButtonClick decides. The
        /// bottom strips stack as 339 − 40 = 299 for the button panel and 299 − 25 = 274 for the
        /// hidden notice, and the table fills the rest. Text box names must stay "tbx" plus the
        /// setting key, since loading and saving match on them.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(SettingsForm));
            this.tblPnlSettings = new TableLayoutPanel();
            this.gbxDatabaseSettings = new GroupBox();
            this.tbxDbPrincipalName = new TextBox();
            this.lblDbPrincipal = new Label();
            this.tbxDbDatabaseName = new TextBox();
            this.lblDbDatabaseName = new Label();
            this.tbxDbPassword = new TextBox();
            this.lblDbPassword = new Label();
            this.tbxDbUsername = new TextBox();
            this.lblDbUsername = new Label();
            this.tbxDbDataSourceName = new TextBox();
            this.lblDbDataSourceName = new Label();
            this.btnCheckDbSettings = new Button();
            this.gbxApiSettings = new GroupBox();
            this.tbxApiToken = new TextBox();
            this.lblApiToken = new Label();
            this.tbxApiBaseUrl = new TextBox();
            this.lblApiBaseUrl = new Label();
            this.btnCheckApiSettings = new Button();
            this.pnlSettings = new Panel();
            this.btnCancel = new Button();
            this.btnAccept = new Button();
            this.pnlNotifications = new Panel();
            this.lblNotifications = new Label();
            this.tblPnlSettings.SuspendLayout();
            this.gbxDatabaseSettings.SuspendLayout();
            this.gbxApiSettings.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.pnlNotifications.SuspendLayout();
            this.SuspendLayout();
            //
            // tblPnlSettings
            //
            this.tblPnlSettings.ColumnCount = 2;
            this.tblPnlSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblPnlSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblPnlSettings.Controls.Add(this.gbxDatabaseSettings, 0, 0);
            this.tblPnlSettings.Controls.Add(this.gbxApiSettings, 1, 0);
            this.tblPnlSettings.Dock = DockStyle.Fill;
            this.tblPnlSettings.Location = new Point(0, 0);
            this.tblPnlSettings.Margin = new Padding(3, 2, 3, 2);
            this.tblPnlSettings.Name = "tblPnlSettings";
            this.tblPnlSettings.RowCount = 1;
            this.tblPnlSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblPnlSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 268F));
            this.tblPnlSettings.Size = new Size(754, 274);
            this.tblPnlSettings.TabIndex = 0;
            //
            // gbxDatabaseSettings
            //
            this.gbxDatabaseSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbxDatabaseSettings.Controls.Add(this.tbxDbPrincipalName);
            this.gbxDatabaseSettings.Controls.Add(this.lblDbPrincipal);
            this.gbxDatabaseSettings.Controls.Add(this.tbxDbDatabaseName);
            this.gbxDatabaseSettings.Controls.Add(this.lblDbDatabaseName);
            this.gbxDatabaseSettings.Controls.Add(this.tbxDbPassword);
            this.gbxDatabaseSettings.Controls.Add(this.lblDbPassword);
            this.gbxDatabaseSettings.Controls.Add(this.tbxDbUsername);
            this.gbxDatabaseSettings.Controls.Add(this.lblDbUsername);
            this.gbxDatabaseSettings.Controls.Add(this.tbxDbDataSourceName);
            this.gbxDatabaseSettings.Controls.Add(this.lblDbDataSourceName);
            this.gbxDatabaseSettings.Controls.Add(this.btnCheckDbSettings);
            this.gbxDatabaseSettings.Location = new Point(3, 2);
            this.gbxDatabaseSettings.Margin = new Padding(3, 2, 3, 2);
            this.gbxDatabaseSettings.Name = "gbxDatabaseSettings";
            this.gbxDatabaseSettings.Padding = new Padding(3, 2, 3, 2);
            this.gbxDatabaseSettings.Size = new Size(371, 270);
            this.gbxDatabaseSettings.TabIndex = 0;
            this.gbxDatabaseSettings.TabStop = false;
            this.gbxDatabaseSettings.Text = "Datenbank-Einstellungen";
            //
            // tbxDbPrincipalName
            //
            this.tbxDbPrincipalName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbxDbPrincipalName.Location = new Point(8, 202);
            this.tbxDbPrincipalName.Margin = new Padding(3, 2, 3, 2);
            this.tbxDbPrincipalName.Name = "tbxDbPrincipalName";
            this.tbxDbPrincipalName.Size = new Size(358, 23);
            this.tbxDbPrincipalName.TabIndex = 11;
            //
            // lblDbPrincipal
            //
            this.lblDbPrincipal.AutoSize = true;
            this.lblDbPrincipal.Location = new Point(5, 185);
            this.lblDbPrincipal.Name = "lblDbPrincipal";
            this.lblDbPrincipal.Size = new Size(124, 15);
            this.lblDbPrincipal.TabIndex = 10;
            this.lblDbPrincipal.Text = "Name des Mandanten";
            //
            // tbxDbDatabaseName
            //
            this.tbxDbDatabaseName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbxDbDatabaseName.Location = new Point(8, 160);
            this.tbxDbDatabaseName.Margin = new Padding(3, 2, 3, 2);
            this.tbxDbDatabaseName.Name = "tbxDbDatabaseName";
            this.tbxDbDatabaseName.Size = new Size(358, 23);
            this.tbxDbDatabaseName.TabIndex = 9;
            //
            // lblDbDatabaseName
            //
            this.lblDbDatabaseName.AutoSize = true;
            this.lblDbDatabaseName.Location = new Point(5, 143);
            this.lblDbDatabaseName.Name = "lblDbDatabaseName";
            this.lblDbDatabaseName.Size = new Size(119, 15);
            this.lblDbDatabaseName.TabIndex = 8;
            this.lblDbDatabaseName.Text = "Name der Datenbank";
            //
            // tbxDbPassword
            //
            this.tbxDbPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbxDbPassword.Location = new Point(8, 118);
            this.tbxDbPassword.Margin = new Padding(3, 2, 3, 2);
            this.tbxDbPassword.Name = "tbxDbPassword";
            this.tbxDbPassword.PasswordChar = '•';
            this.tbxDbPassword.Size = new Size(358, 23);
            this.tbxDbPassword.TabIndex = 7;
            //
            // lblDbPassword
            //
            this.lblDbPassword.AutoSize = true;
            this.lblDbPassword.Location = new Point(5, 101);
            this.lblDbPassword.Name = "lblDbPassword";
            this.lblDbPassword.Size = new Size(58, 15);
            this.lblDbPassword.TabIndex = 6;
            this.lblDbPassword.Text = "Kennwort";
            //
            // tbxDbUsername
            //
            this.tbxDbUsername.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbxDbUsername.Location = new Point(8, 76);
            this.tbxDbUsername.Margin = new Padding(3, 2, 3, 2);
            this.tbxDbUsername.Name = "tbxDbUsername";
            this.tbxDbUsername.Size = new Size(358, 23);
            this.tbxDbUsername.TabIndex = 5;
            //
            // lblDbUsername
            //
            this.lblDbUsername.AutoSize = true;
            this.lblDbUsername.Location = new Point(5, 59);
            this.lblDbUsername.Name = "lblDbUsername";
            this.lblDbUsername.Size = new Size(83, 15);
            this.lblDbUsername.TabIndex = 4;
            this.lblDbUsername.Text = "Benutzername";
            //
            // tbxDbDataSourceName
            //
            this.tbxDbDataSourceName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbxDbDataSourceName.Location = new Point(8, 34);
            this.tbxDbDataSourceName.Margin = new Padding(3, 2, 3, 2);
            this.tbxDbDataSourceName.Name = "tbxDbDataSourceName";
            this.tbxDbDataSourceName.Size = new Size(358, 23);
            this.tbxDbDataSourceName.TabIndex = 3;
            //
            // lblDbDataSourceName
            //
            this.lblDbDataSourceName.AutoSize = true;
            this.lblDbDataSourceName.Location = new Point(5, 17);
            this.lblDbDataSourceName.Name = "lblDbDataSourceName";
            this.lblDbDataSourceName.Size = new Size(162, 15);
            this.lblDbDataSourceName.TabIndex = 2;
            this.lblDbDataSourceName.Text = "Name der ODBC-Datenquelle";
            //
            // btnCheckDbSettings
            //
            this.btnCheckDbSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCheckDbSettings.Location = new Point(253, 244);
            this.btnCheckDbSettings.Margin = new Padding(3, 2, 3, 2);
            this.btnCheckDbSettings.Name = "btnCheckDbSettings";
            this.btnCheckDbSettings.Size = new Size(113, 22);
            this.btnCheckDbSettings.TabIndex = 12;
            this.btnCheckDbSettings.Text = "Testen";
            this.btnCheckDbSettings.UseVisualStyleBackColor = true;
            this.btnCheckDbSettings.Click += new EventHandler(this.OnCheckDbSettingsButtonClick);
            //
            // gbxApiSettings
            //
            this.gbxApiSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbxApiSettings.Controls.Add(this.tbxApiToken);
            this.gbxApiSettings.Controls.Add(this.lblApiToken);
            this.gbxApiSettings.Controls.Add(this.tbxApiBaseUrl);
            this.gbxApiSettings.Controls.Add(this.lblApiBaseUrl);
            this.gbxApiSettings.Controls.Add(this.btnCheckApiSettings);
            this.gbxApiSettings.Location = new Point(380, 2);
            this.gbxApiSettings.Margin = new Padding(3, 2, 3, 2);
            this.gbxApiSettings.Name = "gbxApiSettings";
            this.gbxApiSettings.Padding = new Padding(3, 2, 3, 2);
            this.gbxApiSettings.Size = new Size(371, 270);
            this.gbxApiSettings.TabIndex = 1;
            this.gbxApiSettings.TabStop = false;
            this.gbxApiSettings.Text = "API-Einstellungen";
            //
            // tbxApiToken
            //
            this.tbxApiToken.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbxApiToken.Location = new Point(7, 76);
            this.tbxApiToken.Margin = new Padding(3, 2, 3, 2);
            this.tbxApiToken.Name = "tbxApiToken";
            this.tbxApiToken.Size = new Size(358, 23);
            this.tbxApiToken.TabIndex = 3;
            //
            // lblApiToken
            //
            this.lblApiToken.AutoSize = true;
            this.lblApiToken.Location = new Point(4, 59);
            this.lblApiToken.Name = "lblApiToken";
            this.lblApiToken.Size = new Size(59, 15);
            this.lblApiToken.TabIndex = 2;
            this.lblApiToken.Text = "API Token";
            //
            // tbxApiBaseUrl
            //
            this.tbxApiBaseUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbxApiBaseUrl.Location = new Point(7, 34);
            this.tbxApiBaseUrl.Margin = new Padding(3, 2, 3, 2);
            this.tbxApiBaseUrl.Name = "tbxApiBaseUrl";
            this.tbxApiBaseUrl.Size = new Size(358, 23);
            this.tbxApiBaseUrl.TabIndex = 1;
            //
            // lblApiBaseUrl
            //
            this.lblApiBaseUrl.AutoSize = true;
            this.lblApiBaseUrl.Location = new Point(4, 17);
            this.lblApiBaseUrl.Name = "lblApiBaseUrl";
            this.lblApiBaseUrl.Size = new Size(49, 15);
            this.lblApiBaseUrl.TabIndex = 0;
            this.lblApiBaseUrl.Text = "API URL";
            //
            // btnCheckApiSettings
            //
            this.btnCheckApiSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCheckApiSettings.Location = new Point(252, 244);
            this.btnCheckApiSettings.Margin = new Padding(3, 2, 3, 2);
            this.btnCheckApiSettings.Name = "btnCheckApiSettings";
            this.btnCheckApiSettings.Size = new Size(113, 22);
            this.btnCheckApiSettings.TabIndex = 6;
            this.btnCheckApiSettings.Text = "Testen";
            this.btnCheckApiSettings.UseVisualStyleBackColor = true;
            this.btnCheckApiSettings.Click += new EventHandler(this.OnCheckApiSettingsButtonClick);
            //
            // pnlSettings
            //
            this.pnlSettings.Controls.Add(this.btnCancel);
            this.pnlSettings.Controls.Add(this.btnAccept);
            this.pnlSettings.Dock = DockStyle.Bottom;
            this.pnlSettings.Location = new Point(0, 299);
            this.pnlSettings.Margin = new Padding(3, 2, 3, 2);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new Size(754, 40);
            this.pnlSettings.TabIndex = 1;
            //
            // btnCancel
            //
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(513, 10);
            this.btnCancel.Margin = new Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(113, 22);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // btnAccept
            //
            this.btnAccept.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAccept.Location = new Point(632, 10);
            this.btnAccept.Margin = new Padding(3, 2, 3, 2);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new Size(113, 22);
            this.btnAccept.TabIndex = 1;
            this.btnAccept.Text = "Übernehmen";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new EventHandler(this.OnAcceptButtonClick);
            //
            // pnlNotifications
            //
            this.pnlNotifications.Controls.Add(this.lblNotifications);
            this.pnlNotifications.Dock = DockStyle.Bottom;
            this.pnlNotifications.Location = new Point(0, 274);
            this.pnlNotifications.Name = "pnlNotifications";
            this.pnlNotifications.Size = new Size(754, 25);
            this.pnlNotifications.TabIndex = 2;
            //
            // lblNotifications
            //
            this.lblNotifications.BackColor = Color.FromArgb(255, 174, 0);
            this.lblNotifications.Dock = DockStyle.Fill;
            this.lblNotifications.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblNotifications.Location = new Point(0, 0);
            this.lblNotifications.Name = "lblNotifications";
            this.lblNotifications.Size = new Size(754, 25);
            this.lblNotifications.TabIndex = 0;
            this.lblNotifications.Text = "Hinweis: Die hier gezeigte Konfiguration wird erst mit dem nächsten Ausführungszyklus aktiviert!";
            this.lblNotifications.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNotifications.Visible = false;
            //
            // SettingsForm
            //
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLight;
            this.ClientSize = new Size(754, 339);
            this.Controls.Add(this.tblPnlSettings);
            this.Controls.Add(this.pnlNotifications);
            this.Controls.Add(this.pnlSettings);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(3, 2, 3, 2);
            this.MinimumSize = new Size(769, 378);
            this.Name = "SettingsForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Einstellungen";
            this.FormClosed += new FormClosedEventHandler(this.OnSettingsFormClosed);
            this.tblPnlSettings.ResumeLayout(false);
            this.gbxDatabaseSettings.ResumeLayout(false);
            this.gbxDatabaseSettings.PerformLayout();
            this.gbxApiSettings.ResumeLayout(false);
            this.gbxApiSettings.PerformLayout();
            this.pnlSettings.ResumeLayout(false);
            this.pnlNotifications.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
