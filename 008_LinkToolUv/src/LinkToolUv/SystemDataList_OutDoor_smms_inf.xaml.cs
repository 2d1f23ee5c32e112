/*
 * Shows the detailed readings of one outdoor unit group, taken from UnitDataSet at the system
 * config page's SelectedId, in two side-by-side DataGrids plus a stack of per-category DataGrids
 * built at run time. Static order tables give each row's resource key and OutDoorUnitClass
 * property name. Loaded handlers turn every entry into a GridColumn_Class row whose five value
 * columns are read by reflection from OutDoorData_get(1) to OutDoorData_get(5), keeping a parallel
 * TextBox bound one way to ResourceService for the label text. TextChanged copies those texts into
 * rows, labels and headers, and UpdateOutdoorItems rewrites values in place by position, so it
 * needs the Loaded handlers to have filled the collections first. Window_Closed and
 * Window_StateChanged show or hide the shared history bar depending on which tool windows are
 * still showing.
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
/// <summary>
/// SystemDataList_OutDoor.xaml の相互作用ロジック
/// <history> 344 2016/08/20 SYSTEM DATAリスト sizechanged時に拡張できません。</history>
/// 500 2017/04/09 情報参照に該当外機の詳細情報を表示する機能追加
/// </summary>
namespace LinkToolUv
{
    //<!--500 ADD-S-->
    public partial class SystemDataList_OutDoor_smms_inf : Window, ISystemDataList_OutDoor
    //<!--500 ADD-E-->
    {
        #region DataGridColumn
        /// <summary>
        /// Rows of the left outdoor grid, top to bottom. Each entry pairs the resource key of the
        /// row label with the name of a public OutDoorUnitClass property, which is read by
        /// reflection without a null check, so the name must exist on that type. List order is row
        /// order, and DataGrid_Outdoor1_Loaded, UpdateOutdoorItems and TextChanged all match
        /// entries to Outdoor_Item1 by index. The boolean becomes RowVisible, and HiddenMode forces
        /// it to true, so entries marked false show only in HiddenMode.
        /// </summary>
        private static List<DataAndOrder> Outdoor_Item1Order = new List<DataAndOrder>
        {
            new DataAndOrder("UI24_0008", "NO",                         true),
            new DataAndOrder("UI24_0009", "STAR_PRIO",                  true),
            new DataAndOrder("UI24_0011", "LINEADDRESS_strval",         true),
            new DataAndOrder("UI24_0012", "MODELNAME",                  true),
            new DataAndOrder("UI24_0013", "SERIALNUMBER",               true),
            new DataAndOrder("UI24_0014", "HP",                         true),
            new DataAndOrder("UI24_0015", "CHECK_CODE_full",            true),
            new DataAndOrder("UI24_0073", "PRECHECKCODE_strval",        true),
            new DataAndOrder("UI24_00751","NOTICE_CODE_no1",            true),
            new DataAndOrder("UI24_00752","NOTICE_CODE_no2",            true),
            new DataAndOrder("UI24_00753","NOTICE_CODE_no3",            true),
            new DataAndOrder("UI24_00754","NOTICE_CODE_no4",            true),
            new DataAndOrder("UI24_00755","NOTICE_CODE_no5",            true),
            new DataAndOrder("UI24_0017", "CMP1_strval",                true),
            new DataAndOrder("UI24_0018", "CMP2_strval",                true),
            new DataAndOrder("UI24_0019", "FAN_strval",                 true),
            new DataAndOrder("UI24_0020", "PD_strval",                  true),
            new DataAndOrder("UI24_0021", "PS_strval",                  true),
            new DataAndOrder("UI24_0022", "TG_strval",                  true),
            new DataAndOrder("UI24_0023", "TU_strval",                  true),
            new DataAndOrder("UI24_0024", "TD1_strval",                 true),
            new DataAndOrder("UI24_0025", "TD2_strval",                 true),
            new DataAndOrder("UI24_0026", "TK1_strval",                 true),
            new DataAndOrder("UI24_0027", "TK2_strval",                 true),
            new DataAndOrder("UI24_0028", "TS1_strval",                 true),
            new DataAndOrder("UI24_0029", "TS3_strval",                 true),
            new DataAndOrder("UI24_0030", "TE1_strval",                 true),
            new DataAndOrder("UI24_0031", "TE2_strval",                 true),
            new DataAndOrder("UI24_0036", "TL1_strval",                 true),
            new DataAndOrder("UI24_0037", "TL2_strval",                 true),
            new DataAndOrder("UI24_0038", "TL3_strval",                 true),
            new DataAndOrder("UI24_0039", "TO_strval",                  true),
            new DataAndOrder("UI24_0042", "TH1_strval",                 true),
            new DataAndOrder("UI24_0043", "TH2_strval",                 true),
            new DataAndOrder("UI24_0044", "THF1_strval",                true),
            new DataAndOrder("UI24_0045", "THF2_strval",                true),
            new DataAndOrder("UI24_0040", "I1_strval",                  true),
            new DataAndOrder("UI24_0041", "I2_strval",                  true),
            new DataAndOrder("UI24_0046", "OILLVCHK_strval",            true),
            new DataAndOrder("UI24_0047", "CMPFORCESTOP_strval",        true),
            new DataAndOrder("UI24_0048", "CMPBACKUP_strval",           true),
            new DataAndOrder("UI24_0070", "PWRONTIME_strval",           true),
            //<!--500 ADD-S-->
            new DataAndOrder("UI24_0142", "EstimatedCapacity_strval",   false),
            new DataAndOrder("UI24_0143", "EER_strval",                 false)
            //<!--500 ADD-S-->
        };

        /// <summary>
        /// Rows of the right outdoor grid, with the same rules as Outdoor_Item1Order. It is matched
        /// by index to Outdoor_Item2 and Outdoor_ItemName2. Most entries here are flagged false, so
        /// outside HiddenMode only the first six rows are visible.
        /// </summary>
        private static List<DataAndOrder> Outdoor_Item2Order = new List<DataAndOrder>
        {
            new DataAndOrder("UI24_0052", "PMV1_strval",                true),
            new DataAndOrder("UI24_0055", "PMV4_strval",                true),
            new DataAndOrder("UI24_0057", "SV41_strval",                true),
            new DataAndOrder("UI24_0058", "SV42_strval",                true),
            new DataAndOrder("UI24_0059", "SV3D_strval",                true),
            new DataAndOrder("UI24_0060", "SV3F_strval",                true),
            new DataAndOrder("UI24_00495","UC0SH0PMV1_strval",          false),
            new DataAndOrder("UI24_00505","UCSHactPMV1_strval",         false),
            new DataAndOrder("UI24_00494","UC0PMV4_strval",             false),
            new DataAndOrder("UI24_00505","UCSHactPMV4_strval",         false),
            new DataAndOrder("UI24_0061", "UNITSTOPSIGNAL_strval",      false),
            new DataAndOrder("UI24_0062", "SYSTEMSTOPSIGNAL_strval",    false)
        };
        //<!--344 ADD-S-->
        private static string[] Outdoor_ColumnHeaderOrder = {
            "UI24_0003",
            "UI24_0004",
            "UI24_0005",
            "UI24_0006",
            "UI24_0007",
        };
        //<!--344 ADD-E-->

        public class GridColumn_Class : INotifyPropertyChanged
        {
            /// <summary>
            /// Backing fields are public, but only the property setters raise PropertyChanged, so
            /// code that writes these fields directly leaves the bound DataGrid cells showing old
            /// text.
            /// </summary>
            public string _Item = "";
            public string _Header = "";
            public string _Follower1 = "";
            public string _Follower2 = "";
            public string _Follower3 = "";
            public string _Follower4 = "";
            public bool _RowVisible;

            /// <summary>
            /// Row label text. TextChanged refreshes it from the resource-bound TextBox at the same
            /// index, and UpdateOutdoorItems never touches it.
            /// </summary>
            public string Item
            {
                get { return this._Item; }
                set
                {
                    this._Item = value;
                    NotifyProperyChanged("Item");
                }
            }
            /// <summary>
            /// First value column, taken from OutDoorData_get(1). It is empty when that unit's
            /// IsValid is false.
            /// </summary>
            public string Header
            {
                get { return this._Header; }
                set
                {
                    this._Header = value;
                    NotifyProperyChanged("Header");
                }
            }
            /// <summary>
            /// Follower1 to Follower4 hold the values of OutDoorData_get(2) to OutDoorData_get(5)
            /// in turn, each empty when that unit is not valid. HeaderOnly rows always leave them
            /// empty.
            /// </summary>
            public string Follower1
            {
                get { return this._Follower1; }
                set
                {
                    this._Follower1 = value;
                    NotifyProperyChanged("Follower1");
                }
            }
            public string Follower2
            {
                get { return this._Follower2; }
                set
                {
                    this._Follower2 = value;
                    NotifyProperyChanged("Follower2");
                }
            }
            public string Follower3
            {
                get { return this._Follower3; }
                set
                {
                    this._Follower3 = value;
                    NotifyProperyChanged("Follower3");
                }
            }
            public string Follower4
            {
                get { return this._Follower4; }
                set
                {
                    this._Follower4 = value;
                    NotifyProperyChanged("Follower4");
                }
            }
            /// <summary>
            /// True when the order table flags the row visible or when HiddenMode is on. Both the
            /// builders and UpdateOutdoorItems compute it this way.
            /// </summary>
            public bool RowVisible
            {
                get { return this._RowVisible; }
                set { this._RowVisible = value; NotifyProperyChanged("RowVisible"); }
            }

            public event PropertyChangedEventHandler PropertyChanged;    // INotifyPropertyChangedで提供するイベント
            /// <summary>
            /// Raises PropertyChanged with the given property name so bindings reread that one
            /// value. Nothing happens when no handler is attached.
            /// </summary>
            protected void NotifyProperyChanged(string name)　         // プロパティ値の変更を知らせるメソッド
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion DataGridColumn

        #region ControlInfo
        /// <summary>
        /// Describes one row: the resource key of its label, the name of the property that supplies
        /// its values, whether it shows outside HiddenMode, and whether only the first value column
        /// is filled.
        /// </summary>
        public class DataAndOrder
        {
            public string _Resource;
            public string _DataSource;
            public bool _RowVisible = false;
            public bool _HeaderOnly = false;

            /// <summary>
            /// HeaderOnly defaults to false, so an entry gets all five value columns unless the
            /// fourth argument is true.
            /// </summary>
            public DataAndOrder(string Resource, string DataSource, bool RowVisible, bool HeaderOnly = false)
            {
                this._Resource = Resource;
                this._DataSource = DataSource;
                this._RowVisible = RowVisible;
                this._HeaderOnly = HeaderOnly;
            }
        }
        private static List<DataAndOrder_ControlInfo> ControlInfo_ItemOrder = new List<DataAndOrder_ControlInfo>
        {
            new DataAndOrder_ControlInfo("UI24_0083",
                new List<DataAndOrder>
                {
                    new DataAndOrder("UI24_0084", "PDHPRELEASE_strval",    true),
                    new DataAndOrder("UI24_0086", "DISCHARGETEMPREL_strval",true),
                    new DataAndOrder("UI24_0088", "CTRLCURRENTINV1_strval", true),
                    new DataAndOrder("UI24_0089", "OPECURRENTINV1_strval",  true),
                    new DataAndOrder("UI24_0091", "OPECURRENTINV2_strval",  true)
                }
            ),
            new DataAndOrder_ControlInfo("UI24_0100",
                new List<DataAndOrder>
                {
                    new DataAndOrder("UI24_0101", "MAINMCUVER_strval",      false),
                    new DataAndOrder("UI24_0102", "SUBMCUVER_strval",       false),
                    new DataAndOrder("UI24_0103", "COMP1SWVER_strval",      false),
                    new DataAndOrder("UI24_0104", "COMP2SWVER_strval",      false),
                    new DataAndOrder("UI24_0105", "FAN1SWVER_strval",       false),
                    new DataAndOrder("UI24_0106", "FAN2SWVER_strval",       false)
                }
            ),
            new DataAndOrder_ControlInfo("UI24_0108",
                new List<DataAndOrder>
                {
                    new DataAndOrder("UI24_0109", "COOLSTARTCTRL_strval",   true, true),
                    new DataAndOrder("UI24_0111", "OILRECOVERYCOOL_strval", true, true),
                    new DataAndOrder("UI24_0113", "OILEQUALIZINGCTRL_strval",true),
                    new DataAndOrder("UI24_0118", "IDUCAPACORRECTFACTOR_strval", true, true)
                }
            ),
            new DataAndOrder_ControlInfo("UI24_0114",
                new List<DataAndOrder>
                {
                    new DataAndOrder("UI24_0115", "UPCONTROL_strval",       true, true),
                    new DataAndOrder("UI24_0116", "DOWNCONTROL_strval",     true, true)
                }
            ),
            new DataAndOrder_ControlInfo("UI24_0139",
                new List<DataAndOrder>
                {
                    new DataAndOrder("UI24_0120", "DEMANDRELEASE_strval",   true),
                    new DataAndOrder("UI24_0121", "DEMANDRELEASERATIO_strval", true, true),
                    new DataAndOrder("UI24_0122", "SOUNDREDUCTIONCTRL_strval", true, true),
                    new DataAndOrder("UI24_0123", "SNOWFALLFANCTRL_strval", true, true)
                }
            ),
            new DataAndOrder_ControlInfo("UI24_0124",
                new List<DataAndOrder>
                {
                    new DataAndOrder("UI24_0125", "InTotalHP", true, true),
                    new DataAndOrder("UI24_0126", "CONNECTIDUNUM_strval",    true, true),
                    new DataAndOrder("UI24_0127", "ActiveInDoorCount", true, true),
                    new DataAndOrder("UI24_0128", "TotalReqCapa_strval",    true, true)
                }
            ),
            new DataAndOrder_ControlInfo("UI24_0129",
                new List<DataAndOrder>
                {
                    new DataAndOrder("UI24_0131", "UNITONTIMEFROMSTART_strval", true),
                    new DataAndOrder("UI24_01301","UNITSTOPKEEPTIMER_strval",true),
                    new DataAndOrder("UI24_01302","SYSSTOPKEEPTIMER_strval",true, true)
                }
            ),
            new DataAndOrder_ControlInfo("UI24_0132",
                new List<DataAndOrder>
                {
                    new DataAndOrder("UI24_0133", "RSW_strval",             true),
                    new DataAndOrder("UI24_00631","DIPSW101_strval",        true),
                    new DataAndOrder("UI24_00632","DIPSW102_strval",        true),
                    new DataAndOrder("UI24_00633","DIPSW103_strval",        true),
                    new DataAndOrder("UI24_00634","DIPSW104_strval",        true),
                    new DataAndOrder("UI24_00635","DIPSW105_strval",        true),
                    new DataAndOrder("UI24_00636","DIPSW106_strval",        true),
                    new DataAndOrder("UI24_0134","SEVENSEGMENTDISPLAY_strval",true)
                }
            ),
            new DataAndOrder_ControlInfo("UI24_0135",
                new List<DataAndOrder>
                {
                    new DataAndOrder("UI24_0136","IDUADDRTARMINATER_strval",true, true),
                    new DataAndOrder("UI24_0137","COMMPROTOCOL_strval",     true, true),
                    new DataAndOrder("UI24_0138","COMMSPEEDATUVLINE_strval",true, true)
                }
            )
        };

        /// <summary>
        /// One category: the resource key of its title and the row descriptions shown under it.
        /// </summary>
        public class DataAndOrder_ControlInfo
        {
            public string _CategoryNameResource;
            public List<DataAndOrder> _ControlInfo_Item;
            public bool _RowVisible = false;

            /// <summary>
            /// Copies the given rows into a new list, so later changes to the caller's list do not
            /// alter the category. The caller's list must not be null, because it is enumerated.
            /// </summary>
            public DataAndOrder_ControlInfo(
                string CategoryNameResource,
                List<DataAndOrder> ControlInfo_Item
            )
            {
                this._CategoryNameResource = CategoryNameResource;
                this._ControlInfo_Item = new List<DataAndOrder>();
                foreach (DataAndOrder Iter in ControlInfo_Item)
                {
                    this._ControlInfo_Item.Add(Iter);
                }
            }
        }
        #endregion ControlInfo

        #region UIVariables
        /// <summary>
        /// The label column of DataGrid_Outdoor1 gets twice this width (144). The five unit columns
        /// after it get 72 each.
        /// </summary>
        private const double ColumnWidth = 72.0;
        /// <summary>
        /// Width given to every column of DataGrid_ControlInfo_Header except column 0, whose width
        /// follows the widest category label column.
        /// </summary>
        private const double CtrlColumnWidth = 60.0;
        /// <summary>
        /// Index into UnitDataSet captured when the left outdoor grid loads. The right grid builder
        /// and the control information builder also read it, while UpdateOutdoorItems reads
        /// SelectedId again on each call.
        /// </summary>
        private int ID_Outdoor = 0;
        /// <summary>
        /// Index captured when the control information header grid loads.
        /// </summary>
        private int ID_ControlInfo = 0;
        /// <summary>
        /// Shared singleton giving access to the main window, the system config page, the indoor
        /// window, the history bar, HiddenMode and ActionType.
        /// </summary>
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// Index 0 is a blank entry for the label column, and indices 1 to 5 are bound to the
        /// column header resources. TextChanged writes entry i into column i of both outdoor grids.
        /// </summary>
        public List<System.Windows.Controls.TextBox> Outdoor_ColumnHeader = new List<TextBox>();
        /// <summary>
        /// Hidden TextBoxes used only as binding targets. Outdoor_ItemName1[i] holds the current
        /// resource text for the label of Outdoor_Item1[i], and both lists grow together in
        /// DataGrid_Outdoor1_Loaded.
        /// </summary>
        public List<System.Windows.Controls.TextBox> Outdoor_ItemName1 = new List<TextBox>();
        public ObservableCollection<GridColumn_Class> Outdoor_Item1 = new ObservableCollection<GridColumn_Class>();
        /// <summary>
        /// Same pairing as for the left grid: Outdoor_ItemName2[i] supplies the label of
        /// Outdoor_Item2[i].
        /// </summary>
        public List<System.Windows.Controls.TextBox> Outdoor_ItemName2 = new List<TextBox>();
        public ObservableCollection<GridColumn_Class> Outdoor_Item2 = new ObservableCollection<GridColumn_Class>();
        /// <summary>
        /// The control information lists are indexed by category c in ControlInfo_ItemOrder order.
        /// ControlInfo_ItemName[c][r] pairs with ControlInfo_Item[c][r], and
        /// ControlInfo_DataGrid[c], ControlInfo_Label[c] and ControlInfoTextBox[c] belong to the
        /// same category.
        /// </summary>
        public List<List<TextBox>> ControlInfo_ItemName = new List<List<TextBox>>();
        public List<ObservableCollection<GridColumn_Class>> ControlInfo_Item = new List<ObservableCollection<GridColumn_Class>>();
        public List<DataGrid> ControlInfo_DataGrid = new List<DataGrid>();
        public List<Label> ControlInfo_Label = new List<Label>();
        public List<TextBox> ControlInfoTextBox = new List<TextBox>();
        /// <summary>
        /// Latch shared by both mouse areas. True means the next MouseEnter refreshes the values.
        /// For example, entering the outdoor area refreshes and sets it false, moving within the
        /// area does nothing, leaving sets it true, and entering the control information area then
        /// refreshes again.
        /// </summary>
        private bool f_OutdoorGrid = true;
        #endregion UIVariables

        #region Initialize
        /// <summary>
        /// 室外機情報を参照する画面のコンストラクタ
        /// <history>500 2017/04/09 情報参照に該当外機の詳細情報を表示する機能追加</history>
        /// <history>344 2016/08/20 SYSTEM DATAリスト sizechanged時に拡張できません。タイトルをResourceに持ってくる</history>
        /// </summary>
        public SystemDataList_OutDoor_smms_inf()
        {
            // Creates only the XAML-declared controls. Rows, labels and the per-category grids are
            // built later in the Loaded handlers.
            InitializeComponent();
        }
        #endregion Initialize

        #region WindowEvents
        /// <summary>
        /// 室外機情報を参照する画面の閉じたイベント
        /// </summary>
        /// <param name="sender">イベント発信元(Window)</param>
        /// <param name="e">イベント発生時の引数</param>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Marks the flag on the main window when this window closes, if the main window
            // exists.
            if (null != m_cmnInfo._MainLinkToolUvWindow)
            {
                m_cmnInfo._MainLinkToolUvWindow.F_SystemDataList_OutDoor = true;
            }
            // Reuses the state logic with null arguments, which it does not read. After closing,
            // IsVisible is false, so the hide branch runs and the history bar closes when neither
            // the main window nor the indoor window is showing.
            Window_StateChanged(null, null);
        }

        //<!--500 ADD-S-->
        /// <summary>
        /// Windowの状態変化時のイベント
        /// </summary>
        /// <param name="sender">イベント発信元(Window)</param>
        /// <param name="e">イベント発生時の引数</param>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            //<!--500 ADD-S-->
            // 室外機情報とインバータ情報共に閉じれば履歴バーを閉じる
            if((WindowState == WindowState.Minimized) || (!IsVisible))
            {
                // Counts the other tool windows that are visible and not minimized. This window is
                // left out because this branch runs only when it is minimized or hidden.
                int WindowCnt = 0;
                if(m_cmnInfo._MainLinkToolUvWindow != null &&
                   m_cmnInfo._MainLinkToolUvWindow.IsVisible &&
                   m_cmnInfo._MainLinkToolUvWindow.WindowState != WindowState.Minimized)
                {
                    WindowCnt++;
                }

                // The indoor window is cast to Window to read IsVisible, and it counts only when
                // it exists and is not minimized.
                if (m_cmnInfo._SystemDataList_InDoor != null &&
                    ((Window)m_cmnInfo._SystemDataList_InDoor).IsVisible &&
                    m_cmnInfo._SystemDataList_InDoor.WindowState!= WindowState.Minimized)
                {
                    WindowCnt++;
                }

                // Hides the history bar only when no counted window remains. For example, with the
                // main window minimized and the indoor window closed, WindowCnt stays 0 and the
                // bar hides.
                if((WindowCnt == 0) && (m_cmnInfo._HistoryBar != null))
                {
                    m_cmnInfo._HistoryBar.Hide();
                }
            }
            else
            {
                // When this window is shown or restored, the history bar reappears, but only while
                // the tool is in FileReference mode.
                if(m_cmnInfo._HistoryBar != null && m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
                {
                    m_cmnInfo._HistoryBar.Show();
                }
            }
            //<!--500 ADD-E-->
        }
        #endregion WindowEvents

        #region DataGridEvents
        /// <summary>
        /// 室外機の概要の左側のテーブルを作るイベント(縦方向)
        /// <history>
        /// 344 2016/08/20 SYSTEM DATAリスト sizechanged時に拡張できません。  Columnlistの作成位置を変更。
        /// </history>
        /// </summary>
        /// <param name="sender">イベント発信元(Window)</param>
        /// <param name="e">イベント発生時の引数</param>
        private void DataGrid_Outdoor1_Loaded(object sender, RoutedEventArgs e)
        {
            // The selected index is read once here. UnitDataSet[ID_Outdoor] must be in range,
            // since every value below is read from it.
            ID_Outdoor = m_cmnInfo._SystemConfigPage.SelectedId;

            // Builds one row per order entry, in table order, so that row i, label TextBox i and
            // entry i stay aligned.
            foreach (DataAndOrder Iter in Outdoor_Item1Order)
            {
                // The TextBox binds one way to Resources.<key> on ResourceService.Current. When
                // resources change, its Text changes and the TextChanged handler copies it into
                // the row labels.
                Outdoor_ItemName1.Add(new System.Windows.Controls.TextBox());
                Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources." + Iter._Resource) });
                Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].TextChanged += TextChanged;

                // Looks the property up by name once and reads it from each of the five units. A
                // unit whose IsValid is false gives an empty cell. For example, with units 1 and 2
                // valid and 3 to 5 not, only Header and Follower1 get text.
                PropertyInfo Outdoor_prop = typeof(DataFrames.OutDoorUnitClass).GetProperty(Iter._DataSource);
                Outdoor_Item1.Add(new GridColumn_Class()
                {
                    Item = Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].Text,
                    Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1)).ToString() : "",
                    Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2)).ToString() : "",
                    Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3)).ToString() : "",
                    Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4)).ToString() : "",
                    Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5)).ToString() : "",
                    RowVisible = ((Iter._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false
                });
            }
            // The collection is attached after all rows exist, and later changes to row properties
            // reach the grid through PropertyChanged.
            DataGrid_Outdoor1.ItemsSource = Outdoor_Item1;

            //<!--344 ADD-S-->
            int j = 0;
            // Column 0 is the label column, so it gets a blank header and an unbound placeholder
            // TextBox. This keeps Outdoor_ColumnHeader indices equal to column indices.
            Outdoor_ColumnHeader.Add(new System.Windows.Controls.TextBox() { Text = "" });
            DataGrid_Outdoor1.Columns[j].Header = Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].Text;
            // The label column gets twice the unit column width, 144 against 72.
            DataGrid_Outdoor1.Columns[j].Width = (ColumnWidth * 2);
            j++;
            // Headers for columns 1 to 5 come from resources. Each header is first set from the
            // current Text and later refreshed by TextChanged.
            foreach (string Iter in Outdoor_ColumnHeaderOrder)
            {
                Outdoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
                Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources." + Iter) });
                Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
                DataGrid_Outdoor1.Columns[j].Header = Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].Text;
                DataGrid_Outdoor1.Columns[j].Width = ColumnWidth;
                j++;
            }
            // After the loop j is 6, so the column right after the five unit columns is hidden.
            // The grid must therefore have at least seven columns.
            DataGrid_Outdoor1.Columns[j].Visibility = Visibility.Hidden;
            //<!--344 ADD-S-->
            Decorator border = VisualTreeHelper.GetChild(DataGrid_Outdoor1, 0) as Decorator;
            // Reaches the grid's inner ScrollViewer through its first visual child, a Decorator.
            // This works only after the template is applied, which is why it runs in Loaded.
            ScrollViewer scrollViewer = border.Child as ScrollViewer;
            // Horizontal scrolling of the left grid is mirrored to the right grid.
            scrollViewer.ScrollChanged += Outdoor_ScrollChanged1;
        }

        /// <summary>
        /// 室外機の概要の左側のテーブルをスクロールしたら連動して右側のもスクロールするイベント
        /// </summary>
        /// <param name="sender">イベント発信元(ScrollViewer)</param>
        /// <param name="e">イベント発生時の引数</param>
        private void Outdoor_ScrollChanged1(object sender, ScrollChangedEventArgs e)
        {
            // Copies only the horizontal offset to the right grid, so vertical scrolling of the
            // two grids stays independent. The right grid's handler then copies the same value
            // back, and when the offset is already equal there is no further change.
            ScrollViewer scrollViewer = (VisualTreeHelper.GetChild(DataGrid_Outdoor2, 0) as Decorator).Child as ScrollViewer;
            double currentOffset = e.HorizontalOffset;
            scrollViewer.ScrollToHorizontalOffset(currentOffset);
        }

        /// <summary>
        /// 室外機の概要の右側のテーブルを作るイベント(横方向)
        /// </summary>
        /// <param name="sender">イベント発信元(Window)</param>
        /// <param name="e">イベント発生時の引数</param>
        private void DataGrid_Outdoor2_Loaded(object sender, RoutedEventArgs e)
        {
            // Builds the right grid the same way as the left one, using ID_Outdoor set by
            // DataGrid_Outdoor1_Loaded. If this handler ran first, it would read index 0.
            foreach (DataAndOrder Iter in Outdoor_Item2Order)
            {
                Outdoor_ItemName2.Add(new System.Windows.Controls.TextBox());
                Outdoor_ItemName2[Outdoor_ItemName2.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources." + Iter._Resource) });
                Outdoor_ItemName2[Outdoor_ItemName2.Count - 1].TextChanged += TextChanged;

                PropertyInfo Outdoor_prop = typeof(DataFrames.OutDoorUnitClass).GetProperty(Iter._DataSource);
                Outdoor_Item2.Add(new GridColumn_Class()
                {
                    Item = Outdoor_ItemName2[Outdoor_ItemName2.Count - 1].Text,
                    Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1)).ToString() : "",
                    Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2)).ToString() : "",
                    Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3)).ToString() : "",
                    Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4)).ToString() : "",
                    Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5)).ToString() : "",
                    RowVisible = ((Iter._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false
                });
            }
            DataGrid_Outdoor2.ItemsSource = Outdoor_Item2;

            // Copies the headers column by column up to the shorter column count, so both grids
            // show the same titles.
            for (int i = 0; (i < DataGrid_Outdoor1.Columns.Count) && (i < DataGrid_Outdoor2.Columns.Count); i++)
            {
                DataGrid_Outdoor2.Columns[i].Header = DataGrid_Outdoor1.Columns[i].Header;
            }

            // Links the column widths of the two grids through DataGridWidth so the columns line
            // up under the shared header.
            DataGridWidth.BindDataGridColumnsWidth(DataGrid_Outdoor2, DataGrid_Outdoor1);

            Decorator border = VisualTreeHelper.GetChild(DataGrid_Outdoor2, 0) as Decorator;
            ScrollViewer scrollViewer = border.Child as ScrollViewer;
            scrollViewer.ScrollChanged += Outdoor_ScrollChanged2;
            // Hides the right grid's last column, just as the left grid hides its column after the
            // unit columns.
            DataGrid_Outdoor2.Columns[DataGrid_Outdoor2.Columns.Count - 1].Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 室外機の概要の右側のテーブルをスクロールしたら連動して左側のもスクロールするイベント
        /// </summary>
        /// <param name="sender">イベント発信元(ScrollViewer)</param>
        /// <param name="e">イベント発生時の引数</param>
        private void Outdoor_ScrollChanged2(object sender, ScrollChangedEventArgs e)
        {
            // Mirror of Outdoor_ScrollChanged1: the right grid's horizontal offset is copied to
            // the left grid.
            ScrollViewer scrollViewer = (VisualTreeHelper.GetChild(DataGrid_Outdoor1, 0) as Decorator).Child as ScrollViewer;
            double currentOffset = e.HorizontalOffset;
            scrollViewer.ScrollToHorizontalOffset(currentOffset);
        }

        /// <summary>
        /// 左側のDataGridの高さが0以下になったらHeader表示にする
        /// </summary>
        /// <param name="sender">イベント発信元(DataGrid)</param>
        /// <param name="e">イベント発生時の引数</param>
        private void DataGrid_Outdoor1_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The left grid normally carries the column headers for both grids. When it collapses
            // to zero height, the right grid shows its own headers so the titles stay on screen.
            if (DataGrid_Outdoor1.ActualHeight <= 0)
            {
                DataGrid_Outdoor2.HeadersVisibility = DataGridHeadersVisibility.Column;
            }
            else
            {
                DataGrid_Outdoor2.HeadersVisibility = DataGridHeadersVisibility.None;
            }
        }

        /// <summary>
        /// 右側のDataGridの高さが0以下になったら左側のDataGridの横スクロールバーを表示にする
        /// </summary>
        /// <param name="sender">イベント発信元(DataGrid)</param>
        /// <param name="e">イベント発生時の引数</param>
        private void DataGrid_Outdoor2_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Horizontal scrolling is normally done from the right grid, so the left grid's
            // scrollbar is hidden. Once the right grid has no height, the left grid gets its own
            // automatic scrollbar.
            if (DataGrid_Outdoor2.ActualHeight <= 0)
            {
                DataGrid_Outdoor1.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            }
            else
            {
                DataGrid_Outdoor1.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
            }
        }
        private void DataGrid_ControlInfo_Header_Loaded(object sender, RoutedEventArgs e)
        {
            // The first pass builds the data for every category: a bound title TextBox, the label
            // TextBoxes and the row collection.
            ID_ControlInfo = m_cmnInfo._SystemConfigPage.SelectedId;
            foreach (DataAndOrder_ControlInfo baseIter in ControlInfo_ItemOrder)
            {
                ControlInfoTextBox.Add(new System.Windows.Controls.TextBox());
                ControlInfoTextBox[ControlInfoTextBox.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources." + baseIter._CategoryNameResource) });
                ControlInfo_ItemName.Add(new List<System.Windows.Controls.TextBox>());
                ControlInfo_Item.Add(new ObservableCollection<GridColumn_Class>());

                foreach (DataAndOrder Iter in baseIter._ControlInfo_Item)
                {
                    // i is the index of the category just added, so each row goes into the
                    // collection of its own category.
                    int i = ControlInfo_ItemName.Count - 1;
                    ControlInfo_ItemName[i].Add(new System.Windows.Controls.TextBox());
                    ControlInfo_ItemName[i][ControlInfo_ItemName[i].Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources." + Iter._Resource) });
                    ControlInfo_ItemName[i][ControlInfo_ItemName[i].Count - 1].TextChanged += TextChanged;

                    // Both lookups run for every row. OutDoorUnitClass properties are read per
                    // unit, and UnitStatusClass properties are read from the unit data set entry
                    // itself.
                    PropertyInfo Outdoor_prop = typeof(DataFrames.OutDoorUnitClass).GetProperty(Iter._DataSource);
                    PropertyInfo Unit_Status_prop = typeof(UnitStatusClass).GetProperty(Iter._DataSource);
                    // HeaderOnly rows fill only the first value column, and Follower1 to Follower4
                    // stay empty.
                    if (Iter._HeaderOnly == true)
                    {
                        // When OutDoorUnitClass has no property of that name, the value comes from
                        // UnitStatusClass on UnitDataSet[ID_Outdoor], with no IsValid check. The
                        // name must then exist on UnitStatusClass.
                        if (null == Outdoor_prop)
                        {
                            ControlInfo_Item[i].Add(new GridColumn_Class()
                            {
                                Item = ControlInfo_ItemName[i][ControlInfo_ItemName[i].Count - 1].Text,
                                Header = Unit_Status_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor]).ToString(),
                                Follower1 = "",
                                Follower2 = "",
                                Follower3 = "",
                                Follower4 = "",
                                RowVisible = ((Iter._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false
                            });
                        }
                        else
                        {
                            // A HeaderOnly row backed by OutDoorUnitClass takes its value from
                            // unit 1 only, and it is empty when unit 1 is not valid.
                            ControlInfo_Item[i].Add(new GridColumn_Class()
                            {
                                Item = ControlInfo_ItemName[i][ControlInfo_ItemName[i].Count - 1].Text,
                                Header = ((m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1).IsValid == true)) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1)).ToString() : "",
                                Follower1 = "",
                                Follower2 = "",
                                Follower3 = "",
                                Follower4 = "",
                                RowVisible = ((Iter._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false
                            });
                        }
                    }
                    else
                    {
                        // Ordinary rows are filled like the outdoor grids: one column per unit,
                        // each empty when that unit is not valid.
                        ControlInfo_Item[i].Add(new GridColumn_Class()
                        {
                            Item = ControlInfo_ItemName[i][ControlInfo_ItemName[i].Count - 1].Text,
                            Header = ((m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1).IsValid == true)) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1)).ToString() : "",
                            Follower1 = ((m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2).IsValid == true)) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2)).ToString() : "",
                            Follower2 = ((m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3).IsValid == true)) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3)).ToString() : "",
                            Follower3 = ((m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4).IsValid == true)) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4)).ToString() : "",
                            Follower4 = ((m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5).IsValid == true)) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5)).ToString() : "",
                            RowVisible = ((Iter._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false
                        });
                    }
                }
            }
            // The second pass creates the visible controls for each category, using the same index
            // i as the data lists.
            for (int i = 0; i < ControlInfo_ItemName.Count; i++)
            {
                ControlInfoTextBox[i].TextChanged += TextChanged;

                // The title label starts with the current resource text, and TextChanged keeps its
                // Content up to date.
                ControlInfo_Label.Add(new Label()
                {
                    Content = ControlInfoTextBox[i].Text,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Center,
                    Padding = new Thickness(2, 0, 0, 0),
                    Background = System.Windows.Media.Brushes.LightGray
                });
                for (int j = 0; j < ControlInfo_ItemName[i].Count; j++)
                {
                    ControlInfo_ItemName[i][j].TextChanged += TextChanged;
                }
                // A code-built, read-only grid with no headers or scrollbars. AutoGenerateColumns
                // is left at its default, so columns are generated from GridColumn_Class's public
                // properties. FindResource throws if the RowVisible style is not found.
                ControlInfo_DataGrid.Add(new DataGrid()
                {
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top,
                    CanUserAddRows = false,
                    CanUserSortColumns = false,
                    CanUserReorderColumns = false,
                    IsReadOnly = true,
                    HeadersVisibility = DataGridHeadersVisibility.None,
                    VerticalScrollBarVisibility = ScrollBarVisibility.Hidden,
                    HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden,
                    RowStyle = this.FindResource("RowVisible") as Style
                });
                // Column sizing and visibility wait for the grid's Loaded event, because the
                // generated columns do not exist yet at this point.
                ControlInfo_DataGrid[i].Loaded += ControlInfo_DataGrid_Loaded;
                ControlInfo_DataGrid[i].ItemsSource = ControlInfo_Item[i];
                // Outside HiddenMode every row of the second category is hidden, so its title
                // label is hidden too. The label stays in the layout, because Hidden keeps its
                // space.
                if ((1 == i) && (m_cmnInfo.HiddenMode == false))
                {
                    ControlInfo_Label[i].Visibility = Visibility.Hidden;
                }

                // Each label is added before its grid, so Grid_Stack lists the categories in table
                // order.
                Grid_Stack.Children.Add(ControlInfo_Label[i]);
                Grid_Stack.Children.Add(ControlInfo_DataGrid[i]);
                // Each inner grid passes wheel input on to Grid_Stack.
                ControlInfo_DataGrid[i].PreviewMouseWheel += SystemDataList_OutDoor_PreviewMouseWheel;
            }
            // Column 0 keeps its own width, and the value columns get the narrower control
            // information width.
            for (int i = 1; i < DataGrid_ControlInfo_Header.Columns.Count; i++)
            {
                DataGrid_ControlInfo_Header.Columns[i].Width = CtrlColumnWidth;
            }
        }
        private void SystemDataList_OutDoor_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Builds a fresh MouseWheelEvent with the same delta and raises it on Grid_Stack. The
            // original event is marked handled so the inner grid does not consume the wheel, and
            // the copy bubbles up from Grid_Stack.
            MouseWheelEventArgs eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            eventArg.RoutedEvent = UIElement.MouseWheelEvent;
            eventArg.Source = e.Source;
            Grid_Stack.RaiseEvent(eventArg);
            e.Handled = true;
        }
        private void ControlInfo_DataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            DataGrid CurrentGrid = (DataGrid)sender;
            // Widens header column 0 to the widest label column seen so far. For example, if the
            // header is 100 wide and this grid's label column is 130, the header becomes 130,
            // while a later grid at 110 leaves it unchanged.
            if (DataGrid_ControlInfo_Header.Columns[0].ActualWidth < CurrentGrid.Columns[0].ActualWidth)
            {
                DataGrid_ControlInfo_Header.Columns[0].Width = CurrentGrid.Columns[0].ActualWidth ;
            }
            // After column 0 is widened, this grid's column widths are linked to the header
            // grid's.
            DataGridWidth.BindDataGridColumnsWidth(CurrentGrid, DataGrid_ControlInfo_Header);

            // Copies each column's visibility by index from DataGrid_Outdoor1, so the hidden
            // column at index 6 is hidden here too. This grid needs at least as many columns as
            // DataGrid_Outdoor1.
            for (int j = 0; j < DataGrid_Outdoor1.Columns.Count; j++)
            {
                CurrentGrid.Columns[j].Visibility = DataGrid_Outdoor1.Columns[j].Visibility;
            }
            // Makes header columns 1 to Count-2 visible and applies each column's visibility to
            // every category grid. Because this runs on each grid's Loaded, every grid loaded
            // later repeats it.
            for (int j = 1; j < DataGrid_ControlInfo_Header.Columns.Count - 1; j++)
            {
                DataGrid_ControlInfo_Header.Columns[j].Visibility = Visibility.Visible;
                for (int i = 0; (i < ControlInfo_DataGrid.Count) && (i < ControlInfo_Label.Count); i++)
                {
                    ControlInfo_DataGrid[i].Columns[j].Visibility = DataGrid_ControlInfo_Header.Columns[j].Visibility;
                }
            }
        }
        private void ScrollViewer_ControlInfo1_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribed on Loaded, when the ScrollViewer exists.
            ScrollViewer_ControlInfo1.ScrollChanged += ControlInfo_ScrollChanged1;
        }
        private void ScrollViewer_ControlInfo2_Loaded(object sender, RoutedEventArgs e)
        {
            ScrollViewer_ControlInfo2.ScrollChanged += ControlInfo_ScrollChanged2;
        }
        /// <summary>
        /// コントロール情報の左側のテーブルをスクロールしたら連動して右側のもスクロールするイベント
        /// </summary>
        /// <param name="sender">イベント発信元(ScrollViewer)</param>
        /// <param name="e">イベント発生時の引数</param>
        private void ControlInfo_ScrollChanged1(object sender, ScrollChangedEventArgs e)
        {
            // Both handlers are removed around the ScrollToHorizontalOffset call and re-added
            // afterwards, so neither handler runs for the other viewer while the offset is being
            // set.
            ScrollViewer_ControlInfo1.ScrollChanged -= ControlInfo_ScrollChanged1;
            ScrollViewer_ControlInfo2.ScrollChanged -= ControlInfo_ScrollChanged2;
            double currentOffset = e.HorizontalOffset;
            ScrollViewer_ControlInfo2.ScrollToHorizontalOffset(currentOffset);
            ScrollViewer_ControlInfo1.ScrollChanged += ControlInfo_ScrollChanged1;
            ScrollViewer_ControlInfo2.ScrollChanged += ControlInfo_ScrollChanged2;
        }

        /// <summary>
        /// コントロール情報の右側のテーブルをスクロールしたら連動して左側のもスクロールするイベント
        /// </summary>
        /// <param name="sender">イベント発信元(ScrollViewer)</param>
        /// <param name="e">イベント発生時の引数</param>
        private void ControlInfo_ScrollChanged2(object sender, ScrollChangedEventArgs e)
        {
            // Same guard as ControlInfo_ScrollChanged1, copying in the opposite direction.
            ScrollViewer_ControlInfo1.ScrollChanged -= ControlInfo_ScrollChanged1;
            ScrollViewer_ControlInfo2.ScrollChanged -= ControlInfo_ScrollChanged2;
            double currentOffset = e.HorizontalOffset;
            ScrollViewer_ControlInfo1.ScrollToHorizontalOffset(currentOffset);
            ScrollViewer_ControlInfo1.ScrollChanged += ControlInfo_ScrollChanged1;
            ScrollViewer_ControlInfo2.ScrollChanged += ControlInfo_ScrollChanged2;
        }
        #endregion DataGridEvents

        #region TextChangedEvents
        /// <summary>
        /// TextBoxの中身が変わった時に呼ばれるイベント
        /// </summary>
        /// <param name="sender">変化したTextBox情報</param>
        /// <param name="e"></param>
        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any change to any bound TextBox refreshes every label, title and header, not only
            // the sender. Each list is walked by index, so Outdoor_Item1 must hold at least as
            // many rows as Outdoor_ItemName1 has TextBoxes.
            for (int i = 0; i < Outdoor_ItemName1.Count; i++)
            {
                Outdoor_Item1[i].Item = Outdoor_ItemName1[i].Text;
            }
            for (int i = 0; i < Outdoor_ItemName2.Count; i++)
            {
                Outdoor_Item2[i].Item = Outdoor_ItemName2[i].Text;
            }
            // The loop stops at the shorter of the two category lists. Category titles go to the
            // labels, and row labels go into each category's rows.
            for (int i = 0; (i < ControlInfo_ItemName.Count) && (i < ControlInfoTextBox.Count); i++)
            {
                ControlInfo_Label[i].Content = ControlInfoTextBox[i].Text;
                for (int j = 0; j < ControlInfo_ItemName[i].Count; j++)
                {
                    ControlInfo_Item[i][j].Item = ControlInfo_ItemName[i][j].Text;
                }
            }
            // Entry 0 is the blank label-column header, and entries 1 to 5 are resource headers.
            // The same text is written to both outdoor grids, which must each have at least as
            // many columns as there are entries.
            for (int i = 0; i < Outdoor_ColumnHeader.Count; i++)
            {
                DataGrid_Outdoor1.Columns[i].Header = Outdoor_ColumnHeader[i].Text;
                DataGrid_Outdoor2.Columns[i].Header = Outdoor_ColumnHeader[i].Text;
            }
        }
        #endregion TextChangedEvents

        #region MouseEvents
        /// <summary>
        /// Refreshes the values once per entry into the area, instead of on every mouse move.
        /// </summary>
        private void Grid_Outdoor_MouseEnter(object sender, MouseEventArgs e)
        {
            if (f_OutdoorGrid == true)
            {
                UpdateOutdoorItems();
                f_OutdoorGrid = false;
            }
        }
        /// <summary>
        /// Rearms the refresh for the next MouseEnter on either area.
        /// </summary>
        private void Grid_Outdoor_MouseLeave(object sender, MouseEventArgs e)
        {
            f_OutdoorGrid = true;
        }
        /// <summary>
        /// Shares the f_OutdoorGrid latch with the outdoor area, and it also runs the full refresh,
        /// which covers all three groups of rows.
        /// </summary>
        private void Grod_ControlInfo_MouseEnter(object sender, MouseEventArgs e)
        {
            if (f_OutdoorGrid == true)
            {
                UpdateOutdoorItems();
                f_OutdoorGrid = false;
            }
        }

        /// <summary>
        /// Rearms the shared refresh latch.
        /// </summary>
        private void Grod_ControlInfo_MouseLeave(object sender, MouseEventArgs e)
        {
            f_OutdoorGrid = true;
        }
        #endregion MouseEvents

        #region ControlEvents
        /// <summary>
        /// コントロール情報dataGridのヘッダの幅が変更した時発生するイベント
        /// </summary>
        /// <param name="sender">イベント発信元(Grid)</param>
        /// <param name="e">イベント発生時の引数</param>
        private void DataGrid_ControlInfo_Header_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Stretches every category title to the header grid's actual width, so the gray title
            // bars span the table. Null entries are skipped.
            for (int i = 0; i < ControlInfo_Label.Count; i++)
            {
                if (null != ControlInfo_Label[i])
                {
                    ControlInfo_Label[i].Width = DataGrid_ControlInfo_Header.ActualWidth;
                }
            }
        }
        #endregion ControlEvents

        #region UpdateDatas
        /// <summary>
        /// Rereads SelectedId and rewrites the values and visibility of every existing row in place
        /// through the notifying setters, with the same valid-unit and HeaderOnly rules as the
        /// builders. Rows are matched by index to the order tables, so the Loaded handlers must
        /// have built them first. Labels are left to TextChanged.
        /// </summary>
        public void UpdateOutdoorItems()
        {
            int ID = m_cmnInfo._SystemConfigPage.SelectedId;
            int i = 0;
            // i follows the row index in Outdoor_Item1 as the table is walked.
            foreach (DataAndOrder Iter1 in Outdoor_Item1Order)
            {
                PropertyInfo Outdoor_prop = typeof(DataFrames.OutDoorUnitClass).GetProperty(Iter1._DataSource);
                Outdoor_Item1[i].Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(1).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(1)).ToString() : "";
                Outdoor_Item1[i].Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(2).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(2)).ToString() : "";
                Outdoor_Item1[i].Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(3).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(3)).ToString() : "";
                Outdoor_Item1[i].Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(4).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(4)).ToString() : "";
                Outdoor_Item1[i].Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(5).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(5)).ToString() : "";
                Outdoor_Item1[i].RowVisible = ((Iter1._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false;
                i++;
            }

            // The counter restarts for the right grid's rows.
            i = 0;
            foreach (DataAndOrder Iter2 in Outdoor_Item2Order)
            {
                PropertyInfo Outdoor_prop = typeof(DataFrames.OutDoorUnitClass).GetProperty(Iter2._DataSource);
                Outdoor_Item2[i].Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(1).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(1)).ToString() : "";
                Outdoor_Item2[i].Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(2).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(2)).ToString() : "";
                Outdoor_Item2[i].Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(3).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(3)).ToString() : "";
                Outdoor_Item2[i].Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(4).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(4)).ToString() : "";
                Outdoor_Item2[i].Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(5).IsValid == true) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(5)).ToString() : "";
                Outdoor_Item2[i].RowVisible = ((Iter2._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false;
                i++;
            }

            // j is the category index and k is the row index within it. k is reset after each
            // category, following the nesting of ControlInfo_ItemOrder.
            int j = 0;
            int k = 0;
            foreach (DataAndOrder_ControlInfo baseIter in ControlInfo_ItemOrder)
            {
                foreach (DataAndOrder Iter in baseIter._ControlInfo_Item)
                {
                    PropertyInfo Outdoor_prop = typeof(DataFrames.OutDoorUnitClass).GetProperty(Iter._DataSource);
                    PropertyInfo Unit_Status_prop = typeof(UnitStatusClass).GetProperty(Iter._DataSource);
                    // Same three cases as the control information builder: UnitStatusClass value,
                    // unit 1 value only, or all five units.
                    if (Iter._HeaderOnly == true)
                    {
                        if (null == Outdoor_prop)
                        {
                            // Read from the unit data set entry for the current SelectedId, with
                            // no validity check.
                            ControlInfo_Item[j][k].Header = Unit_Status_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID]).ToString();
                            ControlInfo_Item[j][k].Follower1 = "";
                            ControlInfo_Item[j][k].Follower2 = "";
                            ControlInfo_Item[j][k].Follower3 = "";
                            ControlInfo_Item[j][k].Follower4 = "";
                            ControlInfo_Item[j][k].RowVisible = ((Iter._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false;
                        }
                        else
                        {
                            // A HeaderOnly row backed by OutDoorUnitClass shows unit 1 only, or
                            // nothing when unit 1 is not valid.
                            ControlInfo_Item[j][k].Header = ((m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(1).IsValid == true)) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(1)).ToString() : "";
                            ControlInfo_Item[j][k].Follower1 = "";
                            ControlInfo_Item[j][k].Follower2 = "";
                            ControlInfo_Item[j][k].Follower3 = "";
                            ControlInfo_Item[j][k].Follower4 = "";
                            ControlInfo_Item[j][k].RowVisible = ((Iter._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false;
                        }
                    }
                    else
                    {
                        // Ordinary rows refresh all five unit columns, each empty when its unit is
                        // not valid.
                        ControlInfo_Item[j][k].Header = ((m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(1).IsValid == true)) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(1)).ToString() : "";
                        ControlInfo_Item[j][k].Follower1 = ((m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(2).IsValid == true)) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(2)).ToString() : "";
                        ControlInfo_Item[j][k].Follower2 = ((m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(3).IsValid == true)) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(3)).ToString() : "";
                        ControlInfo_Item[j][k].Follower3 = ((m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(4).IsValid == true)) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(4)).ToString() : "";
                        ControlInfo_Item[j][k].Follower4 = ((m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(5).IsValid == true)) ? Outdoor_prop.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID].OutDoorData_get(5)).ToString() : "";
                        ControlInfo_Item[j][k].RowVisible = ((Iter._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false;
                    }
                    k++;
                }
                // Moves to the next category's collection and restarts the row counter.
                j++;
                k = 0;
            }
        }
        #endregion UpdateDatas
    }
}
