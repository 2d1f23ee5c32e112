/*
 * A WPF window that plots indoor-unit cycle data for the first checked indoor unit on three linked
 * OxyPlot charts: PMV, five temperatures (TA, TF, TC1, TC2, TCJ), and five TU
 * refrigerant-temperature lines. The constructor binds each line series to a point list that it
 * shares with a DataList entry or TUPoints. It then fills those lists either from every stored
 * record (file reference) or one point per SetPlotCOM call (live communication). ActualMinMax
 * sizes all axes from the data, and HorizontalAxisChange keeps the three X axes in step. A
 * vertical search line at X_Search is drawn across all plots when the HistoryBar_Graph window
 * drives Plot_Value_MaxMinSearch and Plot_DataSearch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using OxyPlot;
using System.Windows;
using System.Windows.Media.Effects;
using DataFrames;
using System.Reflection;
using OxyPlot.Wpf;

namespace LinkToolUv
{
    /// <summary>
    /// InDoorCycleDataGraph.xaml の相互作用ロジック
    /// </summary>
    public partial class InDoorCycleDataGraph : System.Windows.Window
    {
        /// <summary>
        /// Static so other code can check whether this window is open; it is set true at the end of
        /// the constructor and false in Window_Closed.
        /// </summary>
        public static bool f_InDoorCycleDataGraphViewing = false;
        CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        /// <summary>
        /// Working axis limits, recomputed by ActualMinMax on every call and then padded by 1%
        /// before being applied to the axes.
        /// </summary>
        public double Y_PMV_Min;
        public double Y_PMV_Max;
        public double Y_TEMP_Min;
        public double Y_TEMP_Max;
        public double Y_TU_Min;
        public double Y_TU_Max;
        public double X_Min;
        public double X_Max;

        /// <summary>
        /// Zero-based index of the first checked indoor-unit checkbox, or -1 when none is checked;
        /// data lookups pass IndoorSelectedNo + 1 to InDoorData_get.
        /// </summary>
        public int IndoorSelectedNo = -1;
        /// <summary>
        /// The constructor binds exactly five TU line series to TUPoints[0] through TUPoints[4], so
        /// this count must stay at least 5 for those indexes to exist.
        /// </summary>
        public int TUcount = 5; // 実行結果の外気冷媒温度数
        /// <summary>
        /// One entry per PMV or temperature line; IduPlot and SetPlotCOM iterate it, so a new line
        /// added here is fed automatically.
        /// </summary>
        public List<DataList> IduDataList = new List<DataList>();

        public List<DataPoint> PMVPoints = new List<DataPoint>();
        public List<DataPoint> TAPoints = new List<DataPoint>();
        public List<DataPoint> TFPoints = new List<DataPoint>();
        public List<DataPoint> TC1Points = new List<DataPoint>();
        public List<DataPoint> TC2Points = new List<DataPoint>();
        public List<DataPoint> TCJPoints = new List<DataPoint>();
        /// <summary>
        /// One point list per TU line; list k is filled from OutDoorData_get(k + 1).
        /// </summary>
        public List<List<DataPoint>> TUPoints = new List<List<DataPoint>>();
        public int Unit_select = 60;

        /// <summary>
        /// True while this window owns the open HistoryBar_Graph; it decides whether Window_Closed
        /// closes that window, and it is tested by DataSearch_Click.
        /// </summary>
        public bool G_His = false;
        /// <summary>
        /// The Y axis of the plot chosen by the pressed search button; Plot_Value_MaxMinSearch
        /// compares it by reference to pick which plot to scan.
        /// </summary>
        public LinearAxis H_Y;
        /// <summary>
        /// When true, the vertical search line and the value labels are shown; VerticalAxisChange
        /// and Plot_DataSearch both branch on it.
        /// </summary>
        public bool f_MenuCheck = false;
        public double Y_MaxSearch, Y_MinSearch, Y_MaxSpanSearch, Y_MinSpanSearch;
        /// <summary>
        /// X position of the vertical search line, shared by all three plots.
        /// </summary>
        public double X_Search = 0;

        /// <summary>
        /// 0, 1 or 2 for the PMV, temperature or TU axis; it is set before the range dialog opens.
        /// </summary>
        public int Y_set = 0;
        public int RecordNo_1 = 1;
        public int RecordNo_2 = 500;

        public bool f_Range = false;

        public InDoorCycleDataGraph()
        {
            InitializeComponent();

            // 選択された室内機を取得
            for (int _i = 0; _i < m_cmnInfo._InDoorData.InDoorUnitCheckBox.Count; _i++)
            {
                // The loop stops at the first checked box, so with several units checked only the
                // lowest-indexed one is plotted.
                if (m_cmnInfo._InDoorData.InDoorUnitCheckBox[_i].IsChecked == true)
                {
                    IndoorSelectedNo = _i;
                    break;
                }
            }

            // グラフ線表示用の線を用意する
            IduDataList.Add(new DataList(Plot_PMV, Line_PMV, PMVPoints, "Pmv", "PMV_strval"));
            // The two strings are property names on InDoorUnitClass that IduPlot reads by
            // reflection, so they must match those property names exactly.
            IduDataList.Add(new DataList(Plot_TEMP, Line_TA, TAPoints, "TAtemp", "TA_strval"));
            IduDataList.Add(new DataList(Plot_TEMP, Line_TF, TFPoints, "Tf", "TF_strval"));
            IduDataList.Add(new DataList(Plot_TEMP, Line_TC1, TC1Points, "TC1temp", "TC1_strval"));
            IduDataList.Add(new DataList(Plot_TEMP, Line_TC2, TC2Points, "TC2temp", "TC2_strval"));
            IduDataList.Add(new DataList(Plot_TEMP, Line_TCJ, TCJPoints, "TCJtemp", "TCJ_strval"));

            TUPoints = new List<List<DataPoint>>();
            for (int _i = 0; _i < TUcount; _i++)
            {
                TUPoints.Add(new List<DataPoint>() { });
            }

            foreach (DataList _IduDataList in IduDataList)
            {
                // Each series reads the same List object that IduPlot appends to, so new points
                // appear on the next InvalidatePlot without rebinding.
                _IduDataList.Line.ItemsSource = _IduDataList.Points;
            }

            // 実行結果の外気冷媒温度数分の線を追加する
            Line_TU_1.ItemsSource = TUPoints[0];
            Line_TU_2.ItemsSource = TUPoints[1];
            Line_TU_3.ItemsSource = TUPoints[2];
            Line_TU_4.ItemsSource = TUPoints[3];
            Line_TU_5.ItemsSource = TUPoints[4];

            // ファイル参照時の処理
            if ((0 <= IndoorSelectedNo) && (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference))
            {
                // In file-reference mode every stored record becomes one point, and the record
                // index is passed as the X value; record 3 plots at X = 3.
                foreach (DataList _IduDataList in IduDataList)
                {
                    for (int _i = 0; _i < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; _i++)
                    {
                        IduPlot(_IduDataList, _i, _i);
                    }
                }

                // The first argument is 1-based: TU line _i uses outdoor data number _i + 1 and is
                // stored in TUPoints[_i].
                for (int _i = 0; _i < TUcount; _i++)
                {
                    for (int _x = 0; _x < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; _x++)
                    {
                        TUPlot(_i + 1, _x, _x);
                    }
                }
            }
            // The record count is kept as the upper record number in both modes.
            RecordNo_2 = m_cmnInfo._SystemConfigPage.UnitDataSet.Count;

            // グラフ描画
            Plot_PMV.InvalidatePlot(true);
            Plot_TEMP.InvalidatePlot(true);
            Plot_TU.InvalidatePlot(true);

            // The flag is set only after the plots are built, so a true value means the window's
            // lists are bound and ready.
            f_InDoorCycleDataGraphViewing = true;

            MouseEventInit();

            // The vertical-axis handler is hooked after the initial draw, so the first
            // InvalidatePlot calls do not redraw the search line.
            Y_PMV.InternalAxis.AxisChanged += VerticalAxisChange;
            Y_TEMP.InternalAxis.AxisChanged += VerticalAxisChange;
            Y_TU.InternalAxis.AxisChanged += VerticalAxisChange;


            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
            {
                // Search buttons are disabled in live communication mode.
                DataSearch_1.IsEnabled = false;
                DataSearch_2.IsEnabled = false;
                DataSearch_3.IsEnabled = false;
            }
        }

        //--------------------------------------------------
        // マウスイベント初期化
        //--------------------------------------------------
        private void MouseEventInit()
        {
            // A left drag pans each plot; the right-button binding is removed.
            Plot_PMV.ActualController.UnbindMouseDown(OxyMouseButton.Right);
            Plot_PMV.ActualController.BindMouseDown(OxyMouseButton.Left, PlotCommands.PanAt);
            Plot_TEMP.ActualController.UnbindMouseDown(OxyMouseButton.Right);
            Plot_TEMP.ActualController.BindMouseDown(OxyMouseButton.Left, PlotCommands.PanAt);
            Plot_TU.ActualController.UnbindMouseDown(OxyMouseButton.Right);
            Plot_TU.ActualController.BindMouseDown(OxyMouseButton.Left, PlotCommands.PanAt);
        }

        // 縦軸変更時
        private void VerticalAxisChange(object sender, OxyPlot.Axes.AxisChangedEventArgs e)
        {
            // All three handlers are detached first, so changes made while redrawing the search
            // lines cannot raise this handler again recursively; they are re-attached at the end.
            Y_PMV.InternalAxis.AxisChanged -= VerticalAxisChange;
            Y_TEMP.InternalAxis.AxisChanged -= VerticalAxisChange;
            Y_TU.InternalAxis.AxisChanged -= VerticalAxisChange;

            // The search line is rebuilt as a two-point vertical segment spanning each axis's
            // current visible range, so it stays full height after zooming or panning; an example
            // is X_Search = 4 with a Y range of -1 to 3, which gives (4,3)-(4,-1).
            if (f_MenuCheck)
            {
                List<DataPoint> _Points = new List<DataPoint>();
                _Points.Add(new DataPoint(X_Search, Y_PMV.InternalAxis.ActualMaximum));
                _Points.Add(new DataPoint(X_Search, Y_PMV.InternalAxis.ActualMinimum));
                Line_PMV_search.ItemsSource = _Points;
                Plot_PMV.InvalidatePlot(true);

                _Points = new List<DataPoint>();
                _Points.Add(new DataPoint(X_Search, Y_TEMP.InternalAxis.ActualMaximum));
                _Points.Add(new DataPoint(X_Search, Y_TEMP.InternalAxis.ActualMinimum));
                Line_TEMP_search.ItemsSource = _Points;
                Plot_TEMP.InvalidatePlot(true);

                _Points = new List<DataPoint>();
                _Points.Add(new DataPoint(X_Search, Y_TU.InternalAxis.ActualMaximum));
                _Points.Add(new DataPoint(X_Search, Y_TU.InternalAxis.ActualMinimum));
                Line_TU_search.ItemsSource = _Points;
                Plot_TU.InvalidatePlot(true);
            }
            else
            {
                Line_PMV_search.ItemsSource = null;
                Line_TEMP_search.ItemsSource = null;
                Line_TU_search.ItemsSource = null;
            }

            Y_PMV.InternalAxis.AxisChanged += VerticalAxisChange;
            Y_TEMP.InternalAxis.AxisChanged += VerticalAxisChange;
            Y_TU.InternalAxis.AxisChanged += VerticalAxisChange;
        }

        //--------------------------------------------------
        // 終了時処理
        //--------------------------------------------------
        private void Window_Closed(object sender, EventArgs e)
        {
            // This window's close flag is set first; the shared OK button is enabled only once
            // both indoor graph flags are true.
            m_cmnInfo._InDoorData.F_InDoorGraph1 = true;
            if (m_cmnInfo._InDoorData.F_InDoorGraph1 && m_cmnInfo._InDoorData.F_InDoorGraph2)
            {
                m_cmnInfo._InDoorData.OK_BTN.IsEnabled = true;
            }
            f_InDoorCycleDataGraphViewing = false;
            // The main window's indoor-data flag is restored only when the control-data graph
            // window is also closed.
            if (!InDoorControlDataGraph.f_InDoorControlDataGraphViewing)
            {
                m_cmnInfo._MainLinkToolUvWindow.f_InDoorData = true;
            }
            // The history bar is closed only when this window opened it (G_His).
            if (m_cmnInfo._HistoryBar_Graph != null && G_His) m_cmnInfo._HistoryBar_Graph.Close();
            G_His = false;
            f_MenuCheck = false;
        }
        /// <summary>
        /// Adds one point at X = ts to DataList.Points from record DataNum. The Val_Name property
        /// only gates whether a point is added; the Y value is parsed from the Sta_Name property's
        /// string. When that string does not parse (for example "----"), the point is added at Y =
        /// 0, so gaps show as zeros rather than breaks.
        /// </summary>
        public void IduPlot(DataList DataList, int DataNum, double ts)
        {
            // 室内機の情報
            InDoorUnitClass _data = m_cmnInfo._SystemConfigPage.UnitDataSet[DataNum].InDoorData_get(IndoorSelectedNo + 1);

            PropertyInfo PT = typeof(InDoorUnitClass).GetProperty(DataList.Val_Name);
            PropertyInfo Pst = typeof(InDoorUnitClass).GetProperty(DataList.Sta_Name);

            // 変数値が有効値であれば…
            if (PT.GetValue(_data) != null)
            {
                double _val = 0;
                if (double.TryParse(Pst.GetValue(_data).ToString(), out _val))
                {
                    DataList.Points.Add(new OxyPlot.DataPoint(ts, _val));
                }
                else
                {
                    DataList.Points.Add(new OxyPlot.DataPoint(ts, 0));
                }
            }
        }
        /// <summary>
        /// Adds one point at X = ts to TUPoints[IduNum - 1], only when the Tu value of outdoor data
        /// IduNum exists; its TU_strval string is parsed, and a non-numeric string plots as 0.
        /// </summary>
        public void TUPlot(int IduNum, int DataNum, double ts)
        {
            var selectedUnit = m_cmnInfo._SystemConfigPage.UnitDataSet[DataNum].OutDoorData_get(IduNum);

            // 冷媒温度
            if (selectedUnit.Tu.HasValue)
            {
                double _val = 0;
                if (double.TryParse(selectedUnit.TU_strval, out _val))
                {
                    TUPoints[IduNum - 1].Add(new OxyPlot.DataPoint(ts, _val));
                }
                else
                {
                    TUPoints[IduNum - 1].Add(new OxyPlot.DataPoint(ts, 0));
                }
            }
        }
        /// <summary>
        /// Live mode: record 0 holds the latest sample, and X is the minutes elapsed since
        /// StartTime; 90 seconds elapsed gives X = 1.5.
        /// </summary>
        public void SetPlotCOM()
        {
            TimeSpan passTime = System.DateTime.Now - m_cmnInfo.StartTime;
            foreach (DataList _IduDataList in IduDataList)
            {
                IduPlot(_IduDataList, 0, passTime.TotalSeconds / 60D);
            }
            for (int _i = 0; _i < TUcount; _i++)
            {
                TUPlot(_i + 1, 0, passTime.TotalSeconds / 60D);
            }

            // For the first two samples, the axes keep the fixed 0 to 2 default range; after that
            // they are fitted to the data.
            if (PMVPoints.Count > 2)
            { ActualMinMax(false); }
            else
            { ActualMinMax(true); }

            Plot_PMV.InvalidatePlot(true);
            Plot_TEMP.InvalidatePlot(true);
            Plot_TU.InvalidatePlot(true);
        }

        // 縦軸目盛変更時
        private void Setting_Click(object sender, RoutedEventArgs e)
        {
            MenuItem Title = (MenuItem)sender;

            // The clicked menu item's name selects the axis: Setting_1 is PMV, Setting_2 is
            // temperature and Setting_3 is TU. Any other name leaves Y_set unchanged.
            if ("Setting_1" == Title.Name) Y_set = 0;
            else if ("Setting_2" == Title.Name) Y_set = 1;
            else if ("Setting_3" == Title.Name) Y_set = 2;


            // ShowDialog blocks until the range dialog closes, so Y_set stays fixed for the whole
            // time that dialog is open.
            InDoorCycleDataRangeSetting _MainSettingDataRange = new InDoorCycleDataRangeSetting();
            _MainSettingDataRange.ShowDialog();
        }

        private void DataSearch_Click(object sender, RoutedEventArgs e)
        {
            // Only one history bar may be open at a time across this window and the indoor
            // control-data graph, so the click is ignored if either already owns one.
            if (!G_His)
            {
                if ((m_cmnInfo._InDoorControlDataGraph == null) || m_cmnInfo._InDoorControlDataGraph.G_His == false)
                {
                    if (sender == DataSearch_1) H_Y = Y_PMV;
                    else if (sender == DataSearch_2) H_Y = Y_TEMP;
                    else if (sender == DataSearch_3) H_Y = Y_TU;

                    G_His = true;
                    m_cmnInfo._HistoryBar_Graph = new HistoryBar_Graph();
                    // Owning the history bar ties it to this window; Window_Closed closes it
                    // explicitly when G_His is set.
                    m_cmnInfo._HistoryBar_Graph.Owner = this;
                    m_cmnInfo._HistoryBar_Graph.Show();
                }
            }
        }

        /// <summary>
        /// Scans every non-search series on the plot of H_Y for the highest and lowest Y. X_Search
        /// is set to the X of the newest extreme selected by the history bar's Max or Min menu
        /// check. The method returns X_Search unchanged when G_His is false or H_Y matches no plot,
        /// and returns 0 if neither menu item is checked.
        /// </summary>
        public double Plot_Value_MaxMinSearch()
        {
            if (G_His)
            {
                Plot _Plot;
                if (H_Y == Y_PMV)
                {
                    // Scan seeds: -1 and 999 for PMV and temperature, -999 and 999 for TU; a value
                    // updates the max or min only when it passes these strict comparisons.
                    Y_MaxSearch = -1; Y_MinSearch = 999;
                    _Plot = Plot_PMV;
                }
                else if (H_Y == Y_TEMP)
                {
                    Y_MaxSearch = -1; Y_MinSearch = 999;
                    _Plot = Plot_TEMP;
                }
                else if (H_Y == Y_TU)
                {
                    Y_MaxSearch = -999; Y_MinSearch = 999;
                    _Plot = Plot_TU;
                }
                else return X_Search;

                // Reset before scanning so the result reflects only this pass.
                X_Search = 0;
                for (int _i = 0; _i < _Plot.Series.Count; _i++)
                {
                    // The vertical search series are skipped by name so that their axis-spanning
                    // end points do not count as data.
                    if (_Plot.Series[_i].Name.Contains("search") == false)
                    {
                        for (int _a = 0; _a < _Plot.Series[_i].Items.Count; _a++)
                        {
                            // Strict comparisons keep the first point when values tie. For
                            // example, Y values 3, 7, 7 give a max of 7 at the X of the first 7,
                            // and a min of 3.
                            if (Y_MaxSearch < ((DataPoint)_Plot.Series[_i].Items[_a]).Y)
                            {
                                Y_MaxSearch = ((DataPoint)_Plot.Series[_i].Items[_a]).Y;
                                if (m_cmnInfo._HistoryBar_Graph.Menu_Max.IsChecked) X_Search = ((DataPoint)_Plot.Series[_i].Items[_a]).X;
                            }
                            if (((DataPoint)_Plot.Series[_i].Items[_a]).Y < Y_MinSearch)
                            {
                                Y_MinSearch = ((DataPoint)_Plot.Series[_i].Items[_a]).Y;
                                if (m_cmnInfo._HistoryBar_Graph.Menu_Min.IsChecked) X_Search = ((DataPoint)_Plot.Series[_i].Items[_a]).X;
                            }
                        }
                    }
                }
            }
            return X_Search;
        }

        /// <summary>
        /// Updates the three label texts and the search lines for the record at SelectedId when
        /// f_MenuCheck is set; otherwise it clears all lines and labels.
        /// </summary>
        public void Plot_DataSearch()
        {
            string Content = "";
            double _t = 0, _Max = 0, _Min = 0;

            List<DataPoint> DataPoints = new List<DataPoint>();

            if (f_MenuCheck)
            {
                _t = (int)((DataPoint)Line_PMV.Items[Line_PMV.Items.Count - 1]).X;

                // Resource captions have CR, LF and spaces stripped so each label stays on one
                // line as "caption=value".
                Content = Content + " " + Properties.Resources.UI06_0001.Replace("\r", "").Replace("\n", "").Replace(" ", "") + "=";
                Content = Content + m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].InDoorData_get(IndoorSelectedNo + 1).PMV_strval;
                SearchPoint_PMV.Content = Content;
                Content = "";

                // The axis range is read before the search line is assigned and is zoomed back
                // afterwards, so adding the line does not change the visible Y range.
                _Max = Y_PMV.InternalAxis.ActualMaximum;
                _Min = Y_PMV.InternalAxis.ActualMinimum;
                DataPoints = new List<DataPoint>();
                DataPoints.Add(new DataPoint(X_Search, _Max));
                DataPoints.Add(new DataPoint(X_Search, _Min));
                Line_PMV_search.ItemsSource = DataPoints;
                Plot_PMV.InvalidatePlot(true);
                Y_PMV.InternalAxis.Zoom(_Min, _Max);

                _t = (int)((DataPoint)Line_TA.Items[Line_TA.Items.Count - 1]).X;
                // Temperatures whose text is "----" are left out of the label.
                if ("----" != m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].InDoorData_get(IndoorSelectedNo + 1).TA_strval)
                {
                    Content = Content + " " + Properties.Resources.UI06_0002.Replace("\r", "").Replace("\n", "").Replace(" ", "") + "=";
                    Content = Content + m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].InDoorData_get(IndoorSelectedNo + 1).TA_strval;
                }
                if ("----" != m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].InDoorData_get(IndoorSelectedNo + 1).TF_strval)
                {
                    Content = Content + " " + Properties.Resources.UI06_0003.Replace("\r", "").Replace("\n", "").Replace(" ", "") + "=";
                    Content = Content + m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].InDoorData_get(IndoorSelectedNo + 1).TF_strval;
                }
                if ("----" != m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].InDoorData_get(IndoorSelectedNo + 1).TC1_strval)
                {
                    Content = Content + " " + Properties.Resources.UI06_0004.Replace("\r", "").Replace("\n", "").Replace(" ", "") + "=";
                    Content = Content + m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].InDoorData_get(IndoorSelectedNo + 1).TC1_strval;
                }
                if ("----" != m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].InDoorData_get(IndoorSelectedNo + 1).TC2_strval)
                {
                    Content = Content + " " + Properties.Resources.UI06_0005.Replace("\r", "").Replace("\n", "").Replace(" ", "") + "=";
                    Content = Content + m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].InDoorData_get(IndoorSelectedNo + 1).TC2_strval;
                }
                if ("----" != m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].InDoorData_get(IndoorSelectedNo + 1).TCJ_strval)
                {
                    Content = Content + " " + Properties.Resources.UI06_0006.Replace("\r", "").Replace("\n", "").Replace(" ", "") + "=";
                    Content = Content + m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].InDoorData_get(IndoorSelectedNo + 1).TCJ_strval;
                }                
                SearchPoint_TEMP.Content = Content;
                Content = "";

                _Max = Y_TEMP.InternalAxis.ActualMaximum;
                _Min = Y_TEMP.InternalAxis.ActualMinimum;
                DataPoints = new List<DataPoint>();
                DataPoints.Add(new DataPoint(X_Search, _Max));
                DataPoints.Add(new DataPoint(X_Search, _Min));
                Line_TEMP_search.ItemsSource = DataPoints;
                Plot_TEMP.InvalidatePlot(true);
                Y_TEMP.InternalAxis.Zoom(_Min, _Max);

                for (int _i = 0; _i < TUcount; _i++)
                {
                    for (int _x = 0; _x < TUPoints[_i].Count; _x++)
                    {
                        // A TU point is matched by X equal to SelectedId, which lines up with
                        // record indexes used as X values in file-reference mode. Only the first
                        // match on each line is shown, as "U1=value" and so on.
                        if (TUPoints[_i][_x].X == m_cmnInfo._SystemConfigPage.SelectedId)
                        {
                            Content = Content + " " + "U" + (_i + 1).ToString() + "=";
                            Content = Content + TUPoints[_i][_x].Y;
                            break;
                        }
                    }
                }
                SearchPoint_TU.Content = Content;
                Content = "";

                _Max = Y_TU.InternalAxis.ActualMaximum;
                _Min = Y_TU.InternalAxis.ActualMinimum;
                DataPoints = new List<DataPoint>();
                DataPoints.Add(new DataPoint(X_Search, _Max));
                DataPoints.Add(new DataPoint(X_Search, _Min));
                Line_TU_search.ItemsSource = DataPoints;
                Plot_TU.InvalidatePlot(true);
                Y_TU.InternalAxis.Zoom(_Min, _Max);
            }
            else
            {
                Line_PMV_search.ItemsSource = null;
                Line_TEMP_search.ItemsSource = null;
                Line_TU_search.ItemsSource = null;
                SearchPoint_PMV.Content = "";
                SearchPoint_TEMP.Content = "";
                SearchPoint_TU.Content = "";
            }
        }

        //--------------------------------------------------
        // 起動時操作
        //--------------------------------------------------
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The X-axis sync handlers are attached here rather than in the constructor.
            X_PMV.InternalAxis.AxisChanged += HorizontalAxisChange;
            X_TEMP.InternalAxis.AxisChanged += HorizontalAxisChange;
            X_TU.InternalAxis.AxisChanged += HorizontalAxisChange;

            // File data is fitted to its full extent at once, while live mode starts from the
            // fixed 0 to 2 default.
            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
            {
                ActualMinMax(false);
            }
            else
            {
                ActualMinMax(true);
            }

            // If any graph window already has the search line turned on, this window joins in, and
            // a slider change is simulated so that the line is drawn at the current position.
            if ((m_cmnInfo._OutDoorGraph != null && m_cmnInfo._OutDoorGraph.f_MenuCheck)
                || (m_cmnInfo._InDoorCycleDataGraph != null && m_cmnInfo._InDoorCycleDataGraph.f_MenuCheck)
                || (m_cmnInfo._InDoorControlDataGraph != null && m_cmnInfo._InDoorControlDataGraph.f_MenuCheck)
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
            // _f is true when the X axis still shows its whole absolute range, meaning the user
            // has not zoomed or panned. Only then is the view reset to the new range, so a user's
            // zoom survives new data.
            bool _f = false;

            // 軸操作フラグ
            if ((X_PMV.InternalAxis.ActualMaximum == X_PMV.InternalAxis.AbsoluteMaximum) && (X_PMV.InternalAxis.ActualMinimum == X_PMV.InternalAxis.AbsoluteMinimum)) _f = true;

            // Limits are seeded from the first point of the reference line, or 0 to 2 when that
            // line is empty. The per-line scans below only widen them.
            if (!CommFirst)
            {
                X_Min = (Line_PMV.Items.Count == 0) ? 0 : ((DataPoint)Line_PMV.Items[0]).X;
                X_Max = (Line_PMV.Items.Count == 0) ? 2 : ((DataPoint)Line_PMV.Items[0]).X;
                Y_PMV_Min = (Line_PMV.Items.Count == 0) ? 0 : ((DataPoint)Line_PMV.Items[0]).Y;
                Y_PMV_Max = (Line_PMV.Items.Count == 0) ? 2 : ((DataPoint)Line_PMV.Items[0]).Y;
                Y_TEMP_Min = (Line_TA.Items.Count == 0) ? 0 : ((DataPoint)Line_TA.Items[0]).Y;
                Y_TEMP_Max = (Line_TA.Items.Count == 0) ? 2 : ((DataPoint)Line_TA.Items[0]).Y;
                Y_TU_Min = (Line_TU_1.Items.Count == 0) ? 0 : ((DataPoint)Line_TU_1.Items[0]).Y;
                Y_TU_Max = (Line_TU_1.Items.Count == 0) ? 2 : ((DataPoint)Line_TU_1.Items[0]).Y;
            }
            else
            {
                // CommFirst forces the 0 to 2 default on both axes and always re-zooms the X axis.
                X_Min = 0;
                X_Max = 2;
                Y_PMV_Min = 0;
                Y_PMV_Max = 2;
                Y_TEMP_Min = 0;
                Y_TEMP_Max = 2;
                Y_TU_Min = 0;
                Y_TU_Max = 2;
                _f = true;
            }

            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
            {
                // 経過時間
                TimeSpan passTime = System.DateTime.Now - m_cmnInfo.StartTime;

                // In live mode the X range runs from 0 to the elapsed minutes, with a minimum of
                // 2; 5 minutes elapsed gives 0 to 5. The scans below can still widen it when
                // CommFirst is false.
                X_Min = 0;
                X_Max = Math.Max(passTime.TotalSeconds / 60, 2.0);
            }

            X_ActualMinMax(Line_PMV, CommFirst);
            X_ActualMinMax(Line_TA, CommFirst);
            X_ActualMinMax(Line_TF, CommFirst);
            X_ActualMinMax(Line_TC1, CommFirst);
            X_ActualMinMax(Line_TC2, CommFirst);
            X_ActualMinMax(Line_TCJ, CommFirst);
            X_ActualMinMax(Line_TU_1, CommFirst);
            X_ActualMinMax(Line_TU_2, CommFirst);
            X_ActualMinMax(Line_TU_3, CommFirst);
            X_ActualMinMax(Line_TU_4, CommFirst);
            X_ActualMinMax(Line_TU_5, CommFirst);

            // Each range is padded by 1% on both sides. For example, X from 0 to 10 gives a
            // padding of 0.1 and a range of -0.1 to 10.1.
            double _or = (X_Max - X_Min) / 100;
            X_Min -= _or;
            X_Max += _or;

            // All three X axes get the same absolute limits, which keeps pan and zoom on the
            // linked plots within the same bounds.
            X_PMV.AbsoluteMinimum = X_Min;
            X_PMV.AbsoluteMaximum = X_Max;
            X_TEMP.AbsoluteMinimum = X_Min;
            X_TEMP.AbsoluteMaximum = X_Max;
            X_TU.AbsoluteMinimum = X_Min;
            X_TU.AbsoluteMaximum = X_Max;
            if (_f == true)
            {
                X_PMV.InternalAxis.Zoom(X_Min, X_Max);
                X_TEMP.InternalAxis.Zoom(X_Min, X_Max);
                X_TU.InternalAxis.Zoom(X_Min, X_Max);
            }

            // Unlike the X axis, each Y axis is always re-zoomed to its fitted range, whatever the
            // user had set.
            Y_ActualMinMax(Line_PMV, ref Y_PMV_Min, ref Y_PMV_Max, CommFirst);
            _or = (Y_PMV_Max - Y_PMV_Min) / 100;
            Y_PMV_Min -= _or;
            Y_PMV_Max += _or;
            Y_PMV.InternalAxis.Zoom(Y_PMV_Min, Y_PMV_Max);

            Y_ActualMinMax(Line_TA, ref Y_TEMP_Min, ref Y_TEMP_Max, CommFirst);
            Y_ActualMinMax(Line_TF, ref Y_TEMP_Min, ref Y_TEMP_Max, CommFirst);
            Y_ActualMinMax(Line_TC1, ref Y_TEMP_Min, ref Y_TEMP_Max, CommFirst);
            Y_ActualMinMax(Line_TC2, ref Y_TEMP_Min, ref Y_TEMP_Max, CommFirst);
            Y_ActualMinMax(Line_TCJ, ref Y_TEMP_Min, ref Y_TEMP_Max, CommFirst);
            _or = (Y_TEMP_Max - Y_TEMP_Min) / 100;
            Y_TEMP_Min -= _or;
            Y_TEMP_Max += _or;
            Y_TEMP.InternalAxis.Zoom(Y_TEMP_Min, Y_TEMP_Max);

            Y_ActualMinMax(Line_TU_1, ref Y_TU_Min, ref Y_TU_Max, CommFirst);
            Y_ActualMinMax(Line_TU_2, ref Y_TU_Min, ref Y_TU_Max, CommFirst);
            Y_ActualMinMax(Line_TU_3, ref Y_TU_Min, ref Y_TU_Max, CommFirst);
            Y_ActualMinMax(Line_TU_4, ref Y_TU_Min, ref Y_TU_Max, CommFirst);
            Y_ActualMinMax(Line_TU_5, ref Y_TU_Min, ref Y_TU_Max, CommFirst);
            _or = (Y_TU_Max - Y_TU_Min) / 100;
            Y_TU_Min -= _or;
            Y_TU_Max += _or;
            Y_TU.InternalAxis.Zoom(Y_TU_Min, Y_TU_Max);
        }
        /// <summary>
        /// Widens X_Min and X_Max to cover every point of the line; it does nothing when CommFirst
        /// is true or the line is empty.
        /// </summary>
        private void X_ActualMinMax(LineSeries Line, bool CommFirst)
        {
            if (!CommFirst)
            {
                for (int _i = 0; _i < Line.Items.Count; _i++)
                {
                    // The else-if leaves a point that lowers the minimum unchecked against the
                    // maximum. That relies on the limits having been seeded from a real point or
                    // from 0 to 2.
                    if (((DataPoint)Line.Items[_i]).X < X_Min)
                    {
                        X_Min = ((DataPoint)Line.Items[_i]).X;
                    }
                    else if (X_Max < ((DataPoint)Line.Items[_i]).X)
                    {
                        X_Max = ((DataPoint)Line.Items[_i]).X;
                    }
                }
            }
        }
        /// <summary>
        /// Widens the ref limits to cover every Y of the line, so several lines can be folded into
        /// one shared range by calling it for each line.
        /// </summary>
        private void Y_ActualMinMax(LineSeries Line, ref double YMin, ref double YMax, bool CommFirst)
        {
            if (!CommFirst)
            {
                for (int _i = 0; _i < Line.Items.Count; _i++)
                {
                    if (((DataPoint)Line.Items[_i]).Y < YMin)
                    {
                        YMin = ((DataPoint)Line.Items[_i]).Y;
                    }
                    else if (YMax < ((DataPoint)Line.Items[_i]).Y)
                    {
                        YMax = ((DataPoint)Line.Items[_i]).Y;
                    }
                }
            }
        }

        // 横軸変更時
        private void HorizontalAxisChange(object sender, OxyPlot.Axes.AxisChangedEventArgs e)
        {
            // Zooming the other X axes raises their AxisChanged events, so the handlers are
            // detached for the duration to avoid re-entry.
            X_PMV.InternalAxis.AxisChanged -= HorizontalAxisChange;
            X_TEMP.InternalAxis.AxisChanged -= HorizontalAxisChange;
            X_TU.InternalAxis.AxisChanged -= HorizontalAxisChange;

            var _axis = (OxyPlot.Axes.LinearAxis)sender;
            // The sender's visible range is copied to every other X axis so that all three plots
            // show the same time window.
            if (sender != X_PMV.InternalAxis)
            {
                X_PMV.InternalAxis.Zoom(_axis.ActualMinimum, _axis.ActualMaximum);
                Plot_PMV.InvalidatePlot(true);
            }
            if (sender != X_TEMP.InternalAxis)
            {
                X_TEMP.InternalAxis.Zoom(_axis.ActualMinimum, _axis.ActualMaximum);
                Plot_TEMP.InvalidatePlot(true);
            }
            if (sender != X_TU.InternalAxis)
            {
                X_TU.InternalAxis.Zoom(_axis.ActualMinimum, _axis.ActualMaximum);
                Plot_TU.InvalidatePlot(true);
            }

            X_PMV.InternalAxis.AxisChanged += HorizontalAxisChange;
            X_TEMP.InternalAxis.AxisChanged += HorizontalAxisChange;
            X_TU.InternalAxis.AxisChanged += HorizontalAxisChange;
        }

        //--------------------------------------------------
        // グラフ線情報
        //--------------------------------------------------
        public class DataList
        {
            public Plot Plot;
            public LineSeries Line;
            public string Val_Name;
            public string Sta_Name;
            public List<DataPoint> Points = new List<DataPoint>();

            public DataList(Plot _Plot, LineSeries _Line, List<DataPoint> _Points, string _Val_Name, string _Sta_Name)
            {
                Plot = _Plot;
                Line = _Line;
                // Points is replaced by the list passed in, so it is the same object the window
                // bound as the series ItemsSource.
                Points = _Points;
                Val_Name = _Val_Name;
                Sta_Name = _Sta_Name;
            }
        }
    }
}
