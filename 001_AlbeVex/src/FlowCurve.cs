/*
 * Plots a flow signal as a ZedGraph step line with a WinForms checkbox that shows or hides it. The
 * constructor attaches a hidden line to the parent chart's analog pane and wires the checkbox. It
 * takes the checkbox text and color from a shared per-label config, creating and storing a default
 * entry on first use. Add routes each reading through SetSensorState, and only readings that pass
 * become points. Exceptions are logged to FileDiagnose rather than thrown.
 */
using System;
using System.Collections;                          /* Required for ArrayList's */
using System.Collections.Generic;                  // Required for generic List<T> container
using System.Drawing;
using System.Windows.Forms;

using ZedGraph;



using NorneLor.utils;
using NorneLor.Diagnose;

namespace AlbeVex
{
    [Serializable]
    public class FlowCurve : CymeroCurve
    {
        private CheckBox curveCheckBox = null;
        private CurveType curveType;
        private SensorState sensorStatus;

		public FlowCurve(string label, Color color, CymeRoChart parent)
		{
			try
            {
                chart = parent;
			    curveType = CurveType.Flow;
                ppl = new ZedGraph.PointPairList();
                LineItem = new ZedGraph.LineItem(label, ppl, color, ZedGraph.SymbolType.None);
                
                LineItem.Tag = CurveType.Flow;
                LineItem.Line.Width = 1.0F;
                // ForwardStep holds each value flat until the next timestamp instead of drawing a
                // slope between readings.
                LineItem.Line.StepType = ZedGraph.StepType.ForwardStep;
                // The curve starts hidden and becomes visible only through OnCheckChanged once the
                // checkbox is checked.
                LineItem.IsVisible = false;
                // YAxisIndex 1 is past the pane's only Y axis, so ZedGraph plots the curve against
                // the primary axis, titled for temperature and flow. The hidden secondary axis gets
                // black fonts next.
                LineItem.YAxisIndex = 1;

                chart.AnalogPane.Y2Axis.Scale.FontSpec.FontColor = Color.Black;
                chart.AnalogPane.Y2Axis.Title.FontSpec.FontColor = Color.Black;

                curveCheckBox = new CheckBox();
                curveCheckBox.Height = 16;
                curveCheckBox.BackColor = color;
                curveCheckBox.Text = label;
                curveCheckBox.CheckedChanged += new System.EventHandler(this.OnCheckChanged);
                curveCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.curveCheckBox_MouseDown);

                CheckBoxCfg checkbox_cfg = null;
                // Configs are shared by label, so a stored entry overrides the label and color
                // passed in here.
                if (!PrgAlbeVex.CheckboxDic.Dictionary.TryGetValue(label,out checkbox_cfg))
                {
                    checkbox_cfg = new CheckBoxCfg();
                    checkbox_cfg.Label = label;
                    checkbox_cfg.Text = label;
                    checkbox_cfg.Is24h = false;
                    checkbox_cfg.BackColor = color;

                    // Registering the default means later curves created with the same label find
                    // this entry and reuse it.
                    PrgAlbeVex.CheckboxDic.Dictionary[label] = checkbox_cfg;
                }

                // These override the text and colors set above, so the checkbox and legend always
                // match the stored config.
                curveCheckBox.Text = checkbox_cfg.Text; 
                LineItem.Label.Text = checkbox_cfg.Text;
                curveCheckBox.BackColor = checkbox_cfg.BackColor;
                LineItem.Color = checkbox_cfg.BackColor;

                // WinForms raises CheckedChanged only when the value actually changes, so this
                // does not fire OnCheckChanged for a new box.
                curveCheckBox.Checked = false;
                // The text color is picked between white and black against the background color
                // for readability.
                curveCheckBox.ForeColor = ColorUtils.GetContrastColor(curveCheckBox.BackColor, Color.White, Color.Black);
            }
            catch (Exception e)
            {
                // If an exception occurs, the remaining setup steps do not run and the error is
                // only logged.
                FileDiagnose.Instance.ReportError("Exception in FlowCurve.FlowCurve :" + e.Message);
            }
		}

        /// <summary>
        /// Returns true only for a reading that is not one of the sensor-fault values. Which values
        /// count as faults depends on chart.Is24hData. For example, 999.9 marks Open in normal data
        /// but passes as Ok in 24h data. The comparisons use exact double equality.
        /// </summary>
        private bool SetSensorState(double aValue)
        {
            try
            {
                if (chart.Is24hData)
                {
                    if (aValue == -100.0)
                    {
                        // This writes the field directly, so unlike the SensorStatus setter it
                        // does not uncheck the checkbox.
                        sensorStatus = SensorState.Shorted;
                        return false;
                    }

                    if (aValue == -101.0)
                    {
                        sensorStatus = SensorState.Open;
                        return false;
                    }
                }
                else
                {
                    if (aValue == 888.8)
                    {
                        sensorStatus = SensorState.Shorted;
                        return false;
                    }

                    if (aValue == 999.9)
                    {
                        sensorStatus = SensorState.Open;
                        return false;
                    }
                }

                sensorStatus = SensorState.Ok;
                return true;
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in FlowCurve.SetSensorState :" + e.Message);
                return false;
            }
        }
		
		public void Add(double value, DateTime TimeStamp)
		{
            try
            {
                // Fault readings are dropped, not plotted, so a gap appears between the
                // neighbouring points.
                if (!SetSensorState(value))
                {
                    return;
                }

                // XDate turns the DateTime into ZedGraph's double day count, which becomes the X
                // value.
                XDate timeStamp = new XDate(TimeStamp);
                PointPair pointPair = new PointPair((double)timeStamp, value);
                pointPair.Tag = CurveType.Flow; 
                ppl.Add(pointPair);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in FlowCurve.Add :" + e.Message);
            }
		}

        public void Clear()
        {
            try
            {
                // Only the points are emptied, so LineItem stays bound to the same list and shows
                // no data.
                ppl.Clear();
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in FlowCurve.Clear :" + e.Message);
            }
        }

        // Called when the user checks the curveCheckBox
        private void OnCheckChanged(object sender, EventArgs e)
        {
            try
            {
                // This sets visibility only; the chart is not redrawn here.
                LineItem.IsVisible = curveCheckBox.Checked;
            }
            catch (Exception e1)
            {
                FileDiagnose.Instance.ReportError("Exception in FlowCurve.OnCheckChanged :" + e1.Message);
            }
        }

        // checkbox to show/hide the curves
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
                    // This swaps the reference only; the handlers added in the constructor stay on
                    // the box they were attached to.
                    if (curveCheckBox != value)
                    {
                        curveCheckBox = value;
                    }
                }
                catch (Exception e)
                {
                    FileDiagnose.Instance.ReportError("Exception in FlowCurve.set.CurveCheckBox :" + e.Message);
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
                    {
                        curveType = value;
                    }
                }
                catch (Exception e)
                {
                    FileDiagnose.Instance.ReportError("Exception in FlowCurve.set.CurveType :" + e.Message);
                }
            }
        }//End CurveType

        public SensorState SensorStatus
        {
            get
            {
                return sensorStatus;
            }
            set
            {
                try
                {
                    sensorStatus = value;
                    // Any state other than Ok unchecks the box, which hides the line through
                    // OnCheckChanged if it was shown.
                    if (sensorStatus != SensorState.Ok)
                    {
                        curveCheckBox.Checked = false;
                    }
                }
                catch (Exception e)
                {
                    FileDiagnose.Instance.ReportError("Exception in FlowCurve.set.SensorStatus :" + e.Message);
                }
            }
        }

	}//End FlowCurve

}
