/*
 * Plots on/off histories of the W_PUMP, HEATER and VALVE values for each checked indoor unit, on
 * three OxyPlot charts whose X axes stay in step. The constructor gives each checked unit a
 * colour, a legend entry and three bound point lists. In FileReference mode it loads every record
 * of UnitDataSet at once, using the record index as x. In ComCommunication mode SetPlotCOM appends
 * the newest record on each call, using minutes since StartTime as x. ActualMinMax recomputes the
 * X limits and resets the Y view, and the axis-change handlers re-run it or mirror X ranges.
 * DataSearch_Click opens a HistoryBar_Graph that drives the search-mode members.
 */
#pragma warning disable 1591, 358
using OxyPlot;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using VerticalAlignment = System.Windows.VerticalAlignment;

namespace LinkToolUv {
	/// <summary>
	/// InDoorHwmGraph.xaml の相互作用ロジック
	/// </summary>
	public partial class InDoorHwmGraph : Window {
		/// <summary>
		/// Static, so it is shared by every instance: set true at the end of the constructor and
		/// false in Window_Closed.
		/// </summary>
		public static bool f_InDoorHwmGraphGraphViewing;
		/// <summary>W_PUMPのMin値</summary>
		public double Y_W_PUMP_Min;
		/// <summary>W_PUMPのMax値</summary>
		public double Y_W_PUMP_Max;

		/// <summary>HEATERのMin値 </summary>
		public double Y_HEATER_Min;
		/// <summary>HEATERのMax値</summary>
		public double Y_HEATER_Max;

		/// <summary>VALVEのMin値</summary>
		public double Y_VALVE_Min;
		/// <summary>VALVEのMax値</summary>
		public double Y_VALVE_Max;

		/// <summary>X軸の最小値</summary>
		public double X_Min;
		/// <summary>X軸の最大値</summary>
		public double X_Max;

		/// <summary>データ検索ウインドウ判定</summary>
		public bool G_His = false;
		/// <summary>データ検索対象のY軸</summary>
		public OxyPlot.Wpf.LinearAxis H_Y;
		/// <summary>検索中にリアルタイムの値を表示しない為のメニューチェック判定</summary>
		public bool f_MenuCheck = false;
		/// <summary>検索時のYの最大値</summary>
		public double Y_MaxSearch = 0.5d;
		/// <summary>検索時のYの最小値</summary>
		public double Y_MinSearch = 0.5d;
		/// <summary>検索時のYの最大最小が出来る値の間隔</summary>
		public double Y_MaxSpanSearch;
		/// <summary>検索時のYの最大最小が出来る値の間隔</summary>
		public double Y_MinSpanSearch;
		/// <summary>検索時のX軸</summary>
		public double X_Search;

		/// <summary>共通情報</summary>
		private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

		/// <summary>W_PUMPのPoint</summary>
		public List<List<double>> Point_W_PUMP = new List<List<double>>();
		/// <summary>W_PUMPの表示Point</summary>
		private List<List<DataPoint>> W_PUMPPoints = new List<List<DataPoint>>();
		/// <summary>W_PUMPのX軸</summary>
		public List<List<double>> PointW_PUMP_X = new List<List<double>>();

		/// <summary>HEATERのPoint</summary>
		public List<List<double>> Point_HEATER = new List<List<double>>();
		/// <summary>HEATERの表示Point</summary>
		private List<List<DataPoint>> HEATERPoints = new List<List<DataPoint>>();
		/// <summary>HEATERのX軸</summary>
		public List<List<double>> Point_HEATER_X = new List<List<double>>();

		/// <summary>VALVEのPoint</summary>
		public List<List<double>> Point_VALVE = new List<List<double>>();
		/// <summary>VALVEの表示Point</summary>
		private List<List<DataPoint>> VALVEPoints = new List<List<DataPoint>>();
		/// <summary>VALVEのX軸</summary>
		public List<List<double>> Point_VALVE_X = new List<List<double>>();

		/// <summary>W_PUMPの配列作成</summary>
		public List<OxyPlot.Wpf.LineSeries> Line_W_PUMP = new List<OxyPlot.Wpf.LineSeries>();
		/// <summary>HEATERの配列作成</summary>
		public List<OxyPlot.Wpf.LineSeries> Line_HEATER = new List<OxyPlot.Wpf.LineSeries>();
		/// <summary>VALVEの配列作成</summary>
		public List<OxyPlot.Wpf.LineSeries> Line_VALVE = new List<OxyPlot.Wpf.LineSeries>();

		/// <summary>チェック済みID</summary>
		public List<int> CheckNum = new List<int>();
		/// <summary>線の色を変える配列</summary>
		private string[] LineColor = new string[20] {
			"#FFFF0000","#FF00FF00","#FF0000FF","#FF000000","#FFFFFF00","#FFFF00FF","#FF00FFFF","#80FF0000","#8000FF00","#800000FF"
			,"#80000000","#80FFFF00","#80FF00FF","#8000FFFF","#FF800000","#FF008000","#FF000080","#FF808000","#FF800080","#FF008080"
			};

		/// <summary>記録GRAPH画面の時間設定変数</summary>
		public int Unit_select = 60;
		/// <summary>記録GRAPH画面の時間設定変数</summary>
		public int RecordNo_1 = 1;
		/// <summary>記録GRAPH画面の時間設定変数</summary>
		public int RecordNo_2 = 500;

		/// <summary>メニューで設定でどのウインドウを表示しているかの判定</summary>
		public int Y_set;

		/// <summary>メニューで設定でどのウインドウを表示しているかの判定</summary>
		public bool f_Range;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public InDoorHwmGraph() {
			// Must run first, because the Plot_*, axis and legend stack controls used below are
			// created by the XAML.
			InitializeComponent();

			// Creates CheckNumMax transparent, legend-hidden series on each chart; series k is
			// later coloured and bound for the k-th checked unit, and index k lines up with
			// CheckNum[k] and the point lists.
			for( int i = 0; i < m_cmnInfo._InDoorData.CheckNumMax; i++ ) {
				Line_W_PUMP.Add( new OxyPlot.Wpf.LineSeries { Name = "Line_W_PUMP_" + ( i + 1 ), Title = "W_Pump", RenderInLegend = false, Color = Colors.Transparent } );
				Plot_W_PUMP.Series.Add( Line_W_PUMP[ Line_W_PUMP.Count - 1 ] );

				Line_HEATER.Add( new OxyPlot.Wpf.LineSeries { Name = "Line_HEATER_" + ( i + 1 ), Title = "Heater", RenderInLegend = false, Color = Colors.Transparent } );
				Plot_HEATER.Series.Add( Line_HEATER[ Line_HEATER.Count - 1 ] );

				Line_VALVE.Add( new OxyPlot.Wpf.LineSeries { Name = "Line_VALVE_" + ( i + 1 ), Title = "Valve", RenderInLegend = false, Color = Colors.Transparent } );
				Plot_VALVE.Series.Add( Line_VALVE[ Line_VALVE.Count - 1 ] );
			}

			// checkcntall is the 1-based count of checked units so far; for example, if checkboxes
			// 1 and 4 are checked, they take series 0 and 1 and colours LineColor[0] and
			// LineColor[1].
			int checkcntall = 0;
			for( int i = 0; i < m_cmnInfo._InDoorData.InDoorUnitCheckBox.Count; i++ ) {
				if( m_cmnInfo._InDoorData.InDoorUnitCheckBox[ i ].IsChecked == true ) {
					// CheckNum maps series index to checkbox index, and SetPlotCOM and
					// Plot_DataSearch rely on this order.
					CheckNum.Add( i );

					// One legend entry per chart, each a coloured bar followed by the 1-based unit
					// number.
					StackPanel Stackpan_V1_L = new StackPanel { Orientation = Orientation.Horizontal };
					StackPanel Stackpan_V2_L = new StackPanel { Orientation = Orientation.Horizontal };
					StackPanel Stackpan_V3_L = new StackPanel { Orientation = Orientation.Horizontal };

					Rectangle Rect_V1_L = new Rectangle { Width = 10, Height = 4, Fill = Brushes.Black, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
					Rectangle Rect_V2_L = new Rectangle { Width = 10, Height = 4, Fill = Brushes.Black, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
					Rectangle Rect_V3_L = new Rectangle { Width = 10, Height = 4, Fill = Brushes.Black, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };

					Label label_V1_L = new Label { Content = ( i + 1 ), Padding = new Thickness( 5, 0, 0, 0 ), VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center, VerticalContentAlignment = VerticalAlignment.Center };
					Label label_V2_L = new Label { Content = ( i + 1 ), Padding = new Thickness( 5, 0, 0, 0 ), VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center, VerticalContentAlignment = VerticalAlignment.Center };
					Label label_V3_L = new Label { Content = ( i + 1 ), Padding = new Thickness( 5, 0, 0, 0 ), VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center, VerticalContentAlignment = VerticalAlignment.Center };

					BrushConverter brushConverter = new BrushConverter();
					ColorConverter colorConverter = new ColorConverter();
					BrushConverter brushConverter2 = new BrushConverter();

					// Clamp range passed to Plot_*_MaxMin; SetPlotCOM passes the same 1500 and 0.
					int max = 1500;
					int min = 0;
					string stringBrush = "#FF000000";
					checkcntall++;
					// One colour is shared by this unit's line on all three charts and by its
					// three legend bars.
					stringBrush = LineColor[ checkcntall - 1 ];
					Line_W_PUMP[ checkcntall - 1 ].Color = (Color)colorConverter.ConvertFrom( stringBrush );
					Line_W_PUMP[ checkcntall - 1 ].Title = ( i + 1 ).ToString();
					// Point_*, *Points and *_X grow at the same index for this unit: clamped
					// values, the DataPoints the series draws, and the x values.
					Point_W_PUMP.Add( new List<double>() );
					W_PUMPPoints.Add( new List<DataPoint>() );
					PointW_PUMP_X.Add( new List<double>() );

					// The list itself is bound, so later appends show after InvalidatePlot without
					// rebinding.
					Line_W_PUMP[ checkcntall - 1 ].ItemsSource = W_PUMPPoints[ W_PUMPPoints.Count - 1 ];

					Line_HEATER[ checkcntall - 1 ].Color = (Color)colorConverter.ConvertFrom( stringBrush );
					Line_HEATER[ checkcntall - 1 ].Title = ( i + 1 ).ToString();
					Point_HEATER.Add( new List<double>() );
					HEATERPoints.Add( new List<DataPoint>() );
					Point_HEATER_X.Add( new List<double>() );

					Line_HEATER[ checkcntall - 1 ].ItemsSource = HEATERPoints[ HEATERPoints.Count - 1 ];

					Line_VALVE[ checkcntall - 1 ].Color = (Color)colorConverter.ConvertFrom( stringBrush );
					Line_VALVE[ checkcntall - 1 ].Title = ( i + 1 ).ToString();
					Point_VALVE.Add( new List<double>() );
					VALVEPoints.Add( new List<DataPoint>() );
					Point_VALVE_X.Add( new List<double>() );

					Line_VALVE[ checkcntall - 1 ].ItemsSource = VALVEPoints[ VALVEPoints.Count - 1 ];
					

					// File mode loads the whole history now, and record index j is passed as both
					// data index and x, so x counts records rather than minutes.
					if( m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference ) {
						for( int j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++ ) {
							// Records where the value is null are skipped, so a unit's x values
							// can have gaps.
							if( m_cmnInfo._SystemConfigPage.UnitDataSet[ j ].InDoorData_get( i + 1 ).HWMPump != null ) {
								Plot_WPUMP_MaxMin( Line_W_PUMP[ checkcntall - 1 ], Plot_W_PUMP, Point_W_PUMP[ Point_W_PUMP.Count - 1 ],
									max, min, i, W_PUMPPoints[ W_PUMPPoints.Count - 1 ], j, j );
								Plot_W_PUMP.InvalidatePlot( true );

							}

							if( m_cmnInfo._SystemConfigPage.UnitDataSet[ j ].InDoorData_get( i + 1 ).HWMHeater != null ) {
								Plot_HEATER_MaxMin( Line_HEATER[ checkcntall - 1 ], Plot_HEATER, Point_HEATER[ Point_HEATER.Count - 1 ],
									max, min, i, HEATERPoints[ W_PUMPPoints.Count - 1 ], j, j );
								Plot_HEATER.InvalidatePlot( true );
							}
							if( m_cmnInfo._SystemConfigPage.UnitDataSet[ j ].InDoorData_get( i + 1 ).HWMValve != null ) {

								Plot_VALVE_MaxMin( Line_VALVE[ checkcntall - 1 ], Plot_VALVE, Point_VALVE[ Point_VALVE.Count - 1 ],
									max, min, i, VALVEPoints[ W_PUMPPoints.Count - 1 ], j, j );
								Plot_VALVE.InvalidatePlot( true );
							}
						}
					}

					// Legend bars get the same colour as the unit's lines.
					Rect_V1_L.Fill = (Brush)brushConverter.ConvertFrom( stringBrush );
					Rect_V2_L.Fill = (Brush)brushConverter.ConvertFrom( stringBrush );
					Rect_V3_L.Fill = (Brush)brushConverter.ConvertFrom( stringBrush );

					Stackpan_V1_L.Children.Add( Rect_V1_L );
					Stackpan_V1_L.Children.Add( label_V1_L );
					Stackpan_V2_L.Children.Add( Rect_V2_L );
					Stackpan_V2_L.Children.Add( label_V2_L );
					Stackpan_V3_L.Children.Add( Rect_V3_L );
					Stackpan_V3_L.Children.Add( label_V3_L );

					// The first ten checked units are listed in the left legend stacks and units
					// 11 to 20 in the right ones.
					if( checkcntall <= 10 ) {
						Stack_V1_L.Children.Add( Stackpan_V1_L );
						Stack_V2_L.Children.Add( Stackpan_V2_L );
						Stack_V3_L.Children.Add( Stackpan_V3_L );
					} else {
						Stack_V1_R.Children.Add( Stackpan_V1_L );
						Stack_V2_R.Children.Add( Stackpan_V2_L );
						Stack_V3_R.Children.Add( Stackpan_V3_L );
					}
					// LineColor has 20 entries; stopping at 20 keeps checkcntall - 1 inside it,
					// and further checked units are not plotted.
					if( 20 <= checkcntall ) {
						break;
					}
				}
			}

			// Replaces the default of 500 with the number of records held.
			RecordNo_2 = m_cmnInfo._SystemConfigPage.UnitDataSet.Count;

			// The Y-axis handlers are attached only after all series are filled, so loading does
			// not trigger them.
			f_InDoorHwmGraphGraphViewing = true;
			LabelInit();
			MouseEventInit();
			Y_W_PUMP.InternalAxis.AxisChanged += VerticalAxisChange;
			Y_HEATER.InternalAxis.AxisChanged += VerticalAxisChange;
			Y_VALVE.InternalAxis.AxisChanged += VerticalAxisChange;

			// In live communication mode, the three data-search entries are disabled.
			if( m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication ) {
				DataSearch_1.IsEnabled = false;
				DataSearch_2.IsEnabled = false;
				DataSearch_3.IsEnabled = false;
			}
		}
		/// <summary>
		/// ラベル用の値
		/// </summary>
		private void LabelInit() {
			// Only 0 and 1 get tick text (OFF and ON); every other tick value is given an empty
			// label.
			this.Y_W_PUMP.LabelFormatter = delegate ( double y ) { return y == 0d ? "OFF" : y == 1d ? "ON" : ""; };
			this.Y_HEATER.LabelFormatter = delegate ( double y ) { return y == 0d ? "OFF" : y == 1d ? "ON" : ""; };
			this.Y_VALVE.LabelFormatter = delegate ( double y ) { return y == 0d ? "OFF" : y == 1d ? "ON" : ""; };
		}
		/// <summary>
		/// マウスイベント
		/// </summary>
		private void MouseEventInit() {
			//マウスイベント変更
			Plot_W_PUMP.ActualController.UnbindMouseDown( OxyMouseButton.Right );
			// Left drag pans, and the right button's default binding is removed.
			Plot_W_PUMP.ActualController.BindMouseDown( OxyMouseButton.Left, OxyPlot.PlotCommands.PanAt );

			Plot_HEATER.ActualController.UnbindMouseDown( OxyMouseButton.Right );
			Plot_HEATER.ActualController.BindMouseDown( OxyMouseButton.Left, OxyPlot.PlotCommands.PanAt );

			Plot_VALVE.ActualController.UnbindMouseDown( OxyMouseButton.Right );
			Plot_VALVE.ActualController.BindMouseDown( OxyMouseButton.Left, OxyPlot.PlotCommands.PanAt );
		}
		/// <summary>
		/// 縦軸表示切断
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void VerticalAxisChange( object sender, OxyPlot.Axes.AxisChangedEventArgs e ) {
			// Detaching first stops the Zoom calls inside ActualMinMax from raising AxisChanged
			// again and recursing; the handlers are reattached at the end.
			Y_W_PUMP.InternalAxis.AxisChanged -= VerticalAxisChange;
			Y_HEATER.InternalAxis.AxisChanged -= VerticalAxisChange;
			Y_VALVE.InternalAxis.AxisChanged -= VerticalAxisChange;

			// Assumes at least one checked unit, so W_PUMPPoints[0] exists. More than two points
			// means real data; otherwise the default 0–2 X window is used. Since ActualMinMax
			// always re-zooms Y, any Y pan or zoom snaps back.
			if( W_PUMPPoints[ 0 ].Count > 2 ) {
				ActualMinMax( false );
			} else {
				ActualMinMax( true );
			}

			Y_W_PUMP.InternalAxis.AxisChanged += VerticalAxisChange;
			Y_HEATER.InternalAxis.AxisChanged += VerticalAxisChange;
			Y_VALVE.InternalAxis.AxisChanged += VerticalAxisChange;
		}
		/// <summary>
		/// "×"閉じるボタン
		/// 画面遷移
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Window_Closed( object sender, EventArgs e ) {
			// Marks this graph as closed; the shared OK button is re-enabled only when
			// F_InDoorGraph2 is also set.
			m_cmnInfo._InDoorData.F_InDoorGraph1 = true;
			if( m_cmnInfo._InDoorData.F_InDoorGraph1 == true && m_cmnInfo._InDoorData.F_InDoorGraph2 == true ) {
				m_cmnInfo._InDoorData.OK_BTN.IsEnabled = true;
			}
			f_InDoorHwmGraphGraphViewing = false;
			m_cmnInfo._MainLinkToolUvWindow.f_InDoorData = true;
			// Closes the history bar only if this window opened it (G_His).
			if( m_cmnInfo._HistoryBar_Graph != null && G_His == true ) {
				m_cmnInfo._HistoryBar_Graph.Close();
			}
			G_His = false;
			f_MenuCheck = false;
		}

		/// <summary>
		/// W_PUMP Plot追加メソッド
		/// </summary>
		/// <param name="Line">Line_W_PUMP</param>
		/// <param name="Plot">Plot_W_PUMP</param>
		/// <param name="Point">Point_W_PUMP</param>
		/// <param name="max">縦の最大値</param>
		/// <param name="min">縦の最少値</param>
		/// <param name="index">SubCode</param>
		public void Plot_WPUMP_MaxMin( OxyPlot.Wpf.LineSeries Line, OxyPlot.Wpf.Plot Plot, List<double> Point, int max, int min, int index, List<DataPoint> Points, int DataCnt, double ts ) {
			// Reads HWMPump of unit index + 1 at record DataCnt, so callers must have checked it
			// for null. The value is then clamped to [min, max]: for example, 2000 becomes 1500
			// and -3 becomes 0.
			Point.Add( m_cmnInfo._SystemConfigPage.UnitDataSet[ DataCnt ].InDoorData_get( index + 1 ).HWMPump.Value );

			if( max < Point[ Point.Count - 1 ] ) {
				Point[ Point.Count - 1 ] = max;
			} else if( Point[ Point.Count - 1 ] < min ) {
				Point[ Point.Count - 1 ] = min;
			}

			// Finds this unit's X list by looking up Point's reference in Point_W_PUMP, so Point
			// must be one of those lists. The value list and the X list stay the same length.
			PointW_PUMP_X[ Point_W_PUMP.IndexOf( Point ) ].Add( ts );

			// Draws steps: after the first sample, a point at the new x with the previous value
			// comes before the new value. For example, 0 at x=3 then 1 at x=4 gives
			// (3,0),(4,0),(4,1), so n samples give 2n-1 points.
			if( Points.Count > 0 ) {
				Points.Add( new DataPoint( PointW_PUMP_X[ Point_W_PUMP.IndexOf( Point ) ][ Point.Count - 1 ], Point[ Point.Count - 2 ] ) );
			}
			Points.Add( new DataPoint( PointW_PUMP_X[ Point_W_PUMP.IndexOf( Point ) ][ Point.Count - 1 ], Point[ Point.Count - 1 ] ) );
		}

		/// <summary>
		/// HEATER Plot追加メソッド
		/// </summary>
		/// <param name="Line">Line_HEATER</param>
		/// <param name="Plot">Plot_HEATER</param>
		/// <param name="Point">Point_HEATER</param>
		/// <param name="max">縦の最大値</param>
		/// <param name="min">縦の最少値</param>
		/// <param name="index">SubCode</param>
		public void Plot_HEATER_MaxMin( OxyPlot.Wpf.LineSeries Line, OxyPlot.Wpf.Plot Plot, List<double> Point, int max, int min, int index, List<DataPoint> Points, int DataCnt, double ts ) {
			// Same clamping and step logic as Plot_WPUMP_MaxMin, applied to HWMHeater and the
			// HEATER lists.
			Point.Add( m_cmnInfo._SystemConfigPage.UnitDataSet[ DataCnt ].InDoorData_get( index + 1 ).HWMHeater.Value );

			if( max < Point[ Point.Count - 1 ] ) {
				Point[ Point.Count - 1 ] = max;
			} else if( Point[ Point.Count - 1 ] < min ) {
				Point[ Point.Count - 1 ] = min;
			}

			Point_HEATER_X[ Point_HEATER.IndexOf( Point ) ].Add( ts );

			if( Points.Count > 0 ) {
				Points.Add( new DataPoint( Point_HEATER_X[ Point_HEATER.IndexOf( Point ) ][ Point.Count - 1 ], Point[ Point.Count - 2 ] ) );
			}
			Points.Add( new DataPoint( Point_HEATER_X[ Point_HEATER.IndexOf( Point ) ][ Point.Count - 1 ], Point[ Point.Count - 1 ] ) );
		}

		/// <summary>
		/// VALVE Plot追加メソッド
		/// </summary>
		/// <param name="Line">Line_VALVE</param>
		/// <param name="Plot">Plot_VALVE</param>
		/// <param name="Point">Point_VALVE</param>
		/// <param name="max">縦の最大値</param>
		/// <param name="min">縦の最少値</param>
		/// <param name="index">SubCode</param>
		public void Plot_VALVE_MaxMin( OxyPlot.Wpf.LineSeries Line, OxyPlot.Wpf.Plot Plot, List<double> Point, int max, int min, int index, List<DataPoint> Points, int DataCnt, double ts ) {
			// Same clamping and step logic as Plot_WPUMP_MaxMin, applied to HWMValve and the VALVE
			// lists.
			Point.Add( m_cmnInfo._SystemConfigPage.UnitDataSet[ DataCnt ].InDoorData_get( index + 1 ).HWMValve.Value );

			if( max < Point[ Point.Count - 1 ] ) {
				Point[ Point.Count - 1 ] = max;
			} else if( Point[ Point.Count - 1 ] < min ) {
				Point[ Point.Count - 1 ] = min;
			}

			Point_VALVE_X[ Point_VALVE.IndexOf( Point ) ].Add( ts );

			if( Points.Count > 0 ) {
				Points.Add( new DataPoint( Point_VALVE_X[ Point_VALVE.IndexOf( Point ) ][ Point.Count - 1 ], Point[ Point.Count - 2 ] ) );
			}
			Points.Add( new DataPoint( Point_VALVE_X[ Point_VALVE.IndexOf( Point ) ][ Point.Count - 1 ], Point[ Point.Count - 1 ] ) );
		}

		/// <summary>
		/// 現在の値を現在の時間でwpf.plotlineseriesにaddする
		/// </summary>
		public void SetPlotCOM() {
			// For each series k, reads unit CheckNum[k] from the last record. The checkbox is
			// re-tested on each call, so a unit unchecked later gets no new samples but keeps its
			// series.
			for( int k = 0; k < CheckNum.Count; k++ ) {
				int i = CheckNum[ k ];
				if( m_cmnInfo._InDoorData.InDoorUnitCheckBox[ i ].IsChecked == true ) {
					// x is elapsed minutes: for example, 90 s after StartTime gives 1.5.
					TimeSpan time = DateTime.Now - m_cmnInfo.StartTime;

					if( m_cmnInfo._SystemConfigPage.UnitDataSet[ m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1 ].InDoorData_get( i + 1 ).HWMPump != null ) {
						Plot_WPUMP_MaxMin( Line_W_PUMP[ k ], Plot_W_PUMP, Point_W_PUMP[ k ],
							1500, 0, i, W_PUMPPoints[ k ], m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1, time.TotalSeconds / 60d );
					}

					if( m_cmnInfo._SystemConfigPage.UnitDataSet[ m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1 ].InDoorData_get( i + 1 ).HWMHeater != null ) {
						Plot_HEATER_MaxMin( Line_HEATER[ k ], Plot_HEATER, Point_HEATER[ k ],
							1500, 0, i, HEATERPoints[ k ], m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1, time.TotalSeconds / 60d );
					}


					if( m_cmnInfo._SystemConfigPage.UnitDataSet[ m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1 ].InDoorData_get( i + 1 ).HWMValve != null ) {

						Plot_VALVE_MaxMin( Line_VALVE[ k ], Plot_VALVE, Point_VALVE[ k ],
							1500, 0, i, VALVEPoints[ k ], m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1, time.TotalSeconds / 60d );
					}

				}
			}

			// Same threshold as VerticalAxisChange: with fewer than three points in the first
			// series, the default 0–2 window is kept.
			if( W_PUMPPoints[ 0 ].Count > 2 ) {
				ActualMinMax( false );
			} else {
				ActualMinMax( true );
			}

			// Redraws once, after every unit has been appended.
			Plot_W_PUMP.InvalidatePlot( true );
			Plot_HEATER.InvalidatePlot( true );
			Plot_VALVE.InvalidatePlot( true );
		}
		/// <summary>
		/// メニューダイアログ表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Setting_Click( object sender, RoutedEventArgs e ) {
			// Records which chart's menu was used in Y_set (0 W_PUMP, 1 HEATER, 2 VALVE), then
			// opens the range dialog modally.
			MenuItem menuItem = (MenuItem)sender;
			if( "Setting_1" == menuItem.Name ) {
				Y_set = 0;
			} else if( "Setting_2" == menuItem.Name ) {
				Y_set = 1;
			} else if( "Setting_3" == menuItem.Name ) {
				Y_set = 2;
			}
			InDoorHwmRangeSetting rangeSetting = new InDoorHwmRangeSetting();
			rangeSetting.ShowDialog();
		}
		/// <summary>
		/// データ検索画面呼び出し
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DataSearch_Click( object sender, RoutedEventArgs e ) {
			// Only one search window at a time; G_His is cleared in Window_Closed. H_Y records the
			// target Y axis, which Plot_Value_MaxMinSearch keys on.
			if( G_His == false ) {
				if( sender == DataSearch_1 ) {
					H_Y = Y_W_PUMP;
				} else if( sender == DataSearch_2 ) {
					H_Y = Y_HEATER;
				} else if( sender == DataSearch_3 ) {
					H_Y = Y_VALVE;
				}
				G_His = true;
				// Stored in shared CmnInfo so Window_Closed and the Window_Loaded check can reach
				// it.
				m_cmnInfo._HistoryBar_Graph = new HistoryBar_Graph();
				m_cmnInfo._HistoryBar_Graph.Owner = this;
				m_cmnInfo._HistoryBar_Graph.Show();

			}
		}
		/// <summary>
		/// Plotの値のMAX、MIN
		/// </summary>
		public double Plot_Value_MaxMinSearch() {
			// Picks the series list for the axis in H_Y; if H_Y matches none, it returns the
			// previous X_Search unchanged.
			List<OxyPlot.Wpf.LineSeries> Line = new List<OxyPlot.Wpf.LineSeries>();
			if( H_Y == Y_W_PUMP ) {
				Line = Line_W_PUMP;
			} else if( H_Y == Y_HEATER ) {
				Line = Line_HEATER;
			} else if( H_Y == Y_VALVE ) {
				Line = Line_VALVE;
			} else {
				return X_Search;
			}

			// Starting at 0.5, midway between OFF and ON, means only Y above 0.5 becomes a new max
			// and only Y below it a new min. Comparisons are strict, so values 0,1,1 record the
			// first 1 as max and the first 0 as min. X_Search is updated only when the matching
			// Menu_Max or Menu_Min is checked, which needs _HistoryBar_Graph to be non-null.
			Y_MaxSearch = 0.5;
			Y_MinSearch = 0.5;
			X_Search = 0.0;

			for( int i = 0; i < Line.Count; i++ ) {
				for( int j = 0; j < Line[ i ].Items.Count; j++ ) {
					if( Y_MaxSearch < ( (DataPoint)Line[ i ].Items[ j ] ).Y ) {
						Y_MaxSearch = ( (DataPoint)Line[ i ].Items[ j ] ).Y;
						if( m_cmnInfo._HistoryBar_Graph.Menu_Max.IsChecked ) {
							X_Search = ( (DataPoint)Line[ 0 ].Items[ j ] ).X;
						}
					}
					if( ( (DataPoint)Line[ i ].Items[ j ] ).Y < Y_MinSearch ) {
						Y_MinSearch = ( (DataPoint)Line[ i ].Items[ j ] ).Y;
						if( m_cmnInfo._HistoryBar_Graph.Menu_Min.IsChecked ) {
							X_Search = ( (DataPoint)Line[ 0 ].Items[ j ] ).X;
						}
					}
				}
			}

			return X_Search;
		}
		/// <summary>
		/// Plotにデータの検索して表示
		/// </summary>
		public void Plot_DataSearch() {
			// With f_MenuCheck set, builds one text per chart from record SelectedId, for example
			// " 1=…  3=…" for checked units 1 and 3, using the *_strval strings. It then draws a
			// vertical marker at X_Search spanning the W_PUMP Y axis's visible range.
			string GraphInfo = "";
			double MaxY = 0.0;
			double MinY = 0.0;
			if( f_MenuCheck ) {
				for( int i = 0; i < CheckNum.Count; i++ ) {
					MaxY = (int)( (DataPoint)Line_W_PUMP[ i ].Items[ Line_W_PUMP[ i ].Items.Count - 1 ] ).X;
					GraphInfo = GraphInfo + " " + ( CheckNum[ i ] + 1 ).ToString().Replace( "\r", "" ).Replace( "\n", "" ).Replace( " ", "" ) + "=";
					GraphInfo += m_cmnInfo._SystemConfigPage.UnitDataSet[ m_cmnInfo._SystemConfigPage.SelectedId ].InDoorData_get( CheckNum[ i ] + 1 ).HWMPUMP_strval;
				}
				SearchPoint_W_PUMP.Content = ( GraphInfo );

				GraphInfo = "";
				for( int i = 0; i < CheckNum.Count; i++ ) {
					MaxY = (int)( (DataPoint)Line_HEATER[ i ].Items[ Line_HEATER[ i ].Items.Count - 1 ] ).X;
					GraphInfo = GraphInfo + " " + ( CheckNum[ i ] + 1 ).ToString().Replace( "\r", "" ).Replace( "\n", "" ).Replace( " ", "" ) + "=";
					GraphInfo += m_cmnInfo._SystemConfigPage.UnitDataSet[ m_cmnInfo._SystemConfigPage.SelectedId ].InDoorData_get( CheckNum[ i ] + 1 ).HWMHEATER_strval;
				}
				SearchPoint_HEATER.Content = ( GraphInfo );

				GraphInfo = "";
				for( int i = 0; i < CheckNum.Count; i++ ) {
					MaxY = (int)( (DataPoint)Line_VALVE[ i ].Items[ Line_VALVE[ i ].Items.Count - 1 ] ).X;
					GraphInfo = GraphInfo + " " + ( CheckNum[ i ] + 1 ).ToString().Replace( "\r", "" ).Replace( "\n", "" ).Replace( " ", "" ) + "=";
					GraphInfo += m_cmnInfo._SystemConfigPage.UnitDataSet[ m_cmnInfo._SystemConfigPage.SelectedId ].InDoorData_get( CheckNum[ i ] + 1 ).HWMVALVE_strval;
				}
				SearchPoint_VALVE.Content = ( GraphInfo );

				GraphInfo = "";
				List<DataPoint> SearchPoint = new List<DataPoint>();

				// MaxY and MinY end as the W_PUMP axis's visible range; the values set in the
				// loops above are replaced here.
				MaxY = Y_W_PUMP.InternalAxis.ActualMaximum;
				MinY = Y_W_PUMP.InternalAxis.ActualMinimum;
				SearchPoint.Add( new DataPoint( X_Search, MaxY ) );
				SearchPoint.Add( new DataPoint( X_Search, MinY ) );

				// One point list backs the marker series on all three charts.
				Line_W_PUMP_search.ItemsSource = SearchPoint;
				Line_HEATER_search.ItemsSource = SearchPoint;
				Line_VALVE_search.ItemsSource = SearchPoint;
			} else {
				// Leaving search mode removes the markers and clears the three value texts.
				Line_W_PUMP_search.ItemsSource = null;
				Line_HEATER_search.ItemsSource = null;
				Line_VALVE_search.ItemsSource = null;

				SearchPoint_W_PUMP.Content = "";
				SearchPoint_HEATER.Content = "";
				SearchPoint_VALVE.Content = "";
			}

			Plot_W_PUMP.InvalidatePlot( true );
			Plot_HEATER.InvalidatePlot( true );
			Plot_VALVE.InvalidatePlot( true );

			// In search mode, all three Y axes are zoomed to the W_PUMP range read above.
			Y_W_PUMP.InternalAxis.Zoom( MinY, MaxY );
			Y_HEATER.InternalAxis.Zoom( MinY, MaxY );
			Y_VALVE.InternalAxis.Zoom( MinY, MaxY );


		}

		/// <summary>
		/// 画面ロード時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Window_Loaded( object sender, RoutedEventArgs e ) {
			// X-axis sync is attached on load, while the Y handlers are attached in the
			// constructor.
			X_W_PUMP.InternalAxis.AxisChanged += HorizontalAxisChange;
			X_HEATER.InternalAxis.AxisChanged += HorizontalAxisChange;
			X_VALVE.InternalAxis.AxisChanged += HorizontalAxisChange;

			// File mode sizes X from the loaded data; live mode starts with the default window.
			if( m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference ) {
				ActualMinMax( false );
			} else {
				ActualMinMax( true );
			}

			// If any graph window, this one included, is in search mode, this window joins it and
			// asks the history bar to refresh with null arguments.
			if( ( m_cmnInfo._OutDoorGraph != null && m_cmnInfo._OutDoorGraph.f_MenuCheck == true ) ||
				( m_cmnInfo._InDoorCycleDataGraph != null && m_cmnInfo._InDoorCycleDataGraph.f_MenuCheck == true ) ||
				( m_cmnInfo._InDoorControlDataGraph != null && m_cmnInfo._InDoorControlDataGraph.f_MenuCheck == true ) ||
				( m_cmnInfo._InDoorCompression1Graph != null && m_cmnInfo._InDoorCompression1Graph.f_MenuCheck == true ) ||
				( m_cmnInfo._InDoorHwmGraph != null && m_cmnInfo._InDoorHwmGraph.f_MenuCheck == true )

				) {
				f_MenuCheck = true;
				m_cmnInfo._HistoryBar_Graph.TimeSlider_ValueChanged( null, null );
			}
		}
		/// <summary>
		/// 取得した時間であげない場合の処理
		/// </summary>
		private void ActualMinMax( bool CommFirst ) {
			// XMaxMinDef is true when the X view covers the whole absolute range, meaning it has
			// not been zoomed or panned. Only then is the view reset to the new range, so a user's
			// zoom is kept otherwise.
			bool XMaxMinDef = false;
			if( ( X_W_PUMP.InternalAxis.ActualMaximum == X_W_PUMP.InternalAxis.AbsoluteMaximum &&
				X_W_PUMP.InternalAxis.ActualMinimum == X_W_PUMP.InternalAxis.AbsoluteMinimum ) ) {
				XMaxMinDef = true;
			}
			// For real data, file mode starts from 0 to the record count minus 1 (the x values
			// used), and live mode starts from the first point's x. CommFirst forces a 0–2 window
			// and a view reset.
			if( CommFirst == false ) {
				if( m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference ) {
					X_Min = 0;
					X_Max = m_cmnInfo._SystemConfigPage.UnitDataSet.Count - 1;
				} else {
					X_Min = ( (DataPoint)Line_W_PUMP[ 0 ].Items[ 0 ] ).X;
					X_Max = ( (DataPoint)Line_W_PUMP[ 0 ].Items[ 0 ] ).X;
				}
			} else {
				X_Min = 0.0d;
				X_Max = 2.0d;
				XMaxMinDef = true;
			}

			// Live mode overrides both bounds with 0 to max(elapsed minutes, 2): for example, 30 s
			// gives 0 to 2, and 5 min gives 0 to 5.
			if( m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication ) {

				TimeSpan time = DateTime.Now - m_cmnInfo.StartTime;

				double data = time.TotalSeconds / 60d;

				X_Min = 0.0;

				X_Max = Math.Max( data, 2.0 );
			}

			// Widens the bounds to cover every point of every series; unused transparent series
			// are empty and change nothing.
			foreach( var Line in Line_W_PUMP ) {
				X_ActualMinMax( Line );
			}
			foreach( var Line in Line_HEATER ) {
				X_ActualMinMax( Line );
			}
			foreach( var Line in Line_VALVE ) {
				X_ActualMinMax( Line );
			}

			// Adds a 1% margin on each side: for example, 0–2 gives a span of 0.02, so -0.02 to
			// 2.02.
			var X_MinSpan = ( X_Max - X_Min ) / 100;


			X_Min -= X_MinSpan;
			X_Max += X_MinSpan;

			// The absolute limits bound panning and zooming on all three charts alike.
			X_W_PUMP.AbsoluteMinimum = X_Min;
			X_W_PUMP.AbsoluteMaximum = X_Max;

			X_HEATER.AbsoluteMinimum = X_Min;
			X_HEATER.AbsoluteMaximum = X_Max;

			X_VALVE.AbsoluteMinimum = X_Min;
			X_VALVE.AbsoluteMaximum = X_Max;

			if( XMaxMinDef == true ) {
				X_W_PUMP.InternalAxis.Zoom( X_Min, X_Max );
				X_HEATER.InternalAxis.Zoom( X_Min, X_Max );
				X_VALVE.InternalAxis.Zoom( X_Min, X_Max );
			}

			// Y is always reset to -0.5..1.5, placing OFF (0) and ON (1) with half a unit of
			// margin.
			Y_W_PUMP.InternalAxis.Zoom( -0.5, 1.5 );
			Y_HEATER.InternalAxis.Zoom( -0.5, 1.5 );
			Y_VALVE.InternalAxis.Zoom( -0.5, 1.5 );
		}
		/// <summary>
		/// X軸の最小値・最大値を更新
		/// </summary>
		/// <param name="Line"></param>
		private void X_ActualMinMax( OxyPlot.Wpf.LineSeries Line ) {
			// Only widens X_Min and X_Max from their starting values. Because of else-if, a point
			// that lowers X_Min is not also tested against X_Max.
			for( int i = 0; i < Line.Items.Count; i++ ) {
				if( ( (DataPoint)Line.Items[ i ] ).X < X_Min ) {
					X_Min = ( (DataPoint)Line.Items[ i ] ).X;
				} else if( X_Max < ( (DataPoint)Line.Items[ i ] ).X ) {
					X_Max = ( (DataPoint)Line.Items[ i ] ).X;
				}
			}
		}
		/// <summary>
		/// Y軸の最小値・最大値を更新
		/// </summary>
		/// <param name="Line"></param>
		private void Y_ActualMinMax( OxyPlot.Wpf.LineSeries Line, ref double min, ref double max ) {
			// Widens the caller's min and max through ref parameters, with the same else-if rule
			// as X_ActualMinMax.
			for( int i = 0; i < Line.Items.Count; i++ ) {
				if( ( (DataPoint)Line.Items[ i ] ).Y < min ) {
					min = ( (DataPoint)Line.Items[ i ] ).Y;
				} else if( max < ( (DataPoint)Line.Items[ i ] ).Y ) {
					max = ( (DataPoint)Line.Items[ i ] ).Y;
				}
			}
		}
		/// <summary>
		/// 横軸表示切断
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HorizontalAxisChange( object sender, OxyPlot.Axes.AxisChangedEventArgs e ) {
			// Detaching stops the Zoom calls below from re-raising this handler on the other axes
			// and looping. sender must be one of the three InternalAxis objects, for the cast.
			X_W_PUMP.InternalAxis.AxisChanged -= HorizontalAxisChange;
			X_HEATER.InternalAxis.AxisChanged -= HorizontalAxisChange;
			X_VALVE.InternalAxis.AxisChanged -= HorizontalAxisChange;

			var axis = (OxyPlot.Axes.LinearAxis)sender;

			// Copies the changed axis's visible range to the other two X axes and redraws their
			// charts, so all three stay in step.
			if( sender != X_W_PUMP.InternalAxis ) {
				X_W_PUMP.InternalAxis.Zoom( axis.ActualMinimum, axis.ActualMaximum );
				Plot_W_PUMP.InvalidatePlot( true );

			}

			if( sender != X_HEATER.InternalAxis ) {
				X_HEATER.InternalAxis.Zoom( axis.ActualMinimum, axis.ActualMaximum );
				Plot_HEATER.InvalidatePlot( true );
			}

			if( sender != X_VALVE.InternalAxis ) {
				X_VALVE.InternalAxis.Zoom( axis.ActualMinimum, axis.ActualMaximum );
				Plot_VALVE.InvalidatePlot( true );
			}


			// Reattached only after all three axes have been synced.
			X_W_PUMP.InternalAxis.AxisChanged += HorizontalAxisChange;
			X_HEATER.InternalAxis.AxisChanged += HorizontalAxisChange;
			X_VALVE.InternalAxis.AxisChanged += HorizontalAxisChange;



		}
	}
}
