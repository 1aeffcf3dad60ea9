namespace NorneLor.Common
{
    partial class FrmStartup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStartup));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelAction = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblAplication = new System.Windows.Forms.Label();
            this.pbGb = new System.Windows.Forms.PictureBox();
            this.panelErrorControls = new System.Windows.Forms.Panel();
            this.buttonExit = new System.Windows.Forms.Button();
            this.ButtonSaveAndExit = new System.Windows.Forms.Button();
            this.textBoxError = new System.Windows.Forms.TextBox();
            this.labelError = new System.Windows.Forms.Label();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.labelProgress = new System.Windows.Forms.Label();
            this.ProgressBarStartup = new System.Windows.Forms.ProgressBar();
            this.statusStrip1.SuspendLayout();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGb)).BeginInit();
            this.panelErrorControls.SuspendLayout();
            this.panelProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelStatus,
            this.toolStripStatusLabelAction});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.statusStrip1.Location = new System.Drawing.Point(0, 448);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(418, 18);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelStatus
            // 
            this.toolStripStatusLabelStatus.BackColor = System.Drawing.Color.LimeGreen;
            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            this.toolStripStatusLabelStatus.Size = new System.Drawing.Size(44, 13);
            this.toolStripStatusLabelStatus.Text = " Status ";
            // 
            // toolStripStatusLabelAction
            // 
            this.toolStripStatusLabelAction.Name = "toolStripStatusLabelAction";
            this.toolStripStatusLabelAction.Size = new System.Drawing.Size(51, 13);
            this.toolStripStatusLabelAction.Text = "Action : -";
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.lblVersion);
            this.panelTitle.Controls.Add(this.lblAplication);
            this.panelTitle.Controls.Add(this.pbGb);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(418, 90);
            this.panelTitle.TabIndex = 13;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(108, 47);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(68, 16);
            this.lblVersion.TabIndex = 7;
            this.lblVersion.Text = "<Version>";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAplication
            // 
            this.lblAplication.AutoSize = true;
            this.lblAplication.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAplication.Location = new System.Drawing.Point(108, 18);
            this.lblAplication.Name = "lblAplication";
            this.lblAplication.Size = new System.Drawing.Size(155, 25);
            this.lblAplication.TabIndex = 6;
            this.lblAplication.Text = "<Application>";
            this.lblAplication.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbGb
            // 
            this.pbGb.Image = ((System.Drawing.Image)(resources.GetObject("pbGb.Image")));
            this.pbGb.Location = new System.Drawing.Point(12, 7);
            this.pbGb.Name = "pbGb";
            this.pbGb.Size = new System.Drawing.Size(90, 75);
            this.pbGb.TabIndex = 5;
            this.pbGb.TabStop = false;
            // 
            // panelErrorControls
            // 
            this.panelErrorControls.Controls.Add(this.buttonExit);
            this.panelErrorControls.Controls.Add(this.ButtonSaveAndExit);
            this.panelErrorControls.Controls.Add(this.textBoxError);
            this.panelErrorControls.Controls.Add(this.labelError);
            this.panelErrorControls.Controls.Add(this.propertyGrid);
            this.panelErrorControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelErrorControls.Location = new System.Drawing.Point(0, 90);
            this.panelErrorControls.Name = "panelErrorControls";
            this.panelErrorControls.Size = new System.Drawing.Size(418, 358);
            this.panelErrorControls.TabIndex = 14;
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(210, 288);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(100, 23);
            this.buttonExit.TabIndex = 14;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Visible = false;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // ButtonSaveAndExit
            // 
            this.ButtonSaveAndExit.Location = new System.Drawing.Point(109, 288);
            this.ButtonSaveAndExit.Name = "ButtonSaveAndExit";
            this.ButtonSaveAndExit.Size = new System.Drawing.Size(95, 23);
            this.ButtonSaveAndExit.TabIndex = 13;
            this.ButtonSaveAndExit.Text = "Save and Exit";
            this.ButtonSaveAndExit.UseVisualStyleBackColor = true;
            this.ButtonSaveAndExit.Click += new System.EventHandler(this.ButtonSaveAndExit_Click);
            // 
            // textBoxError
            // 
            this.textBoxError.BackColor = System.Drawing.Color.White;
            this.textBoxError.ForeColor = System.Drawing.Color.Black;
            this.textBoxError.Location = new System.Drawing.Point(88, 219);
            this.textBoxError.Multiline = true;
            this.textBoxError.Name = "textBoxError";
            this.textBoxError.ReadOnly = true;
            this.textBoxError.Size = new System.Drawing.Size(315, 56);
            this.textBoxError.TabIndex = 12;
            // 
            // labelError
            // 
            this.labelError.BackColor = System.Drawing.Color.LightSalmon;
            this.labelError.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelError.Image = ((System.Drawing.Image)(resources.GetObject("labelError.Image")));
            this.labelError.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelError.Location = new System.Drawing.Point(12, 219);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(70, 23);
            this.labelError.TabIndex = 11;
            this.labelError.Text = "Error : ";
            this.labelError.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // propertyGrid
            // 
            this.propertyGrid.HelpVisible = false;
            this.propertyGrid.Location = new System.Drawing.Point(12, 3);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(391, 210);
            this.propertyGrid.TabIndex = 10;
            this.propertyGrid.ToolbarVisible = false;
            // 
            // panelProgress
            // 
            this.panelProgress.Controls.Add(this.labelProgress);
            this.panelProgress.Controls.Add(this.ProgressBarStartup);
            this.panelProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelProgress.Location = new System.Drawing.Point(0, 408);
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new System.Drawing.Size(418, 40);
            this.panelProgress.TabIndex = 15;
            // 
            // labelProgress
            // 
            this.labelProgress.AutoSize = true;
            this.labelProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProgress.Location = new System.Drawing.Point(6, 13);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(63, 16);
            this.labelProgress.TabIndex = 14;
            this.labelProgress.Text = "Progress";
            this.labelProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProgressBarStartup
            // 
            this.ProgressBarStartup.Location = new System.Drawing.Point(82, 9);
            this.ProgressBarStartup.Name = "ProgressBarStartup";
            this.ProgressBarStartup.Size = new System.Drawing.Size(315, 23);
            this.ProgressBarStartup.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressBarStartup.TabIndex = 13;
            this.ProgressBarStartup.Value = 50;
            // 
            // FrmStartup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 466);
            this.Controls.Add(this.panelProgress);
            this.Controls.Add(this.panelErrorControls);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmStartup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "StartUp";
            this.TopMost = true;
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGb)).EndInit();
            this.panelErrorControls.ResumeLayout(false);
            this.panelErrorControls.PerformLayout();
            this.panelProgress.ResumeLayout(false);
            this.panelProgress.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelAction;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblAplication;
        private System.Windows.Forms.PictureBox pbGb;
        private System.Windows.Forms.Panel panelErrorControls;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Button ButtonSaveAndExit;
        private System.Windows.Forms.TextBox textBoxError;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Windows.Forms.Panel panelProgress;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.ProgressBar ProgressBarStartup;
    }
}
