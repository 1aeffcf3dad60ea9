/*
 * Startup window that shows progress and switches to an error layout when StatusOK is set to
 * false. That setter is the single switch: it recolours the status label, shows or hides the
 * property grid, error box and both buttons, and resizes the form. ProgressIncrement can be called
 * from any thread and steps the bar on the UI thread. The two buttons close the form with
 * DialogResult OK or Cancel, so a caller using ShowDialog can tell which one was pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorneLor.Common
{
    public partial class FrmStartup : Form
    {
        private string action;
        
        private bool statusOK;

        private string version;

        /// <summary>
        /// Whole-form heights in pixels that the StatusOK setter applies: 500 for the error layout,
        /// 180 for the OK layout.
        /// </summary>
        private const int cErrorHight = 500;
        private const int cOkHight = 180;

        public FrmStartup() {
            InitializeComponent();
            // This goes through the property, not the field, because the designer leaves most
            // error controls visible; it hides them and shrinks the form to 180.
            this.StatusOK = true;
            this.Action = "-";
        }

        public delegate void ProgressIncrementDelegate();


        private void ButtonSaveAndExit_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Each step goes through the single-step overload, so with count = 3 on a worker thread
        /// this makes three separate Invoke calls.
        /// </summary>
        public void ProgressIncrement(int count) {
            for (int i = 0; i < count; i++)
                ProgressIncrement();
        }

        public void ProgressIncrement() {
            // Invoke blocks the calling thread until the UI thread has run the increment.
            if (this.InvokeRequired) {
                ProgressIncrementDelegate pid = new ProgressIncrementDelegate(ProgressIncrement);
                Invoke(pid);
            }
            else {
                // The bar wraps instead of overflowing. With the default Maximum of 100 it goes
                // from 100 to 0 and then to 1; without this reset, Value + 1 would exceed Maximum
                // and throw.
                if (this.StartupProgressBar.Value == this.StartupProgressBar.Maximum)
                    this.StartupProgressBar.Value = 0;
                this.StartupProgressBar.Value += 1;
            }
        }

        public string Action {
            get { return action; }
            set {
                action = value;
                toolStripStatusLabelAction.Text = "Action : " + action;
            }
        }

        public string AplicationTitle {
            get { return lblAplication.Text; }
            set { lblAplication.Text = value; }
        }

        public TextBox ErrorText {
            get { return textBoxError; }
        }

        public ProgressBar StartupProgressBar {
            get { return ProgressBarStartup; }
        }

        public object PropertyItem {
            set { this.propertyGrid.SelectedObject = value; }
        }

        public bool StatusOK {
            get { return statusOK; }
            set {
                statusOK = value;
                this.toolStripStatusLabelStatus.BackColor = (statusOK ? Color.LimeGreen : Color.Red);
                propertyGrid.Visible = !statusOK;
                ButtonSaveAndExit.Visible = !statusOK;
                buttonExit.Visible = !statusOK;
                labelError.Visible = !statusOK;
                textBoxError.Visible = !statusOK;
                this.Height = StatusOK ? cOkHight : cErrorHight;
            }
        }

        public string Version {
            get { return version; }
            set { 
                version = value;
                this.lblVersion.Text = version;
            }
        }

        private void buttonExit_Click(object sender, EventArgs e) {
            // Cancel lets the caller tell this button apart from Save and Exit, which returns OK.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

    }
}
