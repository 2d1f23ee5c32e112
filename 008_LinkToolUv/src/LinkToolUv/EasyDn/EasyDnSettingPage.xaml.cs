/*
 * Lets the user pick one of six DN parameter codes, read that parameter from up to 128 indoor
 * units listed in the shared system configuration, and write a chosen value to the units they
 * tick. Rows live in one 128-item list, packed front to back with valid units. The grid shows one
 * 32-row block at a time, chosen with four toggle buttons or previous/next, and each block
 * collection holds the same row objects as the full list. Choosing a combo entry reads current
 * values through UvCommand.GetDnParam and turns them into display text. Ticking a row starts a 500
 * ms debounce timer that then calls UvCommand.SetFlapSwing for that unit. SettingButton_Click sets
 * request_fixed and opens the EasyDnMessage dialog; EasyDn_ValueSetting then writes, reads back to
 * verify, marks each row's VALUESTATE and picks MessageKind, while the cancel paths clear the
 * flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;

namespace LinkToolUv
{
    public partial class EasyDnSettingPage : Page
    {
        /// <summary>
        /// Shared singleton on which this page is registered and from which the system
        /// configuration (UnitDataSet) is read.
        /// </summary>
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// Set when the left button is pressed in the grid and consumed by the matching release, so
        /// only a press that began inside the grid toggles a row.
        /// </summary>
        private bool f_keydown = false;
        /// <summary>
        /// True while a setting request is pending, from SettingButton_Click until
        /// EasyDn_ValueSetting finishes or a cancel path clears it. While it is set,
        /// CheckBox_Checked starts no debounce timers.
        /// </summary>
        private bool request_fixed = false;
        private CollectionViewSource ViewSource = new CollectionViewSource();
        /// <summary>
        /// All 128 rows. Valid units are packed at the front in configuration order, and the rest
        /// stay blank (No empty, addr 0). Each row's Index equals its list position plus one, which
        /// CheckBox_Checked relies on.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<EasyDNInUnitclass> InUnits = new System.Collections.ObjectModel.ObservableCollection<EasyDNInUnitclass>();
        /// <summary>
        /// The 32-row window currently bound to the grid. It holds the same row objects as InUnits,
        /// so ticks and values changed through either show in both.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<EasyDNInUnitclass> SplitInUnits = new System.Collections.ObjectModel.ObservableCollection<EasyDNInUnitclass>();
        private CheckBox IsAllChecked = new CheckBox
        {
            Content = "ALL",
        };
        /// <summary>
        /// The four block-selection toggle buttons created in EasyDnInUnitData_Loaded; button i
        /// selects block i+1.
        /// </summary>
        private List<ToggleButton> NumButton = new List<ToggleButton>();
        /// <summary>
        /// Current 32-row block, kept in the range 1 to 4 by the SelectedNum setter.
        /// </summary>
        private int _SelectedNum = 1;
        /// <summary>
        /// Process ID of the running combo-box read, kept so CancelButton_Click and Page_Unloaded
        /// can stop it; null when no read is tracked.
        /// </summary>
        private ulong? ReqPid = null;
        /// <summary>
        /// Set when a read is killed, so comboBox_SelectionChanged shows the cancel message instead
        /// of the communication error when that read returns null.
        /// </summary>
        private bool ReqCancel = false;

        //フィルタ割り当て関連
        private const int filterButtonTypes = 6;
        /// <summary>
        /// Display text per raw parameter value, one dictionary per DN code, looked up by
        /// GetDispValue.
        /// </summary>
        public Dictionary<int, string> FilterButtonDic { get; set; }
        public Dictionary<int, string> DirtButtonDic { get; set; }
        public Dictionary<int, string> BlackOutButtonDic { get; set; }
        public Dictionary<int, string> VentilationButtonDic { get; set; }
        public Dictionary<int, string> SuctionButtonDic { get; set; }
        public Dictionary<int, string> RemoConButtonDic { get; set; }
        /// <summary>
        /// Chosen by EasyDn_ValueSetting from how many written units read back the expected value.
        /// </summary>
        public int MessageKind; //0"一部エラーが発生しました。" 1"すべての設定が正しく完了しました。" 2"すべての設定がエラーとなりました。"
        /// <summary>
        /// Builds the 128 rows, fills them from control unit 0 of the system configuration, and
        /// binds the full list until a block is selected.
        /// </summary>
        public EasyDnSettingPage()
        {
            InitializeComponent();
            InitDictionary();

            // Registers this page on the shared CmnInfo so other code can reach it, and hides the
            // history bar when one exists.
            m_cmnInfo._EasyDnSettingPage = this;
            if (m_cmnInfo._HistoryBar != null)
            {
                m_cmnInfo._HistoryBar.Hide();
            }

            // The loading panel stays hidden until a read or write starts.
            LordingPanel.Visibility = Visibility.Hidden;

            int cntControlUnits = 0;
            int cnt = 0;

            // Unit numbers 1 to 128 are tested in order, and a valid unit goes into the next free
            // row (cnt), not row i-1. For example, if only units 3 and 7 are valid, they fill rows
            // 0 and 1 with No "3" and "7".
            for (int i = 1; i <= 128; i++)
            {
                InUnits.Add(new EasyDNInUnitclass { Index = i });
                if (m_cmnInfo._SystemConfigPage.UnitDataSet[cntControlUnits].InDoorData_get(i).IsValid == true)
                {
                    InUnits[cnt].No = i.ToString();
                    InUnits[cnt].addr = (ushort)m_cmnInfo._SystemConfigPage.UnitDataSet[cntControlUnits].InDoorData_get(i).Addr;
                    InUnits[cnt].ModelName = m_cmnInfo._SystemConfigPage.UnitDataSet[cntControlUnits].InDoorData_get(i).MODELNAME;
                    InUnits[cnt].Type = m_cmnInfo._SystemConfigPage.UnitDataSet[cntControlUnits].InDoorData_get(i).TYPE;
                    InUnits[cnt].Hp = m_cmnInfo._SystemConfigPage.UnitDataSet[cntControlUnits].InDoorData_get(i).HP;
                    InUnits[cnt].SerialNo = m_cmnInfo._SystemConfigPage.UnitDataSet[cntControlUnits].InDoorData_get(i).SERIALNUMBER;
                    InUnits[cnt].Value = "";
                    InUnits[cnt].VALUESTATE = 0;
                    cnt++;
                }
            }
            // The grid starts bound to all 128 rows; the first block selection in
            // EasyDnInUnitData_Loaded narrows it to 32.
            EasyDnInUnitData.ItemsSource = InUnits;
        }

        public int SelectedNum
        {
            get
            {
                return _SelectedNum;
            }
            set
            {
                //選択ブロック番号によって、表示が切り替わる
                if (InUnits.Count == 128 && 1 <= value && value <= 4)
                {
                    _SelectedNum = value;
                    var viewCount = 32;
                    if (_SelectedNum == 4) viewCount = 32;
                    // Block n shows rows (n-1)*32 through (n-1)*32+31, so block 3 shows rows 64 to
                    // 95. A new collection is built and rebound each time, and the placeholder
                    // added at each step is replaced at once by the shared row object.
                    SplitInUnits = new System.Collections.ObjectModel.ObservableCollection<EasyDNInUnitclass>();

                    for (int i = 0; i < viewCount; i++)
                    {
                        SplitInUnits.Add(new EasyDNInUnitclass());
                        SplitInUnits[i] = InUnits[(_SelectedNum - 1) * 32 + i];
                    }
                    EasyDnInUnitData.ItemsSource = SplitInUnits;
                }
            }
        }
        /// <summary>
        /// DN parameter code set from the combo box, then used both for reading in
        /// comboBox_SelectionChanged and for writing in EasyDn_ValueSetting.
        /// </summary>
        public UInt16 SelectDNcmd { get; set; }
        /// <summary>
        /// Raw value that EasyDn_ValueSetting writes to every ticked unit and then expects to read
        /// back.
        /// </summary>
        public byte SettingValue { get; set; }

        //フィルタ割り当て初期化
        private void InitDictionary()
        {
            // Six filter entries with keys 0 to 5, matching the range that filterButtonTypes
            // allows in GetDispValue.
            FilterButtonDic = new Dictionary<int, string>
            {
                { 0, Properties.Resources.UI20_0501},
                { 1, Properties.Resources.UI20_0502},
                { 2, Properties.Resources.UI20_0503},
                { 3, Properties.Resources.UI20_0504},
                { 4, Properties.Resources.UI20_0505},
                { 5, Properties.Resources.UI20_0506},
            };
            DirtButtonDic = new Dictionary<int, string>
            {
                { 0, Properties.Resources.UI20_0601},  //OFF
                { 1, Properties.Resources.UI20_0602},  //ON
            };
            BlackOutButtonDic = new Dictionary<int, string>
            {
                { 0, Properties.Resources.UI20_0701 }, //OFF
                { 1, Properties.Resources.UI20_0702 }, //ON
            };
            VentilationButtonDic = new Dictionary<int, string>
            {
                { 0, Properties.Resources.UI20_0701 }, //OFF
                { 1, Properties.Resources.UI20_0702 }, //ON
            };
            // Keys run from -10 to 10. GetDispValue converts the raw byte to a signed value before
            // looking it up here.
            SuctionButtonDic = new Dictionary<int, string>
            {
                { 0, "±   0k" },
                { 1, "＋   1k" },
                { 2, "＋   2k" },
                { 3, "＋   3k" },
                { 4, "＋   4k" },
                { 5, "＋   5k" },
                { 6, "＋   6k" },
                { 7, "＋   7k" },
                { 8, "＋   8k" },
                { 9, "＋   9k" },
                { 10, "＋  10k" },
                { -1, "－   1k" },
                { -2, "－   2k" },
                { -3, "－   3k" },
                { -4, "－   4k" },
                { -5, "－   5k" },
                { -6, "－   6k" },
                { -7, "－   7k" },
                { -8, "－   8k" },
                { -9, "－   9k" },
                { -10, "－  10k" }
            };
            RemoConButtonDic = new Dictionary<int, string>
            {
                { 0, Properties.Resources.UI20_0911}, //Normal
                { 1, Properties.Resources.UI20_0912}, //Extension
            };
        }

        //全グループ選択ボタンの状態で画面を切り替える
        private void NumButtonSelect()
        {
            // Checks only the button for the current block. Setting a button's IsChecked from
            // false to true raises Checked and so runs NumButtonClick; this is how the first call
            // from EasyDnInUnitData_Loaded switches the grid to block 1.
            for (int i = 0; i < NumButton.Count; i++)
            {
                if (SelectedNum - 1 == i)
                {
                    NumButton[i].IsChecked = true;
                }
                else
                {
                    NumButton[i].IsChecked = false;
                }
            }
        }

        private void EasyDnInUnitData_Loaded(object sender, RoutedEventArgs e)
        {
            // Creates the four block buttons in grid columns 0 to 3, labelled 1 to 4. Checked and
            // PreviewKeyDown are wired before NumButtonSelect runs, so the initial check reaches
            // NumButtonClick.
            for (int i = 0; i < 4; i++)
            {
                NumButton.Add(new ToggleButton());
                NumButton[i].Content = i + 1;
                NumButton[i].Width = 30;
                NumButton[i].Style = FindResource("DnBNumButtonStyle") as Style;
                Grid.SetColumn(NumButton[i], i);
                EasyDnInUnitNumGrid.Children.Add(NumButton[i]);
                NumButton[i].Checked += NumButtonClick;
                NumButton[i].PreviewKeyDown += NumButtonPreviewKeyDown;
            }
            NumButtonSelect();
        }

        //全グループ選択ボタンのクリックイベント
        private void NumButtonClick(object sender, RoutedEventArgs e)
        {
            // The button that raised the event sets SelectedNum and stops taking hits, so clicking
            // it again cannot uncheck it. Every other button is unchecked and made clickable
            // again.
            for (int i = 0; i < NumButton.Count; i++)
            {
                if (!ReferenceEquals(sender, NumButton[i]))
                {
                    NumButton[i].IsChecked = false;
                    NumButton[i].IsHitTestVisible = true;
                }
                else
                {
                    SelectedNum = i + 1;
                    NumButton[i].IsHitTestVisible = false;
                }
            }
            NumButtonSelect();
        }
        // Enterキーを押したときのイベント
        private void NumButtonPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter is swallowed when no other button is checked, which keeps the selected block's
            // button from being toggled off by the keyboard. If another button is checked, Enter
            // passes through and selects this one.
            if (e.Key == Key.Return)
            {
                bool exCheck = true;
                for (int i = 0; i < NumButton.Count; i++)
                {
                    if (NumButton[i].IsChecked == true && !ReferenceEquals(sender, NumButton[i]))
                    {
                        exCheck = false;
                    }
                }
                e.Handled = exCheck;
            }
        }
        private void PreviousButton_Click(object sender, RoutedEventArgs e)
        {
            // Steps back one block, wrapping from 1 to 4. NumButtonSelect then checks the matching
            // button.
            int num = SelectedNum - 1;
            if (num < 1)
            {
                num = 4;
            }
            SelectedNum = num;
            NumButtonSelect();
        }
        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            // Steps forward one block, wrapping from 4 to 1, and checks the matching button.
            int num = SelectedNum + 1;
            if (num > 4)
            {
                num = 1;
            }
            SelectedNum = num;
            NumButtonSelect();
        }

        //ALLチェックボタンのクリックイベント
        private void AllCheck_Click(object sender, RoutedEventArgs e)
        {
            // Ticks or clears all 128 rows, including those outside the visible block and the
            // blank ones. Blank rows are then ignored by SettingButtonActivateCheck because their
            // No is empty.
            if ((sender as CheckBox).IsChecked == true)
            {
                for (int i = 0; i < InUnits.Count; i++)
                {
                    InUnits[i].IsCheck = true;
                }
            }
            else
            {
                for (int i = 0; i < InUnits.Count; i++)
                {
                    InUnits[i].IsCheck = false;
                }
            }
            SettingButtonActivateCheck();
            // Clears the grid's row selection after the bulk change.
            EasyDnInUnitData.SelectedIndex = -1;
        }

        /// <summary>
        /// Runs 500 ms after the last tick change on a row; the timer's Tag holds that row's
        /// position in InUnits. The timer is stopped and dropped first, so the next change creates
        /// a fresh one.
        /// </summary>
        private async void ChatteringTimer_Tick(object sender, EventArgs e)
        {
            int i = (int)(sender as DispatcherTimer).Tag;
            InUnits[i].ChatteringTimer.Stop();
            InUnits[i].ChatteringTimer = null;
            if (InUnits[i].No != "")
            {
                // A ticked row with a non-empty Type is marked 1, replacing a 2 left from an
                // earlier setting, and SetFlapSwing(true) is sent to its address. Every other unit
                // row, including a ticked one with an empty Type, returns to 0 and gets
                // SetFlapSwing(false).
                if (InUnits[i].IsCheck == true && InUnits[i].Type != null && InUnits[i].Type != "")
                {
                    if (InUnits[i].VALUESTATE == 0 || InUnits[i].VALUESTATE == 2)
                    {
                        InUnits[i].VALUESTATE = 1;
                        SettingButtonActivateCheck();
                    }
                    List<ushort> addressList = new List<ushort>();
                    addressList.Add(InUnits[i].addr);
                    await UvCommand.SetFlapSwing(true, addressList);
                }
                else
                {
                    InUnits[i].VALUESTATE = 0;
                    SettingButtonActivateCheck();

                    List<ushort> addressList = new List<ushort>();
                    addressList.Add(InUnits[i].addr);
                    await UvCommand.SetFlapSwing(false, addressList);
                }
            }
        }
        /// <summary>
        /// Debounces tick changes per row. The first change starts a 500 ms DispatcherTimer, and
        /// each later change within that window restarts it, so rapid toggling yields one
        /// ChatteringTimer_Tick that sees the final state. Nothing happens while request_fixed is
        /// set.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (request_fixed == false)
            {
                // Index is list position plus one, so this gives the row's position in InUnits
                // whichever block is shown.
                int i = ((sender as CheckBox).DataContext as EasyDNInUnitclass).Index - 1;
                if (InUnits[i].ChatteringTimer == null)
                {
                    InUnits[i].ChatteringTimer = new DispatcherTimer();
                    InUnits[i].ChatteringTimer.Interval = TimeSpan.FromMilliseconds(500);
                    InUnits[i].ChatteringTimer.Tag = i;
                    InUnits[i].ChatteringTimer.Tick += new EventHandler(ChatteringTimer_Tick);
                    InUnits[i].ChatteringTimer.Start();
                }
                else
                {
                    InUnits[i].ChatteringTimer.Stop();
                    InUnits[i].ChatteringTimer.Interval = TimeSpan.FromMilliseconds(500);
                    InUnits[i].ChatteringTimer.Tag = i;
                    InUnits[i].ChatteringTimer.Start();
                    SettingButtonActivateCheck();
                }
            }
        }
        /// <summary>
        /// Enables SettingButton only when a parameter is chosen in the combo box and at least one
        /// ticked row holds a unit. Rows move between state 0 and 1 to match their tick, while
        /// states 2 and 3 from the last setting are left alone. With no combo selection, no state
        /// changes and the button is disabled.
        /// </summary>
        private void SettingButtonActivateCheck()
        {
            bool NoCheck = false;
            if (comboBox.SelectedIndex != -1)
            {
                for (int i = 0; i < InUnits.Count; i++)
                {
                    if (InUnits[i].IsCheck == true && InUnits[i].No != "")
                    {
                        if (InUnits[i].VALUESTATE == 0)
                        {
                            InUnits[i].VALUESTATE = 1;
                        }
                        NoCheck = true;
                    }
                    else
                    {
                        if (InUnits[i].VALUESTATE == 1)
                        {
                            InUnits[i].VALUESTATE = 0;
                        }
                    }
                }
            }
            SettingButton.IsEnabled = NoCheck;
        }

        private void SettingButton_Click(object sender, RoutedEventArgs e)
        {
            // Stops every pending debounce timer so no SetFlapSwing call fires during the request.
            // It then blocks new timers through request_fixed before the modal dialog opens.
            for (int i = 0; i < InUnits.Count; i++)
            {
                if (InUnits[i].ChatteringTimer != null)
                {
                    InUnits[i].ChatteringTimer.Stop();
                    InUnits[i].ChatteringTimer = null;
                }
            }
            request_fixed = true;

            EasyDnMessage Message = new EasyDnMessage();
            Message.ShowDialog();
        }

        private void ExcecuteDnCommand()
        {
        }
        /// <summary>
        /// Writes SettingValue for SelectDNcmd to each ticked unit and reads it back. Each row is
        /// marked 2 when the write succeeded and the read value equals SettingValue, 3 otherwise,
        /// and 0 when it was not ticked.
        /// </summary>
        public async void EasyDn_ValueSetting()
        {
            EasyDnInUnitData.UnselectAll();

            // Addresses are collected in row order. The lists returned by SetDnParam and
            // GetDnParam are later walked in that same order, one entry per address.
            List<ushort> addressList = new List<ushort>();
            for (int i = 0; i < InUnits.Count; i++)
            {
                if (InUnits[i].IsCheck == true && InUnits[i].No != "")
                {
                    addressList.Add(InUnits[i].addr);
                }
            }
            LordingPanel.Visibility = Visibility.Visible;

            List<bool> lst = await UvCommand.SetDnParam(SelectDNcmd, SettingValue, addressList);

            List<byte?> rtnValues = await UvCommand.GetDnParam(SelectDNcmd, addressList);

            LordingPanel.Visibility = Visibility.Collapsed;

            // A null list or any missing value counts as a communication error. The method returns
            // before any row state or MessageKind changes.
            if (rtnValues == null)
            {
                MessageBox.Show(Properties.Resources.MsgBox_ComError, Properties.Resources.MsgBox_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            foreach (byte? rtnValue in rtnValues)
            {
                if (!rtnValue.HasValue)
                {
                    MessageBox.Show(Properties.Resources.MsgBox_ComError, Properties.Resources.MsgBox_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            int okNum = 0;
            int listCountNum = 0;
            // listCountNum advances only on ticked unit rows, which keeps it aligned with the
            // address list. With three ticked units where only the second read-back differs, the
            // rows get 2, 3 and 2, and okNum ends at 2.
            for (int i = 0; i < InUnits.Count; i++)
            {
                if (InUnits[i].IsCheck == true && InUnits[i].No != "")
                {
                    if (lst[listCountNum] == true)
                    {
                        if (rtnValues[listCountNum].Value == SettingValue)
                        {
                            InUnits[i].Value = ButtonContent;
                            okNum++;
                            InUnits[i].VALUESTATE = 2;
                        }
                        else
                        {
                            InUnits[i].VALUESTATE = 3;
                        }
                    }
                    else
                    {
                        InUnits[i].VALUESTATE = 3;
                    }
                    listCountNum++;
                }
                else
                {
                    InUnits[i].VALUESTATE = 0;
                }
            }
            // In that example, okNum 2 of listCountNum 3 gives MessageKind 0. No verified unit
            // gives 2, and every unit verified gives 1.
            if (okNum == 0)
            {
                MessageKind = 2;//"すべての設定がエラーとなりました。"
            }
            else if (okNum == listCountNum)
            {
                MessageKind = 1;//"すべての設定が正しく完了しました。"
            }
            else
            {
                MessageKind = 0;//"一部エラーが発生しました。"
            }
            EasyDnMessage2 Message = new EasyDnMessage2();
            Message.ShowDialog();
            // After the result dialog closes, debounce timers may start again and the setting
            // button state is recomputed.
            request_fixed = false;
            SettingButtonActivateCheck();
        }

        /// <summary>
        /// Ends a pending request without writing, so tick changes start debounce timers again.
        /// </summary>
        public void EasyDn_CancelSetting()
        {
            request_fixed = false;
        }
        private void EasyDnInUnitData_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            f_keydown = true;
        }

        /// <summary>
        /// Toggles a row's tick when the left button is released over the row that is the grid's
        /// current item, after a press that began in the grid. f_keydown is cleared only when the
        /// grid has a current item.
        /// </summary>
        private void EasyDnInUnitData_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DataGrid grd = (DataGrid)sender;
            int fi = grd.Items.IndexOf(grd.CurrentItem);
            if (fi != -1 && f_keydown == true)
            {
                DataGrid DG = sender as DataGrid;
                Point P = e.GetPosition(DG);
                int C = 0;
                int R = 0;
                // R is the row's index among the grid's items, the same index space as fi, so the
                // comparison checks that the release landed on the current row.
                if (GetDataGridCell(DG, P, ref C, ref R))
                {
                    if (R == fi)
                    {
                        if (((EasyDNInUnitclass)grd.Items[R]).IsCheck == false)
                        {
                            ((EasyDNInUnitclass)grd.Items[R]).IsCheck = true;
                        }
                        else
                        {
                            ((EasyDNInUnitclass)grd.Items[R]).IsCheck = false;
                        }
                    }
                }
                f_keydown = false;
            }
        }

        /// <summary>
        /// Hit-tests the point and walks up the visual tree to the nearest cell or row. c gets the
        /// cell's display column, or -1 when the hit is on the row outside any cell, and r gets the
        /// row index. Returns false when nothing is hit or no row lies above the hit.
        /// </summary>
        private bool GetDataGridCell(DataGrid dataGrid, Point point, ref int c, ref int r)
        {
            var hitResult = System.Windows.Media.VisualTreeHelper.HitTest(dataGrid, point);
            if (hitResult == null) return false;
            DependencyObject obj = hitResult.VisualHit;
            while (!(obj is DataGridCell || obj is DataGridRow))
            {
                obj = System.Windows.Media.VisualTreeHelper.GetParent(obj);
                if (obj == null)
                {
                    return false;
                }
            }

            DataGridCell cell = null;
            c = -1;
            if (obj is DataGridCell)
            {
                cell = (DataGridCell)obj;
                c = cell.Column.DisplayIndex;
            }
            while (!(obj is DataGridRow))
            {
                obj = System.Windows.Media.VisualTreeHelper.GetParent(obj);
                if (obj == null)
                {
                    return false;
                }
            }
            DataGridRow row = (DataGridRow)obj;
            r = row.GetIndex();

            return true;
        }
        /// <summary>
        /// Before a sort, rebuilds the current block's 32-row collection from InUnits in list order
        /// and rebinds it, using the same shared rows as the SelectedNum setter.
        /// </summary>
        private void EasyDnInUnitData_Sorting(object sender, DataGridSortingEventArgs e)
        {
            if (InUnits.Count == 128 && 1 <= SelectedNum && SelectedNum <= 4)
            {
                var splitInUnits = new System.Collections.ObjectModel.ObservableCollection<EasyDNInUnitclass>();
                var viewCount = 32;
                if (SelectedNum == 4) viewCount = 32;
                for (int i = 0; i < viewCount; i++)
                {
                    splitInUnits.Add(new EasyDNInUnitclass());
                    splitInUnits[i] = InUnits[(SelectedNum - 1) * 32 + i];
                }
                EasyDnInUnitData.ItemsSource = splitInUnits;
            }
        }
        /// <summary>
        /// One grid row. Each notifying setter returns early on an equal value, so PropertyChanged
        /// fires only on a real change; addr and IntValue raise no notification.
        /// </summary>
        private class EasyDNInUnitclass : INotifyPropertyChanged
        {
            private bool _IsCheck;
            private int _index;
            private string _No = "";
            private string _ModelName = "";
            private string _Type = "";
            private string _Hp = "";
            private string _SerialNo = "";
            private string _Value = "";
            private int _ValueState;
            public bool IsCheck
            {
                get
                {
                    return _IsCheck;
                }
                set
                {
                    if (_IsCheck == value)
                    {
                        return;
                    }
                    _IsCheck = value;
                    NotifyProperyChanged("IsCheck");
                }
            }
            public int Index
            {
                get
                {
                    return _index;
                }
                set
                {
                    if (_index == value)
                    {
                        return;
                    }
                    _index = value;
                    NotifyProperyChanged("Index");
                }
            }
            public string No
            {
                get
                {
                    return _No;
                }
                set
                {
                    if (_No == value)
                    {
                        return;
                    }
                    _No = value;
                    NotifyProperyChanged("No");
                }
            }

            // Add for Setting Value.
            public ushort addr
            {
                get; set;
            }

            public string ModelName
            {
                get
                {
                    return _ModelName;
                }
                set
                {
                    if (_ModelName == value)
                    {
                        return;
                    }
                    _ModelName = value;
                    NotifyProperyChanged("ModelName");
                }
            }
            public string Type
            {
                get
                {
                    return _Type;
                }
                set
                {
                    if (_Type == value)
                    {
                        return;
                    }
                    _Type = value;
                    NotifyProperyChanged("Type");
                }
            }
            public string Hp
            {
                get
                {
                    return _Hp;
                }
                set
                {
                    if (_Hp == value)
                    {
                        return;
                    }
                    _Hp = value;
                    NotifyProperyChanged("Hp");
                }
            }
            public string SerialNo
            {
                get
                {
                    return _SerialNo;
                }
                set
                {
                    if (_SerialNo == value)
                    {
                        return;
                    }
                    _SerialNo = value;
                    NotifyProperyChanged("SerialNo");
                }
            }

            public string Value
            {
                get
                {
                    return _Value;
                }
                set
                {
                    if (_Value == value)
                    {
                        return;
                    }
                    _Value = value;
                    NotifyProperyChanged("Value");
                }
            }
            public int IntValue { get; set; }
            /// <summary>
            /// As assigned by this page: 0 not ticked, 1 ticked and waiting to be set, 2 set and
            /// verified, 3 setting failed.
            /// </summary>
            public int VALUESTATE
            {
                get
                {
                    return _ValueState;
                }
                set
                {
                    if (_ValueState == value)
                    {
                        return;
                    }
                    _ValueState = value;
                    NotifyProperyChanged("VALUESTATE");
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            protected void NotifyProperyChanged(string name)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(name));
                }
            }

            /// <summary>
            /// Per-row debounce timer, null when no tick change is waiting.
            /// </summary>
            public DispatcherTimer ChatteringTimer { get; set; }
        }

        /// <summary>
        /// Text that EasyDn_ValueSetting writes into Value for each verified unit.
        /// </summary>
        public string ButtonContent = "";
        private object last_sender = new object();

        /// <summary>
        /// Reloads the rows from the configuration, which clears every Value and VALUESTATE, and
        /// maps the combo index to a DN code. It then reads that parameter from every row with a
        /// nonzero address and shows the converted text. Indexes 0 to 5 map to the six codes; any
        /// other index keeps the previous SelectDNcmd.
        /// </summary>
        private async void comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            LordingPanel.Visibility = Visibility.Visible;

            // This local is the sender and hides the page's comboBox field within this method.
            ComboBox comboBox = sender as ComboBox;
            object obj = comboBox.SelectedItem;
            int contreoUnitsNum = 0;
            int cnt = 0;

            for (int i = 1; i <= 128; i++)
            {
                if (m_cmnInfo._SystemConfigPage.UnitDataSet[contreoUnitsNum].InDoorData_get(i).IsValid == true)
                {
                    InUnits[cnt].No = i.ToString();
                    InUnits[cnt].addr = (ushort)m_cmnInfo._SystemConfigPage.UnitDataSet[contreoUnitsNum].InDoorData_get(i).Addr;
                    InUnits[cnt].ModelName = m_cmnInfo._SystemConfigPage.UnitDataSet[contreoUnitsNum].InDoorData_get(i).MODELNAME;
                    InUnits[cnt].Type = m_cmnInfo._SystemConfigPage.UnitDataSet[contreoUnitsNum].InDoorData_get(i).TYPE;
                    InUnits[cnt].Hp = m_cmnInfo._SystemConfigPage.UnitDataSet[contreoUnitsNum].InDoorData_get(i).HP;
                    InUnits[cnt].SerialNo = m_cmnInfo._SystemConfigPage.UnitDataSet[contreoUnitsNum].InDoorData_get(i).SERIALNUMBER;
                    InUnits[cnt].Value = "";
                    InUnits[cnt].VALUESTATE = 0;
                    cnt++;
                }
            }
            LordingPanel.Visibility = Visibility.Visible;
            List<ushort> addrs = new List<ushort>();

            switch (comboBox.SelectedIndex)
            {
                case 0:
                    {
                        SelectDNcmd = (ushort)UvDefine.DN_CODE.FilterReset;
                        break;
                    }
                case 1:
                    {
                        SelectDNcmd = (ushort)UvDefine.DN_CODE.DirtyMode;
                        break;
                    }
                case 2:
                    {
                        SelectDNcmd = (ushort)UvDefine.DN_CODE.DetectPreset;
                        break;
                    }
                case 3:
                    {
                        SelectDNcmd = (ushort)UvDefine.DN_CODE.BlackOut;
                        break;
                    }
                case 4: //換気運転
                    {
                        SelectDNcmd = (ushort)UvDefine.DN_CODE.Ventilation;
                        break;
                    }
                case 5: //リモコン機能制限
                    {
                        SelectDNcmd = (ushort)UvDefine.DN_CODE.RemoCon;
                        break;
                    }
            }

            // Rows are chosen here by a nonzero addr rather than by No. The write-back loop below
            // uses the same test, so the two stay aligned with the returned list.
            for (int i = 0; i < InUnits.Count; i++)
            {
                if (InUnits[i].addr != 0)
                {
                    addrs.Add(InUnits[i].addr);
                }
            }

            // The process ID is stored before awaiting, so CancelButton_Click or Page_Unloaded can
            // kill this read while it runs.
            ReqPid = UvCommand.GetPID();
            List<byte?> rtnValues = await UvCommand.GetDnParam(SelectDNcmd, addrs, ReqPid);
            LordingPanel.Visibility = Visibility.Hidden;

            if (rtnValues == null)
            {
                if (ReqCancel == true)
                {
                    MessageBox.Show(Properties.Resources.MsgBox_Cancel, Properties.Resources.MsgBox_Error, MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.MsgBox_ComError, Properties.Resources.MsgBox_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                return;
            }

            // The request state is cleared only after a non-null result.
            ReqPid = null;
            ReqCancel = false;

            foreach (byte? rtnValue in rtnValues)
            {
                if (!rtnValue.HasValue)
                {
                    MessageBox.Show(Properties.Resources.MsgBox_ComError, Properties.Resources.MsgBox_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

            }

            // j indexes rtnValues in the order addrs was built, one entry per row with a nonzero
            // address. IntValue keeps the raw value and Value the display text.
            int j = 0;
            for (int i = 0; i < InUnits.Count; i++)
            {
                if (InUnits[i].addr != 0)
                {
                    InUnits[i].IntValue = rtnValues[j].Value;
                    InUnits[i].Value = GetDispValue(SelectDNcmd, InUnits[i].IntValue);
                    j++;
                }
            }
            SettingButtonActivateCheck();
        }
        /// <summary>
        /// Converts a raw parameter value to display text: the dictionary entry when the value is
        /// known, otherwise "0x" plus two lowercase hex digits, so 7 becomes "0x07". An
        /// unrecognised DNcmd returns an empty string.
        /// </summary>
        private string GetDispValue(UInt16 DNcmd, int value)
        {
            string str = "";
            switch (DNcmd)
            {
                case (ushort)UvDefine.DN_CODE.FilterReset:
                    {
                        // Filter values are checked against the range 0 to filterButtonTypes-1
                        // instead of using TryGetValue.
                        if (0 <= value && value < filterButtonTypes)
                        {
                            str = FilterButtonDic[value];
                        }
                        else
                        {
                            str = "0x" + value.ToString("x2");
                        }
                        break;
                    }
                case (ushort)UvDefine.DN_CODE.DirtyMode:
                    {
                        if (!DirtButtonDic.TryGetValue(value, out str)) str = "0x" + value.ToString("x2");
                        break;
                    }
                case (ushort)UvDefine.DN_CODE.BlackOut:
                    {
                        if (!BlackOutButtonDic.TryGetValue(value, out str)) str = "0x" + value.ToString("x2");
                        break;
                    }
                case (ushort)UvDefine.DN_CODE.Ventilation:
                    {
                        if (!VentilationButtonDic.TryGetValue(value, out str)) str = "0x" + value.ToString("x2");
                        break;
                    }
                case (ushort)UvDefine.DN_CODE.RemoCon:
                    {
                        if (!RemoConButtonDic.TryGetValue(value, out str)) str = "0x" + value.ToString("x2");
                        break;
                    }
                case (ushort)UvDefine.DN_CODE.DetectPreset:
                    {
                        // Values above 128 are read as signed bytes, so 254 becomes -2 and shows
                        // "－   2k". 128 stays 128, finds no entry and shows "0x80". The hex
                        // fallback masks back to the low byte, so 200 becomes -56 and still shows
                        // "0xc8".
                        if (value > 128) value = value - 256;
                        if (!SuctionButtonDic.TryGetValue(value, out str)) str = "0x" + (value & 0xff).ToString("x2");
                        break;
                    }
            }
            return str;
        }

        /// <summary>
        /// Kills a running combo-box read and flags it as cancelled, so the awaiting handler shows
        /// the cancel message. It then hides the loading panel and ends any pending setting
        /// request.
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            if(ReqPid != null)
            {
                UvCommand.KillProcess(ReqPid);
                ReqCancel = true;
            }
            ReqPid = null;
            LordingPanel.Visibility = Visibility.Hidden;
            request_fixed = false;
        }

        /// <summary>
        /// Clears every tick and kills a running read when the page is unloaded.
        /// </summary>
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            foreach (var item in InUnits)
            {
                if (item.IsCheck)
                    item.IsCheck = false;
            }
            if (ReqPid != null)
            {
                UvCommand.KillProcess(ReqPid);
                ReqCancel = true;
            }
        }
    }
}
