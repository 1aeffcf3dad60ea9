/*
 * Draws one digital input as an on/off step curve, with a checkbox that shows or hides the curve.
 * The constructor creates the point list, a hidden LineItem and an unchecked checkbox. It then
 * either applies the text and colour saved for this label in PrgAlbeVex.CheckboxDic or registers a
 * new entry for the label. Add appends one sample per call, Clear empties the points, and the base
 * class handles right-clicks on the checkbox.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using NorneLor.utils;
using NorneLor.Diagnose;

using ZedGraph;

namespace AlbeVex
{
    /// <summary>
    /// Kurvendarstellung für die IO-Eingänge und zugehörige Checkbox
    /// </summary>
    [Serializable]
    public class IOCurve : CymeroCurve
    {
        /// <summary>
        /// repräsentierter Eingang
        /// </summary>
        int channel;
        CheckBox curveCheckBox;
        CurveType curveType;

        public IOCurve(string label, int aChannel, CymeRoChart parent, Color color)
        {
            try
            {
                chart = parent;
                // Each input gets its own pair of y-values, so stacked curves do not overlap:
                // input 1 draws at 1 (off) and 2 (on), and input 3 at 5 and 6.
                channel = 2 * aChannel - 1;
                curveType = CurveType.IO;
                ppl = new PointPairList();
                LineItem = new LineItem(label, ppl, color, SymbolType.None);
                LineItem.Tag = CurveType.IO;
                LineItem.Line.Width = 1f;
                LineItem.IsOverrideOrdinal = true;
                // ForwardStep holds each level until the next point's time, so the line jumps at
                // each sample instead of sloping between samples.
                LineItem.Line.StepType = StepType.ForwardStep;
                LineItem.IsVisible = false;

                curveCheckBox = new CheckBox();
                curveCheckBox.Height = 16;
                curveCheckBox.BackColor = color;
                curveCheckBox.Text = label;
                // The handler is attached before Checked is set to false, but a new CheckBox
                // already starts unchecked, so no CheckedChanged event fires here and the line
                // stays hidden.
                curveCheckBox.CheckedChanged += new EventHandler(OnCheckChanged);
                curveCheckBox.Checked = false;
                curveCheckBox.MouseDown += curveCheckBox_MouseDown;

                // Suchen, ob das Objekt schon in Objektsammlung ist
                CheckBoxCfg cbCfg = null;
                // Saved settings are looked up by the original label; when found, they replace the
                // checkbox text, legend text and colours passed as arguments.
                if (PrgAlbeVex.CheckboxDic.Dictionary.TryGetValue(label, out cbCfg))
                {
                    // Falls ja, Eigenschaften übertragen
                    curveCheckBox.Text = cbCfg.Text;
                    LineItem.Label.Text = cbCfg.Text;
                    curveCheckBox.BackColor = cbCfg.BackColor;
                    LineItem.Color = cbCfg.BackColor;
                }
                else
                {
                    // falls nein, als neues Objekt zur Sammlung hinzufügen
                    cbCfg =  new CheckBoxCfg();
                    // The new entry starts with the given label, text and colour, so the next
                    // IOCurve built with this label finds it.
                    cbCfg.Label = label;
                    cbCfg.Text = label;
                    cbCfg.BackColor = color;
                    PrgAlbeVex.CheckboxDic.Dictionary[label] = cbCfg;
                }

                // Computed last so that it matches the final back colour, whether that colour came
                // from the argument or from the saved settings.
                curveCheckBox.ForeColor = ColorUtils.GetContrastColor(curveCheckBox.BackColor, Color.White, Color.Black);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in IOCurve.IOCurve :" + ex.Message);
            }
        }

        /// <summary>
        /// Appends one sample at TimeStamp, plotting channel+1 when the input is on and channel
        /// when it is off; for input 2 (channel 3), true plots at 4 and false at 3. Points are
        /// added in call order and are not sorted by time.
        /// </summary>
        public void Add(bool value, DateTime TimeStamp)
        {
            try
            {
                XDate dateTime = new XDate(TimeStamp);
                PointPair pp;
                if (value)
                {
                    pp = new PointPair(dateTime, channel + 1);
                    pp.Tag = CurveType.IO;
                    ppl.Add(pp);
                }
                else
                {
                    pp = new PointPair(dateTime, channel);
                    pp.Tag = CurveType.IO;
                    ppl.Add(pp);
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in IOCurve.Add :" + ex.Message);
            }
        }

        public void Clear()
        {
            try
            {
                ppl.Clear();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in IOCurve.Clear :" + ex.Message);
            }
        }

        private void OnCheckChanged(object sender, EventArgs e)
        {
            try
            {
                LineItem.IsVisible = curveCheckBox.Checked;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in IOCurve.OnCheckChanged :" + ex.Message);
            }
        }

        public CheckBox CurveCheckBox
        {
            get 
            { 
                return curveCheckBox; 
            }
            set
            {
                try
                {
                    if (curveCheckBox != value)
                        curveCheckBox = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in IOCurve.set.CurveCheckBox :" + ex.Message);
                }
            }
        }

        public CurveType CurveType 
        { 
            get 
            { 
                return curveType; 
            }
            set
            {
                try
                {
                    if (curveType != value)
                        curveType = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in IOCurve.set.CurveType :" + ex.Message);
                }
            }
        }
    }//class
} //namespace
