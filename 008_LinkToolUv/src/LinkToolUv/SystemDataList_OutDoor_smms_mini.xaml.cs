/*
 * Shows one outdoor unit's data as read-only rows in a WPF window, using two stacked DataGrids for
 * the main readings and a stack of per-category DataGrids for control information. Static order
 * tables pair a resource key for each row label with a property name, and that property is read by
 * reflection from OutDoorUnitClass (or, for some rows, UnitStatusClass) of the unit selected on
 * the shared CmnInfo system configuration page. The Loaded handlers build the row collections from
 * those tables. UpdateOutdoorItems later refreshes values in place by walking the same tables in
 * the same order, so tables, collections and label lists must stay index-aligned. Labels arrive
 * through one-way bindings on TextBoxes that are not placed in the layout, and TextChanged copies
 * their text into the rows; scroll, size and mouse-wheel handlers keep the separate grids aligned
 * as one table.
 */
using Communication;
using DataFrames;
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

namespace LinkToolUv
{
    public partial class SystemDataList_OutDoor_smms_mini : Window, ISystemDataList_OutDoor
    {
        /// <summary>
        /// Base width for value columns of DataGrid_Outdoor1; the first column gets twice this, 2 x
        /// 72 = 144.
        /// </summary>
        private double ColumnWidth = 72.0;
        /// <summary>
        /// Width applied to each DataGrid_ControlInfo_Header column from index 1 on; column 0 is
        /// sized from the group grids instead.
        /// </summary>
        private double CtrlColumnWidth = 60.0;

        /// <summary>
        /// Index into UnitDataSet captured by DataGrid_Outdoor1_Loaded. DataGrid_Outdoor2_Loaded
        /// and DataGrid_ControlInfo_Header_Loaded read it, so they rely on that handler having run
        /// first; otherwise they use 0.
        /// </summary>
        private int ID_Outdoor = 0;
        private int ID_ControlInfo = 0;

        /// <summary>
        /// Shared application state: the selected unit, region, capacity unit, HiddenMode flag and
        /// the references to the other windows all come from here.
        /// </summary>
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        /// <summary>
        /// Column header label holders for the outdoor grids; entry n maps to column n, and
        /// TextChanged copies each text into that column of both outdoor grids.
        /// </summary>
        public List<TextBox> Outdoor_ColumnHeader = new List<TextBox>();
        /// <summary>
        /// Label holders for Outdoor_Item1, one per Outdoor_Item1Order entry at the same index;
        /// their bound Text is copied into the matching row's Item.
        /// </summary>
        public List<TextBox> Outdoor_ItemName1 = new List<TextBox>();
        /// <summary>
        /// Rows shown by DataGrid_Outdoor1; in each row Header carries the unit's value as text and
        /// Item carries the localized label.
        /// </summary>
        public ObservableCollection<GridColumn_Class> Outdoor_Item1 = new ObservableCollection<GridColumn_Class>();
        public List<TextBox> Outdoor_ItemName2 = new List<TextBox>();
        public ObservableCollection<GridColumn_Class> Outdoor_Item2 = new ObservableCollection<GridColumn_Class>();
        /// <summary>
        /// One inner list per ControlInfo_ItemOrder group, holding that group's label holders in
        /// row order; ControlInfo_Item mirrors this shape exactly.
        /// </summary>
        public List<List<TextBox>> ControlInfo_ItemName = new List<List<TextBox>>();
        public List<ObservableCollection<GridColumn_Class>> ControlInfo_Item = new List<ObservableCollection<GridColumn_Class>>();

        /// <summary>
        /// Built in DataGrid_ControlInfo_Header_Loaded with one entry per group, index-aligned with
        /// ControlInfo_Item, ControlInfo_Label and ControlInfoTextBox.
        /// </summary>
        public List<DataGrid> ControlInfo_DataGrid = new List<DataGrid>();
        /// <summary>
        /// Gray category headings placed above each group grid in Grid_Stack, with content copied
        /// from ControlInfoTextBox.
        /// </summary>
        public List<Label> ControlInfo_Label = new List<Label>();
        /// <summary>
        /// Category label holders, one per group, bound to each group's _CategoryNameResource key.
        /// </summary>
        public List<TextBox> ControlInfoTextBox = new List<TextBox>();

        /// <summary>
        /// Row table for the upper outdoor grid. Each entry gives the label's resource key, the
        /// OutDoorUnitClass property for the value, and whether the row shows outside HiddenMode.
        /// Every row here is flagged true; HP is the seventh entry, which makes HPValue_index 6.
        /// </summary>
        private static List<DataAndOrder> Outdoor_Item1Order = new List<DataAndOrder>{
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
            new DataAndOrder("UI24_0017_2", "CMP1_strval", true), 
            new DataAndOrder("UI24_0019", "FAN_strval", true), 
            new DataAndOrder("UI24_0020", "PD_strval", true), 
            new DataAndOrder("UI24_0021", "PS_strval", true), 
            new DataAndOrder("UI24_0022", "TG_strval", true), 
            new DataAndOrder("UI24_0023", "TU_strval", true), 
            new DataAndOrder("UI24_0024_2", "TD1_strval", true), 
            new DataAndOrder("UI24_0028", "TS1_strval", true), 
            new DataAndOrder("UI24_0030_2", "TE1_strval", true), 
            new DataAndOrder("UI24_0036", "TL1_strval", true), 
            new DataAndOrder("UI24_0039", "TO_strval", true), 
            new DataAndOrder("UI24_0042_2", "TH1_strval", true), 
            new DataAndOrder("UI24_0044_2", "THF1_strval", true), 
            new DataAndOrder("UI24_0040_2", "I1_strval", true), 
            new DataAndOrder("UI24_0070", "PWRONTIME_strval", true)
        };

        /// <summary>
        /// Row table for the lower outdoor grid; the last four entries are flagged false, so their
        /// rows are visible only when HiddenMode is on.
        /// </summary>
        private static List<DataAndOrder> Outdoor_Item2Order = new List<DataAndOrder>{
            new DataAndOrder("UI24_0052", "PMV1_strval", true), 
            new DataAndOrder("UI24_00561_2", "FOURWAY_strval", true), 
            new DataAndOrder("UI24_01410", "SV2_strval", true), 
            new DataAndOrder("UI24_0057_2", "SV41_strval", true), 
            new DataAndOrder("UI24_01418", "SV6_strval", true), 
            new DataAndOrder("UI24_0067_2", "CMP1HEATER_strval", true), 
            new DataAndOrder("UI24_0069", "ACCUMHEATER_strval", true), 
            new DataAndOrder("UI24_00491", "UC0SH0PMV1_strval", false), 
            new DataAndOrder("UI24_00501", "UCSHactPMV1_strval", false), 
            new DataAndOrder("UI24_0061", "UNITSTOPSIGNAL_strval", false), 
            new DataAndOrder("UI24_0062", "SYSTEMSTOPSIGNAL_strval", false)
        };

        /// <summary>
        /// Ten control-info groups, each a category label key plus its rows. Rows flagged
        /// HeaderOnly may name a property that OutDoorUnitClass lacks, and their value then comes
        /// from UnitStatusClass instead. InTotalHP is row 0 of group 6, the pair stored in
        /// TotalHPValue_index1 and TotalHPValue_index2.
        /// </summary>
        private static List<DataAndOrder_ControlInfo> ControlInfo_ItemOrder = new List<DataAndOrder_ControlInfo>{
            new DataAndOrder_ControlInfo("UI24_0083", new List<DataAndOrder>{
                new DataAndOrder("UI24_0084", "PDHPRELEASE_strval", true), 
                new DataAndOrder("UI24_0086", "DISCHARGETEMPREL_strval", true), 
                new DataAndOrder("UI24_0088_2", "CTRLCURRENTINV1_strval", true), 
                new DataAndOrder("UI24_0089_2", "OPECURRENTINV1_strval", true)
            }), 
            new DataAndOrder_ControlInfo("UI24_0095", new List<DataAndOrder>{
                new DataAndOrder("UI24_0096", "DEFPREPARATION_strval", true), 
                new DataAndOrder("UI24_0097", "DURINGDEFCONTROL_strval", true), 
                new DataAndOrder("UI24_0098", "DEFFINISHACTION_strval", true)
            }), 
            new DataAndOrder_ControlInfo("UI24_0100", new List<DataAndOrder>{
                new DataAndOrder("UI24_0101", "MAINMCUVER_strval", false), 
                new DataAndOrder("UI24_0102", "SUBMCUVER_strval", false), 
                new DataAndOrder("UI24_0103_2", "COMP1SWVER_strval", false), 
                new DataAndOrder("UI24_0105_2", "FAN1SWVER_strval", false)
            }), 
            new DataAndOrder_ControlInfo("UI24_0108", new List<DataAndOrder>{
                new DataAndOrder("UI24_0109", "COOLSTARTCTRL_strval", true, true), 
                new DataAndOrder("UI24_0110", "HEATSTARTCTRL_strval", true, true), 
                new DataAndOrder("UI24_0111", "OILRECOVERYCOOL_strval", true, true), 
                new DataAndOrder("UI24_0112", "OILRECOVERYHEAT_strval", true, true), 
                new DataAndOrder("UI24_0118", "IDUCAPACORRECTFACTOR_strval", true, true)
            }), 
            new DataAndOrder_ControlInfo("UI24_0114", new List<DataAndOrder>{
                new DataAndOrder("UI24_0115", "UPCONTROL_strval", true, true), 
                new DataAndOrder("UI24_0116", "DOWNCONTROL_strval", true, true)
            }), 
            new DataAndOrder_ControlInfo("UI24_0139", new List<DataAndOrder>{
                new DataAndOrder("UI24_0120", "DEMANDRELEASE_strval", true), 
                new DataAndOrder("UI24_0121", "DEMANDRELEASERATIO_strval", true, true), 
                new DataAndOrder("UI24_0122", "SOUNDREDUCTIONCTRL_strval", true, true), 
                new DataAndOrder("UI24_0123", "SNOWFALLFANCTRL_strval", true, true)
            }), 
            new DataAndOrder_ControlInfo("UI24_0124", new List<DataAndOrder>{
                new DataAndOrder("UI24_0125", "InTotalHP", true, true), 
                new DataAndOrder("UI24_0126", "CONNECTIDUNUM_strval", true, true), 
                new DataAndOrder("UI24_0127", "ActiveInDoorCount", true, true), 
                new DataAndOrder("UI24_0128", "TotalReqCapa_strval", true, true), 
                new DataAndOrder("UI24_01414", "REFRIGERANT_strval", true, true), 
                new DataAndOrder("UI24_01415", "FLOWSELECTOR_strval", true, true), 
                new DataAndOrder("UI24_01416", "SHUTOFFFFVALVE_strval", true, true), 
                new DataAndOrder("UI24_01417", "LEAKDETECTOR_strval", true, true)
            }), 
            new DataAndOrder_ControlInfo("UI24_0129", new List<DataAndOrder>{
                new DataAndOrder("UI24_0131", "UNITONTIMEFROMSTART_strval", true), 
                new DataAndOrder("UI24_01301", "UNITSTOPKEEPTIMER_strval", true), 
                new DataAndOrder("UI24_01302", "SYSSTOPKEEPTIMER_strval", true, true)
            }), 
            new DataAndOrder_ControlInfo("UI24_0132", new List<DataAndOrder>{
                new DataAndOrder("UI24_0133", "RSW_strval", true), 
                new DataAndOrder("UI24_00631", "DIPSW101_strval", true), 
                new DataAndOrder("UI24_00632", "DIPSW102_strval", true), 
                new DataAndOrder("UI24_00633", "DIPSW103_strval", true), 
                new DataAndOrder("UI24_00634", "DIPSW104_strval", true), 
                new DataAndOrder("UI24_00635", "DIPSW105_strval", true), 
                new DataAndOrder("UI24_00636", "DIPSW106_strval", true), 
                new DataAndOrder("UI24_0134", "SEVENSEGMENTDISPLAY_strval", true)
            }), 
            new DataAndOrder_ControlInfo("UI24_0135", new List<DataAndOrder>{
                new DataAndOrder("UI24_0136", "IDUADDRTARMINATER_strval", true, true), 
                new DataAndOrder("UI24_0137", "COMMPROTOCOL_strval", true, true), 
                new DataAndOrder("UI24_0138", "COMMSPEEDATUVLINE_strval", true, true)
            })
        };
        
        /// <summary>
        /// Resource keys for DataGrid_Outdoor1 column headers starting at column 1. Column 0 gets
        /// an empty header, and the column just after the last key is hidden.
        /// </summary>
        private static string[] Outdoor_ColumnHeaderOrder = new string[]{
            "UI24_0003"
        };

        /// <summary>
        /// Only builds the XAML content; all rows and headers are filled in later by the Loaded
        /// handlers once the grids exist.
        /// </summary>
        public SystemDataList_OutDoor_smms_mini()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Position of the HP row in Outdoor_ItemName1, kept so UpdateOutdoorItems can rebind its
        /// label for the current region and capacity unit.
        /// </summary>
        int HPValue_index = 0;
        /// <summary>
        /// Sets F_SystemDataList_OutDoor on the main window, then reuses the state-change logic
        /// with null arguments; a closed window is no longer visible, so that logic takes its
        /// hidden branch.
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
        /// Decides whether the shared history bar stays up. When this window is minimized or
        /// hidden, the bar is hidden only if neither the main window nor the indoor list is both
        /// visible and not minimized; this window itself is not counted. When this window is
        /// showing, the bar is shown only in the FileReference action type.
        /// </summary>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            if (WindowState == WindowState.Minimized || IsVisible == false)
            {
                int nVisibleWindow = 0;
                if (m_cmnInfo._MainLinkToolUvWindow != null && m_cmnInfo._MainLinkToolUvWindow.IsVisible && m_cmnInfo._MainLinkToolUvWindow.WindowState != WindowState.Minimized)
                {
                    nVisibleWindow++;
                }
                // The indoor list is held through its interface type, so it is cast to Window to
                // read IsVisible.
                if (m_cmnInfo._SystemDataList_InDoor != null && ((Window)(object)m_cmnInfo._SystemDataList_InDoor).IsVisible && m_cmnInfo._SystemDataList_InDoor.WindowState != WindowState.Minimized)
                {
                    nVisibleWindow++;
                }
                // If another window is still up, the method returns without touching the bar,
                // leaving its current state.
                if (nVisibleWindow == 0 && m_cmnInfo._HistoryBar != null)
                {
                    m_cmnInfo._HistoryBar.Hide();
                    return;
                }
            }
            else
            {
                if (m_cmnInfo._HistoryBar != null && m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
                {
                    m_cmnInfo._HistoryBar.Show();
                }
            }
        }

        /// <summary>
        /// Builds the upper grid. For each Outdoor_Item1Order entry it creates a label holder bound
        /// to its resource, reads the value by reflection and adds a row. The value text is empty
        /// while OutDoorData_get(1) is not valid. RowVisible is the entry flag ORed with
        /// HiddenMode, because the conditional wraps the whole OR expression.
        /// </summary>
        private void DataGrid_Outdoor1_Loaded(object sender, RoutedEventArgs e)
        {
            // Only this grid handler reads SelectedId for the outdoor data; it stores the value in
            // ID_Outdoor for the two handlers that run later.
            int id_outdoor = m_cmnInfo._SystemConfigPage.SelectedId;

            ID_Outdoor = id_outdoor;
            
            int nResourceColumn = 0;
            
            foreach (DataAndOrder andIndex in Outdoor_Item1Order)
            {
                Outdoor_ItemName1.Add(new TextBox());

                // For example, HP is the seventh entry, so after its Add the count is 7 and
                // HPValue_index becomes 6.
                if (andIndex._DataSource == "HP")
                {
                    HPValue_index = Outdoor_ItemName1.Count - 1;
                }

                // In the NA region the HP label depends on the capacity unit: Ton selects
                // UI24_0014_1 and any other unit selects UI24_0014_2. Other regions fall through
                // to the entry's own key.
                if (andIndex._DataSource == "HP" && m_cmnInfo.Region == "NA")
                {
                    HPValue_index = Outdoor_ItemName1.Count - 1;

                    if(m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
                    {
                        Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].SetBinding(TextBox.TextProperty, new Binding()
                        {
                            Source = ResourceService.Current,
                            Mode = BindingMode.OneWay,
                            Path = new PropertyPath("Resources.UI24_0014_1", new object[0])
                        });
                    }
                    else
                    {
                        Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].SetBinding(TextBox.TextProperty, new Binding()
                        {
                            Source = ResourceService.Current,
                            Mode = BindingMode.OneWay,
                            Path = new PropertyPath("Resources.UI24_0014_2", new object[0])
                        });
                    }
                }
                else
                {
                    Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].SetBinding(TextBox.TextProperty, new Binding()
                    {
                        Source = ResourceService.Current,
                        Mode = BindingMode.OneWay,
                        Path = new PropertyPath("Resources." + andIndex._Resource, new object[0])
                    });
                }


                // Item below is only a snapshot of this text, so later changes of the bound text
                // re-run TextChanged to copy the new label into the row.
                Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].TextChanged += TextChanged;

                // Entries here must name a public property of OutDoorUnitClass, since the result
                // is used without a null check whenever the data is valid.
                PropertyInfo propertyInfo = typeof(OutDoorUnitClass).GetProperty(andIndex._DataSource);

                // Item holds the label text and Header holds the value; RowVisible is false only
                // when the entry flag and HiddenMode are both false.
                Outdoor_Item1.Add(new GridColumn_Class()
                {
                    Item = Outdoor_ItemName1[Outdoor_ItemName1.Count - 1].Text,
                    Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor].OutDoorData_get(1).IsValid == true) ? propertyInfo.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor].OutDoorData_get(1)).ToString() : "",
                    RowVisible =  andIndex._RowVisible || m_cmnInfo.HiddenMode ? true : false
                });
            }

            // Binding the ObservableCollection lets later Header, Item and RowVisible changes
            // reach the grid through GridColumn_Class notifications.
            DataGrid_Outdoor1.ItemsSource = Outdoor_Item1;




            nResourceColumn = 0;

            // Column 0 gets an empty header and double width; the empty TextBox keeps
            // Outdoor_ColumnHeader index-aligned with the columns that TextChanged rewrites.
            Outdoor_ColumnHeader.Add(new TextBox() { Text = "" });
            DataGrid_Outdoor1.Columns[nResourceColumn].Header = Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].Text;
            DataGrid_Outdoor1.Columns[nResourceColumn].Width = ColumnWidth * 2.0f;
            nResourceColumn++;

            // Each key adds one header with width 72, starting at column 1. With the single key
            // present, columns 0 and 1 get headers and nResourceColumn ends at 2.
            foreach (string andIndex in Outdoor_ColumnHeaderOrder)
            {
                Outdoor_ColumnHeader.Add(new TextBox());
                Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, new Binding()
                {
                    Source = ResourceService.Current,
                    Mode = BindingMode.OneWay,
                    Path = new PropertyPath("Resources." + andIndex, new object[0])
                });
                Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].TextChanged += TextChanged;
                // Header receives a string copy, so TextChanged has to reassign it whenever the
                // bound text changes.
                DataGrid_Outdoor1.Columns[nResourceColumn].Header = Outdoor_ColumnHeader[Outdoor_ColumnHeader.Count - 1].Text;
                DataGrid_Outdoor1.Columns[nResourceColumn].Width = ColumnWidth;
                nResourceColumn++;
            }

            // Hides the column after the last header column, which is column 2 with one key.
            // ControlInfo_DataGrid_Loaded later copies these visibilities onto each group grid.
            DataGrid_Outdoor1.Columns[nResourceColumn].Visibility = Visibility.Hidden;


            ((((VisualTreeHelper.GetChild(DataGrid_Outdoor1, 0) as Decorator)).Child) as ScrollViewer).ScrollChanged += Outdoor_ScrollChanged1;
        }

        /// <summary>
        /// Mirrors the upper grid's horizontal scroll onto the lower grid. The inner ScrollViewer
        /// is found as child 0 of the DataGrid, a Decorator whose Child is the viewer, so this
        /// depends on the DataGrid template having that shape.
        /// </summary>
        private void Outdoor_ScrollChanged1(object sender, ScrollChangedEventArgs e)
        {
            ScrollViewer scrollViewer = (((VisualTreeHelper.GetChild(DataGrid_Outdoor2, 0) as Decorator)).Child) as ScrollViewer;
            double horizontalOffset = e.HorizontalOffset;
            scrollViewer.ScrollToHorizontalOffset((double)horizontalOffset);
        }

        /// <summary>
        /// Builds the lower grid from Outdoor_Item2Order the same way as the upper one, but with
        /// ID_Outdoor. It then copies the upper grid's headers, passes both grids to
        /// DataGridWidth.BindDataGridColumnsWidth and hooks the reverse scroll link.
        /// </summary>
        private void DataGrid_Outdoor2_Loaded(object sender, RoutedEventArgs e)
        {
            int id_outdoor = ID_Outdoor;

            foreach (DataAndOrder andIndex in Outdoor_Item2Order)
            {
                Outdoor_ItemName2.Add(new TextBox());
                // Rows in this table have no region-dependent labels, so every label binds
                // straight to its own key.
                Outdoor_ItemName2[Outdoor_ItemName2.Count - 1].SetBinding(TextBox.TextProperty, new Binding()
                {
                    Source = ResourceService.Current,
                    Mode = BindingMode.OneWay,
                    Path = new PropertyPath("Resources." + andIndex._Resource, new object[0])
                });
                Outdoor_ItemName2[Outdoor_ItemName2.Count - 1].TextChanged += TextChanged;

                PropertyInfo propertyInfo = typeof(OutDoorUnitClass).GetProperty(andIndex._DataSource);

                Outdoor_Item2.Add(new GridColumn_Class()
                {
                    Item = Outdoor_ItemName2[Outdoor_ItemName2.Count - 1].Text,
                    Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor].OutDoorData_get(1).IsValid == true) ? propertyInfo.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor].OutDoorData_get(1)).ToString() : "",
                    RowVisible =  andIndex._RowVisible || m_cmnInfo.HiddenMode ? true : false
                });
            }

            DataGrid_Outdoor2.ItemsSource = Outdoor_Item2;

            // Copies headers index by index up to the smaller of the two column counts, so neither
            // grid is indexed past its end.
            for (int nIndex = 0; nIndex < DataGrid_Outdoor1.Columns.Count && nIndex < DataGrid_Outdoor2.Columns.Count; nIndex++)
            {
                DataGrid_Outdoor2.Columns[nIndex].Header = DataGrid_Outdoor1.Columns[nIndex].Header;
            }

            DataGridWidth.BindDataGridColumnsWidth(DataGrid_Outdoor2, DataGrid_Outdoor1);

            ((((VisualTreeHelper.GetChild(DataGrid_Outdoor2, 0) as Decorator)).Child) as ScrollViewer).ScrollChanged += Outdoor_ScrollChanged2;

            // This grid hides whatever column is last, rather than a fixed position after the
            // header keys.
            DataGrid_Outdoor2.Columns[DataGrid_Outdoor2.Columns.Count - 1].Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Reverse of Outdoor_ScrollChanged1; together they keep both outdoor grids at the same
        /// horizontal offset.
        /// </summary>
        private void Outdoor_ScrollChanged2(object sender, ScrollChangedEventArgs e)
        {
            ScrollViewer scrollViewer = (((VisualTreeHelper.GetChild(DataGrid_Outdoor1, 0) as Decorator)).Child) as ScrollViewer;
            double horizontalOffset = e.HorizontalOffset;
            scrollViewer.ScrollToHorizontalOffset((double)horizontalOffset);
        }

        /// <summary>
        /// While the upper grid has any height, the lower grid's header row is turned off so only
        /// one header row shows. If the upper grid collapses to zero height, the lower grid shows
        /// its own column headers.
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

        /// <summary>
        /// While the lower grid has height, the upper grid's horizontal scroll bar is hidden,
        /// leaving the lower grid's bar to move both through the scroll handlers. Otherwise the
        /// upper grid shows its own bar as needed.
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

        /// <summary>
        /// Group index and row index of the InTotalHP label holder in ControlInfo_ItemName, kept
        /// for rebinding in UpdateOutdoorItems; with the current table they become 6 and 0.
        /// </summary>
        int TotalHPValue_index1 = 0;
        int TotalHPValue_index2 = 0;
        /// <summary>
        /// Builds the control-info section. Each group gets a category label holder, a list of row
        /// label holders, a row collection, a Label and a read-only DataGrid, and the Label and
        /// DataGrid are appended to Grid_Stack in group order. Values come from OutDoorData_get(1)
        /// as in the outdoor grids, except for HeaderOnly rows whose property is missing on
        /// OutDoorUnitClass; those read the UnitDataSet entry itself through UnitStatusClass, with
        /// no IsValid check.
        /// </summary>
        private void DataGrid_ControlInfo_Header_Loaded(object sender, RoutedEventArgs e)
        {
            int id_outdoor = ID_Outdoor;

            ID_ControlInfo = m_cmnInfo._SystemConfigPage.SelectedId;



            foreach (DataAndOrder_ControlInfo dataContrastClass in ControlInfo_ItemOrder)
            {
                ControlInfoTextBox.Add(new TextBox());
                ControlInfoTextBox[ControlInfoTextBox.Count - 1].SetBinding(TextBox.TextProperty, new Binding()
                {
                    Source = ResourceService.Current,
                    Mode = BindingMode.OneWay,
                    Path = new PropertyPath("Resources." + dataContrastClass._CategoryNameResource, new object[0])
                });

                ControlInfo_ItemName.Add(new List<TextBox>());
                ControlInfo_Item.Add(new ObservableCollection<GridColumn_Class>());

                foreach (DataAndOrder dataContrastClass2 in dataContrastClass._ControlInfo_Item)
                {
                    // Index of the group being filled: its inner list was appended just above, so
                    // it is the last one.
                    int nItemIndex = ControlInfo_ItemName.Count - 1;
                    ControlInfo_ItemName[nItemIndex].Add(new TextBox());

                    if (dataContrastClass2._DataSource == "InTotalHP")
                    {
                        TotalHPValue_index1 = nItemIndex;
                        TotalHPValue_index2 = ControlInfo_ItemName[nItemIndex].Count - 1;
                    }

                    // In NA the InTotalHP label uses UI24_0125_1 for Ton and UI24_0125_2
                    // otherwise; other regions use the entry's own key.
                    if(dataContrastClass2._DataSource == "InTotalHP" && m_cmnInfo.Region == "NA")
                    {
                        TotalHPValue_index1 = nItemIndex;
                        TotalHPValue_index2 = ControlInfo_ItemName[nItemIndex].Count - 1;

                        if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
                        {
                            ControlInfo_ItemName[nItemIndex][ControlInfo_ItemName[nItemIndex].Count - 1].SetBinding(TextBox.TextProperty, new Binding()
                            {
                                Source = ResourceService.Current,
                                Mode = BindingMode.OneWay,
                                Path = new PropertyPath("Resources.UI24_0125_1", new object[0])
                            });
                        }
                        else
                        {
                            ControlInfo_ItemName[nItemIndex][ControlInfo_ItemName[nItemIndex].Count - 1].SetBinding(TextBox.TextProperty, new Binding()
                            {
                                Source = ResourceService.Current,
                                Mode = BindingMode.OneWay,
                                Path = new PropertyPath("Resources.UI24_0125_2", new object[0])
                            });
                        }
                    }
                    else
                    {
                        ControlInfo_ItemName[nItemIndex][ControlInfo_ItemName[nItemIndex].Count - 1].SetBinding(TextBox.TextProperty, new Binding()
                        {
                            Source = ResourceService.Current,
                            Mode = BindingMode.OneWay,
                            Path = new PropertyPath("Resources." + dataContrastClass2._Resource, new object[0])
                        });
                    }


                    ControlInfo_ItemName[nItemIndex][ControlInfo_ItemName[nItemIndex].Count - 1].TextChanged += TextChanged;

                    // Both lookups are made for every row, but _propertyInfo2 is used only for
                    // HeaderOnly rows when _propertyInfo1 is null.
                    PropertyInfo _propertyInfo1 = typeof(OutDoorUnitClass).GetProperty(dataContrastClass2._DataSource);
                    PropertyInfo _propertyInfo2 = typeof(UnitStatusClass).GetProperty(dataContrastClass2._DataSource);

                    if (dataContrastClass2._HeaderOnly)
                    {
                        if (null == _propertyInfo1)
                        {
                            ControlInfo_Item[nItemIndex].Add(new GridColumn_Class()
                            {
                                Item = ControlInfo_ItemName[nItemIndex][ControlInfo_ItemName[nItemIndex].Count - 1].Text,
                                Header = _propertyInfo2.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor]).ToString(),
                                RowVisible = dataContrastClass2._RowVisible || m_cmnInfo.HiddenMode ? true : false
                            });
                        }
                        else 
                        {
                            ControlInfo_Item[nItemIndex].Add(new GridColumn_Class()
                            {
                                Item = ControlInfo_ItemName[nItemIndex][ControlInfo_ItemName[nItemIndex].Count - 1].Text,
                                Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor].OutDoorData_get(1).IsValid == true) ? _propertyInfo1.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor].OutDoorData_get(1)).ToString() : "",
                                RowVisible = dataContrastClass2._RowVisible || m_cmnInfo.HiddenMode ? true : false
                            });
                        }
                    }
                    else
                    {
                        ControlInfo_Item[nItemIndex].Add(new GridColumn_Class()
                        {
                            Item = ControlInfo_ItemName[nItemIndex][ControlInfo_ItemName[nItemIndex].Count - 1].Text,
                            Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor].OutDoorData_get(1).IsValid == true) ? _propertyInfo1.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor].OutDoorData_get(1)).ToString() : "",
                            RowVisible = dataContrastClass2._RowVisible || m_cmnInfo.HiddenMode ? true : false
                        });
                    }
                }
            }

            
            // Second pass, run once every holder exists: creates the Label and DataGrid for group
            // n and adds them to Grid_Stack, so headings and grids alternate in group order.
            for (int nIndex = 0; nIndex < ControlInfo_ItemName.Count; nIndex++)
            {
                ControlInfoTextBox[nIndex].TextChanged += TextChanged;

                // Label content is a snapshot of the category text; TextChanged refreshes it.
                ControlInfo_Label.Add(new Label()
                {
                    Content = ControlInfoTextBox[nIndex].Text,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Center,
                    Padding = new Thickness(2, 0, 0, 0),
                    Background = Brushes.LightGray
                });

                for (int jIndex = 0; jIndex < ControlInfo_ItemName[nIndex].Count; jIndex++)
                {
                    ControlInfo_ItemName[nIndex][jIndex].TextChanged += TextChanged;
                }

                // Each group grid is read-only, with no headers and hidden scroll bars, leaving
                // column headers to DataGrid_ControlInfo_Header and scrolling to Grid_Stack's
                // container. Its row style is the window's RowVisible resource.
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
                // When this grid loads, the handler aligns its columns with the header grid and
                // with DataGrid_Outdoor1.
                ControlInfo_DataGrid[nIndex].Loaded += new RoutedEventHandler(ControlInfo_DataGrid_Loaded);
                ControlInfo_DataGrid[nIndex].ItemsSource = ControlInfo_Item[nIndex];

                // Group 2 is the group whose rows are all flagged false; outside HiddenMode its
                // heading is hidden as well.
                if (2 == nIndex && m_cmnInfo.HiddenMode == false)
                {
                    ControlInfo_Label[nIndex].Visibility = Visibility.Hidden;
                }

                Grid_Stack.Children.Add(ControlInfo_Label[nIndex]);
                Grid_Stack.Children.Add(ControlInfo_DataGrid[nIndex]);

                // Wheel input over a group grid is rerouted so the grid does not consume it.
                ControlInfo_DataGrid[nIndex].PreviewMouseWheel += new MouseWheelEventHandler(SystemDataList_OutDoor_PreviewMouseWheel);
            }

            // Header columns from 1 on get the fixed width of 60; column 0 is widened by
            // ControlInfo_DataGrid_Loaded as the group grids load.
            for (int nIndex = 1; nIndex < DataGrid_ControlInfo_Header.Columns.Count; nIndex++)
            {
                DataGrid_ControlInfo_Header.Columns[nIndex].Width = CtrlColumnWidth;
            }
        }

        /// <summary>
        /// Copies the wheel event, raises it as MouseWheel on Grid_Stack and marks the original
        /// handled. The wheel then bubbles from Grid_Stack to its ancestors instead of stopping at
        /// the small grid under the pointer.
        /// </summary>
        private void SystemDataList_OutDoor_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // A fresh args object carries the same device, timestamp and delta under a different
            // routed event, leaving the original free to be marked handled.
            MouseWheelEventArgs mouseWheelEventArgs = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            mouseWheelEventArgs.RoutedEvent = UIElement.MouseWheelEvent;
            mouseWheelEventArgs.Source = e.Source;
            Grid_Stack.RaiseEvent(mouseWheelEventArgs);
            e.Handled = true;
        }

        /// <summary>
        /// Runs as each group grid loads. It widens header column 0 if this grid's first column is
        /// wider and passes both grids to DataGridWidth.BindDataGridColumnsWidth. It then copies
        /// column visibility from DataGrid_Outdoor1, so the column hidden there is hidden here too.
        /// </summary>
        private void ControlInfo_DataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            DataGrid dataGrid = (DataGrid)sender;
            if (DataGrid_ControlInfo_Header.Columns[0].ActualWidth < dataGrid.Columns[0].ActualWidth)
            {
                DataGrid_ControlInfo_Header.Columns[0].Width = dataGrid.Columns[0].ActualWidth;
            }
            DataGridWidth.BindDataGridColumnsWidth(dataGrid, DataGrid_ControlInfo_Header);

            // Indexes dataGrid by DataGrid_Outdoor1's column count, so each group grid needs at
            // least as many columns as the upper outdoor grid.
            for (int nIndex = 0; nIndex < DataGrid_Outdoor1.Columns.Count; nIndex++)
            {
                dataGrid.Columns[nIndex].Visibility = DataGrid_Outdoor1.Columns[nIndex].Visibility;
            }

            // Makes header columns from 1 up to, but not including, the last one visible, and
            // pushes that onto the same column of every group grid built so far. With three header
            // columns only column 1 is set.
            for (int nIndex = 1; nIndex < DataGrid_ControlInfo_Header.Columns.Count - 1; nIndex++)
            {
                DataGrid_ControlInfo_Header.Columns[nIndex].Visibility = Visibility.Visible;

                for (int jIndex = 0; jIndex < ControlInfo_DataGrid.Count && jIndex < ControlInfo_Label.Count; jIndex++)
                {
                    ControlInfo_DataGrid[jIndex].Columns[nIndex].Visibility = DataGrid_ControlInfo_Header.Columns[nIndex].Visibility;
                }
            }
        }

        /// <summary>
        /// Each viewer subscribes on its own Loaded, so syncing starts once both viewers exist.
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
        /// Copies viewer 1's horizontal offset to viewer 2. Both handlers are detached first so
        /// this change does not immediately trigger the opposite handler, then reattached for the
        /// next scroll.
        /// </summary>
        private void ControlInfo_ScrollChanged1(object sender, ScrollChangedEventArgs e)
        {
            ScrollViewer_ControlInfo1.ScrollChanged -= new ScrollChangedEventHandler(ControlInfo_ScrollChanged1);
            ScrollViewer_ControlInfo2.ScrollChanged -= new ScrollChangedEventHandler(ControlInfo_ScrollChanged2);

            double horizontalOffset = e.HorizontalOffset;
            ScrollViewer_ControlInfo2.ScrollToHorizontalOffset((double)horizontalOffset);

            ScrollViewer_ControlInfo1.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged1);
            ScrollViewer_ControlInfo2.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged2);
        }

        /// <summary>
        /// Mirror of ControlInfo_ScrollChanged1, from viewer 2 to viewer 1, with the same detach
        /// and reattach around the change.
        /// </summary>
        private void ControlInfo_ScrollChanged2(object sender, ScrollChangedEventArgs e)
        {
            ScrollViewer_ControlInfo1.ScrollChanged -= new ScrollChangedEventHandler(ControlInfo_ScrollChanged1);
            ScrollViewer_ControlInfo2.ScrollChanged -= new ScrollChangedEventHandler(ControlInfo_ScrollChanged2);

            double horizontalOffset = e.HorizontalOffset;
            ScrollViewer_ControlInfo1.ScrollToHorizontalOffset((double)horizontalOffset);

            ScrollViewer_ControlInfo1.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged1);
            ScrollViewer_ControlInfo2.ScrollChanged += new ScrollChangedEventHandler(ControlInfo_ScrollChanged2);
        }

        /// <summary>
        /// Shared handler for every label holder. On any text change it recopies all labels into
        /// rows, category headings and both outdoor grids' column headers, not just the sender's.
        /// It relies on each label list being aligned with its row collection, and on
        /// DataGrid_Outdoor2 having at least as many columns as Outdoor_ColumnHeader has entries.
        /// </summary>
        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            for (int nIndex = 0; nIndex < Outdoor_ItemName1.Count; nIndex++)
            {
                Outdoor_Item1[nIndex].Item = Outdoor_ItemName1[nIndex].Text;
            }

            for (int nIndex = 0; nIndex < Outdoor_ItemName2.Count; nIndex++)
            {
                Outdoor_Item2[nIndex].Item = Outdoor_ItemName2[nIndex].Text;
            }

            // Bounded by both group lists, which grow together in the same loop iteration of the
            // Loaded handler.
            for (int nIndex = 0; nIndex < ControlInfo_ItemName.Count && nIndex < ControlInfoTextBox.Count; nIndex++)
            {
                ControlInfo_Label[nIndex].Content = ControlInfoTextBox[nIndex].Text;
                for (int jIndex = 0; jIndex < ControlInfo_ItemName[nIndex].Count; jIndex++)
                {
                    ControlInfo_Item[nIndex][jIndex].Item = ControlInfo_ItemName[nIndex][jIndex].Text;
                }
            }

            for (int nIndex = 0; nIndex < Outdoor_ColumnHeader.Count; nIndex++)
            {
                DataGrid_Outdoor1.Columns[nIndex].Header = Outdoor_ColumnHeader[nIndex].Text;
                DataGrid_Outdoor2.Columns[nIndex].Header = Outdoor_ColumnHeader[nIndex].Text;
            }
        }

        /// <summary>
        /// Shared by the outdoor and control-info areas: true means the next mouse entry should
        /// refresh the values. Entering either area refreshes once and clears it, and leaving
        /// either sets it again, so values update at most once per entry.
        /// </summary>
        private bool f_OutdoorGrid = true;
        /// <summary>
        /// Refreshes from the current selection on the first entry; further moves inside the area
        /// do not re-read data.
        /// </summary>
        private void Grid_Outdoor_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (f_OutdoorGrid == true)
            {
                UpdateOutdoorItems();

                f_OutdoorGrid = false;
            }
        }
        private void Grid_Outdoor_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            f_OutdoorGrid = true;
        }
        /// <summary>
        /// Same as Grid_Outdoor_MouseEnter but for the control-info area, sharing the same flag.
        /// </summary>
        private void Grod_ControlInfo_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (f_OutdoorGrid == true)
            {
                UpdateOutdoorItems();

                f_OutdoorGrid = false;
            }
        }
        private void Grod_ControlInfo_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            f_OutdoorGrid = true;
        }
        /// <summary>
        /// Keeps every group heading as wide as the header grid, so the gray bars span the table
        /// when its width changes.
        /// </summary>
        private void DataGrid_ControlInfo_Header_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            for (int nIndex = 0; nIndex < ControlInfo_Label.Count; nIndex++)
            {
                if (null != ControlInfo_Label[nIndex])
                {
                    ControlInfo_Label[nIndex].Width = DataGrid_ControlInfo_Header.ActualWidth;
                }
            }
        }

        /// <summary>
        /// Re-reads every row value from the currently selected unit and reapplies RowVisible. It
        /// walks the three order tables in creation order, so position n in a table updates
        /// position n in its collection, and it expects the Loaded handlers to have built those
        /// collections. It then rebinds the HP and InTotalHP labels for the current region and
        /// capacity unit.
        /// </summary>
        public void UpdateOutdoorItems()
        {
            // Reads SelectedId afresh rather than ID_Outdoor, so a change of selection made after
            // loading shows up here.
            int id_outdoor = m_cmnInfo._SystemConfigPage.SelectedId;

            int nItemIndex = 0;
            foreach (DataAndOrder andIndex in Outdoor_Item1Order)
            {
                PropertyInfo propertyInfo = typeof(OutDoorUnitClass).GetProperty(andIndex._DataSource);
                Outdoor_Item1[nItemIndex].Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor].OutDoorData_get(1).IsValid == true) ? propertyInfo.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor].OutDoorData_get(1)).ToString() : "";
                Outdoor_Item1[nItemIndex].RowVisible = andIndex._RowVisible || m_cmnInfo.HiddenMode ? true : false;
                nItemIndex++;
            }

            nItemIndex = 0;
            foreach (DataAndOrder andIndex in Outdoor_Item2Order)
            {
                PropertyInfo propertyInfo = typeof(OutDoorUnitClass).GetProperty(andIndex._DataSource);
                Outdoor_Item2[nItemIndex].Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor].OutDoorData_get(1).IsValid == true) ? propertyInfo.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor].OutDoorData_get(1)).ToString() : "";
                Outdoor_Item2[nItemIndex].RowVisible = andIndex._RowVisible || m_cmnInfo.HiddenMode ? true : false;
                nItemIndex++;
            }

            // nCountStep1 is the group index and nCountStep2 the row within it, reset for each
            // group, matching how ControlInfo_Item was filled.
            int nCountStep1 = 0;
            int nCountStep2 = 0;
            foreach (DataAndOrder_ControlInfo dataContrastClass in ControlInfo_ItemOrder)
            {
                foreach (DataAndOrder dataContrastClass2 in dataContrastClass._ControlInfo_Item)
                {
                    PropertyInfo _propertyInfo1 = typeof(OutDoorUnitClass).GetProperty(dataContrastClass2._DataSource);
                    PropertyInfo _propertyInfo2 = typeof(UnitStatusClass).GetProperty(dataContrastClass2._DataSource);

                    // Same value choice as at load: HeaderOnly rows missing from OutDoorUnitClass
                    // read UnitStatusClass from the unit entry. All other rows read
                    // OutDoorData_get(1) and give empty text when it is not valid.
                    if (dataContrastClass2._HeaderOnly)
                    {
                        if(null == _propertyInfo1)
                        {
                            ControlInfo_Item[nCountStep1][nCountStep2].Header = _propertyInfo2.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor]).ToString();
                            ControlInfo_Item[nCountStep1][nCountStep2].RowVisible = dataContrastClass2._RowVisible || m_cmnInfo.HiddenMode ? true : false;
                        }
                        else
                        {
                            ControlInfo_Item[nCountStep1][nCountStep2].Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor].OutDoorData_get(1).IsValid == true) ? _propertyInfo1.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor].OutDoorData_get(1)).ToString() : "";
                            ControlInfo_Item[nCountStep1][nCountStep2].RowVisible = dataContrastClass2._RowVisible || m_cmnInfo.HiddenMode ? true : false;
                        }
                    }
                    else
                    {
                        ControlInfo_Item[nCountStep1][nCountStep2].Header = (m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor].OutDoorData_get(1).IsValid == true) ? _propertyInfo1.GetValue(m_cmnInfo._SystemConfigPage.UnitDataSet[id_outdoor].OutDoorData_get(1)).ToString() : "";
                        ControlInfo_Item[nCountStep1][nCountStep2].RowVisible = dataContrastClass2._RowVisible || m_cmnInfo.HiddenMode ? true : false;
                    }

                    nCountStep2++;
                }
                nCountStep1++;
                nCountStep2 = 0;
            }

            // Rebinds only when the holder at HPValue_index exists; after load the count is 29 and
            // the index is 6. Outside NA the label returns to UI24_0014, the key in the table.
            if (Outdoor_ItemName1.Count > HPValue_index)
            {
                if (m_cmnInfo.Region == "NA")
                {
                    if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
                    {
                        Outdoor_ItemName1[HPValue_index].SetBinding(TextBox.TextProperty, new Binding()
                        {
                            Source = ResourceService.Current,
                            Mode = BindingMode.OneWay,
                            Path = new PropertyPath("Resources.UI24_0014_1", new object[0])
                        });
                    }
                    else
                    {
                        Outdoor_ItemName1[HPValue_index].SetBinding(TextBox.TextProperty, new Binding()
                        {
                            Source = ResourceService.Current,
                            Mode = BindingMode.OneWay,
                            Path = new PropertyPath("Resources.UI24_0014_2", new object[0])
                        });
                    }
                }
                else
                {
                    Outdoor_ItemName1[HPValue_index].SetBinding(TextBox.TextProperty, new Binding()
                    {
                        Source = ResourceService.Current,
                        Mode = BindingMode.OneWay,
                        Path = new PropertyPath("Resources.UI24_0014", new object[0])
                    });
                }
            }

            // Checks both levels before indexing; after load there are 10 groups, more than 6, and
            // group 6 has 8 rows, more than 0.
            if (ControlInfo_ItemName.Count > TotalHPValue_index1 && ControlInfo_ItemName[TotalHPValue_index1].Count > TotalHPValue_index2)
            {
                if (m_cmnInfo.Region == "NA")
                {
                    if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
                    {
                        ControlInfo_ItemName[TotalHPValue_index1][TotalHPValue_index2].SetBinding(TextBox.TextProperty, new Binding()
                        {
                            Source = ResourceService.Current,
                            Mode = BindingMode.OneWay,
                            Path = new PropertyPath("Resources.UI24_0125_1", new object[0])
                        });
                    }
                    else
                    {
                        ControlInfo_ItemName[TotalHPValue_index1][TotalHPValue_index2].SetBinding(TextBox.TextProperty, new Binding()
                        {
                            Source = ResourceService.Current,
                            Mode = BindingMode.OneWay,
                            Path = new PropertyPath("Resources.UI24_0125_2", new object[0])
                        });
                    }
                }
                else
                {
                    ControlInfo_ItemName[TotalHPValue_index1][TotalHPValue_index2].SetBinding(TextBox.TextProperty, new Binding()
                    {
                        Source = ResourceService.Current,
                        Mode = BindingMode.OneWay,
                        Path = new PropertyPath("Resources.UI24_0125", new object[0])
                    });
                }
            }
        }

        /// <summary>
        /// Row model for every grid here: Item is the label, Header the value text and RowVisible
        /// the visibility flag. Each setter raises PropertyChanged even when the value is
        /// unchanged, so bound grids update on every refresh.
        /// </summary>
        public class GridColumn_Class : INotifyPropertyChanged
        {
            public string _Item = "";
            public string Item
            {
                get { return _Item; }
                set
                {
                    _Item = value;
                    NotifyProperyChanged("Item");
                }
            }

            public string _Header = "";
            public string Header
            {
                get { return _Header; }
                set
                {
                    _Header = value;
                    NotifyProperyChanged("Header");
                }
            }

            public bool _RowVisible = false;
            public bool RowVisible
            {
                get { return _RowVisible; }
                set
                {
                    _RowVisible = value;
                    NotifyProperyChanged("RowVisible");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;
            
            /// <summary>
            /// Copies the delegate to a local before the null check, so a handler removed between
            /// the check and the call cannot leave a null to invoke.
            /// </summary>
            protected void NotifyProperyChanged(string name)
            {
                PropertyChangedEventHandler propertyChanged = PropertyChanged;
                if (propertyChanged != null)
                {
                    propertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
        }

        /// <summary>
        /// One row definition: the label's resource key, the property name for the value, whether
        /// the row shows outside HiddenMode, and HeaderOnly, which enables the UnitStatusClass
        /// fallback.
        /// </summary>
        public class DataAndOrder
        {
            public string _Resource;
            public string _DataSource;

            public bool _RowVisible = false;
            public bool _HeaderOnly = false;

            public DataAndOrder(string Resource, string DataSource, bool RowVisible, bool HeaderOnly = false)
            {
                _Resource = Resource;
                _DataSource = DataSource;
                _RowVisible = RowVisible;
                _HeaderOnly = HeaderOnly;
            }
        }
        /// <summary>
        /// A category of rows. The constructor copies the given rows into its own list, so later
        /// changes to the caller's list do not affect it.
        /// </summary>
        public class DataAndOrder_ControlInfo
        {
            public string _CategoryNameResource;
            public List<DataAndOrder> _ControlInfo_Item;

            public bool _RowVisible = false;

            public DataAndOrder_ControlInfo(string CategoryNameResource, List<DataAndOrder> ControlInfo_Item)
            {
                _CategoryNameResource = CategoryNameResource;
                _ControlInfo_Item = new List<DataAndOrder>();

                foreach (DataAndOrder andIndex in ControlInfo_Item)
                {
                    _ControlInfo_Item.Add(andIndex);
                }
            }
        }

        /// <summary>
        /// The explicit interface members forward to the Window's own Show, Activate, Close, Owner
        /// and WindowState, so other code can drive this window through ISystemDataList_OutDoor.
        /// </summary>
        void ISystemDataList_OutDoor.Show()
        {
            this.Show();
        }

        bool ISystemDataList_OutDoor.Activate()
        {
            return this.Activate();
        }

        void ISystemDataList_OutDoor.Close()
        {
            this.Close();
        }

        Window ISystemDataList_OutDoor.Owner
        {
            get { return this.Owner; }
            set { this.Owner = value; }
        }

        WindowState ISystemDataList_OutDoor.WindowState
        {
            get { return this.WindowState; }
            set { this.WindowState = value; }
        }
    }
}
