using System;
using System.Data;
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
                PrgAlbeVex.CymeroCtrl.CymeRoDataSet.tblMailAccount.ColumnChanging += OnAccountColumnChanging;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormMailEvent.FormMailEvent : " + ex.Message);
            }
        }

        /// <summary>
        /// Neue Zeile in der Tabelle der gewählten Registerkarte anlegen. Die Grids haben keine
        /// Anfügezeile: unter Mono legt sie beim Anklicken zwei Zeilen an und scheitert dann an
        /// den Pflichtfeldern.
        /// </summary>
        private void OnNewRow(object sender, EventArgs e)
        {
            try
            {
                BindingSource[] sources = { bsMailAccount, bsMailEvent, bsMailEventSource };
                sources[tabMail.SelectedIndex].AddNew();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormMailEvent.OnNewRow : " + ex.Message);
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
                // jede Tabelle für sich: eine abgelehnte Zeile kostet nur sich selbst
                BindingSource[] sources = { bsMailAccount, bsMailEvent, bsMailEventSource };
                foreach (BindingSource bs in sources)
                {
                    try
                    {
                        bs.EndEdit();
                    }
                    catch (Exception ex)
                    {
                        FileDiagnose.Instance.ReportError("FormMailEvent.OnFormClosing : " + ex.Message);
                    }
                }
                PrgAlbeVex.CymeroCtrl.CymeRoDataSet.tblMailAccount.ColumnChanging -= OnAccountColumnChanging;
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
        private void OnAccountColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                if (e.Column.ColumnName == "accountPw" && e.ProposedValue is string)
                {
                    e.ProposedValue = Encoding.UTF8.GetBytes((string)e.ProposedValue);
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormMailEvent.OnAccountColumnChanging : " + ex.Message);
            }
        }
    }
}
