/*
 * Shows outdoor-unit values as up to nine graph panels, each with up to three series, laid out in
 * a grid of up to three by three. Values are read by property name from OutDoorUnitClass records
 * through the shared CmnInfo. In file mode every record is loaded at once and x is the record
 * index; while communicating, each SetPlotCOM call adds one sample and x is minutes since start.
 * Raw samples go to Plot_org/Plot_X, drawn points go to Points_S/Points_T, and static
 * StartTime/NowTime carry the time base. The constructor calls GraphInit, then GraphAreaSet and
 * DataPlotInit per graph, then GraphPosSet and GraphAxisSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using ServiceTool.WebActivation;
using Newtonsoft.Json;
using DataFrames;
using LinkToolUv.Properties;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.Wpf;
using LinearAxis = OxyPlot.Wpf.LinearAxis;
using LineSeries = OxyPlot.Wpf.LineSeries;
using DateTimeAxis = OxyPlot.Axes.DateTimeAxis;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using VerticalAlignment = System.Windows.VerticalAlignment;

namespace LinkToolUv
{
    /// <summary>
    /// 屋外グラフを表示するウィンドウ
    /// 
    /// 屋外データ構成…
    /// U1/C1
    /// 　指令周波数、室外ＤＣ電流、現在周波数、圧縮比、圧縮機出力、必要能力、総必要能力、
    /// 　EXV1、EXV2、EXV21、EXV3、EXV4開度、室外ファン運転モード、
    /// 　膨張弁、補助膨張弁、制御膨張弁過熱度、制御膨張弁過熱度目標値
    /// U1-2-1　R1/C1 or R1/C2
    /// U1-3-1　R2/C1　or　R2/C2
    /// U1-4-1　R3/C1
    /// U1-5　ﾛｰﾀﾘ圧力-低
    /// U1-6　ﾛｰﾀﾘ圧力-高
    /// 各ユニット
    /// 　圧縮機ステータス、圧縮機1、圧縮機2、四方弁、SV2、SV6、SV7、SV3D、SV3F、断熱開閉弁、均圧開閉弁、過冷却開閉弁SV4A/B、故障フラグ
    ///   TD、TD1、TE、TE1、TS、TS1、TS3、TK、TK1、TL、TL1、TL3、TG、TG1、TG3、TD2、TE2、TS2、TS4、TK2、TL2、TG2、TE3
    /// 
    /// </summary>
    public partial class OutDoorWindowGraph : Window
    {
        /// <summary>
        /// グラフのインスタンスクラス
        /// Y_Span　追加した測定項目によって表示するグラフの大きさを変更する
        /// Line_Span　追加した測定項目のデータを格納するラインシリーズ
        /// </summary>
        public class GraphDataList
        {
            /// <summary>
            /// Root of one panel: column 0 (90 px) holds the legend and the swap toggle, column 1
            /// holds GraphGrid with the search label above the plot. GraphPosSet and GraphChange
            /// move this grid by changing its Grid row and column.
            /// </summary>
            public Grid Graph_out;
            /// <summary>
            /// Context menu holding Setting and DataSearch. It opens from a right click on the
            /// panel because MouseEventInit removes OxyPlot's right-button binding.
            /// </summary>
            public ContextMenu DataContext;
            public MenuItem Setting;
            public MenuItem DataSearch;
            public StackPanel LegendPanel;
            public Label GraphName;
            public Label Guide;
            /// <summary>
            /// One horizontal row per entry of GraphColors, each holding the colour swatch at the
            /// same index in LineColor and the title at the same index in LineTitle.
            /// </summary>
            public List<StackPanel> LegendPanelList;
            public List<Rectangle> LineColor;
            public List<Label> LineTitle;
            /// <summary>
            /// Toggle used to pick a panel for a position swap. CnangeButton_Click calls
            /// GraphChange once two of these toggles are checked.
            /// </summary>
            public ToggleButton CnangeButton;
            public Grid GraphGrid;
            public Label SearchPoint_out;
            public Plot Plot_Span_out;
            /// <summary>
            /// Holds only the single Plot_Span_out created in the constructor.
            /// </summary>
            public List<Plot> Plot_Span_outList;
            //折れ線
            public List<LineSeries> Line_Span_out = new List<LineSeries>();
            /// <summary>
            /// Two-point vertical line at X_SearchSpan. Plot_DataSearch and VerticalAxisChange set
            /// its ItemsSource, and set it to null while f_MenuCheck is false.
            /// </summary>
            public LineSeries Line_Span_out_search = new LineSeries();
            //四角グラフ
            public bool IsRect;
            /// <summary>
            /// Step-line series parallel to Line_Span_out, one per colour.
            /// CanTrackerInterpolatePoints is off so the tracker reports real points and does not
            /// interpolate along the vertical jumps.
            /// </summary>
            public List<LineSeries> Rect_Span_out = new List<LineSeries>();
            //軸
            public LinearAxis Y_Span_out = new LinearAxis();
            public LinearAxis X_Span_out = new LinearAxis();

            //グラフの色
            public static Color[] GraphColors =
            {
                Colors.Green,Colors.Blue,Colors.Red, 
            };

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="GraphIndex"></param>
            /// <param name="Column"></param>
            /// <param name="Row"></param>
            public GraphDataList(int GraphIndex,int Column,int Row)
            {
                //メニュー
                Graph_out = new Grid() { Name = "Graph_out" + (GraphIndex + 1).ToString(), HorizontalAlignment = HorizontalAlignment.Stretch, VerticalAlignment = VerticalAlignment.Stretch, Margin = new Thickness(0, 0, 10, 0) };
                // The row and column set here are replaced later by GraphPosSet for visible
                // panels.
                Grid.SetColumn(Graph_out, Column);
                Grid.SetRow(Graph_out, Row);
                Graph_out.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(90) });
                Graph_out.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

                // Control names are made from GraphIndex + 1, so panel index 4 gets names ending
                // in "5".
                Setting = new MenuItem() { Name = "Setting_" + (GraphIndex + 1).ToString(), Header = global::LinkToolUv.Properties.Resources.UI05_0105 };
                DataSearch = new MenuItem() { Name = "DataSearch_" + (GraphIndex + 1).ToString(), Header = global::LinkToolUv.Properties.Resources.UI05_0106 };

                DataContext = new ContextMenu();
                DataContext.Items.Add(Setting);
                DataContext.Items.Add(DataSearch);

                this.Graph_out.ContextMenu = this.DataContext;

                //説明用のグラフ外だし表示
                LegendPanel = new StackPanel() { Margin = new Thickness(5, 5, 0, 0), Orientation = Orientation.Vertical };

                GraphName = new Label() { FontSize = 12.5 };
                // The resource key is built from the 1-based index padded to four digits, e.g.
                // GraphIndex 4 gives the path "Resources.UI05_0005". The binding is OneWay to
                // ResourceService.Current, so the label follows a change of language.
                GraphName.SetBinding(Label.ContentProperty, new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI05_" + (GraphIndex + 1).ToString("D4")) });

                LegendPanel.Children.Add(GraphName);

                // "Title" is only a placeholder; GraphAreaSet binds Guide to a localized header
                // chosen by the graph name.
                Guide = new Label() { Content = "Title", FontWeight = System.Windows.FontWeights.Bold, Margin = new Thickness(5, 0, 0, 0) };
                LegendPanel.Children.Add(Guide);

                LineColor = new List<Rectangle>();
                LineTitle = new List<Label>();
                LegendPanelList = new List<StackPanel>();

                // One legend row per colour. The names use Count + 1 read before the Add, so the
                // three rows are numbered 1 to 3.
                foreach (Color color in GraphColors)
                {
                    LegendPanelList.Add(new StackPanel() { Orientation = Orientation.Horizontal, Margin = new Thickness(10, 0, 0, 0) });

                    LineColor.Add(new Rectangle() { Name = "LineColor" + (LineColor.Count + 1).ToString(), Width = 10, Height = 4, Fill = new SolidColorBrush(color) });
                    LineTitle.Add(new Label() { Name = "LineTitle" + (LineTitle.Count + 1).ToString(), Content = "Line" + (LineTitle.Count + 1).ToString(), Padding = new Thickness(5, 0, 0, 0) });

                    // Count - 1 addresses the entries just added in this pass of the loop.
                    LegendPanelList[LegendPanelList.Count - 1].Children.Add(LineColor[LineColor.Count - 1]);
                    LegendPanelList[LegendPanelList.Count - 1].Children.Add(LineTitle[LineTitle.Count - 1]);

                    LegendPanel.Children.Add(LegendPanelList[LegendPanelList.Count - 1]);
                }

                Grid.SetColumn(LegendPanel, 0);
                this.Graph_out.Children.Add(LegendPanel);

                //切替ボタン
                CnangeButton = new ToggleButton()
                {
                    Name = "CnangeButton",
                    Margin = new Thickness(10, 0, 10, 20),
                    VerticalAlignment = VerticalAlignment.Bottom,
                };

                // Button caption is bound to the localized key UI05_0015.
                CnangeButton.SetBinding(ToggleButton.ContentProperty, new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI05_0015") });

                Grid.SetColumn(CnangeButton, 0);
                this.Graph_out.Children.Add(CnangeButton);

                //グラフ本体
                GraphGrid = new Grid();
                // A fixed 20 px row for SearchPoint_out above a star row for the plot.
                GraphGrid.RowDefinitions.Add(new RowDefinition() {  Height = new GridLength(20) });
                GraphGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });

                // Shows the "title=value" text built by Plot_DataSearch at the search position.
                SearchPoint_out = new Label() { Name = "SearchPoint_out", HorizontalContentAlignment = HorizontalAlignment.Right, Padding = new Thickness(0, 0, 10, 0), VerticalContentAlignment = VerticalAlignment.Bottom };

                Grid.SetRow(SearchPoint_out, 0);
                GraphGrid.Children.Add(SearchPoint_out);

                Plot_Span_outList = new List<Plot>();

                Plot_Span_out = new Plot() { Padding = new Thickness(8, 0, 8, 8), Margin = new Thickness(0, 0, 10, 0) };

                // Each colour gets both a line series and a step series on the "Primary" Y axis.
                // Only the one that matches IsRect later gets an ItemsSource, so the other stays
                // empty. Series order in the plot is Line0, Rect0, Line1, Rect1, Line2, Rect2,
                // then the search line.
                foreach (Color color in GraphColors)
                {
                    Line_Span_out.Add(new LineSeries() { Name = "Line_Span_out", Title = "Line", RenderInLegend = false, YAxisKey = "Primary", Color = color });

                    Rect_Span_out.Add(new LineSeries() { Name = "Rect_Span_out", Title = "Rect", RenderInLegend = false, YAxisKey = "Primary", Color = color, CanTrackerInterpolatePoints = false });

                    Plot_Span_out.Series.Add(Line_Span_out[Line_Span_out.Count - 1]);
                    Plot_Span_out.Series.Add(Rect_Span_out[Rect_Span_out.Count - 1]);
                }
                
                // Added last, so the orange search line is drawn above the data series.
                Line_Span_out_search = new LineSeries() { Name = "Line_Span_out1_search", Title = "search", RenderInLegend = false, YAxisKey = "Primary", Color = Colors.Orange, CanTrackerInterpolatePoints = false };
                Plot_Span_out.Series.Add(Line_Span_out_search);


                // Key "Primary" ties this axis to every series' YAxisKey. The X axis has no key
                // and is used as the default horizontal axis.
                Y_Span_out = new LinearAxis() { Name = "Y_Span_out", Position = AxisPosition.Left, MajorGridlineStyle = LineStyle.Dot, MajorGridlineColor = Colors.Black, MinorGridlineStyle = LineStyle.Dot, MinorGridlineColor = Colors.Black, Key = "Primary" };
                X_Span_out = new LinearAxis() { Name = "X_Span_out", Position = AxisPosition.Bottom, MajorGridlineStyle = LineStyle.Dot, MajorGridlineColor = Colors.Black, MinorGridlineStyle = LineStyle.Dot, MinorGridlineColor = Colors.Black };

                Plot_Span_out.Axes.Add(Y_Span_out);
                Plot_Span_out.Axes.Add(X_Span_out);
                Plot_Span_outList.Add(Plot_Span_out);

                Grid.SetRow(Plot_Span_out, 1);
                GraphGrid.Children.Add(Plot_Span_out);

                Grid.SetColumn(GraphGrid, 1);
                this.Graph_out.Children.Add(GraphGrid);

            }
        }

        //各Window生成時にコンストラクタで、共有のCmnInfoクラスを取得
        CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        //屋外グラフ表示中のフラグ
        public static bool f_OutDoorGraphViewing = false;

        //グラフの配置位置
        List<Grid> GraphList = new List<Grid>();
        /// <summary>
        /// Slot tables chosen by GraphPosSet. Slot i goes to column G_GridColmn[i] and row
        /// G_GridRow[i].
        /// </summary>
        int[] G_GridColmn;
        int[] G_GridRow;
        /// <summary>
        /// Maps a layout slot to a GraphList index. It starts as the identity and GraphChange swaps
        /// two entries.
        /// </summary>
        List<int> G_Pos = new List<int>();

        //1工程 右2つ2段
        private int[] G_GRIDCOLUMN2 = new int[] { 0, 0, 1, 1 };
        private int[] G_GRIDROW2 = new int[] { 0, 1, 0, 1 };
        //1工程 右2つ3段
        private int[] G_GRIDCOLUMN3 = new int[] { 0, 0, 0, 1, 1, 1, 2, 2, 2 };
        private int[] G_GRIDROW3 = new int[] { 0, 1, 2, 0, 1, 2, 0, 1, 2 };

        /// <summary>
        /// グラフ(線グラフ)レイアウト用に使用
        /// </summary>
        public int Rec_Area = 5;
        /// <summary>
        /// Reset to these values in OutDoorGraph_Closing.
        /// </summary>
        public string Record1_0 = "";
        public string Record2_0 = "";
        public int TimeSpanUnit = 60;
        public int TimeSpanUnit_select0 = 60;

        /// <summary>
        /// グラフの開始時刻・現在時刻
        /// </summary>
        public static DateTime StartTime;
        public static DateTime NowTime;

        /// <summary>
        /// グラフポイントリスト
        /// </summary>
        private List<List<List<DataPoint>>> Points_T = new List<List<List<DataPoint>>>();
        private List<List<List<DataPoint>>> Points_S = new List<List<List<DataPoint>>>();

        /// <summary>
        /// グラフの範囲上下限格納用
        /// </summary>
        public List<double> Y_mindef = new List<double>();
        public List<double> Y_maxdef = new List<double>();
        public List<double> Y_intervaldef = new List<double>();

        /// <summary>
        /// NaN means "not captured yet". PlotDispSet fills these from panel 0's absolute X range
        /// when both are NaN.
        /// </summary>
        public double X_mindef = double.NaN;
        public double X_maxdef = double.NaN;
        public double X_interval = double.NaN;

        /// <summary>
        /// 設定したグラフの範囲上下限格納用
        /// </summary>
        public List<double> Y_minset = new List<double>();
        public List<double> Y_maxset = new List<double>();
        public List<double> Y_intervalset = new List<double>();

        public double X_minset = double.NaN;
        public double X_maxset = double.NaN;
        public double X_intervalset = double.NaN;

        /// <summary>
        /// グラフデータ格納用
        /// </summary>
        public List<List<List<double>>> Plot_org = new List<List<List<double>>>();
        public List<List<List<double>>> Plot_X = new List<List<List<double>>>();

        public bool zoomflg = true;

        /// <summary>
        /// 現在時刻取得用
        /// </summary>
        public double Maxval = 0.1;
        public double Minval;
        public DateTime MinvalSpan;
        public DateTime MaxvalSpan;

        /// <summary>
        /// リストデータ
        /// </summary>
        public List<GraphDataList> GraphDataListView;

        /// <summary>
        /// Index (0 to 8) of the panel whose Setting menu was used last.
        /// </summary>
        public int Select_Gco;

        /// <summary>
        /// 保存データ表示時用フラグ
        /// </summary>
        public bool f_MenuCheck = false;

        /// <summary>
        /// 保存データ検索設定フラグ
        /// </summary>
        public bool G_His = false;
        public bool G_Set = false;

        public LineSeries G_Line;
        /// <summary>
        /// Y axis of the panel whose DataSearch menu was used. Plot_Value_MaxMinSearch finds its
        /// panel by comparing against it.
        /// </summary>
        public LinearAxis H_Y;
        /// <summary>
        /// Extremes found by Plot_Value_MaxMinSearch, with the lane offset removed in step panels.
        /// </summary>
        public double Y_MaxSearch;
        public double Y_MinSearch;

        public double Y_MaxSpanSearch;
        public double Y_MinSpanSearch;

        /// <summary>
        /// X of the search cursor. Plot_Value_MaxMinSearch sets it and returns it; Plot_DataSearch
        /// and VerticalAxisChange draw the cursor there.
        /// </summary>
        public double X_SearchSpan;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OutDoorWindowGraph()
        {

            // GraphInit must run before the loop below, which indexes GraphDataListView.
            InitializeComponent();

            GraphInit();

            // The lists are emptied and recreated so GraphAreaSet and DataPlotInit start from
            // index 0.
            Plot_org.Clear();
            Plot_X.Clear();
            Points_T = new List<List<List<DataPoint>>>();
            Points_S = new List<List<List<DataPoint>>>();

            // Panels with index below Check_Count get data and bounds. The rest stay collapsed but
            // keep their controls.
            for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
            {
                if (i < m_cmnInfo._OutDoorData.Check_Count)
                {
                    // GraphAreaSet appends the outer Plot_org/Plot_X entry for this panel, and
                    // DataPlotInit then appends to the last entry. So the order GraphAreaSet then
                    // DataPlotInit must hold for each panel.
                    Points_T.Add(new List<List<DataPoint>>());
                    Points_S.Add(new List<List<DataPoint>>());

                    GraphAreaSet(i);

                    // Three lines per panel, matching GraphDataList.GraphColors. Lines with no
                    // name still get empty lists so that [graph][line] indexing is valid.
                    for (int j = 0; j < 3; j++)
                    {
                        Points_T[i].Add(new List<DataPoint>());
                        Points_S[i].Add(new List<DataPoint>());

                        DataPlotInit(i, j);
                    }

                    // While communicating there is no data yet, so the Y bounds start at 0 and
                    // SetPlotCOM widens them. In file mode they are read from the axis range of
                    // the data just plotted.
                    if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
                    {
                        Y_mindef.Add(0);
                        Y_maxdef.Add(0);
                    }
                    else
                    {
                        Y_mindef.Add(GraphDataListView[i].Y_Span_out.InternalAxis.ActualMinimum);
                        Y_maxdef.Add(GraphDataListView[i].Y_Span_out.InternalAxis.ActualMaximum);
                    }

                    // One NaN per visible panel keeps these lists the same length as Y_mindef.
                    Y_intervaldef.Add(double.NaN);

                    Y_minset.Add(double.NaN);
                    Y_maxset.Add(double.NaN);
                    Y_intervalset.Add(double.NaN);

                }
                else
                {
                    GraphDataListView[i].Graph_out.Visibility = Visibility.Collapsed;
                }

                // Reset after each panel, so every panel's lanes start at 5 no matter how many
                // lines it has.
                Rec_Area = 5;
            }

            // Needs GraphList, which GraphAreaSet filled above.
            GraphPosSet();

            GraphAxisSet();

            // The chart starts with the passed-time X labels and not the date-time labels.
            this.AxisChangePassedTime.IsChecked = true;
            this.AxisChangeDateTime.IsChecked = false;

            f_OutDoorGraphViewing = true;
        }

        //工程タイマーCOMから
        //取得したデータをプロットリストに格納
        public void SetPlotCOM()
        {
            // Each call takes one sample. TimeSp is the elapsed time used as x in minutes, e.g. 90
            // s gives 1.5.
            NowTime = DateTime.Now;
            TimeSpan TimeSp = NowTime - m_cmnInfo.StartTime;

            for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
            {
                if (i < m_cmnInfo._OutDoorData.Check_Count)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        // Lines with an empty name or "NoData" are skipped and never get samples.
                        if ((m_cmnInfo._OutDoorData.Line_Name[i][j] != "") && (m_cmnInfo._OutDoorData.Line_Name[i][j] != "NoData"))
                        {
                            foreach (DataList List in m_cmnInfo._OutDoorData.OduDataList)
                            {
                                // Entries are matched to panels by the number in OduLabel
                                // (1-based), e.g. label "3" feeds panel 2. DataNum 0 means the
                                // live values are always read from UnitDataSet[0].
                                if ((List.OduLabel.Content.ToString() != "") && (i == (int.Parse(List.OduLabel.Content.ToString())-1)))
                                {
                                    DataAdd(i, j, 0, TimeSp.TotalSeconds / 60, List);
                                }
                            }

                            // Adds only the newest sample as a point, so the point lists grow by
                            // one sample per call.
                            DataPlotToGraphSingle(i, j);

                            // Widens this panel's Y bounds with the newest value. Because both
                            // bounds start at 0, the minimum can only go below 0 and the maximum
                            // above 0.
                            if (Plot_org[i][j].Count > 0)
                            {
                                if (Y_mindef[i] > Plot_org[i][j][Plot_org[i][j].Count - 1])
                                {
                                    Y_mindef[i] = Plot_org[i][j][Plot_org[i][j].Count - 1];
                                }

                                if (Y_maxdef[i] < Plot_org[i][j][Plot_org[i][j].Count - 1])
                                {
                                    Y_maxdef[i] = Plot_org[i][j][Plot_org[i][j].Count - 1];
                                }
                            }
                        }
                    }
                }
            }

            // Recomputes the X limits so the axis covers the new elapsed time.
            PlotDispSet();

            // Redraws every panel, hidden ones included.
            for (int j = 0; j < m_cmnInfo._OutDoorData.Max_Check_Count; j++)
            {
                GraphDataListView[j].Plot_Span_out.InvalidatePlot();
            }
        }

        /// <summary>
        /// LinkToolUv本体ステータスゲット用
        /// </summary>
        /// <param name="gco">グラフ番号</param>
        /// <param name="lco">列番号</param>
        /// <param name="DataNum">取得レコード番号</param>
        /// <param name="TimeSpan">経過時間</param>
        /// <param name="List">DataListクラス</param>
        private void DataAdd(int gco,int lco,int DataNum, double TimeSpan, DataList List)
        {
            // 0 stays the value when a branch finds null.
            double Data_org = 0;

            OutDoorUnitClass Udata = new OutDoorUnitClass();

            // Record DataNum for the unit given by List.UnitNum. File mode passes each record
            // index; COM mode passes 0.
            Udata = m_cmnInfo._SystemConfigPage.UnitDataSet[DataNum].OutDoorData_get(List.UnitNum);

            // Properties are looked up by name: Val_Name gives the value property and Sta_Name the
            // status property. Both names must match public properties of OutDoorUnitClass,
            // because GetValue is called on the results without a null check.
            System.Reflection.PropertyInfo pi = typeof(OutDoorUnitClass).GetProperty(List.Val_Name[lco]);
            System.Reflection.PropertyInfo pis = typeof(OutDoorUnitClass).GetProperty(List.Sta_Name[lco]);

            //圧縮機
            if (List.Val_Name[lco] == "Comp1")
            {
                if (Udata.TypeCode != null)
                {
                    return;
                }
            }
            if (List.Val_Name[lco] == "Comp2")
            {
                if (Udata.TypeCode != null)
                {
                    return;
                }
            }

            // On/off items are read from the value property. A null value gives 0, and text that
            // fails to parse also gives 0 through TryParse.
            if (List.Val_Name[lco] == "FourWay" || List.Val_Name[lco] == "Sv3D" || List.Val_Name[lco] == "Sv3F" ||
                List.Val_Name[lco] == "FourWay1" || List.Val_Name[lco] == "FourWay2" || List.Val_Name[lco] == "FourWay3" ||
                List.Val_Name[lco] == "Sv2" || List.Val_Name[lco] == "Sv6" || List.Val_Name[lco] == "Sv7" ||
                List.Val_Name[lco] == "Sv41" || List.Val_Name[lco] == "Sv42" || List.Val_Name[lco] == "Sv5B" ||
                List.Val_Name[lco] == "Fan")
            {
                if (pi.GetValue(Udata) != null)
                {
                    double.TryParse(pi.GetValue(Udata).ToString(), out Data_org);
                }
                else
                {
                    Data_org = 0;
                }
            }
            else if (List.Val_Name[lco] == "EstimatedCapacity")
            {
                if (Udata.EstimatedCapacity != null)
                {
                    // The four bytes are reversed before scaling, then divided by 1000 and rounded
                    // to one decimal. E.g. 0x10270000 becomes 0x00002710 = 10000, which gives
                    // 10.0.
                    uint Data = (UInt32)Udata.EstimatedCapacity;

                    uint s = (Data & 0xFF000000) >> 24 | (Data & 0x00FF0000) >> 8
                        | ((Data & 0x0000FF00) << 8) | ((Data & 0x000000FF) << 24);
                    Data_org = Math.Round(s / (double)1000, 1);
                }
                else
                {
                    Data_org = 0;
                }
            }
            else if (List.Val_Name[lco] == "Eer")
            {
                if (Udata.Eer != null)
                {
                    // Scaled by 1/10 to one decimal, e.g. 123 becomes 12.3.
                    Data_org = Math.Round(((double)Udata.Eer / 10), 1);
                }
                else
                {
                    Data_org = 0;
                }
            }
            else if (List.Val_Name[lco] == "TotalReqCapa_val")
            {
                // Truncated to one decimal, not rounded, e.g. 12.37 becomes floor(123.7)/10 =
                // 12.3.
                Data_org = Math.Floor((double)Udata.TotalReqCapa_val * 10d) / 10.0;
            }
            else
            {
                // All other items take their number from the status property's text. Text that
                // does not parse gives 0.
                double.TryParse(pis.GetValue(Udata).ToString(), out Data_org);
            }

            //グラフデータプロット
            if (pi.GetValue(Udata) != null && pis.GetValue(Udata).ToString() != "----")
            {
                //屋外データプロット
                //データ格納
                Plot_org[gco][lco].Add(Data_org);
                Plot_X[gco][lco].Add(TimeSpan);
            }

        }

        /// <summary>
        /// グラフへのデータプロット
        /// </summary>
        /// <param name="gco">グラフ番号</param>
        /// <param name="lco">列番号</param>
        /// <param name="rmin">取得レコード番号</param>
        /// <param name="rmax">最大値</param>
        private void DataPlotToGraph(int gco, int lco, int rmin, int rmax)
        {
            // Rebuilds the points for one line from all stored samples. Points are kept only for
            // records from rmin to rmax inclusive.
            for (int i = 0; i < (Plot_org[gco][lco].Count); i++)
            {
                // Finds the record index of sample i. Plot_X holds the record index in file mode,
                // so the search starts at j = i and looks forward, since skipped records can only
                // push it later. E.g. if records 0 and 1 were skipped, sample 0 has Plot_X 2 and k
                // becomes 2. With no match, k stays i.
                int k = i;
                for (int j = i; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                {
                    if (Plot_X[gco][lco][i] == j)
                    {
                        k = j;
                        break;
                    }
                }

                // In COM mode the time is rebuilt from minutes after StartTime. In file mode it is
                // read from the records. Either way StartTime and NowTime are overwritten as a
                // side effect.
                if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
                {
                    StartTime = m_cmnInfo.StartTime;
                    NowTime = StartTime.AddMinutes(Plot_X[gco][lco][i]);
                }
                else
                {
                    StartTime = m_cmnInfo._SystemConfigPage.UnitDataSet[0].Time;
                    NowTime = m_cmnInfo._SystemConfigPage.UnitDataSet[k].Time;
                }

                TimeSpan TimeSp = NowTime - StartTime;

                if ((rmin <= k) && (k <= rmax))
                {
                    // Line mode: one point per sample in both lists.
                    if (GraphDataListView[gco].IsRect == false)
                    {
                        Points_T[gco][lco].Add(new DataPoint(DateTimeAxis.ToDouble(NowTime), Plot_org[gco][lco][i]));

                        Points_S[gco][lco].Add(new DataPoint((TimeSp.TotalSeconds / 60), Plot_org[gco][lco][i]));
                    }
                    else
                    {
                        // Step mode: first a horizontal point at the previous level and the new x,
                        // then (below) the jump to the new level. E.g. with lane 5, previous Y 5
                        // and value 1 at x 2, the points are (2,5) then (2,6).
                        if (0 < Points_T[gco][lco].Count)
                        {
                            Points_T[gco][lco].Add(new DataPoint(DateTimeAxis.ToDouble(NowTime), Points_T[gco][lco][Points_T[gco][lco].Count - 1].Y));
                        }

                        if (0 < Points_S[gco][lco].Count)
                        {
                            Points_S[gco][lco].Add(new DataPoint((TimeSp.TotalSeconds / 60), Points_S[gco][lco][Points_S[gco][lco].Count - 1].Y));
                        }

                        // No new level is added when sample index i is the last record index or
                        // equals rmax, so the line ends on the horizontal point.
                        if ((i != (m_cmnInfo._SystemConfigPage.UnitDataSet.Count) - 1) && (i != rmax))
                        {
                            // Level is the lane base plus |value % 2|, so only even/odd matters.
                            // This uses the current Rec_Area, which OutPlot's caller has set to
                            // this line's lane.
                            Points_T[gco][lco].Add(new DataPoint(DateTimeAxis.ToDouble(NowTime), (Math.Abs(Plot_org[gco][lco][i] % 2)) + Rec_Area));

                            Points_S[gco][lco].Add(new DataPoint((TimeSp.TotalSeconds / 60), (Math.Abs(Plot_org[gco][lco][i] % 2)) + Rec_Area));
                        }
                    }
                }
            }

            // Only the minutes list is bound. The series not matching IsRect keeps no data.
            if (GraphDataListView[gco].IsRect == false)
            {
                GraphDataListView[gco].Line_Span_out[lco].ItemsSource = Points_S[gco][lco];
            }
            else
            {
                GraphDataListView[gco].Rect_Span_out[lco].ItemsSource = Points_S[gco][lco];
            }
            GraphDataListView[gco].Plot_Span_out.InvalidatePlot();

        }

        /// <summary>
        /// データプロット
        /// COMから取得した時間データを直近のみに絞ってグラフ出力
        /// </summary>
        /// <param name="gco">グラフ番号</param>
        /// <param name="lco">列番号</param>
        private void DataPlotToGraphSingle(int gco, int lco)
        {
            // Uses the static NowTime set by SetPlotCOM and StartTime from the last method that
            // set it.
            TimeSpan TimeSp = NowTime - StartTime;

            if (GraphDataListView[gco].IsRect == false)
            {
                // Line mode appends only the newest sample, if any.
                if (Plot_org[gco][lco].Count != 0)
                {
                    Points_T[gco][lco].Add(new DataPoint(DateTimeAxis.ToDouble(NowTime), Plot_org[gco][lco][Plot_org[gco][lco].Count - 1]));

                    Points_S[gco][lco].Add(new DataPoint((TimeSp.TotalSeconds / 60), Plot_org[gco][lco][Plot_org[gco][lco].Count - 1]));
                }
            }
            else
            {
                // First sample in step mode: only the starting level is placed, at lane Rec_Area -
                // 2*lco. E.g. lco 1 with Rec_Area 5 and value 1 gives Y 4. The early return skips
                // the ItemsSource assignment, so the list is bound on the next call.
                if (Plot_org[gco][lco].Count - 1 == 0)
                {
                    Points_T[gco][lco].Add(new DataPoint(DateTimeAxis.ToDouble(NowTime), (Math.Abs(Plot_org[gco][lco][Plot_org[gco][lco].Count - 1] % 2)) + (Rec_Area - lco * 2)));

                    Points_S[gco][lco].Add(new DataPoint((TimeSp.TotalSeconds / 60), (Math.Abs(Plot_org[gco][lco][Plot_org[gco][lco].Count - 1] % 2)) + (Rec_Area - lco * 2)));

                    return;
                }
                else
                {
                    // Later samples: a horizontal point at the previous level followed by a
                    // vertical jump to the new level at the same x, which draws a step.
                    if (0 < Points_T[gco][lco].Count)
                    {
                        Points_T[gco][lco].Add(new DataPoint(DateTimeAxis.ToDouble(NowTime), Points_T[gco][lco][Points_T[gco][lco].Count - 1].Y));

                        Points_T[gco][lco].Add(new DataPoint(DateTimeAxis.ToDouble(NowTime), (Math.Abs(Plot_org[gco][lco][Plot_org[gco][lco].Count - 1] % 2)) + (Rec_Area - lco * 2)));
                    }

                    if (0 < Points_S[gco][lco].Count)
                    {
                        Points_S[gco][lco].Add(new DataPoint((TimeSp.TotalSeconds / 60), Points_S[gco][lco][Points_S[gco][lco].Count - 1].Y));

                        Points_S[gco][lco].Add(new DataPoint((TimeSp.TotalSeconds / 60), (Math.Abs(Plot_org[gco][lco][Plot_org[gco][lco].Count - 1] % 2)) + (Rec_Area - lco * 2)));
                    }
                }
            }

            // Rebinding the same list instance and invalidating makes the plot pick up the added
            // points.
            if (GraphDataListView[gco].IsRect == false)
            {
                GraphDataListView[gco].Line_Span_out[lco].ItemsSource = Points_S[gco][lco];
            }
            else
            {
                GraphDataListView[gco].Rect_Span_out[lco].ItemsSource = Points_S[gco][lco];
            }

            GraphDataListView[gco].Plot_Span_out.InvalidatePlot();
        }


        //----------------
        //  タイマースパン変更
        //----------------
        //X軸 相対値から絶対値に
        private void AxisChange_Checked(object sender, RoutedEventArgs e)
        {
            // Passed-time mode: default numeric labels in minutes, horizontal text, normal right
            // margin.
            if (AxisChangePassedTime.IsChecked == true)
            {
                foreach (GraphDataList graph in GraphDataListView)
                {
                    graph.X_Span_out.LabelFormatter = null;
                    graph.X_Span_out.Angle = 0;
                    graph.Plot_Span_out.Margin = new Thickness(0, 0, 10, 0);
                    graph.X_Span_out.IntervalLength = 60;
                }
            }
            else
            {
                // Date-time mode: x minutes are shown as StartTime plus x, e.g. x 90 with
                // StartTime 10:00 gives 11:30:00 on that day. The 45° labels are longer, so the
                // right margin grows to 75 and IntervalLength shrinks to 30.
                Func<double, string> LabelFormatter = y => StartTime.AddMinutes(y).ToString("yyyy/MM/dd HH:mm:ss");
                foreach (GraphDataList graph in GraphDataListView)
                {
                    graph.X_Span_out.LabelFormatter = LabelFormatter;
                    graph.X_Span_out.Angle = 45;
                    graph.Plot_Span_out.Margin = new Thickness(0, 0, 75, 0);
                    graph.X_Span_out.IntervalLength = 30;
                }
            }

            // After the labels change, the X limits are recomputed.
            this.zoomflg = true;
            this.PlotDispSet();
        }

        /// <summary>
        /// 表示データセット
        /// </summary>
        public void PlotDispSet()
        {
            bool x_default = false;

            //Hiddenの場合、ありえないはずの全範囲を最初に出力すると
            //ChangedEventが検出されないために全範囲表示のデフォルトを保持しておき
            //Show後に最適な範囲表示を行う。
            if ((GraphDataListView[0].X_Span_out.InternalAxis.ActualMaximum == GraphDataListView[0].X_Span_out.InternalAxis.AbsoluteMaximum) &&
                (GraphDataListView[0].X_Span_out.InternalAxis.ActualMinimum == GraphDataListView[0].X_Span_out.InternalAxis.AbsoluteMinimum))
            {
                x_default = true;
            }

            //データがない場合
            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
            {
                StartTime = m_cmnInfo.StartTime;
                // Ticks 0 means NowTime was never set. The axis then shows a 2-minute window and
                // is fully zoomed.
                if (NowTime.Ticks == 0)
                {
                    NowTime = StartTime.AddMinutes(2);

                    x_default = true;
                }
                else if ((NowTime - StartTime).TotalMinutes < 2)
                {
                    NowTime = StartTime.AddMinutes(2);
                }

                // In COM mode the default X range is cleared on every call so the block at the end
                // captures the current one.
                X_mindef = double.NaN;
                X_maxdef = double.NaN;
            }
            else
            {
                // File mode spans from the first to the last record's time.
                StartTime = m_cmnInfo._SystemConfigPage.UnitDataSet[0].Time;
                NowTime = m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1].Time;
            }

            TimeSpan TimeSp = NowTime - StartTime;

            double diff = 0;
            this.Minval = DateTimeAxis.ToDouble(StartTime);
            this.Maxval = DateTimeAxis.ToDouble(NowTime);

            double marginDay = (this.Maxval - this.Minval) / 100;
            this.MinvalSpan = StartTime;
            this.MaxvalSpan = NowTime;
            TimeSpan Span = this.MaxvalSpan - this.MinvalSpan;

            // Padding is 1% of the span in minutes, e.g. 2 minutes gives 0.02, so the axis runs
            // from -0.02 to 2.02.
            diff = Span.TotalMinutes / 100;

            foreach (GraphDataList graph in GraphDataListView)
            {
                graph.X_Span_out.AbsoluteMinimum = -diff;
                
                if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
                {
                    graph.X_Span_out.AbsoluteMaximum = Span.TotalMinutes + diff;
                }
                else
                {
                    // In file mode x is a record index, so the upper limit is the last index plus
                    // the padding. The padding is still 1% of the time span, e.g. 100 records over
                    // 50 minutes give 99.5.
                    graph.X_Span_out.AbsoluteMaximum = m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1 + diff;
                }
                if (x_default)
                {
                    graph.X_Span_out.InternalAxis.Zoom(graph.X_Span_out.AbsoluteMinimum, graph.X_Span_out.AbsoluteMaximum);
                }

                graph.Plot_Span_out.InvalidatePlot();
            }

            // Captures the default X range once: on every call in COM mode (cleared above) and
            // only on the first call in file mode.
            if (double.IsNaN(X_mindef) && double.IsNaN(X_maxdef))
            {
                double Today = DateTimeAxis.ToDouble(DateTime.Today);

                X_mindef = GraphDataListView[0].X_Span_out.InternalAxis.AbsoluteMinimum;
                X_maxdef = GraphDataListView[0].X_Span_out.InternalAxis.AbsoluteMaximum;
            }

        }

        /// <summary>
        /// [DataSearch]ボタンハンドラ
        /// 　検索画面表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataSearch_Click(object sender, RoutedEventArgs e)
        {
            // Only one history bar is opened until G_His is cleared on closing.
            if (G_His == false)
            {
                // The panel is found by the menu item that raised the event. Its Y axis is stored
                // in H_Y for Plot_Value_MaxMinSearch.
                foreach (GraphDataList graph in GraphDataListView)
                {
                    if ((sender == graph.Setting) || (sender == graph.DataSearch))
                    {
                        if (graph.Graph_out != null)
                        {
                            H_Y = graph.Y_Span_out;
                        }
                    }
                }

                G_His = true;
                // The bar is owned by the top window and shown modeless, so the graph window stays
                // usable. In COM mode the menu is disabled by GraphInit.
                m_cmnInfo._HistoryBar_Graph = new HistoryBar_Graph();
                m_cmnInfo._HistoryBar_Graph.Owner = m_cmnInfo._TopWindow;
                m_cmnInfo._HistoryBar_Graph.Show();
            }
        }

        private void Setting_Click(object sender, RoutedEventArgs e)
        {
            if (G_Set == false)
            {
                // i counts every panel, so Select_Gco is the panel index 0 to 8.
                int i = 0;
                foreach (GraphDataList graph in GraphDataListView)
                {
                    if ((sender == graph.Setting) || (sender == graph.DataSearch))
                    {
                        if (graph.Graph_out != null)
                        {
                            Select_Gco = i;
                        }
                    }
                    i++;
                }

                G_Set = true;
                // Opened modally; SetPlot reads its record text boxes later.
                m_cmnInfo._RangeSetting_Graph = new RangeSetting_Graph();
                m_cmnInfo._RangeSetting_Graph.ShowDialog();
            }
        }

        /// <summary>
        /// Plot画像から最大の範囲を取得するメソッド
        /// </summary>
        /// <returns></returns>
        public double Plot_Value_MaxMinSearch()
        {
            // Ends as the index of the panel whose Y axis is H_Y. H_Y must have been set by
            // DataSearch_Click, because that index is used to read GraphDataListView below.
            int checkinpg = 0;
            List<LineSeries> Graph1_s = new List<LineSeries>();
            List<LineSeries> Graph1_t = new List<LineSeries>();

            // Only the active series of the selected panel that hold points are collected. Both
            // lists get the same series, so the plain and Span extremes are computed from the same
            // points.
            foreach (GraphDataList graph in GraphDataListView)
            {
                if (H_Y == graph.Y_Span_out)
                {
                    if (graph.IsRect == false)
                    {
                        for ( int j = 0; j < graph.Line_Span_out.Count; j++)
                        {
                            if(graph.Line_Span_out[j].Items.Count != 0)
                            {
                                Graph1_s.Add(graph.Line_Span_out[j]);
                                Graph1_t.Add(graph.Line_Span_out[j]);
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < graph.Rect_Span_out.Count; j++)
                        {
                            if (graph.Rect_Span_out[j].Items.Count != 0)
                            {
                                Graph1_s.Add(graph.Rect_Span_out[j]);
                                Graph1_t.Add(graph.Rect_Span_out[j]);
                            }

                        }
                    }

                    break;
                }

                checkinpg++;
            }

            // Line panels use no lane offset.
            Rec_Area = 0;

            // The extremes start at the first point of the first series.
            if (Graph1_s.Count != 0)
            {
                Y_MaxSearch = ((DataPoint)Graph1_s[0].Items[0]).Y;
                Y_MinSearch = ((DataPoint)Graph1_s[0].Items[0]).Y;
                Y_MaxSpanSearch = ((DataPoint)Graph1_t[0].Items[0]).Y;
                Y_MinSpanSearch = ((DataPoint)Graph1_t[0].Items[0]).Y;
            }

            // Step panels compare levels with the lane removed. The start value 0.5 lies between
            // the off and on results (0 and 1).
            if (GraphDataListView[checkinpg].IsRect == true)
            {
                Rec_Area = 5;
                Y_MaxSearch = 0.5;
                Y_MinSearch = 0.5;
                Y_MaxSpanSearch = 0.5;
                Y_MinSpanSearch = 0.5;
            }

            // Each point's Y minus the current lane is compared. After each series the lane drops
            // by 2 (5, 3, 1), so a point at 6 in series 0 counts as 1. Rec_Area stays changed when
            // this method returns.
            for (int j = 0; j < Graph1_s.Count; j++)
            {
                for (int k = 0; k < Graph1_s[j].Items.Count; k++)
                {
                    if (Y_MaxSearch < ((DataPoint)Graph1_s[j].Items[k]).Y - Rec_Area)
                    {
                        Y_MaxSearch = ((DataPoint)Graph1_s[j].Items[k]).Y - Rec_Area;
                    }
                    if (((DataPoint)Graph1_s[j].Items[k]).Y - Rec_Area < Y_MinSearch)
                    {
                        Y_MinSearch = ((DataPoint)Graph1_s[j].Items[k]).Y - Rec_Area;
                    }

                    if (Y_MaxSpanSearch < ((DataPoint)Graph1_t[j].Items[k]).Y - Rec_Area)
                    {
                        Y_MaxSpanSearch = ((DataPoint)Graph1_t[j].Items[k]).Y - Rec_Area;
                    }
                    if (((DataPoint)Graph1_t[j].Items[k]).Y - Rec_Area < Y_MinSpanSearch)
                    {
                        Y_MinSpanSearch = ((DataPoint)Graph1_t[j].Items[k]).Y - Rec_Area;
                    }
                }

                if (GraphDataListView[checkinpg].IsRect == true)
                {
                    Rec_Area = Rec_Area - 2;
                }                
            }

            // Lane bases of series 0, 1 and 2 in step mode, or 0 for line panels, used to match
            // points against the extremes found above.
            int ReccArea = 0;
            int Rec_Area2 = 0;
            int Rec_Area3 = 0;
            if (GraphDataListView[checkinpg].IsRect == true)
            {
                ReccArea = 5;
                Rec_Area2 = 3;
                Rec_Area3 = 1;
            }

            // Scans points by index across up to three series. X_SearchSpan is always taken from
            // series 0 at that index. If no index matches, X_SearchSpan keeps its previous value.
            if (Graph1_s.Count != 0)
            {
                for (int i = 0; i < Graph1_s[0].Items.Count; i++)
                {
                    // With the Max menu checked, the first index where any series reaches the
                    // maximum sets the cursor and ends the scan.
                    if (m_cmnInfo._HistoryBar_Graph.Menu_Max.IsChecked == true)
                    {
                        if ((Y_MaxSearch == ((DataPoint)Graph1_s[0].Items[i]).Y - ReccArea) ||
                            ( (Graph1_s.Count > 1) && (i < Graph1_s[1].Items.Count) && (Y_MaxSearch == ((DataPoint)Graph1_s[1].Items[i]).Y - Rec_Area2)) ||
                            ( (Graph1_s.Count > 2) && (i < Graph1_s[2].Items.Count) && (Y_MaxSearch == ((DataPoint)Graph1_s[2].Items[i]).Y - Rec_Area3)))
                        {
                            X_SearchSpan = ((DataPoint)Graph1_t[0].Items[i]).X;

                            break;
                        }
                    }

                    // With the Min menu checked, indexes where no series equals the minimum are
                    // skipped, and the first match sets the cursor.
                    if (m_cmnInfo._HistoryBar_Graph.Menu_Min.IsChecked == true)
                    {
                        if ( (Y_MinSearch != ((DataPoint)Graph1_s[0].Items[i]).Y - ReccArea)
                            && ( (Graph1_s.Count <= 1) || (i >= Graph1_s[1].Items.Count) || (Y_MinSearch != ((DataPoint)Graph1_s[1].Items[i]).Y - Rec_Area2))
                            && ( (Graph1_s.Count <= 2) || (i >= Graph1_s[2].Items.Count) || (Y_MinSearch != ((DataPoint)Graph1_s[2].Items[i]).Y - Rec_Area3)))
                        {
                            continue;
                        }

                        X_SearchSpan = ((DataPoint)Graph1_t[0].Items[i]).X;

                        break;
                    }
                }
            }

            return X_SearchSpan;
        }

        /// <summary>
        /// 保存データ検索画像表示を実行するメソッド
        /// </summary>
        public void Plot_DataSearch()
        {
            string searchDispText = "";

            double max = 0;
            double min = 0;

            // k < Plot_org.Count limits the work to visible panels, since Plot_org has one entry
            // per shown panel.
            for (int k = 0; k < m_cmnInfo._OutDoorData.Max_Check_Count; k++)
            {
                if (k < Plot_org.Count)
                {
                    List<LineSeries> X_Graph1 = new List<LineSeries>();

                    // The series matching the panel's mode are read. Line_Span_out.Count is used
                    // as the bound because both lists have one entry per colour.
                    if (GraphDataListView[k].IsRect == false)
                    {
                        for (int i = 0; i < GraphDataListView[k].Line_Span_out.Count; i++)
                        {
                            X_Graph1.Add(GraphDataListView[k].Line_Span_out[i]);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < GraphDataListView[k].Rect_Span_out.Count; i++)
                        {
                            X_Graph1.Add(GraphDataListView[k].Rect_Span_out[i]);
                        }
                    }

                    for (int i = 0; i < GraphDataListView[k].Line_Span_out.Count; i++)
                    {
                        // Nothing is matched while f_MenuCheck is false, so the label ends up
                        // empty.
                        for (int j = 0; (j < X_Graph1[i].Items.Count && f_MenuCheck); j++)
                        {
                            // Points are matched to the cursor by x within 1e-11, not by exact
                            // equality.
                            if (Math.Abs((double)((DataPoint)X_Graph1[i].Items[j]).X - X_SearchSpan) < 1e-11)
                            {
                                if ((GraphDataListView[k].Line_Span_out[i].Items.Count != 0) || (GraphDataListView[k].Rect_Span_out[i].Items.Count != 0))
                                {
                                    // Line breaks and spaces in the legend title are removed
                                    // before it is written as "title=".
                                    searchDispText = searchDispText + " " + GraphDataListView[k].LineTitle[i].Content.ToString().Replace("\r", "").Replace("\n", "").Replace(" ", "") + "=";

                                    if (GraphDataListView[k].IsRect == false)
                                    {
                                        searchDispText = searchDispText + ((DataPoint)X_Graph1[i].Items[j]).Y;
                                        break;
                                    }
                                    else
                                    {
                                        int b2;

                                        //表示操作による誤差修正用
                                        if (X_Graph1[i].Items.Count - 1 > j)
                                        {
                                            b2 = j + 1;
                                        }
                                        else
                                        {
                                            b2 = j;
                                        }

                                        // Lane bases are odd (5, 3, 1), so an odd Y means an even
                                        // raw value. E.g. lane 5 with raw 0 gives Y 5 and "OFF";
                                        // raw 1 gives Y 6 and "ON".
                                        if (((DataPoint)X_Graph1[i].Items[b2]).Y % 2 == 1)
                                        {
                                            searchDispText = searchDispText + "OFF";
                                        }
                                        else
                                        {
                                            searchDispText = searchDispText + "ON";
                                        }

                                        break;
                                    }
                                }
                            }
                        }
                    }

                    GraphDataListView[k].SearchPoint_out.Content = searchDispText;
                    searchDispText = "";

                    List<DataPoint> Points_Search = new List<DataPoint>();

                    // The cursor line spans the panel's current visible Y range.
                    max = GraphDataListView[k].Y_Span_out.InternalAxis.ActualMaximum;
                    min = GraphDataListView[k].Y_Span_out.InternalAxis.ActualMinimum;

                    if (f_MenuCheck)
                    {
                        Points_Search.Add(new DataPoint(X_SearchSpan, max));
                        Points_Search.Add(new DataPoint(X_SearchSpan, min));

                        GraphDataListView[k].Line_Span_out_search.ItemsSource = Points_Search;
                    }
                    else
                    {
                        GraphDataListView[k].Line_Span_out_search.ItemsSource = null;
                    }

                    GraphDataListView[k].Plot_Span_out.InvalidatePlot();
                    // The same range is zoomed again so the Y axis stays where it was after the
                    // invalidate.
                    GraphDataListView[k].Y_Span_out.InternalAxis.Zoom(min, max);
                }

            }
        }

        /// <summary>
        /// 表示データ範囲
        /// </summary>
        /// <param name="gco"></param>
        /// <param name="lco"></param>
        public void SetPlot(int gco, int lco)
        {
            // Used when no range dialog exists: records 0 to 10.
            int RecordNo1 = 0;
            int RecordNo2 = 10;

            if (m_cmnInfo._RangeSetting_Graph != null)
            {
                int unit_select = m_cmnInfo._RangeSetting_Graph.Unit_select;

                // The text boxes hold 1-based record numbers, e.g. "1" and "50" give 0 to 49.
                // int.Parse throws if the text is not a whole number.
                RecordNo1 = int.Parse(m_cmnInfo._RangeSetting_Graph.H_RecordNo_Textbox1.Text) - 1;
                RecordNo2 = int.Parse(m_cmnInfo._RangeSetting_Graph.H_RecordNo_Textbox2.Text) - 1;
            }

            // Fresh lists replace the old points, so the chosen range is redrawn from the stored
            // samples.
            Points_T[gco][lco] = new List<DataPoint>();
            Points_S[gco][lco] = new List<DataPoint>();

            DataPlotToGraph(gco, lco, RecordNo1, RecordNo2);
        }

        /// <summary>
        /// 屋外データグラフ表示画前画面閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutDoorGraph_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Flags read by other windows that this graph has closed.
            m_cmnInfo._OutDoorData.f_OutDoorGraph = true;
            f_OutDoorGraphViewing = false;

            // The OK button of the selection page is enabled again when at least one item is
            // checked.
            if (m_cmnInfo._OutDoorData.Check_Count > 0)
            {
                m_cmnInfo._OutDoorData.OK_BTN.IsEnabled = true;
            }

            if (m_cmnInfo._HistoryBar_Graph != null)
            {
                // The history bar is closed only when it was opened from this window.
                if (G_His == true)
                {
                    m_cmnInfo._HistoryBar_Graph.Close();
                }
            }

            G_His = false;
            f_MenuCheck = false;

            Record1_0 = "";
            Record2_0 = "";
            TimeSpanUnit = 60;
            TimeSpanUnit_select0 = 60;

            MainLinkToolUvWindow.f_OutDoorData = true;
        }

        /// <summary>
        /// グラフの配置を変更するメソッド
        /// </summary>
        private void GraphChange()
        {
            //屋外データ数
            int Change1 = 0;
            // 1-based numbers of the first two checked panels; 0 means none.
            int Change2 = 0;

            for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
            {
                if (GraphDataListView[i].CnangeButton.IsChecked == true)
                {
                    if (Change1 == 0)
                    {
                        Change1 = i + 1;
                    }
                    else if (Change2 == 0)
                    {
                        Change2 = i + 1;
                    }
                }
            }

            // The three localized message parts are read through bindings on TextBox controls that
            // are never shown.
            Binding BindText1 = new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI05_0016_1") };
            TextBox TexBox1 = new TextBox();
            TexBox1.SetBinding(TextBox.TextProperty, BindText1);
            Binding BindText2 = new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI05_0016_2") };
            TextBox TexBox2 = new TextBox();
            TexBox2.SetBinding(TextBox.TextProperty, BindText2);
            Binding BindText3 = new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI05_0016_3") };
            TextBox TexBox3 = new TextBox();
            TexBox3.SetBinding(TextBox.TextProperty, BindText3);

            // On OK, the slot entries holding the two panels are swapped. E.g. G_Pos {0,1,2} with
            // panels 1 and 3 becomes {2,1,0}, and each slot i then gets panel G_Pos[i].
            if (MessageBox.Show(TexBox1.Text + Change1.ToString() + TexBox2.Text + Change2.ToString() + TexBox3.Text, "", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                for (int i = 0; i < G_Pos.Count; i++)
                {
                    if (G_Pos[i] == Change1 - 1)
                    {
                        G_Pos[i] = Change2 - 1;
                    }
                    else if (G_Pos[i] == Change2 - 1)
                    {
                        G_Pos[i] = Change1 - 1;
                    }
                }
                for (int i = 0; i < GraphList.Count; i++)
                {
                    Grid.SetColumn(GraphList[G_Pos[i]], G_GridColmn[i]);
                    Grid.SetRow(GraphList[G_Pos[i]], G_GridRow[i]);
                }
            }

            // All toggles are cleared whether or not the swap was confirmed.
            foreach (GraphDataList graph in GraphDataListView)
            {
                graph.CnangeButton.IsChecked = false;
            }
        }

        /// <summary>
        /// [切替]ボタンハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CnangeButton_Click(object sender, RoutedEventArgs e)
        {
            ToggleButton cnangeButton = (ToggleButton)sender;

            // Unchecking a toggle does nothing.
            if (cnangeButton.IsChecked != true)
            {
                return;
            }

            foreach (GraphDataList graph in GraphDataListView)
            {
                // A swap starts only when a different toggle is already checked, so two checked
                // toggles pick the pair.
                if (graph.CnangeButton != cnangeButton)
                {
                    if (graph.CnangeButton.IsChecked == true)
                    {
                        GraphChange();

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// [Window]ロード　ハンドラ
        /// 　縦軸軸変更ハンドラ登録
        /// 　データ検索時用ハンドラ追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // X changes go to HorizontalAxisChange2 and Y changes to VerticalAxisChange, for every
            // panel including hidden ones.
            for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
            {
                GraphDataListView[i].X_Span_out.InternalAxis.AxisChanged += HorizontalAxisChange2;
                GraphDataListView[i].Y_Span_out.InternalAxis.AxisChanged += VerticalAxisChange;
            }

            // If any graph window has search display on, this window turns it on too and gets the
            // current position from the history bar's slider handler. _HistoryBar_Graph must exist
            // in that case.
            if ((m_cmnInfo._OutDoorGraph != null) && (m_cmnInfo._OutDoorGraph.f_MenuCheck == true) ||
                (m_cmnInfo._InDoorCycleDataGraph != null) && (m_cmnInfo._InDoorCycleDataGraph.f_MenuCheck == true) ||
                (m_cmnInfo._InDoorControlDataGraph != null) && (m_cmnInfo._InDoorControlDataGraph.f_MenuCheck == true) ||
                (m_cmnInfo._InDoorCompression1Graph != null) && (m_cmnInfo._InDoorCompression1Graph.f_MenuCheck == true) ||
                (m_cmnInfo._InDoorHwmGraph != null) && (m_cmnInfo._InDoorHwmGraph.f_MenuCheck == true))
            {
                f_MenuCheck = true;

                m_cmnInfo._HistoryBar_Graph.TimeSlider_ValueChanged(null, null);
            }
        }

        /// <summary>
        /// 横軸　軸が変更　イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HorizontalAxisChange(object sender, AxisChangedEventArgs e)
        {
            var axis = (OxyPlot.Axes.LinearAxis)sender;

            // Maps the sender's visible range to fractions of its absolute range, then onto panel
            // 0's absolute range. E.g. sender absolute -1 to 101 showing 24 to 49 gives 0.25 and
            // 0.5; on -0.5 to 49.5 these become 12.0 and 24.5.
            Func<double, double, double> normalize = (value, reference) => (value - reference) / (axis.AbsoluteMaximum - axis.AbsoluteMinimum);
            double min = normalize(axis.ActualMinimum, axis.AbsoluteMinimum);
            double max = normalize(axis.ActualMaximum, axis.AbsoluteMinimum);

            Func<double, double, double, double> denormalize = (value, start, end) => value * (end - start) + start;
            double newMin = denormalize(min, GraphDataListView[0].X_Span_out.AbsoluteMinimum, GraphDataListView[0].X_Span_out.AbsoluteMaximum);
            double newMax = denormalize(max, GraphDataListView[0].X_Span_out.AbsoluteMinimum, GraphDataListView[0].X_Span_out.AbsoluteMaximum);

            // Handlers are removed first because each Zoom raises AxisChanged, which would call
            // the handler again for every panel.
            for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
            {
                GraphDataListView[i].X_Span_out.InternalAxis.AxisChanged -= HorizontalAxisChange2;
            }

            for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
            {
                GraphDataListView[i].X_Span_out.InternalAxis.Zoom(newMin, newMax);

                GraphDataListView[i].Plot_Span_out.InvalidatePlot();
            }

            // The handlers are added back once all panels hold the new range.
            for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
            {
                GraphDataListView[i].X_Span_out.InternalAxis.AxisChanged += HorizontalAxisChange2;
            }
        }

        private void HorizontalAxisChange2(object sender, AxisChangedEventArgs e)
        {
            // Copies the sender's visible X range to every panel, with handlers removed meanwhile
            // so the Zoom calls do not re-enter.
            var axis = (OxyPlot.Axes.LinearAxis)sender;

            for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
            {
                GraphDataListView[i].X_Span_out.InternalAxis.AxisChanged -= HorizontalAxisChange2;
            }

            for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
            {
                GraphDataListView[i].X_Span_out.InternalAxis.Zoom(axis.ActualMinimum, axis.ActualMaximum);

                GraphDataListView[i].Plot_Span_out.InvalidatePlot();
            }

            for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
            {
                GraphDataListView[i].X_Span_out.InternalAxis.AxisChanged += HorizontalAxisChange2;
            }
        }

        private void VerticalAxisChange(object sender, AxisChangedEventArgs e)
        {
            List<DataPoint> Points_Search = new List<DataPoint>();

            // These values are overwritten in the loop; only the sender's panel uses them.
            double max = GraphDataListView[0].Y_Span_out.InternalAxis.ActualMaximum;
            double min = GraphDataListView[0].Y_Span_out.InternalAxis.ActualMinimum;

            // Handlers are removed so the Zoom below does not raise this handler again.
            for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
            {
                GraphDataListView[i].Y_Span_out.InternalAxis.AxisChanged -= VerticalAxisChange;
            }

            for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
            {
                min = GraphDataListView[i].Y_Span_out.InternalAxis.ActualMinimum;
                max = GraphDataListView[i].Y_Span_out.InternalAxis.ActualMaximum;

                // Only the panel whose Y axis changed redraws its search line to span its new
                // visible range. Other panels keep their Y ranges.
                if (sender == GraphDataListView[i].Y_Span_out.InternalAxis)
                {
                    max = GraphDataListView[i].Y_Span_out.InternalAxis.ActualMaximum;
                    min = GraphDataListView[i].Y_Span_out.InternalAxis.ActualMinimum;

                    if (f_MenuCheck)
                    {
                        Points_Search.Add(new DataPoint(X_SearchSpan, max));
                        Points_Search.Add(new DataPoint(X_SearchSpan, min));

                        GraphDataListView[i].Line_Span_out_search.ItemsSource = Points_Search;
                    }
                    else
                    {
                        GraphDataListView[i].Line_Span_out_search.ItemsSource = null;
                    }

                    GraphDataListView[i].Plot_Span_out.InvalidatePlot();

                    GraphDataListView[i].Y_Span_out.InternalAxis.Zoom(min, max);
                }
            }

            for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
            {
                GraphDataListView[i].Y_Span_out.InternalAxis.AxisChanged += VerticalAxisChange;
            }
        }

        private void GraphInit()
        {
            GraphList.Clear();
            GraphDataListView = new List<GraphDataList>();

            // Panel index i*3+k goes to column i, row k, filling the grid column by column.
            // GraphPosSet later repositions the visible panels.
            for (int i = 0; i < 3; i++)
            {
                for (int k = 0; k < 3; k++)
                {
                    GraphDataListView.Add(new GraphDataList(i * 3 + k, i, k));

                    this.Grid1.Children.Add(GraphDataListView[i * 3 + k].Graph_out);

                    GraphDataListView[i * 3 + k].Setting.Click += new RoutedEventHandler(Setting_Click);
                    GraphDataListView[i * 3 + k].DataSearch.Click += new RoutedEventHandler(DataSearch_Click);
                    GraphDataListView[i * 3 + k].CnangeButton.Click += new RoutedEventHandler(CnangeButton_Click);

                    MouseEventInit(GraphDataListView[i * 3 + k].Plot_Span_out);

                    // Data search is disabled while communicating.
                    if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
                    {
                        GraphDataListView[i * 3 + k].DataSearch.IsEnabled = false;
                    }
                }
            }
        }

        private void MouseEventInit(Plot Plot_Span_out)
        {
            // OxyPlot's right-button binding is removed, which leaves the right click to the
            // panel's context menu. Panning moves to the left button.
            Plot_Span_out.ActualController.UnbindMouseDown(OxyMouseButton.Right);
            Plot_Span_out.ActualController.BindMouseDown(OxyMouseButton.Left, PlotCommands.PanAt);
        }

        private void GraphAreaSet(int Gco)
        {
            // Adds this panel's outer sample lists; DataPlotInit fills them next.
            Plot_org.Add(new List<List<double>>());
            Plot_X.Add(new List<List<double>>());

            GraphList.Add(GraphDataListView[Gco].Graph_out);

            // The part before ":" picks the localized header, e.g. "ターミナル2:..." uses UI05_0012.
            // The name must contain ":", since Substring with -1 throws. An unknown prefix leaves
            // the binding without a path.
            int mlc = m_cmnInfo._OutDoorData.Graph_Name[Gco].IndexOf(":");

            Binding BindName = new Binding();
            BindName.Source = ResourceService.Current;
            BindName.Mode = BindingMode.OneWay;

            switch ((m_cmnInfo._OutDoorData.Graph_Name[Gco]).Substring(0, (mlc)))
            {
                case "センター":
                    BindName.Path = new PropertyPath("Resources.UI05_0010");
                    break;
                case "ターミナル1":
                    BindName.Path = new PropertyPath("Resources.UI05_0011");
                    break;
                case "ターミナル2":
                    BindName.Path = new PropertyPath("Resources.UI05_0012");
                    break;
                case "ターミナル3":
                    BindName.Path = new PropertyPath("Resources.UI05_0013");
                    break;
                case "ターミナル4":
                    BindName.Path = new PropertyPath("Resources.UI05_0014");
                    break;
                default:
                    break;
            }

            GraphDataListView[Gco].Guide.SetBinding(Label.ContentProperty, BindName);

            // The first line's name decides step mode for the whole panel. The Y axis is then
            // fixed to 0–7, which fits lanes 1, 3 and 5 with levels up to 6. MinimumRange equal to
            // the full span blocks zooming in, and the labels are hidden.
            if ((m_cmnInfo._OutDoorData.Line_Name[Gco][0] == "四方弁") || (m_cmnInfo._OutDoorData.Line_Name[Gco][0] == "SV41") || (m_cmnInfo._OutDoorData.Line_Name[Gco][0] == "SV3D") ||
                (m_cmnInfo._OutDoorData.Line_Name[Gco][0] == "四方弁1") || (m_cmnInfo._OutDoorData.Line_Name[Gco][0] == "SV2"))
            {
                GraphDataListView[Gco].IsRect = true;

                GraphDataListView[Gco].Y_Span_out.AbsoluteMinimum = 0;
                GraphDataListView[Gco].Y_Span_out.AbsoluteMaximum = 7;
                GraphDataListView[Gco].Y_Span_out.MinimumRange = GraphDataListView[Gco].Y_Span_out.AbsoluteMaximum - GraphDataListView[Gco].Y_Span_out.AbsoluteMinimum;
                GraphDataListView[Gco].Y_Span_out.TextColor = Colors.Transparent;
                GraphDataListView[Gco].Y_Span_out.MinorStep = 1;
                GraphDataListView[Gco].Y_Span_out.MajorStep = 1;
            }

        }


        private void GraphPosSet()
        {
            // Up to four panels use the 2×2 table; five or more use 3×3.
            if (GraphList.Count <= 4)
            {
                G_GridColmn = G_GRIDCOLUMN2;
                G_GridRow = G_GRIDROW2;
            }
            else
            {
                G_GridColmn = G_GRIDCOLUMN3;
                G_GridRow = G_GRIDROW3;
            }

            for (int i = 0; i < GraphList.Count; i++)
            {
                Grid.SetColumn(GraphList[i], G_GridColmn[i]);
                Grid.SetRow(GraphList[i], G_GridRow[i]);
            }

            // The window grid is rebuilt to match the panel count. Window size grows with it: one
            // panel 445×280, two 445×520, three or four 850×520, five or six 850×760, seven to
            // nine 1255×760.
            Grid1.ColumnDefinitions.Clear();
            Grid1.RowDefinitions.Clear();

            ColumnDefinition ColumDef1 = new ColumnDefinition();
            ColumnDefinition ColumDef2 = new ColumnDefinition();
            ColumnDefinition ColumDef3 = new ColumnDefinition();

            RowDefinition RowDef1 = new RowDefinition();
            RowDefinition RowDef2 = new RowDefinition();
            RowDefinition RowDef3 = new RowDefinition();

            ColumDef1.Width = new GridLength(1, GridUnitType.Star);
            RowDef1.Height = new GridLength(1, GridUnitType.Star);

            Grid1.ColumnDefinitions.Add(ColumDef1);
            Grid1.RowDefinitions.Add(RowDef1);

            this.Height = 280;
            this.Width = 445;

            if (GraphList.Count > 1)
            {
                RowDef2.Height = new GridLength(1, GridUnitType.Star);
                Grid1.RowDefinitions.Add(RowDef2);
                this.Height = this.Height + 240;

                if (GraphList.Count > 2)
                {
                    ColumDef2.Width = new GridLength(1, GridUnitType.Star);
                    Grid1.ColumnDefinitions.Add(ColumDef2);
                    this.Width = this.Width + 405;

                    if (GraphList.Count > 4)
                    {
                        RowDef3.Height = new GridLength(1, GridUnitType.Star);
                        Grid1.RowDefinitions.Add(RowDef3);
                        this.Height = this.Height + 240;

                        if (GraphList.Count > 6)
                        {
                            ColumDef3.Width = new GridLength(1, GridUnitType.Star);
                            Grid1.ColumnDefinitions.Add(ColumDef3);
                            this.Width = this.Width + 405;
                        }
                    }
                }
            }

            // G_Pos starts as the identity order. This runs only from the constructor, so entries
            // are not added twice.
            for (int i = 0; i < GraphList.Count; i++)
            {
                G_Pos.Add(i);
            }
        }

        private void GraphAxisSet()
        {
            double timspn_min = 0;
            // In file mode x is the record index, from 0 to count - 1. While communicating the
            // axis starts at 2 minutes.
            double timspn_max = m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1;

            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
            {
                timspn_max = 2;
            }

            // 1% padding on each side, e.g. 201 records give 0 to 200 with delta 2, so the axis
            // runs from -2 to 202.
            double delta = (timspn_max - timspn_min) / 100;

            for (int i = 0; i < m_cmnInfo._OutDoorData.Max_Check_Count; i++)
            {
                if (i < m_cmnInfo._OutDoorData.Check_Count)
                {                    
                    // NaN steps and a NaN zoom return the axes to automatic steps and range.
                    GraphDataListView[i].X_Span_out.MajorStep = double.NaN;
                    GraphDataListView[i].X_Span_out.MinorStep = double.NaN;
                    GraphDataListView[i].X_Span_out.InternalAxis.Zoom(double.NaN, double.NaN);

                    GraphDataListView[i].Y_Span_out.MajorStep = double.NaN;
                    GraphDataListView[i].Y_Span_out.MinorStep = double.NaN;
                    GraphDataListView[i].Y_Span_out.InternalAxis.Zoom(double.NaN, double.NaN);

                    // Step panels get their fixed Y settings again after the reset above.
                    if (GraphDataListView[i].IsRect == true)
                    {
                        GraphDataListView[i].Y_Span_out.AbsoluteMinimum = 0;
                        GraphDataListView[i].Y_Span_out.AbsoluteMaximum = 7;
                        GraphDataListView[i].Y_Span_out.MinimumRange = GraphDataListView[i].Y_Span_out.AbsoluteMaximum - GraphDataListView[i].Y_Span_out.AbsoluteMinimum;
                        GraphDataListView[i].Y_Span_out.TextColor = Colors.Transparent;
                        GraphDataListView[i].Y_Span_out.MinorStep = 1;
                        GraphDataListView[i].Y_Span_out.MajorStep = 1;
                    }
                }

                // Absolute X limits are set on every panel, hidden ones too, so
                // HorizontalAxisChange2 can zoom all of them.
                GraphDataListView[i].X_Span_out.AbsoluteMinimum = timspn_min - delta;
                GraphDataListView[i].X_Span_out.AbsoluteMaximum = timspn_max + delta;
            }
        }

        private void DataPlotInit(int Gco, int Lco)
        {
            // Appends to the last outer list, which is this panel's only when called right after
            // GraphAreaSet.
            Plot_org[Plot_org.Count - 1].Add(new List<double>());
            Plot_X[Plot_X.Count - 1].Add(new List<double>());

            if ((m_cmnInfo._OutDoorData.Line_Name[Gco][Lco] != "") && (m_cmnInfo._OutDoorData.Line_Name[Gco][Lco] != "NoData"))
            {

                // In file mode all records are plotted now; in COM mode SetPlotCOM adds points
                // later.
                if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
                {
                    OutPlot(Gco, Lco);
                }

                GuideLanguage(GraphDataListView[Gco].LineTitle[Lco], m_cmnInfo._OutDoorData.Line_Name[Gco][Lco]);

                // Only the line series gets the name as its title. The legend text comes from the
                // localized binding.
                GraphDataListView[Gco].Line_Span_out[Lco].Title = m_cmnInfo._OutDoorData.Line_Name[Gco][Lco];
            }
            else
            {
                // Unused lines hide their line series and legend swatch and title.
                GraphDataListView[Gco].Line_Span_out[Lco].Visibility = Visibility.Collapsed;
                GraphDataListView[Gco].LineTitle[Lco].Visibility = Visibility.Collapsed;
                GraphDataListView[Gco].LineColor[Lco].Visibility = Visibility.Collapsed;
            }

            // Runs for every line, used or not, so line j always gets lane 5 - 2j. OutPlot above
            // uses the value before this decrement.
            Rec_Area = Rec_Area - 2;
        }


        //リストに入れた値を取得しグラフをプロットするメソッド
        private void OutPlot(int gco, int lco)
        {
            foreach (DataList List in m_cmnInfo._OutDoorData.OduDataList)
            {
                // Every data entry whose 1-based label matches this panel feeds it. Each record i
                // is read with x = i.
                if ((List.OduLabel.Content.ToString() != "") && (gco==(int.Parse(List.OduLabel.Content.ToString())-1)))
                {
                    for (int i = 0; i < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; i++)
                    {
                        DataAdd(gco, lco, i, i, List);
                    }
                }
            }

            // rmax equal to the record count lets every record index pass the range check.
            DataPlotToGraph(gco, lco, 0, m_cmnInfo._SystemConfigPage.UnitDataSet.Count);
        }

        private void GuideLanguage(Label Line, string Name)
        {
            Binding guideLanguage = new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay };

            // The line name must match a case exactly, including the one with a line break and
            // spaces. Any other name gets UI05_0055.
            switch (Name)
            {
                case "Comp1":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0017");
                    break;
                case "Comp2":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0018");
                    break;
                case "PD":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0019");
                    break;
                case "PS":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0020");
                    break;
                case "PL":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0056");
                    break;
                case "TD1":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0021");
                    break;
                case "TD2":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0022");
                    break;
                case "TS1":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0023");
                    break;
                case "TS2":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0054");
                    break;
                case "TS3":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0024");
                    break;
                case "TK1":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0025");
                    break;
                case "TK2":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0026");
                    break;
                case "TE1":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0027");
                    break;
                case "TE2":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0028");
                    break;
                case "TE3":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0029");
                    break;
                case "TL1":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0030");
                    break;
                case "TL2":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0031");
                    break;
                case "TL3":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0032");
                    break;
                case "TG1":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0033");
                    break;
                case "TG2":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0034");
                    break;
                case "TG3":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0035");
                    break;
                case "PMV1":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0036");
                    break;
                case "PMV2":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0037");
                    break;
                case "PMV3":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0038");
                    break;
                case "PMV4":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0039");
                    break;
                case "PMV5":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_00390");
                    break;
                case "PMV6":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_00391");
                    break;
                case "TO":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0040");
                    break;
                case "四方弁":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0041");
                    break;
                case "四方弁1":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0051");
                    break;
                case "四方弁2":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0052");
                    break;
                case "四方弁3":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0053");
                    break;
                case "SV2":
                    guideLanguage.Path = new PropertyPath("Resources.UI24_01410");
                    break;
                case "SV6":
                    guideLanguage.Path = new PropertyPath("Resources.UI24_01418");
                    break;
                case "SV7":
                    guideLanguage.Path = new PropertyPath("Resources.UI24_01411");
                    break;
                case "SV3D":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0042");
                    break;
                case "SV3F":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0043");
                    break;
                case "SV41":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0044");
                    break;
                case "SV42":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0045");
                    break;
                case "SV4":
                    guideLanguage.Path = new PropertyPath("Resources.UI24_01419");
                    break;
                case "室外ﾌｧﾝ\n  運転ﾓｰﾄﾞ":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0046");
                    break;
                case "室内指令":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0047");
                    break;
                case "SV5B":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0048");
                    break;
                case "推定能力":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0049");
                    break;
                case "EER":
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0050");
                    break;
                case "Comp":
                    guideLanguage.Path = new PropertyPath("Resources.UI24_0017_2");
                    break;
                case "TD":
                    guideLanguage.Path = new PropertyPath("Resources.UI24_0024_2");
                    break;
                case "TE":
                    guideLanguage.Path = new PropertyPath("Resources.UI24_0030_2");
                    break;
                case "TH":
                    guideLanguage.Path = new PropertyPath("Resources.UI24_0042_2");
                    break;
                case "THF":
                    guideLanguage.Path = new PropertyPath("Resources.UI24_0044_2");
                    break;
                default:
                    guideLanguage.Path = new PropertyPath("Resources.UI05_0055");
                    break;
            }

            Line.SetBinding(Label.ContentProperty, guideLanguage);
        }
    }
}
