/*
 * Shows the indoor-unit data of the unit selected on the system configuration page as a fixed grid
 * of 128 rows, and gives each column a localized header. DataGrid_Indoor_Loaded builds one
 * Indoor_Class per indoor slot, binds that collection to DataGrid_Indoor and assigns the headers
 * by position. Each header text comes from an off-screen TextBox bound to ResourceService.Current;
 * when any of them changes, TextChanged copies them all back into the columns. UpdateIndoorItems
 * rewrites the existing row objects in place and raises change notifications, so it only has rows
 * to update after the Loaded handler has filled the collection; the grid calls it once each time
 * the pointer enters. Window_Closed and Window_StateChanged work with the main window and the
 * outdoor list window, all reached through the CmnInfo singleton, to decide whether the shared
 * history bar is shown or hidden.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO.Compression;
using System.IO;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Resources;
using System.Printing;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using System.Windows.Xps.Serialization;
using CreateData;

namespace LinkToolUv
{
    public partial class SystemDataList_InDoor_shrm_a : Window, ISystemDataList_InDoor
    {
        /// <summary>
        /// Index into _SystemConfigPage.UnitDataSet for the unit whose indoor slots are shown. It
        /// is read again from SelectedId both in the Loaded handler and at the start of every
        /// UpdateIndoorItems call, so the grid follows a change of selection on the next refresh.
        /// </summary>
        private int ID_Indoor;
        /// <summary>
        /// Column position of the TA sensor column, recorded while the headers are built. Counting
        /// the blocks from zero, it ends up as 20. UpdateIndoorItems reuses it to set that column's
        /// visibility again after each refresh, so it must stay in step with the header order.
        /// </summary>
        private int TAsensorValue_index;
        /// <summary>
        /// Shared singleton obtained through GetInstance. It carries the references to the other
        /// windows (main window, outdoor list, history bar), the configuration page with its unit
        /// data, and the mode flags HiddenMode, HiddenModeHigh and ActionType that this window
        /// reads.
        /// </summary>
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// Off-screen TextBoxes, one per titled column. Entry i always pairs with grid column i,
        /// because TextChanged walks both by the same index. The TextBoxes are never placed in the
        /// window; they exist only to hold the resource bindings.
        /// </summary>
        public List<TextBox> Indoor_ColumnHeader = new List<TextBox>();
        /// <summary>
        /// Row source of DataGrid_Indoor. It is filled once with 128 items in the Loaded handler
        /// and is never cleared or resized here. Later refreshes change the properties of these
        /// same objects, so the grid sees the updates through INotifyPropertyChanged and not
        /// through collection events.
        /// </summary>
        public ObservableCollection<Indoor_Class> Indoor_Item = new ObservableCollection<Indoor_Class>();
        /// <summary>
        /// Armed flag for the mouse-enter refresh. It starts true, is cleared by the first
        /// MouseEnter so that only one refresh happens per entry, and is set to true again by
        /// MouseLeave.
        /// </summary>
        private bool f_IndoorGrid = true;

        public SystemDataList_InDoor_shrm_a()
        {
            // Builds the XAML-defined window, including DataGrid_Indoor and its columns, which the
            // Loaded handler later indexes by position.
            InitializeComponent();
        }
        /// <summary>
        /// When the window closes, it tells the main window through its flag and then runs the same
        /// history-bar decision that a state change uses.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            if (m_cmnInfo._MainLinkToolUvWindow != null)
            {
                // The flag is only set when the main window reference exists. A null main window
                // is skipped quietly and does not throw.
                m_cmnInfo._MainLinkToolUvWindow.F_SystemDataList_InDoor = true;
            }
            // The handler ignores both of its arguments, so passing nulls is enough. A closed
            // window is no longer visible, so the call takes the branch that may hide the history
            // bar.
            Window_StateChanged(null, null);
        }
        /// <summary>
        /// Keeps the shared history bar consistent with which list and main windows are still on
        /// screen. It hides the bar only when nothing that needs it is showing, and shows it again
        /// only in file-reference mode.
        /// </summary>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            // A minimized or invisible window counts as gone. In that case, the code checks
            // whether any other window still needs the history bar.
            if (WindowState == WindowState.Minimized || IsVisible == false)
            {
                // Counts how many other windows are visible and not minimized. Only zero matters:
                // with the main window visible and the outdoor list minimized, num is 1 and the
                // bar stays shown.
                int num = 0;
                if ((m_cmnInfo._MainLinkToolUvWindow != null) &&
                    (m_cmnInfo._MainLinkToolUvWindow.IsVisible == true) && (m_cmnInfo._MainLinkToolUvWindow.WindowState != WindowState.Minimized))
                {
                    num++;
                }
                // The outdoor list reference is cast to Window so that IsVisible can be read. It
                // counts only when it is non-null, visible and not minimized, the same three
                // checks as for the main window.
                if ((m_cmnInfo._SystemDataList_OutDoor != null) &&
                    (((Window)m_cmnInfo._SystemDataList_OutDoor).IsVisible) && (m_cmnInfo._SystemDataList_OutDoor.WindowState != WindowState.Minimized))
                {
                    num++;
                }

                // Hides the bar only if no other window was counted and the bar exists. A missing
                // bar is never touched.
                if ((num == 0) && (m_cmnInfo._HistoryBar != null))
                {
                    m_cmnInfo._HistoryBar.Hide();
                }
            }
            else
            {
                // When this window is restored or shown again, the bar is brought back only while
                // ActionType is FileReference. In any other action type, the bar is left as it is.
                if ((m_cmnInfo._HistoryBar != null) && (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference))
                {
                    m_cmnInfo._HistoryBar.Show();
                }
            }
        }
        /// <summary>
        /// Builds the grid contents and headers when the grid first loads. It creates every row for
        /// the selected unit, attaches the collection as ItemsSource, then walks the columns in
        /// order and gives each one a bound header. At the end it collapses one trailing column.
        /// </summary>
        private void DataGrid_Indoor_Loaded(object sender, RoutedEventArgs e)
        {
            // The unit index is taken once here and used for all 128 slots below. A selection
            // change after this point only appears through UpdateIndoorItems.
            ID_Indoor = m_cmnInfo._SystemConfigPage.SelectedId;
            Boolean visibleFlg = false;
            // There are always exactly 128 rows, one per indoor slot, whether or not a slot holds
            // a unit. InDoorData_get is called with cnt + 1, so its slot numbers run from 1 to 128
            // while the collection positions run from 0 to 127.
            for (int cnt = 0; cnt < 128; cnt++)
            {
                // IsValid is compared with true, so both false and null give a hidden row.
                // UpdateIndoorItems keeps the same rule through HasValue and Value.
                if( m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).IsValid == true )
                {
                    visibleFlg = true;
                }
                else
                {
                    visibleFlg = false;
                }

                // Every display property is copied from the slot data. RequirementCapacity is the
                // one value chosen by mode: with HiddenMode set it takes the SCODE string,
                // otherwise the percent string. RowVisible takes the validity computed just above,
                // so unused slots still exist as rows but are flagged as not visible.
                Indoor_Item.Add(
                    new Indoor_Class()
                    {
                        IndoorAddress = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).NO,
                        CentralRemoteAddress = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).CENTRAL_CONTROL,
                        ModelName = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).MODELNAME,
                        SerialNo = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).SERIALNUMBER,
                        Kind = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).KIND_INFO,
                        Type = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TYPE,
                        HP = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).HP,
                        OperationMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).REAL_RUN,
                        Operation = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).RUN,

                        RCMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).RC_MODE,
                        RCSetPoint = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).RC_SET_POINT,
                        RCFanMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).RC_FAN,
                        RCFlapPosition = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).RC_FLAP_POSITION,

                        DuringIndoorFrostProtectionControl = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).DURINGIDUFPCTRL_strval,

                        RequirementCapacity = m_cmnInfo.HiddenMode ?
                          m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).REQUIRMENTCAPA_SCODE_strval :
                          m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).REQUIRMENTCAPA_parcent_strval,

                        FanMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).FAN_strval,
                        PMV = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).PMV_strval,
                        TC2 = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TC2_strval,
                        TCj = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TCJ_strval,
                        TC1 = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TC1_strval,
                        TAsensorValue = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TASensor_strval,
                        TCTRL = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TEMPCTRL_strval,
                        TA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TA_strval,
                        TOA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TOA_strval,
                        TSA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TSA_strval,
                        TF = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TF_strval,

                        IndoorCheckCode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).CHECK_CODE_full,
                        IndoorNoticeCode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).NOTICE_CODE_full,

                        FS = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).FS_strval,
                        SV = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).SV_strval,
                        PmvL = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).PmvL_strval_LowThreshold,
                        PmvD = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).PmvD_strval_LowThreshold,
                        PmvS = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).PmvS_strval_LowThreshold,
                        Leak_Detector = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).Leak_Detector_strval,
                        HWMPump = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).HWMPUMP_strval,
                        HWMHeater = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).HWMHEATER_strval,
                        HWMValve = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).HWMVALVE_strval,
                        RowVisible = visibleFlg,
                    });
            }

            // The ItemsSource is assigned only after all 128 items have been added, so the grid
            // binds to a collection that is already complete.
            DataGrid_Indoor.ItemsSource = Indoor_Item;
            var myBrush = ((DataGrid)sender).Resources["selectedColumnCellStyle"] as Style;

            // A running cursor over DataGrid_Indoor.Columns. Each block below uses the current
            // value and then moves it forward by one, so the block order must match the column
            // order defined for the grid.
            int column_num = 0;

            //1
            var Indoor_ColumnHeader_0 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0002")      // No.
            };
            // Creates a hidden host for this header's binding. The new TextBox is always the last
            // list entry, which is why Count - 1 is used to reach it.
            Indoor_ColumnHeader.Add(new TextBox());
            // Binds the TextBox text one way to the named resource string on
            // ResourceService.Current. When that resource object reports a change, the TextBox
            // text follows it.
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_0);
            // Every header TextBox shares the same handler, so a change to any one of them
            // rewrites all of the headers.
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            // The header receives a plain string copy of the text, not a binding. Without the
            // TextChanged handler, headers would keep their first language after the resources
            // change.
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            // Moves on to the next column, column 1 for the following block.
            column_num++;
            //2
            var Indoor_ColumnHeader_1 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0003")      //集中
            };
            // Second block, column 1. It repeats the same create, bind, hook and copy steps as the
            // first block.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_1);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //3
            var Indoor_ColumnHeader_2 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0032")      //形名
            };
            // Column 2. From here on the numbered markers above the blocks no longer match the
            // column indices, so count the blocks from zero to find a column.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_2);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //3
            var Indoor_ColumnHeader_3 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0033")      //製番
            };
            // Column 3, even though the marker above it repeats the number 3.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_3);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //4
            var Indoor_ColumnHeader_4 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0004")      //形式
            };
            // Column 4.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_4);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //5
            var Indoor_ColumnHeader_5 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0005")      //製品HP
            };
            // Column 5.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_5);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //6
            var Indoor_ColumnHeader_6 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0006")      //運転モード
            };
            // Column 6.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_6);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //7
            var Indoor_ColumnHeader_7 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0007")      //運転
            };
            // Column 7.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_7);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //8
            var Indoor_ColumnHeader_8 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0020")      //Pref
            };
            // Column 8.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_8);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //9
            var Indoor_ColumnHeader_9 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0008")      //RC運転モード
            };
            // Column 9.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_9);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //10
            var Indoor_ColumnHeader_10 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0009")      //設定点
            };
            // Column 10.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_10);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //11
            var Indoor_ColumnHeader_11 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0010")      //RCファンモード
            };
            // Column 11.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_11);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //12
            var Indoor_ColumnHeader_12 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0011")      //フラップ位置
            };
            // Column 12.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_12);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //13
            var Indoor_ColumnHeader_13 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0012")      //室外ファン
            };
            // Column 13.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_13);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //14
            var Indoor_ColumnHeader_14 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0013")      //要求能力
            };
            // Column 14.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_14);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //15
            var Indoor_ColumnHeader_15 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0014")      //室外ファン
            };
            // Column 15.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_15);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //16
            var Indoor_ColumnHeader_16 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0015")      //PMV
            };
            // Column 16.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_16);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //16.5
            var Indoor_ColumnHeader_16_5 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0018")      //TC2
            };
            // Column 17. This is the first of three blocks placed between the markers 16 and 17,
            // so every later column index is three higher than its marker suggests.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_16_5);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //16.5
            var Indoor_ColumnHeader_16_6 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0016")      //Tcj
            };
            // Column 18.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_16_6);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //16.5
            var Indoor_ColumnHeader_16_7 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0017")      //Tca
            };
            // Column 19.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_16_7);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //17
            var Indoor_ColumnHeader_17 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0021")      //Tas
            };
            // Column 20, the TA sensor column. Like the other columns it gets a header TextBox, so
            // TextChanged still retitles it while it is hidden.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_17);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            // Stores 20 before the cursor moves on, so that UpdateIndoorItems can find this column
            // again without recounting the blocks.
            TAsensorValue_index = column_num;
            //16
            if (m_cmnInfo.HiddenModeHigh)
            {
                // This sets Hidden when HiddenModeHigh is on; the else branch sets the same value,
                // so the column ends up Hidden in either mode.
                DataGrid_Indoor.Columns[column_num].Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                DataGrid_Indoor.Columns[column_num].Visibility = System.Windows.Visibility.Hidden;
            }
            // The cursor still advances past the hidden column, so the following headers keep
            // their positions.
            column_num++;
            //18
            var Indoor_ColumnHeader_18 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0019")      //TCTRL
            };
            // Column 21.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_18);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //19
            var Indoor_ColumnHeader_19 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0022")      //Ta
            };
            // Column 22.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_19);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //20
            var Indoor_ColumnHeader_20 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0023")      //Toa
            };
            // Column 23.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_20);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //21
            var Indoor_ColumnHeader_21 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0024")      //Tsa
            };
            // Column 24.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_21);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //22
            var Indoor_ColumnHeader_22 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0025")      //Tf
            };
            // Column 25.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_22);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //23
            var Indoor_ColumnHeader_23 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0026")      //室内異常
            };
            // Column 26.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_23);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //24
            var Indoor_ColumnHeader_24 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0027")      //室内通知
            };
            // Column 27.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_24);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //25
            var Indoor_ColumnHeader_25 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_00411")      //状態表示①
            };
            // Column 28.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_25);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //26
            var Indoor_ColumnHeader_26 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_00412")      //状態表示②
            };
            // Column 29.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_26);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;

            //27
            var Indoor_ColumnHeader_27 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0042")      //FS
            };
            // Column 30.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_27);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //28
            var Indoor_ColumnHeader_28 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0043")      //SV
            };
            // Column 31.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_28);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //29
            var Indoor_ColumnHeader_29 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0044")      //PmvL
            };
            // Column 32.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_29);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //30
            var Indoor_ColumnHeader_30 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0045_2")      //PmvD
            };
            // Column 33.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_30);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //31
            var Indoor_ColumnHeader_31 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0028")      //PmvS
            };
            // Column 34.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_31);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //32
            var Indoor_ColumnHeader_32 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0029")      //検知器の状態
            };
            // Column 35.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_32);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //33
            var Indoor_ColumnHeader_33 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI25_0030")      //HWMポンプ　ON/OFF状態	
            };
            // Column 36, the last titled column. After this block the list holds 37 TextBoxes, for
            // columns 0 to 36.
            Indoor_ColumnHeader.Add(new TextBox());
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].SetBinding(TextBox.TextProperty, Indoor_ColumnHeader_33);
            Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);
            DataGrid_Indoor.Columns[column_num].Header = Indoor_ColumnHeader[Indoor_ColumnHeader.Count - 1].Text;
            column_num++;
            //15
            DataGrid_Indoor.Columns[column_num].Visibility = Visibility.Collapsed;
            // Leaves the cursor at 38, one past the last column touched. Nothing reads it
            // afterward.
            column_num++;
        }

        /// <summary>
        /// Runs when any header TextBox's text changes, for example after the resource strings are
        /// switched. It rewrites all 37 headers rather than only the changed one, so it needs no
        /// lookup from sender to column.
        /// </summary>
        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            // The loop bound is the list count, not the grid's column count. Columns past the last
            // header TextBox, such as the collapsed column 37, are left alone.
            for (int cnt = 0; cnt < Indoor_ColumnHeader.Count; cnt++)
            {
                // Header i is taken from TextBox i. This pairing holds only as long as the blocks
                // in the Loaded handler add TextBoxes in column order.
                DataGrid_Indoor.Columns[cnt].Header = Indoor_ColumnHeader[cnt].Text;
            }
        }

        /// <summary>
        /// Refreshes the rows when the pointer enters the grid, but only on the first entry after a
        /// leave. Moving the pointer around inside the grid does not trigger repeated refreshes.
        /// </summary>
        private void DataGrid_Indoor_MouseEnter(object sender, MouseEventArgs e)
        {
            if (f_IndoorGrid == true)
            {
                // The flag is cleared before the refresh, so further MouseEnter events in the same
                // visit skip the update.
                f_IndoorGrid = false;
                // Pulls the latest slot data into the existing row objects.
                UpdateIndoorItems();
            }
        }

        /// <summary>
        /// Re-arms the refresh, so the next entry into the grid updates the rows again.
        /// </summary>
        private void DataGrid_Indoor_MouseLeave(object sender, MouseEventArgs e)
        {
            // Only this handler sets the flag back to true; without it, the grid would refresh on
            // the first entry only.
            f_IndoorGrid = true;
        }

        /// <summary>
        /// Copies the current slot data of the selected unit into each existing row and then
        /// reapplies the visibility of the TA sensor column. It changes only the items already in
        /// Indoor_Item, so before the Loaded handler has filled the collection the loop body does
        /// not run.
        /// </summary>
        public void UpdateIndoorItems()
        {
            // Re-reads the selection first, so one call can switch all rows over to a different
            // unit.
            ID_Indoor = m_cmnInfo._SystemConfigPage.SelectedId;

            // Walks the collection count, 128 once loaded. Each item at position cnt maps to slot
            // cnt + 1, the same pairing the Loaded handler used.
            for (int cnt = 0; cnt < Indoor_Item.Count; cnt ++)
            {
                // Each property assignment raises PropertyChanged, and each raise updates that one
                // cell in the grid.
                Indoor_Item[cnt].IndoorAddress = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).NO;
                Indoor_Item[cnt].CentralRemoteAddress = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).CENTRAL_CONTROL;
                Indoor_Item[cnt].ModelName = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).MODELNAME;
                Indoor_Item[cnt].SerialNo = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).SERIALNUMBER;
                Indoor_Item[cnt].Kind = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).KIND_INFO;
                Indoor_Item[cnt].Type = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TYPE;
                Indoor_Item[cnt].HP = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).HP;
                Indoor_Item[cnt].OperationMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).REAL_RUN;
                Indoor_Item[cnt].Operation = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).RUN;

                Indoor_Item[cnt].RCMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).RC_MODE;
                Indoor_Item[cnt].RCSetPoint = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).RC_SET_POINT;
                Indoor_Item[cnt].RCFanMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).RC_FAN;
                Indoor_Item[cnt].RCFlapPosition = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).RC_FLAP_POSITION;

                Indoor_Item[cnt].DuringIndoorFrostProtectionControl = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).DURINGIDUFPCTRL_strval;

                // The same mode choice as at load: the SCODE string when HiddenMode is set, the
                // percent string otherwise. HiddenMode is read on every refresh, so toggling it
                // takes effect on the next update.
                Indoor_Item[cnt].RequirementCapacity = m_cmnInfo.HiddenMode ?
                  m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).REQUIRMENTCAPA_SCODE_strval :
                  m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).REQUIRMENTCAPA_parcent_strval;

                Indoor_Item[cnt].FanMode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).FAN_strval;
                Indoor_Item[cnt].PMV = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).PMV_strval;
                Indoor_Item[cnt].TC2 = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TC2_strval;
                Indoor_Item[cnt].TCj = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TCJ_strval;
                Indoor_Item[cnt].TC1 = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TC1_strval;
                // Here the TA sensor value is read from TASensorValue and turned into text with
                // ToString. At load time it comes from TASensor_strval.
                Indoor_Item[cnt].TAsensorValue = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TASensorValue.ToString();
                Indoor_Item[cnt].TCTRL = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TEMPCTRL_strval;
                Indoor_Item[cnt].TA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TA_strval;
                Indoor_Item[cnt].TOA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TOA_strval;
                Indoor_Item[cnt].TSA = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TSA_strval;
                Indoor_Item[cnt].TF = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).TF_strval;

                Indoor_Item[cnt].IndoorCheckCode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).CHECK_CODE_full;
                Indoor_Item[cnt].IndoorNoticeCode = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).NOTICE_CODE_full;

                Indoor_Item[cnt].FS = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).FS_strval;
                Indoor_Item[cnt].SV = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).SV_strval;
                Indoor_Item[cnt].PmvL = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).PmvL_strval_LowThreshold;
                Indoor_Item[cnt].PmvD = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).PmvD_strval_LowThreshold;
                Indoor_Item[cnt].PmvS = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).PmvS_strval_LowThreshold;
                Indoor_Item[cnt].Leak_Detector = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).Leak_Detector_strval;
                Indoor_Item[cnt].HWMPump = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).HWMPUMP_strval;
                Indoor_Item[cnt].HWMHeater = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).HWMHEATER_strval;
                Indoor_Item[cnt].HWMValve = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).HWMVALVE_strval;
                // A null IsValid is treated as false, matching the == true test at load. A slot
                // that becomes valid or invalid between refreshes has its row shown or hidden
                // accordingly.
                Indoor_Item[cnt].RowVisible = m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).IsValid.HasValue ? m_cmnInfo._SystemConfigPage.UnitDataSet[ID_Indoor].InDoorData_get(cnt + 1).IsValid.Value : false;
            }
            // The TA sensor column's visibility is reset on every refresh, using the index stored
            // during header setup; both branches set Hidden.
            if (m_cmnInfo.HiddenModeHigh)
            {
                DataGrid_Indoor.Columns[TAsensorValue_index].Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                DataGrid_Indoor.Columns[TAsensorValue_index].Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// One grid row: a property bag of display strings plus a row-visibility flag. It
        /// implements INotifyPropertyChanged, so in-place updates from UpdateIndoorItems reach the
        /// grid without replacing the item.
        /// </summary>
        public class Indoor_Class : INotifyPropertyChanged
        {
            /// <summary>
            /// Every text backing field starts as an empty string, so a row shows blank cells, not
            /// nulls, until its properties are assigned.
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
            private string _SV = "";
            private string _PmvL = "";
            private string _PmvD = "";
            private string _PmvS = "";
            private string _Leak_Detector = "";
            private string _HWMPump = "";
            private string _HWMHeater = "";
            private string _HWMValve = "";
            /// <summary>
            /// Defaults to false. A row built without setting RowVisible is flagged as not visible.
            /// </summary>
            private bool _RowVisible;

            /// <summary>
            /// Every setter stores its value and raises PropertyChanged with its own property name,
            /// even when the new value equals the old one. The names passed must match the property
            /// names for the grid bindings to refresh.
            /// </summary>
            public string IndoorAddress
            {
                get { return _IndoorAddress; }
                set { _IndoorAddress = value; NotifyProperyChanged("IndoorAddress"); }
            }
            public string CentralRemoteAddress
            {
                get { return _CentralRemoteAddress; }
                set { _CentralRemoteAddress = value; NotifyProperyChanged("CentralRemoteAddress"); }
            }
            public string ModelName
            {
                get { return _ModelName; }
                set { _ModelName = value; NotifyProperyChanged("ModelName"); }
            }
            public string SerialNo
            {
                get { return _SerialNo; }
                set { _SerialNo = value; NotifyProperyChanged("SerialNo"); }
            }
            public string Kind
            {
                get { return _Kind; }
                set { _Kind = value; NotifyProperyChanged("Kind"); }
            }
            public string Type
            {
                get { return _Type; }
                set { _Type = value; NotifyProperyChanged("Type"); }
            }
            public string HP
            {
                get { return _HP; }
                set { _HP = value; NotifyProperyChanged("HP"); }
            }
            public string OperationMode
            {
                get { return _OperationMode; }
                set { _OperationMode = value; NotifyProperyChanged("OperationMode"); }
            }
            public string Operation
            {
                get { return _Operation; }
                set { _Operation = value; NotifyProperyChanged("Operation"); }
            }
            public string RCMode
            {
                get { return _RCMode; }
                set { _RCMode = value; NotifyProperyChanged("RCMode"); }
            }
            public string RCSetPoint
            {
                get { return _RCSetPoint; }
                set { _RCSetPoint = value; NotifyProperyChanged("RCSetPoint"); }
            }
            public string RCFanMode
            {
                get { return _RCFanMode; }
                set { _RCFanMode = value; NotifyProperyChanged("RCFanMode"); }
            }
            public string RCFlapPosition
            {
                get { return _RCFlapPosition; }
                set { _RCFlapPosition = value; NotifyProperyChanged("RCFlapPosition"); }
            }
            public string DuringIndoorFrostProtectionControl
            {
                get { return _DuringIndoorFrostProtectionControl; }
                set { _DuringIndoorFrostProtectionControl = value; NotifyProperyChanged("DuringIndoorFrostProtectionControl"); }
            }
            public string RequirementCapacity
            {
                get { return _RequirementCapacity; }
                set { _RequirementCapacity = value; NotifyProperyChanged("RequirementCapacity"); }
            }
            public string FanMode
            {
                get { return _FanMode; }
                set { _FanMode = value; NotifyProperyChanged("FanMode"); }
            }
            public string PMV
            {
                get { return _PMV; }
                set { _PMV = value; NotifyProperyChanged("PMV"); }
            }
            public string TC1
            {
                get { return _TC1; }
                set { _TC1 = value; NotifyProperyChanged("TC1"); }
            }
            public string TC2
            {
                get { return _TC2; }
                set { _TC2 = value; NotifyProperyChanged("TC2"); }
            }
            public string TCj
            {
                get { return _TCj; }
                set { _TCj = value; NotifyProperyChanged("TCj"); }
            }
            public string TAsensorValue
            {
                get { return _TAsensorValue; }
                set { _TAsensorValue = value; NotifyProperyChanged("TAsensorValue"); }
            }
            public string TCTRL
            {
                get { return _TCTRL; }
                set { _TCTRL = value; NotifyProperyChanged("TCTRL"); }
            }
            public string TA
            {
                get { return _TA; }
                set { _TA = value; NotifyProperyChanged("TA"); }
            }
            public string TOA
            {
                get { return _TOA; }
                set { _TOA = value; NotifyProperyChanged("TOA"); }
            }
            public string TSA
            {
                get { return _TSA; }
                set { _TSA = value; NotifyProperyChanged("TSA"); }
            }
            public string TF
            {
                get { return _TF; }
                set { _TF = value; NotifyProperyChanged("TF"); }
            }
            public string IndoorCheckCode
            {
                get { return _IndoorCheckCode; }
                set { _IndoorCheckCode = value; NotifyProperyChanged("IndoorCheckCode"); }
            }
            public string IndoorNoticeCode
            {
                get { return _IndoorNoticeCode; }
                set { _IndoorNoticeCode = value; NotifyProperyChanged("IndoorNoticeCode"); }
            }
            public string FS
            {
                get { return _FS; }
                set { _FS = value; NotifyProperyChanged("FS"); }
            }
            public string SV
            {
                get { return _SV; }
                set { _SV = value; NotifyProperyChanged("SV"); }
            }
            public string PmvL
            {
                get { return _PmvL; }
                set { _PmvL = value; NotifyProperyChanged("PmvL"); }
            }
            public string PmvD
            {
                get { return _PmvD; }
                set { _PmvD = value; NotifyProperyChanged("PmvD"); }
            }
            public string PmvS
            {
                get { return _PmvS; }
                set { _PmvS = value; NotifyProperyChanged("PmvS"); }
            }
            public string Leak_Detector
            {
                get { return _Leak_Detector; }
                set { _Leak_Detector = value; NotifyProperyChanged("Leak_Detector"); }
            }
            public string HWMPump
            {
                get { return _HWMPump; }
                set { _HWMPump = value; NotifyProperyChanged("HWMPump"); }
            }
            public string HWMHeater
            {
                get { return _HWMHeater; }
                set { _HWMHeater = value; NotifyProperyChanged("HWMHeater"); }
            }
            public string HWMValve
            {
                get { return _HWMValve; }
                set { _HWMValve = value; NotifyProperyChanged("HWMValve"); }
            }
            /// <summary>
            /// This flag carries the slot validity worked out by the window code.
            /// </summary>
            public bool RowVisible
            {
                get { return _RowVisible; }
                set { _RowVisible = value; NotifyProperyChanged("RowVisible"); }
            }

            /// <summary>
            /// The event the WPF bindings subscribe to. It stays null until some listener attaches.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Raises PropertyChanged for the given property name. When nothing is subscribed, the
            /// call does nothing.
            /// </summary>
            protected void NotifyProperyChanged(string name)
            {
                // Reads the delegate into a local once, so the null check and the call below see
                // the same handler list even if a subscriber detaches in between.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(name));
                }
            }
        }
    }
}
