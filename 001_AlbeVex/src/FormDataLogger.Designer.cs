namespace AlbeVex
{
    partial class FormDataLogger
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDataLogger));
            this.spcDataLogger = new System.Windows.Forms.SplitContainer();
            this.pnlCheckboxes = new System.Windows.Forms.Panel();
            this.cmnuCb = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuAllOn = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuAllOff = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlDataLogMain = new System.Windows.Forms.Panel();
            this.cbSqlSrvBlocked = new System.Windows.Forms.CheckBox();
            this.cbDataLoggingActive = new System.Windows.Forms.CheckBox();
            this.cymeRoDataSet = new AlbeVex.CymeRoDataSet();
            this.cmnuLogChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnAnalogGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuDigitalGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuCursor = new System.Windows.Forms.ToolStripMenuItem();
            this.spcDataLogger.Panel1.SuspendLayout();
            this.spcDataLogger.SuspendLayout();
            this.cmnuCb.SuspendLayout();
            this.pnlDataLogMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cymeRoDataSet)).BeginInit();
            this.cmnuLogChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcDataLogger
            // 
            this.spcDataLogger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcDataLogger.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcDataLogger.Location = new System.Drawing.Point(0, 52);
            this.spcDataLogger.Name = "spcDataLogger";
            // 
            // spcDataLogger.Panel1
            // 
            this.spcDataLogger.Panel1.Controls.Add(this.pnlCheckboxes);
            this.spcDataLogger.Panel1MinSize = 180;
            this.spcDataLogger.Size = new System.Drawing.Size(989, 580);
            this.spcDataLogger.SplitterDistance = 180;
            this.spcDataLogger.TabIndex = 1;
            // 
            // pnlCheckboxes
            // 
            this.pnlCheckboxes.AutoScroll = true;
            this.pnlCheckboxes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlCheckboxes.ContextMenuStrip = this.cmnuCb;
            this.pnlCheckboxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCheckboxes.Location = new System.Drawing.Point(0, 0);
            this.pnlCheckboxes.Name = "pnlCheckboxes";
            this.pnlCheckboxes.Size = new System.Drawing.Size(180, 580);
            this.pnlCheckboxes.TabIndex = 0;
            this.pnlCheckboxes.Resize += new System.EventHandler(this.pnlCheckboxes_Resize);
            // 
            // cmnuCb
            // 
            this.cmnuCb.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuAllOn,
            this.cmnuAllOff});
            this.cmnuCb.Name = "cmnuCb";
            this.cmnuCb.Size = new System.Drawing.Size(180, 48);
            // 
            // cmnuAllOn
            // 
            this.cmnuAllOn.Name = "cmnuAllOn";
            this.cmnuAllOn.Size = new System.Drawing.Size(179, 22);
            this.cmnuAllOn.Text = "Alle Checkboxen an";
            this.cmnuAllOn.Click += new System.EventHandler(this.cmnuAllOn_Click);
            // 
            // cmnuAllOff
            // 
            this.cmnuAllOff.Name = "cmnuAllOff";
            this.cmnuAllOff.Size = new System.Drawing.Size(179, 22);
            this.cmnuAllOff.Text = "Alle Checkboxe aus";
            this.cmnuAllOff.Click += new System.EventHandler(this.cmnuAllOff_Click);
            // 
            // pnlDataLogMain
            // 
            this.pnlDataLogMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDataLogMain.Controls.Add(this.cbSqlSrvBlocked);
            this.pnlDataLogMain.Controls.Add(this.cbDataLoggingActive);
            this.pnlDataLogMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDataLogMain.Location = new System.Drawing.Point(0, 0);
            this.pnlDataLogMain.Name = "pnlDataLogMain";
            this.pnlDataLogMain.Size = new System.Drawing.Size(989, 52);
            this.pnlDataLogMain.TabIndex = 2;
            // 
            // cbSqlSrvBlocked
            // 
            this.cbSqlSrvBlocked.AutoSize = true;
            this.cbSqlSrvBlocked.Enabled = false;
            this.cbSqlSrvBlocked.Location = new System.Drawing.Point(3, 27);
            this.cbSqlSrvBlocked.Name = "cbSqlSrvBlocked";
            this.cbSqlSrvBlocked.Size = new System.Drawing.Size(124, 17);
            this.cbSqlSrvBlocked.TabIndex = 11;
            this.cbSqlSrvBlocked.Text = "SQL Server blockiert";
            this.cbSqlSrvBlocked.UseVisualStyleBackColor = true;
            this.cbSqlSrvBlocked.CheckedChanged += new System.EventHandler(this.VerifySqlBlocking);
            // 
            // cbDataLoggingActive
            // 
            this.cbDataLoggingActive.AutoSize = true;
            this.cbDataLoggingActive.Location = new System.Drawing.Point(3, 6);
            this.cbDataLoggingActive.Name = "cbDataLoggingActive";
            this.cbDataLoggingActive.Size = new System.Drawing.Size(116, 17);
            this.cbDataLoggingActive.TabIndex = 0;
            this.cbDataLoggingActive.Text = "Daten aufzeichnen";
            this.cbDataLoggingActive.UseVisualStyleBackColor = true;
            this.cbDataLoggingActive.CheckedChanged += new System.EventHandler(this.cbDataLoggingActive_CheckedChanged);
            // 
            // cymeRoDataSet
            // 
            this.cymeRoDataSet.DataSetName = "CymeRoDataSet";
            this.cymeRoDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmnuLogChart
            // 
            this.cmnuLogChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnAnalogGrid,
            this.cmnuDigitalGrid,
            this.cmnuCursor});
            this.cmnuLogChart.Name = "cmnuLogChart";
            this.cmnuLogChart.Size = new System.Drawing.Size(201, 70);
            // 
            // cmnAnalogGrid
            // 
            this.cmnAnalogGrid.Name = "cmnAnalogGrid";
            this.cmnAnalogGrid.Size = new System.Drawing.Size(200, 22);
            this.cmnAnalogGrid.Text = "Gitter für Temperaturen";
            // 
            // cmnuDigitalGrid
            // 
            this.cmnuDigitalGrid.Name = "cmnuDigitalGrid";
            this.cmnuDigitalGrid.Size = new System.Drawing.Size(200, 22);
            this.cmnuDigitalGrid.Text = "Gitter für Ausgänge";
            // 
            // cmnuCursor
            // 
            this.cmnuCursor.Name = "cmnuCursor";
            this.cmnuCursor.Size = new System.Drawing.Size(200, 22);
            this.cmnuCursor.Text = "Cursor";
            this.cmnuCursor.Click += new System.EventHandler(this.cursorToolStripMenuItem_Click);
            // 
            // FormDataLogger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(989, 632);
            this.Controls.Add(this.spcDataLogger);
            this.Controls.Add(this.pnlDataLogMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDataLogger";
            this.Text = "Datenaufzeichnung";
            this.Load += new System.EventHandler(this.FormDataLogger_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDataLogger_FormClosing);
            this.spcDataLogger.Panel1.ResumeLayout(false);
            this.spcDataLogger.ResumeLayout(false);
            this.cmnuCb.ResumeLayout(false);
            this.pnlDataLogMain.ResumeLayout(false);
            this.pnlDataLogMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cymeRoDataSet)).EndInit();
            this.cmnuLogChart.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
