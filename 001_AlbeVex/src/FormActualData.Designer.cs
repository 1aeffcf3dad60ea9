using System;
namespace AlbeVex
{
	
	public partial class FormActualData
	{
        DsSchema dsSchema;
        System.Windows.Forms.TabControl tbctrlActualData;
        System.Windows.Forms.TabPage tbpgTable;
        System.Windows.Forms.DataGridView dataGridView1;
        System.Windows.Forms.BindingSource schemaControlBindingSource;
        System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        System.Windows.Forms.DataGridViewTextBoxColumn textDataGridViewTextBoxColumn;
        System.Windows.Forms.DataGridViewCheckBoxColumn ctrlvisiblecol;
        System.Windows.Forms.DataGridViewTextBoxColumn xDataGridViewTextBoxColumn;
        System.Windows.Forms.DataGridViewTextBoxColumn yDataGridViewTextBoxColumn;
        System.Windows.Forms.ContextMenuStrip cmnuSchema;
        System.Windows.Forms.ToolStripMenuItem cmnuHightLigthComponents;
        System.Windows.Forms.TabPage tbpgAcutalData;
        System.Windows.Forms.Label lblT1;
        System.Windows.Forms.Label lblDurchfluss;
        System.Windows.Forms.Label lblTdelta;
        System.Windows.Forms.Label lblLeistung;
        System.Windows.Forms.Label lblLeistungGesamt;
        System.Windows.Forms.Label lblLeistungTag;
        System.Windows.Forms.Label lblTrl;
        System.Windows.Forms.Label lblTvl;
        System.Windows.Forms.Label lblTsoll3;
        System.Windows.Forms.Label lblTsoll2;
        System.Windows.Forms.Label lblTsoll1;
        NorneLor.Controls.Led led13;
        NorneLor.Controls.Led led14;
        NorneLor.Controls.Led led15;
        NorneLor.Controls.Led led16;
        NorneLor.Controls.Led led9;
        NorneLor.Controls.Led led10;
        NorneLor.Controls.Led led11;
        NorneLor.Controls.Led led12;
        NorneLor.Controls.Led led8;
        NorneLor.Controls.Led led7;
        NorneLor.Controls.Led led6;
        NorneLor.Controls.Led led5;
        NorneLor.Controls.Led led4;
        NorneLor.Controls.Led led3;
        NorneLor.Controls.Led led2;
        System.Windows.Forms.Label lblT16;
        System.Windows.Forms.Label lblT15;
        System.Windows.Forms.Label lblT14;
        System.Windows.Forms.Label lblT13;
        System.Windows.Forms.Label lblT12;
        System.Windows.Forms.Label lblT11;
        System.Windows.Forms.Label lblT10;
        System.Windows.Forms.Label lblT9;
        System.Windows.Forms.Label lblT8;
        System.Windows.Forms.Label lblT7;
        System.Windows.Forms.Label lblT6;
        System.Windows.Forms.Label lblT5;
        System.Windows.Forms.Label lblT4;
        System.Windows.Forms.Label lblT3;
        System.Windows.Forms.Label lblT2;
        System.Windows.Forms.PictureBox pbSchema;
        NorneLor.Controls.Led led1;
        System.Windows.Forms.ToolStripMenuItem schemaAnpassenToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem schemaGrundeinstellungToolStripMenuItem;
        System.Windows.Forms.ToolTip toolTip1;
        System.Windows.Forms.StatusStrip stStrip;
        System.Windows.Forms.ToolStripStatusLabel stlbl40;
        System.Windows.Forms.ToolStripStatusLabel stlbl41;
        System.Windows.Forms.ToolStripStatusLabel stlbl42;
        System.Windows.Forms.ToolStripStatusLabel stlbl43;
        System.Windows.Forms.ToolStripStatusLabel stlbl44;
        System.Windows.Forms.ToolStripStatusLabel stlbl45;
        System.Windows.Forms.ToolStripStatusLabel stlbl46;
        System.Windows.Forms.ToolStripStatusLabel stlbl47;
        System.Windows.Forms.ToolStripStatusLabel stlbl48;
        System.Windows.Forms.ToolStripStatusLabel stlbl49;
        System.Windows.Forms.ToolStripStatusLabel stlbl50;
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormActualData));
			this.tbctrlActualData = new System.Windows.Forms.TabControl();
			this.tbpgAcutalData = new System.Windows.Forms.TabPage();
			this.led1 = new NorneLor.Controls.Led();
			this.lblT1 = new System.Windows.Forms.Label();
			this.lblDurchfluss = new System.Windows.Forms.Label();
			this.lblTdelta = new System.Windows.Forms.Label();
			this.lblLeistung = new System.Windows.Forms.Label();
			this.lblLeistungGesamt = new System.Windows.Forms.Label();
			this.lblLeistungTag = new System.Windows.Forms.Label();
			this.lblTrl = new System.Windows.Forms.Label();
			this.lblTvl = new System.Windows.Forms.Label();
			this.lblTsoll3 = new System.Windows.Forms.Label();
			this.lblTsoll2 = new System.Windows.Forms.Label();
			this.lblTsoll1 = new System.Windows.Forms.Label();
			this.led13 = new NorneLor.Controls.Led();
			this.led14 = new NorneLor.Controls.Led();
			this.led15 = new NorneLor.Controls.Led();
			this.led16 = new NorneLor.Controls.Led();
			this.led9 = new NorneLor.Controls.Led();
			this.led10 = new NorneLor.Controls.Led();
			this.led11 = new NorneLor.Controls.Led();
			this.led12 = new NorneLor.Controls.Led();
			this.led8 = new NorneLor.Controls.Led();
			this.led7 = new NorneLor.Controls.Led();
			this.led6 = new NorneLor.Controls.Led();
			this.led5 = new NorneLor.Controls.Led();
			this.led4 = new NorneLor.Controls.Led();
			this.led3 = new NorneLor.Controls.Led();
			this.led2 = new NorneLor.Controls.Led();
			this.lblT16 = new System.Windows.Forms.Label();
			this.lblT15 = new System.Windows.Forms.Label();
			this.lblT14 = new System.Windows.Forms.Label();
			this.lblT13 = new System.Windows.Forms.Label();
			this.lblT12 = new System.Windows.Forms.Label();
			this.lblT11 = new System.Windows.Forms.Label();
			this.lblT10 = new System.Windows.Forms.Label();
			this.lblT9 = new System.Windows.Forms.Label();
			this.lblT8 = new System.Windows.Forms.Label();
			this.lblT7 = new System.Windows.Forms.Label();
			this.lblT6 = new System.Windows.Forms.Label();
			this.lblT5 = new System.Windows.Forms.Label();
			this.lblT4 = new System.Windows.Forms.Label();
			this.lblT3 = new System.Windows.Forms.Label();
			this.lblT2 = new System.Windows.Forms.Label();
			this.pbSchema = new System.Windows.Forms.PictureBox();
			this.cmnuSchema = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmnuHightLigthComponents = new System.Windows.Forms.ToolStripMenuItem();
			this.schemaAnpassenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.schemaGrundeinstellungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tbpgTable = new System.Windows.Forms.TabPage();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.ctrlvisiblecol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.textDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.xDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.yDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.schemaControlBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.dsSchema = new DsSchema();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.stStrip = new System.Windows.Forms.StatusStrip();
			this.stlbl40 = new System.Windows.Forms.ToolStripStatusLabel();
			this.stlbl41 = new System.Windows.Forms.ToolStripStatusLabel();
			this.stlbl42 = new System.Windows.Forms.ToolStripStatusLabel();
			this.stlbl43 = new System.Windows.Forms.ToolStripStatusLabel();
			this.stlbl44 = new System.Windows.Forms.ToolStripStatusLabel();
			this.stlbl45 = new System.Windows.Forms.ToolStripStatusLabel();
			this.stlbl46 = new System.Windows.Forms.ToolStripStatusLabel();
			this.stlbl47 = new System.Windows.Forms.ToolStripStatusLabel();
			this.stlbl48 = new System.Windows.Forms.ToolStripStatusLabel();
			this.stlbl49 = new System.Windows.Forms.ToolStripStatusLabel();
			this.stlbl50 = new System.Windows.Forms.ToolStripStatusLabel();
			this.tbctrlActualData.SuspendLayout();
			this.tbpgAcutalData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbSchema)).BeginInit();
			this.cmnuSchema.SuspendLayout();
			this.tbpgTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.schemaControlBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsSchema)).BeginInit();
			this.stStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbctrlActualData
			// 
			this.tbctrlActualData.Controls.Add(this.tbpgAcutalData);
			this.tbctrlActualData.Controls.Add(this.tbpgTable);
			this.tbctrlActualData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbctrlActualData.Location = new System.Drawing.Point(0, 0);
			this.tbctrlActualData.Name = "tbctrlActualData";
			this.tbctrlActualData.SelectedIndex = 0;
			this.tbctrlActualData.Size = new System.Drawing.Size(1105, 741);
			this.tbctrlActualData.TabIndex = 0;
			this.tbctrlActualData.SelectedIndexChanged += new System.EventHandler( this.OnTabPageChanged );
			// 
			// tbpgAcutalData
			// 
			this.tbpgAcutalData.AutoScroll = true;
			this.tbpgAcutalData.BackColor = System.Drawing.SystemColors.Control;
			this.tbpgAcutalData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.tbpgAcutalData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tbpgAcutalData.Controls.Add(this.led1);
			this.tbpgAcutalData.Controls.Add(this.lblT1);
			this.tbpgAcutalData.Controls.Add(this.lblDurchfluss);
			this.tbpgAcutalData.Controls.Add(this.lblTdelta);
			this.tbpgAcutalData.Controls.Add(this.lblLeistung);
			this.tbpgAcutalData.Controls.Add(this.lblLeistungGesamt);
			this.tbpgAcutalData.Controls.Add(this.lblLeistungTag);
			this.tbpgAcutalData.Controls.Add(this.lblTrl);
			this.tbpgAcutalData.Controls.Add(this.lblTvl);
			this.tbpgAcutalData.Controls.Add(this.lblTsoll3);
			this.tbpgAcutalData.Controls.Add(this.lblTsoll2);
			this.tbpgAcutalData.Controls.Add(this.lblTsoll1);
			this.tbpgAcutalData.Controls.Add(this.led13);
			this.tbpgAcutalData.Controls.Add(this.led14);
			this.tbpgAcutalData.Controls.Add(this.led15);
			this.tbpgAcutalData.Controls.Add(this.led16);
			this.tbpgAcutalData.Controls.Add(this.led9);
			this.tbpgAcutalData.Controls.Add(this.led10);
			this.tbpgAcutalData.Controls.Add(this.led11);
			this.tbpgAcutalData.Controls.Add(this.led12);
			this.tbpgAcutalData.Controls.Add(this.led8);
			this.tbpgAcutalData.Controls.Add(this.led7);
			this.tbpgAcutalData.Controls.Add(this.led6);
			this.tbpgAcutalData.Controls.Add(this.led5);
			this.tbpgAcutalData.Controls.Add(this.led4);
			this.tbpgAcutalData.Controls.Add(this.led3);
			this.tbpgAcutalData.Controls.Add(this.led2);
			this.tbpgAcutalData.Controls.Add(this.lblT16);
			this.tbpgAcutalData.Controls.Add(this.lblT15);
			this.tbpgAcutalData.Controls.Add(this.lblT14);
			this.tbpgAcutalData.Controls.Add(this.lblT13);
			this.tbpgAcutalData.Controls.Add(this.lblT12);
			this.tbpgAcutalData.Controls.Add(this.lblT11);
			this.tbpgAcutalData.Controls.Add(this.lblT10);
			this.tbpgAcutalData.Controls.Add(this.lblT9);
			this.tbpgAcutalData.Controls.Add(this.lblT8);
			this.tbpgAcutalData.Controls.Add(this.lblT7);
			this.tbpgAcutalData.Controls.Add(this.lblT6);
			this.tbpgAcutalData.Controls.Add(this.lblT5);
			this.tbpgAcutalData.Controls.Add(this.lblT4);
			this.tbpgAcutalData.Controls.Add(this.lblT3);
			this.tbpgAcutalData.Controls.Add(this.lblT2);
			this.tbpgAcutalData.Controls.Add(this.pbSchema);
			this.tbpgAcutalData.Location = new System.Drawing.Point(4, 22);
			this.tbpgAcutalData.Name = "tbpgAcutalData";
			this.tbpgAcutalData.Padding = new System.Windows.Forms.Padding(3);
			this.tbpgAcutalData.Size = new System.Drawing.Size(1097, 715);
			this.tbpgAcutalData.TabIndex = 0;
			this.tbpgAcutalData.Text = "Aktuelle Daten";
			this.tbpgAcutalData.MouseMove += new System.Windows.Forms.MouseEventHandler( this.OnTbpgMouseMove );
			// 
			// led1
			// 
			this.led1.AutoSize = true;
			this.led1.BackColor = System.Drawing.SystemColors.Control;
			this.led1.BlinkInterval = 500;
			this.led1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.led1.IsBlinking = false;
			this.led1.LedText = "A1";
			this.led1.Location = new System.Drawing.Point(1030, 6);
			this.led1.Name = "led1";
			this.led1.OffColor = System.Drawing.Color.Red;
			this.led1.On = false;
			this.led1.OnColor = System.Drawing.Color.Lime;
			this.led1.Size = new System.Drawing.Size(56, 22);
			this.led1.TabIndex = 340;
			// 
			// lblT1
			// 
			this.lblT1.AutoSize = true;
			this.lblT1.BackColor = System.Drawing.SystemColors.Control;
			this.lblT1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblT1.ForeColor = System.Drawing.Color.Black;
			this.lblT1.Location = new System.Drawing.Point(851, 6);
			this.lblT1.Name = "lblT1";
			this.lblT1.Size = new System.Drawing.Size(68, 16);
			this.lblT1.TabIndex = 339;
			this.lblT1.Text = "T1 {0} [°C]";
			// 
			// lblDurchfluss
			// 
			this.lblDurchfluss.AutoSize = true;
			this.lblDurchfluss.BackColor = System.Drawing.SystemColors.Control;
			this.lblDurchfluss.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblDurchfluss.ForeColor = System.Drawing.Color.Black;
			this.lblDurchfluss.Location = new System.Drawing.Point(854, 364);
			this.lblDurchfluss.Name = "lblDurchfluss";
			this.lblDurchfluss.Size = new System.Drawing.Size(123, 16);
			this.lblDurchfluss.TabIndex = 338;
			this.lblDurchfluss.Text = "Durchfluß {0} [l/min]";
			// 
			// lblTdelta
			// 
			this.lblTdelta.AutoSize = true;
			this.lblTdelta.BackColor = System.Drawing.SystemColors.Control;
			this.lblTdelta.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblTdelta.ForeColor = System.Drawing.Color.Black;
			this.lblTdelta.Location = new System.Drawing.Point(851, 294);
			this.lblTdelta.Name = "lblTdelta";
			this.lblTdelta.Size = new System.Drawing.Size(111, 16);
			this.lblTdelta.TabIndex = 337;
			this.lblTdelta.Text = "Tdifferenz {0} [°C]";
			// 
			// lblLeistung
			// 
			this.lblLeistung.AutoSize = true;
			this.lblLeistung.BackColor = System.Drawing.SystemColors.Control;
			this.lblLeistung.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblLeistung.ForeColor = System.Drawing.Color.Black;
			this.lblLeistung.Location = new System.Drawing.Point(851, 380);
			this.lblLeistung.Name = "lblLeistung";
			this.lblLeistung.Size = new System.Drawing.Size(109, 16);
			this.lblLeistung.TabIndex = 336;
			this.lblLeistung.Text = "Leistung {0} [kW]";
			// 
			// lblLeistungGesamt
			// 
			this.lblLeistungGesamt.AutoSize = true;
			this.lblLeistungGesamt.BackColor = System.Drawing.SystemColors.Control;
			this.lblLeistungGesamt.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblLeistungGesamt.ForeColor = System.Drawing.Color.Black;
			this.lblLeistungGesamt.Location = new System.Drawing.Point(851, 412);
			this.lblLeistungGesamt.Name = "lblLeistungGesamt";
			this.lblLeistungGesamt.Size = new System.Drawing.Size(167, 16);
			this.lblLeistungGesamt.TabIndex = 335;
			this.lblLeistungGesamt.Text = "LeistungGesamt {0} [MWh]";
			// 
			// lblLeistungTag
			// 
			this.lblLeistungTag.AutoSize = true;
			this.lblLeistungTag.BackColor = System.Drawing.SystemColors.Control;
			this.lblLeistungTag.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblLeistungTag.ForeColor = System.Drawing.Color.Black;
			this.lblLeistungTag.Location = new System.Drawing.Point(851, 396);
			this.lblLeistungTag.Name = "lblLeistungTag";
			this.lblLeistungTag.Size = new System.Drawing.Size(141, 16);
			this.lblLeistungTag.TabIndex = 334;
			this.lblLeistungTag.Text = "LeistungTag {0} [kWh]";
			// 
			// lblTrl
			// 
			this.lblTrl.AutoSize = true;
			this.lblTrl.BackColor = System.Drawing.SystemColors.Control;
			this.lblTrl.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblTrl.ForeColor = System.Drawing.Color.Black;
			this.lblTrl.Location = new System.Drawing.Point(851, 278);
			this.lblTrl.Name = "lblTrl";
			this.lblTrl.Size = new System.Drawing.Size(68, 16);
			this.lblTrl.TabIndex = 333;
			this.lblTrl.Text = "Trl {0} [°C]";
			// 
			// lblTvl
			// 
			this.lblTvl.AutoSize = true;
			this.lblTvl.BackColor = System.Drawing.SystemColors.Control;
			this.lblTvl.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblTvl.ForeColor = System.Drawing.Color.Black;
			this.lblTvl.Location = new System.Drawing.Point(851, 262);
			this.lblTvl.Name = "lblTvl";
			this.lblTvl.Size = new System.Drawing.Size(71, 16);
			this.lblTvl.TabIndex = 332;
			this.lblTvl.Text = "Tvl {0} [°C]";
			// 
			// lblTsoll3
			// 
			this.lblTsoll3.AutoSize = true;
			this.lblTsoll3.BackColor = System.Drawing.SystemColors.Control;
			this.lblTsoll3.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblTsoll3.ForeColor = System.Drawing.Color.Black;
			this.lblTsoll3.Location = new System.Drawing.Point(851, 342);
			this.lblTsoll3.Name = "lblTsoll3";
			this.lblTsoll3.Size = new System.Drawing.Size(89, 16);
			this.lblTsoll3.TabIndex = 331;
			this.lblTsoll3.Text = "Tsoll3 {0} [°C]";
			// 
			// lblTsoll2
			// 
			this.lblTsoll2.AutoSize = true;
			this.lblTsoll2.BackColor = System.Drawing.SystemColors.Control;
			this.lblTsoll2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblTsoll2.ForeColor = System.Drawing.Color.Black;
			this.lblTsoll2.Location = new System.Drawing.Point(851, 326);
			this.lblTsoll2.Name = "lblTsoll2";
			this.lblTsoll2.Size = new System.Drawing.Size(89, 16);
			this.lblTsoll2.TabIndex = 330;
			this.lblTsoll2.Text = "Tsoll2 {0} [°C]";
			// 
			// lblTsoll1
			// 
			this.lblTsoll1.AutoSize = true;
			this.lblTsoll1.BackColor = System.Drawing.SystemColors.Control;
			this.lblTsoll1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblTsoll1.ForeColor = System.Drawing.Color.Black;
			this.lblTsoll1.Location = new System.Drawing.Point(851, 310);
			this.lblTsoll1.Name = "lblTsoll1";
			this.lblTsoll1.Size = new System.Drawing.Size(89, 16);
			this.lblTsoll1.TabIndex = 329;
			this.lblTsoll1.Text = "Tsoll1 {0} [°C]";
			// 
			// led13
			// 
			this.led13.AutoSize = true;
			this.led13.BackColor = System.Drawing.SystemColors.Control;
			this.led13.BlinkInterval = 500;
			this.led13.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.led13.IsBlinking = false;
			this.led13.LedText = "A13";
			this.led13.Location = new System.Drawing.Point(1030, 284);
			this.led13.Name = "led13";
			this.led13.OffColor = System.Drawing.Color.Red;
			this.led13.On = false;
			this.led13.OnColor = System.Drawing.Color.Lime;
			this.led13.Size = new System.Drawing.Size(63, 22);
			this.led13.TabIndex = 328;
			// 
			// led14
			// 
			this.led14.AutoSize = true;
			this.led14.BackColor = System.Drawing.SystemColors.Control;
			this.led14.BlinkInterval = 500;
			this.led14.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.led14.IsBlinking = false;
			this.led14.LedText = "A14";
			this.led14.Location = new System.Drawing.Point(1030, 304);
			this.led14.Name = "led14";
			this.led14.OffColor = System.Drawing.Color.Red;
			this.led14.On = false;
			this.led14.OnColor = System.Drawing.Color.Lime;
			this.led14.Size = new System.Drawing.Size(63, 22);
			this.led14.TabIndex = 327;
			// 
			// led15
			// 
			this.led15.AutoSize = true;
			this.led15.BackColor = System.Drawing.SystemColors.Control;
			this.led15.BlinkInterval = 500;
			this.led15.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.led15.IsBlinking = false;
			this.led15.LedText = "A15";
			this.led15.Location = new System.Drawing.Point(1030, 326);
			this.led15.Name = "led15";
			this.led15.OffColor = System.Drawing.Color.Red;
			this.led15.On = false;
			this.led15.OnColor = System.Drawing.Color.Lime;
			this.led15.Size = new System.Drawing.Size(63, 22);
			this.led15.TabIndex = 326;
			// 
			// led16
			// 
			this.led16.AutoSize = true;
			this.led16.BackColor = System.Drawing.SystemColors.Control;
			this.led16.BlinkInterval = 500;
			this.led16.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.led16.IsBlinking = false;
			this.led16.LedText = "A16";
			this.led16.Location = new System.Drawing.Point(1030, 354);
			this.led16.Name = "led16";
			this.led16.OffColor = System.Drawing.Color.Red;
			this.led16.On = false;
			this.led16.OnColor = System.Drawing.Color.Lime;
			this.led16.Size = new System.Drawing.Size(63, 22);
			this.led16.TabIndex = 325;
			// 
			// led9
			// 
			this.led9.AutoSize = true;
			this.led9.BackColor = System.Drawing.SystemColors.Control;
			this.led9.BlinkInterval = 500;
			this.led9.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.led9.IsBlinking = false;
			this.led9.LedText = "A9";
			this.led9.Location = new System.Drawing.Point(1030, 192);
			this.led9.Name = "led9";
			this.led9.OffColor = System.Drawing.Color.Red;
			this.led9.On = false;
			this.led9.OnColor = System.Drawing.Color.Lime;
			this.led9.Size = new System.Drawing.Size(56, 22);
			this.led9.TabIndex = 324;
			// 
			// led10
			// 
			this.led10.AutoSize = true;
			this.led10.BackColor = System.Drawing.SystemColors.Control;
			this.led10.BlinkInterval = 500;
			this.led10.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.led10.IsBlinking = false;
			this.led10.LedText = "A10";
			this.led10.Location = new System.Drawing.Point(1030, 214);
			this.led10.Name = "led10";
			this.led10.OffColor = System.Drawing.Color.Red;
			this.led10.On = false;
			this.led10.OnColor = System.Drawing.Color.Lime;
			this.led10.Size = new System.Drawing.Size(63, 22);
			this.led10.TabIndex = 323;
			// 
			// led11
			// 
			this.led11.AutoSize = true;
			this.led11.BackColor = System.Drawing.SystemColors.Control;
			this.led11.BlinkInterval = 500;
			this.led11.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.led11.IsBlinking = false;
			this.led11.LedText = "A11";
			this.led11.Location = new System.Drawing.Point(1030, 240);
			this.led11.Name = "led11";
			this.led11.OffColor = System.Drawing.Color.Red;
			this.led11.On = false;
			this.led11.OnColor = System.Drawing.Color.Lime;
			this.led11.Size = new System.Drawing.Size(63, 22);
			this.led11.TabIndex = 322;
			// 
			// led12
			// 
			this.led12.AutoSize = true;
			this.led12.BackColor = System.Drawing.SystemColors.Control;
			this.led12.BlinkInterval = 500;
			this.led12.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.led12.IsBlinking = false;
			this.led12.LedText = "A12";
			this.led12.Location = new System.Drawing.Point(1030, 262);
			this.led12.Name = "led12";
			this.led12.OffColor = System.Drawing.Color.Red;
			this.led12.On = false;
			this.led12.OnColor = System.Drawing.Color.Lime;
			this.led12.Size = new System.Drawing.Size(63, 22);
			this.led12.TabIndex = 321;
			// 
			// led8
			// 
			this.led8.AutoSize = true;
			this.led8.BackColor = System.Drawing.SystemColors.Control;
			this.led8.BlinkInterval = 500;
			this.led8.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.led8.IsBlinking = false;
			this.led8.LedText = "A8";
			this.led8.Location = new System.Drawing.Point(1030, 166);
			this.led8.Name = "led8";
			this.led8.OffColor = System.Drawing.Color.Red;
			this.led8.On = false;
			this.led8.OnColor = System.Drawing.Color.Lime;
			this.led8.Size = new System.Drawing.Size(56, 22);
			this.led8.TabIndex = 320;
			// 
			// led7
			// 
			this.led7.AutoSize = true;
			this.led7.BackColor = System.Drawing.SystemColors.Control;
			this.led7.BlinkInterval = 500;
			this.led7.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.led7.IsBlinking = false;
			this.led7.LedText = "A7";
			this.led7.Location = new System.Drawing.Point(1030, 144);
			this.led7.Name = "led7";
			this.led7.OffColor = System.Drawing.Color.Red;
			this.led7.On = false;
			this.led7.OnColor = System.Drawing.Color.Lime;
			this.led7.Size = new System.Drawing.Size(56, 22);
			this.led7.TabIndex = 319;
			// 
			// led6
			// 
			this.led6.AutoSize = true;
			this.led6.BackColor = System.Drawing.SystemColors.Control;
			this.led6.BlinkInterval = 500;
			this.led6.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.led6.IsBlinking = false;
			this.led6.LedText = "A6";
			this.led6.Location = new System.Drawing.Point(1030, 118);
			this.led6.Name = "led6";
			this.led6.OffColor = System.Drawing.Color.Red;
			this.led6.On = false;
			this.led6.OnColor = System.Drawing.Color.Lime;
			this.led6.Size = new System.Drawing.Size(56, 22);
			this.led6.TabIndex = 318;
			// 
			// led5
			// 
			this.led5.AutoSize = true;
			this.led5.BackColor = System.Drawing.SystemColors.Control;
			this.led5.BlinkInterval = 500;
			this.led5.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.led5.IsBlinking = false;
			this.led5.LedText = "A5";
			this.led5.Location = new System.Drawing.Point(1030, 96);
			this.led5.Name = "led5";
			this.led5.OffColor = System.Drawing.Color.Red;
			this.led5.On = false;
			this.led5.OnColor = System.Drawing.Color.Lime;
			this.led5.Size = new System.Drawing.Size(56, 22);
			this.led5.TabIndex = 317;
			// 
			// led4
			// 
			this.led4.AutoSize = true;
			this.led4.BackColor = System.Drawing.SystemColors.Control;
			this.led4.BlinkInterval = 500;
			this.led4.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.led4.IsBlinking = false;
			this.led4.LedText = "A4";
			this.led4.Location = new System.Drawing.Point(1030, 74);
			this.led4.Name = "led4";
			this.led4.OffColor = System.Drawing.Color.Red;
			this.led4.On = false;
			this.led4.OnColor = System.Drawing.Color.Lime;
			this.led4.Size = new System.Drawing.Size(56, 22);
			this.led4.TabIndex = 316;
			// 
			// led3
			// 
			this.led3.AutoSize = true;
			this.led3.BackColor = System.Drawing.SystemColors.Control;
			this.led3.BlinkInterval = 500;
			this.led3.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.led3.IsBlinking = false;
			this.led3.LedText = "A3";
			this.led3.Location = new System.Drawing.Point(1030, 54);
			this.led3.Name = "led3";
			this.led3.OffColor = System.Drawing.Color.Red;
			this.led3.On = false;
			this.led3.OnColor = System.Drawing.Color.Lime;
			this.led3.Size = new System.Drawing.Size(56, 22);
			this.led3.TabIndex = 315;
			// 
			// led2
			// 
			this.led2.AutoSize = true;
			this.led2.BackColor = System.Drawing.SystemColors.Control;
			this.led2.BlinkInterval = 500;
			this.led2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.led2.IsBlinking = false;
			this.led2.LedText = "A2";
			this.led2.Location = new System.Drawing.Point(1030, 32);
			this.led2.Name = "led2";
			this.led2.OffColor = System.Drawing.Color.Red;
			this.led2.On = false;
			this.led2.OnColor = System.Drawing.Color.Lime;
			this.led2.Size = new System.Drawing.Size(56, 22);
			this.led2.TabIndex = 314;
			// 
			// lblT16
			// 
			this.lblT16.AutoSize = true;
			this.lblT16.BackColor = System.Drawing.SystemColors.Control;
			this.lblT16.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblT16.ForeColor = System.Drawing.Color.Black;
			this.lblT16.Location = new System.Drawing.Point(851, 246);
			this.lblT16.Name = "lblT16";
			this.lblT16.Size = new System.Drawing.Size(75, 16);
			this.lblT16.TabIndex = 312;
			this.lblT16.Text = "T16 {0} [°C]";
			// 
			// lblT15
			// 
			this.lblT15.AutoSize = true;
			this.lblT15.BackColor = System.Drawing.SystemColors.Control;
			this.lblT15.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblT15.ForeColor = System.Drawing.Color.Black;
			this.lblT15.Location = new System.Drawing.Point(851, 230);
			this.lblT15.Name = "lblT15";
			this.lblT15.Size = new System.Drawing.Size(75, 16);
			this.lblT15.TabIndex = 311;
			this.lblT15.Text = "T15 {0} [°C]";
			// 
			// lblT14
			// 
			this.lblT14.AutoSize = true;
			this.lblT14.BackColor = System.Drawing.SystemColors.Control;
			this.lblT14.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblT14.ForeColor = System.Drawing.Color.Black;
			this.lblT14.Location = new System.Drawing.Point(851, 214);
			this.lblT14.Name = "lblT14";
			this.lblT14.Size = new System.Drawing.Size(75, 16);
			this.lblT14.TabIndex = 310;
			this.lblT14.Text = "T14 {0} [°C]";
			// 
			// lblT13
			// 
			this.lblT13.AutoSize = true;
			this.lblT13.BackColor = System.Drawing.SystemColors.Control;
			this.lblT13.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblT13.ForeColor = System.Drawing.Color.Black;
			this.lblT13.Location = new System.Drawing.Point(851, 198);
			this.lblT13.Name = "lblT13";
			this.lblT13.Size = new System.Drawing.Size(75, 16);
			this.lblT13.TabIndex = 309;
			this.lblT13.Text = "T13 {0} [°C]";
			// 
			// lblT12
			// 
			this.lblT12.AutoSize = true;
			this.lblT12.BackColor = System.Drawing.SystemColors.Control;
			this.lblT12.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblT12.ForeColor = System.Drawing.Color.Black;
			this.lblT12.Location = new System.Drawing.Point(851, 182);
			this.lblT12.Name = "lblT12";
			this.lblT12.Size = new System.Drawing.Size(75, 16);
			this.lblT12.TabIndex = 308;
			this.lblT12.Text = "T12 {0} [°C]";
			// 
			// lblT11
			// 
			this.lblT11.AutoSize = true;
			this.lblT11.BackColor = System.Drawing.SystemColors.Control;
			this.lblT11.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblT11.ForeColor = System.Drawing.Color.Black;
			this.lblT11.Location = new System.Drawing.Point(851, 166);
			this.lblT11.Name = "lblT11";
			this.lblT11.Size = new System.Drawing.Size(75, 16);
			this.lblT11.TabIndex = 307;
			this.lblT11.Text = "T11 {0} [°C]";
			// 
			// lblT10
			// 
			this.lblT10.AutoSize = true;
			this.lblT10.BackColor = System.Drawing.SystemColors.Control;
			this.lblT10.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblT10.ForeColor = System.Drawing.Color.Black;
			this.lblT10.Location = new System.Drawing.Point(851, 150);
			this.lblT10.Name = "lblT10";
			this.lblT10.Size = new System.Drawing.Size(75, 16);
			this.lblT10.TabIndex = 306;
			this.lblT10.Text = "T10 {0} [°C]";
			// 
			// lblT9
			// 
			this.lblT9.AutoSize = true;
			this.lblT9.BackColor = System.Drawing.SystemColors.Control;
			this.lblT9.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblT9.ForeColor = System.Drawing.Color.Black;
			this.lblT9.Location = new System.Drawing.Point(851, 134);
			this.lblT9.Name = "lblT9";
			this.lblT9.Size = new System.Drawing.Size(68, 16);
			this.lblT9.TabIndex = 305;
			this.lblT9.Text = "T9 {0} [°C]";
			// 
			// lblT8
			// 
			this.lblT8.AutoSize = true;
			this.lblT8.BackColor = System.Drawing.SystemColors.Control;
			this.lblT8.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblT8.ForeColor = System.Drawing.Color.Black;
			this.lblT8.Location = new System.Drawing.Point(851, 118);
			this.lblT8.Name = "lblT8";
			this.lblT8.Size = new System.Drawing.Size(68, 16);
			this.lblT8.TabIndex = 304;
			this.lblT8.Text = "T8 {0} [°C]";
			// 
			// lblT7
			// 
			this.lblT7.AutoSize = true;
			this.lblT7.BackColor = System.Drawing.SystemColors.Control;
			this.lblT7.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblT7.ForeColor = System.Drawing.Color.Black;
			this.lblT7.Location = new System.Drawing.Point(851, 102);
			this.lblT7.Name = "lblT7";
			this.lblT7.Size = new System.Drawing.Size(68, 16);
			this.lblT7.TabIndex = 303;
			this.lblT7.Text = "T7 {0} [°C]";
			// 
			// lblT6
			// 
			this.lblT6.AutoSize = true;
			this.lblT6.BackColor = System.Drawing.SystemColors.Control;
			this.lblT6.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblT6.ForeColor = System.Drawing.Color.Black;
			this.lblT6.Location = new System.Drawing.Point(851, 86);
			this.lblT6.Name = "lblT6";
			this.lblT6.Size = new System.Drawing.Size(68, 16);
			this.lblT6.TabIndex = 302;
			this.lblT6.Text = "T6 {0} [°C]";
			// 
			// lblT5
			// 
			this.lblT5.AutoSize = true;
			this.lblT5.BackColor = System.Drawing.SystemColors.Control;
			this.lblT5.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblT5.ForeColor = System.Drawing.Color.Black;
			this.lblT5.Location = new System.Drawing.Point(851, 70);
			this.lblT5.Name = "lblT5";
			this.lblT5.Size = new System.Drawing.Size(68, 16);
			this.lblT5.TabIndex = 301;
			this.lblT5.Text = "T5 {0} [°C]";
			// 
			// lblT4
			// 
			this.lblT4.AutoSize = true;
			this.lblT4.BackColor = System.Drawing.SystemColors.Control;
			this.lblT4.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblT4.ForeColor = System.Drawing.Color.Black;
			this.lblT4.Location = new System.Drawing.Point(851, 54);
			this.lblT4.Name = "lblT4";
			this.lblT4.Size = new System.Drawing.Size(68, 16);
			this.lblT4.TabIndex = 300;
			this.lblT4.Text = "T4 {0} [°C]";
			// 
			// lblT3
			// 
			this.lblT3.AutoSize = true;
			this.lblT3.BackColor = System.Drawing.SystemColors.Control;
			this.lblT3.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblT3.ForeColor = System.Drawing.Color.Black;
			this.lblT3.Location = new System.Drawing.Point(851, 38);
			this.lblT3.Name = "lblT3";
			this.lblT3.Size = new System.Drawing.Size(68, 16);
			this.lblT3.TabIndex = 299;
			this.lblT3.Text = "T3 {0} [°C]";
			// 
			// lblT2
			// 
			this.lblT2.AutoSize = true;
			this.lblT2.BackColor = System.Drawing.SystemColors.Control;
			this.lblT2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblT2.ForeColor = System.Drawing.Color.Black;
			this.lblT2.Location = new System.Drawing.Point(851, 22);
			this.lblT2.Name = "lblT2";
			this.lblT2.Size = new System.Drawing.Size(68, 16);
			this.lblT2.TabIndex = 298;
			this.lblT2.Text = "T2 {0} [°C]";
			// 
			// pbSchema
			// 
			this.pbSchema.ContextMenuStrip = this.cmnuSchema;
			this.pbSchema.Location = new System.Drawing.Point(343, 6);
			this.pbSchema.Name = "pbSchema";
			this.pbSchema.Size = new System.Drawing.Size(468, 175);
			this.pbSchema.TabIndex = 0;
			this.pbSchema.TabStop = false;
			// 
			// cmnuSchema
			// 
			this.cmnuSchema.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.cmnuHightLigthComponents,
									this.schemaAnpassenToolStripMenuItem,
									this.schemaGrundeinstellungToolStripMenuItem});
			this.cmnuSchema.Name = "cmnuSchema";
			this.cmnuSchema.Size = new System.Drawing.Size(206, 70);
			// 
			// cmnuHightLigthComponents
			// 
			this.cmnuHightLigthComponents.Name = "cmnuHightLigthComponents";
			this.cmnuHightLigthComponents.Size = new System.Drawing.Size(205, 22);
			this.cmnuHightLigthComponents.Text = "Elemente hervorheben";
			this.cmnuHightLigthComponents.Click += new System.EventHandler( this.OnHighlightElements );
			// 
			// schemaAnpassenToolStripMenuItem
			// 
			this.schemaAnpassenToolStripMenuItem.Name = "schemaAnpassenToolStripMenuItem";
			this.schemaAnpassenToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
			this.schemaAnpassenToolStripMenuItem.Text = "Schema Anpassen";
			this.schemaAnpassenToolStripMenuItem.Click += new System.EventHandler( this.mnuAdaptSchema );
			// 
			// schemaGrundeinstellungToolStripMenuItem
			// 
			this.schemaGrundeinstellungToolStripMenuItem.Name = "schemaGrundeinstellungToolStripMenuItem";
			this.schemaGrundeinstellungToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
			this.schemaGrundeinstellungToolStripMenuItem.Text = "Schema Grundeinstellung";
			this.schemaGrundeinstellungToolStripMenuItem.Click += new System.EventHandler( this.mnuResetSchema );
			// 
			// tbpgTable
			// 
			this.tbpgTable.Controls.Add(this.dataGridView1);
			this.tbpgTable.Location = new System.Drawing.Point(4, 22);
			this.tbpgTable.Name = "tbpgTable";
			this.tbpgTable.Padding = new System.Windows.Forms.Padding(3);
			this.tbpgTable.Size = new System.Drawing.Size(1097, 715);
			this.tbpgTable.TabIndex = 1;
			this.tbpgTable.Text = "Elementtabelle";
			this.tbpgTable.UseVisualStyleBackColor = true;
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AutoGenerateColumns = false;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.ctrlvisiblecol,
									this.nameDataGridViewTextBoxColumn,
									this.textDataGridViewTextBoxColumn,
									this.xDataGridViewTextBoxColumn,
									this.yDataGridViewTextBoxColumn});
			this.dataGridView1.DataSource = this.schemaControlBindingSource;
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Location = new System.Drawing.Point(3, 3);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.Size = new System.Drawing.Size(1091, 709);
			this.dataGridView1.TabIndex = 0;
			// 
			// ctrlvisiblecol
			// 
			this.ctrlvisiblecol.DataPropertyName = "Visible";
			this.ctrlvisiblecol.HeaderText = "Sichtbar";
			this.ctrlvisiblecol.Name = "ctrlvisiblecol";
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			this.nameDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// textDataGridViewTextBoxColumn
			// 
			this.textDataGridViewTextBoxColumn.DataPropertyName = "Text";
			this.textDataGridViewTextBoxColumn.HeaderText = "Text";
			this.textDataGridViewTextBoxColumn.Name = "textDataGridViewTextBoxColumn";
			// 
			// xDataGridViewTextBoxColumn
			// 
			this.xDataGridViewTextBoxColumn.DataPropertyName = "X";
			this.xDataGridViewTextBoxColumn.HeaderText = "X";
			this.xDataGridViewTextBoxColumn.Name = "xDataGridViewTextBoxColumn";
			// 
			// yDataGridViewTextBoxColumn
			// 
			this.yDataGridViewTextBoxColumn.DataPropertyName = "Y";
			this.yDataGridViewTextBoxColumn.HeaderText = "Y";
			this.yDataGridViewTextBoxColumn.Name = "yDataGridViewTextBoxColumn";
			// 
			// schemaControlBindingSource
			// 
			this.schemaControlBindingSource.DataMember = "SchemaControl";
			this.schemaControlBindingSource.DataSource = this.dsSchema;
			// 
			// dsSchema
			// 
			this.dsSchema.DataSetName = "DsSchema";
			this.dsSchema.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// stStrip
			// 
			this.stStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.stlbl40,
									this.stlbl41,
									this.stlbl42,
									this.stlbl43,
									this.stlbl44,
									this.stlbl45,
									this.stlbl46,
									this.stlbl47,
									this.stlbl48,
									this.stlbl49,
									this.stlbl50});
			this.stStrip.Location = new System.Drawing.Point(0, 719);
			this.stStrip.Name = "stStrip";
			this.stStrip.Size = new System.Drawing.Size(1105, 22);
			this.stStrip.TabIndex = 1;
			this.stStrip.Text = "statusStrip1";
			// 
			// stlbl40
			// 
			this.stlbl40.Name = "stlbl40";
			this.stlbl40.Size = new System.Drawing.Size(53, 17);
			this.stlbl40.Text = "P40:XXXX";
			// 
			// stlbl41
			// 
			this.stlbl41.Name = "stlbl41";
			this.stlbl41.Size = new System.Drawing.Size(53, 17);
			this.stlbl41.Text = "P41:XXXX";
			// 
			// stlbl42
			// 
			this.stlbl42.Name = "stlbl42";
			this.stlbl42.Size = new System.Drawing.Size(53, 17);
			this.stlbl42.Text = "P42:XXXX";
			// 
			// stlbl43
			// 
			this.stlbl43.Name = "stlbl43";
			this.stlbl43.Size = new System.Drawing.Size(53, 17);
			this.stlbl43.Text = "P43:XXXX";
			// 
			// stlbl44
			// 
			this.stlbl44.Name = "stlbl44";
			this.stlbl44.Size = new System.Drawing.Size(53, 17);
			this.stlbl44.Text = "P44:XXXX";
			// 
			// stlbl45
			// 
			this.stlbl45.Name = "stlbl45";
			this.stlbl45.Size = new System.Drawing.Size(53, 17);
			this.stlbl45.Text = "P45:XXXX";
			// 
			// stlbl46
			// 
			this.stlbl46.Name = "stlbl46";
			this.stlbl46.Size = new System.Drawing.Size(53, 17);
			this.stlbl46.Text = "P46:XXXX";
			// 
			// stlbl47
			// 
			this.stlbl47.Name = "stlbl47";
			this.stlbl47.Size = new System.Drawing.Size(53, 17);
			this.stlbl47.Text = "P47:XXXX";
			// 
			// stlbl48
			// 
			this.stlbl48.Name = "stlbl48";
			this.stlbl48.Size = new System.Drawing.Size(53, 17);
			this.stlbl48.Text = "P48:XXXX";
			// 
			// stlbl49
			// 
			this.stlbl49.Name = "stlbl49";
			this.stlbl49.Size = new System.Drawing.Size(53, 17);
			this.stlbl49.Text = "P49:XXXX";
			// 
			// stlbl50
			// 
			this.stlbl50.Name = "stlbl50";
			this.stlbl50.Size = new System.Drawing.Size(53, 17);
			this.stlbl50.Text = "P50:XXXX";
			// 
			// FormActualData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1105, 741);
			this.Controls.Add(this.stStrip);
			this.Controls.Add(this.tbctrlActualData);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormActualData";
			this.Text = "Aktuelle Daten";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.OnFormClosing );
			this.Load += new System.EventHandler( this.OnFormLoad );
			this.tbctrlActualData.ResumeLayout(false);
			this.tbpgAcutalData.ResumeLayout(false);
			this.tbpgAcutalData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbSchema)).EndInit();
			this.cmnuSchema.ResumeLayout(false);
			this.tbpgTable.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.schemaControlBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsSchema)).EndInit();
			this.stStrip.ResumeLayout(false);
			this.stStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
