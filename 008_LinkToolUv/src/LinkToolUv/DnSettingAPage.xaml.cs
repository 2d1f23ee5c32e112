/*
 * Lists the valid indoor units and edits their three address DNs. The constructor fills UnitData
 * from the system configuration. GetListButton_Click reads every unit's DNs and stores each value
 * twice, as the shown value and in ReadVal, the baseline. Button_Click changes one column through
 * a dialog, for one unit or for all checked units. SettingButton_Click writes the changed columns
 * of the checked units, reads them back, and keeps or restores each value.
 * SettingButtonActivateCheck enables Save only after a full read when a checked unit has a change.
 * Check-box toggles are debounced before a flap swing is sent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// DN 設定（アドレス）画面です。
    /// 室内機ごとに室内機アドレス・グループアドレス・集中管理アドレスの DN を読み出し、変更した値を書き込んで読み返します。
    /// </summary>
    public partial class DnSettingAPage : Page
    {
        /// <summary>対象 DN（0:室内機アドレス 1:グループアドレス 2:集中管理アドレス）</summary>
        public static int[] DNcodeList = { 0x13, 0x14, 0x03 };

        /// <summary>
        /// Shared application state that holds the main window, the history bar and the system
        /// configuration page.
        /// </summary>
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        private ObservableCollection<DN_A_InUnitclass> UnitData = new ObservableCollection<DN_A_InUnitclass>();
        private DetailDnSettingLoad Loaddialog;
        /// <summary>
        /// True while saving, so CheckBox_Checked ignores check events raised as the grid
        /// refreshes.
        /// </summary>
        private bool request_fixed;
        /// <summary>
        /// Set only after every unit was read successfully; until then Save stays disabled.
        /// </summary>
        private bool dataGet;
        /// <summary>
        /// Id of the read in progress, kept so cancel or unload can kill it; cleared when a full
        /// read ends.
        /// </summary>
        private ulong? ReqPid;
        /// <summary>
        /// Tells a user cancel apart from a communication error when a read comes back incomplete.
        /// </summary>
        private bool ReqCancel;

        public DnSettingAPage()
        {
            InitializeComponent();
            //「室外機情報確認」リンクバーの非表示
            if (m_cmnInfo._HistoryBar != null)
            {
                m_cmnInfo._HistoryBar.Hide();
            }
            LordingPanel.Visibility = Visibility.Collapsed;

            for (int i = 1; i <= UnitStatusClass.InDoorUnitMax; i++)
            {
                InDoorUnitClass unit = m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(i);
                if (unit.IsValid == true)
                {
                    // No counts only the valid units, while IndoorAddress is the unit's own
                    // number: if units 1 and 4 are valid they are listed as "001"/"1" and
                    // "002"/"4".
                    UnitData.Add(new DN_A_InUnitclass()
                    {
                        No = (UnitData.Count + 1).ToString("D3"),
                        addr = unit.Addr.Value,
                        IndoorAddress = i.ToString(),
                        ModelName = unit.MODELNAME,
                        Type = unit.TYPE,
                        Hp = unit.HP,
                        SerialNo = unit.SERIALNUMBER,
                    });
                }
            }
            DN_A_InUnitData.ItemsSource = UnitData;
        }

        /// <summary>
        /// dn情報取得ボタン：全室内機の対象 DN を読み出す
        /// </summary>
        private async void GetListButton_Click(object sender, RoutedEventArgs e)
        {
            LordingPanel.Visibility = Visibility.Visible;
            ReqCancel = false;
            // The codes keep the order of DNcodeList, so readval[i] belongs to column i.
            List<ushort> dnList = DNcodeList.Select(dn => (ushort)dn).ToList();

            foreach (DN_A_InUnitclass unitdata in UnitData)
            {
                // Each unit gets its own process id, stored so CancelButton_Click can kill this
                // exact request.
                ReqPid = UvCommand.GetPID();
                List<byte?> readval = await UvCommand.GetDnParam(dnList, unitdata.addr, ReqPid);
                // A missing reply or any missing byte ends the whole read; units read before keep
                // their new values, and dataGet is not set.
                if (readval == null || readval.Any(b => !b.HasValue))
                {
                    LordingPanel.Visibility = Visibility.Collapsed;
                    MessageBox.Show(
                        ReqCancel ? Properties.Resources.MsgBox_Cancel : Properties.Resources.MsgBox_ComError,
                        Properties.Resources.MsgBox_Error,
                        MessageBoxButton.OK,
                        ReqCancel ? MessageBoxImage.Information : MessageBoxImage.Error);
                    return;
                }
                for (int i = 0; i < dnList.Count; i++)
                {
                    // Setting the baseline and the shown value together means Changed is false for
                    // every column right after a read.
                    unitdata.ReadVal[i] = readval[i].Value;
                    unitdata[i] = readval[i].Value;
                }
            }
            // Cleared so a later cancel does not kill a process that has already finished.
            ReqPid = null;
            LordingPanel.Visibility = Visibility.Collapsed;
            dataGet = true;
            SettingButtonActivateCheck();
        }

        /// <summary>
        /// dn情報保存ボタン：チェックした室内機の変更した DN を書き込み、読み返して結果を表示する
        /// </summary>
        private async void SettingButton_Click(object sender, RoutedEventArgs e)
        {
            MainLinkToolUvWindow window = m_cmnInfo._MainLinkToolUvWindow;
            // The wait dialog is placed from the main window's position and size.
            Loaddialog = new DetailDnSettingLoad(window.Top, window.Left, window.Width, window.Height, false);
            Loaddialog.Owner = window;
            Loaddialog.Show();

            // Pending debounce timers are stopped so no flap-swing command fires during the save.
            foreach (DN_A_InUnitclass unitdata in UnitData)
            {
                if (unitdata.ChatteringTimer != null)
                {
                    unitdata.ChatteringTimer.Stop();
                    unitdata.ChatteringTimer = null;
                }
            }

            // Raised before the loop and lowered only after the dialog closes, which covers every
            // check event raised by the save.
            request_fixed = true;
            foreach (DN_A_InUnitclass unitdata in UnitData)
            {
                // Columns whose value differs from the baseline; if only the group address was
                // edited, cols is {1} and the DN sent is 0x14.
                List<int> cols = Enumerable.Range(0, DNcodeList.Length).Where(unitdata.Changed).ToList();
                // Units that are unchecked or unchanged are left alone and keep their previous
                // Result.
                if (!unitdata.IsCheck || cols.Count == 0)
                {
                    continue;
                }
                List<ushort> dnList = cols.Select(i => (ushort)DNcodeList[i]).ToList();
                List<byte> pmList = cols.Select(i => (byte)unitdata[i].Value).ToList();

                // 「保存」を実行する
                await UvCommand.SetDnParam(dnList, pmList, unitdata.addr);

                // 変更後の値を読み出し、書き込めなかった値は元に戻す
                List<byte?> rd = await UvCommand.GetDnParam(dnList, unitdata.addr);
                // The read-back reply is indexed by position in cols, not by column: with cols {0,
                // 2}, rd[0] answers DN 0x13 and rd[1] answers DN 0x03.
                bool ok = true;
                for (int j = 0; j < cols.Count; j++)
                {
                    int i = cols[j];
                    // A null reply or a value different from the one written counts as a failure
                    // for that column.
                    if (rd != null && rd[j] == unitdata[i])
                    {
                        // After a successful write the new value becomes the baseline, so the
                        // column is no longer marked as changed.
                        unitdata.ReadVal[i] = unitdata[i].Value;
                    }
                    else
                    {
                        // On failure the shown value goes back to the last value read from the
                        // unit, and the unit shows NG.
                        unitdata[i] = unitdata.ReadVal[i];
                        ok = false;
                    }
                }
                unitdata.Result = ok ? "OK" : "NG";
            }
            Loaddialog.Close();
            request_fixed = false;
            // Clears the grid selection once all results are shown.
            DN_A_InUnitData.UnselectAll();
            SettingButtonActivateCheck();
        }

        /// <summary>設定グリッドボタン押下：値の入力ダイアログを開く</summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            DN_A_InUnitclass item = (DN_A_InUnitclass)button.DataContext;
            // The button's Tag holds its column index, 0 to 2 in the order of DNcodeList.
            int col = int.Parse((string)button.Tag);
            // A column that has never been read has no value to edit.
            if (item[col] == null)
            {
                return;
            }
            // Results of the last save are cleared as soon as a new edit starts.
            foreach (DN_A_InUnitclass unitdata in UnitData)
            {
                unitdata.Result = "";
            }

            DnSettingAPageClick click_dialog = new DnSettingAPageClick(DNcodeList[col], item[col].Value);
            click_dialog.Owner = Window.GetWindow(this);
            click_dialog.ShowDialog();
            // A null result means the dialog was closed without a new value.
            if (click_dialog.after == null)
            {
                return;
            }

            CheckBox[] columnCheck = { DNA_CODE_Check_1, DNA_CODE_Check_2, DNA_CODE_Check_3 };
            // The bulk change applies only when that column's header box is ticked and at least
            // one unit is checked; the clicked unit is changed even if it is unchecked.
            if (columnCheck[col].IsChecked == true && UnitData.Any(u => u.IsCheck))
            {
                //全て一括変更
                foreach (DN_A_InUnitclass unitdata in UnitData)
                {
                    if (unitdata.IsCheck || unitdata == item)
                    {
                        unitdata[col] = click_dialog.after;
                    }
                }
            }
            else
            {
                //単一変更
                item[col] = click_dialog.after;
            }
            SettingButtonActivateCheck();
        }

        /// <summary>
        /// Saveボタン活性チェック
        /// </summary>
        private void SettingButtonActivateCheck()
        {
            // Before the first full read Save stays disabled; after it, one checked unit with any
            // changed column enables Save.
            SettingButton.IsEnabled = dataGet
                && UnitData.Any(u => u.IsCheck && Enumerable.Range(0, DNcodeList.Length).Any(u.Changed));
        }

        //「すべて」を選択した場合
        private void AllCheck_Changed(object sender, RoutedEventArgs e)
        {
            foreach (DN_A_InUnitclass unitdata in UnitData)
            {
                // Every unit takes the state of the "all" box, which also triggers each row's own
                // check handling.
                unitdata.IsCheck = AllCheck.IsChecked == true;
            }
            DN_A_InUnitData.SelectedIndex = -1;
        }

        /// <summary>
        /// ユニットチェックチェンジ：500ms 操作が止んだらフラップ揺動を指示する
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // 保存中は一覧変更から呼ばれるため処理しない
            if (request_fixed)
            {
                return;
            }
            DN_A_InUnitclass unitdata = (DN_A_InUnitclass)((CheckBox)sender).DataContext;
            // Each unit creates its timer on first use; the Tag lets the tick handler find the
            // unit.
            if (unitdata.ChatteringTimer == null)
            {
                unitdata.ChatteringTimer = new DispatcherTimer();
                unitdata.ChatteringTimer.Interval = TimeSpan.FromMilliseconds(500);
                unitdata.ChatteringTimer.Tag = unitdata;
                unitdata.ChatteringTimer.Tick += new EventHandler(ChatteringTimer_Tick);
            }
            // Restarting the timer on every toggle means quick repeated toggles give one tick, 500
            // ms after the last one.
            unitdata.ChatteringTimer.Stop();
            unitdata.ChatteringTimer.Start();
        }

        private async void ChatteringTimer_Tick(object sender, EventArgs e)
        {
            DN_A_InUnitclass unitdata = (DN_A_InUnitclass)((DispatcherTimer)sender).Tag;
            // The timer is dropped so the next toggle creates a new one and its handler is
            // attached only once.
            unitdata.ChatteringTimer.Stop();
            unitdata.ChatteringTimer = null;
            SettingButtonActivateCheck();
            // チェックした室内機のフラップを揺動させて設置場所を知らせる
            await UvCommand.SetFlapSwing(unitdata.IsCheck, new List<ushort> { unitdata.addr });
        }

        /// <summary>
        /// データ読込中止ボタンが押された時の動作
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Kills the read in progress; the read loop then shows the cancel message if its reply
            // is incomplete.
            if (ReqPid != null)
            {
                UvCommand.KillProcess(ReqPid);
                ReqCancel = true;
            }
            ReqPid = null;
            LordingPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// ページ遷移時にユニットの選択を解除する
        /// </summary>
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            // Leaving the page unchecks every unit and stops any read that is still running.
            foreach (DN_A_InUnitclass unitdata in UnitData)
            {
                unitdata.IsCheck = false;
            }
            if (ReqPid != null)
            {
                UvCommand.KillProcess(ReqPid);
                ReqCancel = true;
            }
        }

        /// <summary>
        /// 対象ユニット情報Class（DN の値は列番号 = DNcodeList の添字で持つ）
        /// </summary>
        private class DN_A_InUnitclass : INotifyPropertyChanged
        {
            private bool _IsCheck = false;
            public bool IsCheck
            {
                get { return _IsCheck; }
                set
                {
                    _IsCheck = value;
                    NotifyProperyChanged("IsCheck");
                }
            }
            public ushort addr { get; set; }
            public string No { get; set; }
            public string IndoorAddress { get; set; }
            public string ModelName { get; set; }
            public string Type { get; set; }
            public string Hp { get; set; }
            public string SerialNo { get; set; }

            private string _Result = "";
            public string Result
            {
                get { return _Result; }
                set
                {
                    _Result = value;
                    NotifyProperyChanged("Result");
                }
            }

            /// <summary>
            /// One slot per DNcodeList entry; null until the unit has been read.
            /// </summary>
            private int?[] DNCode = new int?[3];
            public int? this[int i]
            {
                get { return DNCode[i]; }
                set
                {
                    DNCode[i] = value;
                    // "Item[]" is the property name WPF watches for indexer bindings, so every
                    // bound DN cell refreshes.
                    NotifyProperyChanged("Item[]");
                }
            }
            //前回取得時からの変更判定用
            public int[] ReadVal = new int[3];
            public bool Changed(int i)
            {
                // A read value of 5 edited to 7 counts as changed; a column never read (null)
                // never does.
                return DNCode[i] != null && DNCode[i] != ReadVal[i];
            }

            public DispatcherTimer ChatteringTimer { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void NotifyProperyChanged(string name)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(name));
                }
            }
        }
    }
}
