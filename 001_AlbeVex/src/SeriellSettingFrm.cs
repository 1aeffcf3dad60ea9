/*
 * Lets the user pick a serial port from the list that the control's SerialPort reports, and on OK
 * writes the choice both to that port and to Settings.Default.ComPort. CymeRoCtrl has to be set
 * before the form loads, because OnFormLoad reads the port list from it. Errors are only reported
 * to FileDiagnose and never reach the caller.
 */
using System;
using System.Windows.Forms;
using AlbeVex.Properties;
using NorneLor.Diagnose;

namespace AlbeVex
{
    /// <summary>
    /// Auswahl der seriellen Schnittstelle beim Start, wenn die gespeicherte Schnittstelle
    /// (Settings.ComPort) nicht vorhanden ist.
    /// </summary>
    public partial class SeriellSettingFrm : Form
    {
        private CymeRoControl cymeRoCtrl;

        public SeriellSettingFrm()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("SeriellSettingFrm.SeriellSettingFrm : " + ex.Message);
            }
        }

        public CymeRoControl CymeRoCtrl
        {
            get
            {
                return cymeRoCtrl;
            }
            set
            {
                cymeRoCtrl = value;
            }
        }

        /// <summary>
        /// Vorhandene Schnittstellen in die Auswahl eintragen
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                // If CymeRoCtrl was not set, this throws; the catch below reports it and the list
                // stays empty.
                foreach (string port in cymeRoCtrl.SerialPort.AvailablePorts)
                {
                    cbxPort.Items.Add(port);
                }
                // With no ports, nothing is selected and OK takes the box's empty text.
                if (cbxPort.Items.Count > 0)
                {
                    cbxPort.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("SeriellSettingFrm.OnFormLoad : " + ex.Message);
            }
        }

        /// <summary>
        /// Gewählte Schnittstelle übernehmen
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The port is set before the setting, so if the port rejects the name, the setting
                // is not written.
                cymeRoCtrl.SerialPort.PortName = cbxPort.Text;
                Settings.Default.ComPort = cbxPort.Text;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("SeriellSettingFrm.btnOk_Click : " + ex.Message);
            }
        }
    }
}
