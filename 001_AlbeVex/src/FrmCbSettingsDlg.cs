/*
 * A modal dialog consisting only of a property grid that fills the window, used to edit one
 * checkbox configuration object.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlbeVex
{
    public class FrmCbSettingsDlg : Form
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Public so the caller can set SelectedObject before ShowDialog; the grid edits that
        /// object's properties directly, so the changes are visible on it after the dialog closes.
        /// </summary>
        public System.Windows.Forms.PropertyGrid pgCheckBox;

        public FrmCbSettingsDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if one was created, before the form
            // itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCbSettingsDlg));
            this.pgCheckBox = new PropertyGrid();
            this.SuspendLayout();
            //
            // pgCheckBox
            //
            this.pgCheckBox.Dock = DockStyle.Fill;
            this.pgCheckBox.Location = new Point(0, 0);
            this.pgCheckBox.Name = "pgCheckBox";
            this.pgCheckBox.Size = new Size(528, 353);
            this.pgCheckBox.TabIndex = 0;
            //
            // FrmCbSettingsDlg
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(528, 353);
            this.Controls.Add(this.pgCheckBox);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCbSettingsDlg";
            this.Text = "Checkbox Configuration";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
