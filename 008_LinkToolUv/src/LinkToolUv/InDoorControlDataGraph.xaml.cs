/*
 * Plots the control history of one indoor unit in nine charts. Requested capacity is drawn as a
 * plain line, while the six actual-run modes, the fan step and the run state are drawn as step
 * lines. The constructor picks the first checked unit and binds each series to a point list. In
 * file-reference mode it then feeds every record through IduPlot, using the record index as X. In
 * communication mode, each SetPlotCOM call appends one record at the minutes elapsed since start.
 * ActualMinMax sets axis limits, HorizontalAxisChange keeps all X axes zoomed together, and the
 * search-marker methods work with a history bar window shared through CmnInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DataFrames;
using OxyPlot;
using OxyPlot.Wpf;

namespace LinkToolUv
{
    /// <summary>
    /// InDoorControlDataGraph.xaml の相互作用ロジック
    /// 選択された室内機1台の制御データ（要求能力、実運転モード、ファンモード、運転）を表示する
    /// </summary>
    public partial class InDoorControlDataGraph : System.Windows.Window
    {
        /// <summary>
        /// Static flag that is true from the end of the constructor until Window_Closed, readable
        /// without an instance of this window.
        /// </summary>
        public static bool f_InDoorControlDataGraphViewing = false;
        CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        public double Y_CAPA_Min;
        public double Y_CAPA_Max;
        public double X_Min;
        public double X_Max;

        /// <summary>
        /// Zero-based index of the chosen indoor unit checkbox; it stays -1 when none is checked,
        /// and then no file records are plotted.
        /// </summary>
        public int IndoorSelectedNo = -1;

        // 要求能力は1レコード1点、モード線は1レコード2点（前の値、今の値）の階段状
        public List<DataPoint> CapaPoints = new List<DataPoint>();
        public List<DataPoint> Points_cool = new List<DataPoint>();
        public List<DataPoint> Points_heat = new List<DataPoint>();
        public List<DataPoint> Points_dry = new List<DataPoint>();
        public List<DataPoint> Points_autocool = new List<DataPoint>();
        public List<DataPoint> Points_autoheat = new List<DataPoint>();
        public List<DataPoint> Points_fan = new List<DataPoint>();
        public List<DataPoint> Points_bottom = new List<DataPoint>();
        public List<DataPoint> Points_fanmode = new List<DataPoint>();
        public List<DataPoint> Points_bottom2 = new List<DataPoint>();
        public List<DataPoint> Points_ope = new List<DataPoint>();
        public int Unit_select = 60;

        /// <summary>
        /// True while this window holds the shared history bar opened by DataSearch_Click;
        /// Window_Closed closes the bar only in that case.
        /// </summary>
        public bool G_His = false;
        /// <summary>
        /// When true, a vertical search line is drawn at X_Search on the capacity chart and the
        /// search label shows the selected record's values.
        /// </summary>
        public bool f_MenuCheck = false;
        /// <summary>
        /// X of the search marker, set by Plot_Value_MaxMinSearch.
        /// </summary>
        public double X_Search = 0;

        public int Y_set = 0;
        public int RecordNo_1 = 1;
        public int RecordNo_2 = 500;

        public bool f_Range = false;

        // ファンモード表示（ja, en）の段階：0～6
        private static readonly string[][] FanModeNames = {
            new[] { "停止", "Stop" }, new[] { "微風", "LL" }, new[] { "弱風", "L" }, new[] { "弱風 +", "L +" },
            new[] { "強風", "H" }, new[] { "強風 +", "H +" }, new[] { "急風", "HH" } };

        private List<Plot> Plots;
        /// <summary>
        /// Plots[i] and X_Axes[i] belong to the same chart; HorizontalAxisChange relies on that
        /// pairing.
        /// </summary>
        private List<Axis> X_Axes;

        public InDoorControlDataGraph()
        {
            InitializeComponent();

            // 選択された室内機を取得
            for (int _i = 0; _i < m_cmnInfo._InDoorData.InDoorUnitCheckBox.Count; _i++)
            {
                // IsChecked is nullable, so only an explicit true selects, and the first checked
                // box wins.
                if (m_cmnInfo._InDoorData.InDoorUnitCheckBox[_i].IsChecked == true)
                {
                    IndoorSelectedNo = _i;
                    break;
                }
            }

            Plots = new List<Plot> { Plot_Capa, Plot_Cool, Plot_Heat, Plot_Dry, Plot_AutoCool, Plot_AutoHeat, Plot_Fan, Plot_FanMode, Plot_Ope };
            // Each chart's bottom axis; First throws if a chart has none.
            X_Axes = Plots.Select(_Plot => _Plot.Axes.First(_Axis => _Axis.Position == OxyPlot.Axes.AxisPosition.Bottom)).ToList();

            // The lists are bound by reference, so points later added by IduPlot appear after the
            // next InvalidatePlot without rebinding.
            Line_Capa.ItemsSource = CapaPoints;
            Line_Cool.ItemsSource = Points_cool;
            Line_Heat.ItemsSource = Points_heat;
            Line_Dry.ItemsSource = Points_dry;
            Line_AutoCool.ItemsSource = Points_autocool;
            Line_AutoHeat.ItemsSource = Points_autoheat;
            Line_Fan.ItemsSource = Points_fan;
            Line_Bottom.ItemsSource = Points_bottom;
            Line_FanMode.ItemsSource = Points_fanmode;
            Line_Bottom2.ItemsSource = Points_bottom2;
            Line_Ope.ItemsSource = Points_ope;

            // ファイル参照時の処理
            if ((0 <= IndoorSelectedNo) && (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference))
            {
                for (int _i = 0; _i < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; _i++)
                {
                    // The record index doubles as the X value, so in the file view the horizontal
                    // axis counts records rather than time.
                    IduPlot(_i, _i);
                }
            }
            RecordNo_2 = m_cmnInfo._SystemConfigPage.UnitDataSet.Count;

            // ON/OFFとファンモードの目盛
            foreach (Plot _Plot in Plots.Skip(1))
            {
                // Skip(1) leaves the capacity chart with numeric labels. Only exact 0 and 1 get
                // OFF and ON; every other tick, such as 0.5, gets empty text.
                _Plot.Axes.First(_Axis => _Axis.Position == OxyPlot.Axes.AxisPosition.Left).LabelFormatter =
                    (_Plot == Plot_FanMode) ? FanModeLabel : (y => y == 0d ? "OFF" : y == 1d ? "ON" : "");
            }

            // グラフ描画
            foreach (Plot _Plot in Plots)
            {
                _Plot.InvalidatePlot(true);
                // Right-button actions are removed and a left drag pans, replacing the library's
                // default left-button action.
                _Plot.ActualController.UnbindMouseDown(OxyMouseButton.Right);
                _Plot.ActualController.BindMouseDown(OxyMouseButton.Left, OxyPlot.PlotCommands.PanAt);
            }

            f_InDoorControlDataGraphViewing = true;

            Y_Capa.InternalAxis.AxisChanged += VerticalAxisChange;

            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
            {
                // Record search is not offered while communicating live.
                DataSearch_1.IsEnabled = false;
            }
        }

        private static string FanModeLabel(double y)
        {
            // Only whole numbers 0 to 6 get a label, taken from the English column: y = 4 gives H,
            // while 4.5 or 7 give empty text.
            return ((y == Math.Floor(y)) && (0 <= y) && (y < FanModeNames.Length)) ? FanModeNames[(int)y][1] : "";
        }

        // 縦軸変更時
        private void VerticalAxisChange(object sender, OxyPlot.Axes.AxisChangedEventArgs e)
        {
            // Detached while the search line is rebuilt, so an axis change raised by the redraw
            // does not call this handler again.
            Y_Capa.InternalAxis.AxisChanged -= VerticalAxisChange;

            if (f_MenuCheck)
            {
                List<DataPoint> _Points = new List<DataPoint>();
                // Two points at the same X, spanning the visible Y range, draw a full-height
                // marker; this is why it is rebuilt whenever the vertical axis changes.
                _Points.Add(new DataPoint(X_Search, Y_Capa.InternalAxis.ActualMaximum));
                _Points.Add(new DataPoint(X_Search, Y_Capa.InternalAxis.ActualMinimum));
                Line_Capa_search.ItemsSource = _Points;
                Plot_Capa.InvalidatePlot(true);
            }
            else
            {
                Line_Capa_search.ItemsSource = null;
            }

            Y_Capa.InternalAxis.AxisChanged += VerticalAxisChange;
        }

        //--------------------------------------------------
        // 終了時処理
        //--------------------------------------------------
        private void Window_Closed(object sender, EventArgs e)
        {
            // Marks this graph closed; the OK button on the indoor data window is re-enabled only
            // when the other graph's flag is also set.
            m_cmnInfo._InDoorData.F_InDoorGraph2 = true;
            if (m_cmnInfo._InDoorData.F_InDoorGraph1 && m_cmnInfo._InDoorData.F_InDoorGraph2)
            {
                m_cmnInfo._InDoorData.OK_BTN.IsEnabled = true;
            }
            f_InDoorControlDataGraphViewing = false;
            if (!InDoorCycleDataGraph.f_InDoorCycleDataGraphViewing)
            {
                // The main window's indoor data flag is set only when the cycle-data graph is
                // closed too.
                m_cmnInfo._MainLinkToolUvWindow.f_InDoorData = true;
            }
            if (m_cmnInfo._HistoryBar_Graph != null && G_His) m_cmnInfo._HistoryBar_Graph.Close();
            G_His = false;
            f_MenuCheck = false;
        }

        // 1レコード分の点を追加する（DataNum：レコード、ts：横軸の値）
        public void IduPlot(int DataNum, double ts)
        {
            // Unit numbers are 1-based, hence IndoorSelectedNo + 1.
            InDoorUnitClass _data = m_cmnInfo._SystemConfigPage.UnitDataSet[DataNum].InDoorData_get(IndoorSelectedNo + 1);

            // 要求能力
            double _val = 0;
            // A missing value or text that does not parse is plotted as 0, so the capacity line
            // gets exactly one point per record.
            if ((_data.RequirementCapa == null) || !double.TryParse(_data.REQUIRMENTCAPA_strval, out _val))
            {
                _val = 0;
            }
            CapaPoints.Add(new DataPoint(ts, _val));

            // 実運転モード 1:暖房 2:冷房 3:送風 4:ドライ 5:自動暖房 6:自動冷房
            double? Mode(int no) => (_data.RealRun == null) ? null : ((_data.RealRun == no) ? 1 : 0);
            // Mode(n) is 1 when RealRun equals n, 0 otherwise, and null when RealRun is missing.
            // For null, StepAdd repeats the previous level, so a gap in the data does not draw a
            // drop to OFF.
            StepAdd(Points_heat, ts, Mode(1));
            StepAdd(Points_cool, ts, Mode(2));
            StepAdd(Points_fan, ts, Mode(3));
            StepAdd(Points_dry, ts, Mode(4));
            StepAdd(Points_autoheat, ts, Mode(5));
            StepAdd(Points_autocool, ts, Mode(6));
            // Points_bottom and Points_bottom2 are constant zero lines, extended in step with the
            // mode and fan data.
            StepAdd(Points_bottom, ts, 0);

            // ファンモード、運転
            double? _fanmode = null;
            if (_data.Fan != null)
            {
                // FindIndex matches either the Japanese or the English name, so FAN_strval "H"
                // gives 4. Unknown text gives -1, which Math.Max turns into 0 (Stop).
                _fanmode = Math.Max(Array.FindIndex(FanModeNames, _names => _names.Contains(_data.FAN_strval)), 0);
            }
            StepAdd(Points_fanmode, ts, _fanmode);
            StepAdd(Points_bottom2, ts, 0);
            // When Run is null, the previous level is held.
            StepAdd(Points_ope, ts, _data.Run);
        }

        // 階段状の線：前の値で時刻tsまで伸ばしてから今の値（無効値なら前の値）へ
        private static void StepAdd(List<DataPoint> points, double ts, double? value)
        {
            // Example for one list: a first call at ts 0 with 1 adds (0,1). The next call at ts 1
            // with 0 adds (1,1) and then (1,0), giving a vertical edge at ts 1. A null at ts 2
            // adds (2,0) twice. A first call with null starts the line at 0.
            double _prev = (points.Count == 0) ? 0 : points[points.Count - 1].Y;
            if (points.Count != 0)
            {
                points.Add(new DataPoint(ts, _prev));
            }
            points.Add(new DataPoint(ts, value ?? _prev));
        }

        public void SetPlotCOM()
        {
            TimeSpan passTime = System.DateTime.Now - m_cmnInfo.StartTime;
            // Live mode reads record 0 of UnitDataSet and places it at the minutes since
            // StartTime; for example, 90 seconds gives X = 1.5.
            IduPlot(0, passTime.TotalSeconds / 60D);

            // While there are at most two capacity points, the default 0 to 2 ranges are used
            // instead of the data range.
            ActualMinMax(CapaPoints.Count <= 2);

            foreach (Plot _Plot in Plots)
            {
                _Plot.InvalidatePlot(true);
            }
        }

        // 縦軸目盛変更時
        private void Setting_Click(object sender, RoutedEventArgs e)
        {
            // f_Range keeps a second range dialog from opening; it is set before the modal dialog
            // is shown and is not cleared in this method.
            if (!f_Range)
            {
                Y_set = 0;
                f_Range = true;
                InDoorControlDataGraphRangeSetting _RangeSetting = new InDoorControlDataGraphRangeSetting();
                _RangeSetting.Owner = this;
                _RangeSetting.ShowDialog();
            }
        }

        private void DataSearch_Click(object sender, RoutedEventArgs e)
        {
            if (!G_His)
            {
                // One history bar is shared through CmnInfo, so it opens only when neither this
                // window nor the cycle-data graph already holds it.
                if ((m_cmnInfo._InDoorCycleDataGraph == null) || m_cmnInfo._InDoorCycleDataGraph.G_His == false)
                {
                    G_His = true;
                    m_cmnInfo._HistoryBar_Graph = new HistoryBar_Graph();
                    m_cmnInfo._HistoryBar_Graph.Owner = this;
                    m_cmnInfo._HistoryBar_Graph.Show();
                }
            }
        }

        // 要求能力の最大（最小）の横軸の値
        public double Plot_Value_MaxMinSearch()
        {
            // Without the history bar, the last X_Search is returned unchanged.
            if (G_His)
            {
                double Y_MaxSearch = double.MinValue, Y_MinSearch = double.MaxValue;

                X_Search = 0;
                // Strict comparisons keep the first of equal maxima or minima. With Y values 3, 5,
                // 5, 1 at X 0 to 3, Max checked gives X_Search = 1 and Min checked gives 3. With
                // neither checked, the result is 0.
                for (int _a = 0; _a < Line_Capa.Items.Count; _a++)
                {
                    DataPoint _Point = (DataPoint)Line_Capa.Items[_a];
                    if (Y_MaxSearch < _Point.Y)
                    {
                        Y_MaxSearch = _Point.Y;
                        if (m_cmnInfo._HistoryBar_Graph.Menu_Max.IsChecked) X_Search = _Point.X;
                    }
                    if (_Point.Y < Y_MinSearch)
                    {
                        Y_MinSearch = _Point.Y;
                        if (m_cmnInfo._HistoryBar_Graph.Menu_Min.IsChecked) X_Search = _Point.X;
                    }
                }
            }
            return X_Search;
        }

        public void Plot_DataSearch()
        {
            if (f_MenuCheck)
            {
                InDoorUnitClass _data = m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].InDoorData_get(IndoorSelectedNo + 1);
                // Values come from the record at SelectedId, not from the plotted points; line
                // breaks in the label are turned into spaces so the text stays on one line.
                SearchPoint_Capa.Content = Label_Capa.Content.ToString().Replace("\r", "").Replace("\n", " ") + "=" + _data.REQUIRMENTCAPA_strval
                    + "  " + _data.REAL_RUN + "  " + _data.FAN_strval + "  " + _data.RUN;
            }
            else
            {
                SearchPoint_Capa.Content = "";
            }
            // Redraws or clears the vertical search line to match f_MenuCheck.
            VerticalAxisChange(null, null);
        }

        //--------------------------------------------------
        // 起動時操作
        //--------------------------------------------------
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (Axis _X in X_Axes)
            {
                _X.InternalAxis.AxisChanged += HorizontalAxisChange;
            }

            // The data range is used only for a loaded file that has points; live mode and an
            // empty file start with the default ranges.
            ActualMinMax(m_cmnInfo.ActionType != CmnInfo.ToolActionTypes.FileReference || CapaPoints.Count == 0);

            // If another graph window already shows its search marker, this window turns its own
            // marker on and calls the history bar's slider handler directly with null arguments.
            if ((m_cmnInfo._OutDoorGraph != null && m_cmnInfo._OutDoorGraph.f_MenuCheck)
                || (m_cmnInfo._InDoorCycleDataGraph != null && m_cmnInfo._InDoorCycleDataGraph.f_MenuCheck)
                || (m_cmnInfo._InDoorCompression1Graph != null && m_cmnInfo._InDoorCompression1Graph.f_MenuCheck)
                || (m_cmnInfo._InDoorHwmGraph != null && m_cmnInfo._InDoorHwmGraph.f_MenuCheck)
                )
            {
                f_MenuCheck = true;
                m_cmnInfo._HistoryBar_Graph.TimeSlider_ValueChanged(null, null);
            }
        }

        //--------------------------------------------------
        // 軸最大最小取得
        //--------------------------------------------------
        private void ActualMinMax(bool CommFirst)
        {
            // 軸操作フラグ
            bool _f = (X_Capa.InternalAxis.ActualMaximum == X_Capa.InternalAxis.AbsoluteMaximum) && (X_Capa.InternalAxis.ActualMinimum == X_Capa.InternalAxis.AbsoluteMinimum);

            // _f is true when the capacity X axis still shows its whole absolute range. Only then
            // is the view zoomed to the new range, so a narrower zoom or pan is kept when new data
            // arrives.
            if (!CommFirst)
            {
                X_Min = CapaPoints.Min(_Point => _Point.X);
                X_Max = CapaPoints.Max(_Point => _Point.X);
                Y_CAPA_Min = CapaPoints.Min(_Point => _Point.Y);
                Y_CAPA_Max = CapaPoints.Max(_Point => _Point.Y);
            }
            else
            {
                // The default ranges of 0 to 2 avoid calling Min and Max on an empty list, which
                // would throw.
                X_Min = 0;
                X_Max = 2;
                Y_CAPA_Min = 0;
                Y_CAPA_Max = 2;
                _f = true;
            }

            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
            {
                // 経過時間
                TimeSpan passTime = System.DateTime.Now - m_cmnInfo.StartTime;

                X_Min = 0;
                // In live mode, X always starts at 0 and spans at least 2 minutes.
                X_Max = Math.Max(passTime.TotalSeconds / 60, 2.0);
            }

            // Adds a 1% margin on each side: X from 0 to 100 becomes -1 to 101.
            double _or = (X_Max - X_Min) / 100;
            X_Min -= _or;
            X_Max += _or;
            foreach (Axis _X in X_Axes)
            {
                // Every chart gets the same absolute limits, so panning stops at the same place on
                // each.
                _X.AbsoluteMinimum = X_Min;
                _X.AbsoluteMaximum = X_Max;
            }
            if (_f == true)
            {
                X_Capa.InternalAxis.Zoom(X_Min, X_Max);
            }

            // The Y margin is 1% of the span but at least 0.5, so a flat line stays visible: 0 to
            // 2 becomes -0.5 to 2.5, and 0 to 200 becomes -2 to 202.
            _or = Math.Max((Y_CAPA_Max - Y_CAPA_Min) / 100, 0.5);
            Y_CAPA_Min -= _or;
            Y_CAPA_Max += _or;
            Y_Capa.InternalAxis.Zoom(Y_CAPA_Min, Y_CAPA_Max);
        }

        // 横軸変更時：全グラフの横軸を合わせる
        private void HorizontalAxisChange(object sender, OxyPlot.Axes.AxisChangedEventArgs e)
        {
            // sender is the internal axis that changed.
            var _axis = (OxyPlot.Axes.Axis)sender;
            for (int _i = 0; _i < X_Axes.Count; _i++)
            {
                // Each axis is detached while it is zoomed, so following the sender does not raise
                // this handler again and bounce between the charts.
                X_Axes[_i].InternalAxis.AxisChanged -= HorizontalAxisChange;
                if (sender != X_Axes[_i].InternalAxis)
                {
                    X_Axes[_i].InternalAxis.Zoom(_axis.ActualMinimum, _axis.ActualMaximum);
                }
                // InvalidatePlot(false) redraws without refreshing the data.
                Plots[_i].InvalidatePlot(false);
                X_Axes[_i].InternalAxis.AxisChanged += HorizontalAxisChange;
            }
        }
    }
}
