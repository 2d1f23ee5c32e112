/*
 * Shows the values of one selected outdoor unit group in three areas: two stacked DataGrids of
 * outdoor items and a stack of generated category grids of control information. Static order
 * tables pair a resource key for each row label with a property name. Each row reads that property
 * by reflection from up to five outdoor data slots, OutDoorData_get(1) to (5), into the Header and
 * Follower1 to Follower4 columns. The Loaded handlers build the rows once, hidden TextBoxes bound
 * to ResourceService relabel them through TextChanged, and UpdateOutdoorItems later rewrites the
 * same rows in place by position. Scroll handlers keep paired grids aligned horizontally, and the
 * window state handlers show or hide the shared history bar held in the CmnInfo singleton.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Reflection;
using DataFrames;
using System.ComponentModel;

namespace LinkToolUv
{
    /// <summary>
    /// SystemDataList_OutDoor.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemDataList_OutDoor_shrm_a : Window, ISystemDataList_OutDoor
    {
        /// <summary>
        /// Explicit interface members forward to the Window's own members, so code holding only an
        /// ISystemDataList_OutDoor reference can show, activate and close this window.
        /// </summary>
        void ISystemDataList_OutDoor.Show()
        {
            Show();
        }

        bool ISystemDataList_OutDoor.Activate()
        {
            return (Activate());
        }

        void ISystemDataList_OutDoor.Close()
        {
            Close();
        }

        /// <summary>
        /// Passes the interface's Owner straight through to Window.Owner in both directions;
        /// nothing is stored here.
        /// </summary>
        Window ISystemDataList_OutDoor.Owner
        {
            get
            {
                return Owner;
            }

            set
            {
                Owner = value;
            }
        }

        /// <summary>
        /// Reading and writing go straight to the window's real WindowState, so setting Minimized
        /// here raises StateChanged and runs Window_StateChanged like a user action would.
        /// </summary>
        WindowState ISystemDataList_OutDoor.WindowState
        {
            get
            {
                return WindowState;
            }

            set
            {
                WindowState = value;
            }
        }

        #region 列定義クラス

        /// <summary>
        /// One grid row: Item is the row label, Header and Follower1 to Follower4 hold the values
        /// from outdoor slots 1 to 5, and RowVisible tells whether the row should show. Every
        /// setter raises PropertyChanged, so later in-place updates refresh bound cells without the
        /// rows being replaced.
        /// </summary>
        public class GridColumn_Class : INotifyPropertyChanged
        {
            /// <summary>
            /// These backing fields are public, but writing them directly skips
            /// NotifyProperyChanged, so a bound grid would keep showing the old text; always go
            /// through the properties.
            /// </summary>
            public string _Item = "";
            public string _Header = "";
            public string _Follower1 = "";
            public string _Follower2 = "";
            public string _Follower3 = "";
            public string _Follower4 = "";
            public bool _RowVisible = false;

            public string Item
            {
                get { return _Item; }
                set { _Item = value; NotifyProperyChanged("Item"); }
            }
            public string Header
            {
                get { return _Header; }
                set { _Header = value; NotifyProperyChanged("Header"); }
            }
            public string Follower1
            {
                get { return _Follower1; }
                set { _Follower1 = value; NotifyProperyChanged("Follower1"); }
            }
            public string Follower2
            {
                get { return _Follower2; }
                set { _Follower2 = value; NotifyProperyChanged("Follower2"); }
            }
            public string Follower3
            {
                get { return _Follower3; }
                set { _Follower3 = value; NotifyProperyChanged("Follower3"); }
            }
            public string Follower4
            {
                get { return _Follower4; }
                set { _Follower4 = value; NotifyProperyChanged("Follower4"); }
            }
            public bool RowVisible
            {
                get { return _RowVisible; }
                set { _RowVisible = value; NotifyProperyChanged("RowVisible"); }
            }


            #region INotifyPropertyChanged

            /// <summary>
            /// Set by the binding engine when a DataGrid binds to the row; rows created here but
            /// never shown have no subscriber.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// With no subscriber, PropertyChanged is null and raising is skipped, so setting a
            /// property on an unbound row is a plain field write.
            /// </summary>
            protected void NotifyProperyChanged(string name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

            #endregion
        }

        /// <summary>
        /// One entry of an order table. _Resource is a key under ResourceService.Current.Resources
        /// for the label; _DataSource is a property name looked up by reflection; _RowVisible
        /// decides display when HiddenMode is off; _HeaderOnly fills only the Header column and
        /// leaves all four followers blank.
        /// </summary>
        public class DataAndOrder
        {
            public string _Resource;
            public string _DataSource;
            public bool _RowVisible;
            public bool _HeaderOnly;


            /// <summary>
            /// HeaderOnly defaults to false, but every table entry below passes all four arguments.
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
        /// One control information category: a resource key for the category title and its rows in
        /// display order.
        /// </summary>
        public class DataAndOrder_ControlInfo
        {
            public string _CategoryNameResource;
            public List<DataAndOrder> _ControlInfo_Item;
            public bool _RowVisible;

            /// <summary>
            /// The rows are copied into a new list, so changing the caller's list afterwards does
            /// not change this category.
            /// </summary>
            public DataAndOrder_ControlInfo(string CategoryNameResource, List<DataAndOrder> ControlInfo_Item)
            {
                _CategoryNameResource = CategoryNameResource;
                _ControlInfo_Item = new List<DataAndOrder>();
                foreach (DataAndOrder data in ControlInfo_Item)
                {
                    _ControlInfo_Item.Add(data);
                }
            }
        }

        #endregion

        #region 初期化リスト

        /// <summary>
        /// Rows of DataGrid_Outdoor1 in display order. A row's position here is its index in
        /// Outdoor_ItemName1 and Outdoor_Item1, and TextChanged and UpdateOutdoorItems both rely on
        /// that. Each _DataSource must name a public property of OutDoorUnitClass, because the
        /// property is read with no null check.
        /// </summary>
        static List<DataAndOrder> Outdoor_Item1Order = new List<DataAndOrder>()
        {
            new DataAndOrder("UI24_0008","NO",true,false),
            new DataAndOrder("UI24_0009","STAR_PRIO",true,false),
            new DataAndOrder("UI24_0010","DEFROST_GROUP",true,false),
            new DataAndOrder("UI24_0011","LINEADDRESS_strval",true,false),
            new DataAndOrder("UI24_0012","MODELNAME",true,false),
            new DataAndOrder("UI24_0013","SERIALNUMBER",true,false),
            new DataAndOrder("UI24_0014","HP",true,false),
            new DataAndOrder("UI24_0015","CHECK_CODE_full",true,false),
            new DataAndOrder("UI24_0073","PRECHECKCODE_strval",true,false),
            new DataAndOrder("UI24_00751","NOTICE_CODE_no1",true,false),
            new DataAndOrder("UI24_00752","NOTICE_CODE_no2",true,false),
            new DataAndOrder("UI24_00753","NOTICE_CODE_no3",true,false),
            new DataAndOrder("UI24_00754","NOTICE_CODE_no4",true,false),
            new DataAndOrder("UI24_00755","NOTICE_CODE_no5",true,false),
            new DataAndOrder("UI24_0017","CMP1_strval",true,false),
            new DataAndOrder("UI24_0018","CMP2_strval",true,false),
            new DataAndOrder("UI24_0019","FAN_strval",true,false),
            new DataAndOrder("UI24_0020","PD_strval",true,false),
            new DataAndOrder("UI24_0021","PS_strval",true,false),
            new DataAndOrder("UI24_0022","TG_strval",true,false),
            new DataAndOrder("UI24_0023","TU_strval",true,false),
            new DataAndOrder("UI24_0024","TD1_strval",true,false),
            new DataAndOrder("UI24_0025","TD2_strval",true,false),
            new DataAndOrder("UI24_0026","TK1_strval",true,false),
            new DataAndOrder("UI24_0027","TK2_strval",true,false),
            new DataAndOrder("UI24_0028","TS1_strval",true,false),
            new DataAndOrder("UI24_00282","TS2_strval",true,false),
            new DataAndOrder("UI24_0029","TS3_strval",true,false),
            new DataAndOrder("UI24_0030","TE1_strval",true,false),
            new DataAndOrder("UI24_0031","TE2_strval",true,false),
            new DataAndOrder("UI24_0032","TE3_strval",true,false),
            new DataAndOrder("UI24_0033","TG1_strval",true,false),
            new DataAndOrder("UI24_0034","TG2_strval",true,false),
            new DataAndOrder("UI24_0035","TG3_strval",true,false),
            new DataAndOrder("UI24_0036","TL1_strval",true,false),
            new DataAndOrder("UI24_0037","TL2_strval",true,false),
            new DataAndOrder("UI24_0038","TL3_strval",true,false),
            new DataAndOrder("UI24_0039","TO_strval",true,false),
            new DataAndOrder("UI24_0042","TH1_strval",true,false),
            new DataAndOrder("UI24_0043","TH2_strval",true,false),
            new DataAndOrder("UI24_0044","THF1_strval",true,false),
            new DataAndOrder("UI24_0045","THF2_strval",true,false),
            new DataAndOrder("UI24_0040","I1_strval",true,false),
            new DataAndOrder("UI24_0041","I2_strval",true,false),

            new DataAndOrder("UI24_0046","OILLVCHK_strval",true,false),
            new DataAndOrder("UI24_0047","CMPFORCESTOP_strval",true,false),
            new DataAndOrder("UI24_0048","CMPBACKUP_strval",true,false),
            new DataAndOrder("UI24_0070","PWRONTIME_strval",true,false),
        };
        /// <summary>
        /// Rows of DataGrid_Outdoor2, with the same index rules as the first table. Entries with
        /// false as the third argument appear only while CmnInfo.HiddenMode is true.
        /// </summary>
        static List<DataAndOrder> Outdoor_Item2Order = new List<DataAndOrder>()
        {
            new DataAndOrder("UI24_0052","PMV1_strval",true,false),
            new DataAndOrder("UI24_0053","PMV2_strval",true,false),
            new DataAndOrder("UI24_0054","PMV3_strval",true,false),
            new DataAndOrder("UI24_0055","PMV4_strval",true,false),
            new DataAndOrder("UI24_00551","PMV5_strval",true,false),
            new DataAndOrder("UI24_00552","PMV6_strval",true,false),
            new DataAndOrder("UI24_00561","FOURWAY_strval",true,false),
            new DataAndOrder("UI24_00562","FOURWAY2_strval",true,false),
            new DataAndOrder("UI24_00563","FOURWAY3_strval",true,false),

            new DataAndOrder("UI24_0057","SV41_strval",true,false),
            new DataAndOrder("UI24_0058","SV42_strval",true,false),
            
            new DataAndOrder("UI24_0059","SV3D_strval",true,false),
            new DataAndOrder("UI24_0060","SV3F_strval",true,false),
            new DataAndOrder("UI24_01410","SV2_strval",true,false),
            new DataAndOrder("UI24_01411","SV7_strval",true,false),
            new DataAndOrder("UI24_0067","CMP1HEATER_strval",true,false),
            new DataAndOrder("UI24_0068","CMP2HEATER_strval",true,false),
            new DataAndOrder("UI24_0069","ACCUMHEATER_strval",true,false),
            new DataAndOrder("UI24_00491","UC0SH0PMV1_strval",false,false),
            new DataAndOrder("UI24_00501","UCSHactPMV1_strval",false,false),
            new DataAndOrder("UI24_00492","UC0SH0PMV2_strval",false,false),
            new DataAndOrder("UI24_00502","UCSHactPMV2_strval",false,false),
            new DataAndOrder("UI24_00493","UC0SH0PMV3_strval",false,false),
            new DataAndOrder("UI24_00503","UCSHactPMV3_strval",false,false),
            new DataAndOrder("UI24_00494","UC0PMV4_strval",false,false),
            new DataAndOrder("UI24_00504","UCSHactPMV4_strval",false,false),
            new DataAndOrder("UI24_0061","UNITSTOPSIGNAL_strval",false,false),
            new DataAndOrder("UI24_0062","SYSTEMSTOPSIGNAL_strval",false,false),
        };

        /// <summary>
        /// Categories in the order they are stacked into Grid_Stack. A category's position i is
        /// shared by ControlInfoTextBox, ControlInfo_Label, ControlInfo_ItemName, ControlInfo_Item
        /// and ControlInfo_DataGrid. The third category (index 2) has only rows marked false and
        /// its label is collapsed when HiddenMode is off, so in normal mode that whole category is
        /// hidden. For header-only rows whose name is not an OutDoorUnitClass property, the value
        /// is read from UnitStatusClass instead.
        /// </summary>
        static List<DataAndOrder_ControlInfo> ControlInfo_ItemOrder = new List<DataAndOrder_ControlInfo>()
        {
            new DataAndOrder_ControlInfo("UI24_0083",
                new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0084","PDHPRELEASE_strval",true,false),
                    new DataAndOrder("UI24_0086","DISCHARGETEMPREL_strval",true,false),
                    new DataAndOrder("UI24_0088","CTRLCURRENTINV1_strval",true,false),
                    new DataAndOrder("UI24_0089","OPECURRENTINV1_strval",true,false),
                    new DataAndOrder("UI24_0091","OPECURRENTINV2_strval",true,false),
                }),

            new DataAndOrder_ControlInfo("UI24_0095",
            new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0096","DEFPREPARATION_strval",true,false),
                    new DataAndOrder("UI24_0097","DURINGDEFCONTROL_strval",true,false),
                    new DataAndOrder("UI24_0098","DEFFINISHACTION_strval",true,false),
                }),

            new DataAndOrder_ControlInfo("UI24_0100",
                new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0101","MAINMCUVER_strval",false,false),
                    new DataAndOrder("UI24_0102","SUBMCUVER_strval",false,false),
                    new DataAndOrder("UI24_0103","COMP1SWVER_strval",false,false),
                    new DataAndOrder("UI24_0104","COMP2SWVER_strval",false,false),
                    new DataAndOrder("UI24_0105","FAN1SWVER_strval",false,false),
                    new DataAndOrder("UI24_0106","FAN2SWVER_strval",false,false),
                }),

            new DataAndOrder_ControlInfo("UI24_0108",
            new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0109","COOLSTARTCTRL_strval",true,true),
                    new DataAndOrder("UI24_0110","HEATSTARTCTRL_strval",true,true),
                    new DataAndOrder("UI24_0111","OILRECOVERYCOOL_strval",true,true),
                    new DataAndOrder("UI24_0112","OILRECOVERYHEAT_strval",true,true),
                    new DataAndOrder("UI24_0113","OILEQUALIZINGCTRL_strval",true,false),
                    new DataAndOrder("UI24_0118","IDUCAPACORRECTFACTOR_strval",true,true),
                }),
            new DataAndOrder_ControlInfo("UI24_0114",
                new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0115","UPCONTROL_strval",true,true),
                    new DataAndOrder("UI24_0116","DOWNCONTROL_strval",true,true),
                }),
            new DataAndOrder_ControlInfo("UI24_0139",
                new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0120","DEMANDRELEASE_strval",true,false),
                    new DataAndOrder("UI24_0121","DEMANDRELEASERATIO_strval",true,true),
                    new DataAndOrder("UI24_0122","SOUNDREDUCTIONCTRL_strval",true,true),
                    new DataAndOrder("UI24_0123","SNOWFALLFANCTRL_strval",true,true),
                }),
            new DataAndOrder_ControlInfo("UI24_0124",
                new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0125","InTotalHP",true,true),
                    new DataAndOrder("UI24_0126","CONNECTIDUNUM_strval",true,true),
                    new DataAndOrder("UI24_0127","ActiveInDoorCount",true,true),
                    new DataAndOrder("UI24_0128","TotalReqCapa_strval",true,true),
                    new DataAndOrder("UI24_01412","HEATPUMP_strval",true,true),
                    new DataAndOrder("UI24_01413","HEATRECOVERY_strval",true,true),
                    new DataAndOrder("UI24_01414","REFRIGERANT_strval",true,true),
                    new DataAndOrder("UI24_01415","FLOWSELECTOR_strval",true,true),
                    new DataAndOrder("UI24_01416","SHUTOFFFFVALVE_strval",true,true),
                    new DataAndOrder("UI24_01417","LEAKDETECTOR_strval",true,true)
                }),
            new DataAndOrder_ControlInfo("UI24_0129",
                new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0131","UNITONTIMEFROMSTART_strval",true,false),
                    new DataAndOrder("UI24_01301","UNITSTOPKEEPTIMER_strval",true,false),
                    new DataAndOrder("UI24_01302","SYSSTOPKEEPTIMER_strval",true,true),
                }),
            new DataAndOrder_ControlInfo("UI24_0132",
                new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0133","RSW_strval",true,false),
                    new DataAndOrder("UI24_00631","DIPSW101_strval",true,false),
                    new DataAndOrder("UI24_00632","DIPSW102_strval",true,false),
                    new DataAndOrder("UI24_00633","DIPSW103_strval",true,false),
                    new DataAndOrder("UI24_00634","DIPSW104_strval",true,false),
                    new DataAndOrder("UI24_00635","DIPSW105_strval",true,false),
                    new DataAndOrder("UI24_00636","DIPSW106_strval",true,false),
                    new DataAndOrder("UI24_0134","SEVENSEGMENTDISPLAY_strval",true,false)
                }),
            new DataAndOrder_ControlInfo("UI24_0135",
                new List<DataAndOrder>()
                {
                    new DataAndOrder("UI24_0136","IDUADDRTARMINATER_strval",true,true),
                    new DataAndOrder("UI24_0137","COMMPROTOCOL_strval",true,true),
                    new DataAndOrder("UI24_0138","COMMSPEEDATUVLINE_strval",true,true),
                }),
           
        };

        /// <summary>
        /// Resource keys for the headers of columns 1 to 5 of the outdoor grids; column 0, the
        /// label column, has a blank header added separately.
        /// </summary>
        static string[] Outdoor_ColumnHeaderOrder = new string[]
        {
            "UI24_0003","UI24_0004","UI24_0005","UI24_0006","UI24_0007"
        };

        #endregion


        #region Field
        /// <summary>
        /// Width of each value column in the outdoor grids; the label column gets twice this, 72 ×
        /// 2 = 144.
        /// </summary>
        private double ColumnWidth = 72;
        /// <summary>
        /// Width applied to header columns 1 and up of DataGrid_ControlInfo_Header; column 0 is
        /// sized later from the generated grids.
        /// </summary>
        private double CtrlColumnWidth = 60;
        /// <summary>
        /// Set from SelectedId when DataGrid_Outdoor1 loads. The second outdoor grid and the
        /// control information rows also index UnitDataSet with it, so they depend on
        /// DataGrid_Outdoor1_Loaded having run first; before that it is 0.
        /// </summary>
        private int ID_Outdoor;
        private int ID_ControlInfo;
        /// <summary>
        /// Shared application state: the main window, the indoor list window, the history bar, the
        /// system configuration page with its unit data, and the mode flags.
        /// </summary>
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        /// <summary>
        /// Hidden TextBoxes that receive the column header texts through resource bindings. Index 0
        /// is the blank label column and indices 1 to 5 follow Outdoor_ColumnHeaderOrder;
        /// TextChanged copies them onto both outdoor grids by the same index.
        /// </summary>
        public List<TextBox> Outdoor_ColumnHeader = new List<TextBox>();

        /// <summary>
        /// Binding targets for the first grid's row labels, one per entry of Outdoor_Item1Order, in
        /// the same order as Outdoor_Item1. They are not added to any layout here and exist only so
        /// resource changes raise TextChanged.
        /// </summary>
        public List<TextBox> Outdoor_ItemName1 = new List<TextBox>();
        /// <summary>
        /// Row source of DataGrid_Outdoor1; the rows are created once and afterwards only their
        /// properties change.
        /// </summary>
        public ObservableCollection<GridColumn_Class> Outdoor_Item1 = new ObservableCollection<GridColumn_Class>();

        /// <summary>
        /// Same pairing as the first grid: label TextBoxes and rows at equal indices, following
        /// Outdoor_Item2Order.
        /// </summary>
        public List<TextBox> Outdoor_ItemName2 = new List<TextBox>();
        public ObservableCollection<GridColumn_Class> Outdoor_Item2 = new ObservableCollection<GridColumn_Class>();

        /// <summary>
        /// Outer index is the category and inner index is the row within it, matching
        /// ControlInfo_ItemOrder. ControlInfo_Item holds the matching rows and ControlInfo_DataGrid
        /// holds one generated grid per category.
        /// </summary>
        public List<List<TextBox>> ControlInfo_ItemName = new List<List<TextBox>>();
        public List<ObservableCollection<GridColumn_Class>> ControlInfo_Item = new List<ObservableCollection<GridColumn_Class>>();
        public List<DataGrid> ControlInfo_DataGrid = new List<DataGrid>();

        /// <summary>
        /// Category title labels placed in Grid_Stack, and the hidden TextBoxes whose bound text
        /// feeds them, again one per category at the same index.
        /// </summary>
        public List<Label> ControlInfo_Label = new List<Label>();
        public List<TextBox> ControlInfoTextBox = new List<TextBox>();
        #endregion

        /// <summary>
        /// Only the XAML is built here; the rows are built when each grid raises Loaded, since they
        /// need the template and the selected unit.
        /// </summary>
        public SystemDataList_OutDoor_shrm_a()
        {
            InitializeComponent();
        }


        #region Window

        /// <summary>
        /// Raises the flag on the main window when this list is closed. It then reuses
        /// Window_StateChanged, which ignores its arguments, because a closed window is no longer
        /// visible and that check decides whether the history bar should go.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            if (m_cmnInfo._MainLinkToolUvWindow != null)
            {
                m_cmnInfo._MainLinkToolUvWindow.F_SystemDataList_OutDoor = true;
            }

            Window_StateChanged(null, null);
        }

        /// <summary>
        /// When this window is minimized or hidden, it counts how many of the main window and the
        /// indoor list are still visible and not minimized. If the count is 0, the history bar is
        /// hidden. For example, with the main window minimized and the indoor list closed or
        /// missing, t_cont stays 0 and the bar hides. Restoring this window shows the bar again,
        /// but only when the tool is in FileReference mode.
        /// </summary>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            if (WindowState == WindowState.Minimized || this.IsVisible == false)
            {
                int t_cont = 0;

                if (m_cmnInfo._MainLinkToolUvWindow != null)
                {
                    if (m_cmnInfo._MainLinkToolUvWindow.IsVisible == true)
                    {
                        if (m_cmnInfo._MainLinkToolUvWindow.WindowState != WindowState.Minimized)
                        {
                            t_cont++;
                        }
                    }
                }

                if (m_cmnInfo._SystemDataList_InDoor != null)
                {
                    // The indoor list is cast to Window to read IsVisible; an object that is not a
                    // Window would throw InvalidCastException here.
                    if (((Window)m_cmnInfo._SystemDataList_InDoor).IsVisible == true)
                    {
                        if (m_cmnInfo._SystemDataList_InDoor.WindowState != WindowState.Minimized)
                        {
                            t_cont++;
                        }
                    }
                }

                // Any other window still on screen keeps the history bar up, since it serves those
                // windows too.
                if (t_cont == 0)
                {
                    if (m_cmnInfo._HistoryBar != null)
                    {
                        m_cmnInfo._HistoryBar.Hide();
                    }
                }
            }
            else
            {
                if (m_cmnInfo._HistoryBar != null)
                {
                    if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
                    {
                        m_cmnInfo._HistoryBar.Show();
                    }
                }
            }
        }

        #endregion

        #region DataGrid_Outdoor1

        /// <summary>
        /// DataGrid_Loaded
        /// </summary>
        private void DataGrid_Outdoor1_Loaded(object sender, RoutedEventArgs e)
        {
            // Builds the first outdoor grid. It captures the selected unit index, makes one bound
            // label TextBox and one row per entry of Outdoor_Item1Order, then sets the column
            // headers, widths and the hidden last column. Finally it links horizontal scrolling to
            // the second grid. This must run before the second grid and the control information
            // grids load, because they read ID_Outdoor and copy this grid's headers and column
            // visibility.
            int t_columnCounter = 0;
            ID_Outdoor = m_cmnInfo._SystemConfigPage.SelectedId;

            foreach (DataAndOrder data in Outdoor_Item1Order)
            {
                Outdoor_ItemName1.Add(new TextBox());
                // A OneWay binding to the resource object keeps the label text in step with the
                // current resources; TextChanged then pushes the new text into the row.
                Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].SetBinding(TextBox.TextProperty, new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources." + data._Resource) });
                Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);

                // A row's values come from slots 1 to 5, each through the same PropertyInfo. A
                // slot whose IsValid is false gives "", so a group with two units shows values
                // only in Header and Follower1. RowVisible is true when the entry is marked
                // visible or HiddenMode is on. Item copies the label text as it stands right now,
                // and later changes arrive through TextChanged.
                PropertyInfo property = typeof(OutDoorUnitClass).GetProperty(data._DataSource);

                //レコード追加
                Outdoor_Item1.Add(new GridColumn_Class()
                {
                    Item = Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].Text,
                    Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1)).ToString() : "",
                    Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2)).ToString() : "",
                    Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3)).ToString() : "",
                    Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4)).ToString() : "",
                    Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5)).ToString() : "",
                    RowVisible = ((data._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false
                });
            }
            // The ObservableCollection is bound once, so later edits to row properties show
            // without resetting ItemsSource.
            DataGrid_Outdoor1.ItemsSource = Outdoor_Item1;

            t_columnCounter = 0;

            //NO列追加
            Outdoor_ColumnHeader.Add(new TextBox() { Text = "" });
            // Column 0 is the label column. Its header is blank and its width is doubled to 144 so
            // long item names fit.
            DataGrid_Outdoor1.Columns[t_columnCounter].Header = Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].Text;
            DataGrid_Outdoor1.Columns[t_columnCounter].Width = ColumnWidth * 2;
            t_columnCounter++;

            // Columns 1 to 5 take their headers from the resource TextBoxes. The header is set to
            // the current text and not bound, so TextChanged has to reapply it when the language
            // changes.
            foreach (string resource in Outdoor_ColumnHeaderOrder)
            {
                Outdoor_ColumnHeader.Add(new TextBox());
                Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources." + resource) });
                Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
                DataGrid_Outdoor1.Columns[t_columnCounter].Header = Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].Text;

                DataGrid_Outdoor1.Columns[t_columnCounter].Width = ColumnWidth;
                t_columnCounter++;
            }

            // After the loop t_columnCounter is 6, so the seventh column is hidden. The grid must
            // define at least seven columns, or this index throws.
            DataGrid_Outdoor1.Columns[t_columnCounter].Visibility = System.Windows.Visibility.Hidden;


            //参照
            ScrollViewer scrollviewer = (VisualTreeHelper.GetChild(DataGrid_Outdoor1, 0) as Decorator).Child as ScrollViewer;
            // The ScrollViewer is reached as the Child of the grid's first visual child, a
            // Decorator from the default DataGrid template. This only works after the template is
            // applied, which is why it is done in Loaded.
            scrollviewer.ScrollChanged += new ScrollChangedEventHandler(Outdoor_ScrollChanged1);
        }

        /// <summary>
        /// DataGrid_ScrollChanged
        /// </summary>
        private void Outdoor_ScrollChanged1(object sender, ScrollChangedEventArgs e)
        {
            // Only the horizontal offset is copied, so each grid scrolls vertically on its own.
            // When the second grid copies the same offset back, it changes nothing.
            ScrollViewer scrollviewer = (VisualTreeHelper.GetChild(DataGrid_Outdoor2, 0) as Decorator).Child as ScrollViewer;

            double position = e.HorizontalOffset;
            scrollviewer.ScrollToHorizontalOffset(position);
        }

        #endregion

        #region DataGrid_Outdoor2

        /// <summary>
        /// DataGrid_Loaded
        /// </summary>
        private void DataGrid_Outdoor2_Loaded(object sender, RoutedEventArgs e)
        {
            // Builds the second outdoor grid the same way as the first, using Outdoor_Item2Order
            // and the ID_Outdoor captured by DataGrid_Outdoor1_Loaded.
            foreach (DataAndOrder data in Outdoor_Item2Order)
            {
                Outdoor_ItemName2.Add(new TextBox());
                Outdoor_ItemName2[Outdoor_ItemName2.Count - 1].SetBinding(TextBox.TextProperty, new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources." + data._Resource) });
                Outdoor_ItemName2[Outdoor_ItemName2.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);

                PropertyInfo property = typeof(OutDoorUnitClass).GetProperty(data._DataSource);

                //レコード追加
                Outdoor_Item2.Add(new GridColumn_Class()
                {
                    Item = Outdoor_ItemName2[Outdoor_ItemName2.Count - 1].Text,
                    Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1)).ToString() : "",
                    Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2)).ToString() : "",
                    Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3)).ToString() : "",
                    Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4)).ToString() : "",
                    Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5)).ToString() : "",
                    RowVisible = ((data._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false
                });
            }
            DataGrid_Outdoor2.ItemsSource = Outdoor_Item2;

            //カラム名転記
            for (int i = 0; i < DataGrid_Outdoor1.Columns.Count && i < DataGrid_Outdoor2.Columns.Count; i++)
            {
                // Copies the headers by index up to the smaller column count, so both grids label
                // their columns the same. If the first grid has not loaded yet, its headers are
                // still the XAML ones.
                DataGrid_Outdoor2.Columns[i].Header = DataGrid_Outdoor1.Columns[i].Header;
            }

            //カラム幅転記
            DataGridWidth.BindDataGridColumnsWidth(DataGrid_Outdoor2, DataGrid_Outdoor1);

            //参照
            ScrollViewer scrollviewer = (VisualTreeHelper.GetChild(DataGrid_Outdoor2, 0) as Decorator).Child as ScrollViewer;
            // After the widths are carried over from the first grid, the reverse scroll link is
            // attached, so scrolling either outdoor grid moves the other.
            scrollviewer.ScrollChanged += new ScrollChangedEventHandler(Outdoor_ScrollChanged2);

            // Hides the last column to match the hidden seventh column of DataGrid_Outdoor1 when
            // both grids define the same columns.
            DataGrid_Outdoor2.Columns[DataGrid_Outdoor2.Columns.Count - 1].Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// DataGrid_ScrollChanged
        /// </summary>
        private void Outdoor_ScrollChanged2(object sender, ScrollChangedEventArgs e)
        {
            ScrollViewer scrollviewer = (VisualTreeHelper.GetChild(DataGrid_Outdoor1, 0) as Decorator).Child as ScrollViewer;

            double position = e.HorizontalOffset;
            scrollviewer.ScrollToHorizontalOffset(position);
        }

        #endregion

        #region DataGrid_Outdoor1loader

        /// <summary>
        /// While the first grid takes up any height, its header row already labels the shared
        /// columns, so the second grid hides its own. If the first grid shrinks to zero height, the
        /// second grid shows its column headers again.
        /// </summary>
        private void DataGrid_Outdoor1_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (DataGrid_Outdoor1.ActualHeight > 0)
            {
                DataGrid_Outdoor2.HeadersVisibility = DataGridHeadersVisibility.None;
            }
            else
            {
                DataGrid_Outdoor2.HeadersVisibility = DataGridHeadersVisibility.Column;
            }
        }

        #endregion

        #region DataGrid_Outdoor2

        /// <summary>
        /// While the second grid is visible, the first grid's horizontal scrollbar is hidden;
        /// scrolling the second grid moves the first through Outdoor_ScrollChanged2. When the
        /// second grid has zero height, the first grid shows its own scrollbar again.
        /// </summary>
        private void DataGrid_Outdoor2_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (DataGrid_Outdoor2.ActualHeight > 0)
            {
                DataGrid_Outdoor1.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
            }
            else
            {
                DataGrid_Outdoor1.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            }
        }

        #endregion

        #region 制御情報






        /// <summary>
        /// DataGrid_ControlInfo_Header_Loaded
        /// </summary>
        private void DataGrid_ControlInfo_Header_Loaded(object sender, RoutedEventArgs e)
        {
            // Builds the control information stack. For each category in ControlInfo_ItemOrder it
            // creates a bound title TextBox, a label TextBox per row and a row collection. A
            // second pass then creates the gray title Label and a generated read-only DataGrid per
            // category and adds both to Grid_Stack in order.
            PropertyInfo propertyIN;
            PropertyInfo propertyOUT;

            ID_ControlInfo = m_cmnInfo._SystemConfigPage.SelectedId;



            foreach (DataAndOrder_ControlInfo data_contorolinfo in ControlInfo_ItemOrder)
            {
                ControlInfoTextBox.Add(new TextBox());
                ControlInfoTextBox[ControlInfoTextBox.Count - 1].SetBinding(TextBox.TextProperty, new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources." + data_contorolinfo._CategoryNameResource) });

                ControlInfo_ItemName.Add(new List<TextBox>());
                ControlInfo_Item.Add(new ObservableCollection<GridColumn_Class>());

                foreach (DataAndOrder data in data_contorolinfo._ControlInfo_Item)
                {
                    // index is the category just added, so each row goes into the last inner list
                    // and collection.
                    int index = ControlInfo_ItemName.Count - 1;

                    ControlInfo_ItemName[index].Add(new TextBox());
                    ControlInfo_ItemName[index][ControlInfo_ItemName[index].Count - 1].SetBinding(TextBox.TextProperty, new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources." + data._Resource) });
                    ControlInfo_ItemName[index][ControlInfo_ItemName[index].Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);

                    // The name is looked up on both classes. A header-only row whose name is not
                    // an OutDoorUnitClass property is read from UnitStatusClass instead.
                    propertyIN = typeof(OutDoorUnitClass).GetProperty(data._DataSource);
                    propertyOUT = typeof(UnitStatusClass).GetProperty(data._DataSource);
                    // A header-only row shows one value in the Header column and blanks all four
                    // follower columns.
                    if (data._HeaderOnly == true)
                    {
                        // In this branch the value comes from the UnitDataSet entry itself, not
                        // from an outdoor slot, so no IsValid check applies. Otherwise it comes
                        // from slot 1 only, and is "" when that slot is not valid.
                        if (propertyIN == null)
                        {
                            //レコード追加
                            ControlInfo_Item[index].Add(new GridColumn_Class()
                            {
                                Item = ControlInfo_ItemName[index][ControlInfo_ItemName[index].Count - 1].Text,
                                Header = propertyOUT.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor]).ToString(),
                                Follower1 = "",
                                Follower2 = "",
                                Follower3 = "",
                                Follower4 = "",
                                RowVisible = ((data._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false
                            });
                        }
                        else
                        {
                            //レコード追加
                            ControlInfo_Item[index].Add(new GridColumn_Class()
                            {
                                Item = ControlInfo_ItemName[index][ControlInfo_ItemName[index].Count - 1].Text,
                                Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1).IsValid == true) ? propertyIN.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1)).ToString() : "",
                                Follower1 = "",
                                Follower2 = "",
                                Follower3 = "",
                                Follower4 = "",
                                RowVisible = ((data._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false
                            });
                        }
                    }
                    else
                    {
                        //レコード追加
                        ControlInfo_Item[index].Add(new GridColumn_Class()
                        {
                            Item = ControlInfo_ItemName[index][ControlInfo_ItemName[index].Count - 1].Text,
                            Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1).IsValid == true) ? propertyIN.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(1)).ToString() : "",
                            Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2).IsValid == true) ? propertyIN.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(2)).ToString() : "",
                            Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3).IsValid == true) ? propertyIN.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(3)).ToString() : "",
                            Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4).IsValid == true) ? propertyIN.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(4)).ToString() : "",
                            Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5).IsValid == true) ? propertyIN.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Outdoor].OutDoorData_get(5)).ToString() : "",
                            RowVisible = ((data._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false
                        });
                    }
                }
            }

            // The second pass creates each category's visible controls. The category title TextBox
            // gets its TextChanged handler here, after all text boxes exist, so it can only fire
            // once every collection is filled.
            for (int i = 0; i < ControlInfo_ItemName.Count; i++)
            {
                ControlInfoTextBox[i].TextChanged += new TextChangedEventHandler(TextChanged);
                // The label starts with the title text as it is now; TextChanged later replaces
                // its Content by index.
                ControlInfo_Label.Add(new Label()
                {
                    Content = ControlInfoTextBox[i].Text,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Center,
                    Padding = new Thickness(2, 0, 0, 0),
                    Background = Brushes.LightGray
                });
                // Subscribes TextChanged on each row label of this category, so a resource change
                // updates the row's Item.
                for (int j = 0; j < ControlInfo_ItemName[i].Count; j++)
                {
                    ControlInfo_ItemName[i][j].TextChanged += new TextChangedEventHandler(TextChanged);

                }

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
                    RowStyle = this.FindResource("RowVisible") as Style,
                });

                // Loaded is attached before the grid goes into the tree, so column widths and
                // visibility are fixed when it first loads.
                ControlInfo_DataGrid[i].Loaded += new RoutedEventHandler(ControlInfo_DataGrid_Loaded);
                ControlInfo_DataGrid[i].ItemsSource = ControlInfo_Item[i];

                // Index 2 is the third category; its title is collapsed unless HiddenMode is on,
                // matching its rows, which are all marked hidden.
                if (i == 2)
                {
                    if (m_cmnInfo.HiddenMode == false)
                    {
                        ControlInfo_Label[i].Visibility = Visibility.Collapsed;
                    }
                }

                // Title and grid are appended in category order, so Grid_Stack shows each title
                // right above its rows.
                Grid_Stack.Children.Add(ControlInfo_Label[i]);
                Grid_Stack.Children.Add(ControlInfo_DataGrid[i]);

                // The inner grids would otherwise take the wheel, so it is sent up to Grid_Stack.
                ControlInfo_DataGrid[i].PreviewMouseWheel += new MouseWheelEventHandler(SystemDataList_OutDoor_PreviewMouseWheel);
            }


            //制御情報のカラム幅変更
            for (int i = 1; i < DataGrid_ControlInfo_Header.Columns.Count; i++)
            {
                // Column 0 is left out, because ControlInfo_DataGrid_Loaded widens it to fit the
                // row labels.
                DataGrid_ControlInfo_Header.Columns[i].Width = CtrlColumnWidth;
            }
        }

        /// <summary>
        /// Makes a new MouseWheel event with the same device, timestamp and delta and raises it on
        /// Grid_Stack, where it bubbles up to the containers. Marking the original handled stops
        /// the inner DataGrid from using the wheel itself.
        /// </summary>
        private void SystemDataList_OutDoor_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            MouseWheelEventArgs eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            eventArg.RoutedEvent = UIElement.MouseWheelEvent;
            eventArg.Source = e.Source;
            Grid_Stack.RaiseEvent(eventArg);
            e.Handled = true;
        }

        /// <summary>
        /// DataGrid_Loaded
        /// </summary>
        private void ControlInfo_DataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs once per category grid as it loads.
            DataGrid datagrid = (DataGrid)sender;

            //カラム幅合わせ
            if (DataGrid_ControlInfo_Header.Columns[0].ActualWidth < datagrid.Columns[0].ActualWidth)
            {
                // The header's label column only ever grows to the widest label column seen so
                // far. For example, header 80 with a grid at 120 becomes 120, and a later grid at
                // 100 leaves it at 120.
                DataGrid_ControlInfo_Header.Columns[0].Width = datagrid.Columns[0].ActualWidth;
            }

            //カラム幅転記
            DataGridWidth.BindDataGridColumnsWidth(datagrid, DataGrid_ControlInfo_Header);

            // Copies each outdoor grid column's visibility to the same index here, which hides the
            // seventh, RowVisible, column like in the outdoor grids. The generated grid must have
            // at least as many columns as DataGrid_Outdoor1.
            for (int j = 0; j < DataGrid_Outdoor1.Columns.Count; j++)
            {
                datagrid.Columns[j].Visibility = DataGrid_Outdoor1.Columns[j].Visibility;
            }

            // Makes header columns 1 to Count-2 visible, skipping the label column and the last
            // column, and gives every category grid the same visibility for those columns. This
            // runs again each time another category grid loads.
            for (int j = 1; j < DataGrid_ControlInfo_Header.Columns.Count - 1; j++)
            {
                DataGrid_ControlInfo_Header.Columns[j].Visibility = System.Windows.Visibility.Visible;

                for (int i = 0; i < ControlInfo_DataGrid.Count && i < ControlInfo_Label.Count; i++)
                {
                    ControlInfo_DataGrid[i].Columns[j].Visibility = DataGrid_ControlInfo_Header.Columns[j].Visibility;

                }
            }
        }

        /// <summary>
        /// The handlers are attached only once the scroll viewers exist, so the first horizontal
        /// scroll is mirrored.
        /// </summary>
        private void ScrollViewer_ControlInfo1_Loaded(object sender, RoutedEventArgs e)
        {
            ScrollViewer_ControlInfo1.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged1);
        }

        private void ScrollViewer_ControlInfo2_Loaded(object sender, RoutedEventArgs e)
        {
            ScrollViewer_ControlInfo2.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged2);
        }

        /// <summary>
        /// DataGrid_ScrollChanged
        /// </summary>
        private void ControlInfo_ScrollChanged1(object sender, ScrollChangedEventArgs e)
        {
            // Both handlers are detached while the offset is copied and attached again afterwards,
            // so setting the other viewer's offset is not handled by this pair while the call
            // runs. Removing with a new delegate works because delegates of the same method on the
            // same object are equal.
            ScrollViewer_ControlInfo1.ScrollChanged -= new ScrollChangedEventHandler(ControlInfo_ScrollChanged1);
            ScrollViewer_ControlInfo2.ScrollChanged -= new ScrollChangedEventHandler(ControlInfo_ScrollChanged2);

            double position = e.HorizontalOffset;
            ScrollViewer_ControlInfo2.ScrollToHorizontalOffset(position);

            ScrollViewer_ControlInfo1.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged1);
            ScrollViewer_ControlInfo2.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged2);
        }

        /// <summary>
        /// DataGrid_ScrollChanged
        /// </summary>
        private void ControlInfo_ScrollChanged2(object sender, ScrollChangedEventArgs e)
        {
            // Same as ControlInfo_ScrollChanged1 in the other direction: the second viewer's
            // horizontal offset is copied to the first.
            ScrollViewer_ControlInfo1.ScrollChanged -= new ScrollChangedEventHandler(ControlInfo_ScrollChanged1);
            ScrollViewer_ControlInfo2.ScrollChanged -= new ScrollChangedEventHandler(ControlInfo_ScrollChanged2);

            double position = e.HorizontalOffset;
            ScrollViewer_ControlInfo1.ScrollToHorizontalOffset(position);

            ScrollViewer_ControlInfo1.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged1);
            ScrollViewer_ControlInfo2.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged2);
        }


        #endregion

        #region 更新ボタン

        /// <summary>
        /// Runs when any bound label text changes, for example after ResourceService switches
        /// resources. Instead of finding the TextBox that changed, it copies every label, category
        /// title and column header into its row or control by index, so all index pairings set up
        /// above must hold.
        /// </summary>
        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            // Only Item is touched; the values in Header and the followers stay as they are.
            for (int i = 0; i < Outdoor_ItemName1.Count; i++)
            {
                Outdoor_Item1[i].Item = Outdoor_ItemName1[i].Text;
            }

            for (int i = 0; i < Outdoor_ItemName2.Count; i++)
            {
                Outdoor_Item2[i].Item = Outdoor_ItemName2[i].Text;
            }

            // Stops at the shorter of the two category lists, so a title TextBox without a
            // matching row list is skipped.
            for (int i = 0; i < ControlInfo_ItemName.Count && i < ControlInfoTextBox.Count; i++)
            {
                ControlInfo_Label[i].Content = ControlInfoTextBox[i].Text;
                for (int j = 0; j < ControlInfo_ItemName[i].Count; j++)
                {
                    ControlInfo_Item[i][j].Item = ControlInfo_ItemName[i][j].Text;
                }
            }

            // Outdoor_ColumnHeader holds 6 entries, so headers 0 to 5 of both outdoor grids are
            // rewritten. Index 0 stays blank, and the hidden seventh column is never touched.
            for (int i = 0; i < Outdoor_ColumnHeader.Count; i++)
            {
                DataGrid_Outdoor1.Columns[i].Header = Outdoor_ColumnHeader[i].Text;
                DataGrid_Outdoor2.Columns[i].Header = Outdoor_ColumnHeader[i].Text;
            }
        }

        #endregion

        #region Mouse

        /// <summary>
        /// Re-arm flag shared by both areas: the first MouseEnter refreshes the values and clears
        /// it, and any MouseLeave sets it again. For example, entering the outdoor grids refreshes,
        /// leaving them re-arms, and entering the control information refreshes again.
        /// </summary>
        bool f_OutdoorGrid = true;

        /// <summary>
        /// Values are refreshed when the pointer enters the area, not on a timer, so the display
        /// stays as it was until the mouse moves in again.
        /// </summary>
        private void Grid_Outdoor_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (f_OutdoorGrid)
            {
                UpdateOutdoorItems();

                f_OutdoorGrid = false;
            }
        }

        /// <summary>
        /// Re-arms the refresh for the next entry into either area.
        /// </summary>
        private void Grid_Outdoor_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            f_OutdoorGrid = true;
        }

        /// <summary>
        /// Uses the same flag as the outdoor area, so moving the pointer straight from one area to
        /// the other refreshes once per leave and enter.
        /// </summary>
        private void Grod_ControlInfo_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (f_OutdoorGrid)
            {
                UpdateOutdoorItems();

                f_OutdoorGrid = false;
            }
        }

        /// <summary>
        /// Re-arms the shared flag, the same as leaving the outdoor area.
        /// </summary>
        private void Grod_ControlInfo_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            f_OutdoorGrid = true;
        }

        #endregion

        #region リサイズイベント

        /// <summary>
        /// Keeps every category title as wide as the header grid, so the gray bar spans all value
        /// columns.
        /// </summary>
        private void DataGrid_ControlInfo_Header_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            for (int i = 0; i < ControlInfo_Label.Count; i++)
            {
                if (ControlInfo_Label[i] != null)
                {
                    // The null check skips any empty entry in the label list.
                    ControlInfo_Label[i].Width = DataGrid_ControlInfo_Header.ActualWidth;
                }
            }
        }
        #endregion

        /// <summary>
        /// Refreshes every value in place from the unit currently selected, which may differ from
        /// ID_Outdoor captured at load. It walks the same order tables and writes the rows by
        /// position, so it must only run after all three Loaded handlers have built the rows.
        /// Labels in Item are left alone.
        /// </summary>
        public void UpdateOutdoorItems()
        {
            // SelectedId is read again on every call, so selecting another unit and moving the
            // mouse into the window shows that unit's data in the existing rows.
            int a = m_cmnInfo._SystemConfigPage.SelectedId;
            int t_DataListIndex = 0;
            int i, j;
            PropertyInfo property;

            // t_DataListIndex follows the position in the table, so each entry writes the row it
            // created during load.
            foreach (DataAndOrder data in Outdoor_Item1Order)
            {
                property = typeof(OutDoorUnitClass).GetProperty(data._DataSource);

                // Each slot is 1 to 5; a slot that is not valid gives "", which clears any value
                // left from a previously selected unit.
                Outdoor_Item1[t_DataListIndex].Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(1).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(1)).ToString() : "";
                Outdoor_Item1[t_DataListIndex].Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(2).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(2)).ToString() : "";
                Outdoor_Item1[t_DataListIndex].Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(3).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(3)).ToString() : "";
                Outdoor_Item1[t_DataListIndex].Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(4).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(4)).ToString() : "";
                Outdoor_Item1[t_DataListIndex].Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(5).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(5)).ToString() : "";
                // RowVisible is recomputed too, so turning HiddenMode on or off takes effect on
                // the next refresh.
                Outdoor_Item1[t_DataListIndex].RowVisible = ((data._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false;

                t_DataListIndex++;
            }

            t_DataListIndex = 0;
            foreach (DataAndOrder data in Outdoor_Item2Order)
            {
                property = typeof(OutDoorUnitClass).GetProperty(data._DataSource);

                Outdoor_Item2[t_DataListIndex].Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(1).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(1)).ToString() : "";
                Outdoor_Item2[t_DataListIndex].Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(2).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(2)).ToString() : "";
                Outdoor_Item2[t_DataListIndex].Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(3).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(3)).ToString() : "";
                Outdoor_Item2[t_DataListIndex].Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(4).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(4)).ToString() : "";
                Outdoor_Item2[t_DataListIndex].Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(5).IsValid == true) ? property.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(5)).ToString() : "";
                Outdoor_Item2[t_DataListIndex].RowVisible = ((data._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false;

                t_DataListIndex++;
            }

            // i is the category and j the row within it. For example, the second category's first
            // row is ControlInfo_Item[1][0].
            i = 0; j = 0;
            foreach (DataAndOrder_ControlInfo data_contorolinfo in ControlInfo_ItemOrder)
            {
                foreach (DataAndOrder data in data_contorolinfo._ControlInfo_Item)
                {
                    PropertyInfo propertyIN = typeof(OutDoorUnitClass).GetProperty(data._DataSource);
                    PropertyInfo propertyOUT = typeof(UnitStatusClass).GetProperty(data._DataSource);
                    // Same branching as in the initial build: a header-only row fills Header and
                    // blanks the followers, and the other rows fill all five slots.
                    if (data._HeaderOnly == true)
                    {
                        if (propertyIN == null)
                        {
                            // The value comes from the selected UnitDataSet entry as a
                            // UnitStatusClass property, with no slot and no IsValid check.
                            ControlInfo_Item[i][j].Header = propertyOUT.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[a]).ToString();
                            ControlInfo_Item[i][j].Follower1 = "";
                            ControlInfo_Item[i][j].Follower2 = "";
                            ControlInfo_Item[i][j].Follower3 = "";
                            ControlInfo_Item[i][j].Follower4 = "";
                            ControlInfo_Item[i][j].RowVisible = ((data._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false;
                        }
                        else
                        {
                            // Only slot 1 is read for a header-only outdoor property; when that
                            // slot is not valid, Header becomes "".
                            ControlInfo_Item[i][j].Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(1).IsValid == true) ? propertyIN.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(1)).ToString() : "";
                            ControlInfo_Item[i][j].Follower1 = "";
                            ControlInfo_Item[i][j].Follower2 = "";
                            ControlInfo_Item[i][j].Follower3 = "";
                            ControlInfo_Item[i][j].Follower4 = "";
                            ControlInfo_Item[i][j].RowVisible = ((data._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false;
                        }
                    }
                    else
                    {
                        // All five slots are read, as in the outdoor grids, each giving "" when
                        // its slot is not valid.
                        ControlInfo_Item[i][j].Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(1).IsValid == true) ? propertyIN.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(1)).ToString() : "";
                        ControlInfo_Item[i][j].Follower1 = (m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(2).IsValid == true) ? propertyIN.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(2)).ToString() : "";
                        ControlInfo_Item[i][j].Follower2 = (m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(3).IsValid == true) ? propertyIN.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(3)).ToString() : "";
                        ControlInfo_Item[i][j].Follower3 = (m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(4).IsValid == true) ? propertyIN.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(4)).ToString() : "";
                        ControlInfo_Item[i][j].Follower4 = (m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(5).IsValid == true) ? propertyIN.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[a].OutDoorData_get(5)).ToString() : "";
                        ControlInfo_Item[i][j].RowVisible = ((data._RowVisible == true) || (m_cmnInfo.HiddenMode == true)) ? true : false;
                    }

                    j++;
                }

                // j restarts at 0 for each new category, because each category has its own row
                // collection.
                i++; j = 0;
            }


        }
    }
}
