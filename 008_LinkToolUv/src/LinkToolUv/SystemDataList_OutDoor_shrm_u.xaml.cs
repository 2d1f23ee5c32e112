/*
 * Shows the data of the outdoor unit currently selected on the system configuration page, in two
 * stacked grids whose columns and horizontal scrolling stay in step, and in a column of code-built
 * grids with one grid per control-information category. Static order tables drive every row: each
 * entry names a resource key for the row label and a property, read by reflection from up to five
 * unit slots (1 to 5) into the Header and Follower1 to Follower4 columns. The Loaded handlers
 * build the rows once. Hidden TextBoxes bound to ResourceService carry the localized labels, and
 * TextChanged copies their text into the rows and column headers. UpdateOutdoorItems refreshes the
 * values in place when the mouse enters a grid area, and Window_StateChanged shows or hides the
 * shared history bar depending on which windows are visible.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Reflection;
using DataFrames;
using System.Windows.Input;

namespace LinkToolUv
{
    /// <summary>
    /// SystemDataList_OutDoor_shrm_u.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemDataList_OutDoor_shrm_u : Window, ISystemDataList_OutDoor
    {
        /// <summary>
        /// Width of each unit-slot column in DataGrid_Outdoor1; the first column, which holds the
        /// row labels, gets twice this value (144).
        /// </summary>
        double ColumnWidth = 72;
        /// <summary>
        /// Width given to every column of DataGrid_ControlInfo_Header except column 0, kept narrow
        /// so the code-built grids below it have room.
        /// </summary>
        double CtrlColumnWidth = 60;

        /// <summary>
        /// Shared singleton through which this window reaches the main window, the indoor list
        /// window, the history bar, the system configuration page with its unit data, and the
        /// region, unit and mode settings.
        /// </summary>
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        //Outdoorグリッドの表示項目とその順番を定義する

        //Outdoor列ヘッダー
        public List<System.Windows.Controls.TextBox> Outdoor_ColumnHeader = new List<System.Windows.Controls.TextBox>();
        //Outdoor列ヘッダーのテキスト
        static string[] Outdoor_ColumnHeaderOrder = new string[]
        {
            "UI24_0003","UI24_0004","UI24_0005","UI24_0006","UI24_0007"
        };

        //Outdoorシート1
        public List<TextBox> Outdoor_ItemName1 =
            new List<TextBox>();
        /// <summary>
        /// Rows of DataGrid_Outdoor1, kept index-parallel with Outdoor_ItemName1 and
        /// Outdoor_Item1Order; TextChanged and UpdateOutdoorItems address rows by that shared
        /// index, so the three must stay the same length and order.
        /// </summary>
        public ObservableCollection<GridColumn_Class> Outdoor_Item1 =
            new ObservableCollection<GridColumn_Class>();
        /// <summary>
        /// UnitDataSet key captured in DataGrid_Outdoor1_Loaded; DataGrid_Outdoor2_Loaded and
        /// DataGrid_ControlInfo_Header_Loaded read unit data through this same field, so they see 0
        /// unless the first grid has loaded before them.
        /// </summary>
        int ID_Outdoor;
        /// <summary>
        /// Position of the "HP" row in Outdoor_ItemName1, which is 6 here because HP is the seventh
        /// entry of Outdoor_Item1Order; UpdateOutdoorItems uses it to rebind that row's label for
        /// the current region and unit.
        /// </summary>
        int HPValue_index;
        /// <summary>
        /// Rows of the first outdoor grid, in display order: resource key of the label, property
        /// name on OutDoorUnitClass, and whether the row is visible outside HiddenMode. Each
        /// property name must exist on OutDoorUnitClass, because the PropertyInfo is used without a
        /// null check whenever a slot is valid.
        /// </summary>
        static List<DataAndOrder> Outdoor_Item1Order =
            new List<DataAndOrder>()
        {
            new DataAndOrder("UI24_0008", "NO", true),
            new DataAndOrder("UI24_0009", "STAR_PRIO", true),
            new DataAndOrder("UI24_0010", "DEFROST_GROUP", true),
            new DataAndOrder("UI24_0011", "LINEADDRESS_strval", true),
            new DataAndOrder("UI24_0012", "MODELNAME", true),
            new DataAndOrder("UI24_0013", "SERIALNUMBER", true),
            new DataAndOrder("UI24_0014", "HP", true),
            new DataAndOrder("UI24_0015", "CHECK_CODE_full", true),
            new DataAndOrder("UI24_0073", "PRECHECKCODE_strval", true),
            new DataAndOrder("UI24_00751", "NOTICE_CODE_no1", true),
            new DataAndOrder("UI24_00752", "NOTICE_CODE_no2", true),
            new DataAndOrder("UI24_00753", "NOTICE_CODE_no3", true),
            new DataAndOrder("UI24_00754", "NOTICE_CODE_no4", true),
            new DataAndOrder("UI24_00755", "NOTICE_CODE_no5", true),
            new DataAndOrder("UI24_0017", "CMP1_strval", true),
            new DataAndOrder("UI24_0018", "CMP2_strval", true),
            new DataAndOrder("UI24_0019", "FAN_strval", true),
            new DataAndOrder("UI24_0020", "PD_strval", true),
            new DataAndOrder("UI24_0021", "PS_strval", true),
            new DataAndOrder("UI24_0022", "TG_strval", true),
            new DataAndOrder("UI24_0023", "TU_strval", true),
            new DataAndOrder("UI24_0024", "TD1_strval", true),
            new DataAndOrder("UI24_0025", "TD2_strval", true),
            new DataAndOrder("UI24_0026", "TK1_strval", true),
            new DataAndOrder("UI24_0027", "TK2_strval", true),
            new DataAndOrder("UI24_0028", "TS1_strval", true),
            new DataAndOrder("UI24_00282", "TS2_strval", true),
            new DataAndOrder("UI24_0029", "TS3_strval", true),
            new DataAndOrder("UI24_0030", "TE1_strval", true),
            new DataAndOrder("UI24_0031", "TE2_strval", true),
            new DataAndOrder("UI24_0032", "TE3_strval", true),
            new DataAndOrder("UI24_0033", "TG1_strval", true),
            new DataAndOrder("UI24_0034", "TG2_strval", true),
            new DataAndOrder("UI24_0035", "TG3_strval", true),
            new DataAndOrder("UI24_0036", "TL1_strval", true),
            new DataAndOrder("UI24_0037", "TL2_strval", true),
            new DataAndOrder("UI24_0038", "TL3_strval", true),
            new DataAndOrder("UI24_0039", "TO_strval", true),
            new DataAndOrder("UI24_0042", "TH1_strval", true),
            new DataAndOrder("UI24_0043", "TH2_strval", true),
            new DataAndOrder("UI24_0044", "THF1_strval", true),
            new DataAndOrder("UI24_0045", "THF2_strval", true),
            new DataAndOrder("UI24_0040", "I1_strval", true),
            new DataAndOrder("UI24_0041", "I2_strval", true),
            new DataAndOrder("UI24_0046", "OILLVCHK_strval", true),
            new DataAndOrder("UI24_0047", "CMPFORCESTOP_strval", true),
            new DataAndOrder("UI24_0048", "CMPBACKUP_strval", true),
            new DataAndOrder("UI24_0070", "PWRONTIME_strval", true)
        };

        //Outdoorシート2
        public List<TextBox> Outdoor_ItemName2 =
            new List<TextBox>();
        /// <summary>
        /// Rows of DataGrid_Outdoor2, index-parallel with Outdoor_ItemName2 and Outdoor_Item2Order
        /// in the same way as the first grid's lists.
        /// </summary>
        public ObservableCollection<GridColumn_Class> Outdoor_Item2 =
            new ObservableCollection<GridColumn_Class>();
        /// <summary>
        /// Rows of the second outdoor grid, in the same format as Outdoor_Item1Order. The last ten
        /// entries are false, so those rows are flagged visible only when HiddenMode is on.
        /// </summary>
        static List<DataAndOrder> Outdoor_Item2Order =
            new List<DataAndOrder>()
        {
            new DataAndOrder("UI24_0052", "PMV1_strval", true),
            new DataAndOrder("UI24_0053", "PMV2_strval", true),
            new DataAndOrder("UI24_0054", "PMV3_strval", true),
            new DataAndOrder("UI24_0055", "PMV4_strval", true),
            new DataAndOrder("UI24_00561", "FOURWAY_strval", true),
            new DataAndOrder("UI24_00562", "FOURWAY2_strval", true),
            new DataAndOrder("UI24_00563", "FOURWAY3_strval", true),
            new DataAndOrder("UI24_0057", "SV41_strval", true),
            new DataAndOrder("UI24_0058", "SV42_strval", true),
            new DataAndOrder("UI24_0059", "SV3D_strval", true),
            new DataAndOrder("UI24_0060", "SV3F_strval", true),
            new DataAndOrder("UI24_0141", "SV5B_strval", true),
            new DataAndOrder("UI24_01410", "SV2_strval", true),
            new DataAndOrder("UI24_0067", "CMP1HEATER_strval", true),
            new DataAndOrder("UI24_0068", "CMP2HEATER_strval", true),
            new DataAndOrder("UI24_0069", "ACCUMHEATER_strval", true),
            new DataAndOrder("UI24_00491", "UC0SH0PMV1_strval", false),
            new DataAndOrder("UI24_00501", "UCSHactPMV1_strval", false),
            new DataAndOrder("UI24_00492", "UC0SH0PMV2_strval", false),
            new DataAndOrder("UI24_00502", "UCSHactPMV2_strval", false),
            new DataAndOrder("UI24_00493", "UC0SH0PMV3_strval", false),
            new DataAndOrder("UI24_00503", "UCSHactPMV3_strval", false),
            new DataAndOrder("UI24_00494", "UC0PMV4_strval", false),
            new DataAndOrder("UI24_00504", "UCSHactPMV4_strval", false),
            new DataAndOrder("UI24_0061", "UNITSTOPSIGNAL_strval", false),
            new DataAndOrder("UI24_0062", "SYSTEMSTOPSIGNAL_strval", false)
        };

        //RedundantProcControlInfo
        public List<List<TextBox>> ControlInfo_ItemName =
            new List<List<TextBox>>();
        /// <summary>
        /// One row collection per category, at the same index i as ControlInfo_ItemOrder[i],
        /// ControlInfo_ItemName[i], ControlInfoTextBox[i], ControlInfo_Label[i] and
        /// ControlInfo_DataGrid[i].
        /// </summary>
        public List<ObservableCollection<GridColumn_Class>> ControlInfo_Item =
            new List<ObservableCollection<GridColumn_Class>>();
        /// <summary>
        /// Grids created in code, one per category, each added to Grid_Stack directly after its
        /// label.
        /// </summary>
        public List<DataGrid> ControlInfo_DataGrid =
            new List<DataGrid>();
        /// <summary>
        /// Labels that show the category names; each Content is copied from the matching
        /// ControlInfoTextBox, both at creation and in TextChanged.
        /// </summary>
        public List<Label> ControlInfo_Label =
            new List<Label>();
        /// <summary>
        /// Off-screen TextBoxes bound to each category-name resource; they exist only so that a
        /// language change raises TextChanged.
        /// </summary>
        public List<TextBox> ControlInfoTextBox =
            new List<TextBox>();
        /// <summary>
        /// Selected unit id captured when the control-information header grid loads.
        /// </summary>
        int ID_ControlInfo;
        /// <summary>
        /// Category index of the "InTotalHP" row, which is 6 because that row is in the seventh
        /// category.
        /// </summary>
        int TotalHPValue_index1;
        /// <summary>
        /// Row index of "InTotalHP" within its category, which is 0 because it is the first item;
        /// together with TotalHPValue_index1 it locates the label that UpdateOutdoorItems rebinds.
        /// </summary>
        int TotalHPValue_index2;
        /// <summary>
        /// Categories of the control-information area, each with a category-name resource and its
        /// rows. A fourth argument of true (HeaderOnly) fills only the Header column and leaves the
        /// followers blank. For such rows, a name that is not a property of OutDoorUnitClass is
        /// read from UnitStatusClass instead. Category index 2 has all rows set to false, and its
        /// label is hidden outside HiddenMode.
        /// </summary>
        static List<DataAndOrder_ControlInfo> ControlInfo_ItemOrder =
            new List<DataAndOrder_ControlInfo>()
        {
            new DataAndOrder_ControlInfo("UI24_0083", new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0084", "PDHPRELEASE_strval", true),
                    new DataAndOrder("UI24_0086", "DISCHARGETEMPREL_strval", true),
                    new DataAndOrder("UI24_0088", "CTRLCURRENTINV1_strval", true),
                    new DataAndOrder("UI24_0089", "OPECURRENTINV1_strval", true),
                    new DataAndOrder("UI24_0091", "OPECURRENTINV2_strval", true)
                }
            ),
            new DataAndOrder_ControlInfo("UI24_0095", new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0096", "DEFPREPARATION_strval", true),
                    new DataAndOrder("UI24_0097", "DURINGDEFCONTROL_strval", true),
                    new DataAndOrder("UI24_0098", "DEFFINISHACTION_strval", true)
                }
            ),
            new DataAndOrder_ControlInfo("UI24_0100", new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0101", "MAINMCUVER_strval", false),
                    new DataAndOrder("UI24_0102", "SUBMCUVER_strval", false),
                    new DataAndOrder("UI24_0103", "COMP1SWVER_strval", false),
                    new DataAndOrder("UI24_0104", "COMP2SWVER_strval", false),
                    new DataAndOrder("UI24_0105", "FAN1SWVER_strval", false),
                    new DataAndOrder("UI24_0106", "FAN2SWVER_strval", false)
                }
            ),
            new DataAndOrder_ControlInfo("UI24_0108", new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0109", "COOLSTARTCTRL_strval", true, true),
                    new DataAndOrder("UI24_0110", "HEATSTARTCTRL_strval", true, true),
                    new DataAndOrder("UI24_0111", "OILRECOVERYCOOL_strval", true, true),
                    new DataAndOrder("UI24_0112", "OILRECOVERYHEAT_strval", true, true),
                    new DataAndOrder("UI24_0113", "OILEQUALIZINGCTRL_strval", true),
                    new DataAndOrder("UI24_0118", "IDUCAPACORRECTFACTOR_strval", true, true)
                }
            ),
            new DataAndOrder_ControlInfo("UI24_0114", new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0115", "UPCONTROL_strval", true, true),
                    new DataAndOrder("UI24_0116", "DOWNCONTROL_strval", true, true)
                }
            ),
            new DataAndOrder_ControlInfo("UI24_0139", new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0120", "DEMANDRELEASE_strval", true),
                    new DataAndOrder("UI24_0121", "DEMANDRELEASERATIO_strval", true, true),
                    new DataAndOrder("UI24_0122", "SOUNDREDUCTIONCTRL_strval", true, true),
                    new DataAndOrder("UI24_0123", "SNOWFALLFANCTRL_strval", true, true)
                }
            ),
            new DataAndOrder_ControlInfo("UI24_0124", new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0125", "InTotalHP", true, true),
                    new DataAndOrder("UI24_0126", "CONNECTIDUNUM_strval", true, true),
                    new DataAndOrder("UI24_0127", "ActiveInDoorCount", true, true),
                    new DataAndOrder("UI24_0128", "TotalReqCapa_strval", true, true),
                    new DataAndOrder("UI24_01415", "FLOWSELECTOR_strval", true, true)
                }
            ),
            new DataAndOrder_ControlInfo("UI24_0129", new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0131", "UNITONTIMEFROMSTART_strval", true),
                    new DataAndOrder("UI24_01301", "UNITSTOPKEEPTIMER_strval", true),
                    new DataAndOrder("UI24_01302", "SYSSTOPKEEPTIMER_strval", true, true)
                }
            ),
            new DataAndOrder_ControlInfo("UI24_0132", new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0133", "RSW_strval", true),
                    new DataAndOrder("UI24_00631", "DIPSW101_strval", true),
                    new DataAndOrder("UI24_00632", "DIPSW102_strval", true),
                    new DataAndOrder("UI24_00633", "DIPSW103_strval", true),
                    new DataAndOrder("UI24_00634", "DIPSW104_strval", true),
                    new DataAndOrder("UI24_00635", "DIPSW105_strval", true),
                    new DataAndOrder("UI24_00636", "DIPSW106_strval", true),
                    new DataAndOrder("UI24_0134", "SEVENSEGMENTDISPLAY_strval", true)
                }
            ),
            new DataAndOrder_ControlInfo("UI24_0135", new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0136", "IDUADDRTARMINATER_strval", true, true),
                    new DataAndOrder("UI24_0137", "COMMPROTOCOL_strval", true, true),
                    new DataAndOrder("UI24_0138", "COMMSPEEDATUVLINE_strval", true, true)
                }
            )
        };

        /// <summary>
        /// Only loads the XAML; no rows, labels or columns exist until the Loaded handlers run.
        /// </summary>
        public SystemDataList_OutDoor_shrm_u()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the main window's flag for this window, then runs the history-bar check. Because a
        /// closed window is no longer visible, the check takes its minimized or hidden branch.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            // The main window may not exist, so the flag is set only when it is present.
            if (m_cmnInfo._MainLinkToolUvWindow != null)
            {
                m_cmnInfo._MainLinkToolUvWindow.F_SystemDataList_OutDoor = true;
            }
            // Called with null arguments because Window_StateChanged reads only this window's
            // state and never uses sender or e.
            Window_StateChanged(null, null);
        }

        /// <summary>
        /// Shared by state changes and Window_Closed. If this window is minimized or hidden, it
        /// counts the other windows that are visible and not minimized, and hides the history bar
        /// when that count is zero. Otherwise it shows the bar, but only in file-reference mode.
        /// Example: with the main window minimized and no indoor list, the count stays 0 and the
        /// bar is hidden.
        /// </summary>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            // Being minimized and being hidden are treated alike, because both leave this window
            // unable to show the history bar alongside it.
            if ( (WindowState == WindowState.Minimized) ||
                 (this.IsVisible == false))
            {
                //この画面が最小化/非表示の時は、他の画面の状態をチェックし、HistoryBarも非表示にする
                var visibleOthers = 0;
                // The main window counts only when it exists, is visible and is not minimized.
                if ((m_cmnInfo._MainLinkToolUvWindow != null) &&
                    (m_cmnInfo._MainLinkToolUvWindow.IsVisible) &&
                    (m_cmnInfo._MainLinkToolUvWindow.WindowState != WindowState.Minimized))
                {
                    //「メイン画面」
                    ++visibleOthers;
                }
                // The indoor list is held through its interface, so it is cast to Window to read
                // IsVisible; WindowState comes through the interface.
                if ((m_cmnInfo._SystemDataList_InDoor != null) &&
                    (((Window)m_cmnInfo._SystemDataList_InDoor).IsVisible) &&
                    (m_cmnInfo._SystemDataList_InDoor.WindowState != WindowState.Minimized))
                {
                    //「室内機詳細情報」
                    ++visibleOthers;
                }

                // One visible window is enough to keep the bar. A null bar is skipped.
                if ((visibleOthers == 0) && (m_cmnInfo._HistoryBar != null))
                {
                    //表示中の画面がない場合は、HistoryBarを非表示にする
                    m_cmnInfo._HistoryBar.Hide();
                }
            }
            else
            {
                // Nothing is shown if no history bar exists.
                if (m_cmnInfo._HistoryBar != null)
                {
                    // In any other action type the bar is left in whatever state it already has.
                    if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
                    {
                        m_cmnInfo._HistoryBar.Show();   //ファイルリファレンス解析時のみ
                    }
                }
            }
        }

        /// <summary>
        /// Builds the first outdoor grid. For each order entry it creates a label TextBox, binds it
        /// to its resource, hooks TextChanged and adds a row whose five value columns come from
        /// unit slots 1 to 5 by reflection. A slot whose IsValid is false gives an empty string. It
        /// then labels and sizes columns 0 to 5 and hides column 6, so the grid needs at least
        /// seven columns. Last, it hooks the inner ScrollViewer so that horizontal scrolling is
        /// passed to the second grid.
        /// </summary>
        private void DataGrid_Outdoor1_Loaded(object sender, RoutedEventArgs e)
        {
            //現在の室外機No(アドレス)を取得する
            ID_Outdoor = m_cmnInfo._SystemConfigPage.SelectedId;

            //Outdoorグリッドの内容をセットする
            foreach (var data in Outdoor_Item1Order)
            {
                // This TextBox is never placed in the visual tree; it serves only as a binding
                // target, so that a change in the resource text raises TextChanged.
                Outdoor_ItemName1.Add(new System.Windows.Controls.TextBox());
                // Recorded for every region, so UpdateOutdoorItems can find the HP row even when
                // the window opened outside NA.
                if (data._DataSource == "HP")
                {
                    HPValue_index = Outdoor_ItemName1.Count - 1;
                }
                // In NA the HP label binds to a unit-specific key, _1 for Ton and _2 otherwise,
                // instead of the entry's own resource.
                if ((data._DataSource == "HP") && (m_cmnInfo.Region == "NA"))
                {
                    //NA地域の場合は、「RT」「kBTU」を付加するので、名称だけ共通部品との紐づけを外しておく
                    //言語が変更された際に、RT/kBTUが共通部品名で置き換わってしまうため
                    HPValue_index = Outdoor_ItemName1.Count - 1;
                    // Chooses between the two NA label keys by the capacity unit setting.
                    if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
                    {
                        //「CWU_metric」
                        Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].SetBinding
                        (
                            System.Windows.Controls.TextBox.TextProperty,
                            new System.Windows.Data.Binding()
                            {
                                Source = ResourceService.Current,
                                Mode = System.Windows.Data.BindingMode.OneWay,
                                Path = new PropertyPath("Resources.UI24_0014_1")
                            }
                        );
                    }
                    else
                    {
                        //「CWU_si」
                        Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].SetBinding
                        (
                            System.Windows.Controls.TextBox.TextProperty,
                            new System.Windows.Data.Binding()
                            {
                                Source = ResourceService.Current,
                                Mode = System.Windows.Data.BindingMode.OneWay,
                                Path = new PropertyPath("Resources.UI24_0014_2")
                            }
                        );
                    }
                }
                else
                {
                    // Every other row, and HP outside NA, binds to the resource named in its order
                    // entry.
                    Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].SetBinding
                    (
                        System.Windows.Controls.TextBox.TextProperty,
                        new System.Windows.Data.Binding()
                        {
                            Source = ResourceService.Current,
                            Mode = System.Windows.Data.BindingMode.OneWay,
                            Path = new PropertyPath("Resources." + data._Resource)
                        }
                    );
                }

                // Hooked after SetBinding, so the initial binding value is read directly into Item
                // below rather than through this handler.
                Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].TextChanged
                    += new System.Windows.Controls.TextChangedEventHandler(TextChanged);
                // GetProperty finds the public property of that name on OutDoorUnitClass. A
                // missing name gives null, and the GetValue calls below then fail for any valid
                // slot.
                PropertyInfo info = typeof(DataFrames.OutDoorUnitClass).GetProperty(data._DataSource);
                // Header takes slot 1 and Follower1 to Follower4 take slots 2 to 5. Example: if
                // only slots 1 and 2 are valid, Follower2 to Follower4 are empty strings.
                // RowVisible is true when the entry's flag is set or HiddenMode is on.
                Outdoor_Item1.Add
                (
                    new GridColumn_Class()
                    {
                        Item = Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].Text,
                        Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1).IsValid == true) ?
                                info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1)).ToString() : "",
                        Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2).IsValid == true) ?
                                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2)).ToString() : "",
                        Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3).IsValid == true) ?
                                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3)).ToString() : "",
                        Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4).IsValid == true) ?
                                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4)).ToString() : "",
                        Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5).IsValid == true) ?
                                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5)).ToString() : "",
                        RowVisible = (data._RowVisible || m_cmnInfo.HiddenMode) ? true : false
                    }
                );
            }
            // ItemsSource is assigned after every row is added; rows added later would still
            // appear, because the collection is observable.
            DataGrid_Outdoor1.ItemsSource = Outdoor_Item1;

            //列ラベルを設定していく
            int Index = 0;
            // A blank header at index 0 keeps the Outdoor_ColumnHeader indexes equal to the grid
            // column indexes, which the TextChanged loop relies on.
            Outdoor_ColumnHeader.Add(new TextBox() { Text = "" });
            // Column 0 is the label column, and it takes the empty text.
            DataGrid_Outdoor1.Columns[Index].Header = Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].Text;
            // The label column is twice as wide as a value column: 2 × 72 = 144.
            DataGrid_Outdoor1.Columns[Index].Width = ColumnWidth * 2;
            Index++;
            // The five headers fill columns 1 to 5, in the order given by
            // Outdoor_ColumnHeaderOrder.
            foreach (var data in Outdoor_ColumnHeaderOrder)
            {
                Outdoor_ColumnHeader.Add(new TextBox());
                Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].SetBinding
                (
                    System.Windows.Controls.TextBox.TextProperty,
                    new System.Windows.Data.Binding()
                    {
                        Source = ResourceService.Current,
                        Mode = System.Windows.Data.BindingMode.OneWay,
                        Path = new PropertyPath("Resources." + data)
                    }
                );
                Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].TextChanged
                    += new System.Windows.Controls.TextChangedEventHandler(TextChanged);
                // Only the current text is copied here; later language changes reach the header
                // through TextChanged.
                DataGrid_Outdoor1.Columns[Index].Header = Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].Text;
                DataGrid_Outdoor1.Columns[Index].Width = ColumnWidth;
                Index++;
            }
            // After the loop Index is 6, so the column after the five slot columns is hidden.
            DataGrid_Outdoor1.Columns[Index].Visibility = Visibility.Hidden;

            //1つ目のグリッドのスクロールを2つ目のグリッドに反映する
            ((VisualTreeHelper.GetChild(DataGrid_Outdoor1, 0)
                as Decorator).Child as ScrollViewer).ScrollChanged
                    += new ScrollChangedEventHandler(Outdoor_ScrollChanged1);
        }

        //「1つ目のデータグリッド」のスクロール位置合わせ
        private void Outdoor_ScrollChanged1(object sender, ScrollChangedEventArgs e)
        {
            // Reaches DataGrid_Outdoor2's ScrollViewer by assuming its first visual child is a
            // Decorator that wraps a ScrollViewer, and copies only the horizontal offset. The two
            // grids mirror each other, and mirroring back to the same offset makes no further
            // offset change.
            ScrollViewer target_2 = (VisualTreeHelper.GetChild(DataGrid_Outdoor2, 0)
                    as Decorator).Child as ScrollViewer;
            // Vertical scrolling is not synchronized; each grid keeps its own.
            var offset = e.HorizontalOffset;
            // The same offset can be applied because both grids have the same column widths.
            target_2.ScrollToHorizontalOffset(offset);
        }

        /// <summary>
        /// Builds the second outdoor grid like the first, without the HP special case. It reads
        /// unit data through ID_Outdoor and copies column headers from DataGrid_Outdoor1, so it
        /// expects the first grid to have loaded already. It then ties its column widths to the
        /// first grid, hooks scroll mirroring back to the first grid, and hides its last column.
        /// </summary>
        private void DataGrid_Outdoor2_Loaded(object sender, RoutedEventArgs e)
        {
            //Outdoorグリッドの内容をセットする
            foreach (var data in Outdoor_Item2Order)
            {
                // An off-screen binding target for the row label, as in the first grid.
                Outdoor_ItemName2.Add(new System.Windows.Controls.TextBox());
                // No entry in Outdoor_Item2Order needs a region-specific label, so every row binds
                // to its own resource.
                Outdoor_ItemName2[Outdoor_ItemName2.Count - 1].SetBinding
                (
                    System.Windows.Controls.TextBox.TextProperty,
                    new System.Windows.Data.Binding()
                    {
                        Source = ResourceService.Current,
                        Mode = System.Windows.Data.BindingMode.OneWay,
                        Path = new PropertyPath("Resources." + data._Resource)
                    }
                );
                // A language change refreshes all labels and headers together through TextChanged.
                Outdoor_ItemName2[Outdoor_ItemName2.Count - 1].TextChanged
                    += new System.Windows.Controls.TextChangedEventHandler(TextChanged);
                // Every name in Outdoor_Item2Order must be a property of OutDoorUnitClass, for the
                // same reason as in the first grid.
                PropertyInfo info = typeof(DataFrames.OutDoorUnitClass).GetProperty(data._DataSource);
                // Slot mapping and RowVisible follow the same rules as the first grid: slot 1 goes
                // to Header, slots 2 to 5 go to Follower1 to Follower4, and an invalid slot gives
                // an empty string.
                Outdoor_Item2.Add
                (
                    new GridColumn_Class()
                    {
                        Item = Outdoor_ItemName2[Outdoor_ItemName2.Count - 1].Text,
                        Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1).IsValid == true) ?
                                info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1)).ToString() : "",
                        Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2).IsValid == true) ?
                                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2)).ToString() : "",
                        Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3).IsValid == true) ?
                                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3)).ToString() : "",
                        Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4).IsValid == true) ?
                                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4)).ToString() : "",
                        Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5).IsValid == true) ?
                                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5)).ToString() : "",
                        RowVisible = (data._RowVisible || m_cmnInfo.HiddenMode) ? true : false
                    }
                );
            }
            // This grid binds to its own collection, so its rows refresh independently of the
            // first grid.
            DataGrid_Outdoor2.ItemsSource = Outdoor_Item2;

            //2つ目のグリッドのヘッダーは1つ目に合わせる
            for ( int i = 0; (i < DataGrid_Outdoor1.Columns.Count) && (i < DataGrid_Outdoor2.Columns.Count); i++ )
            {
                // The loop stops at the shorter column count. Copying the headers keeps them
                // correct if this grid's own headers become visible through
                // DataGrid_Outdoor1_SizeChanged.
                DataGrid_Outdoor2.Columns[i].Header = DataGrid_Outdoor1.Columns[i].Header;
            }

            // Passes this grid and DataGrid_Outdoor1 to the same helper that the
            // control-information grids use against their header grid.
            DataGridWidth.BindDataGridColumnsWidth(DataGrid_Outdoor2, DataGrid_Outdoor1);

            //2つ目のグリッドのスクロールを1つ目のグリッドに反映する
            ((VisualTreeHelper.GetChild(DataGrid_Outdoor2, 0)
                as Decorator).Child as ScrollViewer).ScrollChanged
                    += new ScrollChangedEventHandler(Outdoor_ScrollChanged2);

            // Hides this grid's last column, matching the hidden seventh column of the first grid.
            DataGrid_Outdoor2.Columns[DataGrid_Outdoor2.Columns.Count - 1].Visibility = Visibility.Hidden;
        }

        //「2つ目のデータグリッド」のスクロール位置合わせ
        private void Outdoor_ScrollChanged2(object sender, ScrollChangedEventArgs e)
        {
            // Mirror of Outdoor_ScrollChanged1: copies this grid's horizontal offset to
            // DataGrid_Outdoor1's inner ScrollViewer, found by the same Decorator assumption.
            ScrollViewer target_1 = (VisualTreeHelper.GetChild(DataGrid_Outdoor1, 0)
                    as Decorator).Child as ScrollViewer;
            // Only the horizontal position is shared between the grids.
            var offset = e.HorizontalOffset;
            // Applying an offset the first grid already has produces no further scroll change.
            target_1.ScrollToHorizontalOffset(offset);
        }

        /// <summary>
        /// When the first grid has no height, the second grid shows its own column headers, because
        /// the headers above it are gone. Otherwise it hides them, so that only one header row
        /// shows.
        /// </summary>
        private void DataGrid_Outdoor1_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A height of zero or less is treated as the grid being collapsed.
            if (DataGrid_Outdoor1.ActualHeight <= 0.0)
            {
                // Shows column headers only, with no row headers.
                DataGrid_Outdoor2.HeadersVisibility = System.Windows.Controls.DataGridHeadersVisibility.Column;
            }
            else
            {
                // Hides both column and row headers on the second grid.
                DataGrid_Outdoor2.HeadersVisibility = System.Windows.Controls.DataGridHeadersVisibility.None;
            }
        }

        /// <summary>
        /// The first grid shows its horizontal scrollbar only while the second grid has no height.
        /// Otherwise the bar is hidden, and scrolling the second grid moves the first through
        /// Outdoor_ScrollChanged2.
        /// </summary>
        private void DataGrid_Outdoor2_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Same collapse test as in DataGrid_Outdoor1_SizeChanged, applied to the second grid.
            if (DataGrid_Outdoor2.ActualHeight <= 0.0)
            {
                // Auto shows the bar only when the columns overflow.
                DataGrid_Outdoor1.HorizontalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto;
            }
            else
            {
                // Hidden keeps the scrolling ability but hides the bar.
                DataGrid_Outdoor1.HorizontalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Hidden;
            }
        }

        /// <summary>
        /// Builds the control-information area. The first loop fills, per category, a name TextBox,
        /// the label TextBoxes and the row collection. The second loop creates a Label and a
        /// read-only DataGrid for each category and appends both to Grid_Stack. Finally it narrows
        /// the header grid's value columns.
        /// </summary>
        private void DataGrid_ControlInfo_Header_Loaded(object sender, RoutedEventArgs e)
        {
            //現在の室外機No(アドレス)を取得する
            ID_ControlInfo = m_cmnInfo._SystemConfigPage.SelectedId;
            //RedundantProccontrol情報グリッドの内容をセットする
            foreach (var control_data in ControlInfo_ItemOrder)
            {
                // One name TextBox is added per category, before that category's rows, so index i
                // matches the category index.
                ControlInfoTextBox.Add(new TextBox() { });
                // The category name is bound now; the Label that shows it is created in the second
                // loop.
                ControlInfoTextBox[ControlInfoTextBox.Count - 1].SetBinding
                (
                    System.Windows.Controls.TextBox.TextProperty,
                    new System.Windows.Data.Binding()
                    {
                        Source = ResourceService.Current,
                        Mode = System.Windows.Data.BindingMode.OneWay,
                        Path = new PropertyPath("Resources." + control_data._CategoryNameResource)
                    }
                );

                // The inner list and the collection are added before any items, so Count - 1 is
                // this category's index for the whole inner loop.
                ControlInfo_ItemName.Add(new List<TextBox>());
                // One row collection per category; it becomes the ItemsSource of that category's
                // grid.
                ControlInfo_Item.Add(new ObservableCollection<GridColumn_Class>());

                // Items are processed in their declared order, which is also their row order in
                // the grid.
                foreach (var data in control_data._ControlInfo_Item)
                {
                    // Category index, for example 6 for the category that holds InTotalHP.
                    int ControlInfoIndex = ControlInfo_ItemName.Count - 1;
                    // An off-screen binding target for this row's label.
                    ControlInfo_ItemName[ControlInfoIndex].Add(new System.Windows.Controls.TextBox());
                    // Recorded for every region, so that UpdateOutdoorItems can rebind the label
                    // later: category 6, row 0.
                    if (data._DataSource == "InTotalHP")
                    {
                        TotalHPValue_index1 = ControlInfoIndex;
                        TotalHPValue_index2 = ControlInfo_ItemName[ControlInfoIndex].Count - 1;
                    }
                    // In NA the total-capacity label binds to a unit-specific key, as the HP row
                    // does in the first outdoor grid.
                    if ((data._DataSource == "InTotalHP") && (m_cmnInfo.Region == "NA"))
                    {
                        //NA地域の場合は、「RT」「kBTU」を付加するので、名称だけ共通部品との紐づけを外しておく
                        //言語が変更された際に、RT/kBTUが共通部品名で置き換わってしまうため
                        TotalHPValue_index1 = ControlInfoIndex;
                        // The same values that the check just above has already set.
                        TotalHPValue_index2 = ControlInfo_ItemName[ControlInfoIndex].Count - 1;
                        // _1 is used for Ton and _2 for any other capacity unit.
                        if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
                        {
                            //「CWU_metric」
                            ControlInfo_ItemName[ControlInfoIndex][ControlInfo_ItemName[ControlInfoIndex].Count - 1].SetBinding
                            (
                                System.Windows.Controls.TextBox.TextProperty,
                                new System.Windows.Data.Binding()
                                {
                                    Source = ResourceService.Current,
                                    Mode = System.Windows.Data.BindingMode.OneWay,
                                    Path = new PropertyPath("Resources.UI24_0125_1")
                                }
                            );
                        }
                        else
                        {
                            //「CWU_si」
                            ControlInfo_ItemName[ControlInfoIndex][ControlInfo_ItemName[ControlInfoIndex].Count - 1].SetBinding
                            (
                                System.Windows.Controls.TextBox.TextProperty,
                                new System.Windows.Data.Binding()
                                {
                                    Source = ResourceService.Current,
                                    Mode = System.Windows.Data.BindingMode.OneWay,
                                    Path = new PropertyPath("Resources.UI24_0125_2")
                                }
                            );
                        }
                    }
                    else
                    {
                        // All other rows bind to the resource named in their entry.
                        ControlInfo_ItemName[ControlInfoIndex][ControlInfo_ItemName[ControlInfoIndex].Count - 1].SetBinding
                        (
                            System.Windows.Controls.TextBox.TextProperty,
                            new System.Windows.Data.Binding()
                            {
                                Source = ResourceService.Current,
                                Mode = System.Windows.Data.BindingMode.OneWay,
                                Path = new PropertyPath("Resources." + data._Resource)
                            }
                        );
                    }
                    // Item below is read directly from the current Text; this hook carries later
                    // language changes.
                    ControlInfo_ItemName[ControlInfoIndex][ControlInfo_ItemName[ControlInfoIndex].Count - 1].TextChanged
                        += new System.Windows.Controls.TextChangedEventHandler(TextChanged);
                    // For a name that is not a property of OutDoorUnitClass, info is null.
                    PropertyInfo info = typeof(DataFrames.OutDoorUnitClass).GetProperty(data._DataSource);
                    // The fallback lookup, used only by HeaderOnly rows whose name is not on
                    // OutDoorUnitClass.
                    PropertyInfo info2 = typeof(UnitStatusClass).GetProperty(data._DataSource);
                    // HeaderOnly rows fill the Header column only; their four follower columns are
                    // always empty.
                    if (data._HeaderOnly == true)
                    {
                        // A null info means the value is read from the UnitDataSet entry itself
                        // through UnitStatusClass, with no IsValid check on any slot.
                        if (info == null)
                        {
                            //UnitStatusClass
                            ControlInfo_Item[ControlInfoIndex].Add
                            (
                                new GridColumn_Class()
                                {
                                    Item = ControlInfo_ItemName[ControlInfoIndex][ControlInfo_ItemName[ControlInfoIndex].Count - 1].Text,
                                    Header = info2.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor]).ToString(),
                                    Follower1 = "",
                                    Follower2 = "",
                                    Follower3 = "",
                                    Follower4 = "",
                                    RowVisible = (data._RowVisible || m_cmnInfo.HiddenMode) ? true : false
                                }
                            );
                        }
                        else
                        {
                            // The HeaderOnly value comes from slot 1 of OutDoorUnitClass, and is
                            // an empty string when slot 1 is not valid.
                            ControlInfo_Item[ControlInfoIndex].Add
                            (
                                new GridColumn_Class()
                                {
                                    Item = ControlInfo_ItemName[ControlInfoIndex][ControlInfo_ItemName[ControlInfoIndex].Count - 1].Text,
                                    Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1).IsValid == true) ?
                                        info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1)).ToString() : "",
                                    Follower1 = "",
                                    Follower2 = "",
                                    Follower3 = "",
                                    Follower4 = "",
                                    RowVisible = (data._RowVisible || m_cmnInfo.HiddenMode) ? true : false
                                }
                            );
                        }
                    }
                    else
                    {
                        // Full rows use the same five-slot mapping as the outdoor grids, so these
                        // names must exist on OutDoorUnitClass.
                        ControlInfo_Item[ControlInfoIndex].Add
                        (
                            new GridColumn_Class()
                            {
                                Item = ControlInfo_ItemName[ControlInfoIndex][ControlInfo_ItemName[ControlInfoIndex].Count - 1].Text,
                                Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1).IsValid == true) ?
                                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1)).ToString() : "",
                                Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2).IsValid == true) ?
                                            info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2)).ToString() : "",
                                Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3).IsValid == true) ?
                                            info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3)).ToString() : "",
                                Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4).IsValid == true) ?
                                            info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4)).ToString() : "",
                                Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5).IsValid == true) ?
                                            info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5)).ToString() : "",
                                RowVisible = (data._RowVisible || m_cmnInfo.HiddenMode) ? true : false
                            }
                        );
                    }
                }
            }

            //列ラベルを設定していく
            for (int i = 0; i < ControlInfo_ItemName.Count; i++)
            {
                // Hooked after the binding, so the Label below takes the current Text directly.
                ControlInfoTextBox[i].TextChanged
                    += new System.Windows.Controls.TextChangedEventHandler(TextChanged);

                // The label uses the current category text, sits left-aligned on a light gray
                // background, and gets 2 units of left padding.
                ControlInfo_Label.Add(new Label()
                {
                    Content = ControlInfoTextBox[i].Text,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    VerticalAlignment = System.Windows.VerticalAlignment.Center,
                    Padding = new Thickness(2, 0, 0, 0),
                    Background = Brushes.LightGray
                });

                // Each row-label TextBox of this category is hooked to TextChanged here as well.
                for (int j = 0; j < ControlInfo_ItemName[i].Count; j++)
                {
                    ControlInfo_ItemName[i][j].TextChanged
                        += new System.Windows.Controls.TextChangedEventHandler(TextChanged);
                }

                // A read-only grid with no headers and no scrollbars. Its column layout is set
                // later by ControlInfo_DataGrid_Loaded. The row style is looked up by the key
                // "RowVisible", and FindResource throws if that key is missing.
                ControlInfo_DataGrid.Add(new System.Windows.Controls.DataGrid()
                {
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    VerticalAlignment = System.Windows.VerticalAlignment.Top,
                    CanUserAddRows = false,
                    CanUserSortColumns = false,
                    CanUserReorderColumns = false,
                    IsReadOnly = true,
                    HeadersVisibility = System.Windows.Controls.DataGridHeadersVisibility.None,
                    VerticalScrollBarVisibility = ScrollBarVisibility.Hidden,
                    HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden,
                    RowStyle = FindResource("RowVisible") as Style
                });

                // Column alignment has to wait for Loaded, when the grid's columns exist and have
                // actual widths.
                ControlInfo_DataGrid[i].Loaded += new RoutedEventHandler(ControlInfo_DataGrid_Loaded);
                // The collection at index i was filled in the first loop, so the grid shows its
                // rows as soon as it loads.
                ControlInfo_DataGrid[i].ItemsSource = ControlInfo_Item[i];

                //コントロール領域
                if ((2 == i) && (m_cmnInfo.HiddenMode == false))
                {
                    //ラベル「コントロール領域」のみ、非表示状態にする
                    ControlInfo_Label[i].Visibility = System.Windows.Visibility.Hidden;
                }

                // Appended as a label-then-grid pair, so Grid_Stack holds the categories in
                // ControlInfo_ItemOrder order.
                Grid_Stack.Children.Add(ControlInfo_Label[i]);
                // Each grid directly follows its own label in the stack.
                Grid_Stack.Children.Add(ControlInfo_DataGrid[i]);

                //マウスホイールでの上下スクロール
                ControlInfo_DataGrid[i].PreviewMouseWheel
                    += new MouseWheelEventHandler(SystemDataList_OutDoor_PreviewMouseWheel);

            }

            // Starts at 1 so that column 0, the label column, keeps its width;
            // ControlInfo_DataGrid_Loaded later widens it to fit.
            for (int i = 1; i < DataGrid_ControlInfo_Header.Columns.Count; i++)
            {
                //上部データグリッドのRowHeader以外（＝項目データ）の幅を小さくしておく（下部のデータグリッドを表示するため）
                DataGrid_ControlInfo_Header.Columns[i].Width = CtrlColumnWidth;
            }
        }

        //各データグリッドのマウスホイールを親のStackPanelに転送してスクロールさせる
        private void SystemDataList_OutDoor_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Builds a new MouseWheel event with the original device, timestamp, delta and source,
            // and raises it on Grid_Stack. This lets Grid_Stack and its ancestors handle the wheel
            // instead of the small grid under the pointer.
            MouseWheelEventArgs args = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
            {
                RoutedEvent = UIElement.MouseWheelEvent,
                Source = e.Source
            };
            // Raised on Grid_Stack, so it bubbles from there rather than from the inner grid.
            this.Grid_Stack.RaiseEvent(args);
            // Marking the preview as handled stops the inner grid from also acting on the wheel.
            e.Handled = true;
        }

        /// <summary>
        /// Runs once per code-built grid. It widens the header grid's column 0 so that it is never
        /// narrower than any grid's label column; this only ever grows. It then ties this grid's
        /// column widths to the header grid and copies the column visibility of DataGrid_Outdoor1.
        /// </summary>
        private void ControlInfo_DataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            // The sender is the code-built category grid that has just loaded.
            DataGrid dtgCurrent = (DataGrid)sender;

            //RowHeader以外の項目が入ってるデータグリッドは、ヘッダー部分のRowHeader列の幅を合わせる
            if (DataGrid_ControlInfo_Header.Columns[0].ActualWidth <
                dtgCurrent.Columns[0].ActualWidth)
            {
                // Example: header column 0 is 120 and this grid's column 0 is 150, so the header
                // becomes 150; a later grid with 130 leaves it at 150.
                DataGrid_ControlInfo_Header.Columns[0].Width =
                    dtgCurrent.Columns[0].ActualWidth;
            }

            //ヘッダー部分のColumnsに、各データグリッドのColumnsを合わせてセットする
            DataGridWidth.BindDataGridColumnsWidth(dtgCurrent, DataGrid_ControlInfo_Header);

            //Outdoor列ヘッダーの表示列状況をあわせる
            for (int i = 0; i < DataGrid_Outdoor1.Columns.Count; i++)
            {
                // Column i here takes the visibility of column i in DataGrid_Outdoor1, so the
                // hidden seventh column there hides the same position here. This grid needs at
                // least as many columns as that grid.
                dtgCurrent.Columns[i].Visibility = DataGrid_Outdoor1.Columns[i].Visibility;
            }

            //制御情報領域の表示列をあわせる
            for (int a = 1; a < (DataGrid_ControlInfo_Header.Columns.Count - 1); a++)
            {
                // Covers every header column except column 0 and the last one, and makes each of
                // them visible.
                DataGrid_ControlInfo_Header.Columns[a].Visibility = System.Windows.Visibility.Visible;
                // Walks every category grid created so far, including ones that have not loaded
                // yet.
                for (int i = 0; (i < ControlInfo_DataGrid.Count)
                                    && (i < ControlInfo_Label.Count); i++)
                {
                    // Copies the header grid's visibility, which is Visible at this point, into
                    // column a of each category grid.
                    ControlInfo_DataGrid[i].Columns[a].Visibility =
                        DataGrid_ControlInfo_Header.Columns[a].Visibility;
                }
            }
        }

        /// <summary>
        /// The handler is attached only after load, when the named ScrollViewer exists.
        /// </summary>
        private void ScrollViewer_ControlInfo1_Loaded(object sender, RoutedEventArgs e)
        {
            // Pairs with ControlInfo_ScrollChanged1, which copies this viewer's offset to
            // ScrollViewer_ControlInfo2.
            ScrollViewer_ControlInfo1.ScrollChanged
                += new ScrollChangedEventHandler(ControlInfo_ScrollChanged1);
        }

        /// <summary>
        /// Attached after load, for the same reason as the first viewer.
        /// </summary>
        private void ScrollViewer_ControlInfo2_Loaded(object sender, RoutedEventArgs e)
        {
            // Pairs with ControlInfo_ScrollChanged2, which copies this viewer's offset to
            // ScrollViewer_ControlInfo1.
            ScrollViewer_ControlInfo2.ScrollChanged
                += new ScrollChangedEventHandler(ControlInfo_ScrollChanged2);
        }

        //ControlInfo1のスクロールにControlInfo2を合わせる
        private void ControlInfo_ScrollChanged1(object sender, ScrollChangedEventArgs e)
        {
            //循環させないように、先にイベント無効化しておく
            ScrollViewer_ControlInfo1.ScrollChanged -= new ScrollChangedEventHandler(ControlInfo_ScrollChanged1);
            // Both handlers are removed, not only the other viewer's. Removing with a new delegate
            // works because delegates compare equal when their target and method match.
            ScrollViewer_ControlInfo2.ScrollChanged -= new ScrollChangedEventHandler(ControlInfo_ScrollChanged2);
            // Only the horizontal position is passed on.
            var offset = e.HorizontalOffset;
            // Moves the second viewer to the first viewer's horizontal offset while neither
            // handler is attached.
            ScrollViewer_ControlInfo2.ScrollToHorizontalOffset(offset);

            // Reattached in the same order they were removed, so each viewer again has exactly one
            // handler.
            ScrollViewer_ControlInfo1.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged1);
            // After this, scrolling either viewer again drives the other.
            ScrollViewer_ControlInfo2.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged2);
        }

        //ControlInfo2のスクロールにControlInfo1を合わせる
        private void ControlInfo_ScrollChanged2(object sender, ScrollChangedEventArgs e)
        {
            //循環させないように、先にイベント無効化しておく
            ScrollViewer_ControlInfo1.ScrollChanged -= new ScrollChangedEventHandler(ControlInfo_ScrollChanged1);
            // Same detach-both pattern as ControlInfo_ScrollChanged1, in the opposite direction.
            ScrollViewer_ControlInfo2.ScrollChanged -= new ScrollChangedEventHandler(ControlInfo_ScrollChanged2);
            // Only the horizontal position is passed on.
            var offset = e.HorizontalOffset;
            // Moves the first viewer to the second viewer's horizontal offset while neither
            // handler is attached.
            ScrollViewer_ControlInfo1.ScrollToHorizontalOffset(offset);

            // Restores the handler on the first viewer.
            ScrollViewer_ControlInfo1.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged1);
            // Restores the handler on the second viewer.
            ScrollViewer_ControlInfo2.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged2);
        }

        /// <summary>
        /// Any single label change resyncs everything: all row Item values in both outdoor grids,
        /// every category label with its rows, and the column headers of both outdoor grids. It
        /// works by matching indexes between each TextBox list and its row collection.
        /// </summary>
        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            // Outdoor_ItemName1[i] and Outdoor_Item1[i] describe the same row, because both were
            // filled in one loop.
            for (int i = 0; i < Outdoor_ItemName1.Count; i++)
            {
                Outdoor_Item1[i].Item = Outdoor_ItemName1[i].Text;
            }
            // The same index pairing as above, applied to the second outdoor grid.
            for (int i = 0; i < Outdoor_ItemName2.Count; i++)
            {
                Outdoor_Item2[i].Item = Outdoor_ItemName2[i].Text;
            }
            // The loop is bounded by both list counts; index i also addresses ControlInfo_Label
            // and ControlInfo_Item.
            for (int i = 0; (i < ControlInfo_ItemName.Count) && (i < ControlInfoTextBox.Count); i++)
            {
                // The category label shows the current text of its hidden name TextBox.
                ControlInfo_Label[i].Content = ControlInfoTextBox[i].Text;

                // Row j of category i is paired with label TextBox j of the same category.
                for (int j = 0; j < ControlInfo_ItemName[i].Count; j++)
                {
                    ControlInfo_Item[i][j].Item = ControlInfo_ItemName[i][j].Text;
                }
            }

            // Header index 0 is the blank label column, so columns 0 to 5 of both grids get the
            // header texts. DataGrid_Outdoor2 needs at least six columns.
            for (int i = 0; i < Outdoor_ColumnHeader.Count; i++)
            {
                // Column headers of the first outdoor grid.
                DataGrid_Outdoor1.Columns[i].Header = Outdoor_ColumnHeader[i].Text;
                // The second grid gets the same headers, ready in case it shows its own header
                // row.
                DataGrid_Outdoor2.Columns[i].Header = Outdoor_ColumnHeader[i].Text;
            }
        }

        /// <summary>
        /// One-shot gate that is true while a refresh is due on the next mouse enter. Both grid
        /// areas share it. Example: leaving the outdoor area sets it true, so entering the control
        /// area refreshes again.
        /// </summary>
        bool f_OutdoorGrid = true;
        /// <summary>
        /// Refreshes the values once when the pointer enters the outdoor grid area, then closes the
        /// gate.
        /// </summary>
        private void Grid_Outdoor_MouseEnter(object sender, MouseEventArgs e)
        {
            if (f_OutdoorGrid)
            {
                // Refreshes before the flag is cleared; an exception here leaves the flag true, so
                // the next enter tries again.
                UpdateOutdoorItems();
                // Further enters do nothing until a leave reopens the gate.
                f_OutdoorGrid = false;
            }
        }
        /// <summary>
        /// Leaving the outdoor area reopens the gate for the next enter of either area.
        /// </summary>
        private void Grid_Outdoor_MouseLeave(object sender, MouseEventArgs e)
        {
            f_OutdoorGrid = true;
        }
        /// <summary>
        /// Same one-shot refresh for the control-information area, using the shared gate.
        /// </summary>
        private void Grod_ControlInfo_MouseEnter(object sender, MouseEventArgs e)
        {
            if (f_OutdoorGrid)
            {
                // The same full refresh, which covers the outdoor grids as well as the
                // control-information rows.
                UpdateOutdoorItems();
                f_OutdoorGrid = false;
            }
        }
        /// <summary>
        /// Leaving the control area reopens the shared gate.
        /// </summary>
        private void Grod_ControlInfo_MouseLeave(object sender, MouseEventArgs e)
        {
            f_OutdoorGrid = true;
        }

        /// <summary>
        /// 各機能コントロールのラベルの幅をヘッダー部分の長さに合わせる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_ControlInfo_Header_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Labels added after the last size change keep their default width until the header
            // grid resizes again.
            for (int i = 0; i < ControlInfo_Label.Count; i++)
            {
                // Null entries are skipped.
                if (ControlInfo_Label[i] != null)
                {
                    // Every label spans the full header grid width, so the gray band lines up with
                    // the grids below it.
                    ControlInfo_Label[i].Width = DataGrid_ControlInfo_Header.ActualWidth;
                }
            }
        }

        /// <summary>
        /// Rewrites Header, the followers and RowVisible of every existing row in place, using the
        /// currently selected unit and the same reflection rules as the Loaded handlers; no rows
        /// are added or removed. The row collections must already hold one row per order entry, or
        /// the indexers throw. It then rebinds the HP and InTotalHP labels for the current region
        /// and unit.
        /// </summary>
        public void UpdateOutdoorItems()
        {
            // Reads the current selection into a local variable; the field ID_Outdoor keeps the id
            // captured when the window loaded.
            int ID_Oudoor = m_cmnInfo._SystemConfigPage.SelectedId;

            //Outdoorグリッドの内容をセットする
            int Outdoor_ItemsIndex = 0;
            // Walks the order table in the same sequence as DataGrid_Outdoor1_Loaded, so the
            // running index lands on the matching row.
            foreach (var data in Outdoor_Item1Order)
            {
                // Looked up by name for each row, as in the Loaded handler.
                PropertyInfo info = typeof(DataFrames.OutDoorUnitClass).GetProperty(data._DataSource);
                // Slot 1 goes to Header and is an empty string when slot 1 is not valid; slots 2
                // to 5 fill the followers in the lines below.
                Outdoor_Item1[Outdoor_ItemsIndex].Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(1).IsValid == true) ?
                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(1)).ToString() : "";
                Outdoor_Item1[Outdoor_ItemsIndex].Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(2).IsValid == true) ?
                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(2)).ToString() : "";
                Outdoor_Item1[Outdoor_ItemsIndex].Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(3).IsValid == true) ?
                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(3)).ToString() : "";
                Outdoor_Item1[Outdoor_ItemsIndex].Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(4).IsValid == true) ?
                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(4)).ToString() : "";
                Outdoor_Item1[Outdoor_ItemsIndex].Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(5).IsValid == true) ?
                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(5)).ToString() : "";
                // RowVisible is recomputed, so switching HiddenMode takes effect at the next
                // refresh.
                Outdoor_Item1[Outdoor_ItemsIndex].RowVisible = (data._RowVisible || m_cmnInfo.HiddenMode) ? true : false;
                // The index is advanced by hand, because foreach gives no position.
                Outdoor_ItemsIndex++;
            }

            // Reset before the second table, because its rows start at 0 in Outdoor_Item2.
            Outdoor_ItemsIndex = 0;
            // Same in-place update for the second grid's rows.
            foreach (var data in Outdoor_Item2Order)
            {
                // Each name must be a property of OutDoorUnitClass.
                PropertyInfo info = typeof(DataFrames.OutDoorUnitClass).GetProperty(data._DataSource);
                // Slot 1 goes to Header; the following lines map slots 2 to 5 to the followers.
                Outdoor_Item2[Outdoor_ItemsIndex].Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(1).IsValid == true) ?
                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(1)).ToString() : "";
                Outdoor_Item2[Outdoor_ItemsIndex].Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(2).IsValid == true) ?
                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(2)).ToString() : "";
                Outdoor_Item2[Outdoor_ItemsIndex].Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(3).IsValid == true) ?
                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(3)).ToString() : "";
                Outdoor_Item2[Outdoor_ItemsIndex].Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(4).IsValid == true) ?
                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(4)).ToString() : "";
                Outdoor_Item2[Outdoor_ItemsIndex].Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(5).IsValid == true) ?
                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(5)).ToString() : "";
                // The same rule as the first grid: the entry flag or HiddenMode.
                Outdoor_Item2[Outdoor_ItemsIndex].RowVisible = (data._RowVisible || m_cmnInfo.HiddenMode) ? true : false;
                // Moves to the next row of Outdoor_Item2.
                Outdoor_ItemsIndex++;
            }

            //Control情報
            int ControlInfo_Index = 0;
            // Row index within the current category, reset after each category.
            int ControlInfo_Item_Index = 0;
            // Category order matches the order in which ControlInfo_Item was built.
            foreach (var controldata in ControlInfo_ItemOrder)
            {
                // Row order within a category matches the build order.
                foreach (var data in controldata._ControlInfo_Item)
                {
                    // Null means the name is not a property of OutDoorUnitClass.
                    PropertyInfo info = typeof(OutDoorUnitClass).GetProperty(data._DataSource);
                    // Used only for HeaderOnly rows whose name is not on OutDoorUnitClass.
                    PropertyInfo info2 = typeof(UnitStatusClass).GetProperty(data._DataSource);
                    // The same split as the Loaded handler: HeaderOnly rows refresh only Header
                    // and blank the followers.
                    if (data._HeaderOnly == true)
                    {
                        //info がnullの場合は、別セットにあるPropertyなので、そちらから取得する
                        if (info == null)
                        {
                            //info2 → UnitStatusClass
                            ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].Header =
                                info2.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor]).ToString();
                            // The followers of a HeaderOnly row are kept blank on every refresh.
                            ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].Follower1 = "";
                            ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].Follower2 = "";
                            ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].Follower3 = "";
                            ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].Follower4 = "";
                            ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].RowVisible =
                                (data._RowVisible || m_cmnInfo.HiddenMode) ? true : false;
                        }
                        else
                        {
                            // A HeaderOnly value from OutDoorUnitClass, empty when slot 1 is not
                            // valid.
                            ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].Header =
                                (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(1).IsValid == true) ?
                                    info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(1)).ToString() : "";
                            // The followers of a HeaderOnly row stay blank.
                            ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].Follower1 = "";
                            ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].Follower2 = "";
                            ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].Follower3 = "";
                            ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].Follower4 = "";
                            ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].RowVisible =
                                (data._RowVisible || m_cmnInfo.HiddenMode) ? true : false;
                        }
                    }
                    else
                    {
                        // Full rows refresh all five slots by the same slot-to-column mapping.
                        ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].Header =
                            (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(1).IsValid == true) ?
                                info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(1)).ToString() : "";
                        // Slot 2 goes to Follower1.
                        ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].Follower1 =
                            (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(2).IsValid == true) ?
                                info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(2)).ToString() : "";
                        // Slot 3 goes to Follower2.
                        ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].Follower2 =
                            (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(3).IsValid == true) ?
                                info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(3)).ToString() : "";
                        // Slot 4 goes to Follower3.
                        ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].Follower3 =
                            (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(4).IsValid == true) ?
                                info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(4)).ToString() : "";
                        // Slot 5 goes to Follower4.
                        ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].Follower4 =
                            (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(5).IsValid == true) ?
                                info.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Oudoor].OutDoorData_get(5)).ToString() : "";
                        // The entry flag or HiddenMode.
                        ControlInfo_Item[ControlInfo_Index][ControlInfo_Item_Index].RowVisible =
                            (data._RowVisible || m_cmnInfo.HiddenMode) ? true : false;
                    }
                    // Moves to the next row within this category.
                    ControlInfo_Item_Index++;
                }
                // Moves to the next category's collection.
                ControlInfo_Index++;
                // The row index restarts at 0 for each category.
                ControlInfo_Item_Index = 0;
            }

            // Resourceが呼び出された際は、Propertyと紐づけがされていても、Window表示時点に決まった値しか取得できない。
            // そのため、画面表示時にNA地域である場合は、該当する値を再度取得し、紐づけを再構築する
            if (Outdoor_ItemName1.Count > HPValue_index)
            {
                // The HP label is rebound on every refresh, so a region or unit setting changed
                // after load is picked up here.
                if (m_cmnInfo.Region == "NA")
                {
                    //「NA」
                    if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
                    {
                        // NA with Ton uses the _1 key.
                        Outdoor_ItemName1[HPValue_index].SetBinding
                        (
                            System.Windows.Controls.TextBox.TextProperty,
                            new System.Windows.Data.Binding()
                            {
                                Source = ResourceService.Current,
                                Mode = System.Windows.Data.BindingMode.OneWay,
                                Path = new PropertyPath("Resources.UI24_0014_1")
                            }
                        );
                    }
                    else
                    {
                        // NA with any other unit uses the _2 key.
                        Outdoor_ItemName1[HPValue_index].SetBinding
                        (
                            System.Windows.Controls.TextBox.TextProperty,
                            new System.Windows.Data.Binding()
                            {
                                Source = ResourceService.Current,
                                Mode = System.Windows.Data.BindingMode.OneWay,
                                Path = new PropertyPath("Resources.UI24_0014_2")
                            }
                        );
                    }
                }
                else
                {
                    // Outside NA the plain key is restored, which undoes an NA binding made at
                    // load time.
                    Outdoor_ItemName1[HPValue_index].SetBinding
                    (
                        System.Windows.Controls.TextBox.TextProperty,
                        new System.Windows.Data.Binding()
                        {
                            Source = ResourceService.Current,
                            Mode = System.Windows.Data.BindingMode.OneWay,
                            Path = new PropertyPath("Resources.UI24_0014")
                        }
                    );
                }
            }
            // Guards both levels of the index, so the call is skipped while the
            // control-information lists are still empty.
            if ((ControlInfo_ItemName.Count > TotalHPValue_index1) && (ControlInfo_ItemName[TotalHPValue_index1].Count > TotalHPValue_index2))
            {
                // The same region and unit choice as for HP, applied to the total-capacity label.
                if (m_cmnInfo.Region == "NA")
                {
                    //「NA」
                    if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
                    {
                        ControlInfo_ItemName[TotalHPValue_index1][TotalHPValue_index2].SetBinding
                        (
                            System.Windows.Controls.TextBox.TextProperty,
                            new System.Windows.Data.Binding()
                            {
                                Source = ResourceService.Current,
                                Mode = System.Windows.Data.BindingMode.OneWay,
                                Path = new PropertyPath("Resources.UI24_0125_1")
                            }
                        );
                    }
                    else
                    {
                        ControlInfo_ItemName[TotalHPValue_index1][TotalHPValue_index2].SetBinding
                        (
                            System.Windows.Controls.TextBox.TextProperty,
                            new System.Windows.Data.Binding()
                            {
                                Source = ResourceService.Current,
                                Mode = System.Windows.Data.BindingMode.OneWay,
                                Path = new PropertyPath("Resources.UI24_0125_2")
                            }
                        );
                    }
                }
                else
                {
                    // Outside NA the plain key is used.
                    ControlInfo_ItemName[TotalHPValue_index1][TotalHPValue_index2].SetBinding
                    (
                        System.Windows.Controls.TextBox.TextProperty,
                        new System.Windows.Data.Binding()
                        {
                            Source = ResourceService.Current,
                            Mode = System.Windows.Data.BindingMode.OneWay,
                            Path = new PropertyPath("Resources.UI24_0125")
                        }
                    );
                }
            }
        }

        #region インターフェース
        /// <summary>
        /// Explicit interface members forward to the Window's own members, so code holding
        /// ISystemDataList_OutDoor drives this window directly.
        /// </summary>
        void ISystemDataList_OutDoor.Show()
        {
            // Calls Window.Show on this instance.
            this.Show();
        }
        /// <summary>
        /// Returns Window.Activate's result unchanged.
        /// </summary>
        bool ISystemDataList_OutDoor.Activate()
        {
            // True when the window became the foreground window.
            return this.Activate();
        }
        /// <summary>
        /// Closing raises Closed, which runs Window_Closed.
        /// </summary>
        void ISystemDataList_OutDoor.Close()
        {
            // Calls Window.Close on this instance.
            this.Close();
        }
        /// <summary>
        /// Gets and sets the Window's Owner directly.
        /// </summary>
        Window ISystemDataList_OutDoor.Owner
        {
            get { return this.Owner; }
            set { this.Owner = value; }
        }
        /// <summary>
        /// Gets and sets the Window's WindowState; setting it raises StateChanged when the state
        /// changes.
        /// </summary>
        WindowState ISystemDataList_OutDoor.WindowState
        {
            get { return this.WindowState; }
            set { this.WindowState = value; }
        }
        #endregion

        //全般
        //コントロール情報描画用データ
        public class GridColumn_Class : INotifyPropertyChanged
        {
            /// <summary>
            /// The row label text, copied from the matching hidden TextBox.
            /// </summary>
            public string _Item = "";
            /// <summary>
            /// The value from unit slot 1.
            /// </summary>
            public string _Header = "";
            /// <summary>
            /// The values from unit slots 2 to 5 go to Follower1 to Follower4 in turn.
            /// </summary>
            public string _Follower1 = "";
            public string _Follower2 = "";
            public string _Follower3 = "";
            public string _Follower4 = "";
            /// <summary>
            /// Starts false; the Loaded handlers always set it when they add a row.
            /// </summary>
            public bool _RowVisible = false;

            /// <summary>
            /// Every setter raises PropertyChanged, even when the value is unchanged, so bound
            /// cells refresh on each assignment.
            /// </summary>
            public string Item
            {
                get { return _Item; }
                set
                {
                    _Item = value;
                    // The name passed must match the property name for bindings to refresh.
                    NotifyProperyChanged("Item");
                }
            }
            /// <summary>
            /// Setting it raises PropertyChanged for "Header".
            /// </summary>
            public string Header
            {
                get { return _Header; }
                set
                {
                    _Header = value;
                    NotifyProperyChanged("Header");
                }
            }
            /// <summary>
            /// Setting it raises PropertyChanged for "Follower1".
            /// </summary>
            public string Follower1
            {
                get { return _Follower1; }
                set
                {
                    _Follower1 = value;
                    NotifyProperyChanged("Follower1");
                }
            }
            /// <summary>
            /// Setting it raises PropertyChanged for "Follower2".
            /// </summary>
            public string Follower2
            {
                get { return _Follower2; }
                set
                {
                    _Follower2 = value;
                    NotifyProperyChanged("Follower2");
                }
            }
            /// <summary>
            /// Setting it raises PropertyChanged for "Follower3".
            /// </summary>
            public string Follower3
            {
                get { return _Follower3; }
                set
                {
                    _Follower3 = value;
                    NotifyProperyChanged("Follower3");
                }
            }
            /// <summary>
            /// Setting it raises PropertyChanged for "Follower4".
            /// </summary>
            public string Follower4
            {
                get { return _Follower4; }
                set
                {
                    _Follower4 = value;
                    NotifyProperyChanged("Follower4");
                }
            }
            /// <summary>
            /// Set from the entry flag or HiddenMode, and read by bindings through PropertyChanged.
            /// </summary>
            public bool RowVisible
            {
                get { return _RowVisible; }
                set
                {
                    _RowVisible = value;
                    NotifyProperyChanged("RowVisible");
                }
            }

            //INotifyPropertyChangedのイベントハンドラ
            public event PropertyChangedEventHandler PropertyChanged;

            //プロパティ名を引数にイベントハンドラを呼ぶメソッド
            protected void NotifyProperyChanged(string name)
            {
                // With no subscribers the event is null, so nothing is raised.
                if (PropertyChanged != null)
                {
                    // This row instance is the sender, and the property name identifies the
                    // changed column.
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
        }

        /// <summary>
        /// One row definition: the resource key of the label, the property name used for the
        /// reflection lookup, the visibility outside HiddenMode, and whether only the Header column
        /// is filled.
        /// </summary>
        public class DataAndOrder
        {
            //リソース
            public string _Resource;
            //データソース
            public string _DataSource;
            //RowVisible
            public bool   _RowVisible;
            //HeaderOnly
            public bool _HeaderOnly;

            /// <summary>
            /// HeaderOnly defaults to false, so three-argument entries fill all five value columns.
            /// </summary>
            public DataAndOrder(string Resource, string DataSource, bool RowVisible, bool HeaderOnly = false)
            {
                _Resource = Resource;
                _DataSource = DataSource;
                _RowVisible = RowVisible;
                _HeaderOnly = HeaderOnly;
            }
        }

        /// <summary>
        /// One control-information category: its name resource and its rows in display order.
        /// </summary>
        public class DataAndOrder_ControlInfo
        {
            public string _CategoryNameResource;
            public List<DataAndOrder> _ControlInfo_Item;
            public bool _RowVisible = false;

            /// <summary>
            /// The rows are copied into a new list, so later changes to the caller's list do not
            /// affect this category; a null list throws in the foreach.
            /// </summary>
            public DataAndOrder_ControlInfo(string CategoryNameResource, List<DataAndOrder> ControlInfo_Item)
            {
                _CategoryNameResource = CategoryNameResource;
                _ControlInfo_Item = new List<DataAndOrder>();
                foreach (var data in ControlInfo_Item)
                {
                    _ControlInfo_Item.Add(data);
                }
            }
        }
    }
}
