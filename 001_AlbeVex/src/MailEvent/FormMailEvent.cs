using System;
using System.Text;
using System.Windows.Forms;
using NorneLor.Diagnose;

namespace AlbeVex.MailEvent
{
    /// <summary>
    /// Bearbeitet die Mailkonten, Mailereignisse und Ereignisquellen (tblMailAccount,
    /// tblMailEvent, tblMailEventSource) im DataSet der Reglersteuerung; sie werden mit den
    /// übrigen Daten gespeichert.
    /// </summary>
    public partial class FormMailEvent : Form
    {
        public FormMailEvent()
        {
            try
            {
                InitializeComponent();

                // an das DataSet der Reglersteuerung binden
                bsMailAccount.DataSource = PrgAlbeVex.CymeroCtrl.CymeRoDataSet;
                bsMailEvent.DataSource = PrgAlbeVex.CymeroCtrl.CymeRoDataSet;
                bsMailEventSource.DataSource = PrgAlbeVex.CymeroCtrl.CymeRoDataSet;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormMailEvent.FormMailEvent : " + ex.Message);
            }
        }

        /// <summary>
        /// Offene Eingaben in die Tabellen übernehmen, damit sie mit dem DataSet gespeichert werden.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Validate();
                bsMailAccount.EndEdit();
                bsMailEvent.EndEdit();
                bsMailEventSource.EndEdit();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormMailEvent.OnFormClosing : " + ex.Message);
            }
        }

        /// <summary>
        /// accountPw ist byte[]: als Text anzeigen
        /// </summary>
        private void OnPwFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == accountPwDataGridViewTextBoxColumn.Index && e.Value is byte[])
                {
                    e.Value = Encoding.UTF8.GetString((byte[])e.Value);
                    e.FormattingApplied = true;
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormMailEvent.OnPwFormatting : " + ex.Message);
            }
        }

        /// <summary>
        /// eingegebenes Passwort als byte[] in accountPw ablegen
        /// </summary>
        private void OnPwParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == accountPwDataGridViewTextBoxColumn.Index && e.Value is string)
                {
                    e.Value = Encoding.UTF8.GetBytes((string)e.Value);
                    e.ParsingApplied = true;
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormMailEvent.OnPwParsing : " + ex.Message);
            }
        }
    }
}
