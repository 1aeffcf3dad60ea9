/*
 * Holds one chart curve's point list, its ZedGraph LineItem and the owning chart, and handles
 * right-clicks on the curve's checkbox. A right-click finds or creates the CheckBoxCfg for that
 * checkbox in PrgAlbeVex.CheckboxDic and shows it in FrmCbSettingsDlg's property grid. Once the
 * modal dialog closes, the edited text and colour are copied back onto the checkbox and the line,
 * and the chart is refreshed. Subclasses such as IOCurve must set chart and LineItem before a
 * right-click can be handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using ZedGraph;

using NorneLor.utils;
using NorneLor.Diagnose;

namespace AlbeVex
{
    /// <summary>
    /// Basisklasse für die anzuzeigende Kurve und die zugehörige Checkbox
    /// </summary>
    public class CymeroCurve
    {
        private LineItem lineItem;

        /// <summary>
        /// Liste der Wertepaare, die die Kurve im Graph repräsentieren
        /// </summary>
        protected PointPairList ppl;

        /// <summary>
        /// Parent -Chart
        /// </summary>
        protected CymeRoChart chart;

        public PointPairList Ppl
        {
            get
            {
                return ppl;
            }
            set
            {
                ppl = value;
            }
        }

        protected void curveCheckBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                CheckBox cb = sender as CheckBox;
                FrmCbSettingsDlg dlg = new FrmCbSettingsDlg();
                CheckBoxCfg cbCfg = null;
                try
                {
                    // First throws when no stored config has this Text, and the catch then creates
                    // one keyed by the checkbox text; the lookup matches on Text, not on the
                    // dictionary key.
                    cbCfg = (from k in PrgAlbeVex.CheckboxDic.Dictionary.Values
                             where k.Text == cb.Text
                             select k).First();
                }
                catch
                {
                    cbCfg = new CheckBoxCfg();
                    cbCfg.Text = cb.Text;
                    PrgAlbeVex.CheckboxDic.Dictionary[cb.Text] = cbCfg;
                }
                dlg.pgCheckBox.SelectedObject = cbCfg;
                dlg.ShowDialog();

                // ShowDialog is modal, so these lines run only after editing has ended and copy
                // the edited text and colour back.
                cb.Text = cbCfg.Text;
                cb.BackColor = cbCfg.BackColor;
                lineItem.Color = cbCfg.BackColor;
                cb.ForeColor = ColorUtils.GetContrastColor(cb.BackColor, Color.White, Color.Black);
                chart.Refresh();
            }
        }

        public LineItem LineItem
        {
            get { return lineItem; }
            set 
            {
                try
                {
                    lineItem = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeroCurve.set.LineItem :" + ex.Message);
                }
            }
        }
    }//class
} //namespace
