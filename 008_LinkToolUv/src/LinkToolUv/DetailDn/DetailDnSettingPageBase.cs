/*
 * Shared logic for the DN setting pages: a derived page calls InitUnits to wire its unit combo,
 * grid and setting button, then the list button reads every DN of the chosen unit into DnItems,
 * and the setting button writes only changed rows, reads them back and marks each OK or NG. DnAddr
 * ties the shown list to the unit it came from; it is cleared on a unit change and before each
 * read, so writing is possible only for a list that was actually read. A wait window covers the
 * main window during each exchange, and ReqPid lets an unload stop a read still pending.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace LinkToolUv
{
    /// <summary>
    /// 詳細 DN 設定画面（室内機 DetailDnSettingPage・室外機 DetailDnSettingPageOutDoorUnit）の共通部分です。
    /// 選んだユニットの全 DN を読み出し（UvCommand.GetDnInfo）、変更した DN を書き込んで（UvCommand.SetDnParam）読み返します。
    /// </summary>
    public class DetailDnSettingPageBase : Page
    {
        protected CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        private ComboBox UnitCombo;
        private Button Setting;
        private ObservableCollection<DetailDnItem> DnItems = new ObservableCollection<DetailDnItem>();
        /// <summary>一覧に表示している DN のユニットアドレス</summary>
        private ushort? DnAddr;
        /// <summary>
        /// Set only while GetDnInfo is awaited, so Page_Unloaded knows whether a read is in flight.
        /// </summary>
        private ulong? ReqPid;

        public DetailDnSettingPageBase()
        {
            //「室外機情報確認」リンクバーの非表示
            if (m_cmnInfo._HistoryBar != null)
            {
                m_cmnInfo._HistoryBar.Hide();
            }
            Unloaded += Page_Unloaded;
        }

        /// <summary>画面の部品と選べるユニットを設定する</summary>
        protected void InitUnits(ComboBox unitCombo, DataGrid dnGrid, Button settingButton, List<UnitItem> units)
        {
            UnitCombo = unitCombo;
            Setting = settingButton;
            UnitCombo.DisplayMemberPath = "Name";
            UnitCombo.ItemsSource = units;
            // Changing the unit drops the old list and DnAddr, so values read from one unit cannot
            // be written to another.
            UnitCombo.SelectionChanged += (sender, e) => { DnItems.Clear(); DnAddr = null; SettingButtonActivateCheck(); };
            dnGrid.ItemsSource = DnItems;
            Setting.IsEnabled = false;
        }

        private DetailDnSettingLoad ShowLoad(bool reading)
        {
            MainLinkToolUvWindow window = m_cmnInfo._MainLinkToolUvWindow;
            DetailDnSettingLoad load = new DetailDnSettingLoad(window.Top, window.Left, window.Width, window.Height, reading);
            // The window copies the main window's bounds at the time of the call; as an owned
            // window it stays above the main window.
            load.Owner = window;
            load.Show();
            return load;
        }

        /// <summary>一覧取得ボタン：選んだユニットの全 DN を読み出す</summary>
        protected async void GetListButton_Click(object sender, RoutedEventArgs e)
        {
            UnitItem unit = UnitCombo.SelectedItem as UnitItem;
            if (unit == null)
            {
                return;
            }
            DetailDnSettingLoad load = ShowLoad(true);
            // The id is kept during the await so an unload can pass it to KillProcess.
            ReqPid = UvCommand.GetPID();
            List<UvCommand.DnInfo> infos = await UvCommand.GetDnInfo(unit.Addr, ReqPid);
            ReqPid = null;
            load.Close();

            // The list is cleared whatever the result; a null result means a communication error
            // and leaves the list empty and DnAddr null.
            DnItems.Clear();
            DnAddr = null;
            if (infos == null)
            {
                MessageBox.Show(Properties.Resources.MsgBox_ComError, Properties.Resources.MsgBox_Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                foreach (UvCommand.DnInfo info in infos)
                {
                    DetailDnItem item = new DetailDnItem(info);
                    // Each row's notifications re-check the setting button, so editing a value
                    // enables or disables it.
                    item.PropertyChanged += (s, args) => SettingButtonActivateCheck();
                    DnItems.Add(item);
                }
                // The address comes from the unit that was read, not from the combo's current
                // selection.
                DnAddr = unit.Addr;
            }
            SettingButtonActivateCheck();
        }

        /// <summary>設定ボタン：変更した DN を書き込み、読み返して結果を表示する</summary>
        protected async void SettingButton_Click(object sender, RoutedEventArgs e)
        {
            List<DetailDnItem> changed = DnItems.Where(item => item.Changed).ToList();
            if (DnAddr == null || changed.Count == 0)
            {
                return;
            }
            DetailDnSettingLoad load = ShowLoad(false);
            List<ushort> dnList = changed.Select(item => item.Dn).ToList();
            // DN numbers and parameters go in the same order; success is judged only by the
            // read-back below.
            await UvCommand.SetDnParam(dnList, changed.Select(item => item.Pm).ToList(), DnAddr.Value);
            List<byte?> rd = await UvCommand.GetDnParam(dnList, DnAddr.Value);
            for (int i = 0; i < changed.Count; i++)
            {
                // Row i matches rd[i] by that order; a null list or entry marks the row NG. E.g.
                // writing 5 and reading back 5 gives OK, and 5 becomes the new baseline.
                changed[i].Written(rd == null ? null : rd[i]);
            }
            load.Close();
            SettingButtonActivateCheck();
        }

        private void SettingButtonActivateCheck()
        {
            Setting.IsEnabled = DnAddr != null && DnItems.Any(item => item.Changed);
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            if (ReqPid != null)
            {
                UvCommand.KillProcess(ReqPid);
            }
        }

        /// <summary>選べるユニット（表示名とアドレス）</summary>
        public class UnitItem
        {
            public string Name { get; set; }
            public ushort Addr { get; set; }
        }

        /// <summary>DN 1 行：値は符号付き DN なら -128～127、範囲は DN の下限～上限</summary>
        public class DetailDnItem : INotifyPropertyChanged
        {
            /// <summary>
            /// Chooses whether a parameter byte is read as signed or unsigned.
            /// </summary>
            private readonly bool Signed;
            private int ReadValue;
            private int _Value;
            private string _Result = "";

            public DetailDnItem(UvCommand.DnInfo info)
            {
                Dn = info.Dn;
                Ll = info.Ll;
                Ul = info.Ul;
                Signed = info.Signed;
                ReadValue = _Value = ToValue(info.Pm);
            }

            public ushort Dn { get; }
            /// <summary>
            /// Hex with at least two digits: DN 10 shows as 0A, DN 300 as 12C.
            /// </summary>
            public string DnText { get { return Dn.ToString("X2"); } }
            public int Ll { get; }
            public int Ul { get; }

            public int Value
            {
                get { return _Value; }
                set
                {
                    // An out-of-range value is dropped, yet Value is still notified so a bound
                    // editor re-reads and shows the kept value; e.g. with limits 0–10, entering 15
                    // leaves the old value.
                    if (Ll <= value && value <= Ul)
                    {
                        _Value = value;
                        // A newly accepted value clears the old OK or NG.
                        Result = "";
                    }
                    NotifyProperyChanged("Value");
                }
            }

            public string Result
            {
                get { return _Result; }
                set
                {
                    _Result = value;
                    NotifyProperyChanged("Result");
                }
            }

            public bool Changed { get { return _Value != ReadValue; } }

            /// <summary>書き込むパラメータ（符号付きは 2 の補数）</summary>
            public byte Pm { get { return unchecked((byte)_Value); } }

            /// <summary>読み返した値で結果を決め、書き込めなかった値は元に戻す</summary>
            public void Written(byte? pm)
            {
                // The read-back byte goes through ToValue, so a signed 255 compares as -1.
                if (pm.HasValue && ToValue(pm.Value) == _Value)
                {
                    ReadValue = _Value;
                    Result = "OK";
                }
                else
                {
                    // A failed write restores the last read value; Value is notified here because
                    // _Value is set directly.
                    _Value = ReadValue;
                    NotifyProperyChanged("Value");
                    Result = "NG";
                }
            }

            private int ToValue(byte pm)
            {
                // Signed reads treat the byte as two's complement: 255 gives -1 and 128 gives
                // -128, while Pm turns them back by keeping the low byte.
                return Signed ? (sbyte)pm : pm;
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
        }
    }
}
