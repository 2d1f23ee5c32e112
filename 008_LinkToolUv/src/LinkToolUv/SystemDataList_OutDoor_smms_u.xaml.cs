/*
 * Shows the data of one outdoor system, picked by `SelectedId`, in three kinds of grid: a left
 * table built from `Outdoor_Item1Order`, a right table built from `Outdoor_Item2Order`, and a
 * stack of control-information grids built at run time, one per entry of `ControlInfo_ItemOrder`.
 * Each cell value is read by reflection from the property named in the table entry. The five value
 * columns take, in order, boards `OutDoorData[1]` to `[5]`, and a cell stays blank when its board
 * is not valid. Every row label is the text of a hidden `TextBox` bound one way to
 * `ResourceService.Current`, and the `TextChanged` handler copies all labels into the row objects
 * whenever one changes. The `Loaded` handlers create the row collections, and `UpdateOutdoorItems`
 * later overwrites those rows by position, so it needs the grids to have loaded first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

using DataFrames;


namespace LinkToolUv
{
	public partial class SystemDataList_OutDoor_smms_u : Window, ISystemDataList_OutDoor
	{
		#region == メンバ ==
		// 表示中のIDUのインデックス
		private int ID_Outdoor;
		/// <summary>
		/// Set to `SelectedId` when the control-information grids are built; the values in those
		/// grids are read through `ID_Outdoor`.
		/// </summary>
		private int ID_ControlInfo;

		// コントロール情報をDataGrid1部にするときのコントロール幅
		private double ColumnWidth = 72;
		/// <summary>
		/// Width given to every column of `DataGrid_ControlInfo_Header` except the first, which
		/// `ControlInfo_DataGrid_Loaded` widens to fit the labels.
		/// </summary>
		private double CtrlColumnWidth = 60;
		/// <summary>
		/// Shared instance that holds the other windows, the selected system id, the region, the
		/// capacity unit and the hidden-mode flag, all of which this window reads.
		/// </summary>
		private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

		// 左:ColumnHeader
		public List<TextBox> Outdoor_ColumnHeader = new List<TextBox>();

		// 左:Outdoor_Item
		public List<TextBox> Outdoor_ItemName1 = new List<TextBox>();
		/// <summary>
		/// One row object per entry of `Outdoor_Item1Order`, 48 rows with the table as shown, at
		/// the same index as its label in `Outdoor_ItemName1`; `TextChanged` and
		/// `UpdateOutdoorItems` both rely on this positional match.
		/// </summary>
		public ObservableCollection<GridColumn_Class> Outdoor_Item1 = new ObservableCollection<GridColumn_Class>();
		/// <summary>
		/// Position of the "HP" row in `Outdoor_ItemName1`, so its label can be rebound when the
		/// capacity unit changes; with the table as shown it is 6, and it stays 0 until the left
		/// grid has loaded.
		/// </summary>
		private int HPValue_index;

		// 右:Outdoor_Item
		public List<TextBox> Outdoor_ItemName2 = new List<TextBox>();
		/// <summary>
		/// One row object per entry of `Outdoor_Item2Order`, 23 with the table as shown, indexed
		/// like `Outdoor_ItemName2`.
		/// </summary>
		public ObservableCollection<GridColumn_Class> Outdoor_Item2 = new ObservableCollection<GridColumn_Class>();

		// 制御情報
		public List<List<TextBox>> ControlInfo_ItemName = new List<List<TextBox>>();
		/// <summary>
		/// One collection per category of `ControlInfo_ItemOrder`; entry k is the `ItemsSource` of
		/// `ControlInfo_DataGrid[k]`, and its rows line up with `ControlInfo_ItemName[k]`.
		/// </summary>
		public List<ObservableCollection<GridColumn_Class>> ControlInfo_Item = new List<ObservableCollection<GridColumn_Class>>();

		/// <summary>
		/// Grids, labels and category-title text boxes are parallel lists indexed by category,
		/// filled together in `DataGrid_ControlInfo_Header_Loaded`.
		/// </summary>
		public List<DataGrid> ControlInfo_DataGrid = new List<DataGrid>();
		public List<Label> ControlInfo_Label = new List<Label>();
		public List<TextBox> ControlInfoTextBox = new List<TextBox>();
		/// <summary>
		/// Category index and item index of the "InTotalHP" row, used by `UpdateOutdoorItems` to
		/// rebind its label; with the table as shown they are 6 and 0.
		/// </summary>
		private int TotalHPValue_index1;
		private int TotalHPValue_index2;

		// DataGridの１行分のデータ
		public class GridColumn_Class : INotifyPropertyChanged
		{
			/// <summary>
			/// Raised by every property setter, so a bound grid cell repaints when `TextChanged` or
			/// `UpdateOutdoorItems` overwrites a value.
			/// </summary>
			public event PropertyChangedEventHandler PropertyChanged;

			/// <summary>
			/// The backing fields are public, but writing one directly skips the change
			/// notification; the code here always goes through the properties.
			/// </summary>
			public string _Item = "";
			/// <summary>
			/// Text of the label column, copied from the matching label `TextBox`.
			/// </summary>
			public string Item
			{
				get { return this._Item; }
				set { _Item = value; this.NotifyProperyChanged("Item"); }
			}

			public string _Header = "";
			/// <summary>
			/// Value from board `OutDoorData[1]`, or the only value of a header-only row.
			/// </summary>
			public string Header
			{
				get { return this._Header; }
				set { _Header = value; this.NotifyProperyChanged("Header"); }
			}

			public string _Follower1 = "";
			/// <summary>
			/// Value from board `OutDoorData[2]`; blank when that board is invalid or the row is
			/// header-only.
			/// </summary>
			public string Follower1
			{
				get { return this._Follower1; }
				set { _Follower1 = value; this.NotifyProperyChanged("Follower1"); }
			}

			public string _Follower2 = "";
			/// <summary>
			/// Value from board `OutDoorData[3]`.
			/// </summary>
			public string Follower2
			{
				get { return this._Follower2; }
				set { _Follower2 = value; this.NotifyProperyChanged("Follower2"); }
			}

			public string _Follower3 = "";
			/// <summary>
			/// Value from board `OutDoorData[4]`.
			/// </summary>
			public string Follower3
			{
				get { return this._Follower3; }
				set { _Follower3 = value; this.NotifyProperyChanged("Follower3"); }
			}

			public string _Follower4 = "";
			/// <summary>
			/// Value from board `OutDoorData[5]`.
			/// </summary>
			public string Follower4
			{
				get { return this._Follower4; }
				set { _Follower4 = value; this.NotifyProperyChanged("Follower4"); }
			}

			public bool _RowVisible = false;
			/// <summary>
			/// Starts false and is set for every row when it is built; the control-information
			/// grids get the "RowVisible" style resource as their `RowStyle`, and the rows carry
			/// this flag alongside it.
			/// </summary>
			public bool RowVisible
			{
				get { return this._RowVisible; }
				set { _RowVisible = value; this.NotifyProperyChanged("RowVisible"); }
			}

			/// <summary>
			/// Copies the handler to a local before the null check, so a subscriber removed between
			/// the check and the call cannot lead to a call on null.
			/// </summary>
			protected void NotifyProperyChanged(string name)
			{
				PropertyChangedEventHandler handler = this.PropertyChanged;
				if (handler != null)
				{
					handler(this, new PropertyChangedEventArgs(name));
				}
			}
		}
		#endregion


		#region == リソース対応データテーブル ==
		// 基板１部 データテーブル
		public class DataAndOrder
		{
			public string _Resource;    // リソース名
			public string _DataSource;  // 取得するデータ名
			public bool _RowVisible;    // 行表示／非表示指定
			public bool _HeaderOnly;    // ヘッダーのみ表示指定

			/// <summary>
			/// `HeaderOnly` defaults to false, so every entry made with three arguments fills all
			/// five value columns.
			/// </summary>
			public DataAndOrder(string Resource, string DataSource, bool RowVisible, bool HeaderOnly = false)
			{
				this._Resource = Resource;
				this._DataSource = DataSource;
				this._RowVisible = RowVisible;
				this._HeaderOnly = HeaderOnly;
			}
		};

		// Header直下にあるIDU/Group などの行のコントロールの形式を決定する文字列
		// id = "UI24_0003" Value = "各部署"
		// id = "UI24_0004" Value = "IDU (1)"
		// id = "UI24_0005" Value = "IDU (2)"
		// id = "UI24_0006" Value = "IDU (3)"
		// id = "UI24_0007" Value = "IDU (4-12)"
		private static string[] Outdoor_ColumnHeaderOrder = new string[]
		{
			"UI24_0003",
			"UI24_0004",
			"UI24_0005",
			"UI24_0006",
			"UI24_0007",
		};

		// 出力順が固定のテーブル(OutDoorUnitClass)
		// データソースの値はStatusPage.UnitData.OutDoorUnitUnitData から設定
		private static List<DataAndOrder> Outdoor_Item1Order = new List<DataAndOrder>
		{
			new DataAndOrder("UI24_0008", "NO", true),							// "NO"
			new DataAndOrder("UI24_0009", "STAR_PRIO", true),					// "スター優先率"
			new DataAndOrder("UI24_0010", "DEFROST_GROUP", true),				// "デフロストグループ番号"
			new DataAndOrder("UI24_0011", "LINEADDRESS_strval", true),			// "ライン/アドレス"
			new DataAndOrder("UI24_0012", "MODELNAME", true),					// "型式名"
			new DataAndOrder("UI24_0013", "SERIALNUMBER", true),				// "シリアルナンバー"
			new DataAndOrder("UI24_0014", "HP", true),							// "馬力数"
			new DataAndOrder("UI24_0015", "CHECK_CODE_full", true),				// "チェックコード"
			new DataAndOrder("UI24_0073", "PRECHECKCODE_strval", true),			// "FassCode"
			new DataAndOrder("UI24_00751", "NOTICE_CODE_no1", true),			// "通知コード１"
			new DataAndOrder("UI24_00752", "NOTICE_CODE_no2", true),			// "通知コード２"
			new DataAndOrder("UI24_00753", "NOTICE_CODE_no3", true),			// "通知コード３"
			new DataAndOrder("UI24_00754", "NOTICE_CODE_no4", true),			// "通知コード４"
			new DataAndOrder("UI24_00755", "NOTICE_CODE_no5", true),			// "通知コード５"
			new DataAndOrder("UI24_0017", "CMP1_strval", true),					// "圧縮機１周波数[Hz]"
			new DataAndOrder("UI24_0018", "CMP2_strval", true),					// "圧縮機２周波数[Hz]"
			new DataAndOrder("UI24_0019", "FAN_strval", true),					// "ファンスピード"
			new DataAndOrder("UI24_0020", "PD_strval", true),					// "吐出圧力[MPa]"
			new DataAndOrder("UI24_0021", "PS_strval", true),					// "吸入圧力[MPa]"
			new DataAndOrder("UI24_0049", "PL_strval", true),					// "液側圧力[MPa]"
			new DataAndOrder("UI24_0022", "TG_strval", true),                   // "高圧ガス温度[℃]"
			new DataAndOrder("UI24_0023", "TU_strval", true),                   // "低圧温度[℃]"
			new DataAndOrder("UI24_0024", "TD1_strval", true),					// "吐出温度１[℃]"
			new DataAndOrder("UI24_0025", "TD2_strval", true),					// "吐出温度２[℃]"
			new DataAndOrder("UI24_0026", "TK1_strval", true),					// "圧縮機吸込ガス温度１[℃]"
			new DataAndOrder("UI24_0027", "TK2_strval", true),					// "圧縮機吸込ガス温度２[℃]"
			new DataAndOrder("UI24_0028", "TS1_strval", true),					// "吸込温度センサ１[℃]"
			new DataAndOrder("UI24_0029", "TS3_strval", true),					// "過冷却出口温度[℃]"
			new DataAndOrder("UI24_0030", "TE1_strval", true),					// "熱交出口温度センサ１[℃]"
			new DataAndOrder("UI24_0031", "TE2_strval", true),					// "熱交出口温度センサ２[℃]"
			new DataAndOrder("UI24_0032", "TE3_strval", true),					// "熱交出口温度センサ３[℃]"
			new DataAndOrder("UI24_0033", "TG1_strval", true),					// "熱交ガス管温度センサ１[℃]"
			new DataAndOrder("UI24_0034", "TG2_strval", true),					// "熱交ガス管温度センサ２[℃]"
			new DataAndOrder("UI24_0035", "TG3_strval", true),					// "熱交ガス管温度センサ３[℃]"
			new DataAndOrder("UI24_0036", "TL1_strval", true),					// "熱交液管温度センサ１[℃]"
			new DataAndOrder("UI24_0037", "TL2_strval", true),					// "熱交液管温度センサ２[℃]"
			new DataAndOrder("UI24_0038", "TL3_strval", true),					// "熱交液管温度センサ３[℃]"
			new DataAndOrder("UI24_0039", "TO_strval", true),					// "外気温度[℃]"
			new DataAndOrder("UI24_0042", "TH1_strval", true),					// "圧縮機内部温度１[℃]"
			new DataAndOrder("UI24_0043", "TH2_strval", true),					// "圧縮機内部温度２[℃]"
			new DataAndOrder("UI24_0044", "THF1_strval", true),					// "電装部ファン部温度１[℃]"
			new DataAndOrder("UI24_0045", "THF2_strval", true),					// "電装部ファン部温度２[℃]"
			new DataAndOrder("UI24_0040", "I1_strval", true),					// "圧縮機電流1[A]"
			new DataAndOrder("UI24_0041", "I2_strval", true),					// "圧縮機電流2[A]"
			new DataAndOrder("UI24_0046", "OILLVCHK_strval", true),				// "油均油量[L]"
			new DataAndOrder("UI24_0047", "CMPFORCESTOP_strval", true),			// "圧縮機再強制停止回数[回]"
			new DataAndOrder("UI24_0048", "CMPBACKUP_strval", true),			// "圧縮機バックアップ運転回数[回]"
			new DataAndOrder("UI24_0070", "PWRONTIME_strval", true),			// "Main-PWR ON時間[h]"
		};

		// 出力順が固定のテーブル
		// データソースの値はStatusPage.UnitData.StatusPage 共通データ部分から設定
		private static List<DataAndOrder> Outdoor_Item2Order = new List<DataAndOrder>
		{
			new DataAndOrder("UI24_0052", "PMV1_strval", true),					// "PMV1 開度"
			new DataAndOrder("UI24_0053", "PMV2_strval", true),					// "PMV2 開度"
			new DataAndOrder("UI24_0054", "PMV3_strval", true),					// "PMV3 開度"
			new DataAndOrder("UI24_0055", "PMV4_strval", true),					// "PMV4 開度"
			new DataAndOrder("UI24_0056", "FOURWAY_strval", true),				// "SV4W"
			new DataAndOrder("UI24_0057", "SV41_strval", true),					// "SV41"
			new DataAndOrder("UI24_0058", "SV42_strval", true),					// "SV42"
			new DataAndOrder("UI24_0059", "SV3D_strval", true),					// "SV3D"
			new DataAndOrder("UI24_0060", "SV3F_strval", true),					// "SV3F"
			new DataAndOrder("UI24_0141", "SV5B_strval", true),					// "SV5B"
			new DataAndOrder("UI24_0067", "CMP1HEATER_strval", true),			// "圧縮機１ヒータ"
			new DataAndOrder("UI24_0068", "CMP2HEATER_strval", true),			// "圧縮機２ヒータ"
			new DataAndOrder("UI24_0069", "ACCUMHEATER_strval", true),			// "アキュムヒータ"

            new DataAndOrder("UI24_00491", "UC0SH0PMV1_strval", false),			// "UC0/SH0 PMV1"
            new DataAndOrder("UI24_00501", "UCSHactPMV1_strval", false),			// "UC設定値/SH実際値 PMV1"
            new DataAndOrder("UI24_00492", "UC0SH0PMV2_strval", false),			// "UC0/SH0 PMV2"
            new DataAndOrder("UI24_00502", "UCSHactPMV2_strval", false),			// "UC設定値/SH実際値 PMV2"
            new DataAndOrder("UI24_00493", "UC0SH0PMV3_strval", false),			// "UC0/SH0 PMV3"
            new DataAndOrder("UI24_00503", "UCSHactPMV3_strval", false),			// "UC設定値/SH実際値 PMV3"
            new DataAndOrder("UI24_00494", "UC0PMV4_strval", false),			// "UC0/SH0 PMV4"
            new DataAndOrder("UI24_00504", "UCSHactPMV4_strval", false),			// "UC設定値/SH実際値 PMV4"
            new DataAndOrder("UI24_0061", "UNITSTOPSIGNAL_strval", false),			// "ユニット停止シグナル"
            new DataAndOrder("UI24_0062", "SYSTEMSTOPSIGNAL_strval", false),		// "システム停止シグナル"
        };

		/// <summary>
		/// One category of control information: a resource key for its title and the ordered items
		/// that become the rows of one grid.
		/// </summary>
		public class DataAndOrder_ControlInfo
		{
			public string _CategoryNameResource;
			public List<DataAndOrder> _ControlInfo_Item;
			public bool _RowVisible;

			public DataAndOrder_ControlInfo(string CategoryNameResource, List<DataAndOrder> ControlInfo_Item)
			{
				this._CategoryNameResource = CategoryNameResource;
				// Builds a new list holding the same entries, so the category does not share the
				// caller's list object.
				this._ControlInfo_Item = new List<DataAndOrder>();
				foreach (var i in ControlInfo_Item)
				{
					this._ControlInfo_Item.Add(i);
				}
			}
		}

		// 出力順が固定のテーブル
		// データソースの値はStatusPage.UnitData.StatusPage
		private static List <DataAndOrder_ControlInfo> ControlInfo_ItemOrder = new List<DataAndOrder_ControlInfo>
		{
			new DataAndOrder_ControlInfo(	// Rowのタイトルとなる
				"UI24_0083",
				new List<DataAndOrder>		// Rowに並べるデータ
				{
					new DataAndOrder("UI24_0084", "PDHPRELEASE_strval", true),                 // "故障前処置有無",
                    new DataAndOrder("UI24_0086", "DISCHARGETEMPREL_strval", true),            // "DISCHARGE_TEMP_REL", -
                    new DataAndOrder("UI24_0088", "CTRLCURRENTINV1_strval", true), 				// "制御電流値INV1", -
                    new DataAndOrder("UI24_0089", "OPECURRENTINV1_strval", true), 				// "運転電流値1[A]"
                    new DataAndOrder("UI24_0091", "OPECURRENTINV2_strval", true), 				// "運転電流値2[A]"
				}
			),
			new DataAndOrder_ControlInfo(
				"UI24_0095",
				new List<DataAndOrder>
				{
					new DataAndOrder("UI24_0096", "DEFPREPARATION_strval", true),            // "その他デフロスト情報１"
                    new DataAndOrder("UI24_0097", "DURINGDEFCONTROL_strval", true),          // "その他デフロスト情報２"
                    new DataAndOrder("UI24_0098", "DEFFINISHACTION_strval", true),           // "その他デフロスト情報３"
				}
			),

			new DataAndOrder_ControlInfo(
				"UI24_0100",
				new List<DataAndOrder>
				{
					new DataAndOrder("UI24_0101", "MAINMCUVER_strval", true),          // "メインMCUバージョン"
                    new DataAndOrder("UI24_0102", "SUBMCUVER_strval", true),           // "サブMCUバージョン"
                    new DataAndOrder("UI24_0103", "COMP1SWVER_strval", true),          // "COMP1-SWバージョン"
                    new DataAndOrder("UI24_0104", "COMP2SWVER_strval", true),          // "COMP2-SWバージョン"
                    new DataAndOrder("UI24_0105", "FAN1SWVER_strval", true),           // "FAN1-SWバージョン"
                    new DataAndOrder("UI24_0106", "FAN2SWVER_strval", true),           // "FAN2-SWバージョン"
                }
			),

			new DataAndOrder_ControlInfo(
				"UI24_0108",
				new List<DataAndOrder>
				{
					new DataAndOrder("UI24_0109", "COOLSTARTCTRL_strval", true, true),			// "冷房スタート制御"
					new DataAndOrder("UI24_0110", "HEATSTARTCTRL_strval", true, true),			// "暖房スタート制御"
					new DataAndOrder("UI24_0111", "OILRECOVERYCOOL_strval", true, true),			// "冷房油回収制御"
					new DataAndOrder("UI24_0112", "OILRECOVERYHEAT_strval", true, true),			// "暖房油回収制御"
					new DataAndOrder("UI24_0113", "OILEQUALIZINGCTRL_strval", true),		// "油均等化制御"
					new DataAndOrder("UI24_0118", "IDUCAPACORRECTFACTOR_strval", true, true),		// "ID容量補正係数"
				}
			),
			new DataAndOrder_ControlInfo(
				"UI24_0114",
				new List<DataAndOrder>
				{
					new DataAndOrder("UI24_0115", "UPCONTROL_strval", true, true),				// "UP制御"
					new DataAndOrder("UI24_0116", "DOWNCONTROL_strval", true, true),				// "DOWN制御"
				}
			),
			new DataAndOrder_ControlInfo(
				"UI24_0139",
				new List<DataAndOrder>
				{
					new DataAndOrder("UI24_0120", "DEMANDRELEASE_strval", true),			// "デマンド解除"
					new DataAndOrder("UI24_0121", "DEMANDRELEASERATIO_strval", true, true),		// "デマンド解除比"
					new DataAndOrder("UI24_0122", "SOUNDREDUCTIONCTRL_strval", true, true),		// "低騒音制御"
					new DataAndOrder("UI24_0123", "SNOWFALLFANCTRL_strval", true, true),			// "雪害ファン制御"
				}
			),

			new DataAndOrder_ControlInfo(
				"UI24_0124",
				new List<DataAndOrder>
				{
					new DataAndOrder("UI24_0125", "InTotalHP", true, true),						// "接続IDU容量"
					new DataAndOrder("UI24_0126", "CONNECTIDUNUM_strval", true, true),			// "接続IDU台数"
					new DataAndOrder("UI24_0127", "ActiveInDoorCount", true, true),              // "運転中IDU台数"
					new DataAndOrder("UI24_0128", "TotalReqCapa_strval", true, true),				// "IDU要求容量合計"
				}
			),

			new DataAndOrder_ControlInfo(
				"UI24_0129",
				new List<DataAndOrder>
				{
					new DataAndOrder("UI24_0131", "UNITONTIMEFROMSTART_strval", true),		// "UNIT ON Timer"
					new DataAndOrder("UI24_01301", "UNITSTOPKEEPTIMER_strval", true),		// "ユニット停止中残り時間"
					new DataAndOrder("UI24_01302", "SYSSTOPKEEPTIMER_strval", true, true),		// "システム停止中残り時間"
				}
			),

			new DataAndOrder_ControlInfo(
				"UI24_0132",
				new List<DataAndOrder>
				{
					new DataAndOrder("UI24_0133", "RSW_strval", true),						// "ロータリースイッチ"
					new DataAndOrder("UI24_00631", "DIPSW101_strval", true),				// "DipSw101"
					new DataAndOrder("UI24_00632", "DIPSW102_strval", true),				// "DipSw102"
					new DataAndOrder("UI24_00633", "DIPSW103_strval", true),				// "DipSw103"
					new DataAndOrder("UI24_00634", "DIPSW104_strval", true),				// "DipSw104"
					new DataAndOrder("UI24_00635", "DIPSW105_strval", true),				// "DipSw105"
					new DataAndOrder("UI24_00636", "DIPSW106_strval", true),				// "DipSw106"
					new DataAndOrder("UI24_0134", "SEVENSEGMENTDISPLAY_strval", true),		// "7セグ表示"
				}
			),

			new DataAndOrder_ControlInfo(
				"UI24_0135",
				new List<DataAndOrder>
				{
					new DataAndOrder("UI24_0136", "IDUADDRTARMINATER_strval", true, true),		// "IDUアドレス終端"
					new DataAndOrder("UI24_0137", "COMMPROTOCOL_strval", true, true),				// "通信プロトコル"
					new DataAndOrder("UI24_0138", "COMMSPEEDATUVLINE_strval", true, true),		// "Uvライン通信速度"
				}
			),
		};
		#endregion

		// window状態保持
		private bool f_OutdoorGrid = true;

		#region == コンストラクタ  ==
		/// <summary>
		/// Only loads the XAML here; the grids are filled later by their `Loaded` handlers.
		/// </summary>
		public SystemDataList_OutDoor_smms_u()
		{
			this.InitializeComponent();
			return;
		}
		#endregion


		#region == システム情報画面(outdoor)のコントロールのイベント系 ==
		/// <summary>
		/// Sets the main window's `F_SystemDataList_OutDoor` flag when it exists, then runs the
		/// state logic once more; that handler uses neither of its arguments, so passing null is
		/// harmless.
		/// </summary>
		void Window_Closed(object sender, EventArgs e)
		{
			if (m_cmnInfo._MainLinkToolUvWindow != null)
			{
				m_cmnInfo._MainLinkToolUvWindow.F_SystemDataList_OutDoor = true;
			}

			// 自分自身がClose中に、画面の最小化処理が行われていると、中途半端な値になってしまうため、最小化と同じ処理６（無理やり）
			Window_StateChanged(null, null);
		}

		/// <summary>
		/// While this window is minimized or not visible, the history bar is hidden only when
		/// neither the main window nor the indoor list is on screen; when this window is shown
		/// again, the bar is shown only in file-reference mode.
		/// </summary>
		void Window_StateChanged(object sender, EventArgs e)
		{
			// 最小化と非表示状態で担当する機能が違うのはおかしそうであるが、特に問題ないためこのままにしておく
			if ((this.WindowState == WindowState.Minimized) || (this.IsVisible == false))
			{
				// Counts the other windows that are visible and not minimized; for example, with
				// the main window minimized and the indoor list open, n becomes 1 and the bar
				// stays.
				int n = 0;
				// HistoryBarを最小化としたときにメニューから参照への切り替え問題が発生することに対応

				if (m_cmnInfo._MainLinkToolUvWindow != null && m_cmnInfo._MainLinkToolUvWindow.IsVisible == true && m_cmnInfo._MainLinkToolUvWindow.WindowState != WindowState.Minimized)
				{
					n++;
				}

				if (m_cmnInfo._SystemDataList_InDoor != null && m_cmnInfo._SystemDataList_InDoor.IsVisible == true && m_cmnInfo._SystemDataList_InDoor.WindowState != WindowState.Minimized)
				{
					n++;
				}

				// Only when no other window is on screen is the bar hidden, so a window that is
				// still open keeps its bar.
				if (n == 0)
				{
					if (m_cmnInfo._HistoryBar != null)
						m_cmnInfo._HistoryBar.Hide();
				}
			}
			else
			{
				if (m_cmnInfo._HistoryBar != null)
				{
					// In any other action type, showing this window again leaves the history bar
					// as it was.
					if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
					{ 
						m_cmnInfo._HistoryBar.Show();
					}
				}
			}
		}


		#region == 基板部を表示するグリッド ==
		// Gridが全部描画されたあとによびだされる
		// グリッドでの１列目
		void DataGrid_Outdoor1_Loaded(object sender, RoutedEventArgs e)
		{
			// 表示中のIDUのインデックス
			this.ID_Outdoor = this.m_cmnInfo._SystemConfigPage.SelectedId;
			// Walks the columns of `DataGrid_Outdoor1`: 0 is the label column, 1 to 5 take the
			// five headers from `Outdoor_ColumnHeaderOrder`, and 6 is hidden, so that grid needs
			// at least seven columns.
			int cindex;

			// 左項目部の文字列を作る
			foreach (DataAndOrder i in Outdoor_Item1Order)
			{
				// Each row gets its own `TextBox`, never shown, that only holds the bound resource
				// text; it is added before the row object, so label k and row k share an index.
				Outdoor_ItemName1.Add(new TextBox());
				if (i._DataSource == "HP")
				{
					// Records the position just added; with the table as shown the HP entry is the
					// seventh, giving 6.
					HPValue_index = Outdoor_ItemName1.Count - 1;
				}

				// 馬力数
				if (i._DataSource == "HP" && m_cmnInfo.Region == "NA")
				{
					// In region "NA" the HP label depends on the capacity unit, `UI24_0014_1` for
					// Ton and `UI24_0014_2` otherwise; every other region uses the table's own
					// key.
					if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
					{
						Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].SetBinding(TextBox.TextProperty,
									new Binding()
									{
										Source = ResourceService.Current,
										Mode = BindingMode.OneWay,
										Path = new PropertyPath("Resources.UI24_0014_1"),
									});
					}
					else
					{
						Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].SetBinding(TextBox.TextProperty,
									new Binding()
									{
										Source = ResourceService.Current,
										Mode = BindingMode.OneWay,
										Path = new PropertyPath("Resources.UI24_0014_2"),
									});
					}
				}
				else
				{
					// A one-way binding to the resource, so a language change in `ResourceService`
					// updates this text and so raises `TextChanged`.
					Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].SetBinding(TextBox.TextProperty,
									new Binding()
									{
										Source = ResourceService.Current,
										Mode = BindingMode.OneWay,
										Path = new PropertyPath("Resources." + i._Resource),
									});
				}
				// The handler is attached after the binding, so the first fill of the text does
				// not call it; later changes rewrite every label, not only this one.
				Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);

				// 変数名はデータ定義から取ってくるので、変数名が内容である取得するべき値
				PropertyInfo info = typeof(OutDoorUnitClass).GetProperty(i._DataSource);

				// 行を表示するかどうかを決定する。表示指定を行っても、存在していないモデルでは表示しない
				bool v_Rowvisible = false;
				// A row flagged visible is shown, and hidden mode shows every row; the PL check
				// below can still hide a row in either case.
				if ((i._RowVisible == true) || (m_cmnInfo.HiddenMode == true))
				{
					v_Rowvisible = true;
				}

				// HUB期形機では表示しないコントロール情報の行の表示を制御する処理
				// 20240509：10行追加した時に if文の条件がはみ出たので
				//           int型にキャストして比較するようにする
				if (i._DataSource == "PL_strval")
				{
					// The PL row stays visible only if at least one of boards 1 to 5 reports a
					// display type code from 23 to 26 inclusive; for example, codes 0, 24, 0, 0, 0
					// keep it, while all codes outside that range hide it, even in hidden mode. A
					// null code makes both of its comparisons false.
					if (((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[1].DispTypeCode() ?? null) >= 23) && ((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[1].DispTypeCode() ?? null) <= 26) ||
						((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[2].DispTypeCode() ?? null) >= 23) && ((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[2].DispTypeCode() ?? null) <= 26) ||
						((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[3].DispTypeCode() ?? null) >= 23) && ((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[3].DispTypeCode() ?? null) <= 26) ||
						((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[4].DispTypeCode() ?? null) >= 23) && ((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[4].DispTypeCode() ?? null) <= 26) ||
						((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[5].DispTypeCode() ?? null) >= 23) && ((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[5].DispTypeCode() ?? null) <= 26) )
					{
						// HybridControllerの場合は通常表示通り
					}
					else
					{
						// 上記以外の旧形機の場合は表示しない
						v_Rowvisible = false;
					}
				}

				// コントロールの設定
				Outdoor_Item1.Add(new GridColumn_Class()
				{
					// 左：項目部
					Item = Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].Text,

					// ヘッダー
					Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[1].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[1]).ToString() : "",
					Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[2].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[2]).ToString() : "",
					Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[3].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[3]).ToString() : "",
					Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[4].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[4]).ToString() : "",
					Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[5].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[5]).ToString() : "",

					// 行表示/非表示指定
					RowVisible = v_Rowvisible,
				});
			}
			// Every `_DataSource` in the table must name a property of `OutDoorUnitClass` whose
			// value is not null on a valid board, because `GetValue(...).ToString()` is called on
			// it; the collection is attached only after it is complete.
			DataGrid_Outdoor1.ItemsSource = Outdoor_Item1;

			// Column 0 is the label column; its header is blank.
			cindex = 0;

			// 空
			Outdoor_ColumnHeader.Add(new TextBox { Text = "" });
			// Copies the text as it is now; later label changes reach the column header only
			// through `TextChanged`.
			DataGrid_Outdoor1.Columns[cindex].Header = Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].Text;
			// 72 × 2 = 144, so that labels have room.
			DataGrid_Outdoor1.Columns[cindex].Width = ColumnWidth * 2;		// 項目列は２列分の幅とする
			// Next column takes the first of the five resource headers.
			cindex++;

			// 項目情報
			foreach (string r in Outdoor_ColumnHeaderOrder)
			{
				Outdoor_ColumnHeader.Add(new TextBox());
				Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty,
															new Binding()
															{
																Source = ResourceService.Current,
																Mode = BindingMode.OneWay,
																Path = new PropertyPath("Resources." + r),
															});
				Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);

				// Headers are plain strings, not bindings, so `TextChanged` must rewrite them when
				// the language changes.
				DataGrid_Outdoor1.Columns[cindex].Header = Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].Text;
				// Each value column gets the single width, 72.
				DataGrid_Outdoor1.Columns[cindex].Width = ColumnWidth;
				cindex++;
			}
			// 一番右一列は見えなくする、右部分は勝手に横伸びして欲しく無いため
			DataGrid_Outdoor1.Columns[cindex].Visibility = System.Windows.Visibility.Hidden;

			// 待ち受け
			((VisualTreeHelper.GetChild(DataGrid_Outdoor1, 0) as Decorator).Child as ScrollViewer).ScrollChanged += new ScrollChangedEventHandler(Outdoor_ScrollChanged1);
		}

		/// <summary>
		/// Mirrors the horizontal offset of the left grid onto the right grid; the right grid's
		/// `ScrollViewer` is found as the `Child` of the `Decorator` that is the first visual child
		/// of the `DataGrid`, as in the default template.
		/// </summary>
		void Outdoor_ScrollChanged1(object sender, ScrollChangedEventArgs e)
		{
			ScrollViewer sv = (VisualTreeHelper.GetChild(DataGrid_Outdoor2, 0) as Decorator).Child
							as ScrollViewer;

			double hOffset = e.HorizontalOffset;
			// The right grid's handler sends the same offset back, and since the left grid is
			// already there, it does not move again.
			sv.ScrollToHorizontalOffset(hOffset);
		}

		// 右側テーブル
		void DataGrid_Outdoor2_Loaded(object sender, RoutedEventArgs e)
		{
			// Values are read through `ID_Outdoor`, which only `DataGrid_Outdoor1_Loaded` sets, so
			// the left grid must load first for this grid to show the selected system; the HP and
			// PL special cases do not apply here.
			foreach (DataAndOrder i in Outdoor_Item2Order)
			{
				// Same pattern as the left grid: one hidden label `TextBox` per row, at the same
				// index as the row object.
				Outdoor_ItemName2.Add(new TextBox());
				Outdoor_ItemName2[Outdoor_ItemName2.Count - 1].SetBinding(TextBox.TextProperty,
								new Binding()
								{
									Source = ResourceService.Current,
									Mode = BindingMode.OneWay,
									Path = new PropertyPath("Resources." + i._Resource),
								});
				// Same handler as every other label, so any language change rewrites both tables.
				Outdoor_ItemName2[Outdoor_ItemName2.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);

				// 変数名はデータ定義から取ってくるので、変数名が内容である取得するべき値
				PropertyInfo info = typeof(OutDoorUnitClass).GetProperty(i._DataSource);

				// コントロールの設定
				Outdoor_Item2.Add(new GridColumn_Class()
				{
					// 左：項目部
					Item = Outdoor_ItemName2[Outdoor_ItemName2.Count - 1].Text,

					// ヘッダー
					Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[1].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[1]).ToString() : "",
					Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[2].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[2]).ToString() : "",
					Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[3].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[3]).ToString() : "",
					Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[4].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[4]).ToString() : "",
					Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[5].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[5]).ToString() : "",

					// 行表示/非表示指定
					RowVisible = ((i._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false,
				});
			}
			// Each `_DataSource` here must also name a non-null property of `OutDoorUnitClass` on
			// every valid board.
			DataGrid_Outdoor2.ItemsSource = Outdoor_Item2;

			// 一つ前のテーブルに合わせる
			for (int i = 0; (i < DataGrid_Outdoor1.Columns.Count && i < DataGrid_Outdoor2.Columns.Count); i++)
			{
				// Copies headers by position up to the smaller column count, so the right grid
				// shows the same header text as the left one.
				DataGrid_Outdoor2.Columns[i].Header = DataGrid_Outdoor1.Columns[i].Header;
			}
			// 表示列のWidthを「Auto」から固定値へ変更するとともにバインド
			DataGridWidth.BindDataGridColumnsWidth(DataGrid_Outdoor2, DataGrid_Outdoor1);

			// 待ち受け
			((VisualTreeHelper.GetChild(DataGrid_Outdoor2, 0) as Decorator).Child as ScrollViewer).ScrollChanged += new ScrollChangedEventHandler(Outdoor_ScrollChanged2);

			// 一番右一列は見えなくする、右部分は勝手に横伸びして欲しく無いため
			DataGrid_Outdoor2.Columns[DataGrid_Outdoor2.Columns.Count - 1].Visibility = System.Windows.Visibility.Hidden;
		}

		/// <summary>
		/// Mirror of `Outdoor_ScrollChanged1` in the other direction, so either grid can drive the
		/// horizontal scroll.
		/// </summary>
		void Outdoor_ScrollChanged2(object sender, ScrollChangedEventArgs e)
		{
			ScrollViewer sv = (VisualTreeHelper.GetChild(DataGrid_Outdoor1, 0) as Decorator).Child
							as ScrollViewer;

			double hOffset = e.HorizontalOffset;
			sv.ScrollToHorizontalOffset(hOffset);
		}

		// Resize時のスクロールエリア表示／非表示制御
		void DataGrid_Outdoor1_SizeChanged(Object sender, SizeChangedEventArgs e)
		{
			// 非表示時
			// ActualHeightは描画領域を差しており、エリア表示後は値が入るので、それを0かどうかで判定するようにしている
			if (DataGrid_Outdoor1.ActualHeight <= 0.0)
			{
				// When the left grid takes no height, its headers cannot be seen, so the right
				// grid shows its own column headers.
				DataGrid_Outdoor2.HeadersVisibility = DataGridHeadersVisibility.Column;
			}
			else
			{
				// With both grids on screen, the right grid drops its headers so the pair reads as
				// one table under the left grid's headers.
				DataGrid_Outdoor2.HeadersVisibility = DataGridHeadersVisibility.None;
			}
		}

		void DataGrid_Outdoor2_SizeChanged(Object sender, SizeChangedEventArgs e)
		{
			// 非表示時
			// ActualHeightは描画領域を差しており、エリア表示後は値が入るので、それを0かどうかで判定するようにしている
			if (DataGrid_Outdoor2.ActualHeight <= 0.0)
			{
				// When the right grid takes no height, the left grid shows its own horizontal
				// scrollbar as needed.
				DataGrid_Outdoor1.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
			}
			else
			{
				// Otherwise the left grid hides its scrollbar, since scrolling either grid moves
				// both.
				DataGrid_Outdoor1.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
			}
		}
		#endregion

		#region == 制御情報 ==
		// Gridが全部描画されたあとによびだされる / 制御情報（上）/ ヘッダー（ＩＤＵ、最新通知コードなど）
		private void DataGrid_ControlInfo_Header_Loaded(object sender, RoutedEventArgs e)
		{
			// 表示中のIDUのインデックス
			this.ID_ControlInfo = m_cmnInfo._SystemConfigPage.SelectedId;

			// 左項目部の文字列を作る
			foreach (DataAndOrder_ControlInfo i in ControlInfo_ItemOrder)
			{
				// カテゴリ名用のTextBox（TextChangedで表示に反映するため）
				ControlInfoTextBox.Add(new TextBox());
				// Bound now, but its `TextChanged` is attached in the second loop, after all lists
				// for the category exist.
				ControlInfoTextBox[ControlInfoTextBox.Count - 1].SetBinding(TextBox.TextProperty,
											new Binding()
											{
												Source = ResourceService.Current,
												Mode = BindingMode.OneWay,
												Path = new PropertyPath("Resources." + i._CategoryNameResource),
											});

				// Row追加
				ControlInfo_ItemName.Add(new List<TextBox>());
				// The row collection for this category, at the same index as its name list.
				ControlInfo_Item.Add(new ObservableCollection<GridColumn_Class>());

				// 項目
				foreach (DataAndOrder j in i._ControlInfo_Item)
				{
					// 左項目部
					int row = ControlInfo_ItemName.Count - 1;

					// col追加
					ControlInfo_ItemName[row].Add(new TextBox());
					// With the table as shown, this is category 6, item 0.
					if (j._DataSource == "InTotalHP")
					{
						// Category index of the connected-capacity row.
						TotalHPValue_index1 = row;
						// Item index within that category.
						TotalHPValue_index2 = ControlInfo_ItemName[row].Count - 1;
					}

					// 接続ＩＤＵ容量
					if (j._DataSource == "InTotalHP" && m_cmnInfo.Region == "NA")
					{
						// In region "NA" the connected-capacity label is `UI24_0125_1` for Ton and
						// `UI24_0125_2` otherwise, the same rule that `UpdateOutdoorItems` applies
						// later.
						if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
						{
							ControlInfo_ItemName[row][ControlInfo_ItemName[row].Count - 1].SetBinding(TextBox.TextProperty,
										new Binding()
										{
											Source = ResourceService.Current,
											Mode = BindingMode.OneWay,
											Path = new PropertyPath("Resources.UI24_0125_1"),
										});
						}
						else
						{
							ControlInfo_ItemName[row][ControlInfo_ItemName[row].Count - 1].SetBinding(TextBox.TextProperty,
										new Binding()
										{
											Source = ResourceService.Current,
											Mode = BindingMode.OneWay,
											Path = new PropertyPath("Resources.UI24_0125_2"),
										});
						}
					}
					else
					{
						// Every other item uses the key given in the table.
						ControlInfo_ItemName[row][ControlInfo_ItemName[row].Count - 1].SetBinding(TextBox.TextProperty,
										new Binding()
										{
											Source = ResourceService.Current,
											Mode = BindingMode.OneWay,
											Path = new PropertyPath("Resources." + j._Resource),
										});
					}
					// Any later change to this label runs the shared relabelling handler.
					ControlInfo_ItemName[row][ControlInfo_ItemName[row].Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);

					// 変数名はデータ定義から取ってくるので、変数名が内容である取得するべき値
					PropertyInfo info1 = typeof(OutDoorUnitClass).GetProperty(j._DataSource);
					// A property of the system-level status type with the same name; it is used
					// only for header-only entries that `OutDoorUnitClass` lacks.
					PropertyInfo info2 = typeof(UnitStatusClass).GetProperty(j._DataSource);

					// Header-only rows fill only the Header column and leave the four followers
					// blank. If `OutDoorUnitClass` has no such property, the value is read from
					// `UnitDataSet[ID_Outdoor]` itself, without any validity check; otherwise it
					// comes from board 1 when that board is valid. A header-only name found on
					// neither type would make `info2` null here.
					if (j._HeaderOnly == true)
					{
						// このOrder定義情報は１基板１機能用の情報ではない。このためinfo1で指定した変数名が無い可能性がある。
						// 下記でinfo1が存在しているかで振り分けを行い、存在しない場合はUnitStatus情報から取得する。
						if (null == info1)
						{
							// ヘッダー見出し行（UnitStatus情報から取得する）制御情報行の行の設定
							ControlInfo_Item[row].Add(new GridColumn_Class()
							{
								// 左：項目部
								Item = ControlInfo_ItemName[row][ControlInfo_ItemName[row].Count - 1].Text,

								// 見出し（ヘッダー）これはUnitStatusから取得させる
								Header = info2.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor]).ToString(),

								Follower1 = "",
								Follower2 = "",
								Follower3 = "",
								Follower4 = "",

								// 行表示/非表示指定
								RowVisible = ((j._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false,
							});
						}
						else
						{
							// ヘッダー見出し行（info1）制御情報行の行の設定
							ControlInfo_Item[row].Add(new GridColumn_Class()
							{
								// 左：項目部
								Item = ControlInfo_ItemName[row][ControlInfo_ItemName[row].Count - 1].Text,

								// 見出し（ヘッダー）
								Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[1].IsValid == true) ? info1.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[1]).ToString() : "",

								Follower1 = "",
								Follower2 = "",
								Follower3 = "",
								Follower4 = "",

								// 行表示/非表示指定
								RowVisible = ((j._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false,
							});
						}
					}
					else
					{
						// 制御情報行（info1から取得する）制御情報行の行の設定
						ControlInfo_Item[row].Add(new GridColumn_Class()
						{
							// 左：項目部
							Item = ControlInfo_ItemName[row][ControlInfo_ItemName[row].Count - 1].Text,

							// ヘッダー
							Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[1].IsValid == true) ? info1.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[1]).ToString() : "",

							Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[2].IsValid == true) ? info1.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[2]).ToString() : "",
							Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[3].IsValid == true) ? info1.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[3]).ToString() : "",
							Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[4].IsValid == true) ? info1.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[4]).ToString() : "",
							Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[5].IsValid == true) ? info1.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[this.ID_Outdoor].OutDoorData[5]).ToString() : "",

							// 行表示/非表示指定
							RowVisible = ((j._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false,
						});
					}
				}
			}

			// By this point `ControlInfoTextBox`, `ControlInfo_ItemName` and `ControlInfo_Item`
			// each hold exactly one entry per category, so index i addresses the same category in
			// all of them.
			for (int i = 0; i < ControlInfo_ItemName.Count; i++)
			{
				// Attached only now, so the category title can be copied into a label that exists.
				ControlInfoTextBox[i].TextChanged += new TextChangedEventHandler(TextChanged);

				// Label設定（Haderの左上１行目２行目の左揃え行）
				ControlInfo_Label.Add(new Label()
				{
					Content = ControlInfoTextBox[i].Text,
					HorizontalAlignment = HorizontalAlignment.Left,
					VerticalAlignment = VerticalAlignment.Center,
					Padding = new Thickness(2, 0, 0, 0),
					Background = Brushes.LightGray,
				});
				// Attaches the relabelling handler to every item label of this category.
				for (int j = 0; j < ControlInfo_ItemName[i].Count; j++)
				{
					ControlInfo_ItemName[i][j].TextChanged += new TextChangedEventHandler(TextChanged);
				}

				// DataGrid設定
				ControlInfo_DataGrid.Add(new DataGrid()
				{
					HorizontalAlignment = HorizontalAlignment.Left,
					VerticalAlignment = VerticalAlignment.Top,
					CanUserAddRows = false,
					CanUserSortColumns = false,
					CanUserReorderColumns = false,		// 列の順序要変更が出来ないようにする
					IsReadOnly = true,					// ReadOnly属性
					HeadersVisibility = DataGridHeadersVisibility.None,
					VerticalScrollBarVisibility = ScrollBarVisibility.Hidden,
					HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden,

					RowStyle = FindResource("RowVisible") as Style,
				});
				// Column widths and visibility can only be matched once the grid has rendered, so
				// this is done in its own `Loaded`.
				ControlInfo_DataGrid[i].Loaded += new RoutedEventHandler(this.ControlInfo_DataGrid_Loaded);
				// `AutoGenerateColumns` is left at its default, so the columns come from the
				// public properties of `GridColumn_Class`.
				ControlInfo_DataGrid[i].ItemsSource = ControlInfo_Item[i];

				// 非表示モード以外では３番目のカテゴリのラベルを表示しない
				if (2 == i && m_cmnInfo.HiddenMode == false)
				{
					// Index 2 is the third category in `ControlInfo_ItemOrder`; outside hidden
					// mode its title is hidden but still takes its space, and its grid is still
					// shown.
					ControlInfo_Label[i].Visibility = Visibility.Hidden;
				}
				// Label and grid are appended in pairs, so `Grid_Stack` holds them in category
				// order.
				Grid_Stack.Children.Add(ControlInfo_Label[i]);
				// Each category grid follows its own title label.
				Grid_Stack.Children.Add(ControlInfo_DataGrid[i]);

				// 回転時にスクロールできるように
				ControlInfo_DataGrid[i].PreviewMouseWheel += SystemDataList_OutDoor_PreviewMouseWheel;
			}
			// 制御情報：１列目
			for (int i = 1; i < DataGrid_ControlInfo_Header.Columns.Count; i++)
			{
				// Column 0 is skipped here; `ControlInfo_DataGrid_Loaded` sizes it from the widest
				// category label column.
				DataGrid_ControlInfo_Header.Columns[i].Width = CtrlColumnWidth;
			}
		}

		// ホイール操作を外側のスクロール領域へ転送する
		void SystemDataList_OutDoor_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
		{
			// The inner grids would take the wheel themselves, so a new `MouseWheel` event with
			// the same device, time and delta is built for the outer area.
			MouseWheelEventArgs eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
			eventArg.RoutedEvent = UIElement.MouseWheelEvent;
			eventArg.Source = e.Source;
			Grid_Stack.RaiseEvent(eventArg);
			// Marking the original handled stops the inner grid from also scrolling, so only
			// `Grid_Stack` reacts.
			e.Handled = true;
		}

		private void ControlInfo_DataGrid_Loaded(object sender, RoutedEventArgs e)
		{
			// This handler is attached only to the grids in `ControlInfo_DataGrid`.
			DataGrid sender_dg = (DataGrid)sender;

			// 制御情報:1列目の中で、最大の幅を取ってきて、制御情報:2列目の全項目をその最大の幅に合わせる
			if (DataGrid_ControlInfo_Header.Columns[0].ActualWidth < sender_dg.Columns[0].ActualWidth)
			{
				// The header's first column only grows: a header width of 120 with a grid width of
				// 150 becomes 150, and a later grid at 130 leaves it at 150.
				DataGrid_ControlInfo_Header.Columns[0].Width = sender_dg.Columns[0].ActualWidth * 1;
			}

			// 表示列のWidthを「Auto」から固定値へ変更するとともにバインド 
			DataGridWidth.BindDataGridColumnsWidth(sender_dg, DataGrid_ControlInfo_Header);

			// 基板行部と同じ行にするためにVisibilityをコピー
			for (int i = 0; i < DataGrid_Outdoor1.Columns.Count; i++)
			{
				// Copies visibility column by column for every column of `DataGrid_Outdoor1`, so
				// each category grid needs at least that many columns; the hidden last column of
				// the left grid hides the matching column here.
				sender_dg.Columns[i].Visibility = DataGrid_Outdoor1.Columns[i].Visibility;
			}

			// コントロールセル分のみ表示幅を制御する。バインドは行いません。
			for (int i = 1; i < DataGrid_ControlInfo_Header.Columns.Count - 1; i++)
			{
				// Makes the header's middle columns visible, from 1 up to the one before the last;
				// the last column is left as it is.
				DataGrid_ControlInfo_Header.Columns[i].Visibility = System.Windows.Visibility.Visible;

				// ControlInfo_Labelのほうが常に同じか大きい
				for (int j = 0; (j < ControlInfo_DataGrid.Count && j < ControlInfo_Label.Count); j++)
				{
					// Each grid loaded so far then takes column i's visibility from the header,
					// which overrides what was copied from the left grid for these indices; every
					// grid's `Loaded` repeats this for all of them.
					ControlInfo_DataGrid[j].Columns[i].Visibility = DataGrid_ControlInfo_Header.Columns[i].Visibility;
				}
			}
		}

		// 制御情報の同期
		private void ScrollViewer_ControlInfo1_Loaded(object sender, RoutedEventArgs e)
		{
			// HeaderとControlInfo同期基準
			ScrollViewer_ControlInfo1.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged1);
		}

		/// <summary>
		/// Attached on load, so the viewer already exists when the handler is added.
		/// </summary>
		private void ScrollViewer_ControlInfo2_Loaded(object sender, RoutedEventArgs e)
		{
			// Pairs with the first viewer's handler, so either one can drive the other.
			ScrollViewer_ControlInfo2.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged2);
		}

		/// <summary>
		/// Copies the first viewer's horizontal offset to the second; the vertical positions stay
		/// independent.
		/// </summary>
		void ControlInfo_ScrollChanged1(object sender, ScrollChangedEventArgs e)
		{
			// 無限ループ回避
			ScrollViewer_ControlInfo1.ScrollChanged -= new ScrollChangedEventHandler(this.ControlInfo_ScrollChanged1);
			ScrollViewer_ControlInfo2.ScrollChanged -= new ScrollChangedEventHandler(this.ControlInfo_ScrollChanged2);

			double hOffset = e.HorizontalOffset;
			// Only the horizontal offset is passed on, unchanged.
			ScrollViewer_ControlInfo2.ScrollToHorizontalOffset(hOffset);

			// 無限ループの回避 通知する。これを行わないとスクロールさせても表示が戻ってしまっていた
			ScrollViewer_ControlInfo1.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged1);
			ScrollViewer_ControlInfo2.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged2);
		}

		/// <summary>
		/// Same as `ControlInfo_ScrollChanged1`, with the second viewer as the source.
		/// </summary>
		void ControlInfo_ScrollChanged2(object sender, ScrollChangedEventArgs e)
		{
			// 無限ループ回避
			ScrollViewer_ControlInfo1.ScrollChanged -= new ScrollChangedEventHandler(this.ControlInfo_ScrollChanged1);
			ScrollViewer_ControlInfo2.ScrollChanged -= new ScrollChangedEventHandler(this.ControlInfo_ScrollChanged2);

			double hOffset = e.HorizontalOffset;
			// Moves the first viewer to the second one's horizontal offset.
			ScrollViewer_ControlInfo1.ScrollToHorizontalOffset(hOffset);

			// 無限ループの回避 通知する。これを行わないとスクロールさせても表示が戻ってしまっていた
			ScrollViewer_ControlInfo1.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged1);
			ScrollViewer_ControlInfo2.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged2);
		}
		#endregion

		// Data定義一括反映
		private void TextChanged(object sender, TextChangedEventArgs e)
		{
			// 左項目行
			for (int i = 0; i < Outdoor_ItemName1.Count; i++)
			{
				// Rewrites every left-table label, not only the one that changed; label k feeds
				// row k.
				Outdoor_Item1[i].Item = Outdoor_ItemName1[i].Text;
			}
			// 左項目行
			for (int i = 0; i < Outdoor_ItemName2.Count; i++)
			{
				// Same for the right table.
				Outdoor_Item2[i].Item = Outdoor_ItemName2[i].Text;
			}

			// 右項目行
			for (int y = 0; (y < ControlInfo_ItemName.Count && y < ControlInfoTextBox.Count); y++)
			{
				// Both counts bound the loop, so a category whose title box exists but whose lists
				// are not yet filled is skipped.
				ControlInfo_Label[y].Content = ControlInfoTextBox[y].Text;
				for (int x = 0; x < ControlInfo_ItemName[y].Count; x++)
				{
					// Item x of category y feeds row x of grid y.
					ControlInfo_Item[y][x].Item = ControlInfo_ItemName[y][x].Text;
				}
			}


			// 最上段
			for (int i = 0; i < Outdoor_ColumnHeader.Count; i++)
			{
				// `Outdoor_ColumnHeader` holds the blank entry plus the five resource headers, six
				// in all, so columns 0 to 5 of both grids are rewritten and the right grid needs
				// at least six columns.
				DataGrid_Outdoor1.Columns[i].Header = Outdoor_ColumnHeader[i].Text;
				DataGrid_Outdoor2.Columns[i].Header = Outdoor_ColumnHeader[i].Text;
			}
		}
		#endregion

		#region == MouseEvent ==
		// マウスのカーソルが入った
		private void Grid_Outdoor_MouseEnter(object sender, MouseEventArgs e)
		{
			// The flag is shared with the control-information area: values refresh on the first
			// entry into either area and not again until the mouse leaves one of them.
			if (f_OutdoorGrid == true)
			{
				UpdateOutdoorItems();
				// Cleared after the refresh, so moving around inside the area does not reread
				// every value.
				f_OutdoorGrid = false;
			}
		}

		// マウスのカーソルが出た
		private void Grid_Outdoor_MouseLeave(object sender, MouseEventArgs e)
		{
			// Leaving the area re-arms the refresh for the next entry.
			f_OutdoorGrid = true;
		}

		// マウスのカーソルが入った
		private void Grod_ControlInfo_MouseEnter(object sender, MouseEventArgs e)
		{
			// Same gate as the outdoor area; leaving the outdoor area and then entering this one
			// refreshes again.
			if (f_OutdoorGrid == true)
			{
				UpdateOutdoorItems();
				// Suppresses further refreshes until a `MouseLeave`.
				f_OutdoorGrid = false;
			}
		}

		// マウスのカーソルが出た
		private void Grod_ControlInfo_MouseLeave(object sender, MouseEventArgs e)
		{
			// Re-arms the refresh.
			f_OutdoorGrid = true;
		}
		#endregion

		// ヘッダーのサイズ変更に伴うコントロール情報行の各Label幅の再指定
		private void DataGrid_ControlInfo_Header_SizeChanged(Object sender, SizeChangedEventArgs e)
		{
			// Each category label is stretched to the header grid's full width, so its grey
			// background spans the row.
			for (int i = 0; i < ControlInfo_Label.Count; i++)
			{
				if (ControlInfo_Label[i] != null)
				{
					// Uses `ActualWidth`, the rendered width after layout.
					ControlInfo_Label[i].Width = DataGrid_ControlInfo_Header.ActualWidth;
				}
			}
		}

		// 単位系切換対応
		public void UpdateOutdoorItems()
		{
			// Reads `SelectedId` afresh, so a change of selection since the grids loaded is
			// reflected here, while `ID_Outdoor` keeps the old value. Rows are addressed by
			// position, so this must run only after the `Loaded` handlers have filled the
			// collections in table order; otherwise `Outdoor_Item1[0]` is out of range.
			int selectedId = this.m_cmnInfo._SystemConfigPage.SelectedId;

			// Position in `Outdoor_Item1`, matching the loop order of `Outdoor_Item1Order`.
			int rowindex = 0;
			// Item position within a category, used in the control-information part.
			int colindex;

			// OutdoorItem1
			foreach (DataAndOrder i in Outdoor_Item1Order)
			{
				// 変数名はデータ定義から取ってくるので、変数名が内容である取得するべき値
				PropertyInfo info = typeof(OutDoorUnitClass).GetProperty(i._DataSource);

				// 行を表示するかどうかを決定する。表示指定を行っても、存在していないモデルでは表示しない
				bool v_Rowvisible = false;
				// Same rule as in `DataGrid_Outdoor1_Loaded`, so a refresh never shows a row that
				// loading had hidden.
				if ((i._RowVisible == true) || (m_cmnInfo.HiddenMode == true))
				{
					v_Rowvisible = true;
				}

				// HUB期形機では表示しないコントロール情報の行の表示を制御する処理
				// 20240509：10行追加した時に if文の条件がはみ出たので
				//           int型にキャストして比較するようにする
				if (i._DataSource == "PL_strval")
				{
					// The same 23 to 26 display-type rule as at load, now applied to the currently
					// selected system.
					if (((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[1].DispTypeCode() ?? null) >= 23) && ((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[1].DispTypeCode() ?? null) <= 26) ||
						((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[2].DispTypeCode() ?? null) >= 23) && ((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[2].DispTypeCode() ?? null) <= 26) ||
						((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[3].DispTypeCode() ?? null) >= 23) && ((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[3].DispTypeCode() ?? null) <= 26) ||
						((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[4].DispTypeCode() ?? null) >= 23) && ((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[4].DispTypeCode() ?? null) <= 26) ||
						((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[5].DispTypeCode() ?? null) >= 23) && ((int?)(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[5].DispTypeCode() ?? null) <= 26))
					{
						// HybridControllerの場合は通常表示通り
					}
					else
					{
						// 上記以外の旧形機の場合は表示しない
						v_Rowvisible = false;
					}
				}

				// コントロールの設定
				Outdoor_Item1[rowindex].Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[1].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[1]).ToString() : "";
				// Each follower column reads the next board; an invalid board leaves its cell
				// blank.
				Outdoor_Item1[rowindex].Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[2].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[2]).ToString() : "";
				Outdoor_Item1[rowindex].Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[3].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[3]).ToString() : "";
				Outdoor_Item1[rowindex].Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[4].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[4]).ToString() : "";
				Outdoor_Item1[rowindex].Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[5].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[5]).ToString() : "";

				// 行表示/非表示指定
				Outdoor_Item1[rowindex].RowVisible = v_Rowvisible;

				// Advances in step with the table entry.
				rowindex++;
			}

			// OutdoorItem2
			rowindex = 0;
			// The right table has no PL or HP special case; values and visibility are recomputed
			// for each row.
			foreach (DataAndOrder i in Outdoor_Item2Order)
			{
				// 変数名はデータ定義から取ってくるので、変数名が内容である取得するべき値
				PropertyInfo info = typeof(OutDoorUnitClass).GetProperty(i._DataSource);

				// コントロールの設定
				Outdoor_Item2[rowindex].Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[1].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[1]).ToString() : "";
				// Boards 2 to 5 fill the follower columns.
				Outdoor_Item2[rowindex].Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[2].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[2]).ToString() : "";
				Outdoor_Item2[rowindex].Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[3].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[3]).ToString() : "";
				Outdoor_Item2[rowindex].Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[4].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[4]).ToString() : "";
				Outdoor_Item2[rowindex].Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[5].IsValid == true) ? info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[5]).ToString() : "";

				// 行表示/非表示指定
				// 表示内容 
				int v_Rowvisible = 0;
				if ((i._RowVisible == true) || (m_cmnInfo.HiddenMode == true))
				{
					v_Rowvisible = 1;
				}

				// 1 becomes true; the result matches the expression used at load.
				Outdoor_Item2[rowindex].RowVisible = (v_Rowvisible != 0);

				// Next row of the right table.
				rowindex++;
			}

			// 機器情報 ↓

			// 更新
			rowindex = 0;
			// `rowindex` counts categories and `colindex` counts items within one, mirroring
			// `ControlInfo_Item[category][item]` as built at load.
			colindex = 0;
			// Iterates the same static table, so the indices match those used at load.
			foreach (DataAndOrder_ControlInfo row in ControlInfo_ItemOrder)
			{
				foreach (DataAndOrder col in row._ControlInfo_Item)
				{
					// 変数名はデータ定義から取ってくるので、変数名が内容である取得するべき値
					PropertyInfo info1 = typeof(OutDoorUnitClass).GetProperty(col._DataSource);
					PropertyInfo info2 = typeof(UnitStatusClass).GetProperty(col._DataSource);

					// Same branching as at load: header-only rows get a single value and blank
					// followers; the rest read all five boards.
					if (col._HeaderOnly == true)
					{
						// このOrder定義情報は１基板１機能用の情報ではない。このためinfo1で指定した変数名が無い可能性がある。
						// 下記でinfo1が存在しているかで振り分けを行い、存在しない場合はUnitStatus情報から取得する。
						if (null == info1)
						{
							// 制御情報行（info2から取得する）制御情報行の行の設定
							ControlInfo_Item[rowindex][colindex].Header = info2.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId]).ToString();
							ControlInfo_Item[rowindex][colindex].Follower1 = "";
							ControlInfo_Item[rowindex][colindex].Follower2 = "";
							ControlInfo_Item[rowindex][colindex].Follower3 = "";
							ControlInfo_Item[rowindex][colindex].Follower4 = "";

							// 行表示/非表示指定
							ControlInfo_Item[rowindex][colindex].RowVisible = ((col._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false;
						}
						else
						{
							// 制御情報行（info1から取得する）制御情報行の行の設定
							ControlInfo_Item[rowindex][colindex].Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[1].IsValid == true) ? info1.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[1]).ToString() : "";
							// Board 1 is used only when valid; the followers are cleared.
							ControlInfo_Item[rowindex][colindex].Follower1 = "";
							ControlInfo_Item[rowindex][colindex].Follower2 = "";
							ControlInfo_Item[rowindex][colindex].Follower3 = "";
							ControlInfo_Item[rowindex][colindex].Follower4 = "";

							// 行表示/非表示指定
							ControlInfo_Item[rowindex][colindex].RowVisible = ((col._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false;
						}
					}
					else
					{
						// 制御情報行（info1から取得する）制御情報行の行の設定
						ControlInfo_Item[rowindex][colindex].Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[1].IsValid == true) ? info1.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[1]).ToString() : "";
						// Boards 2 to 5 fill the follower columns.
						ControlInfo_Item[rowindex][colindex].Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[2].IsValid == true) ? info1.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[2]).ToString() : "";
						ControlInfo_Item[rowindex][colindex].Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[3].IsValid == true) ? info1.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[3]).ToString() : "";
						ControlInfo_Item[rowindex][colindex].Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[4].IsValid == true) ? info1.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[4]).ToString() : "";
						ControlInfo_Item[rowindex][colindex].Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[5].IsValid == true) ? info1.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[selectedId].OutDoorData[5]).ToString() : "";

						// 行表示/非表示指定
						ControlInfo_Item[rowindex][colindex].RowVisible = ((col._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false;
					}

					// Next item within the category.
					colindex++;
				}

				// Next category; the item index starts again at 0.
				rowindex++;
				colindex = 0;
			}

			// 単位系切り替え
			// 左項目部の文字列を作る
			if (Outdoor_ItemName1.Count > this.HPValue_index)
			{
				// 馬力数
				if (m_cmnInfo.Region == "NA")
				{
					// Rebinding replaces the old binding, and the new text raises `TextChanged`,
					// which copies it into `Outdoor_Item1`; this is how a unit switch reaches the
					// grid.
					if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
					{
						Outdoor_ItemName1[this.HPValue_index].SetBinding(TextBox.TextProperty,
									new Binding()
									{
										Source = ResourceService.Current,
										Mode = BindingMode.OneWay,
										Path = new PropertyPath("Resources.UI24_0014_1"),
									});
					}
					else
					{
						Outdoor_ItemName1[this.HPValue_index].SetBinding(TextBox.TextProperty,
									new Binding()
									{
										Source = ResourceService.Current,
										Mode = BindingMode.OneWay,
										Path = new PropertyPath("Resources.UI24_0014_2"),
									});
					}
				}
				else
				{
					// Outside "NA" the plain HP key is used, the same key the table gives.
					Outdoor_ItemName1[this.HPValue_index].SetBinding(TextBox.TextProperty,
								new Binding()
								{
									Source = ResourceService.Current,
									Mode = BindingMode.OneWay,
									Path = new PropertyPath("Resources.UI24_0014"),
								});
				}
			}

			// Checks both indices before use; with the tables as shown, index 6 is within the 10
			// categories and index 0 within the 4 items of that category.
			if (ControlInfo_ItemName.Count > this.TotalHPValue_index1 &&
				ControlInfo_ItemName[this.TotalHPValue_index1].Count > this.TotalHPValue_index2)
			{
				// 左項目部の文字列を作る
				if (m_cmnInfo.Region == "NA")
				{
					if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
					{
						// Same unit rule as at load, applied to the connected-capacity label.
						ControlInfo_ItemName[this.TotalHPValue_index1][this.TotalHPValue_index2].SetBinding(TextBox.TextProperty,
									new Binding()
									{
										Source = ResourceService.Current,
										Mode = BindingMode.OneWay,
										Path = new PropertyPath("Resources.UI24_0125_1"),
									});
					}
					else
					{
						ControlInfo_ItemName[this.TotalHPValue_index1][this.TotalHPValue_index2].SetBinding(TextBox.TextProperty,
									new Binding()
									{
										Source = ResourceService.Current,
										Mode = BindingMode.OneWay,
										Path = new PropertyPath("Resources.UI24_0125_2"),
									});
					}
				}
				else
				{
					// Outside "NA" the plain key from the table is used.
					ControlInfo_ItemName[this.TotalHPValue_index1][this.TotalHPValue_index2].SetBinding(TextBox.TextProperty,
								new Binding()
								{
									Source = ResourceService.Current,
									Mode = BindingMode.OneWay,
									Path = new PropertyPath("Resources.UI24_0125"),
								});
				}
			}
		}
	}
}
