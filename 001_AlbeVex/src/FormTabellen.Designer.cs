namespace AlbeVex
{
  partial class FormTabellen
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTabellen));
      this.temperaturesBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.cymeRoDataSet = new CymeRoDataSet();
      this.digiOutBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.data24hBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.dataLogBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.tbpgLogData = new System.Windows.Forms.TabPage();
      this.dgvLogData = new System.Windows.Forms.DataGridView();
      this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t1DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t2DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t3DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t4DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t5DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t6DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t7DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t8DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t9DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t10DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t11DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t12DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t13DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t14DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t15DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t16DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t1SollDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t2SollDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t3SollDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tVLDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tRLDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.durchflussDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.leistungDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.gesamtleistungDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.a1DataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a2DataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a3DataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a4DataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a5DataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a6DataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a7DataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a8DataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a9DataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a10DataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a11DataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a12DataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a13DataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a14DataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a15DataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a16DataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.tbpg24h = new System.Windows.Forms.TabPage();
      this.dgv24h = new System.Windows.Forms.DataGridView();
      this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t4DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t5DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t6DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t7DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t8DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t9DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t10DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t11DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t12DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t13DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t14DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t15DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t16DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t1SollDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t2SollDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.t3SollDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tVLDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tRLDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.a1DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a2DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a3DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a4DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a5DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a6DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a7DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a8DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a9DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a10DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a11DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a12DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a13DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a14DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a15DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.a16DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.tbpgParameter = new System.Windows.Forms.TabPage();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.btnSaveParams = new System.Windows.Forms.Button();
      this.btnWriteParameterToCtrl = new System.Windows.Forms.Button();
      this.btnLoadParameterFromCtrl = new System.Windows.Forms.Button();
      this.dgvParameter = new System.Windows.Forms.DataGridView();
      this.tbpgOutputs = new System.Windows.Forms.TabPage();
      this.dgvDigiOut = new System.Windows.Forms.DataGridView();
      this.outputNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.outputNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.outputValueDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.tbpgTemperatures = new System.Windows.Forms.TabPage();
      this.dgvTemperatures = new System.Windows.Forms.DataGridView();
      this.channelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.channelNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.channelValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tbctrlTables = new System.Windows.Forms.TabControl();
      this.paramVisuBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.idxDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.valueStrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.typeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.valueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.temperaturesBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cymeRoDataSet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.digiOutBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.data24hBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataLogBindingSource)).BeginInit();
      this.tbpgLogData.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvLogData)).BeginInit();
      this.tbpg24h.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgv24h)).BeginInit();
      this.tbpgParameter.SuspendLayout();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvParameter)).BeginInit();
      this.tbpgOutputs.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvDigiOut)).BeginInit();
      this.tbpgTemperatures.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvTemperatures)).BeginInit();
      this.tbctrlTables.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.paramVisuBindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // temperaturesBindingSource
      // 
      this.temperaturesBindingSource.DataMember = "tblTemperatures";
      this.temperaturesBindingSource.DataSource = this.cymeRoDataSet;
      // 
      // cymeRoDataSet
      // 
      this.cymeRoDataSet.DataSetName = "CymeRoDataSet";
      this.cymeRoDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // digiOutBindingSource
      // 
      this.digiOutBindingSource.DataMember = "tblDigiOutput";
      this.digiOutBindingSource.DataSource = this.cymeRoDataSet;
      // 
      // data24hBindingSource
      // 
      this.data24hBindingSource.DataMember = "tblData24h";
      this.data24hBindingSource.DataSource = this.cymeRoDataSet;
      // 
      // dataLogBindingSource
      // 
      this.dataLogBindingSource.DataMember = "tblDataLog";
      this.dataLogBindingSource.DataSource = this.cymeRoDataSet;
      // 
      // tbpgLogData
      // 
      this.tbpgLogData.Controls.Add(this.dgvLogData);
      this.tbpgLogData.Location = new System.Drawing.Point(4, 22);
      this.tbpgLogData.Name = "tbpgLogData";
      this.tbpgLogData.Padding = new System.Windows.Forms.Padding(3);
      this.tbpgLogData.Size = new System.Drawing.Size(816, 530);
      this.tbpgLogData.TabIndex = 4;
      this.tbpgLogData.Text = "LogData";
      this.tbpgLogData.UseVisualStyleBackColor = true;
      // 
      // dgvLogData
      // 
      this.dgvLogData.AllowUserToAddRows = false;
      this.dgvLogData.AutoGenerateColumns = false;
      this.dgvLogData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvLogData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.t1DataGridViewTextBoxColumn1,
            this.t2DataGridViewTextBoxColumn1,
            this.t3DataGridViewTextBoxColumn1,
            this.t4DataGridViewTextBoxColumn1,
            this.t5DataGridViewTextBoxColumn1,
            this.t6DataGridViewTextBoxColumn1,
            this.t7DataGridViewTextBoxColumn1,
            this.t8DataGridViewTextBoxColumn1,
            this.t9DataGridViewTextBoxColumn1,
            this.t10DataGridViewTextBoxColumn1,
            this.t11DataGridViewTextBoxColumn1,
            this.t12DataGridViewTextBoxColumn1,
            this.t13DataGridViewTextBoxColumn1,
            this.t14DataGridViewTextBoxColumn1,
            this.t15DataGridViewTextBoxColumn1,
            this.t16DataGridViewTextBoxColumn1,
            this.t1SollDataGridViewTextBoxColumn1,
            this.t2SollDataGridViewTextBoxColumn1,
            this.t3SollDataGridViewTextBoxColumn1,
            this.tVLDataGridViewTextBoxColumn1,
            this.tRLDataGridViewTextBoxColumn1,
            this.dTDataGridViewTextBoxColumn,
            this.durchflussDataGridViewTextBoxColumn1,
            this.leistungDataGridViewTextBoxColumn,
            this.gesamtleistungDataGridViewTextBoxColumn,
            this.a1DataGridViewCheckBoxColumn1,
            this.a2DataGridViewCheckBoxColumn1,
            this.a3DataGridViewCheckBoxColumn1,
            this.a4DataGridViewCheckBoxColumn1,
            this.a5DataGridViewCheckBoxColumn1,
            this.a6DataGridViewCheckBoxColumn1,
            this.a7DataGridViewCheckBoxColumn1,
            this.a8DataGridViewCheckBoxColumn1,
            this.a9DataGridViewCheckBoxColumn1,
            this.a10DataGridViewCheckBoxColumn1,
            this.a11DataGridViewCheckBoxColumn1,
            this.a12DataGridViewCheckBoxColumn1,
            this.a13DataGridViewCheckBoxColumn1,
            this.a14DataGridViewCheckBoxColumn1,
            this.a15DataGridViewCheckBoxColumn1,
            this.a16DataGridViewCheckBoxColumn1});
      this.dgvLogData.DataSource = this.dataLogBindingSource;
      this.dgvLogData.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvLogData.Location = new System.Drawing.Point(3, 3);
      this.dgvLogData.Name = "dgvLogData";
      this.dgvLogData.Size = new System.Drawing.Size(810, 524);
      this.dgvLogData.TabIndex = 0;
      // 
      // Column2
      // 
      this.Column2.DataPropertyName = "logTimeStamp";
      this.Column2.HeaderText = "Datum/Zeit";
      this.Column2.Name = "Column2";
      // 
      // t1DataGridViewTextBoxColumn1 .. t16DataGridViewTextBoxColumn1
      // 
      this.t1DataGridViewTextBoxColumn1.DataPropertyName = "T1";
      this.t1DataGridViewTextBoxColumn1.HeaderText = "T1";
      this.t1DataGridViewTextBoxColumn1.Name = "t1DataGridViewTextBoxColumn1";
      this.t2DataGridViewTextBoxColumn1.DataPropertyName = "T2";
      this.t2DataGridViewTextBoxColumn1.HeaderText = "T2";
      this.t2DataGridViewTextBoxColumn1.Name = "t2DataGridViewTextBoxColumn1";
      this.t3DataGridViewTextBoxColumn1.DataPropertyName = "T3";
      this.t3DataGridViewTextBoxColumn1.HeaderText = "T3";
      this.t3DataGridViewTextBoxColumn1.Name = "t3DataGridViewTextBoxColumn1";
      this.t4DataGridViewTextBoxColumn1.DataPropertyName = "T4";
      this.t4DataGridViewTextBoxColumn1.HeaderText = "T4";
      this.t4DataGridViewTextBoxColumn1.Name = "t4DataGridViewTextBoxColumn1";
      this.t5DataGridViewTextBoxColumn1.DataPropertyName = "T5";
      this.t5DataGridViewTextBoxColumn1.HeaderText = "T5";
      this.t5DataGridViewTextBoxColumn1.Name = "t5DataGridViewTextBoxColumn1";
      this.t6DataGridViewTextBoxColumn1.DataPropertyName = "T6";
      this.t6DataGridViewTextBoxColumn1.HeaderText = "T6";
      this.t6DataGridViewTextBoxColumn1.Name = "t6DataGridViewTextBoxColumn1";
      this.t7DataGridViewTextBoxColumn1.DataPropertyName = "T7";
      this.t7DataGridViewTextBoxColumn1.HeaderText = "T7";
      this.t7DataGridViewTextBoxColumn1.Name = "t7DataGridViewTextBoxColumn1";
      this.t8DataGridViewTextBoxColumn1.DataPropertyName = "T8";
      this.t8DataGridViewTextBoxColumn1.HeaderText = "T8";
      this.t8DataGridViewTextBoxColumn1.Name = "t8DataGridViewTextBoxColumn1";
      this.t9DataGridViewTextBoxColumn1.DataPropertyName = "T9";
      this.t9DataGridViewTextBoxColumn1.HeaderText = "T9";
      this.t9DataGridViewTextBoxColumn1.Name = "t9DataGridViewTextBoxColumn1";
      this.t10DataGridViewTextBoxColumn1.DataPropertyName = "T10";
      this.t10DataGridViewTextBoxColumn1.HeaderText = "T10";
      this.t10DataGridViewTextBoxColumn1.Name = "t10DataGridViewTextBoxColumn1";
      this.t11DataGridViewTextBoxColumn1.DataPropertyName = "T11";
      this.t11DataGridViewTextBoxColumn1.HeaderText = "T11";
      this.t11DataGridViewTextBoxColumn1.Name = "t11DataGridViewTextBoxColumn1";
      this.t12DataGridViewTextBoxColumn1.DataPropertyName = "T12";
      this.t12DataGridViewTextBoxColumn1.HeaderText = "T12";
      this.t12DataGridViewTextBoxColumn1.Name = "t12DataGridViewTextBoxColumn1";
      this.t13DataGridViewTextBoxColumn1.DataPropertyName = "T13";
      this.t13DataGridViewTextBoxColumn1.HeaderText = "T13";
      this.t13DataGridViewTextBoxColumn1.Name = "t13DataGridViewTextBoxColumn1";
      this.t14DataGridViewTextBoxColumn1.DataPropertyName = "T14";
      this.t14DataGridViewTextBoxColumn1.HeaderText = "T14";
      this.t14DataGridViewTextBoxColumn1.Name = "t14DataGridViewTextBoxColumn1";
      this.t15DataGridViewTextBoxColumn1.DataPropertyName = "T15";
      this.t15DataGridViewTextBoxColumn1.HeaderText = "T15";
      this.t15DataGridViewTextBoxColumn1.Name = "t15DataGridViewTextBoxColumn1";
      this.t16DataGridViewTextBoxColumn1.DataPropertyName = "T16";
      this.t16DataGridViewTextBoxColumn1.HeaderText = "T16";
      this.t16DataGridViewTextBoxColumn1.Name = "t16DataGridViewTextBoxColumn1";
      this.t1SollDataGridViewTextBoxColumn1.DataPropertyName = "T1Soll";
      this.t1SollDataGridViewTextBoxColumn1.HeaderText = "T1Soll";
      this.t1SollDataGridViewTextBoxColumn1.Name = "t1SollDataGridViewTextBoxColumn1";
      this.t2SollDataGridViewTextBoxColumn1.DataPropertyName = "T2Soll";
      this.t2SollDataGridViewTextBoxColumn1.HeaderText = "T2Soll";
      this.t2SollDataGridViewTextBoxColumn1.Name = "t2SollDataGridViewTextBoxColumn1";
      this.t3SollDataGridViewTextBoxColumn1.DataPropertyName = "T3Soll";
      this.t3SollDataGridViewTextBoxColumn1.HeaderText = "T3Soll";
      this.t3SollDataGridViewTextBoxColumn1.Name = "t3SollDataGridViewTextBoxColumn1";
      this.tVLDataGridViewTextBoxColumn1.DataPropertyName = "TVL";
      this.tVLDataGridViewTextBoxColumn1.HeaderText = "TVL";
      this.tVLDataGridViewTextBoxColumn1.Name = "tVLDataGridViewTextBoxColumn1";
      this.tRLDataGridViewTextBoxColumn1.DataPropertyName = "TRL";
      this.tRLDataGridViewTextBoxColumn1.HeaderText = "TRL";
      this.tRLDataGridViewTextBoxColumn1.Name = "tRLDataGridViewTextBoxColumn1";
      this.dTDataGridViewTextBoxColumn.DataPropertyName = "DT";
      this.dTDataGridViewTextBoxColumn.HeaderText = "DT";
      this.dTDataGridViewTextBoxColumn.Name = "dTDataGridViewTextBoxColumn";
      this.durchflussDataGridViewTextBoxColumn1.DataPropertyName = "Durchfluss";
      this.durchflussDataGridViewTextBoxColumn1.HeaderText = "Durchfluss";
      this.durchflussDataGridViewTextBoxColumn1.Name = "durchflussDataGridViewTextBoxColumn1";
      this.leistungDataGridViewTextBoxColumn.DataPropertyName = "Leistung";
      this.leistungDataGridViewTextBoxColumn.HeaderText = "Leistung";
      this.leistungDataGridViewTextBoxColumn.Name = "leistungDataGridViewTextBoxColumn";
      this.gesamtleistungDataGridViewTextBoxColumn.DataPropertyName = "Gesamtleistung";
      this.gesamtleistungDataGridViewTextBoxColumn.HeaderText = "Gesamtleistung";
      this.gesamtleistungDataGridViewTextBoxColumn.Name = "gesamtleistungDataGridViewTextBoxColumn";
      this.a1DataGridViewCheckBoxColumn1.DataPropertyName = "A1";
      this.a1DataGridViewCheckBoxColumn1.HeaderText = "A1";
      this.a1DataGridViewCheckBoxColumn1.Name = "a1DataGridViewCheckBoxColumn1";
      this.a2DataGridViewCheckBoxColumn1.DataPropertyName = "A2";
      this.a2DataGridViewCheckBoxColumn1.HeaderText = "A2";
      this.a2DataGridViewCheckBoxColumn1.Name = "a2DataGridViewCheckBoxColumn1";
      this.a3DataGridViewCheckBoxColumn1.DataPropertyName = "A3";
      this.a3DataGridViewCheckBoxColumn1.HeaderText = "A3";
      this.a3DataGridViewCheckBoxColumn1.Name = "a3DataGridViewCheckBoxColumn1";
      this.a4DataGridViewCheckBoxColumn1.DataPropertyName = "A4";
      this.a4DataGridViewCheckBoxColumn1.HeaderText = "A4";
      this.a4DataGridViewCheckBoxColumn1.Name = "a4DataGridViewCheckBoxColumn1";
      this.a5DataGridViewCheckBoxColumn1.DataPropertyName = "A5";
      this.a5DataGridViewCheckBoxColumn1.HeaderText = "A5";
      this.a5DataGridViewCheckBoxColumn1.Name = "a5DataGridViewCheckBoxColumn1";
      this.a6DataGridViewCheckBoxColumn1.DataPropertyName = "A6";
      this.a6DataGridViewCheckBoxColumn1.HeaderText = "A6";
      this.a6DataGridViewCheckBoxColumn1.Name = "a6DataGridViewCheckBoxColumn1";
      this.a7DataGridViewCheckBoxColumn1.DataPropertyName = "A7";
      this.a7DataGridViewCheckBoxColumn1.HeaderText = "A7";
      this.a7DataGridViewCheckBoxColumn1.Name = "a7DataGridViewCheckBoxColumn1";
      this.a8DataGridViewCheckBoxColumn1.DataPropertyName = "A8";
      this.a8DataGridViewCheckBoxColumn1.HeaderText = "A8";
      this.a8DataGridViewCheckBoxColumn1.Name = "a8DataGridViewCheckBoxColumn1";
      this.a9DataGridViewCheckBoxColumn1.DataPropertyName = "A9";
      this.a9DataGridViewCheckBoxColumn1.HeaderText = "A9";
      this.a9DataGridViewCheckBoxColumn1.Name = "a9DataGridViewCheckBoxColumn1";
      this.a10DataGridViewCheckBoxColumn1.DataPropertyName = "A10";
      this.a10DataGridViewCheckBoxColumn1.HeaderText = "A10";
      this.a10DataGridViewCheckBoxColumn1.Name = "a10DataGridViewCheckBoxColumn1";
      this.a11DataGridViewCheckBoxColumn1.DataPropertyName = "A11";
      this.a11DataGridViewCheckBoxColumn1.HeaderText = "A11";
      this.a11DataGridViewCheckBoxColumn1.Name = "a11DataGridViewCheckBoxColumn1";
      this.a12DataGridViewCheckBoxColumn1.DataPropertyName = "A12";
      this.a12DataGridViewCheckBoxColumn1.HeaderText = "A12";
      this.a12DataGridViewCheckBoxColumn1.Name = "a12DataGridViewCheckBoxColumn1";
      this.a13DataGridViewCheckBoxColumn1.DataPropertyName = "A13";
      this.a13DataGridViewCheckBoxColumn1.HeaderText = "A13";
      this.a13DataGridViewCheckBoxColumn1.Name = "a13DataGridViewCheckBoxColumn1";
      this.a14DataGridViewCheckBoxColumn1.DataPropertyName = "A14";
      this.a14DataGridViewCheckBoxColumn1.HeaderText = "A14";
      this.a14DataGridViewCheckBoxColumn1.Name = "a14DataGridViewCheckBoxColumn1";
      this.a15DataGridViewCheckBoxColumn1.DataPropertyName = "A15";
      this.a15DataGridViewCheckBoxColumn1.HeaderText = "A15";
      this.a15DataGridViewCheckBoxColumn1.Name = "a15DataGridViewCheckBoxColumn1";
      this.a16DataGridViewCheckBoxColumn1.DataPropertyName = "A16";
      this.a16DataGridViewCheckBoxColumn1.HeaderText = "A16";
      this.a16DataGridViewCheckBoxColumn1.Name = "a16DataGridViewCheckBoxColumn1";
      // 
      // tbpg24h
      // 
      this.tbpg24h.Controls.Add(this.dgv24h);
      this.tbpg24h.Location = new System.Drawing.Point(4, 22);
      this.tbpg24h.Name = "tbpg24h";
      this.tbpg24h.Padding = new System.Windows.Forms.Padding(3);
      this.tbpg24h.Size = new System.Drawing.Size(816, 530);
      this.tbpg24h.TabIndex = 3;
      this.tbpg24h.Text = "24 Stunden Daten";
      this.tbpg24h.UseVisualStyleBackColor = true;
      // 
      // dgv24h
      // 
      this.dgv24h.AllowUserToAddRows = false;
      this.dgv24h.AutoGenerateColumns = false;
      this.dgv24h.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgv24h.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.t1DataGridViewTextBoxColumn,
            this.t2DataGridViewTextBoxColumn,
            this.t3DataGridViewTextBoxColumn,
            this.t4DataGridViewTextBoxColumn,
            this.t5DataGridViewTextBoxColumn,
            this.t6DataGridViewTextBoxColumn,
            this.t7DataGridViewTextBoxColumn,
            this.t8DataGridViewTextBoxColumn,
            this.t9DataGridViewTextBoxColumn,
            this.t10DataGridViewTextBoxColumn,
            this.t11DataGridViewTextBoxColumn,
            this.t12DataGridViewTextBoxColumn,
            this.t13DataGridViewTextBoxColumn,
            this.t14DataGridViewTextBoxColumn,
            this.t15DataGridViewTextBoxColumn,
            this.t16DataGridViewTextBoxColumn,
            this.t1SollDataGridViewTextBoxColumn,
            this.t2SollDataGridViewTextBoxColumn,
            this.t3SollDataGridViewTextBoxColumn,
            this.tVLDataGridViewTextBoxColumn,
            this.tRLDataGridViewTextBoxColumn,
            this.a1DataGridViewCheckBoxColumn,
            this.a2DataGridViewCheckBoxColumn,
            this.a3DataGridViewCheckBoxColumn,
            this.a4DataGridViewCheckBoxColumn,
            this.a5DataGridViewCheckBoxColumn,
            this.a6DataGridViewCheckBoxColumn,
            this.a7DataGridViewCheckBoxColumn,
            this.a8DataGridViewCheckBoxColumn,
            this.a9DataGridViewCheckBoxColumn,
            this.a10DataGridViewCheckBoxColumn,
            this.a11DataGridViewCheckBoxColumn,
            this.a12DataGridViewCheckBoxColumn,
            this.a13DataGridViewCheckBoxColumn,
            this.a14DataGridViewCheckBoxColumn,
            this.a15DataGridViewCheckBoxColumn,
            this.a16DataGridViewCheckBoxColumn});
      this.dgv24h.DataSource = this.data24hBindingSource;
      this.dgv24h.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgv24h.Location = new System.Drawing.Point(3, 3);
      this.dgv24h.Name = "dgv24h";
      this.dgv24h.Size = new System.Drawing.Size(810, 524);
      this.dgv24h.TabIndex = 0;
      // 
      // Column1
      // 
      this.Column1.DataPropertyName = "logTimeStamp";
      this.Column1.HeaderText = "Datum/Zeit";
      this.Column1.Name = "Column1";
      // 
      // 24h columns
      // 
      this.t1DataGridViewTextBoxColumn.DataPropertyName = "T1";
      this.t1DataGridViewTextBoxColumn.HeaderText = "T1";
      this.t1DataGridViewTextBoxColumn.Name = "t1DataGridViewTextBoxColumn";
      this.t2DataGridViewTextBoxColumn.DataPropertyName = "T2";
      this.t2DataGridViewTextBoxColumn.HeaderText = "T2";
      this.t2DataGridViewTextBoxColumn.Name = "t2DataGridViewTextBoxColumn";
      this.t3DataGridViewTextBoxColumn.DataPropertyName = "T3";
      this.t3DataGridViewTextBoxColumn.HeaderText = "T3";
      this.t3DataGridViewTextBoxColumn.Name = "t3DataGridViewTextBoxColumn";
      this.t4DataGridViewTextBoxColumn.DataPropertyName = "T4";
      this.t4DataGridViewTextBoxColumn.HeaderText = "T4";
      this.t4DataGridViewTextBoxColumn.Name = "t4DataGridViewTextBoxColumn";
      this.t5DataGridViewTextBoxColumn.DataPropertyName = "T5";
      this.t5DataGridViewTextBoxColumn.HeaderText = "T5";
      this.t5DataGridViewTextBoxColumn.Name = "t5DataGridViewTextBoxColumn";
      this.t6DataGridViewTextBoxColumn.DataPropertyName = "T6";
      this.t6DataGridViewTextBoxColumn.HeaderText = "T6";
      this.t6DataGridViewTextBoxColumn.Name = "t6DataGridViewTextBoxColumn";
      this.t7DataGridViewTextBoxColumn.DataPropertyName = "T7";
      this.t7DataGridViewTextBoxColumn.HeaderText = "T7";
      this.t7DataGridViewTextBoxColumn.Name = "t7DataGridViewTextBoxColumn";
      this.t8DataGridViewTextBoxColumn.DataPropertyName = "T8";
      this.t8DataGridViewTextBoxColumn.HeaderText = "T8";
      this.t8DataGridViewTextBoxColumn.Name = "t8DataGridViewTextBoxColumn";
      this.t9DataGridViewTextBoxColumn.DataPropertyName = "T9";
      this.t9DataGridViewTextBoxColumn.HeaderText = "T9";
      this.t9DataGridViewTextBoxColumn.Name = "t9DataGridViewTextBoxColumn";
      this.t10DataGridViewTextBoxColumn.DataPropertyName = "T10";
      this.t10DataGridViewTextBoxColumn.HeaderText = "T10";
      this.t10DataGridViewTextBoxColumn.Name = "t10DataGridViewTextBoxColumn";
      this.t11DataGridViewTextBoxColumn.DataPropertyName = "T11";
      this.t11DataGridViewTextBoxColumn.HeaderText = "T11";
      this.t11DataGridViewTextBoxColumn.Name = "t11DataGridViewTextBoxColumn";
      this.t12DataGridViewTextBoxColumn.DataPropertyName = "T12";
      this.t12DataGridViewTextBoxColumn.HeaderText = "T12";
      this.t12DataGridViewTextBoxColumn.Name = "t12DataGridViewTextBoxColumn";
      this.t13DataGridViewTextBoxColumn.DataPropertyName = "T13";
      this.t13DataGridViewTextBoxColumn.HeaderText = "T13";
      this.t13DataGridViewTextBoxColumn.Name = "t13DataGridViewTextBoxColumn";
      this.t14DataGridViewTextBoxColumn.DataPropertyName = "T14";
      this.t14DataGridViewTextBoxColumn.HeaderText = "T14";
      this.t14DataGridViewTextBoxColumn.Name = "t14DataGridViewTextBoxColumn";
      this.t15DataGridViewTextBoxColumn.DataPropertyName = "T15";
      this.t15DataGridViewTextBoxColumn.HeaderText = "T15";
      this.t15DataGridViewTextBoxColumn.Name = "t15DataGridViewTextBoxColumn";
      this.t16DataGridViewTextBoxColumn.DataPropertyName = "T16";
      this.t16DataGridViewTextBoxColumn.HeaderText = "T16";
      this.t16DataGridViewTextBoxColumn.Name = "t16DataGridViewTextBoxColumn";
      this.t1SollDataGridViewTextBoxColumn.DataPropertyName = "T1Soll";
      this.t1SollDataGridViewTextBoxColumn.HeaderText = "T1Soll";
      this.t1SollDataGridViewTextBoxColumn.Name = "t1SollDataGridViewTextBoxColumn";
      this.t2SollDataGridViewTextBoxColumn.DataPropertyName = "T2Soll";
      this.t2SollDataGridViewTextBoxColumn.HeaderText = "T2Soll";
      this.t2SollDataGridViewTextBoxColumn.Name = "t2SollDataGridViewTextBoxColumn";
      this.t3SollDataGridViewTextBoxColumn.DataPropertyName = "T3Soll";
      this.t3SollDataGridViewTextBoxColumn.HeaderText = "T3Soll";
      this.t3SollDataGridViewTextBoxColumn.Name = "t3SollDataGridViewTextBoxColumn";
      this.tVLDataGridViewTextBoxColumn.DataPropertyName = "TVL";
      this.tVLDataGridViewTextBoxColumn.HeaderText = "TVL";
      this.tVLDataGridViewTextBoxColumn.Name = "tVLDataGridViewTextBoxColumn";
      this.tRLDataGridViewTextBoxColumn.DataPropertyName = "TRL";
      this.tRLDataGridViewTextBoxColumn.HeaderText = "TRL";
      this.tRLDataGridViewTextBoxColumn.Name = "tRLDataGridViewTextBoxColumn";
      this.a1DataGridViewCheckBoxColumn.DataPropertyName = "A1";
      this.a1DataGridViewCheckBoxColumn.HeaderText = "A1";
      this.a1DataGridViewCheckBoxColumn.Name = "a1DataGridViewCheckBoxColumn";
      this.a2DataGridViewCheckBoxColumn.DataPropertyName = "A2";
      this.a2DataGridViewCheckBoxColumn.HeaderText = "A2";
      this.a2DataGridViewCheckBoxColumn.Name = "a2DataGridViewCheckBoxColumn";
      this.a3DataGridViewCheckBoxColumn.DataPropertyName = "A3";
      this.a3DataGridViewCheckBoxColumn.HeaderText = "A3";
      this.a3DataGridViewCheckBoxColumn.Name = "a3DataGridViewCheckBoxColumn";
      this.a4DataGridViewCheckBoxColumn.DataPropertyName = "A4";
      this.a4DataGridViewCheckBoxColumn.HeaderText = "A4";
      this.a4DataGridViewCheckBoxColumn.Name = "a4DataGridViewCheckBoxColumn";
      this.a5DataGridViewCheckBoxColumn.DataPropertyName = "A5";
      this.a5DataGridViewCheckBoxColumn.HeaderText = "A5";
      this.a5DataGridViewCheckBoxColumn.Name = "a5DataGridViewCheckBoxColumn";
      this.a6DataGridViewCheckBoxColumn.DataPropertyName = "A6";
      this.a6DataGridViewCheckBoxColumn.HeaderText = "A6";
      this.a6DataGridViewCheckBoxColumn.Name = "a6DataGridViewCheckBoxColumn";
      this.a7DataGridViewCheckBoxColumn.DataPropertyName = "A7";
      this.a7DataGridViewCheckBoxColumn.HeaderText = "A7";
      this.a7DataGridViewCheckBoxColumn.Name = "a7DataGridViewCheckBoxColumn";
      this.a8DataGridViewCheckBoxColumn.DataPropertyName = "A8";
      this.a8DataGridViewCheckBoxColumn.HeaderText = "A8";
      this.a8DataGridViewCheckBoxColumn.Name = "a8DataGridViewCheckBoxColumn";
      this.a9DataGridViewCheckBoxColumn.DataPropertyName = "A9";
      this.a9DataGridViewCheckBoxColumn.HeaderText = "A9";
      this.a9DataGridViewCheckBoxColumn.Name = "a9DataGridViewCheckBoxColumn";
      this.a10DataGridViewCheckBoxColumn.DataPropertyName = "A10";
      this.a10DataGridViewCheckBoxColumn.HeaderText = "A10";
      this.a10DataGridViewCheckBoxColumn.Name = "a10DataGridViewCheckBoxColumn";
      this.a11DataGridViewCheckBoxColumn.DataPropertyName = "A11";
      this.a11DataGridViewCheckBoxColumn.HeaderText = "A11";
      this.a11DataGridViewCheckBoxColumn.Name = "a11DataGridViewCheckBoxColumn";
      this.a12DataGridViewCheckBoxColumn.DataPropertyName = "A12";
      this.a12DataGridViewCheckBoxColumn.HeaderText = "A12";
      this.a12DataGridViewCheckBoxColumn.Name = "a12DataGridViewCheckBoxColumn";
      this.a13DataGridViewCheckBoxColumn.DataPropertyName = "A13";
      this.a13DataGridViewCheckBoxColumn.HeaderText = "A13";
      this.a13DataGridViewCheckBoxColumn.Name = "a13DataGridViewCheckBoxColumn";
      this.a14DataGridViewCheckBoxColumn.DataPropertyName = "A14";
      this.a14DataGridViewCheckBoxColumn.HeaderText = "A14";
      this.a14DataGridViewCheckBoxColumn.Name = "a14DataGridViewCheckBoxColumn";
      this.a15DataGridViewCheckBoxColumn.DataPropertyName = "A15";
      this.a15DataGridViewCheckBoxColumn.HeaderText = "A15";
      this.a15DataGridViewCheckBoxColumn.Name = "a15DataGridViewCheckBoxColumn";
      this.a16DataGridViewCheckBoxColumn.DataPropertyName = "A16";
      this.a16DataGridViewCheckBoxColumn.HeaderText = "A16";
      this.a16DataGridViewCheckBoxColumn.Name = "a16DataGridViewCheckBoxColumn";
      // 
      // tbpgParameter
      // 
      this.tbpgParameter.AutoScroll = true;
      this.tbpgParameter.Controls.Add(this.splitContainer1);
      this.tbpgParameter.Location = new System.Drawing.Point(4, 22);
      this.tbpgParameter.Name = "tbpgParameter";
      this.tbpgParameter.Padding = new System.Windows.Forms.Padding(3);
      this.tbpgParameter.Size = new System.Drawing.Size(816, 530);
      this.tbpgParameter.TabIndex = 2;
      this.tbpgParameter.Text = "Parameter";
      this.tbpgParameter.UseVisualStyleBackColor = true;
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(3, 3);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.splitContainer1.Panel1.Controls.Add(this.btnSaveParams);
      this.splitContainer1.Panel1.Controls.Add(this.btnWriteParameterToCtrl);
      this.splitContainer1.Panel1.Controls.Add(this.btnLoadParameterFromCtrl);
      this.splitContainer1.Panel2.Controls.Add(this.dgvParameter);
      this.splitContainer1.Size = new System.Drawing.Size(810, 524);
      this.splitContainer1.SplitterDistance = 32;
      this.splitContainer1.TabIndex = 0;
      // 
      // btnSaveParams
      // 
      this.btnSaveParams.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveParams.Image")));
      this.btnSaveParams.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnSaveParams.Location = new System.Drawing.Point(541, 3);
      this.btnSaveParams.Name = "btnSaveParams";
      this.btnSaveParams.Size = new System.Drawing.Size(191, 23);
      this.btnSaveParams.TabIndex = 2;
      this.btnSaveParams.Text = "Parameter in Datei speichern";
      this.btnSaveParams.UseVisualStyleBackColor = true;
      this.btnSaveParams.Click += new System.EventHandler(this.OnSaveParams);
      // 
      // btnWriteParameterToCtrl
      // 
      this.btnWriteParameterToCtrl.Image = ((System.Drawing.Image)(resources.GetObject("btnWriteParameterToCtrl.Image")));
      this.btnWriteParameterToCtrl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnWriteParameterToCtrl.Location = new System.Drawing.Point(190, 3);
      this.btnWriteParameterToCtrl.Name = "btnWriteParameterToCtrl";
      this.btnWriteParameterToCtrl.Size = new System.Drawing.Size(191, 23);
      this.btnWriteParameterToCtrl.TabIndex = 1;
      this.btnWriteParameterToCtrl.Text = "Parameter zum Regler senden";
      this.btnWriteParameterToCtrl.UseVisualStyleBackColor = true;
      this.btnWriteParameterToCtrl.Click += new System.EventHandler(this.OnBtnWriteParams);
      // 
      // btnLoadParameterFromCtrl
      // 
      this.btnLoadParameterFromCtrl.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadParameterFromCtrl.Image")));
      this.btnLoadParameterFromCtrl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnLoadParameterFromCtrl.Location = new System.Drawing.Point(3, 3);
      this.btnLoadParameterFromCtrl.Name = "btnLoadParameterFromCtrl";
      this.btnLoadParameterFromCtrl.Size = new System.Drawing.Size(181, 23);
      this.btnLoadParameterFromCtrl.TabIndex = 0;
      this.btnLoadParameterFromCtrl.Text = "Parameter vom Regler laden";
      this.btnLoadParameterFromCtrl.UseVisualStyleBackColor = true;
      this.btnLoadParameterFromCtrl.Click += new System.EventHandler(this.OnBtnReadParams);
      // 
      // dgvParameter
      // 
      this.dgvParameter.AllowUserToAddRows = false;
      this.dgvParameter.AllowUserToDeleteRows = false;
      this.dgvParameter.AutoGenerateColumns = false;
      this.dgvParameter.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      this.dgvParameter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idxDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.valueStrDataGridViewTextBoxColumn,
            this.typeDataGridViewTextBoxColumn,
            this.valueDataGridViewTextBoxColumn});
      this.dgvParameter.DataSource = this.paramVisuBindingSource;
      this.dgvParameter.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvParameter.Location = new System.Drawing.Point(0, 0);
      this.dgvParameter.Name = "dgvParameter";
      this.dgvParameter.Size = new System.Drawing.Size(810, 488);
      this.dgvParameter.TabIndex = 1;
      // 
      // tbpgOutputs
      // 
      this.tbpgOutputs.Controls.Add(this.dgvDigiOut);
      this.tbpgOutputs.Location = new System.Drawing.Point(4, 22);
      this.tbpgOutputs.Name = "tbpgOutputs";
      this.tbpgOutputs.Padding = new System.Windows.Forms.Padding(3);
      this.tbpgOutputs.Size = new System.Drawing.Size(816, 530);
      this.tbpgOutputs.TabIndex = 1;
      this.tbpgOutputs.Text = "Ausgänge";
      this.tbpgOutputs.UseVisualStyleBackColor = true;
      // 
      // dgvDigiOut
      // 
      this.dgvDigiOut.AllowUserToAddRows = false;
      this.dgvDigiOut.AllowUserToDeleteRows = false;
      this.dgvDigiOut.AllowUserToOrderColumns = true;
      this.dgvDigiOut.AutoGenerateColumns = false;
      this.dgvDigiOut.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.outputNoDataGridViewTextBoxColumn,
            this.outputNameDataGridViewTextBoxColumn,
            this.outputValueDataGridViewCheckBoxColumn});
      this.dgvDigiOut.DataSource = this.digiOutBindingSource;
      this.dgvDigiOut.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvDigiOut.Location = new System.Drawing.Point(3, 3);
      this.dgvDigiOut.Name = "dgvDigiOut";
      this.dgvDigiOut.Size = new System.Drawing.Size(810, 524);
      this.dgvDigiOut.TabIndex = 0;
      // 
      // outputNoDataGridViewTextBoxColumn
      // 
      this.outputNoDataGridViewTextBoxColumn.DataPropertyName = "outputNo";
      this.outputNoDataGridViewTextBoxColumn.HeaderText = "Nr";
      this.outputNoDataGridViewTextBoxColumn.Name = "outputNoDataGridViewTextBoxColumn";
      this.outputNoDataGridViewTextBoxColumn.Width = 30;
      // 
      // outputNameDataGridViewTextBoxColumn
      // 
      this.outputNameDataGridViewTextBoxColumn.DataPropertyName = "outputName";
      this.outputNameDataGridViewTextBoxColumn.HeaderText = "Bezeichnung";
      this.outputNameDataGridViewTextBoxColumn.Name = "outputNameDataGridViewTextBoxColumn";
      this.outputNameDataGridViewTextBoxColumn.Width = 200;
      // 
      // outputValueDataGridViewCheckBoxColumn
      // 
      this.outputValueDataGridViewCheckBoxColumn.DataPropertyName = "outputValue";
      this.outputValueDataGridViewCheckBoxColumn.HeaderText = "Ein";
      this.outputValueDataGridViewCheckBoxColumn.Name = "outputValueDataGridViewCheckBoxColumn";
      this.outputValueDataGridViewCheckBoxColumn.Width = 30;
      // 
      // tbpgTemperatures
      // 
      this.tbpgTemperatures.Controls.Add(this.dgvTemperatures);
      this.tbpgTemperatures.Location = new System.Drawing.Point(4, 22);
      this.tbpgTemperatures.Name = "tbpgTemperatures";
      this.tbpgTemperatures.Padding = new System.Windows.Forms.Padding(3);
      this.tbpgTemperatures.Size = new System.Drawing.Size(816, 530);
      this.tbpgTemperatures.TabIndex = 0;
      this.tbpgTemperatures.Text = "Temperaturen";
      this.tbpgTemperatures.UseVisualStyleBackColor = true;
      // 
      // dgvTemperatures
      // 
      this.dgvTemperatures.AllowUserToAddRows = false;
      this.dgvTemperatures.AllowUserToDeleteRows = false;
      this.dgvTemperatures.AllowUserToOrderColumns = true;
      this.dgvTemperatures.AutoGenerateColumns = false;
      this.dgvTemperatures.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.channelDataGridViewTextBoxColumn,
            this.channelNameDataGridViewTextBoxColumn,
            this.channelValueDataGridViewTextBoxColumn});
      this.dgvTemperatures.DataSource = this.temperaturesBindingSource;
      this.dgvTemperatures.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvTemperatures.Location = new System.Drawing.Point(3, 3);
      this.dgvTemperatures.Name = "dgvTemperatures";
      this.dgvTemperatures.Size = new System.Drawing.Size(810, 524);
      this.dgvTemperatures.TabIndex = 0;
      // 
      // channelDataGridViewTextBoxColumn
      // 
      this.channelDataGridViewTextBoxColumn.DataPropertyName = "channel";
      this.channelDataGridViewTextBoxColumn.HeaderText = "Nr";
      this.channelDataGridViewTextBoxColumn.Name = "channelDataGridViewTextBoxColumn";
      this.channelDataGridViewTextBoxColumn.Width = 30;
      // 
      // channelNameDataGridViewTextBoxColumn
      // 
      this.channelNameDataGridViewTextBoxColumn.DataPropertyName = "channelName";
      this.channelNameDataGridViewTextBoxColumn.HeaderText = "Bezeichnung";
      this.channelNameDataGridViewTextBoxColumn.Name = "channelNameDataGridViewTextBoxColumn";
      this.channelNameDataGridViewTextBoxColumn.Width = 200;
      // 
      // channelValueDataGridViewTextBoxColumn
      // 
      this.channelValueDataGridViewTextBoxColumn.DataPropertyName = "channelValue";
      this.channelValueDataGridViewTextBoxColumn.HeaderText = "[°C]";
      this.channelValueDataGridViewTextBoxColumn.Name = "channelValueDataGridViewTextBoxColumn";
      this.channelValueDataGridViewTextBoxColumn.Width = 70;
      // 
      // tbctrlTables
      // 
      this.tbctrlTables.Controls.Add(this.tbpgTemperatures);
      this.tbctrlTables.Controls.Add(this.tbpgOutputs);
      this.tbctrlTables.Controls.Add(this.tbpgParameter);
      this.tbctrlTables.Controls.Add(this.tbpg24h);
      this.tbctrlTables.Controls.Add(this.tbpgLogData);
      this.tbctrlTables.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tbctrlTables.Location = new System.Drawing.Point(0, 0);
      this.tbctrlTables.Name = "tbctrlTables";
      this.tbctrlTables.SelectedIndex = 0;
      this.tbctrlTables.Size = new System.Drawing.Size(824, 556);
      this.tbctrlTables.TabIndex = 1;
      this.tbctrlTables.SelectedIndexChanged += new System.EventHandler(this.OnTabPageChanged);
      // 
      // paramVisuBindingSource
      // 
      this.paramVisuBindingSource.DataSource = typeof(ParamVisu);
      // 
      // idxDataGridViewTextBoxColumn
      // 
      this.idxDataGridViewTextBoxColumn.DataPropertyName = "Idx";
      this.idxDataGridViewTextBoxColumn.HeaderText = "Nr.";
      this.idxDataGridViewTextBoxColumn.Name = "idxDataGridViewTextBoxColumn";
      this.idxDataGridViewTextBoxColumn.Width = 46;
      // 
      // nameDataGridViewTextBoxColumn
      // 
      this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
      this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
      this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
      this.nameDataGridViewTextBoxColumn.Width = 60;
      // 
      // valueStrDataGridViewTextBoxColumn
      // 
      this.valueStrDataGridViewTextBoxColumn.DataPropertyName = "ValueStr";
      this.valueStrDataGridViewTextBoxColumn.HeaderText = "Wert";
      this.valueStrDataGridViewTextBoxColumn.Name = "valueStrDataGridViewTextBoxColumn";
      this.valueStrDataGridViewTextBoxColumn.Width = 55;
      // 
      // typeDataGridViewTextBoxColumn
      // 
      this.typeDataGridViewTextBoxColumn.DataPropertyName = "TypeStr";
      this.typeDataGridViewTextBoxColumn.HeaderText = "Typ";
      this.typeDataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "0..255",
            "-128..127",
            "0..65535",
            "-32768..32767",
            "#.# div 10",
            "hh:mm",
            "hh:m10"});
      this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
      this.typeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.typeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.typeDataGridViewTextBoxColumn.Width = 50;
      // 
      // valueDataGridViewTextBoxColumn
      // 
      this.valueDataGridViewTextBoxColumn.DataPropertyName = "Value";
      this.valueDataGridViewTextBoxColumn.HeaderText = "Value";
      this.valueDataGridViewTextBoxColumn.Name = "valueDataGridViewTextBoxColumn";
      this.valueDataGridViewTextBoxColumn.Visible = false;
      this.valueDataGridViewTextBoxColumn.Width = 59;
      // 
      // FormTabellen
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(824, 556);
      this.Controls.Add(this.tbctrlTables);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "FormTabellen";
      this.Text = "Tabellen";
      this.Load += new System.EventHandler(this.FormTabellen_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTabellen_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.temperaturesBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cymeRoDataSet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.digiOutBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.data24hBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataLogBindingSource)).EndInit();
      this.tbpgLogData.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvLogData)).EndInit();
      this.tbpg24h.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgv24h)).EndInit();
      this.tbpgParameter.ResumeLayout(false);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvParameter)).EndInit();
      this.tbpgOutputs.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvDigiOut)).EndInit();
      this.tbpgTemperatures.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvTemperatures)).EndInit();
      this.tbctrlTables.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.paramVisuBindingSource)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.BindingSource temperaturesBindingSource;
    private CymeRoDataSet cymeRoDataSet;
    private System.Windows.Forms.BindingSource digiOutBindingSource;
    private System.Windows.Forms.BindingSource data24hBindingSource;
    private System.Windows.Forms.BindingSource dataLogBindingSource;
    private System.Windows.Forms.TabPage tbpgLogData;
    private System.Windows.Forms.DataGridView dgvLogData;
    private System.Windows.Forms.TabPage tbpg24h;
    private System.Windows.Forms.DataGridView dgv24h;
    private System.Windows.Forms.TabPage tbpgParameter;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.Button btnWriteParameterToCtrl;
    private System.Windows.Forms.Button btnLoadParameterFromCtrl;
    private System.Windows.Forms.DataGridView dgvParameter;
    private System.Windows.Forms.TabPage tbpgOutputs;
    private System.Windows.Forms.DataGridView dgvDigiOut;
    private System.Windows.Forms.TabPage tbpgTemperatures;
    private System.Windows.Forms.DataGridView dgvTemperatures;
    private System.Windows.Forms.TabControl tbctrlTables;
    private System.Windows.Forms.Button btnSaveParams;
    private System.Windows.Forms.DataGridViewTextBoxColumn channelDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn channelNameDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn channelValueDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn outputNoDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn outputNameDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn outputValueDataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    private System.Windows.Forms.DataGridViewTextBoxColumn t1DataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t2DataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t3DataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t4DataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t5DataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t6DataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t7DataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t8DataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t9DataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t10DataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t11DataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t12DataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t13DataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t14DataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t15DataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t16DataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t1SollDataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t2SollDataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t3SollDataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn tVLDataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn tRLDataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn dTDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn durchflussDataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn leistungDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn gesamtleistungDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a1DataGridViewCheckBoxColumn1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a2DataGridViewCheckBoxColumn1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a3DataGridViewCheckBoxColumn1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a4DataGridViewCheckBoxColumn1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a5DataGridViewCheckBoxColumn1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a6DataGridViewCheckBoxColumn1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a7DataGridViewCheckBoxColumn1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a8DataGridViewCheckBoxColumn1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a9DataGridViewCheckBoxColumn1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a10DataGridViewCheckBoxColumn1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a11DataGridViewCheckBoxColumn1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a12DataGridViewCheckBoxColumn1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a13DataGridViewCheckBoxColumn1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a14DataGridViewCheckBoxColumn1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a15DataGridViewCheckBoxColumn1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a16DataGridViewCheckBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    private System.Windows.Forms.DataGridViewTextBoxColumn t1DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t2DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t3DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t4DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t5DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t6DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t7DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t8DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t9DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t10DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t11DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t12DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t13DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t14DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t15DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t16DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t1SollDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t2SollDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn t3SollDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn tVLDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn tRLDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a1DataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a2DataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a3DataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a4DataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a5DataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a6DataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a7DataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a8DataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a9DataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a10DataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a11DataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a12DataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a13DataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a14DataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a15DataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn a16DataGridViewCheckBoxColumn;
    private System.Windows.Forms.BindingSource paramVisuBindingSource;
    private System.Windows.Forms.DataGridViewTextBoxColumn idxDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn valueStrDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewComboBoxColumn typeDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn;
    private System.Windows.Forms.OpenFileDialog dlgOpenFile;
    private System.Windows.Forms.SaveFileDialog dlgSaveFile;
    private System.Windows.Forms.ToolStripMenuItem frmMenu;
    private CymeRoControl cymeRoCtrl;
    private FrmAlbeVex parentForm;
    private System.Collections.Generic.List<ParamVisu> paramVisuList;
  }
}
