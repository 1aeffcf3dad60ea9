/*
 * Shows an about dialog. After the designer layout is built, the constructor appends the assembly
 * version, the last write date of the assembly file, and the customer and serial numbers from
 * PrgAlbeVex.oeSi to the label captions; the two buttons close the dialog or start a feedback
 * mail.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using NorneLor.Diagnose;

namespace AlbeVex
{
    public class FrmBraradorInfo : Form
    {
        private Panel panel1;
        private Label lblVersion;
        private Button btnOk;
        private Button btnProposal;
        private Label lblDate;
        private Label lblSerNo;
        private Label lblCustomerNo;

        #region private variable
         private System.ComponentModel.IContainer components = null;
        #endregion

        #region dispose
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; the base call handles
            // the form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region public methodes
        public FrmBraradorInfo()
        {
            try
            {
                // Must run first, because the captions set there are extended below with +=, and
                // the labels do not exist before it.
                InitializeComponent();
                AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
                string strVersion = assemblyName.Version.ToString();
                // The date shown is the last write time of the executing assembly's file on disk,
                // not a value stored in the assembly.
                FileInfo fiExe = new FileInfo(Assembly.GetExecutingAssembly().Location);
                lblVersion.Text += strVersion;
                lblDate.Text += fiExe.LastWriteTime.ToLongDateString();
                lblCustomerNo.Text += PrgAlbeVex.oeSi.CustomerNo.ToString();
                lblSerNo.Text += PrgAlbeVex.oeSi.SerNo.ToString();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in FrmBraradorInfo.FrmBraradorInfo :" + ex.Message);
            }
        }
        #endregion

        #region component designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBraradorInfo));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCustomerNo = new System.Windows.Forms.Label();
            this.lblSerNo = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.btnProposal = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lblCustomerNo);
            this.panel1.Controls.Add(this.lblSerNo);
            this.panel1.Controls.Add(this.lblDate);
            this.panel1.Controls.Add(this.btnProposal);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.lblVersion);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(435, 365);
            this.panel1.TabIndex = 0;
            // 
            // lblCustomerNo
            // 
            this.lblCustomerNo.AutoSize = true;
            this.lblCustomerNo.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomerNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerNo.Location = new System.Drawing.Point(12, 247);
            this.lblCustomerNo.Name = "lblCustomerNo";
            this.lblCustomerNo.Size = new System.Drawing.Size(116, 16);
            this.lblCustomerNo.TabIndex = 5;
            this.lblCustomerNo.Text = "Kundennummer   : ";
            // 
            // lblSerNo
            // 
            this.lblSerNo.AutoSize = true;
            this.lblSerNo.BackColor = System.Drawing.Color.Transparent;
            this.lblSerNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSerNo.Location = new System.Drawing.Point(12, 231);
            this.lblSerNo.Name = "lblSerNo";
            this.lblSerNo.Size = new System.Drawing.Size(116, 16);
            this.lblSerNo.TabIndex = 4;
            this.lblSerNo.Text = "Seriennummer     : ";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(12, 203);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(79, 16);
            this.lblDate.TabIndex = 3;
            this.lblDate.Text = "Erstellt am : ";
            // 
            // btnProposal
            // 
            this.btnProposal.Location = new System.Drawing.Point(12, 330);
            this.btnProposal.Name = "btnProposal";
            this.btnProposal.Size = new System.Drawing.Size(158, 23);
            this.btnProposal.TabIndex = 2;
            this.btnProposal.Text = "Verbesserungsvorschlag senden";
            this.btnProposal.UseVisualStyleBackColor = true;
            this.btnProposal.Click += new System.EventHandler(this.btnProposal_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(348, 330);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(12, 187);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(78, 16);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "Version      : ";
            // 
            // FrmBraradorInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 365);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBraradorInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Info über ÖkoTemp Studio";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region eventhandling
        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnProposal_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds a mailto link with a fixed subject and the current date in the body;
                // Process.Start hands it to the shell so the default mail program opens it, and
                // any failure is logged.
                string mailString = string.Format(
                    "mailto:{0}?subject={1}&body=Datum:{2}",
                    "feedback@vendor.example",
                    "Verbesserungsvorschlag",
                    DateTime.Now.ToLongDateString() + "\r\n");
                System.Diagnostics.Process.Start(mailString);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in FrmBraradorInfo.btnProposal_Click :" + ex.Message);
            }
        }
        #endregion
    }
}
