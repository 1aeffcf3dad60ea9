using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using NorneLor.Diagnose;
using ZedGraph;
using NorneLor.utils;

namespace AlbeVex
{
    /// <summary>
    /// Marked serializable although it holds WinForms controls and a ToolTip; the attribute alone
    /// does not make those members serializable.
    /// </summary>
    [Serializable]
    public class TemperatureCurve : CymeroCurve
    {

        /// <summary>
        /// The legal range from cMinTemp to cMaxTemp is declared here but not consulted by Add,
        /// which filters only the sensor error codes.
        /// </summary>
        const int cMinTemp = -30;           // Minimum Value for a legal temperature
        const int cMaxTemp = 300;           // Maximum Value for a legal temperature

        Color cbBackColor;
        CheckBox curveCheckBox;             // a checkbox relativ to each temperature curve to choose, wether curve is displayed
        CurveType curveType;                // type of this curve, really redundant, in line item
        DataSourcePointList dspl;           // datasource point list to plot this curve from
        SensorState sensorStatus;           // is sensor shorted, open or all right 
        double tmax;                        // max. Temperature value of this curve in the time/value diagram
        double tmin;                        // min. Temperature value of this curve in the time/value diagram
        ToolTip toolTip;                    // toolTip to display sensor status 
        XDate xmax;                         // value of max time in the time axe of this curve
        XDate xmin;                         // value of min time in the time axe of this curve
 
        /// <summary>
        /// Binds the curve to a DataSourcePointList over either the 24h table or the log table;
        /// label must be a column name of that table, because it is used as the Y data member.
        /// </summary>
        public TemperatureCurve(string label, Color color, CymeRoChart parent, CymeRoDataSet ds, bool is24h)
        {
            try
            {
                this.chart = parent;
                this.cbBackColor = color;
                this.curveType = CurveType.Temperature;        // type of this curve
                sensorStatus = SensorState.Ok;

                // create datasourcepointlist
                dspl = new DataSourcePointList();
                if (is24h)
                {
                    dspl.DataSource = ds.tblData24h;
                    dspl.XDataMember = ds.tblData24h.logTimeStampColumn.ColumnName;
                    dspl.YDataMember = label;
                }
                else
                {
                    dspl.DataSource = ds.tblDataLog;
                    dspl.XDataMember = ds.tblDataLog.logTimeStampColumn.ColumnName;
                    dspl.YDataMember = label;
                }

                // create linie item for this curve
                LineItem = new LineItem(label, dspl, color, SymbolType.None);
                // The tag lets temperature curves be told apart from power curves that share the
                // same unit.
                LineItem.Tag = CurveType.Temperature;                 // used to discern between power values and temperatures in case, both have the same unit
                LineItem.Line.Width = 1;
                LineItem.IsY2Axis = false;
                // Forward steps hold each reading until the next one, matching sampled sensor
                // values rather than interpolating between them.
                LineItem.Line.StepType = StepType.ForwardStep;
                // Curves start hidden and only appear once their checkbox is ticked.
                LineItem.IsVisible = false;
                LineItem.YAxisIndex = 0;

                // create the corresponding checkbox
                this.curveCheckBox = new CheckBox();
                this.curveCheckBox.Height = 16;
                this.curveCheckBox.BackColor = cbBackColor;
                this.curveCheckBox.Text = label;
                // The handler is attached before Checked is set to false; since a new CheckBox is
                // already unchecked, no event fires here.
                this.curveCheckBox.CheckedChanged += new EventHandler(OnCheckChanged);
                this.curveCheckBox.Checked = false;
                this.curveCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.curveCheckBox_MouseMove);
                this.curveCheckBox.MouseDown += new MouseEventHandler(curveCheckBox_MouseDown);
                CheckBoxCfg cfg = null;
                // The per-label configuration is shared program-wide; a stored entry overrides the
                // caption and colour passed in, and a missing one is created from them so later
                // curves with this label reuse it.
                if (PrgAlbeVex.CheckboxDic.Dictionary.TryGetValue(label, out cfg))
                {
                    this.curveCheckBox.Text = cfg.Text;
                    this.LineItem.Label.Text = cfg.Text;
                    this.curveCheckBox.BackColor = cfg.BackColor;
                    this.LineItem.Color = cfg.BackColor;
                    // The stored entry is updated in place, so the 24h flag follows whichever data
                    // source built the curve most recently.
                    cfg.Is24h = is24h;
                }
                else
                {

                    cfg = new CheckBoxCfg();
                    cfg.Label = label;
                    cfg.Text = label;
                    cfg.Is24h = is24h;
                    cfg.BackColor = cbBackColor;
                    PrgAlbeVex.CheckboxDic.Dictionary[label] = cfg;
                }
                // Text colour is chosen after the background is final, so a user-configured colour
                // also gets a readable foreground.
                this.curveCheckBox.ForeColor = ColorUtils.GetContrastColor(curveCheckBox.BackColor, Color.White, Color.Black);

                // Here both temperature extremes start at 0, so a curve of only positive readings
                // keeps tmin at 0; Clear uses wider start values.
                tmax = 0.0;                                                 // max. temp of the time/value diagram
                tmin = 0.0;                                                 // min temp of the time/value diagram
                // XDate is a value type; AddDays returns its result unused on this copy, so xmin
                // stays at the current time.
                xmin = new XDate(DateTime.Now);                             // min time or the time/value diagram
                xmin.AddDays(5);
                // xmin starts late and xmax early so that the first added point replaces both.
                xmax = new XDate(new DateTime(2000, 1, 1));                 // max. time or the time/value diagram
                toolTip = new ToolTip();
                toolTip.ToolTipIcon = ToolTipIcon.Warning;
                toolTip.ToolTipTitle = "";
            }
            catch(Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in TemperatureCurve.TemperatureCurve :" + ex.Message);
            }
        }

        /// <summary>
        /// Builds a curve over an owned PointPairList filled through Add; only this constructor
        /// sets ppl, so Add and Clear do nothing for data-source curves.
        /// </summary>
        public TemperatureCurve(string label, Color color, CymeRoChart parent)
        {
            try
            {
                this.chart = parent;
                this.cbBackColor = color;
                this.curveType = CurveType.Temperature;        // type of this curve
                sensorStatus = SensorState.Ok;

                // create linie item for this curve
                ppl = new PointPairList();
                LineItem = new LineItem(label, ppl, color, SymbolType.None);
                LineItem.Tag = CurveType.Temperature;                 // used to discern between power values and temperatures in case, both have the same unit
                LineItem.Line.Width = 1;
                LineItem.IsY2Axis = false;
                LineItem.Line.StepType = StepType.ForwardStep;
                LineItem.IsVisible = false;
                LineItem.YAxisIndex = 0;

                // create the corresponding checkbox
                this.curveCheckBox = new CheckBox();
                this.curveCheckBox.Height = 16;
                this.curveCheckBox.BackColor = cbBackColor;
                this.curveCheckBox.Text = label;
                this.curveCheckBox.CheckedChanged += new EventHandler(OnCheckChanged);
                this.curveCheckBox.Checked = false;
                this.curveCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.curveCheckBox_MouseMove);
                this.curveCheckBox.MouseDown += new MouseEventHandler(curveCheckBox_MouseDown);
                CheckBoxCfg cfg = null;
                if (PrgAlbeVex.CheckboxDic.Dictionary.TryGetValue(label, out cfg))
                {
                    this.curveCheckBox.Text = cfg.Text;
                    this.LineItem.Label.Text = cfg.Text;
                    this.curveCheckBox.BackColor = cfg.BackColor;
                    this.LineItem.Color = cfg.BackColor;
                }
                else
                {

                    cfg = new CheckBoxCfg();
                    cfg.Label = label;
                    cfg.Text = label;
                    // Curves built without a data set are recorded as non-24h.
                    cfg.Is24h = false;
                    cfg.BackColor = cbBackColor;
                    PrgAlbeVex.CheckboxDic.Dictionary[label] = cfg;
                }
                this.curveCheckBox.ForeColor = ColorUtils.GetContrastColor(curveCheckBox.BackColor, Color.White, Color.Black);

                tmax = 0.0;                                                 // max. temp of the time/value diagram
                tmin = 0.0;                                                 // min temp of the time/value diagram
                xmin = new XDate(DateTime.Now);                             // min time or the time/value diagram
                xmin.AddDays(5);
                xmax = new XDate(new DateTime(2000, 1, 1));                 // max. time or the time/value diagram
                toolTip = new ToolTip();
                toolTip.ToolTipIcon = ToolTipIcon.Warning;
                toolTip.ToolTipTitle = "";
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in TemperatureCurve.TemperatureCurve :" + ex.Message);
            }
        }

        /// <summary>
        /// Maps the sentinel readings to a sensor state: -100 and -101 in 24h data, 888.8 and 999.9
        /// in log data. Returns false for a sentinel so the caller drops that point.
        /// </summary>
        bool SetSensorState(double aValue)
        {
            try
            {
                if (chart.Is24hData)
                {
                    if (aValue == -100.0)
                    {
                        sensorStatus = SensorState.Shorted;
                        return false;
                    }
                    else if (aValue == -101.0)
                    {
                        sensorStatus = SensorState.Open;
                        return false;
                    }
                }
                else
                {
                    // Exact double comparison works only if the value is parsed to exactly the
                    // same double as these literals.
                    if (aValue == 888.8)
                    {
                        sensorStatus = SensorState.Shorted;
                        return false;
                    }
                    else if (aValue == 999.9)
                    {
                        sensorStatus = SensorState.Open;
                        return false;
                    }
                }
                sensorStatus = SensorState.Ok;
                return true;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in TemperatureCurve.SetSensorState :" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// adds a value with a TimeStamp to this curve's pointpairlist
        /// </summary>
        /// <param name="value">value of point taken from a temperature</param>
        /// <param name="TimeStamp">value of datetime taken from a temperature</param>
        public void Add(double value, DateTime TimeStamp)
        {
            try
            {
                if (ppl == null)
                    return;

                // Sentinel readings are not plotted, and a later valid reading resets the state to
                // Ok.
                if (!SetSensorState(value))
                    return;

                XDate xd = new XDate(TimeStamp);
                PointPair pp = new PointPair(xd, value);
                pp.Tag = CurveType.Temperature;

                ppl.Add(pp);

                if (value > tmax)
                    tmax = value;
                if (value < tmin)
                    tmin = value;
                // Extending the curve's time range also pushes the new bound to the chart, so the
                // chart's range grows from every curve.
                if (xd.XLDate > xmax.XLDate)
                {
                    xmax = xd;
                    chart.MaxTime = TimeStamp;
                }
                if (xd.XLDate < xmin.XLDate)
                {
                    xmin = xd;
                    chart.MinTime = TimeStamp;
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in TemperatureCurve.Add :" + ex.Message);
            }
        }

        /// <summary>
        /// clears the pointpairlist of this curve and initialize max und min temps and times
        /// </summary>
        public void Clear()
        {
            try
            {
                if (ppl == null)
                    return;

                ppl.Clear();
                // After Clear, -999 and 999 guarantee the first reading replaces both extremes.
                tmax = -999.0;                                                 // max. temp of the time/value diagram
                tmin = 999.0;                                                 // min temp of the time/value diagram
                xmin = new XDate(DateTime.Now);                             // min time or the time/value diagram
                xmin.AddDays(5);
                xmax = new XDate(new DateTime(2000, 1, 1));                 // max. time or the time/value diagram
            }
            catch(Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in TemperatureCurve.Clear :" + ex.Message);
            }
        }

        /// <summary>
        /// Only sets a tooltip for faulty sensors; once set, it stays on the checkbox after the
        /// state returns to Ok.
        /// </summary>
        public void SetToolTip()
        {
            try
            {
                switch (SensorStatus)
                {
                    case SensorState.Ok:
                        break;
                    case SensorState.Open:
                        toolTip.ToolTipTitle = LineItem.Label.Text;
                        toolTip.SetToolTip(this.curveCheckBox, "Leitungsbruch");
                        break;
                    case SensorState.Shorted:
                        toolTip.ToolTipTitle = LineItem.Label.Text;
                        toolTip.SetToolTip(this.curveCheckBox, "Kurzschluß");
                        break;
                }
            }
            catch(Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in TemperatureCurve.SetToolTip :" + ex.Message);
            }
        }

        /// <summary>
        /// A faulty sensor cannot be shown: ticking the box is undone, which re-enters this handler
        /// once with Checked false.
        /// </summary>
        private void OnCheckChanged(object sender, EventArgs e)
        {
            try
            {
                if (sensorStatus == SensorState.Ok)
                {
                    LineItem.IsVisible = curveCheckBox.Checked;
                }
                else
                {
                    LineItem.IsVisible = false;
                    curveCheckBox.Checked = false;
                }
            }
            catch(Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in TemperatureCurve.OnCheckChanged :" + ex.Message);
            }
        }

        /// <summary>
        /// The tooltip is refreshed on every mouse move so it reflects the latest sensor state.
        /// </summary>
        private void curveCheckBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                SetToolTip();
            }
            catch(Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in TemperatureCurve.curveCheckBox_MouseMove :" + ex.Message);
            }
        }

        /// <summary>
        /// get/set value of curveCheckbox
        /// </summary>
        public CheckBox CurveCheckBox
        {
            get { return curveCheckBox; }
            set 
            { 
                try
                {
                    if (curveCheckBox != value)
                    {
                        curveCheckBox = value;
                    }
                }
                catch(Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in TemperatureCurve.set.CurveCheckBox :" + ex.Message);
                }
            }
        }
        /// <summary>
        /// get/set value of curveType
        /// </summary>
        public CurveType CurveType
        {
            get { return curveType; }
            set 
            { 
                try
                {
                    if (curveType != value)
                    {
                        curveType = value;
                    }
                }
                catch(Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in TemperatureCurve.set.CurveType :" + ex.Message);
                }
            }
        }
        /// <summary>
        /// get/set value of sensorstatus
        /// </summary>
        public SensorState SensorStatus
        {
            get { return sensorStatus; }
            // Setting a non-Ok state unticks the checkbox, and through OnCheckChanged this also
            // hides the curve.
            set 
            {
                try
                {
                    sensorStatus = value;
                    if (sensorStatus != SensorState.Ok)
                    {
                        curveCheckBox.Checked = false;
                    }
                }
                catch(Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in TemperatureCurve.set.SensorStatus :" + ex.Message);
                }
            }
        }
        /// <summary>
        /// get/set value of tmax
        /// </summary>
        public double Tmax
        {
            get { return tmax; }
            set 
            { 
                try
                {
                    if (tmax != value)
                    {
                        tmax = value;
                    }
                }
                catch(Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in TemperatureCurve.set.Tmax :" + ex.Message);
                }
            }
        }
        /// <summary>
        /// get/set value of tmin
        /// </summary>
        public double Tmin
        {
            get { return tmin; }
            set 
            { 
                try
                {
                    if (tmin != value)
                    {
                        tmin = value;
                    }
                }
                catch(Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in TemperatureCurve.set.Tmin :" + ex.Message);
                }
            }
        }
        /// <summary>
        /// get/set value of xmax
        /// </summary>
        public XDate Xmax
        {
            get { return xmax; }
            set 
            { 
                try
                {
                    if (xmax != value)
                    {
                        xmax = value;
                    }
                }
                catch(Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in TemperatureCurve.set.Xmax :" + ex.Message);
                }
            }
        }
        /// <summary>
        /// get/set value of xmin
        /// </summary>
        public XDate Xmin
        {
            get { return xmin; }
            set 
            { 
                try
                {
                    if (xmin != value)
                    {
                        xmin = value;
                    }
                }
                catch(Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in TemperatureCurve.set.Xmin :" + ex.Message);
                }
            }
        }
    }
}
