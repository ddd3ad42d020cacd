namespace Gartenia.ConwinConnect.WinForms
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            msMain = new MenuStrip();
            tsmiFile = new ToolStripMenuItem();
            tsmiSettings = new ToolStripMenuItem();
            tsmiLicenses = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            tsmiExit = new ToolStripMenuItem();
            tsStatus = new ToolStrip();
            tslblStatus = new ToolStripLabel();
            tslblCopyright = new ToolStripLabel();
            tslblVersionInfo = new ToolStripLabel();
            saveLogFileDialog = new SaveFileDialog();
            tblPnlJobList = new TableLayoutPanel();
            lblBaseDataJobPlanningStatus = new Label();
            lblColHeaderInformation = new Label();
            lblColHeaderJobStatus = new Label();
            lblColHeaderLastExecution = new Label();
            lblOrderDataJobName = new Label();
            lblCustomerDataJobName = new Label();
            lblBaseDataJobName = new Label();
            lblColHeaderJob = new Label();
            lblBaseDataJobLastExecution = new Label();
            lblBaseDataJobStatus = new Label();
            lblCustomerDataJobStatus = new Label();
            lblCustomerDataJobLastExecution = new Label();
            lblOrderDataJobLastExecution = new Label();
            lblOrderDataJobStatus = new Label();
            gbxServiceInfo = new GroupBox();
            lblApplicationName = new Label();
            lblServiceStatus = new Label();
            btnServiceInfo = new Button();
            gbxJobs = new GroupBox();
            gbxLogs = new GroupBox();
            pnlLogLevelRequestFilter = new FlowLayoutPanel();
            cbxRequestDebugLogs = new CheckBox();
            imgLstLogLevels = new ImageList(components);
            cbxRequestInfoLogs = new CheckBox();
            cbxRequestWarningLogs = new CheckBox();
            cbxRequestErrorLogs = new CheckBox();
            cbxRequestCriticalLogs = new CheckBox();
            rtbxLog = new RichTextBox();
            btnRequestServiceLogs = new Button();
            btnExportLogs = new Button();
            ttpAdditionalInformation = new ToolTip(components);
            cbxRequestAlertLogs = new CheckBox();
            msMain.SuspendLayout();
            tsStatus.SuspendLayout();
            tblPnlJobList.SuspendLayout();
            gbxServiceInfo.SuspendLayout();
            gbxJobs.SuspendLayout();
            gbxLogs.SuspendLayout();
            pnlLogLevelRequestFilter.SuspendLayout();
            SuspendLayout();
            // 
            // msMain
            // 
            msMain.BackColor = SystemColors.Control;
            msMain.ImageScalingSize = new Size(20, 20);
            msMain.Items.AddRange(new ToolStripItem[] { tsmiFile });
            msMain.Location = new Point(10, 0);
            msMain.Name = "msMain";
            msMain.Padding = new Padding(5, 2, 0, 2);
            msMain.Size = new Size(1014, 24);
            msMain.TabIndex = 0;
            msMain.Text = "msMain";
            // 
            // tsmiFile
            // 
            tsmiFile.DropDownItems.AddRange(new ToolStripItem[] { tsmiSettings, tsmiLicenses, toolStripSeparator1, tsmiExit });
            tsmiFile.Name = "tsmiFile";
            tsmiFile.Size = new Size(46, 20);
            tsmiFile.Text = "Datei";
            // 
            // tsmiSettings
            // 
            tsmiSettings.Image = (Image)resources.GetObject("tsmiSettings.Image");
            tsmiSettings.ImageScaling = ToolStripItemImageScaling.None;
            tsmiSettings.Name = "tsmiSettings";
            tsmiSettings.Size = new Size(154, 22);
            tsmiSettings.Text = "Einstellungen...";
            tsmiSettings.Click += OnSettingsMenuItemClick;
            // 
            // tsmiLicenses
            // 
            tsmiLicenses.Name = "tsmiLicenses";
            tsmiLicenses.Size = new Size(154, 22);
            tsmiLicenses.Text = "Lizenzen...";
            tsmiLicenses.Click += OnLicensesMenuItemClick;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(151, 6);
            // 
            // tsmiExit
            // 
            tsmiExit.Image = (Image)resources.GetObject("tsmiExit.Image");
            tsmiExit.ImageScaling = ToolStripItemImageScaling.None;
            tsmiExit.Name = "tsmiExit";
            tsmiExit.Size = new Size(154, 22);
            tsmiExit.Text = "Beenden";
            tsmiExit.Click += OnExitMenuItemClick;
            // 
            // tsStatus
            // 
            tsStatus.Dock = DockStyle.Bottom;
            tsStatus.GripStyle = ToolStripGripStyle.Hidden;
            tsStatus.ImageScalingSize = new Size(20, 20);
            tsStatus.Items.AddRange(new ToolStripItem[] { tslblStatus, tslblCopyright, tslblVersionInfo });
            tsStatus.Location = new Point(10, 562);
            tsStatus.Name = "tsStatus";
            tsStatus.Size = new Size(1014, 25);
            tsStatus.TabIndex = 4;
            tsStatus.Text = "tsStatus";
            // 
            // tslblStatus
            // 
            tslblStatus.Name = "tslblStatus";
            tslblStatus.Size = new Size(100, 22);
            tslblStatus.Text = "Keine Meldungen";
            // 
            // tslblCopyright
            // 
            tslblCopyright.Alignment = ToolStripItemAlignment.Right;
            tslblCopyright.Enabled = false;
            tslblCopyright.Name = "tslblCopyright";
            tslblCopyright.Size = new Size(117, 22);
            tslblCopyright.Text = "© GARTENIA GmbH 2026";
            // 
            // tslblVersionInfo
            // 
            tslblVersionInfo.Alignment = ToolStripItemAlignment.Right;
            tslblVersionInfo.Name = "tslblVersionInfo";
            tslblVersionInfo.Size = new Size(45, 22);
            tslblVersionInfo.Text = "Version";
            // 
            // saveLogFileDialog
            // 
            saveLogFileDialog.DefaultExt = "*.log";
            saveLogFileDialog.Filter = "Conwin-Connect-Log|*.log";
            saveLogFileDialog.Title = "Wo soll die Datei gespeichert werden?";
            // 
            // tblPnlJobList
            // 
            tblPnlJobList.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tblPnlJobList.ColumnCount = 4;
            tblPnlJobList.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 179F));
            tblPnlJobList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblPnlJobList.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 179F));
            tblPnlJobList.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 179F));
            tblPnlJobList.Controls.Add(lblBaseDataJobPlanningStatus, 3, 1);
            tblPnlJobList.Controls.Add(lblColHeaderInformation, 3, 0);
            tblPnlJobList.Controls.Add(lblColHeaderJobStatus, 2, 0);
            tblPnlJobList.Controls.Add(lblColHeaderLastExecution, 1, 0);
            tblPnlJobList.Controls.Add(lblOrderDataJobName, 0, 3);
            tblPnlJobList.Controls.Add(lblCustomerDataJobName, 0, 2);
            tblPnlJobList.Controls.Add(lblBaseDataJobName, 0, 1);
            tblPnlJobList.Controls.Add(lblColHeaderJob, 0, 0);
            tblPnlJobList.Controls.Add(lblBaseDataJobLastExecution, 1, 1);
            tblPnlJobList.Controls.Add(lblBaseDataJobStatus, 2, 1);
            tblPnlJobList.Controls.Add(lblCustomerDataJobStatus, 2, 2);
            tblPnlJobList.Controls.Add(lblCustomerDataJobLastExecution, 1, 2);
            tblPnlJobList.Controls.Add(lblOrderDataJobLastExecution, 1, 3);
            tblPnlJobList.Controls.Add(lblOrderDataJobStatus, 2, 3);
            tblPnlJobList.Dock = DockStyle.Fill;
            tblPnlJobList.Font = new Font("Segoe UI", 9F);
            tblPnlJobList.ForeColor = SystemColors.ControlText;
            tblPnlJobList.Location = new Point(3, 22);
            tblPnlJobList.Margin = new Padding(3, 2, 3, 2);
            tblPnlJobList.Name = "tblPnlJobList";
            tblPnlJobList.Padding = new Padding(10, 4, 10, 9);
            tblPnlJobList.RowCount = 4;
            tblPnlJobList.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tblPnlJobList.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tblPnlJobList.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tblPnlJobList.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tblPnlJobList.Size = new Size(1008, 146);
            tblPnlJobList.TabIndex = 0;
            // 
            // lblBaseDataJobPlanningStatus
            // 
            lblBaseDataJobPlanningStatus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblBaseDataJobPlanningStatus.AutoSize = true;
            lblBaseDataJobPlanningStatus.Location = new Point(821, 38);
            lblBaseDataJobPlanningStatus.Name = "lblBaseDataJobPlanningStatus";
            lblBaseDataJobPlanningStatus.Size = new Size(173, 32);
            lblBaseDataJobPlanningStatus.TabIndex = 14;
            lblBaseDataJobPlanningStatus.Tag = "";
            lblBaseDataJobPlanningStatus.Text = "unbekannt";
            lblBaseDataJobPlanningStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblColHeaderInformation
            // 
            lblColHeaderInformation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblColHeaderInformation.AutoSize = true;
            lblColHeaderInformation.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblColHeaderInformation.Location = new Point(821, 5);
            lblColHeaderInformation.Name = "lblColHeaderInformation";
            lblColHeaderInformation.Size = new Size(173, 32);
            lblColHeaderInformation.TabIndex = 3;
            lblColHeaderInformation.Text = "Informationen";
            lblColHeaderInformation.TextAlign = ContentAlignment.MiddleLeft;
            lblColHeaderInformation.UseMnemonic = false;
            // 
            // lblColHeaderJobStatus
            // 
            lblColHeaderJobStatus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblColHeaderJobStatus.AutoSize = true;
            lblColHeaderJobStatus.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblColHeaderJobStatus.Location = new Point(641, 5);
            lblColHeaderJobStatus.Name = "lblColHeaderJobStatus";
            lblColHeaderJobStatus.Size = new Size(173, 32);
            lblColHeaderJobStatus.TabIndex = 2;
            lblColHeaderJobStatus.Text = "Status";
            lblColHeaderJobStatus.TextAlign = ContentAlignment.MiddleLeft;
            lblColHeaderJobStatus.UseMnemonic = false;
            // 
            // lblColHeaderLastExecution
            // 
            lblColHeaderLastExecution.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblColHeaderLastExecution.AutoSize = true;
            lblColHeaderLastExecution.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblColHeaderLastExecution.Location = new Point(194, 5);
            lblColHeaderLastExecution.Name = "lblColHeaderLastExecution";
            lblColHeaderLastExecution.Size = new Size(440, 32);
            lblColHeaderLastExecution.TabIndex = 1;
            lblColHeaderLastExecution.Text = "Letzte Ausführung";
            lblColHeaderLastExecution.TextAlign = ContentAlignment.MiddleLeft;
            lblColHeaderLastExecution.UseMnemonic = false;
            // 
            // lblOrderDataJobName
            // 
            lblOrderDataJobName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblOrderDataJobName.AutoSize = true;
            lblOrderDataJobName.Location = new Point(14, 104);
            lblOrderDataJobName.Name = "lblOrderDataJobName";
            lblOrderDataJobName.Size = new Size(82, 32);
            lblOrderDataJobName.TabIndex = 11;
            lblOrderDataJobName.Text = "Auftragsdaten";
            lblOrderDataJobName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCustomerDataJobName
            // 
            lblCustomerDataJobName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblCustomerDataJobName.AutoSize = true;
            lblCustomerDataJobName.Location = new Point(14, 71);
            lblCustomerDataJobName.Name = "lblCustomerDataJobName";
            lblCustomerDataJobName.Size = new Size(78, 32);
            lblCustomerDataJobName.TabIndex = 8;
            lblCustomerDataJobName.Text = "Kundendaten";
            lblCustomerDataJobName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblBaseDataJobName
            // 
            lblBaseDataJobName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblBaseDataJobName.AutoSize = true;
            lblBaseDataJobName.Location = new Point(14, 38);
            lblBaseDataJobName.Name = "lblBaseDataJobName";
            lblBaseDataJobName.Size = new Size(173, 32);
            lblBaseDataJobName.TabIndex = 4;
            lblBaseDataJobName.Text = "Stammdaten";
            lblBaseDataJobName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblColHeaderJob
            // 
            lblColHeaderJob.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblColHeaderJob.AutoSize = true;
            lblColHeaderJob.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblColHeaderJob.Location = new Point(14, 5);
            lblColHeaderJob.Name = "lblColHeaderJob";
            lblColHeaderJob.Size = new Size(173, 32);
            lblColHeaderJob.TabIndex = 0;
            lblColHeaderJob.Text = "Job";
            lblColHeaderJob.TextAlign = ContentAlignment.MiddleLeft;
            lblColHeaderJob.UseMnemonic = false;
            // 
            // lblBaseDataJobLastExecution
            // 
            lblBaseDataJobLastExecution.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblBaseDataJobLastExecution.AutoSize = true;
            lblBaseDataJobLastExecution.Location = new Point(194, 38);
            lblBaseDataJobLastExecution.Name = "lblBaseDataJobLastExecution";
            lblBaseDataJobLastExecution.Size = new Size(440, 32);
            lblBaseDataJobLastExecution.TabIndex = 5;
            lblBaseDataJobLastExecution.Tag = "Stammdatenabgleich";
            lblBaseDataJobLastExecution.Text = "unbekannt";
            lblBaseDataJobLastExecution.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblBaseDataJobStatus
            // 
            lblBaseDataJobStatus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblBaseDataJobStatus.AutoSize = true;
            lblBaseDataJobStatus.Location = new Point(641, 38);
            lblBaseDataJobStatus.Name = "lblBaseDataJobStatus";
            lblBaseDataJobStatus.Size = new Size(173, 32);
            lblBaseDataJobStatus.TabIndex = 6;
            lblBaseDataJobStatus.Tag = "Stammdatenabgleich";
            lblBaseDataJobStatus.Text = "unbekannt";
            lblBaseDataJobStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCustomerDataJobStatus
            // 
            lblCustomerDataJobStatus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblCustomerDataJobStatus.AutoSize = true;
            lblCustomerDataJobStatus.Location = new Point(641, 71);
            lblCustomerDataJobStatus.Name = "lblCustomerDataJobStatus";
            lblCustomerDataJobStatus.Size = new Size(173, 32);
            lblCustomerDataJobStatus.TabIndex = 10;
            lblCustomerDataJobStatus.Tag = "Kundendatenabgleich";
            lblCustomerDataJobStatus.Text = "unbekannt";
            lblCustomerDataJobStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCustomerDataJobLastExecution
            // 
            lblCustomerDataJobLastExecution.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblCustomerDataJobLastExecution.AutoSize = true;
            lblCustomerDataJobLastExecution.Location = new Point(194, 71);
            lblCustomerDataJobLastExecution.Name = "lblCustomerDataJobLastExecution";
            lblCustomerDataJobLastExecution.Size = new Size(440, 32);
            lblCustomerDataJobLastExecution.TabIndex = 9;
            lblCustomerDataJobLastExecution.Tag = "Kundendatenabgleich";
            lblCustomerDataJobLastExecution.Text = "unbekannt";
            lblCustomerDataJobLastExecution.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrderDataJobLastExecution
            // 
            lblOrderDataJobLastExecution.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblOrderDataJobLastExecution.AutoSize = true;
            lblOrderDataJobLastExecution.Location = new Point(194, 104);
            lblOrderDataJobLastExecution.Name = "lblOrderDataJobLastExecution";
            lblOrderDataJobLastExecution.Size = new Size(440, 32);
            lblOrderDataJobLastExecution.TabIndex = 12;
            lblOrderDataJobLastExecution.Tag = "Auftragsdatenabgleich";
            lblOrderDataJobLastExecution.Text = "unbekannt";
            lblOrderDataJobLastExecution.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrderDataJobStatus
            // 
            lblOrderDataJobStatus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblOrderDataJobStatus.AutoSize = true;
            lblOrderDataJobStatus.Location = new Point(641, 104);
            lblOrderDataJobStatus.Name = "lblOrderDataJobStatus";
            lblOrderDataJobStatus.Size = new Size(173, 32);
            lblOrderDataJobStatus.TabIndex = 13;
            lblOrderDataJobStatus.Tag = "Auftragsdatenabgleich";
            lblOrderDataJobStatus.Text = "unbekannt";
            lblOrderDataJobStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // gbxServiceInfo
            // 
            gbxServiceInfo.Controls.Add(lblApplicationName);
            gbxServiceInfo.Controls.Add(lblServiceStatus);
            gbxServiceInfo.Controls.Add(btnServiceInfo);
            gbxServiceInfo.Dock = DockStyle.Top;
            gbxServiceInfo.Font = new Font("Segoe UI", 11F);
            gbxServiceInfo.ForeColor = SystemColors.ControlDarkDark;
            gbxServiceInfo.Location = new Point(10, 24);
            gbxServiceInfo.Margin = new Padding(0);
            gbxServiceInfo.Name = "gbxServiceInfo";
            gbxServiceInfo.Padding = new Padding(3, 2, 3, 2);
            gbxServiceInfo.Size = new Size(1014, 52);
            gbxServiceInfo.TabIndex = 1;
            gbxServiceInfo.TabStop = false;
            gbxServiceInfo.Text = "Service-Status";
            // 
            // lblApplicationName
            // 
            lblApplicationName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblApplicationName.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            lblApplicationName.ForeColor = SystemColors.ControlText;
            lblApplicationName.Location = new Point(16, 22);
            lblApplicationName.Name = "lblApplicationName";
            lblApplicationName.Size = new Size(174, 28);
            lblApplicationName.TabIndex = 0;
            lblApplicationName.Text = "CONWIN Connect";
            // 
            // lblServiceStatus
            // 
            lblServiceStatus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblServiceStatus.ForeColor = SystemColors.ControlText;
            lblServiceStatus.Location = new Point(197, 22);
            lblServiceStatus.Name = "lblServiceStatus";
            lblServiceStatus.Size = new Size(621, 28);
            lblServiceStatus.TabIndex = 1;
            lblServiceStatus.Text = "Servicestatus wird abgerufen...";
            // 
            // btnServiceInfo
            // 
            btnServiceInfo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnServiceInfo.Enabled = false;
            btnServiceInfo.Font = new Font("Segoe UI", 9F);
            btnServiceInfo.ForeColor = SystemColors.ControlText;
            btnServiceInfo.Location = new Point(824, 20);
            btnServiceInfo.Margin = new Padding(3, 2, 3, 2);
            btnServiceInfo.Name = "btnServiceInfo";
            btnServiceInfo.Size = new Size(173, 25);
            btnServiceInfo.TabIndex = 2;
            btnServiceInfo.Text = "Status abrufen";
            btnServiceInfo.Click += OnJobStatusInfoButtonClick;
            // 
            // gbxJobs
            // 
            gbxJobs.Controls.Add(tblPnlJobList);
            gbxJobs.Dock = DockStyle.Top;
            gbxJobs.Font = new Font("Segoe UI", 11F);
            gbxJobs.ForeColor = SystemColors.ControlDarkDark;
            gbxJobs.Location = new Point(10, 76);
            gbxJobs.Margin = new Padding(0);
            gbxJobs.Name = "gbxJobs";
            gbxJobs.Padding = new Padding(3, 2, 3, 2);
            gbxJobs.Size = new Size(1014, 170);
            gbxJobs.TabIndex = 2;
            gbxJobs.TabStop = false;
            gbxJobs.Tag = "";
            gbxJobs.Text = "Job-Status";
            // 
            // gbxLogs
            // 
            gbxLogs.Controls.Add(pnlLogLevelRequestFilter);
            gbxLogs.Controls.Add(rtbxLog);
            gbxLogs.Controls.Add(btnRequestServiceLogs);
            gbxLogs.Controls.Add(btnExportLogs);
            gbxLogs.Dock = DockStyle.Fill;
            gbxLogs.Font = new Font("Segoe UI", 11F);
            gbxLogs.ForeColor = SystemColors.ControlDarkDark;
            gbxLogs.Location = new Point(10, 246);
            gbxLogs.Margin = new Padding(0);
            gbxLogs.Name = "gbxLogs";
            gbxLogs.Padding = new Padding(3, 2, 3, 2);
            gbxLogs.Size = new Size(1014, 316);
            gbxLogs.TabIndex = 3;
            gbxLogs.TabStop = false;
            gbxLogs.Text = "Service-Log";
            // 
            // pnlLogLevelRequestFilter
            // 
            pnlLogLevelRequestFilter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlLogLevelRequestFilter.Controls.Add(cbxRequestDebugLogs);
            pnlLogLevelRequestFilter.Controls.Add(cbxRequestInfoLogs);
            pnlLogLevelRequestFilter.Controls.Add(cbxRequestWarningLogs);
            pnlLogLevelRequestFilter.Controls.Add(cbxRequestErrorLogs);
            pnlLogLevelRequestFilter.Controls.Add(cbxRequestCriticalLogs);
            pnlLogLevelRequestFilter.Controls.Add(cbxRequestAlertLogs);
            pnlLogLevelRequestFilter.Location = new Point(16, 20);
            pnlLogLevelRequestFilter.Margin = new Padding(0);
            pnlLogLevelRequestFilter.Name = "pnlLogLevelRequestFilter";
            pnlLogLevelRequestFilter.Size = new Size(622, 25);
            pnlLogLevelRequestFilter.TabIndex = 9;
            // 
            // cbxRequestDebugLogs
            // 
            cbxRequestDebugLogs.Appearance = Appearance.Button;
            cbxRequestDebugLogs.AutoSize = true;
            cbxRequestDebugLogs.Font = new Font("Segoe UI", 9F);
            cbxRequestDebugLogs.ForeColor = SystemColors.ControlText;
            cbxRequestDebugLogs.ImageKey = "Debug";
            cbxRequestDebugLogs.ImageList = imgLstLogLevels;
            cbxRequestDebugLogs.Location = new Point(0, 0);
            cbxRequestDebugLogs.Margin = new Padding(0);
            cbxRequestDebugLogs.Name = "cbxRequestDebugLogs";
            cbxRequestDebugLogs.Size = new Size(77, 25);
            cbxRequestDebugLogs.TabIndex = 9;
            cbxRequestDebugLogs.Text = "0 Debug";
            cbxRequestDebugLogs.TextImageRelation = TextImageRelation.ImageBeforeText;
            cbxRequestDebugLogs.UseVisualStyleBackColor = true;
            // 
            // imgLstLogLevels
            // 
            imgLstLogLevels.ColorDepth = ColorDepth.Depth32Bit;
            imgLstLogLevels.ImageStream = (ImageListStreamer)resources.GetObject("imgLstLogLevels.ImageStream");
            imgLstLogLevels.TransparentColor = Color.Transparent;
            imgLstLogLevels.Images.SetKeyName(0, "Debug");
            imgLstLogLevels.Images.SetKeyName(1, "Info");
            imgLstLogLevels.Images.SetKeyName(2, "Warning");
            imgLstLogLevels.Images.SetKeyName(3, "Error");
            imgLstLogLevels.Images.SetKeyName(4, "Critical");
            imgLstLogLevels.Images.SetKeyName(5, "Alert");
            // 
            // cbxRequestInfoLogs
            // 
            cbxRequestInfoLogs.Appearance = Appearance.Button;
            cbxRequestInfoLogs.AutoSize = true;
            cbxRequestInfoLogs.Font = new Font("Segoe UI", 9F);
            cbxRequestInfoLogs.ForeColor = SystemColors.ControlText;
            cbxRequestInfoLogs.ImageKey = "Info";
            cbxRequestInfoLogs.ImageList = imgLstLogLevels;
            cbxRequestInfoLogs.Location = new Point(77, 0);
            cbxRequestInfoLogs.Margin = new Padding(0);
            cbxRequestInfoLogs.Name = "cbxRequestInfoLogs";
            cbxRequestInfoLogs.Size = new Size(68, 25);
            cbxRequestInfoLogs.TabIndex = 10;
            cbxRequestInfoLogs.Text = "0 Infos";
            cbxRequestInfoLogs.TextImageRelation = TextImageRelation.ImageBeforeText;
            cbxRequestInfoLogs.UseVisualStyleBackColor = true;
            // 
            // cbxRequestWarningLogs
            // 
            cbxRequestWarningLogs.Appearance = Appearance.Button;
            cbxRequestWarningLogs.AutoSize = true;
            cbxRequestWarningLogs.Checked = true;
            cbxRequestWarningLogs.CheckState = CheckState.Checked;
            cbxRequestWarningLogs.Font = new Font("Segoe UI", 9F);
            cbxRequestWarningLogs.ForeColor = SystemColors.ControlText;
            cbxRequestWarningLogs.ImageKey = "Warning";
            cbxRequestWarningLogs.ImageList = imgLstLogLevels;
            cbxRequestWarningLogs.Location = new Point(145, 0);
            cbxRequestWarningLogs.Margin = new Padding(0);
            cbxRequestWarningLogs.Name = "cbxRequestWarningLogs";
            cbxRequestWarningLogs.Size = new Size(104, 25);
            cbxRequestWarningLogs.TabIndex = 11;
            cbxRequestWarningLogs.Text = "0 Warnungen";
            cbxRequestWarningLogs.TextImageRelation = TextImageRelation.ImageBeforeText;
            cbxRequestWarningLogs.UseVisualStyleBackColor = true;
            // 
            // cbxRequestErrorLogs
            // 
            cbxRequestErrorLogs.Appearance = Appearance.Button;
            cbxRequestErrorLogs.AutoSize = true;
            cbxRequestErrorLogs.Checked = true;
            cbxRequestErrorLogs.CheckState = CheckState.Checked;
            cbxRequestErrorLogs.Font = new Font("Segoe UI", 9F);
            cbxRequestErrorLogs.ForeColor = SystemColors.ControlText;
            cbxRequestErrorLogs.ImageKey = "Error";
            cbxRequestErrorLogs.ImageList = imgLstLogLevels;
            cbxRequestErrorLogs.Location = new Point(249, 0);
            cbxRequestErrorLogs.Margin = new Padding(0);
            cbxRequestErrorLogs.Name = "cbxRequestErrorLogs";
            cbxRequestErrorLogs.Size = new Size(74, 25);
            cbxRequestErrorLogs.TabIndex = 12;
            cbxRequestErrorLogs.Text = "0 Fehler";
            cbxRequestErrorLogs.TextImageRelation = TextImageRelation.ImageBeforeText;
            cbxRequestErrorLogs.UseVisualStyleBackColor = true;
            // 
            // cbxRequestCriticalLogs
            // 
            cbxRequestCriticalLogs.Appearance = Appearance.Button;
            cbxRequestCriticalLogs.AutoSize = true;
            cbxRequestCriticalLogs.Checked = true;
            cbxRequestCriticalLogs.CheckState = CheckState.Checked;
            cbxRequestCriticalLogs.Font = new Font("Segoe UI", 9F);
            cbxRequestCriticalLogs.ForeColor = SystemColors.ControlText;
            cbxRequestCriticalLogs.ImageKey = "Critical";
            cbxRequestCriticalLogs.ImageList = imgLstLogLevels;
            cbxRequestCriticalLogs.Location = new Point(323, 0);
            cbxRequestCriticalLogs.Margin = new Padding(0);
            cbxRequestCriticalLogs.Name = "cbxRequestCriticalLogs";
            cbxRequestCriticalLogs.Size = new Size(81, 25);
            cbxRequestCriticalLogs.TabIndex = 13;
            cbxRequestCriticalLogs.Text = "0 Kritisch";
            cbxRequestCriticalLogs.TextImageRelation = TextImageRelation.ImageBeforeText;
            cbxRequestCriticalLogs.UseVisualStyleBackColor = true;
            // 
            // rtbxLog
            // 
            rtbxLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            rtbxLog.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbxLog.Location = new Point(16, 49);
            rtbxLog.Margin = new Padding(3, 2, 3, 2);
            rtbxLog.Name = "rtbxLog";
            rtbxLog.ReadOnly = true;
            rtbxLog.Size = new Size(982, 250);
            rtbxLog.TabIndex = 2;
            rtbxLog.Text = "";
            // 
            // btnRequestServiceLogs
            // 
            btnRequestServiceLogs.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRequestServiceLogs.Enabled = false;
            btnRequestServiceLogs.Font = new Font("Segoe UI", 9F);
            btnRequestServiceLogs.ForeColor = SystemColors.ControlText;
            btnRequestServiceLogs.Location = new Point(644, 20);
            btnRequestServiceLogs.Margin = new Padding(3, 2, 3, 2);
            btnRequestServiceLogs.Name = "btnRequestServiceLogs";
            btnRequestServiceLogs.Size = new Size(173, 25);
            btnRequestServiceLogs.TabIndex = 0;
            btnRequestServiceLogs.Text = "Log aktualisieren";
            btnRequestServiceLogs.UseVisualStyleBackColor = true;
            btnRequestServiceLogs.Click += OnRequestRecentLogsButtonClick;
            // 
            // btnExportLogs
            // 
            btnExportLogs.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnExportLogs.Enabled = false;
            btnExportLogs.Font = new Font("Segoe UI", 9F);
            btnExportLogs.ForeColor = SystemColors.ControlText;
            btnExportLogs.Location = new Point(824, 20);
            btnExportLogs.Margin = new Padding(3, 2, 3, 2);
            btnExportLogs.Name = "btnExportLogs";
            btnExportLogs.Size = new Size(173, 25);
            btnExportLogs.TabIndex = 1;
            btnExportLogs.Text = "Log exportieren";
            btnExportLogs.UseVisualStyleBackColor = true;
            btnExportLogs.Click += OnExportLogButtonClick;
            // 
            // cbxRequestAlertLogs
            // 
            cbxRequestAlertLogs.Appearance = Appearance.Button;
            cbxRequestAlertLogs.AutoSize = true;
            cbxRequestAlertLogs.Checked = true;
            cbxRequestAlertLogs.CheckState = CheckState.Checked;
            cbxRequestAlertLogs.Font = new Font("Segoe UI", 9F);
            cbxRequestAlertLogs.ForeColor = SystemColors.ControlText;
            cbxRequestAlertLogs.ImageKey = "Alert";
            cbxRequestAlertLogs.ImageList = imgLstLogLevels;
            cbxRequestAlertLogs.Location = new Point(404, 0);
            cbxRequestAlertLogs.Margin = new Padding(0);
            cbxRequestAlertLogs.Name = "cbxRequestAlertLogs";
            cbxRequestAlertLogs.Size = new Size(80, 25);
            cbxRequestAlertLogs.TabIndex = 14;
            cbxRequestAlertLogs.Text = "0 Alarme";
            cbxRequestAlertLogs.TextImageRelation = TextImageRelation.ImageBeforeText;
            cbxRequestAlertLogs.UseVisualStyleBackColor = true;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1034, 591);
            Controls.Add(gbxLogs);
            Controls.Add(tsStatus);
            Controls.Add(gbxJobs);
            Controls.Add(gbxServiceInfo);
            Controls.Add(msMain);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = msMain;
            Margin = new Padding(3, 2, 3, 2);
            MinimumSize = new Size(1050, 630);
            Name = "MainForm";
            Padding = new Padding(10, 0, 10, 4);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Conwin Connect";
            FormClosed += OnMainFormClosed;
            msMain.ResumeLayout(false);
            msMain.PerformLayout();
            tsStatus.ResumeLayout(false);
            tsStatus.PerformLayout();
            tblPnlJobList.ResumeLayout(false);
            tblPnlJobList.PerformLayout();
            gbxServiceInfo.ResumeLayout(false);
            gbxJobs.ResumeLayout(false);
            gbxLogs.ResumeLayout(false);
            pnlLogLevelRequestFilter.ResumeLayout(false);
            pnlLogLevelRequestFilter.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private MenuStrip msMain;
        private ToolStripMenuItem tsmiFile;
        private ToolStripMenuItem tsmiSettings;
        private ToolStripMenuItem tsmiExit;
        private ToolStrip tsStatus;
        private ToolStripLabel tslblStatus;
        private SaveFileDialog saveLogFileDialog;
        private ToolStripLabel tslblVersionInfo;
        private ToolStripLabel tslblCopyright;
        private TableLayoutPanel tblPnlJobList;
        private Label lblBaseDataJobName;
        private Label lblBaseDataJobStatus;
        private GroupBox gbxServiceInfo;
        private GroupBox gbxJobs;
        private GroupBox gbxLogs;
        private Label lblColHeaderJob;
        private Label lblCustomerDataJobName;
        private Label lblOrderDataJobName;
        private Label lblCustomerDataJobStatus;
        private Label lblOrderDataJobStatus;
        private Label lblColHeaderJobStatus;
        private Label lblColHeaderLastExecution;
        private Label lblColHeaderInformation;
        private Label lblBaseDataJobLastExecution;
        private Label lblCustomerDataJobLastExecution;
        private Label lblOrderDataJobLastExecution;
        private Label lblApplicationName;
        private Label lblServiceStatus;
        private Button btnServiceInfo;
        private RichTextBox rtbxLog;
        private Button btnRequestServiceLogs;
        private Button btnExportLogs;
        private ImageList imgLstLogLevels;
        private FlowLayoutPanel pnlLogLevelRequestFilter;
        private CheckBox cbxRequestDebugLogs;
        private CheckBox cbxRequestInfoLogs;
        private CheckBox cbxRequestWarningLogs;
        private CheckBox cbxRequestErrorLogs;
        private CheckBox cbxRequestCriticalLogs;
        private ToolTip ttpAdditionalInformation;
        private ToolStripMenuItem tsmiLicenses;
        private ToolStripSeparator toolStripSeparator1;
        private Label lblBaseDataJobPlanningStatus;
        private CheckBox cbxRequestAlertLogs;
    }
}
