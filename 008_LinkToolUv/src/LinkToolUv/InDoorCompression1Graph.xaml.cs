/*
 * Shows a window with two OxyPlot charts, one of PMV values and one of status values taken from
 * Hp, with a coloured line and a legend entry for each checked indoor unit, up to 20 of them. The
 * constructor binds each line to its own DataPoint list. In file-reference mode it fills those
 * lists from every UnitDataSet record, using the record index as X. In communication mode
 * SetPlotCOM appends one point per call from record 0, using elapsed minutes since StartTime as X.
 * After new data, ActualMinMax recomputes padded axis ranges, and HorizontalAxisChange keeps both
 * X axes zoomed together; the search methods draw a vertical line at X_Search while f_MenuCheck is
 * set.
 */
using OxyPlot;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml.Linq;
using System.Windows.Input;
using OxyPlot.Axes;
using System.Linq;

namespace LinkToolUv
{
    /// <summary>
    /// InDoorCompression1Graph.xaml の相互作用ロジック
    /// </summary>
    public partial class InDoorCompression1Graph : Window
    {
        /// <summary>
        /// Static, so it is shared by every instance; it is set true at the end of the constructor
        /// and false in Window_Closed.
        /// </summary>
        public static bool f_InDoorCompression1GraphViewing = false;
        //46.#5477 ターゲットの相当値データ範囲
        public double Y_PMV_Min;
        /// <summary>
        /// These Y limits and X_Min/X_Max are working values for ActualMinMax: seeded from the data
        /// or from defaults, widened by the scans, then padded by 1% before being applied to the
        /// axes.
        /// </summary>
        public double Y_PMV_Max;
        public double Y_Status_Min;
        public double Y_Status_Max;
        public double X_Min;
        public double X_Max;
        /// <summary>
        /// Per-unit point counters used only while the constructor loads file data; each is reset
        /// for every unit and passed as the index of the point just appended.
        /// </summary>
        private int PMVCnt = 0;
        private int StatusCnt = 0;

        /// <summary>
        /// Guard so only one history bar window is opened from this graph; cleared on close.
        /// </summary>
        public bool G_His;
        public OxyPlot.Wpf.LinearAxis H_Y;
        /// <summary>
        /// While true, the vertical search line is drawn at X_Search and the search label is
        /// filled; Window_Loaded sets it when any graph window already has it set.
        /// </summary>
        public bool f_MenuCheck;
        public double Y_MaxSearch;
        public double Y_MinSearch;
        public double Y_MaxSpanSearch;
        public double Y_MinSpanSearch;
        /// <summary>
        /// X position of the search line, computed by Plot_Value_MaxMinSearch and used by both
        /// search-line drawing paths.
        /// </summary>
        public double X_Search;
        /// <summary>
        /// Set before the range dialog is opened by right-click, so a second right-click does not
        /// open another one; nothing in this class clears it.
        /// </summary>
        public bool f_Range;
        /// <summary>
        /// 0 when the PMV setting was chosen, 1 when the status setting was chosen.
        /// </summary>
        public int Y_set;

        CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// Parallel lists indexed by a unit's position in CheckNum: raw clamped Y values, their X
        /// values, and the DataPoints bound to the plot lines, all growing one entry per sample.
        /// </summary>
        public List<List<double>> PointPMV_org = new List<List<double>>();
        public List<List<double>> PointPMV_X = new List<List<double>>();
        public List<List<double>> PointStatus_org = new List<List<double>>();
        public List<List<double>> PointStatus_X = new List<List<double>>();
        /// <summary>
        /// Each inner list is the ItemsSource of one line, so appending to it changes the chart on
        /// the next InvalidatePlot.
        /// </summary>
        private List<List<DataPoint>> PMVPoints = new List<List<DataPoint>>();
        private List<List<DataPoint>> StatusPoints = new List<List<DataPoint>>();

        /// <summary>
        /// Twenty colours chosen by chart position (CNT - 1); the constructor stops adding units at
        /// 20, so the index stays within the array.
        /// </summary>
        string[] LineColor = new string[] { 
            "#FFFF0000", "#FF00FF00", "#FF0000FF", "#FF000000", "#FFFFFF00", "#FFFF00FF", "#FF00FFFF",
            "#80FF0000", "#8000FF00", "#800000FF", "#80000000", "#80FFFF00", "#80FF00FF", "#8000FFFF",
            "#FF800000","#FF008000","#FF000080","#FF808000","#FF800080","#FF008080"};
        /// <summary>
        /// Pre-created pool of lines; only the first entries, one per charted unit, get a real
        /// colour and data, and the rest stay transparent and empty.
        /// </summary>
        public List<OxyPlot.Wpf.LineSeries> Line_PMV = new List<OxyPlot.Wpf.LineSeries>();
        public List<OxyPlot.Wpf.LineSeries> Line_Status = new List<OxyPlot.Wpf.LineSeries>();

        /// <summary>
        /// Checkbox indexes of the charted units in chart order; CheckNum.IndexOf(i) maps a
        /// checkbox back to its line and point lists.
        /// </summary>
        public List<int> CheckNum = new List<int>();


        public int Unit_select = 60;
        public int RecordNo_1 = 1;
        /// <summary>
        /// Overwritten in the constructor with the number of UnitDataSet records.
        /// </summary>
        public int RecordNo_2 = 500;

        public InDoorCompression1Graph()
        {
            InitializeComponent();

            #region　プロット_初期化
            int CNT;
            // Creates CheckNumMax transparent, legend-less line pairs up front; they are coloured
            // later only if a unit is assigned to them.
            for (int i = 0; i < m_cmnInfo._InDoorData.CheckNumMax ; i++)
            {
                Line_PMV.Add(new OxyPlot.Wpf.LineSeries()
                    {
                        Name = "Line_PMV_" + (i + 1).ToString(),
                        Title = "PMV",
                        RenderInLegend = false,
                        Color = Colors.Transparent,
                    }
                );
                Plot_PMV.Series.Add(Line_PMV[Line_PMV.Count - 1]);

                Line_Status.Add(new OxyPlot.Wpf.LineSeries()
                    {
                        Name = "Line_Status_" + (i + 1).ToString(),
                        Title = "PMV",
                        RenderInLegend = false,
                        Color = Colors.Transparent,
                    }
                );
                Plot_Status.Series.Add(Line_Status[Line_Status.Count - 1]);
            }
            #endregion

            #region 項目初期化
            //項目付加 最大20
            CNT = 0;
            // CNT counts charted units across the whole loop and picks the line and colour, while
            // i stays the checkbox index, so unit numbers shown are i + 1.
            for (int i = 0; i < m_cmnInfo._InDoorData.InDoorUnitCheckBox.Count; i++)
            {
                PMVCnt = 0;
                StatusCnt = 0;
                if (m_cmnInfo._InDoorData.InDoorUnitCheckBox[i].IsChecked == true)
                {
                    // The order of additions here sets the index k that SetPlotCOM later uses for
                    // this unit's lists.
                    CheckNum.Add(i);
                    StackPanel stacpan1 = new StackPanel() { Orientation = Orientation.Horizontal };
                    StackPanel stacpan2 = new StackPanel() { Orientation = Orientation.Horizontal };
                    Rectangle rect1 = new Rectangle()
                    {
                        Width = 10,
                        Height = 4,
                        Fill = Brushes.Black,
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                        VerticalAlignment = System.Windows.VerticalAlignment.Center,
                    };
                    Rectangle rect2 = new Rectangle()
                    {
                        Width = 10,
                        Height = 4,
                        Fill = Brushes.Black,
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                        VerticalAlignment = System.Windows.VerticalAlignment.Center,
                    };
                    Label lbl1 = new Label()
                    {
                        Content = i + 1,
                        Padding = new Thickness(5, 0, 0, 0),
                        VerticalAlignment = System.Windows.VerticalAlignment.Center,
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                        VerticalContentAlignment = System.Windows.VerticalAlignment.Center,
                    };
                    Label lbl2 = new Label()
                    {
                        Content = i + 1,
                        Padding = new Thickness(5, 0, 0, 0),
                        VerticalAlignment = System.Windows.VerticalAlignment.Center,
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                        VerticalContentAlignment = System.Windows.VerticalAlignment.Center,
                    };
                    BrushConverter brushcon = new BrushConverter();
                    ColorConverter color = new ColorConverter();
                    BrushConverter brushcon1 = new BrushConverter();
                    string lc1 = "#FF000000";
                    CNT = CNT + 1;
                    lc1 = this.LineColor[CNT - 1];
                    Line_PMV[CNT - 1].Color = (Color)color.ConvertFrom(lc1);
                    Line_PMV[CNT - 1].Title = (i + 1).ToString();
                    PointPMV_org.Add(new List<double>());
                    PMVPoints.Add(new List<DataPoint>());
                    PointPMV_X.Add(new List<double>());
                    // The new lists were just appended, so Count - 1 is this unit's entry and
                    // equals CNT - 1.
                    Line_PMV[CNT - 1].ItemsSource = PMVPoints[PMVPoints.Count - 1];



                    Line_Status[CNT - 1].Color = (Color)color.ConvertFrom(lc1);
                    Line_Status[CNT - 1].Title = (i + 1).ToString();
                    PointStatus_org.Add(new List<double>());
                    StatusPoints.Add(new List<DataPoint>());
                    PointStatus_X.Add(new List<double>());
                    Line_Status[CNT - 1].ItemsSource = StatusPoints[StatusPoints.Count - 1];


                    if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)//CSVデータ参照の場合
                    {
                        // Loads every record as one point, with the record index j used as the X
                        // value.
                        for (int j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                        {
                            if (m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).Pmv.HasValue)//PMVデータが存在する
                            {
                                // PMV is clamped to 0..1500 here; this.PMVCnt is the count before
                                // the append, so it indexes the point this call adds.
                                PMVPlot_MaxMin(PointPMV_org[PointPMV_org.Count - 1], 1500, 0, i, PMVPoints[PMVPoints.Count - 1], j, j, this.PMVCnt);
                                PMVCnt++;
                                Plot_PMV.InvalidatePlot();
                            }

                            if (m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).Hp.HasValue)//運転モードデータが存在する
                            {
                                // Status values are clamped to -5..55; a record without Hp adds no
                                // point, so this unit's status line can have fewer points than
                                // there are records.
                                StatusPlot_MaxMin(PointStatus_org[PointStatus_org.Count - 1], 55, -5, i, StatusPoints[StatusPoints.Count - 1], j, j, this.StatusCnt);
                                StatusCnt++;
                                Plot_Status.InvalidatePlot();
                            }
                        }
                    }


                    rect1.Fill = brushcon.ConvertFrom(lc1) as SolidColorBrush;  // 色を設定
                    rect2.Fill = brushcon.ConvertFrom(lc1) as SolidColorBrush;  // 色を設定

                    stacpan1.Children.Add(rect1);
                    stacpan1.Children.Add(lbl1);

                    stacpan2.Children.Add(rect2);
                    stacpan2.Children.Add(lbl2);

                    //最大２０プロットまで
                    if (CNT <= 10)
                    {
                        // The first ten units go to the left legend columns and units 11 to 20 go
                        // to the right ones; each graph has its own copy of the legend entry.
                        Stack_V1_L.Children.Add(stacpan1);
                        Stack_V2_L.Children.Add(stacpan2);
                    }
                    else
                    {
                        Stack_V1_R.Children.Add(stacpan1);
                        Stack_V2_R.Children.Add(stacpan2);
                    }
                    // Stops at 20 charted units, matching the 20 colours; later checked boxes are
                    // ignored and are not added to CheckNum.
                    if (20 <= CNT)
                    {
                        break;
                    }
                }

            }



            //いま選択していて、コメンスされているデータ数
            RecordNo_2 = m_cmnInfo._SystemConfigPage.UnitDataSet.Count;

            //最大35度の相当値でグラフが始まります
            Max35C.IsChecked = true;
            #endregion

            // Starts with the status chart hidden by collapsing its grid row to zero height.
            ScondGridRowDefinition.Height = new GridLength(0, GridUnitType.Pixel);
            StatusGraph.Visibility = Visibility.Collapsed;

            f_InDoorCompression1GraphViewing = true;

            MouseEventInit();
            // Redraws the search line whenever the PMV Y axis changes, so the line keeps spanning
            // the visible range.
            Y_PMV.InternalAxis.AxisChanged += VerticalAxisChange;

            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
            {
                // History search is turned off in live communication mode.
                DataSearch_1.IsEnabled = false;
            }
            

        }
        /// <summary>
        /// Frees the right button and makes left-drag pan the PMV chart instead of using OxyPlot's
        /// default left-button behaviour.
        /// </summary>
        private void MouseEventInit()
        {
            //右クリックのバインドを解除
            Plot_PMV.ActualController.UnbindMouseDown(OxyMouseButton.Right);
            //左クリック：「PanAt」にバインド
            Plot_PMV.ActualController.BindMouseDown(OxyMouseButton.Left, OxyPlot.PlotCommands.PanAt);
        }

        /// <summary>
        /// グラフ１のウィンドウ閉じれた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Marks this graph as closed; the shared OK button is re-enabled only when the second
            // graph has been marked closed as well.
            m_cmnInfo._InDoorData.F_InDoorGraph1 = true;
            if (m_cmnInfo._InDoorData.F_InDoorGraph1 && m_cmnInfo._InDoorData.F_InDoorGraph2)
            {
                m_cmnInfo._InDoorData.OK_BTN.IsEnabled = true;
            }
            Unit_select = 60;
            f_InDoorCompression1GraphViewing = false;
            m_cmnInfo._MainLinkToolUvWindow.f_InDoorData = true;
            // Closes the history bar only if this window opened it.
            if (m_cmnInfo._HistoryBar_Graph != null && G_His)
            {
                m_cmnInfo._HistoryBar_Graph.Close();
            }
            G_His = false;
            f_MenuCheck = false;

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // File data is already loaded, so the ranges come from the points; in communication
            // mode there are no points yet, so the fixed defaults are used.
            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
            {
                ActualMinMax(false);
            }
            else
            {
                ActualMinMax(true);
            }

            // If any graph window already has search mode on, this one joins it.
            if ((m_cmnInfo._OutDoorGraph != null && m_cmnInfo._OutDoorGraph.f_MenuCheck) ||
                (m_cmnInfo._InDoorCycleDataGraph != null && m_cmnInfo._InDoorCycleDataGraph.f_MenuCheck) ||
                (m_cmnInfo._InDoorControlDataGraph != null && m_cmnInfo._InDoorControlDataGraph.f_MenuCheck) ||
                (m_cmnInfo._InDoorCompression1Graph != null && m_cmnInfo._InDoorCompression1Graph.f_MenuCheck) ||
                (m_cmnInfo._InDoorHwmGraph != null && m_cmnInfo._InDoorHwmGraph.f_MenuCheck))
            {
                f_MenuCheck = true;
                // Calls the history bar's slider handler directly with null arguments, so
                // _HistoryBar_Graph must exist when any of these flags is set.
                m_cmnInfo._HistoryBar_Graph.TimeSlider_ValueChanged(null, null);
            }

        }
        /// <summary>
        /// PMVの縦の軸が変更したときに発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VerticalAxisChange(object sender, OxyPlot.Axes.AxisChangedEventArgs e)
        {
            // Detaches itself while updating so that any AxisChanged raised during the redraw
            // cannot re-enter this handler; it is reattached at the end.
            Y_PMV.InternalAxis.AxisChanged -= VerticalAxisChange;

            #region 検索線
            if (f_MenuCheck)
            {
                List<DataPoint> Point_2 = new List<DataPoint>();
                // Two points at the same X, from the current top to the current bottom of the Y
                // axis, draw a full-height vertical line.
                Point_2.Add(new DataPoint(X_Search, Y_PMV.InternalAxis.ActualMaximum));
                Point_2.Add(new DataPoint(X_Search, Y_PMV.InternalAxis.ActualMinimum));
                Line_PMV_search.ItemsSource = Point_2;
                Plot_PMV.InvalidatePlot();
            }
            else
            {
                // Removing the ItemsSource hides the search line when search mode is off.
                Line_PMV_search.ItemsSource = null;
            }
            #endregion

            Y_PMV.InternalAxis.AxisChanged += VerticalAxisChange;
        }
        #region データセット
        /// <summary>
        /// PMVの縦最大最小値データのプロット
        /// </summary>
        /// <param name="Point_org">連続でプロットするデータ</param>
        /// <param name="max">プロット上限値</param>
        /// <param name="min">プロット下限値</param>
        /// <param name="check">セットしたプロット号機</param>
        /// <param name="Points">プロットデータ</param>
        /// <param name="DataCnt">プロットしたデータ数</param>
        /// <param name="ts">時間データ</param>
        public void PMVPlot_MaxMin(List<double> Point_org, int max, int min, int check, List<DataPoint> Points, int DataCnt, double ts, int PMVCnt)
        {
            double num;
            // A PMV string that does not parse is plotted as 0 rather than skipped, so every call
            // adds exactly one point.
            if (double.TryParse(m_cmnInfo._SystemConfigPage.UnitDataSet[DataCnt].InDoorData_get(check + 1).PMV_strval, out num))
            {
                Point_org.Add(num);

            }
            else
            {
                Point_org.Add(0);
            }

            #region 目盛りのMaxMin
            // Clamps to [min, max]; for example, with 55 and -5 a reading of 60 is stored as 55
            // and -8 as -5.
            if (max < Point_org[Point_org.Count - 1])
            {
                Point_org[Point_org.Count - 1] = max;
            }
            else if (Point_org[Point_org.Count - 1] < min)
            {
                Point_org[Point_org.Count - 1] = min;
            }
            #endregion

            // IndexOf compares the lists by reference, so Point_org must be one of the lists held
            // in PointPMV_org to find its matching X list.
            List<double> Point_X = PointPMV_X[PointPMV_org.IndexOf(Point_org)];
            Point_X.Add(ts);
            // PMVCnt must equal the index of the value just appended; callers pass the point count
            // taken before this call, which keeps the three lists aligned.
            Points.Add(new DataPoint(Point_X[PMVCnt], Point_org[PMVCnt]));
        }

        /// <summary>
        /// 運転モードの縦最大最小値データのプロット
        /// </summary>
        /// <param name="Point_org">連続でプロットするデータ</param>
        /// <param name="max">プロット上限値</param>
        /// <param name="min">プロット下限値</param>
        /// <param name="check">セットしたプロット号機</param>
        /// <param name="Points">プロットデータ</param>
        /// <param name="DataCnt">プロットしたデータ数</param>
        /// <param name="ts">時間データ</param>
        public void StatusPlot_MaxMin(List<double> Point_org, int max, int min, int check, List<DataPoint> Points, int DataCnt, double ts, int StatusCnt)
        {
            // Reads Hp.Value without a check, so callers only call this after confirming
            // Hp.HasValue.
            Point_org.Add((double)m_cmnInfo._SystemConfigPage.UnitDataSet[DataCnt].InDoorData_get(check + 1).Hp.Value);

            #region 目盛りのMaxMin
            if (max < Point_org[Point_org.Count - 1])
            {
                Point_org[Point_org.Count - 1] = max;
            }
            else if (Point_org[Point_org.Count - 1] < min)
            {
                Point_org[Point_org.Count - 1] = min;
            }
            #endregion

            // Same pairing as the PMV version: the status X list is found by the list's position
            // in PointStatus_org, and StatusCnt indexes the new entries.
            List<double> Point_X = PointStatus_X[PointStatus_org.IndexOf(Point_org)];
            Point_X.Add(ts);
            Points.Add(new DataPoint(Point_X[StatusCnt], Point_org[StatusCnt]));
        }


        /// <summary>
        /// グラフプロットCOM番の作成
        /// </summary>
        public void SetPlotCOM()
        {
            // Called once per live sample; it adds at most one PMV point and one status point for
            // each charted unit.
            for (int i = 0; i < m_cmnInfo._InDoorData.InDoorUnitCheckBox.Count; i++)
            {

                if (m_cmnInfo._InDoorData.InDoorUnitCheckBox[i].IsChecked == true)
                {
                    TimeSpan ts = DateTime.Now - m_cmnInfo.StartTime;
                    // Boxes checked after the window was built have no lines or lists, so they are
                    // skipped.
                    int k = CheckNum.IndexOf(i);
                    if (k < 0)
                    {
                        continue;
                    }
                    // In communication mode record 0 is read as the current sample.
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(i + 1).Pmv.HasValue)
                    {

                        // X is elapsed minutes; for example, 90 s after StartTime gives 1.5.
                        // Passing the Count before the append gives the index of the new point.
                        PMVPlot_MaxMin(PointPMV_org[k], 55, -5, i, PMVPoints[k], 0, ts.TotalSeconds / 60.0, PMVPoints[k].Count);

                    }

                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(i + 1).Hp.HasValue)//運転モードデータが存在する
                    {

                        // Live status values share the same -5..55 clamp as live PMV values.
                        StatusPlot_MaxMin(PointStatus_org[k], 55, -5, i, StatusPoints[k], 0, ts.TotalSeconds / 60.0, StatusPoints[k].Count);
                    }
                }
            }

            //１件目だとプロット途中が止まってしまう
            if (PMVPoints[0].Count > 2)
            {
                // Until the first line has more than two points, the fixed default ranges are used
                // instead of ranges from the data.
                ActualMinMax(false);
            }
            else
            {
                ActualMinMax(true);
            }
            
            // Both charts are redrawn because both point lists may have grown.
            Plot_PMV.InvalidatePlot();
            Plot_Status.InvalidatePlot();
        }
        #endregion
        /// <summary>
        /// 縦の軸のオートレンジ
        /// </summary>
        /// <param name="Line"></param>
        private void Y_PMV_ActualMinMax(OxyPlot.Wpf.LineSeries Line)
        {
            // Widens Y_PMV_Min and Y_PMV_Max from every point of the line; the fields must already
            // hold seed values, which ActualMinMax sets first.
            for (int i = 0; i < Line.Items.Count; i++)
            {
                if (((DataPoint)Line.Items[i]).Y < Y_PMV_Min)
                {
                    Y_PMV_Min = ((DataPoint)Line.Items[i]).Y;
                }
                else if (Y_PMV_Max < ((DataPoint)Line.Items[i]).Y)
                {
                    Y_PMV_Max = ((DataPoint)Line.Items[i]).Y;
                }
            }
        }

        private void Y_Status_ActualMinMax(OxyPlot.Wpf.LineSeries Line)
        {
            // Only the minimum is widened, because the status maximum is held at 35 by
            // ActualMinMax.
            for (int i = 0; i < Line.Items.Count; i++)
            {
                if (((DataPoint)Line.Items[i]).Y < Y_Status_Min)
                {
                    Y_Status_Min = ((DataPoint)Line.Items[i]).Y;
                }
            }
        }

        /// <summary>
        /// 横の軸が変更したときに発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HorizontalAxisChange(object sender, OxyPlot.Axes.AxisChangedEventArgs e)
        {
            // Both handlers are detached because Zoom raises AxisChanged on the other axis, which
            // would otherwise call back into this handler.
            X_PMV.InternalAxis.AxisChanged -= HorizontalAxisChange;
            X_Status.InternalAxis.AxisChanged -= HorizontalAxisChange;
            OxyPlot.Axes.LinearAxis Axis = (OxyPlot.Axes.LinearAxis)sender;

            // Copies the visible range of the axis that changed to the other chart, so panning or
            // zooming either chart moves both.
            if (sender != X_PMV.InternalAxis)
            {
                X_PMV.InternalAxis.Zoom(Axis.ActualMinimum, Axis.ActualMaximum);
                Plot_PMV.InvalidatePlot();
            }
            if (sender != X_Status.InternalAxis)
            {
                X_Status.InternalAxis.Zoom(Axis.ActualMinimum, Axis.ActualMaximum);
                Plot_Status.InvalidatePlot();
            }
            X_PMV.InternalAxis.AxisChanged += HorizontalAxisChange;
            X_Status.InternalAxis.AxisChanged += HorizontalAxisChange;
        }
        /// <summary>
        /// 左メニュー「XXC」のCheck、プロット側の縦の軸の設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MaxXXC_Checked(object sender, RoutedEventArgs e)
        {
            // Max35C, or any sender other than Max25C and Max55C, gives 35 as the top value.
            double max = 35;
            if (sender == Max25C)
            {
                max = 25;
            }
            else if (sender == Max55C)
            {
                max = 55;
            }
            // Keeps the current bottom and adds 1% of the span on top; for example, bottom 0 and
            // max 25 zoom to 0..25.25.
            double ADD = (max - Y_Status.InternalAxis.ActualMinimum) / 100;
            Y_Status.InternalAxis.Zoom(Y_Status.InternalAxis.ActualMinimum, max + ADD);
            Plot_Status.InvalidatePlot();
        }

        /// <summary>
        /// 「Setting」をクリックしたときのイベントリスナー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Setting_Click(object sender, RoutedEventArgs e)
        {
            // The menu item's name decides which axis the range dialog applies to, through Y_set.
            MenuItem control = (MenuItem)sender;
            if (("Setting_1" == control.Name))
            {
                Y_set = 0;
            }
            else if (("Setting_2" == control.Name))
            {
                Y_set = 1;
            }
            // Shown modally, so this window waits until the dialog closes.
            InDoorCompression1RangeSetting window = new InDoorCompression1RangeSetting();
            window.ShowDialog();
        }
        /// <summary>
        /// 「Setting」右クリックしたときのイベントリスナー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Setting_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            //ウインドウ表示(OP)                
            if (!f_Range)
            {
                //対象とする部品を取得する
                Grid grid = (Grid)sender;

                //この処理でプロットの軸を変更する
                if (grid == PMV_Setting)
                {
                    Y_set = 0;
                }
                else if (grid == Status_Setting)
                {
                    Y_set = 1;
                }

                // The dialog is stored in CmnInfo, so other code can reach the open instance.
                f_Range = true;//二重起動防止
                m_cmnInfo._InDoorCompression1RangeSetting = new InDoorCompression1RangeSetting();
                m_cmnInfo._InDoorCompression1RangeSetting.ShowDialog();
            }

        }

        /// <summary>
        /// 「DataSearch」をクリックしたときのイベントリスナー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataSearch_Click(object sender, RoutedEventArgs e)
        {
            //履歴検索バーの表示（二重起動防止）
            if (!G_His)
            {
                // Set before Show so repeated clicks do not open more bars; the bar is owned by
                // this window and shown modelessly.
                G_His = true;
                m_cmnInfo._HistoryBar_Graph = new HistoryBar_Graph();
                m_cmnInfo._HistoryBar_Graph.Owner = this;
                m_cmnInfo._HistoryBar_Graph.Show();
            }
        }

        #region 履歴検索グラフ
        /// <summary>
        /// オートレンジ実施
        /// </summary>
        /// <param name="CommFirst">１件目であるか</param>
        private void ActualMinMax(bool CommFirst)
        {
            //四つの軸マークの最小最大の整理処理
            bool gflg = false;
            // Checks whether the X axis is showing its whole allowed range; only then is the view
            // moved to the new range, so a user's zoom is kept.
            if ((X_PMV.InternalAxis.ActualMaximum == X_PMV.InternalAxis.AbsoluteMaximum)
                && (X_PMV.InternalAxis.ActualMinimum == X_PMV.InternalAxis.AbsoluteMinimum))
            {
                gflg = true;
            }
            if (!CommFirst)
            {
                

                // For file data, X spans the record indexes 0 to Count - 1, which matches the X
                // values used when loading.
                if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)//CSVデータ参照の場合
                {
                    X_Min = 0;
                    X_Max = m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1;
                }
                else
                {

                    // Live data takes X from the first and last points of the first line, so that
                    // line must already contain points.
                    X_Min = ((DataPoint)Line_PMV[0].Items[0]).X;
                    X_Max = ((DataPoint)Line_PMV[0].Items[Line_PMV[0].Items.Count - 1]).X;
                }

                // Seeds the Y range from the first line's first and last points, or 0 if it is
                // empty; the per-line scans below then widen it.
                Y_PMV_Min = (Line_PMV[0].Items.Count == 0) ? 0 : ((DataPoint)Line_PMV[0].Items[0]).Y;
                Y_PMV_Max = (Line_PMV[0].Items.Count == 0) ? 0 : ((DataPoint)Line_PMV[0].Items[Line_PMV[0].Items.Count - 1]).Y;
                Y_Status_Min = (Line_Status[0].Items.Count == 0) ? 0 : ((DataPoint)Line_Status[0].Items[0]).Y;
                // The status top is fixed at 35 and is not taken from data.
                Y_Status_Max = 35;

            }
            else
            {
                // Default range when no data is usable yet; the view is always moved to it.
                X_Min = 0;
                X_Max = 2;
                Y_PMV_Min = 0;
                Y_PMV_Max = 2;
                Y_Status_Min = 0;
                Y_Status_Max = 35;
                gflg = true;
            }


            // In live mode, X always runs from 0 to the elapsed minutes but not below 2, replacing
            // the values chosen above.
            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)//リアルタイムモード
            {


                double ts;
                TimeSpan span = DateTime.Now - m_cmnInfo.StartTime;
                ts = span.TotalSeconds / 60;
                X_Min = 0;
                X_Max = Math.Max(ts, 2);
            }


            //最小値、最大値の差を100で割った値
            double ADD = (X_Max - X_Min) / 100;
            // Pads both ends by 1% of the span; for example, 0..100 becomes -1..101.
            X_Min = X_Min - ADD;
            X_Max = X_Max + ADD;
            


            // The absolute limits stop panning or zooming beyond the data on both X axes.
            X_PMV.AbsoluteMinimum = X_Min;
            X_PMV.AbsoluteMaximum = X_Max;
            X_Status.AbsoluteMinimum = X_Min;
            X_Status.AbsoluteMaximum = X_Max;


            // Zoom sets the visible range; without it, a view already at full range would not
            // follow the new data.
            if (gflg)
            {
                X_PMV.InternalAxis.Zoom(X_Min, X_Max);
                X_Status.InternalAxis.Zoom(X_Min, X_Max);
            }

            #region PMV
            // Every line in the pool is scanned; the transparent unused ones have no items and
            // change nothing.
            foreach (var Line in Line_PMV)
            {

                //プロットの最大最小算出
                Y_PMV_ActualMinMax(Line);
            }
            // The same 1% padding as the X range; for example, 0..2 becomes -0.02..2.02.
            ADD = (Y_PMV_Max - Y_PMV_Min) / 100;
            Y_PMV_Min = Y_PMV_Min - ADD;
            Y_PMV_Max = Y_PMV_Max + ADD;
            Y_PMV.InternalAxis.Zoom(Y_PMV_Min, Y_PMV_Max);
            #endregion


            #region 運転モード
            // With the fixed top of 35 and a minimum of 0, the padding gives -0.35..35.35.
            foreach (var Line in Line_Status)
            {

                //プロットの最大最小算出
                Y_Status_ActualMinMax(Line);
            }
            // Unlike the X axes, the Y axes are always zoomed to the new range, so a manual Y zoom
            // is replaced.
            ADD = (Y_Status_Max - Y_Status_Min) / 100;
            Y_Status_Min = Y_Status_Min - ADD;
            Y_Status_Max = Y_Status_Max + ADD;
            Y_Status.InternalAxis.Zoom(Y_Status_Min, Y_Status_Max);

            #endregion


        }
        #endregion

        #region 検索線
        /// <summary>
        /// PMVの縦の軸の最大、最小と同じ値が縦軸データポイント選んだとき
        /// </summary>
        public double Plot_Value_MaxMinSearch()
        {

            // The starting values are -1 and 999, so a point counts as a new maximum only above -1
            // and as a new minimum only below 999.
            Y_MaxSearch = -1;
            Y_MinSearch = 999;
            X_Search = 0;

            for (int j = 0; j < Plot_PMV.Series.Count; j++)
            {

                // The search line itself lives in the same series collection and is skipped by its
                // name.
                if (!Plot_PMV.Series[j].Name.Contains("search"))
                {

                    for (int i = 0; i < Plot_PMV.Series[j].Items.Count; i++)
                    {
                        if (Y_MaxSearch < ((DataPoint)Plot_PMV.Series[j].Items[i]).Y)
                        {
                            Y_MaxSearch = ((DataPoint)Plot_PMV.Series[j].Items[i]).Y;
                            // X_Search follows the new maximum when Menu_Max is checked and the
                            // new minimum when Menu_Min is checked; if both are checked, the last
                            // update wins.
                            if (m_cmnInfo._HistoryBar_Graph.Menu_Max.IsChecked)
                            {
                                X_Search = ((DataPoint)Plot_PMV.Series[j].Items[i]).X;
                            }
                        }
                        if (((DataPoint)Plot_PMV.Series[j].Items[i]).Y < Y_MinSearch)
                        {
                            Y_MinSearch = ((DataPoint)Plot_PMV.Series[j].Items[i]).Y;
                            if (m_cmnInfo._HistoryBar_Graph.Menu_Min.IsChecked)
                            {
                                X_Search = ((DataPoint)Plot_PMV.Series[j].Items[i]).X;
                            }
                        }

                    }
                }

            }
            // Returns the X of the chosen extreme, or 0 if no point qualified.
            return X_Search;
        }


        public void Plot_DataSearch()
        {
            string Num = "";
            double Y_max = 0, Y_min = 0;
            List<DataPoint> Point_2 = new List<DataPoint>();
            if (f_MenuCheck)
            {
                // Builds a label such as " 1=0.5 3=-0.2", pairing each charted unit's number with
                // its PMV string from the selected record.
                for (int j = 0; j < CheckNum.Count; j++)
                {
                    double ERR = (Line_PMV[j].Items.Count == 0) ? 0 : ((DataPoint)Line_PMV[j].Items[Line_PMV[j].Items.Count - 1]).X;
                    Num = Num + " " + (CheckNum[j] + 1).ToString().Replace("\r", "").Replace("\n", "").Replace(" ", "") + "=";
                    Num = Num + m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].InDoorData_get(CheckNum[j] + 1).PMV_strval;
                }
                SearchPoint_PMV.Content = Num;
                Num = "";
                Y_max = Y_PMV.InternalAxis.ActualMaximum;
                Y_min = Y_PMV.InternalAxis.ActualMinimum;

                // The line spans the current visible Y range at X_Search.
                Point_2.Add(new DataPoint(X_Search, Y_max));
                Point_2.Add(new DataPoint(X_Search, Y_min));
                Line_PMV_search.ItemsSource = Point_2;


                Plot_PMV.InvalidatePlot();

                // Zooms back to the Y range read before the redraw, so the visible Y range stays
                // as it was.
                Y_PMV.InternalAxis.Zoom(Y_min, Y_max);
            }
            else
            {
                // With search mode off, both the label and the line are cleared.
                SearchPoint_PMV.Content = "";
                Line_PMV_search.ItemsSource = null;

            }


        }
        #endregion
    }
}
