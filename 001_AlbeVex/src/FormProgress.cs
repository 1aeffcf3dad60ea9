using System;
using System.Windows.Forms;
using NorneLor.Diagnose;

namespace AlbeVex
{
    /// <summary>
    /// Fortschrittsfenster für länger dauernde Vorgänge (Programmstart, Laden von Dateien,
    /// Füllen der Diagramme). Der Aufrufer setzt Text und pbMain, zeigt es mit Show() und
    /// schließt es mit Close().
    /// </summary>
    public partial class FormProgress : Form
    {
        public FormProgress()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormProgress.FormProgress : " + ex.Message);
            }
        }
    }
}
