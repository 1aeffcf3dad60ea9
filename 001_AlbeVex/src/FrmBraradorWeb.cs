/*
 * Shows web pages in an embedded WebBrowser with toolbar navigation, and watches the loaded page
 * for a registration confirmation. A timer, enabled on Load and ticking every 1000 ms, scans the
 * current document for an element whose id contains "LabelRegOk". On a match it thanks the user,
 * sets Settings.Default.IsRegistered and closes the form. RegOk runs the same scan on demand.
 * Handlers catch their own exceptions and only log them, so a failed navigation leaves the form
 * open without any message to the user.
 */
using System;
using System.Windows.Forms;

using AlbeVex.Properties;
using NorneLor.Diagnose;

namespace AlbeVex
{
    /// <summary>
    /// Zeigt die Herstellerseiten im Browserfenster an
    /// </summary>
    public partial class FrmBraradorWeb : Form
    {
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public FrmBraradorWeb()
        {
            try
            {
                InitializeComponent();
            }
            catch(Exception ex)
            {
                // A failure while building the controls is logged together with its stack trace
                // and then passed on, so the form is never constructed.
                FileDiagnose.Instance.ReportError("FrmBraradorWeb.FrmBraradorWeb : " + ex.Message);
                FileDiagnose.Instance.ReportError("StackTrace : " + ex.StackTrace);

                throw ex;
            }
        }

        /// <summary>
        /// Lädt die Startseite
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonHome_Click(object sender, EventArgs e)
        {
            try
            {
                // Neue Startseite für CymeRo online laden
                webBrowserBraradorUpdates.Navigate("www.brarador.example/cymeroFrm.htm");

            }
            catch(Exception ex)
            {
                FileDiagnose.Instance.ReportError("FrmBraradorWeb.buttonHome_Click : " + ex.Message);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The browser is disposed before Close. Close then raises FormClosing, which runs
                // its own cleanup on the same control.
                webBrowserBraradorUpdates.Dispose();

                // Fenster schließen:
                Close();
            }
            catch(Exception ex)
            {
                FileDiagnose.Instance.ReportError("FrmBraradorWeb.buttonClose_Click : " + ex.Message);
            }
        }

        private void FrmBraradorWeb_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Detaching the tick handler keeps later ticks from scanning a browser that the
                // next line disposes. The timer itself is left enabled.
                tmrScannHtm.Tick -= new EventHandler(tmrScannHtm_Tick);
                
                webBrowserBraradorUpdates.Dispose();
            }
            catch(Exception ex)
            {
                FileDiagnose.Instance.ReportError("FrmBraradorWeb.FrmBraradorWeb_FormClosing : " + ex.Message);
            }
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            try
            {
                // GoBack returns false rather than throwing when there is no earlier page.
                webBrowserBraradorUpdates.GoBack();
            }
            catch(Exception ex)
            {
                FileDiagnose.Instance.ReportError("FrmBraradorWeb.buttonBack_Click : " + ex.Message);
            }
        }

        private void buttonForward_Click(object sender, EventArgs e)
        {
            try
            {
                webBrowserBraradorUpdates.GoForward();
            }
            catch(Exception ex)
            {
                FileDiagnose.Instance.ReportError("FrmBraradorWeb.buttonForward_Click : " + ex.Message);
            }
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            try
            {
                webBrowserBraradorUpdates.Navigate(Settings.Default.SearchPage);
            }
            catch(Exception ex)
            {
                FileDiagnose.Instance.ReportError("FrmBraradorWeb.buttonSearch_Click : " + ex.Message);
            }
        }

        private void toolStripTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData includes modifier flags, so only a plain Enter navigates; Shift+Enter or
                // Ctrl+Enter does nothing.
                if (e.KeyData == Keys.Return)
                {
                    webBrowserBraradorUpdates.Navigate(toolStripTextBoxUrl.Text);
                }
            }
            catch(Exception ex)
            {
                FileDiagnose.Instance.ReportError("FrmBraradorWeb.toolStripTextBox1_KeyDown : " + ex.Message);
            }
        }

        private void toolStripButtonDoku_Click(object sender, EventArgs e)
        {
            try
            {
                webBrowserBraradorUpdates.Navigate("http://www.brarador.example/Downloads/AlbeVex2008.pdf");
            }
            catch(Exception ex)
            {
                FileDiagnose.Instance.ReportError("FrmBraradorWeb.toolStripButtonDoku_Click : " + ex.Message);
            }
        }

        private void toolStripButtonDownloads_Click(object sender, EventArgs e)
        {
            try
            {
                webBrowserBraradorUpdates.Navigate("http://www.brarador.example/cymeroDownload.htm");
            }
            catch(Exception ex)
            {
                FileDiagnose.Instance.ReportError("FrmBraradorWeb.toolStripButtonDownloads_Click : " + ex.Message);
            }
        }

        /// <summary>
        /// Prüft, ob die Registrierung erfolgreich war
        /// </summary>
        public bool RegOk
        {
            get
            {
                try
                {
                    // Document can be null when no page is loaded. The resulting exception is
                    // caught below, and RegOk then reports false.
                    foreach (HtmlElement htmlElement in webBrowserBraradorUpdates.Document.All)
                    {
                        if (htmlElement.Id == null)
                        {
                            continue;
                        }

                        // Any id that merely contains the marker counts, so "ctl00_LabelRegOk"
                        // matches as well.
                        if (htmlElement.Id.Contains("LabelRegOk"))
                        {
                            return true;
                        }
                    }
                }
                catch (Exception exception)
                {
                    FileDiagnose.Instance.ReportError("Exception in FrmBraradorWeb.RegOk :" + exception.Message);
                }

                return false;
            }
        }

        private void tmrScannHtm_Tick(object sender, EventArgs e)
        {
            try
            {
                // The handler detaches itself first. MessageBox.Show below runs a modal message
                // loop during which the timer keeps ticking, and those ticks would otherwise
                // re-enter this scan.
                tmrScannHtm.Tick -= new EventHandler(tmrScannHtm_Tick);

                foreach (HtmlElement htmlElement in webBrowserBraradorUpdates.Document.All)
                {
                    if (htmlElement.Id == null)
                    {
                        continue;
                    }

                    if (htmlElement.Id.Contains("LabelRegOk"))
                    {
                        MessageBox.Show("Danke für die erfolgreiche Registrierung! Das Browserfenster wird jetzt geschlossen.");

                        // Only the in-memory setting is changed; this method does not call Save.
                        Settings.Default.IsRegistered = true;

                        Close();
                    }
                }

                // Reattaching here lets the next tick scan again after a pass that found no match.
                tmrScannHtm.Tick += new EventHandler(tmrScannHtm_Tick);
            }
            catch (Exception exception)
            {
                FileDiagnose.Instance.ReportError("FrmBraradorWeb.tmrScannHtm_Tick : " + exception.Message);
                FileDiagnose.Instance.ReportError("StackTrace : " + exception.StackTrace);

                // Reattaching on the error path too means one failed pass, such as a null Document
                // before the first page loads, does not end the scanning.
                tmrScannHtm.Tick += new EventHandler(tmrScannHtm_Tick);
            }
        }

        private void FrmBraradorWeb_Load(object sender, EventArgs e)
        {
            // Starts the scan; the 1000 ms interval comes from InitializeComponent.
            tmrScannHtm.Enabled = true;
        }
    }
}
