/*
 * Shows the indoor units of the unit selected on the shared configuration page as a grid of 128
 * rows, one Indoor_Class per 1-based slot, and keeps the rows and their localized column headers
 * current. DataGrid_Indoor_Loaded must run first. It builds the rows, records four special column
 * positions and binds one header TextBox per headed column to ResourceService.Current. TextChanged
 * copies each box into the column with the same index, and UpdateIndoorItems, triggered by
 * MouseEnter, rewrites the rows in place. Window_Closed and Window_StateChanged show or hide the
 * shared history bar according to which tool windows stay visible.
 */
namespace LinkToolUv
{
    public partial class SystemDataList_InDoor_smms_mini : System.Windows.Window, ISystemDataList_InDoor
    {
        /// <summary>
        /// Shared instance from CmnInfo.GetInstance(). It supplies the configuration page with the
        /// unit data, the other tool windows, the history bar, and the region, mode and unit flags
        /// read below. Every read therefore reflects whatever another part of the program last
        /// stored there, not a snapshot taken when this window opened.
        /// </summary>
        CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        /// <summary>
        /// Index into UnitDataSet of the unit whose indoor slots are shown. It is copied from
        /// SelectedId on load and again at every refresh, so a selection change on the
        /// configuration page takes effect at the next UpdateIndoorItems call without rebuilding
        /// the rows.
        /// </summary>
        private int ID_Indoor;

        /// <summary>
        /// One header TextBox per headed column, kept in column order. Entry i feeds
        /// DataGrid_Indoor.Columns[i] in TextChanged, so adding or removing an entry without the
        /// matching grid column shifts every later header by one. Loading fills it with 37 boxes
        /// for columns 0 to 36, and column 37 gets none.
        /// </summary>
        public System.Collections.Generic.List<System.Windows.Controls.TextBox> Indoor_ColumnHeader = new System.Collections.Generic.List<System.Windows.Controls.TextBox>();
        /// <summary>
        /// Row source for DataGrid_Indoor, where entry i holds indoor slot i + 1. Rows are created
        /// once on load and afterwards only their properties change, so the grid updates through
        /// each row's PropertyChanged, never through collection add or remove notifications.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<Indoor_Class> Indoor_Item
            = new System.Collections.ObjectModel.ObservableCollection<Indoor_Class>();
        // 表示position
        private int TAsensorValue_index;
        /// <summary>
        /// Column index of the refrigerant sensor column, 26 in the current column order, shown
        /// only when IsNA is true. It and the other three index fields, including the TA sensor
        /// index above (20), are set only in DataGrid_Indoor_Loaded and stay 0 until then.
        /// </summary>
        private int RefrigerantsensorValue_index;
        /// <summary>
        /// Column index of the leak detector column, 33 in the current order. Its visibility is the
        /// opposite of the refrigerant sensor column: it is visible only when IsNA is false.
        /// </summary>
        private int LeakDetectorValue_index;
        /// <summary>
        /// Index 6 of the column whose header depends on Region and capacityWeightUnit.
        /// UpdateIndoorItems uses it both as a column index and as an Indoor_ColumnHeader index,
        /// which works only because the two lists share positions.
        /// </summary>
        private int HPValue_index;

        /// <summary>
        /// One grid row. Every property except RowVisible is display text, and each setter raises
        /// PropertyChanged with its own property name so a bound cell repaints when
        /// UpdateIndoorItems writes it. Setters never compare old and new values, so every write
        /// notifies even when the text is unchanged.
        /// </summary>
        public class Indoor_Class : System.ComponentModel.INotifyPropertyChanged
        {
            /// <summary>
            /// Empty-string defaults mean a row whose property was never assigned yields blank text
            /// rather than null to anything bound to it.
            /// </summary>
            private string _IndoorAddress = "";
            public string IndoorAddress {
                get { return _IndoorAddress; }
                // The name passed to NotifyProperyChanged must match the property name exactly,
                // because listeners pick the changed property by that string. A mismatch would
                // leave bound cells showing stale text without any error.
                set { _IndoorAddress = value; NotifyProperyChanged("IndoorAddress"); }
            }

            private string _CentralRemoteAddress = "";
            public string CentralRemoteAddress
            {
                get { return _CentralRemoteAddress; }
                set { _CentralRemoteAddress = value; NotifyProperyChanged("CentralRemoteAddress"); }
            }

            private string _ModelName = "";
            public string ModelName
            {
                get { return _ModelName; }
                set { _ModelName = value; NotifyProperyChanged("ModelName"); }
            }

            private string _SerialNo = "";
            public string SerialNo
            {
                get { return _SerialNo; }
                set { _SerialNo = value; NotifyProperyChanged("SerialNo"); }
            }

            private string _Kind = "";
            public string Kind
            {
                get { return _Kind; }
                set { _Kind = value; NotifyProperyChanged("Kind"); }
            }

            private string _Type = "";
            public string Type
            {
                get { return _Type; }
                set { _Type = value; NotifyProperyChanged("Type"); }
            }

            private string _HP = "";
            public string HP
            {
                get { return _HP; }
                set { _HP = value; NotifyProperyChanged("HP"); }
            }

            private string _OperationMode = "";
            public string OperationMode
            {
                get { return _OperationMode; }
                set { _OperationMode = value; NotifyProperyChanged("OperationMode"); }
            }

            private string _Operation = "";
            public string Operation {
                get { return _Operation; }
                set { _Operation = value; NotifyProperyChanged("Operation"); }
            }

            private string _RCMode = "";
            public string RCMode
            {
                get { return _RCMode; }
                set { _RCMode = value; NotifyProperyChanged("RCMode"); }
            }

            private string _RCSetPoint = "";
            public string RCSetPoint
            {
                get { return _RCSetPoint; }
                set { _RCSetPoint = value; NotifyProperyChanged("RCSetPoint"); }
            }

            private string _RCFanMode = "";
            public string RCFanMode
            {
                get { return _RCFanMode; }
                set { _RCFanMode = value; NotifyProperyChanged("RCFanMode"); }
            }

            private string _RCFlapPosition = "";
            public string RCFlapPosition
            {
                get { return _RCFlapPosition; }
                set { _RCFlapPosition = value; NotifyProperyChanged("RCFlapPosition"); }
            }

            private string _DuringIndoorFrostProtectionControl  = "";
            public string DuringIndoorFrostProtectionControl
            {
                get { return _DuringIndoorFrostProtectionControl; }
                set { _DuringIndoorFrostProtectionControl = value; NotifyProperyChanged("DuringIndoorFrostProtectionControl"); }
            }

            private string _RequirementCapacity = "";
            /// <summary>
            /// Holds one of two source strings chosen by the window rather than by this class: the
            /// code form when HiddenMode is set, otherwise the percentage form.
            /// </summary>
            public string RequirementCapacity
            {
                get { return _RequirementCapacity; }
                set { _RequirementCapacity = value; NotifyProperyChanged("RequirementCapacity"); }
            }

            private string _FanMode = "";
            public string FanMode
            {
                get { return _FanMode; }
                set { _FanMode = value; NotifyProperyChanged("FanMode"); }
            }

            private string _PMV = "";
            public string PMV
            {
                get { return _PMV; }
                set { _PMV = value; NotifyProperyChanged("PMV"); }
            }

            private string _TC1 = "";
            public string TC1
            {
                get { return _TC1; }
                set { _TC1 = value; NotifyProperyChanged("TC1"); }
            }

            private string _TC2 = "";
            public string TC2
            {
                get { return _TC2; }
                set { _TC2 = value; NotifyProperyChanged("TC2"); }
            }

            private string _TCj = "";
            public string TCj
            {
                get { return _TCj; }
                set { _TCj = value; NotifyProperyChanged("TCj"); }
            }
            private string _TAsensorValue = "";
            /// <summary>
            /// Filled from TASensorValue.ToString() rather than from a preformatted string like its
            /// neighbours, so its text is the value's default string form. The window keeps the
            /// column at TAsensorValue_index hidden.
            /// </summary>
            public string TAsensorValue
            {
                get { return _TAsensorValue; }
                set { _TAsensorValue = value; NotifyProperyChanged("TAsensorValue"); }
            }

            private string _TCTRL = "";
            public string TCTRL
            {
                get { return _TCTRL; }
                set { _TCTRL = value; NotifyProperyChanged("TCTRL"); }
            }

            private string _TA = "";
            public string TA {
                get { return _TA; }
                set { _TA = value; NotifyProperyChanged("TA"); }
            }

            private string _TOA = "";
            public string TOA
            {
                get { return _TOA; }
                set { _TOA = value; NotifyProperyChanged("TOA"); }
            }

            private string _TSA = "";
            public string TSA
            {
                get { return _TSA; }
                set { _TSA = value; NotifyProperyChanged("TSA"); }
            }

            private string _TF = "";
            public string TF
            {
                get { return _TF; }
                set { _TF = value; NotifyProperyChanged("TF"); }
            }
            private string _Refrigerant_sensor = "";
            public string Refrigerant_sensor
            {
                get { return _Refrigerant_sensor; }
                set { _Refrigerant_sensor = value; NotifyProperyChanged("Refrigerant_sensor"); }
            }

            private string _IndoorCheckCode = "";
            public string IndoorCheckCode
            {
                get { return _IndoorCheckCode; }
                set { _IndoorCheckCode = value; NotifyProperyChanged("IndoorCheckCode"); }
            }

            private string _IndoorNoticeCode = "";
            public string IndoorNoticeCode
            {
                get { return _IndoorNoticeCode; }
                set { _IndoorNoticeCode = value; NotifyProperyChanged("IndoorNoticeCode"); }
            }

            private string _SV = "";
            public string SV
            {
                get { return _SV; }
                set { _SV = value; NotifyProperyChanged("SV"); }
            }

            private string _PmvL = "";
            public string PmvL
            {
                get { return _PmvL; }
                set { _PmvL = value; NotifyProperyChanged("PmvL"); }
            }
            private string _PmvD = "";
            public string PmvD
            {
                get { return _PmvD; }
                set { _PmvD = value; NotifyProperyChanged("PmvD"); }
            }
            private string _PmvS = "";
            public string PmvS
            {
                get { return _PmvS; }
                set { _PmvS = value; NotifyProperyChanged("PmvS"); }
            }

            private string _Leak_Detector = "";
            public string Leak_Detector
            {
                get { return _Leak_Detector; }
                set { _Leak_Detector = value; NotifyProperyChanged("Leak_Detector"); }
            }

            private string _HWMPump = "";
            public string HWMPump
            {
                get { return _HWMPump; }
                set { _HWMPump = value; NotifyProperyChanged("HWMPump"); }
            }

            private string _HWMHeater = "";
            public string HWMHeater
            {
                get { return _HWMHeater; }
                set { _HWMHeater = value; NotifyProperyChanged("HWMHeater"); }
            }
            private string _HWMValve = "";
            public string HWMValve
            {
                get { return _HWMValve; }
                set { _HWMValve = value; NotifyProperyChanged("HWMValve"); }
            }
            private bool _RowVisible;
            /// <summary>
            /// Set from the slot's nullable IsValid and true only when IsValid is true. For
            /// example, a slot whose IsValid is null or false gets RowVisible false on both load
            /// and refresh.
            /// </summary>
            public bool RowVisible
            {
                get { return _RowVisible; }
                set { _RowVisible = value; NotifyProperyChanged("RowVisible"); }
            }

            /// <summary>
            /// Raised by every setter above with the property's name, which is how bound controls
            /// learn that a cell must be redrawn.
            /// </summary>
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Raises PropertyChanged with the given name and does nothing when there are no
            /// subscribers.
            /// </summary>
            protected void NotifyProperyChanged(string name) {
                // Copying the delegate into a local first means a subscriber removed between the
                // null check and the call cannot leave a null delegate to invoke.
                var handler = PropertyChanged;
                if (handler!=null) {
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs(name));
                }
            }
        }

        public SystemDataList_InDoor_smms_mini()
        {
            // Creates the controls declared in markup, including DataGrid_Indoor and its columns.
            // Rows and headers are filled later by DataGrid_Indoor_Loaded, so nothing here reads
            // shared state.
            InitializeComponent();
        }


        /// <summary>
        /// Raises the main window's F_SystemDataList_InDoor flag, then reuses the visibility logic
        /// of Window_StateChanged. By now this window is no longer visible, so that call takes the
        /// hiding branch. The history bar is then hidden unless the main window or the outdoor list
        /// is still visible and not minimized.
        /// </summary>
        private void Window_Closed(object sender, System.EventArgs e)
        {
            // The flag write is skipped when no main window is registered in the shared state.
            if(m_cmnInfo._MainLinkToolUvWindow != null){
                m_cmnInfo._MainLinkToolUvWindow.F_SystemDataList_InDoor = true;
            }
            // Null sender and arguments are acceptable here because Window_StateChanged reads
            // neither of them.
            Window_StateChanged(null, null);
        }

        /// <summary>
        /// Keeps the shared history bar in step with this window. When this window is minimized or
        /// not visible, the bar is hidden only if neither the main window nor the outdoor list is
        /// still in use. When this window is visible and not minimized, the bar is shown again, but
        /// only while the tool is in FileReference mode.
        /// </summary>
        private void Window_StateChanged(object sender, System.EventArgs e)
        {
            if (this.WindowState == System.Windows.WindowState.Minimized || !this.IsVisible)
            {
                // Counts the other windows that still need the bar. For example, a minimized main
                // window plus a visible, normal outdoor list gives 1, so the bar stays.
                int nOpen = 0;

                // A window counts only if it exists, is visible and is not minimized. Each test
                // matters, because a hidden window can still report a non-minimized state.
                if ((m_cmnInfo._MainLinkToolUvWindow != null) &&
                    (true == m_cmnInfo._MainLinkToolUvWindow.IsVisible) &&
                    (System.Windows.WindowState.Minimized != m_cmnInfo._MainLinkToolUvWindow.WindowState))
                {
                    nOpen++;
                }

                if ((m_cmnInfo._SystemDataList_OutDoor != null) &&
                    m_cmnInfo._SystemDataList_OutDoor.IsVisible &&
                    (System.Windows.WindowState.Minimized != m_cmnInfo._SystemDataList_OutDoor.WindowState))
                {
                    nOpen++;
                }

                // With no other window in use the bar is hidden. When the bar was never created
                // there is nothing to hide, and the null test avoids a NullReferenceException.
                if ((nOpen == 0) && (m_cmnInfo._HistoryBar != null))
                {
                    m_cmnInfo._HistoryBar.Hide();
                }
            }
            else if ((m_cmnInfo._HistoryBar != null) && (CmnInfo.ToolActionTypes.FileReference == m_cmnInfo.ActionType))
            {
                // Reached only when this window is visible and not minimized. In any action type
                // other than FileReference the bar is left as it is.
                m_cmnInfo._HistoryBar.Show();
            }
        }

        /// <summary>
        /// Builds all rows and column headers in one pass and must run before UpdateIndoorItems,
        /// which only rewrites existing rows and relies on the column indices recorded here. Each
        /// header step binds a new TextBox to a resource string, hooks its TextChanged, copies its
        /// current text into the column at indoorIndex and advances indoorIndex. The grid needs at
        /// least 38 columns, or Columns[indoorIndex] throws ArgumentOutOfRangeException.
        /// </summary>
        private void DataGrid_Indoor_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // SelectedId is read once here, so all 128 rows come from that one unit. UnitDataSet
            // must hold an entry at that index.
            ID_Indoor = m_cmnInfo._SystemConfigPage.SelectedId;

            bool b = false;

            // InDoorData_get is 1-based, so xa from 0 to 127 reads slots 1 to 128 and row xa holds
            // slot xa + 1. UpdateIndoorItems relies on the same mapping.
            for (int xa = 0; xa < 128; xa++) {
                // 接続情報：有効（適用）
                if (true == m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).IsValid) {
                    // Comparing true with the nullable IsValid maps both null and false to false.
                    // For example, an empty slot with IsValid null produces a row with RowVisible
                    // false.
                    b = true;
                } else {
                    b = false;
                }
                // Every property is read through its own InDoorData_get call for the same slot.
                // RequirementCapacity takes the code string under HiddenMode and the percentage
                // string otherwise. Later changes to the slot data reach the grid only when
                // UpdateIndoorItems assigns them again.
                Indoor_Item.Add(new Indoor_Class()
                {
                    IndoorAddress = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).NO,
                    CentralRemoteAddress = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).CENTRAL_CONTROL,
                    ModelName = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).MODELNAME,
                    SerialNo = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).SERIALNUMBER,
                    Kind = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).KIND_INFO,
                    Type = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).TYPE,
                    HP = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).HP,
                    OperationMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).REAL_RUN,
                    Operation = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).RUN,
                    RCMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).RC_MODE,
                    RCSetPoint = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).RC_SET_POINT,
                    RCFanMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).RC_FAN,
                    RCFlapPosition = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).RC_FLAP_POSITION,
                    DuringIndoorFrostProtectionControl = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).DURINGIDUFPCTRL_strval,
                    RequirementCapacity = m_cmnInfo.HiddenMode ?
                                m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).REQUIRMENTCAPA_SCODE_strval :
                                m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).REQUIRMENTCAPA_parcent_strval,
                    FanMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).FAN_strval,
                    PMV = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).PMV_strval,
                    TC2 = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).TC2_strval,
                    TCj = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).TCJ_strval,
                    TC1 = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).TC1_strval,
                    TAsensorValue = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).TASensorValue.ToString(),
                    TCTRL = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).TEMPCTRL_strval,
                    TA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).TA_strval,
                    TOA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).TOA_strval,
                    TSA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).TSA_strval,
                    TF = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).TF_strval,
                    Refrigerant_sensor = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).Refrigerant_sensor_strval,
                    IndoorCheckCode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).CHECK_CODE_full,
                    IndoorNoticeCode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).NOTICE_CODE_full,
                    SV = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).SV_strval,
                    PmvL = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).PmvL_strval,
                    PmvD = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).PmvD_strval,
                    PmvS = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).PmvS_strval,
                    Leak_Detector = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).Leak_Detector_strval,
                    HWMPump = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).HWMPUMP_strval,
                    HWMHeater = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).HWMHEATER_strval,
                    HWMValve = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(xa + 1).HWMVALVE_strval,
                    RowVisible = b,
                });
            }
            // Assigned after all 128 rows exist, so the grid receives a full collection at once.
            // Later edits reach it through each row's PropertyChanged.
            DataGrid_Indoor.ItemsSource = Indoor_Item;


            System.Windows.Style style = ((System.Windows.Controls.DataGrid)sender).Resources["selectedColumnCellStyle"] as System.Windows.Style;

            // Column cursor that must advance exactly once per grid column, in column order. Right
            // after each header box is added it equals Indoor_ColumnHeader.Count - 1, which is why
            // the code can index the column and the newest box together.
            int indoorIndex = 0;

            // OneWay with an explicit Source, so the header box takes its text from
            // ResourceService.Current under the Resources.UI25_0002 path and never writes back to
            // it.
            var UI25_0002_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0002"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            // The handler is attached after the binding. The text the binding supplies now is
            // therefore copied into the header explicitly two lines below, not through
            // TextChanged.
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0002_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            // The column header receives a string, not a binding. Later text changes reach it only
            // through TextChanged copying the box's text again.
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            // The cursor moves past this column. Every block ends this way, so skipping one
            // increment would shift every later header and special index by one.
            indoorIndex++;


            var UI25_0003_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0003"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0003_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            // Column 1 follows the same four steps. Any new column must be added here in the same
            // position as its grid column, or TextChanged will pair headers with the wrong
            // columns.
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0032_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0032"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0032_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0033_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0033"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0033_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0004_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0004"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0004_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0005_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0005"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0005_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0006_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0006"),
            };


            // Column 6's box is bound to UI25_0006 like the others, but the header written into
            // the column is chosen below. The box text and the column header can therefore differ
            // until TextChanged next copies the box over it.
            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0006_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);

            // Recorded before the increment so that it names this column, 6. UpdateIndoorItems
            // later rebinds the box at the same index.
            HPValue_index = indoorIndex;

            // Region "NA" takes a unit-dependent resource string directly: Ton selects
            // UI24_0014_1, and any other capacityWeightUnit selects UI24_0014_2. Other regions use
            // the bound box text.
            if (m_cmnInfo.Region == "NA")
            {
                // 容量
                if (CmnInfo.CapacityWeightUnit.Ton == m_cmnInfo.capacityWeightUnit)
                {
                    DataGrid_Indoor.Columns[indoorIndex].Header = Properties.Resources.UI24_0014_1;
                }
                else
                {
                    DataGrid_Indoor.Columns[indoorIndex].Header = Properties.Resources.UI24_0014_2;
                }
            }
            else
            {
                DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            }
            indoorIndex++;


            // From here on the same bind, hook, copy and advance steps repeat for each column.
            // Only the resource key and the extra handling at columns 20, 26 and 33 differ.
            var UI25_0007_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0007"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0007_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            // Resource keys do not follow numeric order: UI25_0020 heads column 8, between 0007
            // and 0008. The column position, not the key number, decides where each header lands.
            var UI25_0020_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0020"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0020_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0008_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0008"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0008_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0009_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0009"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0009_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0010_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0010"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0010_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0011_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0011"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0011_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0012_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0012"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0012_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;

            var UI25_0013_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0013"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0013_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;

            var UI25_0014_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0014"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0014_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0015_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0015"),
            };


            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0015_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;

            // UI25_0018 heads column 17, ahead of 0016 and 0017, again following the grid's column
            // order.
            var UI25_0018_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0018"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0018_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0016_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0016"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0016_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0017_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0017"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0017_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0021_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0021"),
            };


            // Column 20 gets its header like the rest, and the extra handling starts after the
            // header copy.
            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0021_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;

            // Column 20 shows TAsensorValue. Its index is kept so UpdateIndoorItems can apply the
            // same visibility rule, which leaves the column Hidden.
            TAsensorValue_index = indoorIndex;
            if (m_cmnInfo.HiddenModeHigh) {
                DataGrid_Indoor.Columns[indoorIndex].Visibility = System.Windows.Visibility.Hidden;
            } else {
                DataGrid_Indoor.Columns[indoorIndex].Visibility = System.Windows.Visibility.Hidden;
            }
            indoorIndex++;


            // Column 21 resumes the plain pattern.
            var UI25_0019_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0019"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0019_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0022_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0022"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0022_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0023_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0023"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0023_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0024_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0024"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0024_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0025_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0025"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0025_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;

            var UI25_0046_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0046"),
            };


            // Column 26 gets its header box before its visibility is set, keeping the box list and
            // the column list aligned.
            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0046_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;

            // Column 26 shows the refrigerant sensor text. The test uses IsNA, a separate member
            // from the Region string checked for the capacity header.
            RefrigerantsensorValue_index = indoorIndex;
            if(m_cmnInfo.IsNA)
            {
                DataGrid_Indoor.Columns[RefrigerantsensorValue_index].Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                DataGrid_Indoor.Columns[RefrigerantsensorValue_index].Visibility = System.Windows.Visibility.Hidden;
            }
            indoorIndex++;

            var UI25_0026_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0026"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0026_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;


            var UI25_0027_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0027"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0027_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;

            // Five bindings are created before any is applied. They are applied below in key order
            // 0041_2 to 0045_2 across columns 29 to 33, which is not the order they are declared
            // here.
            var UI25_0044_2_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0044_2"),
            };

            var UI25_0042_2_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0042_2"),
            };

            var UI25_0043_2_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0043_2"),
            };

            var UI25_0041_2_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_00412_2"),
            };

            var UI25_0045_2_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0045_2"),
            };

            // Column 29 is the first of the five consecutive columns that use the pre-built
            // bindings.
            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0041_2_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0042_2_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0043_2_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0044_2_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0045_2_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;

            // Column 33 shows the leak detector text and is the inverse of column 26: for any IsNA
            // value exactly one of the two is visible.
            LeakDetectorValue_index = indoorIndex;
            if (!m_cmnInfo.IsNA)
            {
                DataGrid_Indoor.Columns[LeakDetectorValue_index].Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                DataGrid_Indoor.Columns[LeakDetectorValue_index].Visibility = System.Windows.Visibility.Hidden;
            }
            indoorIndex++;

            // Columns 34 to 36 are the last headed columns, so after this block
            // Indoor_ColumnHeader holds 37 boxes.
            var UI25_0028_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0028"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0028_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;

            var UI25_0029_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0029"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0029_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;

            var UI25_0030_Binding = new System.Windows.Data.Binding
            {
                Source = ResourceService.Current,
                Mode = System.Windows.Data.BindingMode.OneWay,
                Path = new System.Windows.PropertyPath("Resources.UI25_0030"),
            };

            this.Indoor_ColumnHeader.Add(new System.Windows.Controls.TextBox());
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].SetBinding(System.Windows.Controls.TextBox.TextProperty, UI25_0030_Binding);
            this.Indoor_ColumnHeader[this.Indoor_ColumnHeader.Count - 1].TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextChanged);
            DataGrid_Indoor.Columns[indoorIndex].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            indoorIndex++;

            // Column 37 gets no header box and is collapsed. Because the box list stops at 37
            // entries, TextChanged never touches this column's header.
            DataGrid_Indoor.Columns[indoorIndex].Visibility = System.Windows.Visibility.Collapsed;
            indoorIndex++;
        }

        /// <summary>
        /// Shared handler for all 37 header boxes. Whichever box changed, it copies every box's
        /// text into the column with the same index, so one resource change refreshes every header
        /// at once. It also replaces the string assigned directly to column 6 in the NA region with
        /// the text of box 6.
        /// </summary>
        private void TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Loops over the header list, not the column list, so columns past the last box keep
            // whatever header they already have.
            for (int i = 0; i < Indoor_ColumnHeader.Count; i++)
            {
                DataGrid_Indoor.Columns[i].Header = Indoor_ColumnHeader[i].Text;
            }
        }

        /// <summary>
        /// Gate for the refresh: true means the next MouseEnter may refresh. It starts true so the
        /// first entry into the grid refreshes.
        /// </summary>
        private bool f_IndoorGrid = true;
        /// <summary>
        /// Refreshes at most once per entry of the pointer. Further MouseEnter events before a
        /// MouseLeave are ignored.
        /// </summary>
        private void DataGrid_Indoor_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (f_IndoorGrid)
            {
                // Cleared before the refresh starts, so a MouseEnter raised while
                // UpdateIndoorItems runs cannot start a second refresh.
                f_IndoorGrid = false;
                UpdateIndoorItems();
            }
        }

        private void DataGrid_Indoor_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Re-arms the gate so the next entry pulls fresh slot data.
            f_IndoorGrid = true;
        }

        /// <summary>
        /// Rewrites every existing row from the currently selected unit and reapplies the column
        /// rules set up on load. It needs DataGrid_Indoor_Loaded to have run first: before that,
        /// Indoor_Item is empty and no rows change, the index fields are 0 so the visibility steps
        /// act on column 0, and the header rebinding is skipped. A refresh writes 38 properties on
        /// 128 rows, which raises 4864 PropertyChanged events.
        /// </summary>
        public void UpdateIndoorItems()
        {
            // Re-read on every refresh, so a different selection changes the unit shown here
            // without rebuilding the rows.
            ID_Indoor = m_cmnInfo._SystemConfigPage.SelectedId;

            // Walks the existing rows rather than a fixed 128, so it never adds rows. Row i maps
            // to slot i + 1, as during loading.
            for (int i = 0; i < Indoor_Item.Count; i++)
            {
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
                // HiddenMode is evaluated again at each refresh, so toggling it switches the cell
                // between the code and percentage strings on the next refresh.
                Indoor_Item[i].RequirementCapacity = m_cmnInfo.HiddenMode ?
                                                        m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REQUIRMENTCAPA_SCODE_strval :
                                                        m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).REQUIRMENTCAPA_parcent_strval;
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
                Indoor_Item[i].Refrigerant_sensor = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).Refrigerant_sensor_strval;
                Indoor_Item[i].IndoorCheckCode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).CHECK_CODE_full;
                Indoor_Item[i].IndoorNoticeCode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).NOTICE_CODE_full;
                Indoor_Item[i].SV = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).SV_strval;
                Indoor_Item[i].PmvL = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).PmvL_strval;
                Indoor_Item[i].PmvD = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).PmvD_strval;
                Indoor_Item[i].PmvS = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).PmvS_strval;
                Indoor_Item[i].Leak_Detector = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).Leak_Detector_strval;
                Indoor_Item[i].HWMPump = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HWMPUMP_strval;
                Indoor_Item[i].HWMHeater = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HWMHEATER_strval;
                Indoor_Item[i].HWMValve = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).HWMVALVE_strval;
                // 接続情報の適用
                Indoor_Item[i].RowVisible = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).IsValid.HasValue ? m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(i + 1).IsValid.Value : false;
            }
            // Visibility is reapplied from the current flags at each refresh, so a flag changed
            // since loading takes effect here. The TA sensor column comes out Hidden either way.
            if (m_cmnInfo.HiddenModeHigh) {
                DataGrid_Indoor.Columns[TAsensorValue_index].Visibility = System.Windows.Visibility.Hidden;
            } else {
                DataGrid_Indoor.Columns[TAsensorValue_index].Visibility = System.Windows.Visibility.Hidden;
            }

            // The refrigerant and leak detector columns stay mutually exclusive: IsNA true shows
            // column 26 and hides column 33, and false does the reverse.
            if (m_cmnInfo.IsNA)
            {
                DataGrid_Indoor.Columns[RefrigerantsensorValue_index].Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                DataGrid_Indoor.Columns[RefrigerantsensorValue_index].Visibility = System.Windows.Visibility.Hidden;
            }

            if (!m_cmnInfo.IsNA)
            {
                DataGrid_Indoor.Columns[LeakDetectorValue_index].Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                DataGrid_Indoor.Columns[LeakDetectorValue_index].Visibility = System.Windows.Visibility.Hidden;
            }

            // Guards the list index. After loading, HPValue_index is 6 and the list holds 37
            // boxes, so the rebinding runs. Before loading both values are 0, and the test skips
            // it.
            if( Indoor_ColumnHeader.Count > HPValue_index)
            {
                // Replacing the box's binding changes its Text when the new resource string
                // differs. That raises TextChanged, which copies the new text into column 6's
                // header along with all others.
                if (m_cmnInfo.Region == "NA")
                {
                    // 容量
                    if (CmnInfo.CapacityWeightUnit.Ton == m_cmnInfo.capacityWeightUnit)
                    {
                        // Ton selects UI24_0014_1. Binding by path keeps the header following the
                        // resource source, unlike the string assigned once during loading.
                        Indoor_ColumnHeader[HPValue_index].SetBinding(
                            System.Windows.Controls.TextBox.TextProperty,
                            new System.Windows.Data.Binding
                            {
                                Source = ResourceService.Current,
                                Mode = System.Windows.Data.BindingMode.OneWay,
                                Path = new System.Windows.PropertyPath("Resources.UI24_0014_1"),
                            });
                    }
                    else
                    {
                        // Any capacity unit other than Ton selects UI24_0014_2.
                        Indoor_ColumnHeader[HPValue_index].SetBinding(
                            System.Windows.Controls.TextBox.TextProperty,
                            new System.Windows.Data.Binding
                            {
                                Source = ResourceService.Current,
                                Mode = System.Windows.Data.BindingMode.OneWay,
                                Path = new System.Windows.PropertyPath("Resources.UI24_0014_2"),
                            });
                    }
                }
                else
                {
                    // Outside the NA region the box is rebound to UI24_0014, replacing the
                    // UI25_0006 binding it received on load.
                    Indoor_ColumnHeader[HPValue_index].SetBinding(
                        System.Windows.Controls.TextBox.TextProperty,
                        new System.Windows.Data.Binding
                        {
                            Source = ResourceService.Current,
                            Mode = System.Windows.Data.BindingMode.OneWay,
                            Path = new System.Windows.PropertyPath("Resources.UI24_0014"),
                        });
                }
            }
        }
    }
}
