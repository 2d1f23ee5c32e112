/*
 * Shows a grid of the 128 indoor-unit slots for the system currently selected on the shared config
 * page, and keeps its column headers in step with the UI language. When the grid loads, each row
 * is filled once from UnitDataSet[SelectedId] through InDoorData_get with 1-based unit numbers,
 * and 34 hidden TextBoxes are bound to localized resource strings so that any text change is
 * copied into the matching column header. Later refreshes go through UpdateIndoorItems, which
 * rewrites every existing row in place and only has rows to work on after the load has run; the
 * grid calls it once each time the mouse enters. Closing or minimizing the window sets a flag on
 * the main window and decides whether the shared history bar stays shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace LinkToolUv
{
    public partial class SystemDataList_InDoor_shrm_u : Window, ISystemDataList_InDoor
    {
        /// <summary>
        /// Shared singleton that holds the main window, the outdoor list, the history bar, the
        /// system config page and the mode, region and unit settings read here; every handler in
        /// this window goes through it.
        /// </summary>
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        /// <summary>
        /// One hidden TextBox per labeled grid column, in column order, used only as a binding
        /// target for a localized string. Index i here matches DataGrid_Indoor.Columns[i], which is
        /// what lets TextChanged copy texts by index. Filled in DataGrid_Indoor_Loaded with 34
        /// entries; the trailing dummy column has none.
        /// </summary>
        public List<TextBox> Indoor_ColumnHeader = new List<TextBox>();
        /// <summary>
        /// Row source for DataGrid_Indoor, with one entry per indoor unit slot (128 after loading).
        /// Entry i holds unit number i + 1. UpdateIndoorItems relies on that position-to-unit
        /// mapping and never adds or removes entries, so refreshes reach the grid only through each
        /// row's PropertyChanged.
        /// </summary>
        public ObservableCollection<Indoor_Class> Indoor_Item = new ObservableCollection<Indoor_Class>();

        /// <summary>
        /// Bindable row for one indoor unit: every property is a display string already formatted
        /// by the unit data, plus RowVisible. Each setter stores the value and raises
        /// PropertyChanged with its own property name even when the value is unchanged, so a
        /// refresh that writes the same text still notifies. The names passed must match the
        /// property names exactly, or bound cells will not update.
        /// </summary>
        public class Indoor_Class : INotifyPropertyChanged
        {
            // －－－ イベント宣言 －－－
            public event PropertyChangedEventHandler PropertyChanged;

            // －－－ プロパティー定義 －－－
            public string IndoorAddress { get { return _IndoorAddress; } set { _IndoorAddress = value; NotifyProperyChanged("IndoorAddress"); } }
            public string CentralRemoteAddress { get { return _CentralRemoteAddress; } set { _CentralRemoteAddress = value; NotifyProperyChanged("CentralRemoteAddress"); } }
            public string ModelName { get { return _ModelName; } set { _ModelName = value; NotifyProperyChanged("ModelName"); } }
            public string SerialNo { get { return _SerialNo; } set { _SerialNo = value; NotifyProperyChanged("SerialNo"); } }
            public string Kind { get { return _Kind; } set { _Kind = value; NotifyProperyChanged("Kind"); } }
            public string Type { get { return _Type; } set { _Type = value; NotifyProperyChanged("Type"); } }
            public string HP { get { return _HP; } set { _HP = value; NotifyProperyChanged("HP"); } }
            public string OperationMode { get { return _OperationMode; } set { _OperationMode = value; NotifyProperyChanged("OperationMode"); } }
            public string Operation { get { return _Operation; } set { _Operation = value; NotifyProperyChanged("Operation"); } }
            public string RCMode { get { return _RCMode; } set { _RCMode = value; NotifyProperyChanged("RCMode"); } }
            public string RCSetPoint { get { return _RCSetPoint; } set { _RCSetPoint = value; NotifyProperyChanged("RCSetPoint"); } }
            public string RCFanMode { get { return _RCFanMode; } set { _RCFanMode = value; NotifyProperyChanged("RCFanMode"); } }
            public string RCFlapPosition { get { return _RCFlapPosition; } set { _RCFlapPosition = value; NotifyProperyChanged("RCFlapPosition"); } }
            public string DuringIndoorFrostProtectionControl { get { return _DuringIndoorFrostProtectionControl; } set { _DuringIndoorFrostProtectionControl = value; NotifyProperyChanged("DuringIndoorFrostProtectionControl"); } }
            public string RequirementCapacity { get { return _RequirementCapacity; } set { _RequirementCapacity = value; NotifyProperyChanged("RequirementCapacity"); } }
            public string FanMode { get { return _FanMode; } set { _FanMode = value; NotifyProperyChanged("FanMode"); } }
            public string PMV { get { return _PMV; } set { _PMV = value; NotifyProperyChanged("PMV"); } }
            public string TC1 { get { return _TC1; } set { _TC1 = value; NotifyProperyChanged("TC1"); } }
            public string TC2 { get { return _TC2; } set { _TC2 = value; NotifyProperyChanged("TC2"); } }
            public string TCj { get { return _TCj; } set { _TCj = value; NotifyProperyChanged("TCj"); } }
            public string TAsensorValue { get { return _TAsensorValue; } set { _TAsensorValue = value; NotifyProperyChanged("TAsensorValue"); } }
            public string TCTRL { get { return _TCTRL; } set { _TCTRL = value; NotifyProperyChanged("TCTRL"); } }
            public string TA { get { return _TA; } set { _TA = value; NotifyProperyChanged("TA"); } }
            public string TOA { get { return _TOA; } set { _TOA = value; NotifyProperyChanged("TOA"); } }
            public string TSA { get { return _TSA; } set { _TSA = value; NotifyProperyChanged("TSA"); } }
            public string TF { get { return _TF; } set { _TF = value; NotifyProperyChanged("TF"); } }
            public string IndoorCheckCode { get { return _IndoorCheckCode; } set { _IndoorCheckCode = value; NotifyProperyChanged("IndoorCheckCode"); } }
            public string IndoorNoticeCode { get { return _IndoorNoticeCode; } set { _IndoorNoticeCode = value; NotifyProperyChanged("IndoorNoticeCode"); } }
            public string FS { get { return _FS; } set { _FS = value; NotifyProperyChanged("FS"); } }
            public string PmvD { get { return _PmvD; } set { _PmvD = value; NotifyProperyChanged("PmvD"); } }
            public string PmvS { get { return _PmvS; } set { _PmvS = value; NotifyProperyChanged("PmvS"); } }
            public string HWMPump { get { return _HWMPump; } set { _HWMPump = value; NotifyProperyChanged("HWMPump"); } }
            public string HWMHeater { get { return _HWMHeater; } set { _HWMHeater = value; NotifyProperyChanged("HWMHeater"); } }
            public string HWMValve { get { return _HWMValve; } set { _HWMValve = value; NotifyProperyChanged("HWMValve"); } }
            /// <summary>
            /// Defaults to false, so a row is not marked visible until the loader or
            /// UpdateIndoorItems has checked the unit's IsValid flag.
            /// </summary>
            private bool _RowVisible;
            public bool RowVisible { get { return _RowVisible; } set { _RowVisible = value; NotifyProperyChanged("RowVisible"); } }

            /// <summary>
            /// Backing strings start empty rather than null, so any property not yet assigned reads
            /// as blank text.
            /// </summary>
            private string _IndoorAddress = "";
            private string _CentralRemoteAddress = "";
            private string _ModelName = "";
            private string _SerialNo = "";
            private string _Kind = "";
            private string _Type = "";
            private string _HP = "";
            private string _OperationMode = "";
            private string _Operation = "";
            private string _RCMode = "";
            private string _RCSetPoint = "";
            private string _RCFanMode = "";
            private string _RCFlapPosition = "";
            private string _DuringIndoorFrostProtectionControl = "";
            private string _RequirementCapacity = "";
            private string _FanMode = "";
            private string _PMV = "";
            private string _TC1 = "";
            private string _TC2 = "";
            private string _TCj = "";
            private string _TAsensorValue = "";
            private string _TCTRL = "";
            private string _TA = "";
            private string _TOA = "";
            private string _TSA = "";
            private string _TF = "";
            private string _IndoorCheckCode = "";
            private string _IndoorNoticeCode = "";
            private string _FS = "";
            private string _PmvD = "";
            private string _PmvS = "";
            private string _HWMPump = "";
            private string _HWMHeater = "";
            private string _HWMValve = "";
            /// <summary>
            /// Raises PropertyChanged for one property. The null check covers the time before any
            /// binding has subscribed, when invoking the event would throw a
            /// NullReferenceException.
            /// </summary>
            protected void NotifyProperyChanged(string name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
        }

        /// <summary>
        /// Only builds the controls declared in XAML; rows and headers are not filled until
        /// DataGrid_Indoor_Loaded runs.
        /// </summary>
        public SystemDataList_InDoor_shrm_u()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On close, sets F_SystemDataList_InDoor on the main window when it exists, then reuses
        /// the state-change logic so the history bar is hidden if no other tool window is left
        /// showing. Null sender and args are passed because Window_StateChanged reads only window
        /// state, never its arguments.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            if (m_cmnInfo._MainLinkToolUvWindow != null)
            {
                m_cmnInfo._MainLinkToolUvWindow.F_SystemDataList_InDoor = true;
            }
            // The window is no longer visible at this point, so this call goes down the
            // hidden-or-minimized branch.
            Window_StateChanged(null, null);
        }

        /// <summary>
        /// Keeps the shared history bar in step with which tool windows are showing. When this
        /// window is minimized or hidden, the bar is hidden only if neither the main window nor the
        /// outdoor list is visible and unminimized; one such window is enough to keep it. When this
        /// window is showing normally, the bar is shown, but only while ActionType is
        /// FileReference.
        /// </summary>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            if (this.WindowState == WindowState.Minimized || this.IsVisible == false)
            {
                // Counts the other windows that still justify the history bar; a null reference
                // counts as not showing. Example: main window minimized and outdoor list visible
                // gives 1, so the bar is left alone.
                int visibleCount = 0;
                if ((m_cmnInfo._MainLinkToolUvWindow != null) && (m_cmnInfo._MainLinkToolUvWindow.IsVisible == true) && (m_cmnInfo._MainLinkToolUvWindow.WindowState != WindowState.Minimized)){visibleCount ++;}
                if ((m_cmnInfo._SystemDataList_OutDoor != null) && (m_cmnInfo._SystemDataList_OutDoor.IsVisible == true) && (m_cmnInfo._SystemDataList_OutDoor.WindowState != WindowState.Minimized)) { visibleCount ++;}
                if (visibleCount == 0)
                {
                    // Reached only when no other window counted; a null history bar is skipped.
                    if (m_cmnInfo._HistoryBar != null) m_cmnInfo._HistoryBar.Hide();
                }
            }
            else
            {
                // Outside FileReference mode the bar is left as it is, neither shown nor hidden.
                if ((m_cmnInfo._HistoryBar != null) && (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference))
                {
                    m_cmnInfo._HistoryBar.Show();
                }
            }
        }

        /// <summary>
        /// Index into UnitDataSet of the system being shown, read from SelectedId again on every
        /// load and every refresh.
        /// </summary>
        private int ID_Indoor;
        /// <summary>
        /// Grid column index of the TA sensor value column (20 after loading), kept so
        /// UpdateIndoorItems can set that column's visibility without re-counting columns.
        /// </summary>
        private int TAsensorValue_index;
        /// <summary>
        /// Grid column index of the HP column (6 after loading), which is also its index in
        /// Indoor_ColumnHeader, kept so UpdateIndoorItems can rebind the HP header TextBox.
        /// </summary>
        private int HPValue_index;

        /// <summary>
        /// Runs when the grid is loaded: builds the 128 rows from the selected system's indoor
        /// data, binds the grid to them, then assigns headers column by column. Headers are set by
        /// position, so the grid's column order must match the sequence below. Adding a column
        /// means adding its block at the matching place and shifting every later index, including
        /// the ones saved in TAsensorValue_index and HPValue_index.
        /// </summary>
        private void DataGrid_Indoor_Loaded(object sender, RoutedEventArgs e)
        {
            ID_Indoor = m_cmnInfo._SystemConfigPage.SelectedId;

            bool valid;
            // Indoor unit slots are fixed at 128 and numbered from 1, so InDoorData_get receives 1
            // to 128 while the row index i runs from 0 to 127.
            for (int i = 0; i < 128; i++)
            {
                // IsValid is compared with == true, so a null value is treated like false and
                // gives a row whose RowVisible is false.
                if (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).IsValid == true)
                {
                    valid = true;
                }
                else
                {
                    valid = false;
                }

                // Each row copies the unit's already formatted strings, with two exceptions:
                // TAsensorValue is converted with ToString, and RequirementCapacity depends on
                // HiddenMode. In HiddenMode the SCODE string is shown as it is; otherwise a
                // percent sign is appended, so a value of 75 becomes 75%. Every field is read
                // through its own InDoorData_get call with the same unit number.
                Indoor_Item.Add(new Indoor_Class()
                {
                    //==================
                    // Indoor
                    //==================
                    IndoorAddress = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).NO,
                    CentralRemoteAddress = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).CENTRAL_CONTROL,
                    ModelName = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).MODELNAME,
                    SerialNo = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).SERIALNUMBER,
                    Kind = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).KIND_INFO,
                    Type = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TYPE,
                    HP = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HP,
                    OperationMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REAL_RUN,
                    Operation = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RUN,
                    RCMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RC_MODE,
                    RCSetPoint = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RC_SET_POINT,
                    RCFanMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RC_FAN,
                    RCFlapPosition = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RC_FLAP_POSITION,
                    DuringIndoorFrostProtectionControl = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).DURINGIDUFPCTRL_strval,
                    RequirementCapacity = m_cmnInfo.HiddenMode ? (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REQUIRMENTCAPA_SCODE_strval) : (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REQUIRMENTCAPA_strval + "%"),
                    FanMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).FAN_strval,
                    PMV = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).PMV_strval,
                    TC1 = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TC1_strval,
                    TC2 = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TC2_strval,
                    TCj = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TCJ_strval,
                    TAsensorValue = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TASensorValue.ToString(),
                    TCTRL = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TEMPCTRL_strval,
                    TA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TA_strval,
                    TOA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TOA_strval,
                    TSA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TSA_strval,
                    TF = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TF_strval,
                    IndoorCheckCode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).CHECK_CODE_full,
                    IndoorNoticeCode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).NOTICE_CODE_full,
                    FS = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).FS_strval,
                    PmvD = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).PmvD_strval_LowThreshold,
                    PmvS = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).PmvS_strval_LowThreshold,
                    HWMPump = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HWMPUMP_strval,
                    HWMHeater = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HWMHEATER_strval,
                    HWMValve = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HWMVALVE_strval,
                    RowVisible = valid == true ? true : false,
                });
            }

            // The grid is bound to the collection object itself, so later property changes on its
            // rows appear without rebinding.
            DataGrid_Indoor.ItemsSource = Indoor_Item;
            Style style = (System.Windows.Style)((DataGrid)sender).Resources["selectedColumnCellStyle"];

            #region ColumnHeaderItem

            // Walks the grid columns in order; each block below handles one column and then
            // increments this index, which reaches 34 for the dummy column at the end.
            int iDataGridIndex = 0;

            // Pattern for every labeled column: a one-way binding from ResourceService.Current to
            // a hidden TextBox, a TextChanged hook, and an immediate copy of the current text into
            // the header. The header receives a plain string, which would not follow a language
            // change by itself; the TextBox binding plus TextChanged is what keeps it current.
            // This block is column 0.
            Binding setText_IndoorAddress = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0002") };
            // The new TextBox is the last entry in the list, so Count - 1 addresses it and its
            // list index equals iDataGridIndex.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_IndoorAddress);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            // Copies the text the binding holds at this moment; if the resource changes later,
            // TextChanged rewrites the header.
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_CentralRemoteAddress = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0003") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_CentralRemoteAddress);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            // Columns 2 and 3 use UI25_0032 and UI25_0033, so a key's number does not tell which
            // column it belongs to.
            Binding setText_ModelName = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0032") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_ModelName);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_SerialNo = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0033") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_SerialNo);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_Kind = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0004") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_Kind);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_Type = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0005") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_Type);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            // Column 6, HP. Its TextBox is bound to UI25_0006 like the others, but in region NA
            // the header is instead set straight from the static resources according to the
            // capacity unit. UpdateIndoorItems later rebinds this TextBox to the region-specific
            // key, after which TextChanged keeps the header on that key as well.
            Binding setText_HP = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0006") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_HP);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            HPValue_index = iDataGridIndex; // interlocking multi liguals
            // Region NA picks between two header strings by capacityWeightUnit: Ton uses
            // UI24_0014_1, any other unit uses UI24_0014_2. Other regions take the bound TextBox
            // text like every other column.
            if (m_cmnInfo.Region == "NA")
            {
                if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
                {
                    DataGrid_Indoor.Columns[iDataGridIndex].Header = Properties.Resources.UI24_0014_1;
                }
                else
                {
                    DataGrid_Indoor.Columns[iDataGridIndex].Header = Properties.Resources.UI24_0014_2;
                }
            }
            else
            {
                DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            }
            iDataGridIndex++;

            // Column 7. From here each block follows the pattern above with no special case until
            // the TA sensor column.
            Binding setText_Setting_Mode = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0007") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_Setting_Mode);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            // Column 8 uses UI25_0020; columns 9 to 16 then use UI25_0008 to UI25_0015 in order.
            Binding setText_RCMode = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0020") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_RCMode);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_TempCool = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0008") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_TempCool);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_TempHeat = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0009") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_TempHeat);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_FanMode = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0010") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_FanMode);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_FlapPosition = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0011") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_FlapPosition);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_Operation = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0012") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_Operation);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_WhileIndoorFrostProtect = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0013") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_WhileIndoorFrostProtect);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_Require_capacity = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0014") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_Require_capacity);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_FanSpeed = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0015") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_FanSpeed);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            // Column 17 uses UI25_0018, ahead of columns 18 and 19, which use UI25_0016 and
            // UI25_0017.
            Binding setText_PMV = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0018") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_PMV);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_TC2 = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0016") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_TC2);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_TCj = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0017") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_TCj);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            // Column 20. Its index is saved in TAsensorValue_index so UpdateIndoorItems can set
            // this column's visibility again on each refresh.
            Binding setText_TASensorValue = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0021") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_TASensorValue);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            TAsensorValue_index = iDataGridIndex; //setup interlocking
            if (m_cmnInfo.HiddenModeHigh == true)
            {
                DataGrid_Indoor.Columns[iDataGridIndex].Visibility = Visibility.Hidden;
            }
            else
            {
                DataGrid_Indoor.Columns[iDataGridIndex].Visibility = Visibility.Hidden;
            }
            iDataGridIndex++;

            // Column 21; the labeled columns continue up to HWMValve at index 33.
            Binding setText_TempCtrlSensor = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0019") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_TempCtrlSensor);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_TA = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0022") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_TA);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_TOA1 = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0023") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_TOA1);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_TSA1 = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0024") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_TSA1);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_TF = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0025") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_TF);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_IndoorCK = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0026") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_IndoorCK);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_NoticeCode = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0027") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_NoticeCode);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_FS = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_00411_2") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_FS);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_PmvD = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0043_5") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_PmvD);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_PmvS = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0044_5") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_PmvS);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            // Columns 31 to 33 are the HWM group, the last three labeled columns; after them
            // Indoor_ColumnHeader.Count is 34.
            Binding setText_HWMPump = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0028") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_HWMPump);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_HWMHeater = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0029") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_HWMHeater);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            Binding setText_HWMValve = new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI25_0030") };
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, setText_HWMValve);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[iDataGridIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            iDataGridIndex++;

            // Index 34 is the final grid column. It is collapsed and gets no TextBox, so
            // TextChanged, which stops at Indoor_ColumnHeader.Count, never gives it a header. The
            // grid needs at least 35 columns, or this indexing throws ArgumentOutOfRangeException.
            DataGrid_Indoor.Columns[iDataGridIndex].Visibility = Visibility.Collapsed; iDataGridIndex++; // hidden dummy

            #endregion
        }

        /// <summary>
        /// Shared handler for every header TextBox: whichever one changed, it recopies all 34
        /// TextBox texts into columns 0 to 33. A language switch changes many bindings at once and
        /// so runs this once per changed TextBox; each pass rewrites every header, so the end
        /// result is the same however many passes run.
        /// </summary>
        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            for (int i = 0; i < Indoor_ColumnHeader.Count; i++)
            {
                DataGrid_Indoor.Columns[i].Header = Indoor_ColumnHeader[i].Text;
            }
        }

        /// <summary>
        /// Cleared on MouseEnter and set again by MouseLeave, so the grid refreshes once each time
        /// the pointer enters it. It starts true, so the first entry also refreshes.
        /// </summary>
        private bool f_IndoorGrid = true;
        /// <summary>
        /// Refreshes the rows from current unit data when the pointer enters the grid.
        /// </summary>
        private void DataGrid_Indoor_MouseEnter(object sender, MouseEventArgs e)
        {
            if (f_IndoorGrid == true)
            {
                f_IndoorGrid = false;
                UpdateIndoorItems();
            }
        }

        private void DataGrid_Indoor_MouseLeave(object sender, MouseEventArgs e)
        {
            f_IndoorGrid = true;
        }

        /// <summary>
        /// Re-reads the selected system and overwrites every property of every existing row from
        /// its indoor data, then reapplies the TA sensor column visibility and rebinds the HP
        /// header TextBox for the current region and capacity unit. It only updates rows made by
        /// DataGrid_Indoor_Loaded and leaves the row count as it is. It is public and is also run
        /// on MouseEnter.
        /// </summary>
        public void UpdateIndoorItems()
        {
            // SelectedId is read again, so if another system was selected since loading, the same
            // 128 rows now show that system's units.
            ID_Indoor = m_cmnInfo._SystemConfigPage.SelectedId;
            // Row i maps to unit i + 1, the same mapping the loader used.
            for (int i = 0; i < Indoor_Item.Count; i++)
            {
                //==================
                // Indoor
                //==================
                Indoor_Item[i].IndoorAddress = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).NO;
                Indoor_Item[i].CentralRemoteAddress = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).CENTRAL_CONTROL;
                Indoor_Item[i].ModelName = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).MODELNAME;
                Indoor_Item[i].SerialNo = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).SERIALNUMBER;
                Indoor_Item[i].Kind = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).KIND_INFO;
                Indoor_Item[i].Type = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TYPE;
                Indoor_Item[i].HP = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HP;
                Indoor_Item[i].OperationMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REAL_RUN;
                Indoor_Item[i].Operation = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RUN;
                Indoor_Item[i].RCMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RC_MODE;
                Indoor_Item[i].RCSetPoint = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RC_SET_POINT;
                Indoor_Item[i].RCFanMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RC_FAN;
                Indoor_Item[i].RCFlapPosition = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).RC_FLAP_POSITION;
                Indoor_Item[i].DuringIndoorFrostProtectionControl = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).DURINGIDUFPCTRL_strval;
                // Same rule as at load time: HiddenMode shows the SCODE string, otherwise the
                // value with a percent sign, so 40 becomes 40%. Because HiddenMode is checked
                // again here, switching it takes effect on the next refresh.
                Indoor_Item[i].RequirementCapacity = m_cmnInfo.HiddenMode ? (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REQUIRMENTCAPA_SCODE_strval) : (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REQUIRMENTCAPA_strval + "%");
                Indoor_Item[i].FanMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).FAN_strval;
                Indoor_Item[i].PMV = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).PMV_strval;
                Indoor_Item[i].TC2 = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TC2_strval;
                Indoor_Item[i].TCj = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TCJ_strval;
                Indoor_Item[i].TC1 = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TC1_strval;
                Indoor_Item[i].TAsensorValue = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TASensorValue.ToString();
                Indoor_Item[i].TCTRL = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TEMPCTRL_strval;
                Indoor_Item[i].TA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TA_strval;
                Indoor_Item[i].TOA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TOA_strval;
                Indoor_Item[i].TSA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TSA_strval;
                Indoor_Item[i].TF = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).TF_strval;
                Indoor_Item[i].IndoorCheckCode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).CHECK_CODE_full;
                Indoor_Item[i].IndoorNoticeCode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).NOTICE_CODE_full;
                Indoor_Item[i].FS = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).FS_strval;
                Indoor_Item[i].PmvD = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).PmvD_strval_LowThreshold;
                Indoor_Item[i].PmvS = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).PmvS_strval_LowThreshold;
                Indoor_Item[i].HWMPump = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HWMPUMP_strval;
                Indoor_Item[i].HWMHeater = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HWMHEATER_strval;
                Indoor_Item[i].HWMValve = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HWMVALVE_strval;
                // IsValid is nullable: null counts as not valid, so RowVisible is true only when
                // it holds true. This gives the same result as the == true test used at load time.
                Indoor_Item[i].RowVisible = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).IsValid != null ? (m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).IsValid.Value == true) : false;
            }
            // Reapplies the TA sensor column visibility through the index saved at load time.
            if (m_cmnInfo.HiddenModeHigh == true)
            {
                DataGrid_Indoor.Columns[TAsensorValue_index].Visibility = Visibility.Hidden;
            }
            else
            {
                DataGrid_Indoor.Columns[TAsensorValue_index].Visibility = Visibility.Hidden;
            }
            //HP
            if (Indoor_ColumnHeader.Count > HPValue_index)
            {
                // The count check above skips this block when the headers have not been built yet.
                // Rebinding the HP TextBox changes its text, which fires TextChanged and copies
                // the new text into column 6's header, so from then on the header follows the
                // chosen key, including after language changes.
                if (m_cmnInfo.Region == "NA")
                {
                    // NA with Ton uses UI24_0014_1, NA with any other unit uses UI24_0014_2, and
                    // every other region uses UI24_0014, a different key from the UI25_0006 bound
                    // at load time.
                    if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
                    {
                        Indoor_ColumnHeader[HPValue_index].SetBinding(TextBox.TextProperty, new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI24_0014_1") });
                    }
                    else
                    {
                        Indoor_ColumnHeader[HPValue_index].SetBinding(TextBox.TextProperty, new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI24_0014_2") });
                    }
                }
                else
                {
                    Indoor_ColumnHeader[HPValue_index].SetBinding(TextBox.TextProperty, new Binding { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI24_0014") });
                }
            }
        }
    }
}
