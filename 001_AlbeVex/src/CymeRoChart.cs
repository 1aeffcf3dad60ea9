/*
 * Builds a WinForms chart control with two stacked ZedGraph panes that share a date X axis. The
 * upper pane holds the temperature curves T1–T16, Ts1–Ts3, TVL, TRL and DT and one flow curve on a
 * linear axis. The lower pane holds sixteen output curves A1–A16 on a text axis labelled 1L to
 * 16H. The constructors build the panes, axes, curves and a hidden vertical cursor in a fixed
 * order, then hook mouse and zoom handlers. These handlers drag the cursor, show a tooltip for the
 * nearest point and keep zooming inside the minTime–maxTime window. AxisChange thins redundant
 * points and resets the X limits of unzoomed panes, Trimm cuts data before a date, and Clear
 * empties every curve; most methods and setters report exceptions through
 * FileDiagnose.Instance.ReportError instead of letting them propagate.
 */
using NorneLor.Diagnose;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using SOLRALOR.VersatileSerializing;


namespace AlbeVex
{
    /// <summary>
    /// Replaces the single default pane of ZedGraphControl with analogPane and digitalPane, in that
    /// order. base.GraphPane therefore refers to analogPane, the first pane in MasterPane.PaneList.
    /// </summary>
    public class CymeRoChart : ZedGraph.ZedGraphControl
    {
         #region private member variables
        /// <summary>
        /// Y axis of analogPane, set in PrepareAxis. Its current Scale.Min and Scale.Max give the
        /// vertical extent of the analog cursor line.
        /// </summary>
        private ZedGraph.YAxis analogAxis;
        /// <summary>
        /// Mirrors the analog grid state so the AnalogGridVisible setter only touches the axis when
        /// the value changes. It starts false to match the hidden grid set in PrepareAxis.
        /// </summary>
        private bool analogGridVisible;
        private ZedGraph.GraphPane analogPane;
        private Color chartColor;
        /// <summary>
        /// Palette of 35 colours filled by SetColorCollection, so indices 0 to 34 are valid. Curves
        /// take their colours from it by index through colorPointer.
        /// </summary>
        private List<Color> colorCollection;
        /// <summary>
        /// Next palette index to hand out. Because it starts at 1, index 0 (red) is not taken by
        /// the Prepare methods. Temperature curves take indices 1 to 22 and the flow curve takes
        /// 23; after the reset to 1, the output curves take 1 to 16 and so share colours with T1 to
        /// T16.
        /// </summary>
        private int colorPointer = 1;
        /// <summary>
        /// True between a mouse-down that grabs the cursor and the next mouse-up. While it is set,
        /// mouse moves drag the cursor and zooming stays switched off.
        /// </summary>
        private bool cursorIsMoving = false;
        /// <summary>
        /// Two points, bottom and top, that form the vertical cursor line in analogPane. Both
        /// points always get the same X, so the line stays vertical.
        /// </summary>
        private PointPairList cursorAnalogPPL;
        /// <summary>
        /// Same two-point bottom/top layout as cursorAnalogPPL, for the cursor line in digitalPane.
        /// </summary>
        private PointPairList cursorDigitalPPL;
        private LineItem cursorLineAnalog;
        private LineItem cursorLineDigital;
        /// <summary>
        /// Text-type Y axis of digitalPane, set in PrepareAxis. Its fixed range of 0 to 33 is also
        /// the height of the digital cursor line.
        /// </summary>
        private ZedGraph.YAxis digitalAxis;
        private bool digitalGridVisible;
        private ZedGraph.GraphPane digitalPane;
        /// <summary>
        /// Flow curve created by PrepareFlowCurve. FindCurve checks it before the output and
        /// temperature curves.
        /// </summary>
        private FlowCurve flow;
        /// <summary>
        /// Handed to each TemperatureCurve built from a data set. Changing it later through
        /// Is24hData does not rebuild those curves.
        /// </summary>
        private bool is24hData = false;
        /// <summary>
        /// Upper end of the data time window. The MaxTime setter only ever raises it, and
        /// SetXLimits and OnZoomEvent use it as the right X limit.
        /// </summary>
        private DateTime maxTime;
        /// <summary>
        /// Lower end of the data time window. The MinTime setter only ever lowers it, while Trimm
        /// sets it directly.
        /// </summary>
        private DateTime minTime;
        /// <summary>
        /// Data set handed to the temperature curves by PrepareTemperatureCurvesDs. It stays null
        /// when the title-only constructor is used.
        /// </summary>
        private CymeRoDataSet cymeroDataSet;
        /// <summary>
        /// Output curves keyed "A1" to "A16" by PrepareIoCurves. FindCurve looks up all sixteen
        /// keys by name, so the dictionary has to keep them.
        /// </summary>
        private Dictionary<string, IOCurve> output;
        private bool showProgress = false;
        /// <summary>
        /// Temperature curves keyed T1..T16, Ts1..Ts3, TVL, TRL and DT. Clear and FindCurve walk
        /// its values.
        /// </summary>
        private Dictionary<string, TemperatureCurve> temperature;
        /// <summary>
        /// Ends up as digitalPane's X axis, because PrepareAxis assigns it for each pane in list
        /// order. With synchronized X axes it serves as the time scale for both panes.
        /// </summary>
        private ZedGraph.XAxis timeAxis;
        /// <summary>
        /// Shared tooltip whose title and text are rewritten on every hover by OnMouseMoveEvent.
        /// </summary>
        private ToolTip toolTip;
        #endregion
        #region konstruktor

        /// <summary>
        /// Builds an empty chart without a data set, creating the temperature curves with
        /// PrepareTemperatureCurves. If any step throws, the remaining steps are skipped and the
        /// error is only reported, so later fields can stay null.
        /// </summary>
        public CymeRoChart(string aTitle)
        {
            try
            {
                is24hData = false;
                showProgress = false;
                temperature = new Dictionary<string, TemperatureCurve>();
                output = new Dictionary<string, IOCurve>();
                toolTip = new ToolTip();
                toolTip.ToolTipIcon = ToolTipIcon.Info;
                toolTip.ToolTipTitle = "vergessen den Titel festzulegen";

                SetColorCollection();

                // Clearing the pane list removes the pane ZedGraphControl creates by default, so
                // analogPane becomes index 0 and digitalPane index 1. PrepareAxis, timeAxis and
                // base.GraphPane all depend on this order.
                MasterPane mp = this.MasterPane;
                mp.PaneList.Clear();
                analogPane = new GraphPane();
                digitalPane = new GraphPane();
                mp.Add(analogPane);
                mp.Add(digitalPane);
                // Gradient from white to a pale blue at 45 degrees behind both panes.
                mp.Fill = new Fill(Color.White, Color.FromArgb(220, 220, 255), 45f);
                mp.Margin.All = 10f;
                mp.InnerPaneGap = 5f;
                mp.Legend.IsVisible = false;
                // Makes both panes use the same axis scale factor, so labels of the two panes are
                // given in the same magnitude.
                mp.IsCommonScaleFactor = true;
                mp.Title.Text = aTitle;

                // A grey of 100,100,100 fills the plot area of both panes. ChartColor can replace
                // it later.
                int colorLevel = 100;
                chartColor = Color.FromArgb(colorLevel, colorLevel, colorLevel);

                // Gives both panes a common look: X labels and X titles hidden, X grids on, and no
                // legend, border or title. The digital pane turns its X labels back on below, so
                // only the bottom pane shows dates.
                foreach (GraphPane pane in mp.PaneList)
                {
                    pane.Chart.Fill = new Fill(chartColor);
                    pane.XAxis.Title.IsVisible = false;
                    pane.XAxis.Scale.IsVisible = false;
                    pane.Legend.IsVisible = false;
                    pane.Border.IsVisible = false;
                    pane.Title.IsVisible = false;
                    pane.XAxis.MajorTic.IsOutside = false;
                    pane.XAxis.MinorTic.IsOutside = false;
                    pane.XAxis.MajorGrid.IsVisible = true;
                    pane.XAxis.MinorGrid.IsVisible = true;
                    pane.Margin.All = 0f;
                    pane.YAxis.Scale.IsSkipLastLabel = true;
                    pane.YAxis.MinSpace = 80f;  // 80 für 5.Zeichen
                    pane.Y2Axis.MinSpace = 30f;   // 30 für 2. Zeichen
                }
                // Leaves room above the upper pane for the master title. The upper pane also keeps
                // its top Y label, which the loop suppressed for both panes.
                analogPane.Margin.Top = 20f;
                analogPane.YAxis.Scale.IsSkipLastLabel = false;

                // Only the bottom pane shows the date labels. Its bottom margin leaves space for
                // the two-line date format set in PrepareAxis.
                digitalPane.XAxis.Title.IsVisible = true;
                digitalPane.XAxis.Scale.IsVisible = true;
                digitalPane.Margin.Bottom = 30f;

                // Zoom is on by default. The mouse-down handler turns it off while the cursor is
                // dragged, and the mouse-up handler turns it back on.
                this.IsEnableHZoom = true;
                this.IsEnableVZoom = true;
                analogGridVisible = false;
                digitalGridVisible = false;

                // Order matters here. Axes come first because PrepareAxis assigns timeAxis,
                // analogAxis and digitalAxis; then the curves, whose colours depend on
                // colorPointer; then the cursor. The handlers are hooked after the cursor because
                // they read its point lists.
                this.PrepareAxis();
                this.PrepareTemperatureCurves();
                this.PrepareFlowCurve();
                // Resets the palette index so the output curves start again at index 1 instead of
                // continuing after the flow colour.
                colorPointer = 1;
                this.PrepareIoCurves();
                this.PrepareCursor();



                // ZedGraph calls these handlers before its own mouse handling. A handler that
                // returns true tells ZedGraph the event was handled, which keeps a cursor drag
                // from also starting a pan or zoom.
                this.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(this.OnMouseMoveEvent);
                this.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(this.OnMouseDownEvent);
                this.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(this.OnMouseUpEvent);

                this.ZoomEvent += new ZedGraphControl.ZoomEventHandler(this.OnZoomEvent);

                // Starts the window inverted, with minTime at the current time and maxTime at a
                // fixed past date. The MinTime and MaxTime setters only widen the window, so they
                // accept the first data timestamps: a sample at time t before now lowers minTime
                // to t, and one after the fixed date raises maxTime to t.
                this.minTime = new XDate(DateTime.Now);
                minTime.AddDays(5);
                this.maxTime = new XDate(new DateTime(2000, 01, 01));

                using (Graphics g = this.CreateGraphics())
                {
                    // SingleColumn stacks the two panes vertically. AxisChange(g) then computes
                    // scales and layout with a real Graphics object.
                    mp.SetLayout(g, PaneLayout.SingleColumn);

                    mp.AxisChange(g);
                    // The scroll range is not computed automatically; SetXLimits sets it from the
                    // time window. X axes scroll and zoom together, while each pane keeps its own
                    // Y range.
                    this.IsAutoScrollRange = false;
                    this.IsShowHScrollBar = true;
                    this.IsSynchronizeXAxes = true;
                    this.IsShowVScrollBar = true;
                    this.IsSynchronizeYAxes = false;
                    g.Dispose();
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.CymeRoChart :" + ex.Message);
            }
        }

        /// <summary>
        /// Same set-up as the title-only constructor, but it also stores the data set and the
        /// 24-hour flag. When ds is not null, the temperature curves are built from the data set
        /// through PrepareTemperatureCurvesDs. A null ds gives the same chart as the title-only
        /// constructor.
        /// </summary>
        public CymeRoChart(string aTitle, CymeRoDataSet ds, bool is24h)
        {
            try
            {
                this.is24hData = is24h;
                this.cymeroDataSet = ds;

                showProgress = false;
                temperature = new Dictionary<string, TemperatureCurve>();
                output = new Dictionary<string, IOCurve>();
                toolTip = new ToolTip();
                toolTip.ToolTipIcon = ToolTipIcon.Info;
                toolTip.ToolTipTitle = "vergessen den Titel festzulegen";

                SetColorCollection();

                MasterPane mp = this.MasterPane;
                mp.PaneList.Clear();
                analogPane = new GraphPane();
                digitalPane = new GraphPane();
                mp.Add(analogPane);
                mp.Add(digitalPane);
                mp.Fill = new Fill(Color.White, Color.FromArgb(220, 220, 255), 45f);
                mp.Margin.All = 10f;
                mp.InnerPaneGap = 5f;
                mp.Legend.IsVisible = false;
                mp.IsCommonScaleFactor = true;
                mp.Title.Text = aTitle;

                int colorLevel = 100;
                chartColor = Color.FromArgb(colorLevel, colorLevel, colorLevel);

                foreach (GraphPane pane in mp.PaneList)
                {
                    pane.Chart.Fill = new Fill(chartColor);
                    pane.XAxis.Title.IsVisible = false;
                    pane.XAxis.Scale.IsVisible = false;
                    pane.Legend.IsVisible = false;
                    pane.Border.IsVisible = false;
                    pane.Title.IsVisible = false;
                    pane.XAxis.MajorTic.IsOutside = false;
                    pane.XAxis.MinorTic.IsOutside = false;
                    pane.XAxis.MajorGrid.IsVisible = true;
                    pane.XAxis.MinorGrid.IsVisible = true;
                    pane.Margin.All = 0f;
                    pane.YAxis.Scale.IsSkipLastLabel = true;
                    pane.YAxis.MinSpace = 80f;  // 80 für 5.Zeichen
                    pane.Y2Axis.MinSpace = 30f;   // 30 für 2. Zeichen
                }
                analogPane.Margin.Top = 20f;
                analogPane.YAxis.Scale.IsSkipLastLabel = false;

                digitalPane.XAxis.Title.IsVisible = true;
                digitalPane.XAxis.Scale.IsVisible = true;
                digitalPane.Margin.Bottom = 30f;

                this.IsEnableHZoom = true;
                this.IsEnableVZoom = true;
                analogGridVisible = false;
                digitalGridVisible = false;

                this.PrepareAxis();
                // cymeroDataSet and is24hData are already assigned above, which
                // PrepareTemperatureCurvesDs needs because it hands both to every
                // TemperatureCurve.
                if (ds == null) 
                {
                    this.PrepareTemperatureCurves();
                }
                else
                {
                    this.PrepareTemperatureCurvesDs();
                }
                this.PrepareFlowCurve();
                colorPointer = 1;
                this.PrepareIoCurves();
                this.PrepareCursor();

                this.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(this.OnMouseMoveEvent);
                this.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(this.OnMouseDownEvent);
                this.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(this.OnMouseUpEvent);

                this.ZoomEvent += new ZedGraphControl.ZoomEventHandler(this.OnZoomEvent);

                this.minTime = new XDate(DateTime.Now);
                minTime.AddDays(5);
                this.maxTime = new XDate(new DateTime(2000, 01, 01));

                using (Graphics g = this.CreateGraphics())
                {
                    mp.SetLayout(g, PaneLayout.SingleColumn);

                    mp.AxisChange(g);
                    this.IsAutoScrollRange = false;
                    this.IsShowHScrollBar = true;
                    this.IsSynchronizeXAxes = true;
                    this.IsShowVScrollBar = true;
                    this.IsSynchronizeYAxes = false;
                    g.Dispose();
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.CymeRoChart :" + ex.Message);
            }
        }
        #endregion
        #region Methoden
        #region Maus-Ereignisbehandlung
        /// <summary>
        /// Starts a cursor drag in one of two ways: the nearest line item is a cursor line, or no
        /// line item is near, the cursor is shown and its X lies within 3 pixels of the click.
        /// Returning true stops ZedGraph from handling the press further, while false leaves pan
        /// and zoom to ZedGraph.
        /// </summary>
        private bool OnMouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            try
            {
                PointF location = new PointF(e.X, e.Y);

                int index;
                LineItem curve = this.FindNearestLineItem(location, out index);
                if (curve != null)
                {
                    // Every curve added to the panes carries a CurveType in its Tag. The unboxing
                    // cast would throw on any other Tag, and the catch would then report it and
                    // return false.
                    if ((CurveType)curve.Tag == CurveType.Cursor)
                    {
                        this.cursorIsMoving = true;
                        this.IsEnableHZoom = false;
                        this.IsEnableVZoom = false;
                        return true;
                    }
                }
                else if (ShowCursor)
                {

                    // Only reached when no line item is near the click. It converts the pixel
                    // range X-3 to X+3 of the pane under the mouse into date values and tests
                    // whether the cursor's X falls inside it. For example, a click at pixel 200
                    // matches a cursor drawn anywhere from pixel 197 to 203.
                    GraphPane pane = sender.MasterPane.FindChartRect(location);
                    double x, y2, dummy;


                    PointF loc = new PointF(location.X-3, location.Y);
                    PointF loc2 = new PointF(location.X + 3, location.Y);

                    pane.ReverseTransform(loc, out x, out dummy);
                    pane.ReverseTransform(loc2, out y2, out dummy);
                    XDate y = new XDate(x);
                    XDate y3 = new XDate(y2);

                    XDate x2 = new XDate(this.cursorLineDigital[0].X);
                    // Both sides are cast to float before comparing. At XDate day numbers in the
                    // tens of thousands, one float step is about 1/256 of a day, so values within
                    // that rounding of the window edges also match.
                    if ((float)y <= (float)x2 && (float)y3 >= (float)x2)
                    {
                        this.cursorIsMoving = true;
                        this.IsEnableHZoom = false;
                        this.IsEnableVZoom = false;

                        return true;
                    }

                }
                return false;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.OnMouseDownEvent :" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Works in two modes. While cursorIsMoving, both cursor lines follow the mouse X and span
        /// the full current Y range of their pane. With no button pressed, the tooltip shows the
        /// date and value of the nearest point; any other button state returns false so ZedGraph
        /// can pan or zoom.
        /// </summary>
        private bool OnMouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            try
            {
                PointF mousePt = new PointF(e.X, e.Y);
                if (this.cursorIsMoving)
                {
                    // Uses timeAxis, the digital pane's X scale. Because the X axes of both panes
                    // are synchronized, the same date applies to the analog cursor.
                    XDate hit = (XDate)this.timeAxis.Scale.ReverseTransform(e.X);

                    this.cursorAnalogPPL[0].X = hit;
                    // Stretching each line from Scale.Min to Scale.Max makes it reach the top and
                    // bottom of the plot area at the current zoom.
                    this.cursorAnalogPPL[0].Y = this.analogAxis.Scale.Min;
                    this.cursorAnalogPPL[1].X = hit;
                    this.cursorAnalogPPL[1].Y = this.analogAxis.Scale.Max;

                    this.cursorDigitalPPL[0].X = hit;
                    this.cursorDigitalPPL[0].Y = this.digitalAxis.Scale.Min;
                    this.cursorDigitalPPL[1].X = hit;
                    this.cursorDigitalPPL[1].Y = this.digitalAxis.Scale.Max;

                    this.Refresh();
                    return true;
                }

                if (e.Button == MouseButtons.None)
                {
                    int index;

                    LineItem curve = this.FindNearestLineItem(mousePt, out index);

                    if (curve == null)
                    {
                        // Empty text hides the tooltip while the mouse is not near any line item.
                        toolTip.SetToolTip(this, "");
                        return false;
                    }

                    try
                    {
                        toolTip.ToolTipTitle = curve.Label.Text;

                        // index comes from FindNearestLineItem and points into this curve's point
                        // list.
                        PointPair pp = curve.Points[index];

                        XDate tmxy = new XDate(pp.X);
                        CurveType type = (CurveType)curve.Tag;
                        string text = "Unbekannt";

                        if (type == CurveType.IO)
                        {
                            bool value = false;
                            // Even Y values count as true. On the digital text axis the nth label
                            // sits at value n, so the H labels (1H at 2, 2H at 4, and so on) fall
                            // on even values and the L labels on odd ones. For example, Y 6 is 3H
                            // and shows True, while Y 5 is 3L and shows False.
                            if ((pp.Y % 2) == 0)
                            {
                                value = true;
                            }

                            text = String.Format(
                                "Datum\t {0}\n" +
                                "Wert\t: {1}"
                                , tmxy.ToString("dd.MM.yy HH:mm:ss")
                                , value.ToString()
                                );
                        }
                        else if (type == CurveType.Flow)
                        {
                            text = String.Format(
                                "Datum\t: {0}\n" +
                                "Wert\t:{1} [l/min]"
                                , tmxy.ToString("dd.MM.yy HH:mm:ss")
                                , pp.Y
                                );
                        }
                        else if (type == CurveType.Temperature)
                        {
                            text = String.Format(
                                "Datum\t: {0}\n" +
                                "Wert\t:{1} [°C]"
                                , tmxy.ToString("dd.MM.yy HH:mm:ss")
                                , pp.Y
                                );
                        }
                        else if (type == CurveType.Cursor)
                        {
                            // The cursor line has no meaningful value of its own, so only its date
                            // is shown.
                            text = String.Format(
                                "Datum\t: {0}"
                                , tmxy.ToString("dd.MM.yy HH:mm:ss")
                                );
                        }



                        toolTip.SetToolTip(this, text);
                    }
                    catch (Exception ex)
                    {
                        // An error while building the tooltip is shown in a message box instead of
                        // being reported to FileDiagnose, and the handler still returns true.
                        MessageBox.Show(ex.Message);
                    }
                    // Returning true means ZedGraph does no further processing of this hover move.
                    return true;

                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.OnMouseMoveEvent :" + ex.Message);
                return false;
            }
        }
        #region
        /// <summary>
        /// Ends a cursor drag and turns zoom back on. It always returns false, so ZedGraph still
        /// finishes its own mouse-up handling, such as completing a zoom box or pan.
        /// </summary>
        private bool OnMouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            try
            {
                if (this.cursorIsMoving)
                {
                    this.IsEnableHZoom = true;
                    this.IsEnableVZoom = true;
                    this.cursorIsMoving = false;
                }
                return false;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.OnMouseUpEvent :" + ex.Message);
                return false;
            }
        }
        #endregion

        #endregion

        #region ZoomEventhandling

        /// <summary>
        /// Runs after ZedGraph zooms or pans. It first stretches the cursor lines over the new Y
        /// ranges, then checks the analog pane's X range against the data window. If the view went
        /// past minTime or maxTime, both limits are reset to the window and the first pane is
        /// zoomed out fully; otherwise the chart is just redrawn.
        /// </summary>
        private void OnZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            try
            {
                if (ShowCursor)
                {
                    this.cursorAnalogPPL[0].Y = this.analogAxis.Scale.Min;
                    this.cursorAnalogPPL[1].Y = this.analogAxis.Scale.Max;

                    this.cursorDigitalPPL[0].Y = this.digitalAxis.Scale.Min;
                    this.cursorDigitalPPL[1].Y = this.digitalAxis.Scale.Max;
                }

                // For example, with data from day 100 to day 110 in XDate units, zooming out to
                // days 98–112 fails this test and restores 100–110. Zooming in to 102–105 passes
                // and only triggers a redraw.
                if (analogPane.XAxis.Scale.Min < (double)(new XDate(this.minTime))
                    || analogPane.XAxis.Scale.Max > (double)(new XDate(this.maxTime))
                   )
                {
                    analogPane.XAxis.Scale.Min = (double)(new XDate(this.minTime));
                    analogPane.XAxis.Scale.Max = (double)(new XDate(this.maxTime));
                    // base.GraphPane is the first pane in MasterPane.PaneList, which is
                    // analogPane. The digital pane follows through the synchronized X axes.
                    this.ZoomOutAll(base.GraphPane);

                }
                else
                {
                    this.Refresh();
                }

            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.OnZoomEvent :" + ex.Message);
            }
        }
        #endregion

        #region Diverse

        /// <summary>
        /// This method finds the line item that is nearest to the specified screen point.
        /// </summary>
        /// <param name="aMousePt"> Point location for which to find the nearest graph item (PointF)</param>
        /// <param name="aIdx">output parameter, set to the index of the nearest point in the 
        /// curve or -1 if none was found</param>
        /// <returns>The nearest LineItem object, or null if none was found</returns>
        protected LineItem FindNearestLineItem(PointF aMousePt,out int aIdx)
        {
            // Keeps -1 as the reported index when an exception occurs before any pane is searched.
            aIdx = -1;
            try
            {
                using (Graphics g = this.CreateGraphics())
                {
                    object nearestObject;

                    // Panes are searched in list order, and the first pane that reports a LineItem
                    // wins. Objects of other kinds, such as axes or titles, are passed over and
                    // the next pane is tried; aIdx keeps the index from the last FindNearestObject
                    // call.
                    foreach (GraphPane pane in this.MasterPane.PaneList)
                    {
                        pane.FindNearestObject(aMousePt, g, out nearestObject, out aIdx);
                        if (nearestObject is LineItem)
                        {
                            return nearestObject as LineItem;
                        }
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.FindNearestLineItem :" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Gives each pane half of the master pane's height and places digitalPane 5 pixels below
        /// the bottom of analogPane, the same gap as InnerPaneGap. AnalogPane returns the
        /// analogPane field, so the first ReSize acts on the pane whose Rect was read.
        /// </summary>
        protected void CymeRoChart_Resize(object sender, EventArgs e)
        {
            try
            {
                using (Graphics g = this.CreateGraphics())
                {
                    RectangleF newRect = analogPane.Rect;
                    newRect.Height = this.MasterPane.Rect.Height * 0.5f;
                    AnalogPane.ReSize(g, newRect);

                    newRect = digitalPane.Rect;
                    newRect.Height = this.MasterPane.Rect.Height * 0.5f;
                    newRect.Location = new PointF(newRect.X, analogPane.Rect.Bottom + 5);
                    digitalPane.ReSize(g, newRect);
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.CymeRoChart_Resize :" + ex.Message);
            }
        }

        /// <summary>
        /// Configures the time axis of both panes plus the analog and digital Y axes, and leaves
        /// timeAxis, analogAxis and digitalAxis pointing at them. It must run after both panes are
        /// in MasterPane.PaneList, because it iterates that list.
        /// </summary>
        protected void PrepareAxis()
        {
            try
            {
                int fontSize = 12;
                bool enabled = false;

                // das ist der untere Bereich für den x-Axis Timestamp
                foreach (GraphPane pane in this.MasterPane.PaneList)
                {
                    // Each pane's X axis becomes a date axis with manual limits. Because the loop
                    // reassigns timeAxis on each pass, timeAxis ends up holding the digital pane's
                    // axis.
                    timeAxis = pane.XAxis;
                    timeAxis.Title.Text = "Datum";
                    timeAxis.Type = AxisType.Date;
                    timeAxis.MajorGrid.IsVisible = true;
                    timeAxis.MajorGrid.DashOn = 5;
                    timeAxis.MajorGrid.DashOff = 2;
                    timeAxis.MinorGrid.IsVisible = true;
                    timeAxis.MinorGrid.DashOn = 5;
                    timeAxis.MinorGrid.DashOff = 2;
                    timeAxis.MajorTic.IsOpposite = false;
                    // Min and Max are not automatic, so the X range comes only from SetXLimits,
                    // zooming and scrolling.
                    timeAxis.Scale.MaxAuto = false;
                    timeAxis.Scale.MinAuto = false;
                    timeAxis.Scale.FormatAuto = false;
                    // Two-line label with the date on top and the time below.
                    timeAxis.Scale.Format = "dd.MM.yy\nHH:mm:ss";
                    timeAxis.Scale.FontSpec.Size = fontSize;
                    timeAxis.Title.FontSpec.Size = fontSize;
                }
                digitalPane.XAxis.Title.IsVisible = true;
                digitalPane.XAxis.Scale.IsVisible = true;

                // das ist der obere grau/blaue Bereich für Temperaturen und Durchfluss
                analogAxis = this.analogPane.YAxis;
                analogAxis.Type = AxisType.Linear;
                analogAxis.Title.Text = "Temperatur [°C] / Durchfluß [l/min]";
                analogAxis.Scale.FontSpec.Size = fontSize;
                analogAxis.Title.FontSpec.Size = fontSize;
                // enabled is false, so the analog grid starts hidden, matching analogGridVisible.
                // AnalogGridVisible can switch it on later.
                analogAxis.MajorGrid.IsVisible = enabled;
                analogAxis.MajorGrid.DashOn = 5;
                analogAxis.MajorGrid.DashOff = 2;
                analogAxis.MinorGrid.IsVisible = enabled;
                analogAxis.MinorGrid.DashOn = 5;
                analogAxis.MinorGrid.DashOff = 2;
                analogAxis.MajorTic.IsOpposite = false;
                analogAxis.MinorTic.IsOpposite = false;
                analogAxis.MajorTic.Size = 3;
                analogAxis.MinorTic.Size = 1;

                // das ist der untere grau/blaue Bereich für die digitalen Ausgänge
                digitalAxis = this.digitalPane.YAxis;
                digitalAxis.IsVisible = true;
                // A text axis places the nth label at ordinal value n, so labels 1L, 1H, ..., 16L,
                // 16H occupy values 1 to 32. Min 0 and Max 33 leave one step of space below 1L and
                // above 16H.
                digitalAxis.Type = AxisType.Text;
                List<string> textLabels = new List<string>();
                // Two labels per output, L then H, for outputs 1 to 16, giving 32 labels.
                for (int i = 0; i < 16; i++)
                {
                    textLabels.Add((i + 1).ToString() + "L");
                    textLabels.Add((i + 1).ToString() + "H");
                }
                digitalAxis.Scale.TextLabels = textLabels.ToArray();
                digitalAxis.Scale.FontSpec.FontColor = Color.Black;
                digitalAxis.Title.FontSpec.FontColor = Color.Black;
                digitalAxis.Title.Text = "Ausgänge";
                digitalAxis.MajorTic.IsOpposite = false;
                digitalAxis.MajorGrid.IsVisible = false;
                digitalAxis.Scale.Align = AlignP.Inside;
                digitalAxis.Scale.MaxAuto = false;
                digitalAxis.Scale.MinAuto = false;
                digitalAxis.Scale.FormatAuto = true;
                digitalAxis.Scale.Min = 0;
                digitalAxis.Scale.Max = 33;
                digitalAxis.MinorTic.IsOpposite = false;
                digitalAxis.Scale.FontSpec.Size = fontSize;
                digitalAxis.Title.FontSpec.Size = fontSize;
                digitalAxis.MajorGrid.IsVisible = enabled;
                digitalAxis.MinorGrid.IsVisible = enabled;
                digitalAxis.MajorTic.IsOpposite = false;
                digitalAxis.MinorTic.IsOpposite = false;
                digitalAxis.MajorTic.Size = 3;
                digitalAxis.MinorTic.Size = 1;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.PrepareAxis :" + ex.Message);
            }
        }

        /// <summary>
        /// Builds the cursor as two hidden two-point yellow lines, one per pane, tagged
        /// CurveType.Cursor so the mouse handlers can tell them apart. The points start at (0,0)
        /// and get real positions from ShowCursor and the drag handler. IsOverrideOrdinal makes the
        /// digital line use its Y values as plotted values on the text axis instead of point
        /// indices.
        /// </summary>
        protected void PrepareCursor()
        {
            try
            {
                cursorAnalogPPL = new PointPairList();
                cursorAnalogPPL.Add(new PointPair(0, 0));
                cursorAnalogPPL.Add(new PointPair(0, 0));
                cursorLineAnalog = new LineItem("X-Cursor", this.cursorAnalogPPL, Color.Yellow, SymbolType.None);
                cursorLineAnalog.Tag = CurveType.Cursor;
                cursorLineAnalog.Line.Width = 1f;
                cursorLineAnalog.IsVisible = false;
                cursorLineAnalog.IsOverrideOrdinal = true;
                analogPane.CurveList.Add(cursorLineAnalog);

                cursorDigitalPPL = new PointPairList();
                cursorDigitalPPL.Add(new PointPair(0, 0));
                cursorDigitalPPL.Add(new PointPair(0, 0));
                cursorLineDigital = new LineItem("X-Cursor", this.cursorDigitalPPL, Color.Yellow, SymbolType.None);
                cursorLineDigital.Tag = CurveType.Cursor;
                cursorLineDigital.Line.Width = 1f;
                cursorLineDigital.IsVisible = false;
                cursorLineDigital.IsOverrideOrdinal = true;
                digitalPane.CurveList.Add(cursorLineDigital);

            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.PrepareCursor :" + ex.Message);
            }

        }
       
        /// <summary>
        /// Takes the next palette colour and adds the flow curve to the analog pane next to the
        /// temperature curves. The post-increment advances the shared index so no later curve in
        /// this pass reuses the colour.
        /// </summary>
        protected void PrepareFlowCurve()
        {
            try
            {
                this.flow = new FlowCurve("Durchfluss", colorCollection[colorPointer++], this);
                this.analogPane.CurveList.Add(flow.LineItem);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.PrepareFlowCurve :" + ex.Message);
            }
        }

        /// <summary>
        /// Creates outputs A1 to A16, passing the output number i to each IOCurve, and adds their
        /// lines to the digital pane. Assigning through the indexer replaces any entry with the
        /// same key instead of throwing.
        /// </summary>
        protected void PrepareIoCurves()
        {
            try
            {
                string curveName = "";
                for (int i = 1; i <= 16; i++)
                {
                    curveName = "A" + i.ToString();
                    output[curveName] = new IOCurve(curveName, i, this, colorCollection[colorPointer++]);
                    this.digitalPane.CurveList.Add(output[curveName].LineItem);
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.PrepareIoCurves :" + ex.Message);
            }
        }

        /// <summary>
        /// Creates 22 temperature curves in a fixed order (T1 to T16, Ts1 to Ts3, then TVL, TRL and
        /// DT), each with the next palette colour. Starting from colorPointer 1 they use indices 1
        /// to 22. The palette has 35 entries, so a start above 13 would run past its end, and the
        /// catch would stop the remaining curves.
        /// </summary>
        protected void PrepareTemperatureCurves()
        {
            try
            {
                string curveName = "";
                int i = 1;
                for (i = 1; i <= 16; i++)
                {
                    curveName = "T" + i.ToString();
                    temperature[curveName] = new TemperatureCurve(curveName, colorCollection[colorPointer++], this);
                    this.analogPane.CurveList.Add(temperature[curveName].LineItem);
                }

                for (i = 1; i <= 3; i++)
                {
                    curveName = "Ts" + i.ToString();
                    temperature[curveName] = new TemperatureCurve(curveName, colorCollection[colorPointer++], this);
                    this.analogPane.CurveList.Add(temperature[curveName].LineItem);

                }
                curveName = "TVL";
                temperature[curveName] = new TemperatureCurve(curveName, colorCollection[colorPointer++], this);
                this.analogPane.CurveList.Add(temperature[curveName].LineItem);

                curveName = "TRL";
                temperature[curveName] = new TemperatureCurve(curveName, colorCollection[colorPointer++], this);
                this.analogPane.CurveList.Add(temperature[curveName].LineItem);

                curveName = "DT";
                temperature[curveName] = new TemperatureCurve(curveName, colorCollection[colorPointer++], this);
                this.analogPane.CurveList.Add(temperature[curveName].LineItem);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.PrepareTemperatureCurves :" + ex.Message);
            }
        }

        /// <summary>
        /// Creates the same curves with the same colours as PrepareTemperatureCurves, but also
        /// hands cymeroDataSet and is24hData to each TemperatureCurve. Both fields must therefore
        /// be set before it runs, as the data-set constructor does.
        /// </summary>
        protected void PrepareTemperatureCurvesDs()
        {
            try
            {
                string curveName = "";
                int i = 1;
                for (i = 1; i <= 16; i++)
                {
                    curveName = "T" + i.ToString();
                    temperature[curveName] = new TemperatureCurve(curveName, colorCollection[colorPointer++], this, this.cymeroDataSet, this.is24hData);
                    this.analogPane.CurveList.Add(temperature[curveName].LineItem);
                }

                for (i = 1; i <= 3; i++)
                {
                    curveName = "Ts" + i.ToString();
                    temperature[curveName] = new TemperatureCurve(curveName, colorCollection[colorPointer++], this, this.cymeroDataSet, this.is24hData);
                    this.analogPane.CurveList.Add(temperature[curveName].LineItem);

                }
                curveName = "TVL";
                temperature[curveName] = new TemperatureCurve(curveName, colorCollection[colorPointer++], this, this.cymeroDataSet, this.is24hData); 
                this.analogPane.CurveList.Add(temperature[curveName].LineItem);

                curveName = "TRL";
                temperature[curveName] = new TemperatureCurve(curveName, colorCollection[colorPointer++], this, this.cymeroDataSet, this.is24hData);
                this.analogPane.CurveList.Add(temperature[curveName].LineItem);

                curveName = "DT";
                temperature[curveName] = new TemperatureCurve(curveName, colorCollection[colorPointer++], this, this.cymeroDataSet, this.is24hData);
                this.analogPane.CurveList.Add(temperature[curveName].LineItem);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.PrepareTemperatureCurves :" + ex.Message);
            }
        }
       
        /// <summary>
        /// Shows or hides both the major and minor grids of the analog Y axis and redraws. The
        /// AnalogGridVisible setter calls it only when the value actually changes.
        /// </summary>
        protected void SetAnalogGridVisible(bool visible)
        {
            try
            {
                analogPane.YAxis.MajorGrid.IsVisible = visible;
                analogPane.YAxis.MinorGrid.IsVisible = visible;

                Refresh();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.SetAnalogGridVisible :" + ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds the palette from scratch with 35 colours, in the fixed order that decides which
        /// curve gets which colour. colorPointer is not reset here.
        /// </summary>
        protected void SetColorCollection()
        {
            try
            {
                colorCollection = new List<Color>();
                colorCollection.Add(Color.Red);
                colorCollection.Add(Color.Blue);
                colorCollection.Add(Color.Lime);
                colorCollection.Add(Color.FromArgb(255, 128, 0));
                colorCollection.Add(Color.Cyan);
                colorCollection.Add(Color.Fuchsia);
                colorCollection.Add(Color.FromArgb(255, 192, 192));
                colorCollection.Add(Color.FromArgb(192, 192, 255));
                colorCollection.Add(Color.FromArgb(192, 255, 192));
                colorCollection.Add(Color.FromArgb(255, 224, 192));
                colorCollection.Add(Color.FromArgb(255, 255, 192));
                colorCollection.Add(Color.FromArgb(192, 255, 255));
                colorCollection.Add(Color.FromArgb(255, 192, 255));
                colorCollection.Add(Color.FromArgb(128, 64, 0));
                colorCollection.Add(Color.Olive);
                colorCollection.Add(Color.Green);
                colorCollection.Add(Color.Teal);
                colorCollection.Add(Color.Navy);
                colorCollection.Add(Color.FromArgb(255, 128, 128));
                colorCollection.Add(Color.FromArgb(192, 0, 0));
                colorCollection.Add(Color.FromArgb(255, 192, 128));
                colorCollection.Add(Color.FromArgb(192, 64, 0));
                colorCollection.Add(Color.FromArgb(128, 64, 64));
                colorCollection.Add(Color.FromArgb(255, 255, 128));
                colorCollection.Add(Color.FromArgb(192, 192, 0));
                colorCollection.Add(Color.FromArgb(128, 255, 128));
                colorCollection.Add(Color.FromArgb(0, 192, 0));
                colorCollection.Add(Color.FromArgb(128, 255, 255));
                colorCollection.Add(Color.FromArgb(0, 192, 192));
                colorCollection.Add(Color.FromArgb(0, 64, 64));
                colorCollection.Add(Color.FromArgb(128, 128, 255));
                colorCollection.Add(Color.FromArgb(0, 0, 192));
                colorCollection.Add(Color.FromArgb(255, 128, 255));
                colorCollection.Add(Color.FromArgb(192, 0, 192));
                colorCollection.Add(Color.FromArgb(64, 0, 64));
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.SetColorCollection :" + ex.Message);
            }
        }
        /// <summary>
        /// Shows or hides both grids of the digital Y axis and redraws. The DigitalGridVisible
        /// setter calls it only on a change.
        /// </summary>
        protected void SetDigitalGridVisible(bool visible)
        {
            try
            {
                digitalPane.YAxis.MajorGrid.IsVisible = visible;
                digitalPane.YAxis.MinorGrid.IsVisible = visible;

                Refresh();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.SetDigitalGridVisible :" + ex.Message);
            }
        }
        /// <summary>
        /// Recomputes the chart after data changes. For each pane it thins every curve with
        /// OptimizeLineItem, then resets the pane's X limits through SetXLimits if the pane has no
        /// zoom history, and finally lets ZedGraph recompute scales. The progress form is created
        /// on every call but only shown when ShowProgress is set, and DoEvents keeps the UI
        /// responsive during long runs.
        /// </summary>
        public override void AxisChange()
        {
            try
            {
                FormProgress progress = new FormProgress();
                progress.Text += " - Diagramm optimieren";
                foreach (GraphPane pane in this.MasterPane.PaneList)
                {
                    if (ShowProgress)
                    {
                        progress.pbMain.Value = 0;
                        progress.pbMain.Maximum = pane.CurveList.Count;
                        progress.pbMain.ForeColor = Color.Orange;
                        progress.Show();
                        Application.DoEvents();
                    }
                    // Every entry in CurveList is cast to LineItem. The cursor lines are included,
                    // but with two points they are too short for OptimizeLineItem to change.
                    foreach (LineItem curve in pane.CurveList)
                    {
                        OptimizeLineItem(curve);
                        progress.pbMain.Value += 1;
                        Application.DoEvents();
                    }
                    // SetXLimits itself loops over all panes and skips zoomed ones, so it can run
                    // once per unzoomed pane with the same effect.
                    if (pane.ZoomStack.Count == 0)
                    {
                        SetXLimits();
                    }
                }
                base.AxisChange();
                progress.Close();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.AxisChange :" + ex.Message);
            }
        }

        /// <summary>
        /// Forward variant of the point thinning: it removes each point whose left and right
        /// neighbours share its Y. After a removal it steps back one index so the point that moved
        /// into ix is checked too. For example, Y values 1,1,1,1,2 shrink to 1,1,2;
        /// DataSourcePointList sources are left alone.
        /// </summary>
        private static void OptimizeLineItem_RichtigLangsam(LineItem li)
        {
            if (li.Points is DataSourcePointList)
                return;
            for (int ix = 1; ix < li.Points.Count - 1; ix++)
            {
                PointPair ppThis = li.Points[ix];
                PointPair ppLeft = li.Points[ix - 1];
                PointPair ppRight = li.Points[ix + 1];

                if (ppLeft.Y == ppThis.Y && ppRight.Y == ppThis.Y)
                {
                    li.RemovePoint(ix);
                    ix--;
                }
            }
        }

        /// <summary>
        /// Thins a step curve by walking from the second-to-last point down to index 3, removing
        /// each point whose neighbours on both sides share its Y. Walking backwards keeps the
        /// indices still to visit valid after a removal. For example, Y values 0,5,5,5,5,5,7 lose
        /// index 4 and then index 3, giving 0,5,5,5,7. Indices 0, 1, 2 and the last point are never
        /// removed.
        /// </summary>
        private static void OptimizeLineItem(LineItem li)
        {
            int ix2 = li.Points.Count - 2;

            while (ix2 > 2)
            {
                // A DataSourcePointList is left untouched, but the loop still counts down through
                // it.
                if (li.Points is DataSourcePointList)
                {
                }
                else
                {
                    PointPair ppThis = li.Points[ix2];
                    PointPair ppLeft = li.Points[ix2 - 1];
                    PointPair ppRight = li.Points[ix2 + 1];
                    if (ppLeft.Y == ppThis.Y && ppRight.Y == ppThis.Y)
                    {
                        li.RemovePoint(ix2);
                    }
                }
                ix2--;
            }
        }



        /// <summary>
        /// Empties every temperature, output and flow curve and resets the time window to its
        /// inverted start values, so the next data can widen it again. It then recomputes the axes
        /// and redraws.
        /// </summary>
        public void Clear()
        {
            try
            {
                // das löscht die Graphendaten

                Dictionary<string, TemperatureCurve>.ValueCollection ct = this.Temperature.Values;
                foreach (TemperatureCurve t in ct)
                {
                    t.Clear();
                }

                Dictionary<string, IOCurve>.ValueCollection co = this.output.Values;
                foreach (IOCurve o in co)
                {
                    o.Clear();
                }

                flow.Clear();

                this.minTime = new XDate(DateTime.Now);
                minTime.AddDays(5);
                this.maxTime = new XDate(new DateTime(2000, 01, 01));

                this.AxisChange();
                this.Refresh();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.Clear :" + ex.Message);
            }
        }

        /// <summary>
        /// Wraps the base redraw so drawing errors are reported instead of propagating to the
        /// caller.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                base.Refresh();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.Refresh :" + ex.Message);
            }
        }

        /// <summary>
        /// Sets the X range of every unzoomed pane to the data window and uses the same values as
        /// the horizontal scroll range; zoomed panes keep their range. With IsAutoScrollRange off,
        /// this is the only place in the class that sets ScrollMinX and ScrollMaxX.
        /// </summary>
        public void SetXLimits()
        {
            try
            {
                foreach (GraphPane pane in this.MasterPane.PaneList)
                {
                    if (!pane.IsZoomed)
                    {
                        pane.XAxis.Scale.Max = (double)(new XDate(this.maxTime));
                        pane.XAxis.Scale.Min = (double)(new XDate(this.minTime));
                        base.ScrollMinX = pane.XAxis.Scale.Min;
                        base.ScrollMaxX = pane.XAxis.Scale.Max;
                    }
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.SetXLimits :" + ex.Message);
            }
        }

        /// <summary>
        /// Cuts all data curves back to minDate and makes minDate the new start of the time window.
        /// It bypasses the MinTime setter, which would only accept an earlier value.
        /// DataSourcePointList sources, empty curves and the two cursor lines are skipped, and for
        /// every other curve the last removed point is kept as newFirst so the value that held at
        /// minDate is not lost.
        /// </summary>
        public void Trimm(DateTime minDate, DateTime maxDate)
        {
            try
            {
                XDate xMin = new XDate(minDate);

                minTime = minDate;

                PointPair newFirst = null;

                CymeroCurve oc;
                foreach (GraphPane pane in this.MasterPane.PaneList)
                {
                    foreach (LineItem curve in pane.CurveList)
                    {
                        if (curve.Points is DataSourcePointList)
                        {
                            continue;
                        }
                        if (curve == cursorLineAnalog || curve == cursorLineDigital)
                        {
                            continue;
                        }
                       

                        if (curve.Points.Count == 0)
                            continue;
                        newFirst = null;

                        // curve[0] is read again on each pass. The Count check after each removal
                        // stops the loop before an empty list would be indexed.
                        while (curve[0].X < xMin.XLDate)
                        {
                            newFirst = curve.Points[0];
                            curve.RemovePoint(0);

                            if (curve.Points.Count == 0)
                                break;
                        }

                        // Three cases. If all points were older, the last one is put back as the
                        // only point. If the first kept point has the same Y, it is moved back
                        // onto newFirst's X; otherwise newFirst is moved to minDate and inserted
                        // in front. For example, points at days 1, 2, 3 with Y 0, 1, 1 trimmed at
                        // 2.5 lose days 1 and 2, and the remaining (3,1) becomes (2,1).
                        if (newFirst != null)
                        {
                            if (curve.Points.Count == 0)
                            {
                                curve.AddPoint(newFirst);
                            }
                            else if (curve[0].Y == newFirst.Y)
                            {
                                curve[0].X = newFirst.X;
                                curve[0].Y = newFirst.Y;
                            }
                            else
                            {
                                // The insert goes through the Ppl of the owning curve found by
                                // FindCurve, not through the LineItem.
                                oc = FindCurve(curve);
                                // Assigning the XDate stores its day number as the point's X.
                                newFirst.X = xMin;
                                oc.Ppl.Insert(0, newFirst);
                            }
                        }
    
                    }
                }
                // Thins the trimmed curves and resets the X limits of unzoomed panes to the new
                // window.
                AxisChange();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.Trimm :" + ex.Message);
            }
        }

        /// <summary>
        /// Maps a LineItem back to the object that owns it by reference comparison: the flow curve
        /// first, then outputs A1 to A16 by key, then each temperature curve. It returns null when
        /// nothing matches, for example for a cursor line. If output no longer holds all sixteen
        /// keys, the lookup throws and the catch returns null.
        /// </summary>
        private CymeroCurve FindCurve(LineItem li)
        {
            try
            {
                if (this.flow.LineItem == li)
                {
                    return flow as CymeroCurve;
                }
                string curveName = "";
                for (int i = 1; i <= 16; i++)
                {
                    curveName = "A" + i.ToString();
                    if (output[curveName].LineItem == li)
                    {
                        return output[curveName] as CymeroCurve;
                    }
                }

                Dictionary<string, TemperatureCurve>.ValueCollection ct = this.Temperature.Values;
                foreach (TemperatureCurve t in ct)
                {
                    if (t.LineItem == li)
                    {
                        return t as CymeroCurve;
                    }
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoChart.FindCurve :" + ex.Message);
            }
            return null;
        }
        #endregion
        #endregion

        #region public Properties
        #region
        /// <summary>
        /// Its setter changes the grid only when the value differs from the stored one, so repeated
        /// assignments cause no redraw.
        /// </summary>
        public bool AnalogGridVisible
        {
            get
            {
                return analogGridVisible;
            }
            set
            {
                try
                {
                    if (analogGridVisible != value)
                    {
                        analogGridVisible = value;
                        SetAnalogGridVisible(value);
                    }
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoChart.set.AnalogGridVisible :" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Setting it only replaces the field. The pane in MasterPane.PaneList and the axes
        /// captured in PrepareAxis stay as they were.
        /// </summary>
        public GraphPane AnalogPane
        {
            get
            {
                return analogPane;
            }
            set
            {
                try
                {
                    if (analogPane != value)
                    {
                        analogPane = value;
                    }
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoChart.set.AnalogPane :" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Setting a different colour refills the plot area of both panes. No redraw is triggered
        /// here, so the change shows at the next refresh.
        /// </summary>
        public Color ChartColor
        {
            get
            {
                return chartColor;
            }
            set
            {
                try
                {
                    if (chartColor != value)
                    {
                        chartColor = value;
                        foreach (GraphPane pane in this.MasterPane.PaneList)
                        {
                            pane.Chart.Fill = new Fill(chartColor);
                        }
                    }
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoChart.set.ChartColor :" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Like AnalogGridVisible, it calls SetDigitalGridVisible only when the value actually
        /// changes.
        /// </summary>
        public bool DigitalGridVisible
        {
            get
            {
                return digitalGridVisible;
            }
            set
            {
                try
                {
                    if (digitalGridVisible != value)
                    {
                        digitalGridVisible = value;
                        SetDigitalGridVisible(value);
                    }
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoChart.set.DigitalGridVisible :" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Setting it only replaces the field. The pane in MasterPane.PaneList and digitalAxis stay
        /// as they were.
        /// </summary>
        public GraphPane DigitalPane
        {
            get
            {
                return digitalPane;
            }
            set
            {
                try
                {
                    if (digitalPane != value)
                    {
                        digitalPane = value;
                    }
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoChart.set.DigitalPane :" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Setting it only replaces the field. The old flow curve's LineItem stays in analogPane's
        /// CurveList.
        /// </summary>
        public FlowCurve Flow
        {
            get
            {
                return flow;
            }
            set
            {
                try
                {
                    if (flow != value)
                    {
                        flow = value;
                    }
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoChart.set.Flow :" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Changing it after construction does not rebuild the temperature curves, which received
        /// the value in PrepareTemperatureCurvesDs.
        /// </summary>
        public bool Is24hData
        {
            get
            {
                return is24hData;
            }
            set
            {
                try
                {
                    if (is24hData != value)
                    {
                        is24hData = value;
                    }
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoChart.set.Is24hData :" + ex.Message);
                }
            }
        }

        /// <summary>
        /// The setter only raises maxTime and ignores any value that is not later than the current
        /// one. Callers can therefore report every sample's timestamp and end up with the overall
        /// end; feeding 5, then 3, then 8 leaves maxTime at 8.
        /// </summary>
        public DateTime MaxTime
        {
            get
            {
                return maxTime;
            }
            set
            {
                try
                {
                    if (maxTime < value)
                    {
                        maxTime = value;
                    }
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoChart.set.MaxTime :" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Mirrors MaxTime: only values earlier than the current minTime are taken. Feeding 5, then
        /// 3, then 8, all earlier than the start value, ends at 3.
        /// </summary>
        public DateTime MinTime
        {
            get
            {
                return minTime;
            }
            set
            {
                try
                {
                    if (minTime > value)
                    {
                        minTime = value;
                    }
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoChart.set.MinTime :" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Setting it only replaces the dictionary. The curves already in digitalPane stay, and
        /// FindCurve then searches the new dictionary.
        /// </summary>
        public Dictionary<string, IOCurve> Output
        {
            get
            {
                return output;
            }
            set
            {
                try
                {
                    if (output != value)
                    {
                        output = value;
                    }
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoChart.set.Output :" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads and writes the visibility of both cursor lines, with reading based on the analog
        /// line only. Turning it on places the cursor in the middle of the current time range and
        /// stretches both lines over the current Y ranges; for example, a range from day 10 to day
        /// 14 puts it at day 12. Turning it off leaves the points where they are.
        /// </summary>
        public bool ShowCursor
        {
            get
            {
                return this.cursorLineAnalog.IsVisible;
            }
            set
            {
                try
                {
                    this.cursorLineAnalog.IsVisible = value;
                    this.cursorLineDigital.IsVisible = value;

                    if (value)
                    {
                        XDate hit = new XDate(
                            this.timeAxis.Scale.Min +
                           (this.timeAxis.Scale.Max - this.timeAxis.Scale.Min) / 2);
                        
                        cursorAnalogPPL[0].X = hit;
                        cursorAnalogPPL[0].Y = this.analogAxis.Scale.Min;
                        cursorAnalogPPL[1].X = hit;
                        cursorAnalogPPL[1].Y = this.analogAxis.Scale.Max;

                        cursorDigitalPPL[0].X = hit;
                        cursorDigitalPPL[0].Y = this.digitalAxis.Scale.Min;
                        cursorDigitalPPL[1].X = hit;
                        cursorDigitalPPL[1].Y = this.digitalAxis.Scale.Max;
                    }


                    // Calls the base redraw directly, so any error lands in this setter's own
                    // catch.
                    base.Refresh();

                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoChart.set.ShowCursor :" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Read by AxisChange to decide whether the progress form is shown.
        /// </summary>
        public bool ShowProgress
        {
            get
            {
                return showProgress;
            }
            set
            {
                try
                {
                    if (showProgress != value)
                    {
                        showProgress = value;
                    }
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoChart.set.ShowProgress :" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Setting it only replaces the dictionary. The curves already added to analogPane stay in
        /// its CurveList.
        /// </summary>
        public Dictionary<string, TemperatureCurve> Temperature
        {
            get
            {
                return temperature;
            }
            set
            {
                try
                {

                    if (temperature != value)
                    {
                        temperature = value;
                    }
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoChart.set.Temperature :" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Acts on base.GraphPane, the first pane, which is analogPane, whose X title the
        /// constructors hide. The visible date title belongs to digitalPane.
        /// </summary>
        public string XAxisTitle
        {
            get
            {
                return base.GraphPane.XAxis.Title.Text;
            }
            set
            {
                try
                {
                    base.GraphPane.XAxis.Title.Text = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoChart.set.XAxisTitle :" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Also acts on analogPane, so it renames the analog Y axis titled in PrepareAxis.
        /// </summary>
        public string YAxisTitle
        {
            get
            {
                return base.GraphPane.YAxis.Title.Text;
            }
            set
            {
                try
                {
                    base.GraphPane.YAxis.Title.Text = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoChart.set.YAxisTitle :" + ex.Message);
                }
            }
        }
        #endregion
        #endregion
    }
}
