namespace AlbeVex
{
  partial class FormSettings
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
      this.openDlg = new System.Windows.Forms.OpenFileDialog();
      this.tbctrlSettings = new System.Windows.Forms.TabControl();
      this.tbpgCom = new System.Windows.Forms.TabPage();
      this.lblUpdateIntervalValue = new System.Windows.Forms.Label();
      this.tbUpdateInterval = new System.Windows.Forms.TrackBar();
      this.lblUpdateIntervall = new System.Windows.Forms.Label();
      this.gbSerial = new System.Windows.Forms.GroupBox();
      this.cbxBaudRate = new System.Windows.Forms.ComboBox();
      this.lblBaudrate = new System.Windows.Forms.Label();
      this.cbxPort = new System.Windows.Forms.ComboBox();
      this.lblComport = new System.Windows.Forms.Label();
      this.tbpgSchema = new System.Windows.Forms.TabPage();
      this.txtSchemaHeight = new System.Windows.Forms.TextBox();
      this.lblSchemaHeight = new System.Windows.Forms.Label();
      this.txtSchemaWidth = new System.Windows.Forms.TextBox();
      this.lblSchemWidth = new System.Windows.Forms.Label();
      this.btnLoadSchema = new System.Windows.Forms.Button();
      this.txtSchema = new System.Windows.Forms.TextBox();
      this.lblSchema = new System.Windows.Forms.Label();
      this.tbpgDiag = new System.Windows.Forms.TabPage();
      this.gbDiag = new System.Windows.Forms.GroupBox();
      this.cbxDiagVerbose = new System.Windows.Forms.ComboBox();
      this.lblDiagVerboseLevel = new System.Windows.Forms.Label();
      this.tbpgSqlServer = new System.Windows.Forms.TabPage();
      this.tbctrlSqlServer = new System.Windows.Forms.TabControl();
      this.tbpgPrepareSqlSrv = new System.Windows.Forms.TabPage();
      this.txtConnectionString = new System.Windows.Forms.TextBox();
      this.cbUseSqlServer = new System.Windows.Forms.CheckBox();
      this.gbAvailability = new System.Windows.Forms.GroupBox();
      this.gbxSqlSrvType = new System.Windows.Forms.GroupBox();
      this.rbSqlSrv = new System.Windows.Forms.RadioButton();
      this.rbSqlSrv2005Express = new System.Windows.Forms.RadioButton();
      this.cbDatabaseAvailable = new System.Windows.Forms.CheckBox();
      this.cbSqlSrvAvailable = new System.Windows.Forms.CheckBox();
      this.btnCheckAvailability = new System.Windows.Forms.Button();
      this.btnCreateDatabase = new System.Windows.Forms.Button();
      this.tbpgSqlSrvParameters = new System.Windows.Forms.TabPage();
      this.gbDataDepth = new System.Windows.Forms.GroupBox();
      this.nudDataRecordCount = new System.Windows.Forms.NumericUpDown();
      this.nudDynHours = new System.Windows.Forms.NumericUpDown();
      this.lblDataRecordCount = new System.Windows.Forms.Label();
      this.rbMaxDataRecords = new System.Windows.Forms.RadioButton();
      this.dtpWindowEnd = new System.Windows.Forms.DateTimePicker();
      this.dtpWindowStart = new System.Windows.Forms.DateTimePicker();
      this.lblTo = new System.Windows.Forms.Label();
      this.rbWindow = new System.Windows.Forms.RadioButton();
      this.rbDynDays = new System.Windows.Forms.RadioButton();
      this.lblDynHours = new System.Windows.Forms.Label();
      this.tbpgMaintenance = new System.Windows.Forms.TabPage();
      this.btnDbReset = new System.Windows.Forms.Button();
      this.btnRestoreDb = new System.Windows.Forms.Button();
      this.txtBackupFileName = new System.Windows.Forms.TextBox();
      this.lblBackupFile = new System.Windows.Forms.Label();
      this.btnDbBackup = new System.Windows.Forms.Button();
      this.tbpgMaster = new System.Windows.Forms.TabPage();
      this.cbVersatileSerialisation = new System.Windows.Forms.CheckBox();
      this.tbpServer = new System.Windows.Forms.TabPage();
      this.txtValidClients = new System.Windows.Forms.TextBox();
      this.txtNetSegment = new System.Windows.Forms.TextBox();
      this.lblNetSegment = new System.Windows.Forms.Label();
      this.txtRemotePort = new System.Windows.Forms.TextBox();
      this.lblRemotePort = new System.Windows.Forms.Label();
      this.cbAcceptAllClients = new System.Windows.Forms.CheckBox();
      this.lblValidClientIp = new System.Windows.Forms.Label();
      this.txtLocalPort = new System.Windows.Forms.TextBox();
      this.lblLocalPort = new System.Windows.Forms.Label();
      this.cbIsUDPServer = new System.Windows.Forms.CheckBox();
      this.mnuSettings = new System.Windows.Forms.MenuStrip();
      this.übernehmenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.verwerfenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.cymeRoDataSet = new AlbeVex.CymeRoDataSet();
      this.tbctrlServer = new System.Windows.Forms.TabControl();
      this.tbpgUdpSrv = new System.Windows.Forms.TabPage();
      this.tbpgWCFSrv = new System.Windows.Forms.TabPage();
      this.cbWcfServer = new System.Windows.Forms.CheckBox();
      this.tbctrlSettings.SuspendLayout();
      this.tbpgCom.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbUpdateInterval)).BeginInit();
      this.gbSerial.SuspendLayout();
      this.tbpgSchema.SuspendLayout();
      this.tbpgDiag.SuspendLayout();
      this.gbDiag.SuspendLayout();
      this.tbpgSqlServer.SuspendLayout();
      this.tbctrlSqlServer.SuspendLayout();
      this.tbpgPrepareSqlSrv.SuspendLayout();
      this.gbAvailability.SuspendLayout();
      this.gbxSqlSrvType.SuspendLayout();
      this.tbpgSqlSrvParameters.SuspendLayout();
      this.gbDataDepth.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudDataRecordCount)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudDynHours)).BeginInit();
      this.tbpgMaintenance.SuspendLayout();
      this.tbpgMaster.SuspendLayout();
      this.tbpServer.SuspendLayout();
      this.mnuSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cymeRoDataSet)).BeginInit();
      this.tbctrlServer.SuspendLayout();
      this.tbpgUdpSrv.SuspendLayout();
      this.tbpgWCFSrv.SuspendLayout();
      this.SuspendLayout();
      // 
      // openDlg
      // 
      this.openDlg.FileName = "*.*";
      // 
      // tbctrlSettings
      // 
      this.tbctrlSettings.Controls.Add(this.tbpgCom);
      this.tbctrlSettings.Controls.Add(this.tbpgSchema);
      this.tbctrlSettings.Controls.Add(this.tbpgDiag);
      this.tbctrlSettings.Controls.Add(this.tbpgSqlServer);
      this.tbctrlSettings.Controls.Add(this.tbpgMaster);
      this.tbctrlSettings.Controls.Add(this.tbpServer);
      this.tbctrlSettings.Location = new System.Drawing.Point(1, 29);
      this.tbctrlSettings.Name = "tbctrlSettings";
      this.tbctrlSettings.SelectedIndex = 0;
      this.tbctrlSettings.Size = new System.Drawing.Size(656, 369);
      this.tbctrlSettings.TabIndex = 0;
      // 
      // tbpgCom
      // 
      this.tbpgCom.Controls.Add(this.lblUpdateIntervalValue);
      this.tbpgCom.Controls.Add(this.lblUpdateIntervall);
      this.tbpgCom.Controls.Add(this.tbUpdateInterval);
      this.tbpgCom.Controls.Add(this.gbSerial);
      this.tbpgCom.Location = new System.Drawing.Point(4, 22);
      this.tbpgCom.Name = "tbpgCom";
      this.tbpgCom.Padding = new System.Windows.Forms.Padding(3);
      this.tbpgCom.Size = new System.Drawing.Size(648, 343);
      this.tbpgCom.TabIndex = 0;
      this.tbpgCom.Text = "serielle Schnittstelle";
      this.tbpgCom.UseVisualStyleBackColor = true;
      // 
      // lblUpdateIntervalValue
      // 
      this.lblUpdateIntervalValue.AutoSize = true;
      this.lblUpdateIntervalValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbUpdateInterval, "Value", true));
      this.lblUpdateIntervalValue.Location = new System.Drawing.Point(525, 45);
      this.lblUpdateIntervalValue.Name = "lblUpdateIntervalValue";
      this.lblUpdateIntervalValue.Size = new System.Drawing.Size(13, 13);
      this.lblUpdateIntervalValue.TabIndex = 19;
      this.lblUpdateIntervalValue.Text = "1";
      // 
      // tbUpdateInterval
      // 
      this.tbUpdateInterval.Location = new System.Drawing.Point(247, 42);
      this.tbUpdateInterval.Maximum = 30;
      this.tbUpdateInterval.Minimum = 1;
      this.tbUpdateInterval.Name = "tbUpdateInterval";
      this.tbUpdateInterval.Size = new System.Drawing.Size(279, 45);
      this.tbUpdateInterval.TabIndex = 17;
      this.tbUpdateInterval.TickFrequency = 5;
      this.tbUpdateInterval.Value = 1;
      // 
      // lblUpdateIntervall
      // 
      this.lblUpdateIntervall.AutoSize = true;
      this.lblUpdateIntervall.Location = new System.Drawing.Point(256, 26);
      this.lblUpdateIntervall.Name = "lblUpdateIntervall";
      this.lblUpdateIntervall.Size = new System.Drawing.Size(114, 13);
      this.lblUpdateIntervall.TabIndex = 18;
      this.lblUpdateIntervall.Text = "Aktualisierungsintervall";
      // 
      // gbSerial
      // 
      this.gbSerial.Controls.Add(this.cbxBaudRate);
      this.gbSerial.Controls.Add(this.lblBaudrate);
      this.gbSerial.Controls.Add(this.cbxPort);
      this.gbSerial.Controls.Add(this.lblComport);
      this.gbSerial.Location = new System.Drawing.Point(8, 18);
      this.gbSerial.Name = "gbSerial";
      this.gbSerial.Size = new System.Drawing.Size(233, 99);
      this.gbSerial.TabIndex = 16;
      this.gbSerial.TabStop = false;
      this.gbSerial.Text = "serielle Schnittstelle";
      // 
      // cbxBaudRate
      // 
      this.cbxBaudRate.FormattingEnabled = true;
      this.cbxBaudRate.Items.AddRange(new object[] {
            "19200"});
      this.cbxBaudRate.Location = new System.Drawing.Point(85, 51);
      this.cbxBaudRate.Name = "cbxBaudRate";
      this.cbxBaudRate.Size = new System.Drawing.Size(135, 21);
      this.cbxBaudRate.TabIndex = 8;
      // 
      // lblBaudrate
      // 
      this.lblBaudrate.AutoSize = true;
      this.lblBaudrate.Location = new System.Drawing.Point(6, 54);
      this.lblBaudrate.Name = "lblBaudrate";
      this.lblBaudrate.Size = new System.Drawing.Size(50, 13);
      this.lblBaudrate.TabIndex = 7;
      this.lblBaudrate.Text = "Baudrate";
      // 
      // cbxPort
      // 
      this.cbxPort.FormattingEnabled = true;
      this.cbxPort.Location = new System.Drawing.Point(85, 24);
      this.cbxPort.Name = "cbxPort";
      this.cbxPort.Size = new System.Drawing.Size(135, 21);
      this.cbxPort.TabIndex = 6;
      // 
      // lblComport
      // 
      this.lblComport.AutoSize = true;
      this.lblComport.Location = new System.Drawing.Point(6, 27);
      this.lblComport.Name = "lblComport";
      this.lblComport.Size = new System.Drawing.Size(64, 13);
      this.lblComport.TabIndex = 5;
      this.lblComport.Text = "Schnittstelle";
      // 
      // tbpgSchema
      // 
      this.tbpgSchema.Controls.Add(this.txtSchemaHeight);
      this.tbpgSchema.Controls.Add(this.lblSchemaHeight);
      this.tbpgSchema.Controls.Add(this.txtSchemaWidth);
      this.tbpgSchema.Controls.Add(this.lblSchemWidth);
      this.tbpgSchema.Controls.Add(this.btnLoadSchema);
      this.tbpgSchema.Controls.Add(this.txtSchema);
      this.tbpgSchema.Controls.Add(this.lblSchema);
      this.tbpgSchema.Location = new System.Drawing.Point(4, 22);
      this.tbpgSchema.Name = "tbpgSchema";
      this.tbpgSchema.Padding = new System.Windows.Forms.Padding(3);
      this.tbpgSchema.Size = new System.Drawing.Size(648, 343);
      this.tbpgSchema.TabIndex = 1;
      this.tbpgSchema.Text = "Schema";
      this.tbpgSchema.UseVisualStyleBackColor = true;
      // 
      // txtSchemaHeight
      // 
      this.txtSchemaHeight.Location = new System.Drawing.Point(227, 42);
      this.txtSchemaHeight.Name = "txtSchemaHeight";
      this.txtSchemaHeight.Size = new System.Drawing.Size(84, 20);
      this.txtSchemaHeight.TabIndex = 32;
      // 
      // lblSchemaHeight
      // 
      this.lblSchemaHeight.AutoSize = true;
      this.lblSchemaHeight.Location = new System.Drawing.Point(188, 45);
      this.lblSchemaHeight.Name = "lblSchemaHeight";
      this.lblSchemaHeight.Size = new System.Drawing.Size(33, 13);
      this.lblSchemaHeight.TabIndex = 31;
      this.lblSchemaHeight.Text = "Höhe";
      // 
      // txtSchemaWidth
      // 
      this.txtSchemaWidth.Location = new System.Drawing.Point(83, 42);
      this.txtSchemaWidth.Name = "txtSchemaWidth";
      this.txtSchemaWidth.Size = new System.Drawing.Size(84, 20);
      this.txtSchemaWidth.TabIndex = 30;
      // 
      // lblSchemWidth
      // 
      this.lblSchemWidth.AutoSize = true;
      this.lblSchemWidth.Location = new System.Drawing.Point(17, 45);
      this.lblSchemWidth.Name = "lblSchemWidth";
      this.lblSchemWidth.Size = new System.Drawing.Size(34, 13);
      this.lblSchemWidth.TabIndex = 29;
      this.lblSchemWidth.Text = "Breite";
      // 
      // btnLoadSchema
      // 
      this.btnLoadSchema.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadSchema.Image")));
      this.btnLoadSchema.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnLoadSchema.Location = new System.Drawing.Point(348, 13);
      this.btnLoadSchema.Name = "btnLoadSchema";
      this.btnLoadSchema.Size = new System.Drawing.Size(73, 23);
      this.btnLoadSchema.TabIndex = 28;
      this.btnLoadSchema.Text = "...";
      this.btnLoadSchema.UseVisualStyleBackColor = true;
      this.btnLoadSchema.Click += new System.EventHandler(this.btnLoadSchema_Click);
      // 
      // txtSchema
      // 
      this.txtSchema.Location = new System.Drawing.Point(83, 16);
      this.txtSchema.Name = "txtSchema";
      this.txtSchema.Size = new System.Drawing.Size(261, 20);
      this.txtSchema.TabIndex = 27;
      // 
      // lblSchema
      // 
      this.lblSchema.AutoSize = true;
      this.lblSchema.Location = new System.Drawing.Point(16, 19);
      this.lblSchema.Name = "lblSchema";
      this.lblSchema.Size = new System.Drawing.Size(46, 13);
      this.lblSchema.TabIndex = 26;
      this.lblSchema.Text = "Schema";
      // 
      // tbpgDiag
      // 
      this.tbpgDiag.Controls.Add(this.gbDiag);
      this.tbpgDiag.Location = new System.Drawing.Point(4, 22);
      this.tbpgDiag.Name = "tbpgDiag";
      this.tbpgDiag.Padding = new System.Windows.Forms.Padding(3);
      this.tbpgDiag.Size = new System.Drawing.Size(648, 343);
      this.tbpgDiag.TabIndex = 2;
      this.tbpgDiag.Text = "Diagnose";
      this.tbpgDiag.UseVisualStyleBackColor = true;
      // 
      // gbDiag
      // 
      this.gbDiag.Controls.Add(this.cbxDiagVerbose);
      this.gbDiag.Controls.Add(this.lblDiagVerboseLevel);
      this.gbDiag.Location = new System.Drawing.Point(7, 6);
      this.gbDiag.Name = "gbDiag";
      this.gbDiag.Size = new System.Drawing.Size(259, 64);
      this.gbDiag.TabIndex = 18;
      this.gbDiag.TabStop = false;
      this.gbDiag.Text = "Diagnose";
      // 
      // cbxDiagVerbose
      // 
      this.cbxDiagVerbose.FormattingEnabled = true;
      this.cbxDiagVerbose.Items.AddRange(new object[] {
            "Off",
            "Error",
            "Waring",
            "Info"});
      this.cbxDiagVerbose.Location = new System.Drawing.Point(88, 19);
      this.cbxDiagVerbose.Name = "cbxDiagVerbose";
      this.cbxDiagVerbose.Size = new System.Drawing.Size(135, 21);
      this.cbxDiagVerbose.TabIndex = 11;
      // 
      // lblDiagVerboseLevel
      // 
      this.lblDiagVerboseLevel.AutoSize = true;
      this.lblDiagVerboseLevel.Location = new System.Drawing.Point(9, 22);
      this.lblDiagVerboseLevel.Name = "lblDiagVerboseLevel";
      this.lblDiagVerboseLevel.Size = new System.Drawing.Size(75, 13);
      this.lblDiagVerboseLevel.TabIndex = 10;
      this.lblDiagVerboseLevel.Text = "Verbose Level";
      // 
      // tbpgSqlServer
      // 
      this.tbpgSqlServer.Controls.Add(this.tbctrlSqlServer);
      this.tbpgSqlServer.Location = new System.Drawing.Point(4, 22);
      this.tbpgSqlServer.Name = "tbpgSqlServer";
      this.tbpgSqlServer.Padding = new System.Windows.Forms.Padding(3);
      this.tbpgSqlServer.Size = new System.Drawing.Size(648, 343);
      this.tbpgSqlServer.TabIndex = 3;
      this.tbpgSqlServer.Text = "SQL Server";
      this.tbpgSqlServer.UseVisualStyleBackColor = true;
      // 
      // tbctrlSqlServer
      // 
      this.tbctrlSqlServer.Controls.Add(this.tbpgPrepareSqlSrv);
      this.tbctrlSqlServer.Controls.Add(this.tbpgSqlSrvParameters);
      this.tbctrlSqlServer.Controls.Add(this.tbpgMaintenance);
      this.tbctrlSqlServer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tbctrlSqlServer.Location = new System.Drawing.Point(3, 3);
      this.tbctrlSqlServer.Name = "tbctrlSqlServer";
      this.tbctrlSqlServer.SelectedIndex = 0;
      this.tbctrlSqlServer.Size = new System.Drawing.Size(642, 337);
      this.tbctrlSqlServer.TabIndex = 0;
      // 
      // tbpgPrepareSqlSrv
      // 
      this.tbpgPrepareSqlSrv.Controls.Add(this.txtConnectionString);
      this.tbpgPrepareSqlSrv.Controls.Add(this.cbUseSqlServer);
      this.tbpgPrepareSqlSrv.Controls.Add(this.gbAvailability);
      this.tbpgPrepareSqlSrv.Controls.Add(this.btnCreateDatabase);
      this.tbpgPrepareSqlSrv.Location = new System.Drawing.Point(4, 22);
      this.tbpgPrepareSqlSrv.Name = "tbpgPrepareSqlSrv";
      this.tbpgPrepareSqlSrv.Padding = new System.Windows.Forms.Padding(3);
      this.tbpgPrepareSqlSrv.Size = new System.Drawing.Size(634, 311);
      this.tbpgPrepareSqlSrv.TabIndex = 0;
      this.tbpgPrepareSqlSrv.Text = "Einrichten";
      this.tbpgPrepareSqlSrv.UseVisualStyleBackColor = true;
      // 
      // txtConnectionString
      // 
      this.txtConnectionString.Location = new System.Drawing.Point(6, 177);
      this.txtConnectionString.Multiline = true;
      this.txtConnectionString.Name = "txtConnectionString";
      this.txtConnectionString.ReadOnly = true;
      this.txtConnectionString.Size = new System.Drawing.Size(628, 55);
      this.txtConnectionString.TabIndex = 10;
      // 
      // cbUseSqlServer
      // 
      this.cbUseSqlServer.AutoSize = true;
      this.cbUseSqlServer.Enabled = false;
      this.cbUseSqlServer.Location = new System.Drawing.Point(6, 9);
      this.cbUseSqlServer.Name = "cbUseSqlServer";
      this.cbUseSqlServer.Size = new System.Drawing.Size(137, 17);
      this.cbUseSqlServer.TabIndex = 9;
      this.cbUseSqlServer.Text = "SQL Server verwenden";
      this.cbUseSqlServer.UseVisualStyleBackColor = true;
      // 
      // gbAvailability
      // 
      this.gbAvailability.Controls.Add(this.gbxSqlSrvType);
      this.gbAvailability.Controls.Add(this.cbDatabaseAvailable);
      this.gbAvailability.Controls.Add(this.cbSqlSrvAvailable);
      this.gbAvailability.Controls.Add(this.btnCheckAvailability);
      this.gbAvailability.Location = new System.Drawing.Point(6, 32);
      this.gbAvailability.Name = "gbAvailability";
      this.gbAvailability.Size = new System.Drawing.Size(401, 108);
      this.gbAvailability.TabIndex = 8;
      this.gbAvailability.TabStop = false;
      this.gbAvailability.Text = "Verfügbar";
      // 
      // gbxSqlSrvType
      // 
      this.gbxSqlSrvType.Controls.Add(this.rbSqlSrv);
      this.gbxSqlSrvType.Controls.Add(this.rbSqlSrv2005Express);
      this.gbxSqlSrvType.Location = new System.Drawing.Point(188, 21);
      this.gbxSqlSrvType.Name = "gbxSqlSrvType";
      this.gbxSqlSrvType.Size = new System.Drawing.Size(196, 69);
      this.gbxSqlSrvType.TabIndex = 5;
      this.gbxSqlSrvType.TabStop = false;
      this.gbxSqlSrvType.Text = "SqlServer Typ";
      // 
      // rbSqlSrv
      // 
      this.rbSqlSrv.AutoSize = true;
      this.rbSqlSrv.Location = new System.Drawing.Point(6, 19);
      this.rbSqlSrv.Name = "rbSqlSrv";
      this.rbSqlSrv.Size = new System.Drawing.Size(107, 17);
      this.rbSqlSrv.TabIndex = 1;
      this.rbSqlSrv.Text = "SQL Server 2005";
      this.rbSqlSrv.UseVisualStyleBackColor = true;
      // 
      // rbSqlSrv2005Express
      // 
      this.rbSqlSrv2005Express.AutoSize = true;
      this.rbSqlSrv2005Express.Location = new System.Drawing.Point(6, 46);
      this.rbSqlSrv2005Express.Name = "rbSqlSrv2005Express";
      this.rbSqlSrv2005Express.Size = new System.Drawing.Size(147, 17);
      this.rbSqlSrv2005Express.TabIndex = 0;
      this.rbSqlSrv2005Express.Text = "SQL Server 2005 Express";
      this.rbSqlSrv2005Express.UseVisualStyleBackColor = true;
      // 
      // cbDatabaseAvailable
      // 
      this.cbDatabaseAvailable.AutoSize = true;
      this.cbDatabaseAvailable.Location = new System.Drawing.Point(6, 74);
      this.cbDatabaseAvailable.Name = "cbDatabaseAvailable";
      this.cbDatabaseAvailable.Size = new System.Drawing.Size(125, 17);
      this.cbDatabaseAvailable.TabIndex = 4;
      this.cbDatabaseAvailable.Text = "Ökotemp Datenbank";
      this.cbDatabaseAvailable.UseVisualStyleBackColor = true;
      // 
      // cbSqlSrvAvailable
      // 
      this.cbSqlSrvAvailable.AutoSize = true;
      this.cbSqlSrvAvailable.Location = new System.Drawing.Point(6, 51);
      this.cbSqlSrvAvailable.Name = "cbSqlSrvAvailable";
      this.cbSqlSrvAvailable.Size = new System.Drawing.Size(81, 17);
      this.cbSqlSrvAvailable.TabIndex = 3;
      this.cbSqlSrvAvailable.Text = "SQL Server";
      this.cbSqlSrvAvailable.UseVisualStyleBackColor = true;
      // 
      // btnCheckAvailability
      // 
      this.btnCheckAvailability.Location = new System.Drawing.Point(6, 19);
      this.btnCheckAvailability.Name = "btnCheckAvailability";
      this.btnCheckAvailability.Size = new System.Drawing.Size(117, 24);
      this.btnCheckAvailability.TabIndex = 2;
      this.btnCheckAvailability.Text = "Verfügbarkeit prüfen";
      this.btnCheckAvailability.UseVisualStyleBackColor = true;
      this.btnCheckAvailability.Click += new System.EventHandler(this.btnCheckAvailability_Click);
      // 
      // btnCreateDatabase
      // 
      this.btnCreateDatabase.Enabled = false;
      this.btnCreateDatabase.Location = new System.Drawing.Point(2, 146);
      this.btnCreateDatabase.Name = "btnCreateDatabase";
      this.btnCreateDatabase.Size = new System.Drawing.Size(161, 24);
      this.btnCreateDatabase.TabIndex = 7;
      this.btnCreateDatabase.Text = "Ökotempdatenbank anlegen";
      this.btnCreateDatabase.UseVisualStyleBackColor = true;
      this.btnCreateDatabase.Click += new System.EventHandler(this.btnCreateDatabase_Click);
      // 
      // tbpgSqlSrvParameters
      // 
      this.tbpgSqlSrvParameters.Controls.Add(this.gbDataDepth);
      this.tbpgSqlSrvParameters.Location = new System.Drawing.Point(4, 22);
      this.tbpgSqlSrvParameters.Name = "tbpgSqlSrvParameters";
      this.tbpgSqlSrvParameters.Padding = new System.Windows.Forms.Padding(3);
      this.tbpgSqlSrvParameters.Size = new System.Drawing.Size(634, 311);
      this.tbpgSqlSrvParameters.TabIndex = 1;
      this.tbpgSqlSrvParameters.Text = "Parametrierung";
      this.tbpgSqlSrvParameters.UseVisualStyleBackColor = true;
      // 
      // gbDataDepth
      // 
      this.gbDataDepth.Controls.Add(this.nudDataRecordCount);
      this.gbDataDepth.Controls.Add(this.nudDynHours);
      this.gbDataDepth.Controls.Add(this.lblDataRecordCount);
      this.gbDataDepth.Controls.Add(this.rbMaxDataRecords);
      this.gbDataDepth.Controls.Add(this.dtpWindowEnd);
      this.gbDataDepth.Controls.Add(this.dtpWindowStart);
      this.gbDataDepth.Controls.Add(this.lblTo);
      this.gbDataDepth.Controls.Add(this.rbWindow);
      this.gbDataDepth.Controls.Add(this.rbDynDays);
      this.gbDataDepth.Controls.Add(this.lblDynHours);
      this.gbDataDepth.Location = new System.Drawing.Point(6, 6);
      this.gbDataDepth.Name = "gbDataDepth";
      this.gbDataDepth.Size = new System.Drawing.Size(609, 277);
      this.gbDataDepth.TabIndex = 0;
      this.gbDataDepth.TabStop = false;
      this.gbDataDepth.Text = "Datentiefe";
      // 
      // nudDataRecordCount
      // 
      this.nudDataRecordCount.Location = new System.Drawing.Point(99, 49);
      this.nudDataRecordCount.Maximum = new decimal(new int[] {
            50000000,
            0,
            0,
            0});
      this.nudDataRecordCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudDataRecordCount.Name = "nudDataRecordCount";
      this.nudDataRecordCount.Size = new System.Drawing.Size(96, 20);
      this.nudDataRecordCount.TabIndex = 11;
      this.nudDataRecordCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nudDataRecordCount.Value = new decimal(new int[] {
            50000,
            0,
            0,
            0});
      // 
      // nudDynHours
      // 
      this.nudDynHours.Location = new System.Drawing.Point(99, 23);
      this.nudDynHours.Name = "nudDynHours";
      this.nudDynHours.Size = new System.Drawing.Size(45, 20);
      this.nudDynHours.TabIndex = 10;
      this.nudDynHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nudDynHours.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
      // 
      // lblDataRecordCount
      // 
      this.lblDataRecordCount.AutoSize = true;
      this.lblDataRecordCount.Location = new System.Drawing.Point(201, 51);
      this.lblDataRecordCount.Name = "lblDataRecordCount";
      this.lblDataRecordCount.Size = new System.Drawing.Size(133, 13);
      this.lblDataRecordCount.TabIndex = 9;
      this.lblDataRecordCount.Text = "der aktuellsten Datensätze";
      // 
      // rbMaxDataRecords
      // 
      this.rbMaxDataRecords.AutoSize = true;
      this.rbMaxDataRecords.Checked = true;
      this.rbMaxDataRecords.Location = new System.Drawing.Point(10, 49);
      this.rbMaxDataRecords.Name = "rbMaxDataRecords";
      this.rbMaxDataRecords.Size = new System.Drawing.Size(62, 17);
      this.rbMaxDataRecords.TabIndex = 7;
      this.rbMaxDataRecords.TabStop = true;
      this.rbMaxDataRecords.Text = "maximal";
      this.rbMaxDataRecords.UseVisualStyleBackColor = true;
      // 
      // dtpWindowEnd
      // 
      this.dtpWindowEnd.Location = new System.Drawing.Point(323, 251);
      this.dtpWindowEnd.Name = "dtpWindowEnd";
      this.dtpWindowEnd.Size = new System.Drawing.Size(189, 20);
      this.dtpWindowEnd.TabIndex = 6;
      this.dtpWindowEnd.Visible = false;
      // 
      // dtpWindowStart
      // 
      this.dtpWindowStart.Location = new System.Drawing.Point(102, 251);
      this.dtpWindowStart.Name = "dtpWindowStart";
      this.dtpWindowStart.Size = new System.Drawing.Size(189, 20);
      this.dtpWindowStart.TabIndex = 5;
      this.dtpWindowStart.Visible = false;
      // 
      // lblTo
      // 
      this.lblTo.AutoSize = true;
      this.lblTo.Location = new System.Drawing.Point(297, 254);
      this.lblTo.Name = "lblTo";
      this.lblTo.Size = new System.Drawing.Size(20, 13);
      this.lblTo.TabIndex = 4;
      this.lblTo.Text = "bis";
      this.lblTo.Visible = false;
      // 
      // rbWindow
      // 
      this.rbWindow.AutoSize = true;
      this.rbWindow.Location = new System.Drawing.Point(13, 252);
      this.rbWindow.Name = "rbWindow";
      this.rbWindow.Size = new System.Drawing.Size(81, 17);
      this.rbWindow.TabIndex = 3;
      this.rbWindow.Text = "Fenster von";
      this.rbWindow.UseVisualStyleBackColor = true;
      this.rbWindow.Visible = false;
      // 
      // rbDynDays
      // 
      this.rbDynDays.AutoSize = true;
      this.rbDynDays.Location = new System.Drawing.Point(10, 23);
      this.rbDynDays.Name = "rbDynDays";
      this.rbDynDays.Size = new System.Drawing.Size(73, 17);
      this.rbDynDays.TabIndex = 2;
      this.rbDynDays.Text = "die letzten";
      this.rbDynDays.UseVisualStyleBackColor = true;
      // 
      // lblDynHours
      // 
      this.lblDynHours.AutoSize = true;
      this.lblDynHours.Location = new System.Drawing.Point(150, 25);
      this.lblDynHours.Name = "lblDynHours";
      this.lblDynHours.Size = new System.Drawing.Size(47, 13);
      this.lblDynHours.TabIndex = 1;
      this.lblDynHours.Text = "Stunden";
      // 
      // tbpgMaintenance
      // 
      this.tbpgMaintenance.Controls.Add(this.btnDbReset);
      this.tbpgMaintenance.Controls.Add(this.btnRestoreDb);
      this.tbpgMaintenance.Controls.Add(this.txtBackupFileName);
      this.tbpgMaintenance.Controls.Add(this.lblBackupFile);
      this.tbpgMaintenance.Controls.Add(this.btnDbBackup);
      this.tbpgMaintenance.Location = new System.Drawing.Point(4, 22);
      this.tbpgMaintenance.Name = "tbpgMaintenance";
      this.tbpgMaintenance.Padding = new System.Windows.Forms.Padding(3);
      this.tbpgMaintenance.Size = new System.Drawing.Size(634, 311);
      this.tbpgMaintenance.TabIndex = 2;
      this.tbpgMaintenance.Text = "Wartung";
      this.tbpgMaintenance.UseVisualStyleBackColor = true;
      // 
      // btnDbReset
      // 
      this.btnDbReset.Location = new System.Drawing.Point(22, 114);
      this.btnDbReset.Name = "btnDbReset";
      this.btnDbReset.Size = new System.Drawing.Size(154, 27);
      this.btnDbReset.TabIndex = 31;
      this.btnDbReset.Text = "Datenbank erneuern";
      this.btnDbReset.UseVisualStyleBackColor = true;
      this.btnDbReset.Click += new System.EventHandler(this.btnDbReset_Click);
      // 
      // btnRestoreDb
      // 
      this.btnRestoreDb.Location = new System.Drawing.Point(22, 69);
      this.btnRestoreDb.Name = "btnRestoreDb";
      this.btnRestoreDb.Size = new System.Drawing.Size(154, 26);
      this.btnRestoreDb.TabIndex = 30;
      this.btnRestoreDb.Text = "Datenbank wiederherstellen";
      this.btnRestoreDb.UseVisualStyleBackColor = true;
      this.btnRestoreDb.Click += new System.EventHandler(this.btnRestoreDb_Click);
      // 
      // txtBackupFileName
      // 
      this.txtBackupFileName.Location = new System.Drawing.Point(220, 26);
      this.txtBackupFileName.Name = "txtBackupFileName";
      this.txtBackupFileName.Size = new System.Drawing.Size(408, 20);
      this.txtBackupFileName.TabIndex = 29;
      // 
      // lblBackupFile
      // 
      this.lblBackupFile.AutoSize = true;
      this.lblBackupFile.Location = new System.Drawing.Point(170, 29);
      this.lblBackupFile.Name = "lblBackupFile";
      this.lblBackupFile.Size = new System.Drawing.Size(35, 13);
      this.lblBackupFile.TabIndex = 28;
      this.lblBackupFile.Text = "Datei:";
      // 
      // btnDbBackup
      // 
      this.btnDbBackup.Location = new System.Drawing.Point(22, 22);
      this.btnDbBackup.Name = "btnDbBackup";
      this.btnDbBackup.Size = new System.Drawing.Size(135, 26);
      this.btnDbBackup.TabIndex = 0;
      this.btnDbBackup.Text = "Sicherung erstellen";
      this.btnDbBackup.UseVisualStyleBackColor = true;
      this.btnDbBackup.Click += new System.EventHandler(this.btnDbBackup_Click);
      // 
      // tbpgMaster
      // 
      this.tbpgMaster.Controls.Add(this.cbVersatileSerialisation);
      this.tbpgMaster.Location = new System.Drawing.Point(4, 22);
      this.tbpgMaster.Name = "tbpgMaster";
      this.tbpgMaster.Padding = new System.Windows.Forms.Padding(3);
      this.tbpgMaster.Size = new System.Drawing.Size(648, 343);
      this.tbpgMaster.TabIndex = 4;
      this.tbpgMaster.Text = "Master Einstellungen";
      this.tbpgMaster.UseVisualStyleBackColor = true;
      // 
      // cbVersatileSerialisation
      // 
      this.cbVersatileSerialisation.AutoSize = true;
      this.cbVersatileSerialisation.Location = new System.Drawing.Point(7, 6);
      this.cbVersatileSerialisation.Name = "cbVersatileSerialisation";
      this.cbVersatileSerialisation.Size = new System.Drawing.Size(122, 17);
      this.cbVersatileSerialisation.TabIndex = 0;
      this.cbVersatileSerialisation.Text = "VersatileSerialisation";
      this.cbVersatileSerialisation.UseVisualStyleBackColor = true;
      // 
      // tbpServer
      // 
      this.tbpServer.Controls.Add(this.tbctrlServer);
      this.tbpServer.Location = new System.Drawing.Point(4, 22);
      this.tbpServer.Name = "tbpServer";
      this.tbpServer.Padding = new System.Windows.Forms.Padding(3);
      this.tbpServer.Size = new System.Drawing.Size(648, 343);
      this.tbpServer.TabIndex = 5;
      this.tbpServer.Text = "Server (UDP/WCF)";
      this.tbpServer.UseVisualStyleBackColor = true;
      // 
      // txtValidClients
      // 
      this.txtValidClients.Location = new System.Drawing.Point(95, 96);
      this.txtValidClients.Multiline = true;
      this.txtValidClients.Name = "txtValidClients";
      this.txtValidClients.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.txtValidClients.Size = new System.Drawing.Size(204, 149);
      this.txtValidClients.TabIndex = 40;
      this.txtValidClients.Text = "192.168.100.220";
      // 
      // txtNetSegment
      // 
      this.txtNetSegment.Location = new System.Drawing.Point(95, 47);
      this.txtNetSegment.Name = "txtNetSegment";
      this.txtNetSegment.Size = new System.Drawing.Size(92, 20);
      this.txtNetSegment.TabIndex = 39;
      this.txtNetSegment.Tag = "";
      this.txtNetSegment.Text = "192.168.100.100";
      this.txtNetSegment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lblNetSegment
      // 
      this.lblNetSegment.AutoSize = true;
      this.lblNetSegment.Location = new System.Drawing.Point(6, 50);
      this.lblNetSegment.Name = "lblNetSegment";
      this.lblNetSegment.Size = new System.Drawing.Size(71, 13);
      this.lblNetSegment.TabIndex = 38;
      this.lblNetSegment.Text = "NetzSegment";
      // 
      // txtRemotePort
      // 
      this.txtRemotePort.Location = new System.Drawing.Point(251, 23);
      this.txtRemotePort.Name = "txtRemotePort";
      this.txtRemotePort.Size = new System.Drawing.Size(48, 20);
      this.txtRemotePort.TabIndex = 37;
      this.txtRemotePort.Tag = "";
      this.txtRemotePort.Text = "22001";
      this.txtRemotePort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lblRemotePort
      // 
      this.lblRemotePort.AutoSize = true;
      this.lblRemotePort.Location = new System.Drawing.Point(162, 26);
      this.lblRemotePort.Name = "lblRemotePort";
      this.lblRemotePort.Size = new System.Drawing.Size(66, 13);
      this.lblRemotePort.TabIndex = 36;
      this.lblRemotePort.Text = "Remote Port";
      // 
      // cbAcceptAllClients
      // 
      this.cbAcceptAllClients.AutoSize = true;
      this.cbAcceptAllClients.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.cbAcceptAllClients.Location = new System.Drawing.Point(4, 73);
      this.cbAcceptAllClients.Name = "cbAcceptAllClients";
      this.cbAcceptAllClients.Size = new System.Drawing.Size(135, 17);
      this.cbAcceptAllClients.TabIndex = 35;
      this.cbAcceptAllClients.Text = "Alle Clients akzeptieren";
      this.cbAcceptAllClients.UseVisualStyleBackColor = true;
      // 
      // lblValidClientIp
      // 
      this.lblValidClientIp.AutoSize = true;
      this.lblValidClientIp.Location = new System.Drawing.Point(4, 96);
      this.lblValidClientIp.Name = "lblValidClientIp";
      this.lblValidClientIp.Size = new System.Drawing.Size(74, 13);
      this.lblValidClientIp.TabIndex = 33;
      this.lblValidClientIp.Text = "Gültige Clients";
      // 
      // txtLocalPort
      // 
      this.txtLocalPort.Location = new System.Drawing.Point(95, 23);
      this.txtLocalPort.Name = "txtLocalPort";
      this.txtLocalPort.Size = new System.Drawing.Size(48, 20);
      this.txtLocalPort.TabIndex = 32;
      this.txtLocalPort.Tag = "";
      this.txtLocalPort.Text = "22001";
      this.txtLocalPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lblLocalPort
      // 
      this.lblLocalPort.AutoSize = true;
      this.lblLocalPort.Location = new System.Drawing.Point(6, 26);
      this.lblLocalPort.Name = "lblLocalPort";
      this.lblLocalPort.Size = new System.Drawing.Size(64, 13);
      this.lblLocalPort.TabIndex = 31;
      this.lblLocalPort.Text = "Lokaler Port";
      // 
      // cbIsUDPServer
      // 
      this.cbIsUDPServer.AutoSize = true;
      this.cbIsUDPServer.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.cbIsUDPServer.Location = new System.Drawing.Point(6, 6);
      this.cbIsUDPServer.Name = "cbIsUDPServer";
      this.cbIsUDPServer.Size = new System.Drawing.Size(129, 17);
      this.cbIsUDPServer.TabIndex = 0;
      this.cbIsUDPServer.Text = "Ökotemp UDP Server";
      this.cbIsUDPServer.UseVisualStyleBackColor = true;
      // 
      // mnuSettings
      // 
      this.mnuSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.übernehmenToolStripMenuItem,
            this.verwerfenToolStripMenuItem});
      this.mnuSettings.Location = new System.Drawing.Point(0, 0);
      this.mnuSettings.Name = "mnuSettings";
      this.mnuSettings.Size = new System.Drawing.Size(656, 24);
      this.mnuSettings.TabIndex = 1;
      this.mnuSettings.Text = "menuStrip1";
      // 
      // übernehmenToolStripMenuItem
      // 
      this.übernehmenToolStripMenuItem.Name = "übernehmenToolStripMenuItem";
      this.übernehmenToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
      this.übernehmenToolStripMenuItem.Text = "Übernehmen";
      this.übernehmenToolStripMenuItem.Click += new System.EventHandler(this.OnAcceptChanges);
      // 
      // verwerfenToolStripMenuItem
      // 
      this.verwerfenToolStripMenuItem.Name = "verwerfenToolStripMenuItem";
      this.verwerfenToolStripMenuItem.Size = new System.Drawing.Size(69, 20);
      this.verwerfenToolStripMenuItem.Text = "Verwerfen";
      this.verwerfenToolStripMenuItem.Click += new System.EventHandler(this.OnUndoChanges);
      // 
      // cymeRoDataSet
      // 
      this.cymeRoDataSet.DataSetName = "CymeRoDataSet";
      this.cymeRoDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // tbctrlServer
      // 
      this.tbctrlServer.Controls.Add(this.tbpgUdpSrv);
      this.tbctrlServer.Controls.Add(this.tbpgWCFSrv);
      this.tbctrlServer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tbctrlServer.Location = new System.Drawing.Point(3, 3);
      this.tbctrlServer.Name = "tbctrlServer";
      this.tbctrlServer.SelectedIndex = 0;
      this.tbctrlServer.Size = new System.Drawing.Size(642, 337);
      this.tbctrlServer.TabIndex = 41;
      // 
      // tbpgUdpSrv
      // 
      this.tbpgUdpSrv.Controls.Add(this.cbIsUDPServer);
      this.tbpgUdpSrv.Controls.Add(this.txtValidClients);
      this.tbpgUdpSrv.Controls.Add(this.lblLocalPort);
      this.tbpgUdpSrv.Controls.Add(this.txtNetSegment);
      this.tbpgUdpSrv.Controls.Add(this.txtLocalPort);
      this.tbpgUdpSrv.Controls.Add(this.lblNetSegment);
      this.tbpgUdpSrv.Controls.Add(this.lblValidClientIp);
      this.tbpgUdpSrv.Controls.Add(this.txtRemotePort);
      this.tbpgUdpSrv.Controls.Add(this.cbAcceptAllClients);
      this.tbpgUdpSrv.Controls.Add(this.lblRemotePort);
      this.tbpgUdpSrv.Location = new System.Drawing.Point(4, 22);
      this.tbpgUdpSrv.Name = "tbpgUdpSrv";
      this.tbpgUdpSrv.Padding = new System.Windows.Forms.Padding(3);
      this.tbpgUdpSrv.Size = new System.Drawing.Size(634, 311);
      this.tbpgUdpSrv.TabIndex = 0;
      this.tbpgUdpSrv.Text = "UDP";
      this.tbpgUdpSrv.UseVisualStyleBackColor = true;
      // 
      // tbpgWCFSrv
      // 
      this.tbpgWCFSrv.Controls.Add(this.cbWcfServer);
      this.tbpgWCFSrv.Location = new System.Drawing.Point(4, 22);
      this.tbpgWCFSrv.Name = "tbpgWCFSrv";
      this.tbpgWCFSrv.Padding = new System.Windows.Forms.Padding(3);
      this.tbpgWCFSrv.Size = new System.Drawing.Size(634, 311);
      this.tbpgWCFSrv.TabIndex = 1;
      this.tbpgWCFSrv.Text = "WCF";
      this.tbpgWCFSrv.UseVisualStyleBackColor = true;
      // 
      // cbWcfServer
      // 
      this.cbWcfServer.AutoSize = true;
      this.cbWcfServer.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.cbWcfServer.Location = new System.Drawing.Point(6, 6);
      this.cbWcfServer.Name = "cbWcfServer";
      this.cbWcfServer.Size = new System.Drawing.Size(115, 17);
      this.cbWcfServer.TabIndex = 1;
      this.cbWcfServer.Text = "WCF Service aktiv";
      this.cbWcfServer.UseVisualStyleBackColor = true;
      // 
      // FormSettings
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(656, 410);
      this.Controls.Add(this.tbctrlSettings);
      this.Controls.Add(this.mnuSettings);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.mnuSettings;
      this.Name = "FormSettings";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Einstellungen Ökotemp Studio";
      this.Load += new System.EventHandler(this.OnFormLoad);
      this.tbctrlSettings.ResumeLayout(false);
      this.tbpgCom.ResumeLayout(false);
      this.tbpgCom.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbUpdateInterval)).EndInit();
      this.gbSerial.ResumeLayout(false);
      this.gbSerial.PerformLayout();
      this.tbpgSchema.ResumeLayout(false);
      this.tbpgSchema.PerformLayout();
      this.tbpgDiag.ResumeLayout(false);
      this.gbDiag.ResumeLayout(false);
      this.gbDiag.PerformLayout();
      this.tbpgSqlServer.ResumeLayout(false);
      this.tbctrlSqlServer.ResumeLayout(false);
      this.tbpgPrepareSqlSrv.ResumeLayout(false);
      this.tbpgPrepareSqlSrv.PerformLayout();
      this.gbAvailability.ResumeLayout(false);
      this.gbAvailability.PerformLayout();
      this.gbxSqlSrvType.ResumeLayout(false);
      this.gbxSqlSrvType.PerformLayout();
      this.tbpgSqlSrvParameters.ResumeLayout(false);
      this.gbDataDepth.ResumeLayout(false);
      this.gbDataDepth.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudDataRecordCount)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudDynHours)).EndInit();
      this.tbpgMaintenance.ResumeLayout(false);
      this.tbpgMaintenance.PerformLayout();
      this.tbpgMaster.ResumeLayout(false);
      this.tbpgMaster.PerformLayout();
      this.tbpServer.ResumeLayout(false);
      this.mnuSettings.ResumeLayout(false);
      this.mnuSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cymeRoDataSet)).EndInit();
      this.tbctrlServer.ResumeLayout(false);
      this.tbpgUdpSrv.ResumeLayout(false);
      this.tbpgUdpSrv.PerformLayout();
      this.tbpgWCFSrv.ResumeLayout(false);
      this.tbpgWCFSrv.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.OpenFileDialog openDlg;
    private System.Windows.Forms.TabControl tbctrlSettings;
    private System.Windows.Forms.TabPage tbpgCom;
    private System.Windows.Forms.GroupBox gbSerial;
    private System.Windows.Forms.ComboBox cbxBaudRate;
    private System.Windows.Forms.Label lblBaudrate;
    private System.Windows.Forms.ComboBox cbxPort;
    private System.Windows.Forms.Label lblComport;
    private System.Windows.Forms.TabPage tbpgSchema;
    private System.Windows.Forms.TextBox txtSchemaHeight;
    private System.Windows.Forms.Label lblSchemaHeight;
    private System.Windows.Forms.TextBox txtSchemaWidth;
    private System.Windows.Forms.Label lblSchemWidth;
    private System.Windows.Forms.Button btnLoadSchema;
    private System.Windows.Forms.TextBox txtSchema;
    private System.Windows.Forms.Label lblSchema;
    private System.Windows.Forms.TabPage tbpgDiag;
    private System.Windows.Forms.GroupBox gbDiag;
    private System.Windows.Forms.ComboBox cbxDiagVerbose;
    private System.Windows.Forms.Label lblDiagVerboseLevel;
    private System.Windows.Forms.MenuStrip mnuSettings;
    private System.Windows.Forms.ToolStripMenuItem übernehmenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem verwerfenToolStripMenuItem;
    private System.Windows.Forms.Label lblUpdateIntervalValue;
    private System.Windows.Forms.Label lblUpdateIntervall;
    private System.Windows.Forms.TrackBar tbUpdateInterval;
    private CymeRoDataSet cymeRoDataSet;
    private System.Windows.Forms.TabPage tbpgSqlServer;
    private System.Windows.Forms.TabPage tbpgMaster;
    private System.Windows.Forms.CheckBox cbVersatileSerialisation;
    private System.Windows.Forms.TabControl tbctrlSqlServer;
    private System.Windows.Forms.TabPage tbpgPrepareSqlSrv;
    private System.Windows.Forms.TextBox txtConnectionString;
    private System.Windows.Forms.CheckBox cbUseSqlServer;
    private System.Windows.Forms.GroupBox gbAvailability;
    private System.Windows.Forms.GroupBox gbxSqlSrvType;
    private System.Windows.Forms.RadioButton rbSqlSrv;
    private System.Windows.Forms.RadioButton rbSqlSrv2005Express;
    private System.Windows.Forms.CheckBox cbDatabaseAvailable;
    private System.Windows.Forms.CheckBox cbSqlSrvAvailable;
    private System.Windows.Forms.Button btnCheckAvailability;
    private System.Windows.Forms.Button btnCreateDatabase;
    private System.Windows.Forms.TabPage tbpgSqlSrvParameters;
    private System.Windows.Forms.GroupBox gbDataDepth;
    private System.Windows.Forms.Label lblDynHours;
    private System.Windows.Forms.RadioButton rbDynDays;
    private System.Windows.Forms.Label lblDataRecordCount;
    private System.Windows.Forms.RadioButton rbMaxDataRecords;
    private System.Windows.Forms.DateTimePicker dtpWindowEnd;
    private System.Windows.Forms.DateTimePicker dtpWindowStart;
    private System.Windows.Forms.Label lblTo;
    private System.Windows.Forms.RadioButton rbWindow;
    private System.Windows.Forms.NumericUpDown nudDynHours;
    private System.Windows.Forms.NumericUpDown nudDataRecordCount;
    private System.Windows.Forms.TabPage tbpgMaintenance;
    private System.Windows.Forms.Button btnDbBackup;
    private System.Windows.Forms.TextBox txtBackupFileName;
    private System.Windows.Forms.Label lblBackupFile;
    private System.Windows.Forms.Button btnRestoreDb;
    private System.Windows.Forms.Button btnDbReset;
    private System.Windows.Forms.TabPage tbpServer;
    private System.Windows.Forms.CheckBox cbIsUDPServer;
    private System.Windows.Forms.Label lblLocalPort;
    private System.Windows.Forms.TextBox txtLocalPort;
    private System.Windows.Forms.Label lblValidClientIp;
    private System.Windows.Forms.CheckBox cbAcceptAllClients;
    private System.Windows.Forms.TextBox txtRemotePort;
    private System.Windows.Forms.Label lblRemotePort;
    private System.Windows.Forms.TextBox txtNetSegment;
    private System.Windows.Forms.Label lblNetSegment;
    private System.Windows.Forms.TextBox txtValidClients;
    private System.Windows.Forms.TabControl tbctrlServer;
    private System.Windows.Forms.TabPage tbpgUdpSrv;
    private System.Windows.Forms.TabPage tbpgWCFSrv;
    private System.Windows.Forms.CheckBox cbWcfServer;
  }
}
