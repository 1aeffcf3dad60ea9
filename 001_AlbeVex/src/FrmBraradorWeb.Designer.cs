namespace AlbeVex
{
    public partial class FrmBraradorWeb
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNavBack;
        private System.Windows.Forms.ToolStripButton toolStripButtonNavForward;
        private System.Windows.Forms.ToolStripButton toolStripButtonClose;
        private System.Windows.Forms.ToolStripButton toolStripButtonHome;
        private System.Windows.Forms.ToolStripLabel toolStripLabelHTTP;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxUrl;
        private System.Windows.Forms.ToolStripButton toolStripButtonDoku;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonDownloads;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.WebBrowser webBrowserBraradorUpdates;
        private System.Windows.Forms.Timer tmrScannHtm;
        private System.ComponentModel.IContainer components = null;    // required for Designer support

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBraradorWeb));
            this.webBrowserBraradorUpdates = new System.Windows.Forms.WebBrowser();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHome = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDoku = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDownloads = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonNavBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNavForward = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelHTTP = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBoxUrl = new System.Windows.Forms.ToolStripTextBox();
            this.tmrScannHtm = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // webBrowserBraradorUpdates
            //
            this.webBrowserBraradorUpdates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserBraradorUpdates.Location = new System.Drawing.Point(0, 32);
            this.webBrowserBraradorUpdates.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserBraradorUpdates.Name = "webBrowserBraradorUpdates";
            this.webBrowserBraradorUpdates.Size = new System.Drawing.Size(631, 398);
            this.webBrowserBraradorUpdates.TabIndex = 0;
            this.webBrowserBraradorUpdates.Url = new System.Uri("http://www.brarador.example/cymeroFrm.htm", System.UriKind.Absolute);
            //
            // toolStrip1
            //
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonClose,
            this.toolStripSeparator1,
            this.toolStripButtonHome,
            this.toolStripButtonDoku,
            this.toolStripButtonDownloads,
            this.toolStripSeparator2,
            this.toolStripButtonNavBack,
            this.toolStripButtonNavForward,
            this.toolStripLabelHTTP,
            this.toolStripTextBoxUrl});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(631, 32);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            //
            // toolStripButtonClose
            //
            this.toolStripButtonClose.Font = new System.Drawing.Font("Tahoma", 15.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonClose.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClose.Image")));
            this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonClose.Name = "toolStripButtonClose";
            this.toolStripButtonClose.Size = new System.Drawing.Size(132, 29);
            this.toolStripButtonClose.Text = "Schließen";
            this.toolStripButtonClose.Click += new System.EventHandler(this.buttonClose_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
            //
            // toolStripButtonHome
            //
            this.toolStripButtonHome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHome.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHome.Image")));
            this.toolStripButtonHome.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHome.Name = "toolStripButtonHome";
            this.toolStripButtonHome.Size = new System.Drawing.Size(23, 29);
            this.toolStripButtonHome.Text = "Home";
            this.toolStripButtonHome.Click += new System.EventHandler(this.buttonHome_Click);
            //
            // toolStripButtonDoku
            //
            this.toolStripButtonDoku.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDoku.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDoku.Image")));
            this.toolStripButtonDoku.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDoku.Name = "toolStripButtonDoku";
            this.toolStripButtonDoku.Size = new System.Drawing.Size(23, 29);
            this.toolStripButtonDoku.Text = "Dokumentation";
            this.toolStripButtonDoku.Click += new System.EventHandler(this.toolStripButtonDoku_Click);
            //
            // toolStripButtonDownloads
            //
            this.toolStripButtonDownloads.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDownloads.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDownloads.Image")));
            this.toolStripButtonDownloads.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDownloads.Name = "toolStripButtonDownloads";
            this.toolStripButtonDownloads.Size = new System.Drawing.Size(23, 29);
            this.toolStripButtonDownloads.Text = "Downloads";
            this.toolStripButtonDownloads.Click += new System.EventHandler(this.toolStripButtonDownloads_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 32);
            //
            // toolStripButtonNavBack
            //
            this.toolStripButtonNavBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNavBack.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNavBack.Image")));
            this.toolStripButtonNavBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNavBack.Name = "toolStripButtonNavBack";
            this.toolStripButtonNavBack.Size = new System.Drawing.Size(23, 29);
            this.toolStripButtonNavBack.Text = "Zurück";
            this.toolStripButtonNavBack.Click += new System.EventHandler(this.buttonBack_Click);
            //
            // toolStripButtonNavForward
            //
            this.toolStripButtonNavForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNavForward.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNavForward.Image")));
            this.toolStripButtonNavForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNavForward.Name = "toolStripButtonNavForward";
            this.toolStripButtonNavForward.Size = new System.Drawing.Size(23, 29);
            this.toolStripButtonNavForward.Text = "Vor";
            this.toolStripButtonNavForward.Click += new System.EventHandler(this.buttonForward_Click);
            //
            // toolStripLabelHTTP
            //
            this.toolStripLabelHTTP.Name = "toolStripLabelHTTP";
            this.toolStripLabelHTTP.Size = new System.Drawing.Size(53, 29);
            this.toolStripLabelHTTP.Text = "Adresse :";
            //
            // toolStripTextBoxUrl
            //
            this.toolStripTextBoxUrl.Name = "toolStripTextBoxUrl";
            this.toolStripTextBoxUrl.Size = new System.Drawing.Size(300, 32);
            this.toolStripTextBoxUrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBox1_KeyDown);
            //
            // tmrScannHtm
            //
            this.tmrScannHtm.Interval = 1000;
            this.tmrScannHtm.Tick += new System.EventHandler(this.tmrScannHtm_Tick);
            //
            // FrmBraradorWeb
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 430);
            this.Controls.Add(this.webBrowserBraradorUpdates);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBraradorWeb";
            this.Text = "Ökotemp im Internet";
            this.Load += new System.EventHandler(this.FrmBraradorWeb_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBraradorWeb_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
