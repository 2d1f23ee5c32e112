/*
 * Lists every valid indoor unit from the shared system configuration. Over UvCommand it reads ten
 * DN parameters (384 to 393) from each unit, lets the user edit them cell by cell or in bulk, then
 * writes the changed values of checked units and reads them back to verify. The grid rows are
 * DN_D_InUnitclass objects, and their DNCode setters compare each edited value with the last read
 * ReadVal value to raise the matching Change flag, which drives both the Save button state and the
 * list of DNs to write. A full read must come first: the dataGet flag it sets is needed before
 * Save can be enabled. Checking a unit starts a 500 ms debounce timer whose tick sends a flap
 * swing request for that unit, and request_fixed suppresses this while a save runs. A second small
 * grid shows two name/number pairs taken from resource strings and kept current through bound text
 * boxes.
 */
using Communication;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using ServiceTool.WebActivation;
using ScriptProcess;

namespace LinkToolUv
{
    /// <summary>
    /// DnSettingDPage.xaml の相互作用ロジック
    /// </summary>
    public partial class DnSettingDPage : Page
    {

        /// <summary>
        /// Shared singleton that supplies the history bar, the system configuration holding the
        /// indoor unit list, and the main window used to place the save progress dialog.
        /// </summary>
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        /// <summary>
        /// Text boxes bound one-way to resource strings in the fixed order UI07_0404, UI07_0406,
        /// UI07_0407, UI07_0409; the first half holds names and the second half the numbers paired
        /// with them by index, so the order of the Add calls in the constructor defines the
        /// pairing.
        /// </summary>
        private List<TextBox> ChangeText070404_09 = new List<TextBox>();

        /// <summary>
        /// Rows of the notice code grid; TextChanged refreshes them in place whenever a bound
        /// resource string changes, so the row objects themselves are never replaced.
        /// </summary>
        private ObservableCollection<DN_D_NoticeCodeClass> DN_D_NoticeCodeItem
            = new ObservableCollection<DN_D_NoticeCodeClass>();

        /// <summary>
        /// One row per valid indoor unit, filled once in the constructor; its order defines the
        /// Index values that CheckBox_Checked and the timer tick use to find a row.
        /// </summary>
        private ObservableCollection<DN_D_InUnitclass> UnitData
            = new ObservableCollection<DN_D_InUnitclass>();

        /// <summary>
        /// Modeless progress dialog shown over the main window while a save runs and closed on both
        /// the error exit and the normal exit of SettingButton_Click.
        /// </summary>
        DetailDnSettingLoad Loaddialog;
        /// <summary>
        /// True while SettingButton_Click writes and verifies; CheckBox_Checked returns at once
        /// while it is set, so checkbox changes during a save start no flap timers.
        /// </summary>
        bool request_fixed;
        /// <summary>
        /// Set only after a read has finished for every unit; until then SettingButtonActivateCheck
        /// keeps Save disabled.
        /// </summary>
        bool dataGet;
        /// <summary>
        /// Process id of the read request being awaited, handed to UvCommand.KillProcess by the
        /// cancel button and when the page unloads.
        /// </summary>
        ulong? ReqPid;
        /// <summary>
        /// Set when a read is killed so the null result that follows is reported as a cancel rather
        /// than as a communication error.
        /// </summary>
        bool ReqCancel;

        /// <summary>
        /// 初期化
        /// </summary>
        public DnSettingDPage()
        {
            InitializeComponent();
            //「室外機情報確認」リンクバーの非表示
            if ((this.m_cmnInfo._HistoryBar != null))
            {
                this.m_cmnInfo._HistoryBar.Hide();
            }
            // The loading overlay starts hidden; GetListButton_Click shows it and the cancel
            // button or a completed read hides it.
            LordingPanel.Visibility = Visibility.Collapsed;

            //テキスト項目
            //リソースサービスから通知表記用のストリングを取って表示させる。
            #region テキストセット
            Binding content_07_0404 = new Binding();
            // Source is the shared ResourceService instance, so the text follows the current
            // resource set; these text boxes are not added to any panel here and serve only to
            // receive change notifications.
            content_07_0404.Source = ResourceService.Current;
            content_07_0404.Mode = BindingMode.OneWay;
            // The path selects one resource string by key; the four bindings differ only in this
            // key.
            content_07_0404.Path = new System.Windows.PropertyPath("Resources.UI07_0404");
            ChangeText070404_09.Add(new TextBox());
            // The binding is set before TextChanged is attached, so the initial value does not run
            // the handler; the loop below copies the initial texts instead.
            ChangeText070404_09[ChangeText070404_09.Count - 1].SetBinding(TextBox.TextProperty, content_07_0404); ;
            ChangeText070404_09[ChangeText070404_09.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);

            Binding content_07_0406 = new Binding();
            content_07_0406.Source = ResourceService.Current;
            content_07_0406.Mode = BindingMode.OneWay;
            content_07_0406.Path = new System.Windows.PropertyPath("Resources.UI07_0406");
            ChangeText070404_09.Add(new TextBox());
            ChangeText070404_09[ChangeText070404_09.Count - 1].SetBinding(TextBox.TextProperty, content_07_0406); ;
            ChangeText070404_09[ChangeText070404_09.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);

            Binding content_07_0407 = new Binding();
            content_07_0407.Source = ResourceService.Current;
            content_07_0407.Mode = BindingMode.OneWay;
            content_07_0407.Path = new System.Windows.PropertyPath("Resources.UI07_0407");
            ChangeText070404_09.Add(new TextBox());
            ChangeText070404_09[ChangeText070404_09.Count - 1].SetBinding(TextBox.TextProperty, content_07_0407); ;
            ChangeText070404_09[ChangeText070404_09.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);


            Binding content_07_0409 = new Binding();
            content_07_0409.Source = ResourceService.Current;
            content_07_0409.Mode = BindingMode.OneWay;
            content_07_0409.Path = new System.Windows.PropertyPath("Resources.UI07_0409");
            ChangeText070404_09.Add(new TextBox());
            ChangeText070404_09[ChangeText070404_09.Count - 1].SetBinding(TextBox.TextProperty, content_07_0409); ;
            ChangeText070404_09[ChangeText070404_09.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);

            // j is the number of text boxes and rows are built only when it is even. With four
            // boxes i runs 0 and 1, pairing box 0 with box 2 and box 1 with box 3, which gives
            // rows (UI07_0404, UI07_0407) and (UI07_0406, UI07_0409); an odd count adds no rows.
            for (int j = ChangeText070404_09.Count, i = 0;
                i < j / 2 && j % 2 == 0; i++)
            {
                DN_D_NoticeCodeItem.Add(new DN_D_NoticeCodeClass
                {
                    Name = ChangeText070404_09[i].Text,
                    No = ChangeText070404_09[i + (j / 2)].Text
                });
            }
            // The notice grid receives the collection through DataContext, not ItemsSource.
            DN_D_NoticeCodeGrid.DataContext = DN_D_NoticeCodeItem;
            #endregion テキストセット



            // Unit numbers 1 through 128 are probed in the first entry of UnitDataSet, and only
            // units reporting IsValid become rows.
            for (int i = 1; i <= 128; i++)
            {
                if (m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(i).IsValid == true)
                {
                    // No and Index come from the row count before the add, so rows are numbered
                    // densely from 1 regardless of gaps. Example: if only units 3 and 7 are valid,
                    // they get No "001", Index 1, IndoorAddress "3" and No "002", Index 2,
                    // IndoorAddress "7"; addr takes Addr.Value, so a valid unit must have an
                    // address.
                    UnitData.Add(new DN_D_InUnitclass()
                    {
                        No = (UnitData.Count + 1).ToString("D3"),
                        Index = (UnitData.Count + 1),
                        IsCheck = false,
                        addr = m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(i).Addr.Value,
                        IndoorAddress = i.ToString(),
                        ModelName = m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(i).MODELNAME,
                        Type = m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(i).TYPE,
                        Hp = m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(i).HP,
                        SerialNo = m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(i).SERIALNUMBER,
                    });
                }
            }

            DN_D_InUnitData.ItemsSource = UnitData;
        }

        /// <summary>
        /// As async void this returns to the caller at the first await, so the timer tick does not
        /// wait for the flap swing command, and an exception from SetFlapSwing is raised on the
        /// dispatcher rather than returned to the caller.
        /// </summary>
        private async void FlapMoveReq(bool sw, List<ushort> addrList)
        {
            await UvCommand.SetFlapSwing(sw, addrList);    // フラップ揺動指示をする
        }


        //「すべて」を選択した場合
        private void all_checkbox_change(bool check)
        {
            // Setting IsCheck raises PropertyChanged for each row, so bound checkboxes follow the
            // "all" box.
            for (int i = 0; i < UnitData.Count; i++)
            {
                UnitData[i].IsCheck = check;
            } ///for (int i = 0; i < UnitData.Count; i++)

            // Clears the grid's row selection after the bulk change so no row stays highlighted.
            DN_D_InUnitData.SelectedIndex = -1;

        } ///private void all_checkbox_change(bool check)

        /// <summary>
        /// 通知表記対象dn情報グリッド表示イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DN_D_NoticeCodeGrid_Loaded(object sender, RoutedEventArgs e)
        {

        } ///private void DN_D_NoticeCodeGrid_Loaded(object sender, RoutedEventArgs e)

        /// <summary>
        /// 対象アドレスグリッド表示イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DN_D_InUnitData_Loaded(object sender, RoutedEventArgs e)
        {

        } ///private void DN_D_InUnitData_Loaded(object sender, RoutedEventArgs e)

        /*************
         イベント
        *************/

        /// <summary>
        /// 通知表記対象DN情報テキスト変更通知受取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            // A change in any one of the four boxes refreshes every row. count is the number of
            // rows, so box i supplies the name and box i + count the number, the same pairing the
            // constructor used.
            var count = DN_D_NoticeCodeItem.Count;

            for (int i = 0; i < count; i++)
            {
                DN_D_NoticeCodeItem[i].Name = ChangeText070404_09[i].Text;
                DN_D_NoticeCodeItem[i].No = ChangeText070404_09[i + count].Text;
            } ///for (int i = 0; i < count;i++)

        } ///private void TextChanged(object sender, TextChangedEventArgs e)


        /*************************************************
        対象アドレス「すべて」選択ボックスチェック時イベント
        *************************************************/
        private void AllCheck_Checked(object sender, RoutedEventArgs e)
        {
            all_checkbox_change(true);
        }///private void AllCheck_Checked(object sender, RoutedEventArgs e)

        /*************************************************
        対象アドレス「すべて」選択ボックスチェック解除時イベント
        *************************************************/
        private void AllCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            all_checkbox_change(false);
        }///private void AllCheck_Unchecked(object sender, RoutedEventArgs e)


        /// <summary>
        /// dn情報取得ボタンがクリックされた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void GetListButton_Click(object sender, RoutedEventArgs e)
        {
            // The overlay stays visible while units are read one after another; its cancel button
            // calls CancelButton_Click.
            LordingPanel.Visibility = Visibility.Visible;
            // Cleared before the loop so a cancel left from an earlier read does not turn a later
            // failure into a cancel message.
            ReqCancel = false;

            //入力パラメータ
            List<ushort> DnList = new List<ushort>();

            // The ten DN numbers 384 through 393 are requested in this order, so readval index 0
            // belongs to DNCode001 and index 9 to DNCode010.
            for (int i = 384; i <= 393; i++)
                DnList.Add((ushort)i);

            //ユニット対象
            foreach (DN_D_InUnitclass unitdata in UnitData)
            {
                // dn情報 read
                ReqPid = UvCommand.GetPID();
                // Every unit is read, checked or not. A new process id is stored in ReqPid before
                // each call so a cancel kills the request being awaited; a null result counts as a
                // cancel when ReqCancel is set and as a communication failure otherwise.
                List<byte?> readval = await UvCommand.GetDnParam(DnList, unitdata.addr, ReqPid);
                if (readval == null)
                {
                    if (ReqCancel)
                    {
                        MessageBox.Show(
                            LinkToolUv.Properties.Resources.MsgBox_Cancel,
                            LinkToolUv.Properties.Resources.MsgBox_Error,
                            MessageBoxButton.OK,
                            MessageBoxImage.Information);
                    }
                    else
                    {
                        MessageBox.Show(
                            LinkToolUv.Properties.Resources.MsgBox_ComError,
                            LinkToolUv.Properties.Resources.MsgBox_Error,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                    }
                    // Returning here stops at the first failing unit; rows already read keep their
                    // new values and dataGet is left as it was.
                    return;
                }
                // A single missing byte anywhere in the reply aborts the whole read with a
                // communication error.
                foreach (byte? b in readval)
                {
                    if (!b.HasValue)
                    {
                        MessageBox.Show(
                            LinkToolUv.Properties.Resources.MsgBox_ComError,
                            LinkToolUv.Properties.Resources.MsgBox_Error,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                        return;
                    }
                }

                // The chained assignment stores ReadVal001 first and then DNCode001, whose setter
                // compares with the new ReadVal001 and so clears Change001; with the order
                // reversed the comparison would use the stale read value and could leave a pending
                // change after a fresh read.
                unitdata.DNCode001 = unitdata.ReadVal001 = readval[0].Value;
                unitdata.DNCode002 = unitdata.ReadVal002 = readval[1].Value;
                unitdata.DNCode003 = unitdata.ReadVal003 = readval[2].Value;
                unitdata.DNCode004 = unitdata.ReadVal004 = readval[3].Value;
                unitdata.DNCode005 = unitdata.ReadVal005 = readval[4].Value;
                unitdata.DNCode006 = unitdata.ReadVal006 = readval[5].Value;
                unitdata.DNCode007 = unitdata.ReadVal007 = readval[6].Value;
                unitdata.DNCode008 = unitdata.ReadVal008 = readval[7].Value;
                unitdata.DNCode009 = unitdata.ReadVal009 = readval[8].Value;
                unitdata.DNCode010 = unitdata.ReadVal010 = readval[9].Value;

            }

            // Only a read that finished for every unit hides the overlay and sets dataGet, which
            // lets later calls of SettingButtonActivateCheck enable Save.
            LordingPanel.Visibility = Visibility.Collapsed;
            dataGet = true;
        }

        /// <summary>
        /// dn情報保存ボタンがクリックされた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void SettingButton_Click(object sender, RoutedEventArgs e)
        {
            // Reused for each unit and cleared at the start of each pass: dnList holds the DN
            // numbers to write and pmList holds their values at the same positions.
            List<ushort> dnList = new List<ushort>();
            List<byte> pmList = new List<byte>();

            MainLinkToolUvWindow window = m_cmnInfo._MainLinkToolUvWindow;
            // The dialog receives the main window's position and size; Show returns at once, so
            // this handler continues and awaits the commands while the dialog is visible.
            Loaddialog = new DetailDnSettingLoad(window.Top, window.Left, window.Width, window.Height, false);
            Loaddialog.Owner = window;
            Loaddialog.Show();

            // Stops and drops every pending checkbox debounce timer, so no flap request or Save
            // button update from a tick runs in the middle of the write.
            for (int i = 0; i < UnitData.Count; i++)
            {
                if (UnitData[i].ChatteringTimer != null)
                {
                    UnitData[i].ChatteringTimer.Stop();
                    UnitData[i].ChatteringTimer = null;
                }
            }

            // Set before the loop so CheckBox_Checked ignores checkbox changes during the save; it
            // is cleared again on both exits.
            request_fixed = true;
            foreach (DN_D_InUnitclass unitdata in UnitData)
            {
                dnList.Clear();
                pmList.Clear();
                // Only checked units are written; an unchecked unit keeps its pending changes and
                // Change flags untouched.
                if (unitdata.IsCheck)
                {
                    // Each changed DN is appended in ascending order from 384 to 393, with its
                    // value cast to byte, and the verification loop below depends on that order.
                    // Example: with Change002 and Change005 set, dnList is [385, 388] and pmList
                    // holds DNCode002 and DNCode005.
                    if (unitdata.Change001)
                    {
                        dnList.Add(384);
                        pmList.Add((byte)unitdata.DNCode001.Value);
                    }
                    if (unitdata.Change002)
                    {
                        dnList.Add(385);
                        pmList.Add((byte)unitdata.DNCode002.Value);
                    }
                    if (unitdata.Change003)
                    {
                        dnList.Add(386);
                        pmList.Add((byte)unitdata.DNCode003.Value);
                    }
                    if (unitdata.Change004)
                    {
                        dnList.Add(387);
                        pmList.Add((byte)unitdata.DNCode004.Value);
                    }
                    if (unitdata.Change005)
                    {
                        dnList.Add(388);
                        pmList.Add((byte)unitdata.DNCode005.Value);
                    }
                    if (unitdata.Change006)
                    {
                        dnList.Add(389);
                        pmList.Add((byte)unitdata.DNCode006.Value);
                    }
                    if (unitdata.Change007)
                    {
                        dnList.Add(390);
                        pmList.Add((byte)unitdata.DNCode007.Value);
                    }
                    if (unitdata.Change008)
                    {
                        dnList.Add(391);
                        pmList.Add((byte)unitdata.DNCode008.Value);
                    }
                    if (unitdata.Change009)
                    {
                        dnList.Add(392);
                        pmList.Add((byte)unitdata.DNCode009.Value);
                    }
                    if (unitdata.Change010)
                    {
                        dnList.Add(393);
                        pmList.Add((byte)unitdata.DNCode010.Value);
                    }

                    // 「保存」を実行する
                    await UvCommand.SetDnParam(dnList, pmList, unitdata.addr);

                    // 変更後の値を読み出す
                    List<byte?> rd = await UvCommand.GetDnParam(dnList, unitdata.addr);
                    // The written DNs are read back without a process id. A null reply, a reply
                    // shorter than dnList or any missing byte closes the dialog, clears
                    // request_fixed and stops the whole save; units already processed keep their
                    // results. A checked unit with no changes still sends both calls with empty
                    // lists.
                    if (rd == null || rd.Count < dnList.Count || rd.Any(b => !b.HasValue))
                    {
                        Loaddialog.Close();
                        request_fixed = false;
                        MessageBox.Show(
                            LinkToolUv.Properties.Resources.MsgBox_ComError,
                            LinkToolUv.Properties.Resources.MsgBox_Error,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                        return;
                    }
                    // Matches readback positions to DNs without a lookup table: each pass settles
                    // the lowest DN whose Change flag is still set and clears that flag, so pass i
                    // reaches the i-th entry of dnList. Example: for dnList [385, 388], pass 0
                    // checks Change002 against rd[0], then pass 1 skips to Change005 and checks it
                    // against rd[1].
                    for (int i = 0; i < dnList.Count; i++)
                    {
                        if (unitdata.Change001)
                        {
                            // On a match the written value becomes the new ReadVal001 and
                            // Status001 becomes 2; since ReadVal001 is a plain field and the
                            // DNCode001 setter is not called, Change001 must be cleared explicitly
                            // below.
                            if (unitdata.DNCode001 == rd[i].Value)
                            {
                                unitdata.ReadVal001 = unitdata.DNCode001.Value;
                                unitdata.Status001 = 2;
                            }
                            else
                            {
                                // On a mismatch the cell reverts to the last read value, which
                                // already clears Change001 through the setter, and Status001
                                // becomes 3 to mark the value that did not take effect.
                                unitdata.DNCode001 = unitdata.ReadVal001;
                                unitdata.Status001 = 3;
                            }
                            unitdata.Change001 = false;
                        }
                        else if (unitdata.Change002)
                        {
                            // DN 385 through 393 follow the same steps; the else-if chain makes
                            // sure only one DN is settled in each pass.
                            if (unitdata.DNCode002 == rd[i].Value)
                            {
                                unitdata.ReadVal002 = unitdata.DNCode002.Value;
                                unitdata.Status002 = 2;
                            }
                            else
                            {
                                unitdata.DNCode002 = unitdata.ReadVal002;
                                unitdata.Status002 = 3;
                            }
                            unitdata.Change002 = false;
                        }
                        else if (unitdata.Change003)
                        {
                            if (unitdata.DNCode003 == rd[i].Value)
                            {
                                unitdata.ReadVal003 = unitdata.DNCode003.Value;
                                unitdata.Status003 = 2;
                            }
                            else
                            {
                                unitdata.DNCode003 = unitdata.ReadVal003;
                                unitdata.Status003 = 3;
                            }
                            unitdata.Change003 = false;
                        }
                        else if (unitdata.Change004)
                        {
                            if (unitdata.DNCode004 == rd[i].Value)
                            {
                                unitdata.ReadVal004 = unitdata.DNCode004.Value;
                                unitdata.Status004 = 2;
                            }
                            else
                            {
                                unitdata.DNCode004 = unitdata.ReadVal004;
                                unitdata.Status004 = 3;
                            }
                            unitdata.Change004 = false;
                        }
                        else if (unitdata.Change005)
                        {
                            if (unitdata.DNCode005 == rd[i].Value)
                            {
                                unitdata.ReadVal005 = unitdata.DNCode005.Value;
                                unitdata.Status005 = 2;
                            }
                            else
                            {
                                unitdata.DNCode005 = unitdata.ReadVal005;
                                unitdata.Status005 = 3;
                            }
                            unitdata.Change005 = false;
                        }
                        else if (unitdata.Change006)
                        {
                            if (unitdata.DNCode006 == rd[i].Value)
                            {
                                unitdata.ReadVal006 = unitdata.DNCode006.Value;
                                unitdata.Status006 = 2;
                            }
                            else
                            {
                                unitdata.DNCode006 = unitdata.ReadVal006;
                                unitdata.Status006 = 3;
                            }
                            unitdata.Change006 = false;
                        }
                        else if (unitdata.Change007)
                        {
                            if (unitdata.DNCode007 == rd[i].Value)
                            {
                                unitdata.ReadVal007 = unitdata.DNCode007.Value;
                                unitdata.Status007 = 2;
                            }
                            else
                            {
                                unitdata.DNCode007 = unitdata.ReadVal007;
                                unitdata.Status007 = 3;
                            }
                            unitdata.Change007 = false;
                        }
                        else if (unitdata.Change008)
                        {
                            if (unitdata.DNCode008 == rd[i].Value)
                            {
                                unitdata.ReadVal008 = unitdata.DNCode008.Value;
                                unitdata.Status008 = 2;
                            }
                            else
                            {
                                unitdata.DNCode008 = unitdata.ReadVal008;
                                unitdata.Status008 = 3;
                            }
                            unitdata.Change008 = false;
                        }
                        else if (unitdata.Change009)
                        {
                            if (unitdata.DNCode009 == rd[i].Value)
                            {
                                unitdata.ReadVal009 = unitdata.DNCode009.Value;
                                unitdata.Status009 = 2;
                            }
                            else
                            {
                                unitdata.DNCode009 = unitdata.ReadVal009;
                                unitdata.Status009 = 3;
                            }
                            unitdata.Change009 = false;
                        }
                        else if (unitdata.Change010)
                        {
                            if (unitdata.DNCode010 == rd[i].Value)
                            {
                                unitdata.ReadVal010 = unitdata.DNCode010.Value;
                                unitdata.Status010 = 2;
                            }
                            else
                            {
                                unitdata.DNCode010 = unitdata.ReadVal010;
                                unitdata.Status010 = 3;
                            }
                            unitdata.Change010 = false;
                        }
                    }
                }
            }
            // Normal exit: closes the progress dialog, lets checkbox changes start flap timers
            // again and clears the grid's row selection.
            Loaddialog.Close();
            request_fixed = false;
            DN_D_InUnitData.UnselectAll();
        }


        /// <summary>
        /// Saveボタン活性チェック
        /// </summary>
        private void SettingButtonActivateCheck()
        {
            // Save is enabled only after a full read and only when at least one checked row with a
            // non-empty No has a pending change on any of its ten DNs. Example: dataGet true and
            // row 2 checked with Change004 set gives true; the same change on an unchecked row
            // gives false.
            bool check = false;
            if (dataGet)
            {
                for (int i = 0; i < UnitData.Count; i++)
                {
                    //選択
                    if (UnitData[i].IsCheck == true && UnitData[i].No != "")
                    {
                        if (UnitData[i].Change001
                            || UnitData[i].Change002
                            || UnitData[i].Change003
                            || UnitData[i].Change004
                            || UnitData[i].Change005
                            || UnitData[i].Change006
                            || UnitData[i].Change007
                            || UnitData[i].Change008
                            || UnitData[i].Change009
                            || UnitData[i].Change010)
                        {
                            check = true;
                        }
                    }
                }
            }
            // Without a prior read check stays false, so Save is disabled regardless of row state.
            SettingButton.IsEnabled = check;
        }
        private void ChatteringTimer_Tick(object sender, EventArgs e)
        {
            // Tag holds the zero-based row index stored by CheckBox_Checked; the timer is stopped
            // and discarded so each burst of checkbox changes produces only one tick.
            int i = (int)((DispatcherTimer)sender).Tag;
            UnitData[i].ChatteringTimer.Stop();
            UnitData[i].ChatteringTimer = null;
            if (UnitData[i].No != "")
            {
                // The swing is switched on only for a checked unit with a non-empty Type,
                // otherwise switched off, for this row's single address. IsCheck is read at tick
                // time, so the request reflects the state 500 ms after the last change: checking,
                // unchecking and checking again within that window sends one "on" request.
                if (UnitData[i].IsCheck
                    && UnitData[i].Type != null && UnitData[i].Type != "")
                {
                    List<ushort> list = new List<ushort>();
                    list.Add(UnitData[i].addr);
                    FlapMoveReq(true, list);
                }
                else
                {
                    List<ushort> list = new List<ushort>();
                    list.Add(UnitData[i].addr);
                    FlapMoveReq(false, list);
                }
            }
            // Recomputed after every debounced change, because checking or unchecking a row can
            // enable or disable Save.
            SettingButtonActivateCheck();
        }

        /// <summary>
        /// ユニットチェックチェンジ
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // 読込中には呼ばれないようにＡＬＬチェック解除のとき一覧変更から呼ばれるときには処理をしないように
            if (request_fixed)
            {
                return;
            }
            // Index is one-based, so subtracting 1 gives the row's position in UnitData; the
            // checkbox's DataContext must be a DN_D_InUnitclass row for this cast to work.
            int i = (((sender as CheckBox).DataContext as DN_D_InUnitclass).Index) - 1;

            if (i != -1)
            {
                // The first change for a row creates a 500 ms DispatcherTimer, whose Tick runs on
                // the UI thread and may therefore touch the grid rows directly.
                if (UnitData[i].ChatteringTimer == null)
                {
                    UnitData[i].ChatteringTimer = new DispatcherTimer();
                    UnitData[i].ChatteringTimer.Interval = TimeSpan.FromMilliseconds(500);
                    UnitData[i].ChatteringTimer.Tag = i;
                    UnitData[i].ChatteringTimer.Tick += new EventHandler(ChatteringTimer_Tick);
                    UnitData[i].ChatteringTimer.Start();
                }
                else
                {
                    // A further change before the tick stops and restarts the existing timer,
                    // which starts the 500 ms wait over; the Tick handler is not attached a second
                    // time.
                    UnitData[i].ChatteringTimer.Stop();
                    UnitData[i].ChatteringTimer.Interval = TimeSpan.FromMilliseconds(500);
                    UnitData[i].ChatteringTimer.Tag = i;
                    UnitData[i].ChatteringTimer.Start();
                }
            }
        }

        /// <summary>
        /// データ読込中止ボタンが押された時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Only a read with a known process id is killed; ReqCancel lets GetListButton_Click
            // show the cancel message when its awaited call returns null.
            if (ReqPid != null)
            {
                UvCommand.KillProcess(ReqPid);
                ReqCancel = true;
            }
            ReqPid = null;
            // The overlay is hidden right away, without waiting for the read loop to end.
            LordingPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// ページ遷移時にユニットの選択を解除する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            // Unchecks every row when leaving the page, so no unit stays selected for the next
            // visit.
            foreach (DN_D_InUnitclass unitdata in UnitData)
            {
                if (unitdata.IsCheck)
                {
                    unitdata.IsCheck = false;
                }
            }

            // A read still in progress is killed and marked cancelled, the same way the cancel
            // button does it.
            if (ReqPid != null)
            {
                UvCommand.KillProcess(ReqPid);
                ReqCancel = true;
            }
        }

        /// <summary>設定グリッドボタン押下</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            //設定情報折りたたみ初期化
            foreach (DN_D_InUnitclass item in UnitData)
            {
                // All ten Status values of every row are reset to 0 first, so the markers left by
                // the last save disappear on any click of this button, even when the handler then
                // returns without a change.
                item.Status001 = 0;
                item.Status002 = 0;
                item.Status003 = 0;
                item.Status004 = 0;
                item.Status005 = 0;
                item.Status006 = 0;
                item.Status007 = 0;
                item.Status008 = 0;
                item.Status009 = 0;
                item.Status010 = 0;
            }


            int CurrentValue = 0;
            bool CheckState = false, Selected = false;
            // Works on the grid's current cell; with no current item only the status reset above
            // takes effect.
            if (DN_D_InUnitData.CurrentCell.Item != null)
            {
                DN_D_InUnitclass item =
                    (DN_D_InUnitclass)DN_D_InUnitData.CurrentCell.Item;
                // DisplayIndex 7 through 16 maps to DNCode001 through DNCode010 (DN 384 through
                // 393) and follows the column's current display position; any other column returns
                // without opening the dialog.
                int DisplayIndex = DN_D_InUnitData.CurrentCell.Column.DisplayIndex;
                switch (DisplayIndex)
                {
                    case 7:
                        // A null value means this DN has not been read for the row, so editing is
                        // refused. DND_CODE_Check_1 decides whether a new value for this column is
                        // applied in bulk.
                        if (item.DNCode001 == null) { return; }
                        CurrentValue = item.DNCode001.Value;
                        if (DND_CODE_Check_1.IsChecked == true)
                        {
                            CheckState = true;
                        }
                        break;
                    case 8:
                        if (item.DNCode002 == null) { return; }
                        CurrentValue = item.DNCode002.Value;
                        if (DND_CODE_Check_2.IsChecked == true)
                        {
                            CheckState = true;
                        }
                        break;
                    case 9:
                        if (item.DNCode003 == null) { return; }
                        CurrentValue = item.DNCode003.Value;
                        if (DND_CODE_Check_3.IsChecked == true)
                        {
                            CheckState = true;
                        }
                        break;
                    case 10:
                        if (item.DNCode004 == null) { return; }
                        CurrentValue = item.DNCode004.Value;
                        if (DND_CODE_Check_4.IsChecked == true)
                        {
                            CheckState = true;
                        }
                        break;
                    case 11:
                        if (item.DNCode005 == null) { return; }
                        CurrentValue = item.DNCode005.Value;
                        if (DND_CODE_Check_5.IsChecked == true)
                        {
                            CheckState = true;
                        }
                        break;
                    case 12:
                        if (item.DNCode006 == null) { return; }
                        CurrentValue = item.DNCode006.Value;
                        if (DND_CODE_Check_6.IsChecked == true)
                        {
                            CheckState = true;
                        }
                        break;
                    case 13:
                        if (item.DNCode007 == null) { return; }
                        CurrentValue = item.DNCode007.Value;
                        if (DND_CODE_Check_7.IsChecked == true)
                        {
                            CheckState = true;
                        }
                        break;
                    case 14:
                        if (item.DNCode008 == null) { return; }
                        CurrentValue = item.DNCode008.Value;
                        if (DND_CODE_Check_8.IsChecked == true)
                        {
                            CheckState = true;
                        }
                        break;
                    case 15:
                        if (item.DNCode009 == null) { return; }
                        CurrentValue = item.DNCode009.Value;
                        if (DND_CODE_Check_9.IsChecked == true)
                        {
                            CheckState = true;
                        }
                        break;
                    case 16:
                        if (item.DNCode010 == null) { return; }
                        CurrentValue = item.DNCode010.Value;
                        if (DND_CODE_Check_010.IsChecked == true)
                        {
                            CheckState = true;
                        }
                        break;
                    default: return;
                }
                // The modal dialog starts from the current value; a null after result is taken as
                // no change.
                DnSettingDPageClick click_dialog = new DnSettingDPageClick(CurrentValue);
                click_dialog.ShowDialog();

                if (click_dialog.after != null)
                {
                    //他のUnitがチェックされてるか
                    foreach (DN_D_InUnitclass item_all in UnitData)
                    {
                        // Selected becomes true when any row, including the clicked one, is
                        // checked.
                        if (item_all.IsCheck == true) { Selected = true; }
                    }

                    // Bulk mode needs both the column's check box and at least one checked row.
                    // Example: column 9 with its box on, rows 1 and 4 checked and the cell clicked
                    // in row 6 gives the new DNCode003 to rows 1, 4 and 6.
                    if (CheckState && Selected)
                    {
                        //全て一括変更
                        foreach (DN_D_InUnitclass item_all in UnitData)
                        {
                            // The clicked row is always included, even when it is not checked
                            // itself.
                            if (item_all.IsCheck || item_all == item)
                            {
                                DNValueChange(DisplayIndex, item_all, (int)click_dialog.after);
                            }
                        }
                    }
                    else
                    {
                        //単一変更
                        DNValueChange(DisplayIndex, item, (int)click_dialog.after);
                    }
                    // Each applied value may have set or cleared a Change flag, so the Save button
                    // state is recomputed.
                    SettingButtonActivateCheck();
                }
            }
        }

        /// <summary>各セルの数値情報変更</summary>
        /// <param name="col"></param>
        /// <param name="item"></param>
        /// <param name="after"></param>
        private void DNValueChange(int col, DN_D_InUnitclass item, int after)
        {
            // col is the DataGrid DisplayIndex from Button_Click with the same 7 through 16
            // mapping; any other value changes nothing. The DNCode setter already derives the
            // Change flag from ReadVal, so picking the last read value again clears a pending
            // change. Example: ReadVal001 is 5; choosing 7 sets Change001, choosing 5 again clears
            // it.
            switch (col)
            {
                case 7:
                    item.DNCode001 = after;
                    // Repeats the setter's comparison; this step can only set the flag, never
                    // clear it.
                    if (item.DNCode001 != item.ReadVal001)
                    {
                        item.Change001 = true;
                    }
                    break;
                case 8:
                    item.DNCode002 = after;
                    if (item.DNCode002 != item.ReadVal002)
                    {
                        item.Change002 = true;
                    }
                    break;
                case 9:
                    item.DNCode003 = after;
                    if (item.DNCode003 != item.ReadVal003)
                    {
                        item.Change003 = true;
                    }
                    break;
                case 10:
                    item.DNCode004 = after;
                    if (item.DNCode004 != item.ReadVal004)
                    {
                        item.Change004 = true;
                    }
                    break;
                case 11:
                    item.DNCode005 = after;
                    if (item.DNCode005 != item.ReadVal005)
                    {
                        item.Change005 = true;
                    }
                    break;
                case 12:
                    item.DNCode006 = after;
                    if (item.DNCode006 != item.ReadVal006)
                    {
                        item.Change006 = true;
                    }
                    break;
                case 13:
                    item.DNCode007 = after;
                    if (item.DNCode007 != item.ReadVal007)
                    {
                        item.Change007 = true;
                    }
                    break;
                case 14:
                    item.DNCode008 = after;
                    if (item.DNCode008 != item.ReadVal008)
                    {
                        item.Change008 = true;
                    }
                    break;
                case 15:
                    item.DNCode009 = after;
                    if (item.DNCode009 != item.ReadVal009)
                    {
                        item.Change009 = true;
                    }
                    break;
                case 16:
                    item.DNCode010 = after;
                    if (item.DNCode010 != item.ReadVal010)
                    {
                        item.Change010 = true;
                    }
                    break;
                default: break;
            }
        }

        /// <summary>
        /// 通知表示名Class
        /// </summary>
        class DN_D_NoticeCodeClass : INotifyPropertyChanged
        {
            /// <summary>
            /// _Name and _No are public auto-properties behind Name and No; writing them directly
            /// skips the PropertyChanged notification that the notice grid relies on.
            /// </summary>
            public string _Name { get; set; }
            public string Name
            {
                get { return _Name; }
                set
                {
                    _Name = value;
                    OnPropertyChanged("Name");
                }
            }

            public string _No { get; set; }
            public string No
            {
                get { return _No; }
                set
                {
                    _No = value;
                    OnPropertyChanged("No");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Raises PropertyChanged with the given property name only when a handler is attached.
            /// </summary>
            protected void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this,
                        new PropertyChangedEventArgs(propertyName));
            }
        } ///class DN_D_NoticeCodeClass : INotifyPropertyChanged {

        /// <summary>
        /// 対象ユニット情報Class
        /// </summary>
        class DN_D_InUnitclass : INotifyPropertyChanged
        {

            //基本情報
            private bool _IsCheck = false;
            /// <summary>
            /// Bound to the row checkbox; read by the save loop, the Save button check and the flap
            /// tick.
            /// </summary>
            public bool IsCheck
            {
                get { return _IsCheck; }
                set
                {
                    _IsCheck = value;
                    NotifyProperyChanged("IsCheck");
                }
            }
            /// <summary>
            /// One-based row position assigned in the constructor; CheckBox_Checked subtracts 1
            /// from it to index UnitData.
            /// </summary>
            public int Index { get; set; }
            /// <summary>
            /// Unit address passed to every UvCommand read, write and flap call for this row.
            /// </summary>
            public ushort addr { get; set; }

            private string _No = "";
            /// <summary>
            /// Three-digit display number such as "001"; an empty No excludes a row from the Save
            /// check and from flap requests.
            /// </summary>
            public string No
            {
                get { return _No; }
                set
                {
                    _No = value;
                    NotifyProperyChanged("No");
                }
            }

            /// <summary>
            /// Unit number 1 to 128 as text, taken from the constructor's probe loop.
            /// </summary>
            private string _IndoorAddress = "";
            public string IndoorAddress
            {
                get { return _IndoorAddress; }
                set
                {
                    _IndoorAddress = value;
                    NotifyProperyChanged("IndoorAddress");
                }
            }

            private string _GroupAddress = "";
            public string GroupAddress
            {
                get { return _GroupAddress; }
                set
                {
                    _GroupAddress = value;
                    NotifyProperyChanged("GroupAddress");
                }
            }

            private string _CentralControlAddress = "";
            public string CentralControlAddress
            {
                get { return _CentralControlAddress; }
                set
                {
                    _CentralControlAddress = value;
                    NotifyProperyChanged("CentralControlAddress");
                }
            }

            private string _ModelName = "";
            public string ModelName
            {
                get { return _ModelName; }
                set
                {
                    _ModelName = value;
                    NotifyProperyChanged("ModelName");
                }
            }

            /// <summary>
            /// A null or empty Type makes the flap tick switch the swing off even for a checked
            /// row.
            /// </summary>
            private string _Type = "";
            public string Type
            {
                get { return _Type; }
                set
                {
                    _Type = value;
                    NotifyProperyChanged("Type");
                }
            }

            private string _Hp = "";
            public string Hp
            {
                get { return _Hp; }
                set
                {
                    _Hp = value;
                    NotifyProperyChanged("Hp");
                }
            }

            public string _SerialNo = "";
            public string SerialNo
            {
                get { return _SerialNo; }
                set
                {
                    _SerialNo = value;
                    NotifyProperyChanged("SerialNo");
                }
            }

            private int? _DNCode001;
            /// <summary>
            /// The setter recomputes Change001 from the comparison with ReadVal001 after each
            /// assignment; a null DNCode001 compares unequal to any ReadVal001, while before the
            /// first assignment the value is null and Change001 is still false.
            /// </summary>
            public int? DNCode001
            {
                get { return _DNCode001; }
                set
                {
                    _DNCode001 = value;
                    Change001 = (_DNCode001 != ReadVal001);
                    NotifyProperyChanged("DNCode001");
                }
            }
            //前回取得時からの変更判定用
            public int ReadVal001 = 0;
            /// <summary>
            /// ReadVal001 above holds the last value read or verified, starts at 0 and raises no
            /// notification. _Change001 is public, so writing it directly bypasses PropertyChanged.
            /// </summary>
            public bool _Change001 = false;
            /// <summary>
            /// Pending-write flag for DN 384: set by the DNCode001 setter or DNValueChange, and
            /// cleared by a read, by verification in SettingButton_Click, or by returning to
            /// ReadVal001.
            /// </summary>
            public bool Change001
            {
                get { return _Change001; }
                set
                {
                    _Change001 = value;
                    NotifyProperyChanged("Change001");
                }
            }

            /// <summary>
            /// DNCode002 through DNCode010 repeat this pattern for DN 385 through 393, each with
            /// its own ReadVal and Change members.
            /// </summary>
            private int? _DNCode002;
            public int? DNCode002
            {
                get { return _DNCode002; }
                set
                {
                    _DNCode002 = value;
                    Change002 = (_DNCode002 != ReadVal002);
                    NotifyProperyChanged("DNCode002");
                }
            }
            //前回取得時からの変更判定用
            public int ReadVal002 = 0;
            public bool _Change002 = false;
            public bool Change002
            {
                get { return _Change002; }
                set
                {
                    _Change002 = value;
                    NotifyProperyChanged("Change002");
                }
            }

            private int? _DNCode003;
            public int? DNCode003
            {
                get { return _DNCode003; }
                set
                {
                    _DNCode003 = value;
                    Change003 = (_DNCode003 != ReadVal003);
                    NotifyProperyChanged("DNCode003");
                }
            }
            //前回取得時からの変更判定用
            public int ReadVal003 = 0;
            public bool _Change003 = false;
            public bool Change003
            {
                get { return _Change003; }
                set
                {
                    _Change003 = value;
                    NotifyProperyChanged("Change003");
                }
            }

            private int? _DNCode004;
            public int? DNCode004
            {
                get { return _DNCode004; }
                set
                {
                    _DNCode004 = value;
                    Change004 = (_DNCode004 != ReadVal004);
                    NotifyProperyChanged("DNCode004");
                }
            }
            //前回取得時からの変更判定用
            public int ReadVal004 = 0;
            public bool _Change004 = false;
            public bool Change004
            {
                get { return _Change004; }
                set
                {
                    _Change004 = value;
                    NotifyProperyChanged("Change004");
                }
            }

            private int? _DNCode005;
            public int? DNCode005
            {
                get { return _DNCode005; }
                set
                {
                    _DNCode005 = value;
                    Change005 = (_DNCode005 != ReadVal005);
                    NotifyProperyChanged("DNCode005");
                }
            }
            //前回取得時からの変更判定用
            public int ReadVal005 = 0;
            public bool _Change005 = false;
            public bool Change005
            {
                get { return _Change005; }
                set
                {
                    _Change005 = value;
                    NotifyProperyChanged("Change005");
                }
            }

            private int? _DNCode006;
            public int? DNCode006
            {
                get { return _DNCode006; }
                set
                {
                    _DNCode006 = value;
                    Change006 = (_DNCode006 != ReadVal006);
                    NotifyProperyChanged("DNCode006");
                }
            }
            //前回取得時からの変更判定用
            public int ReadVal006 = 0;
            public bool _Change006 = false;
            public bool Change006
            {
                get { return _Change006; }
                set
                {
                    _Change006 = value;
                    NotifyProperyChanged("Change006");
                }
            }

            private int? _DNCode007;
            public int? DNCode007
            {
                get { return _DNCode007; }
                set
                {
                    _DNCode007 = value;
                    Change007 = (_DNCode007 != ReadVal007);
                    NotifyProperyChanged("DNCode007");
                }
            }
            //前回取得時からの変更判定用
            public int ReadVal007 = 0;
            public bool _Change007 = false;
            public bool Change007
            {
                get { return _Change007; }
                set
                {
                    _Change007 = value;
                    NotifyProperyChanged("Change007");
                }
            }

            private int? _DNCode008;
            public int? DNCode008
            {
                get { return _DNCode008; }
                set
                {
                    _DNCode008 = value;
                    Change008 = (_DNCode008 != ReadVal008);
                    NotifyProperyChanged("DNCode008");
                }
            }
            //前回取得時からの変更判定用
            public int ReadVal008 = 0;
            public bool _Change008 = false;
            public bool Change008
            {
                get { return _Change008; }
                set
                {
                    _Change008 = value;
                    NotifyProperyChanged("Change008");
                }
            }

            private int? _DNCode009;
            public int? DNCode009
            {
                get { return _DNCode009; }
                set
                {
                    _DNCode009 = value;
                    Change009 = (_DNCode009 != ReadVal009);
                    NotifyProperyChanged("DNCode009");
                }
            }
            //前回取得時からの変更判定用
            public int ReadVal009 = 0;
            public bool _Change009 = false;
            public bool Change009
            {
                get { return _Change009; }
                set
                {
                    _Change009 = value;
                    NotifyProperyChanged("Change009");
                }
            }

            private int? _DNCode010;
            public int? DNCode010
            {
                get { return _DNCode010; }
                set
                {
                    _DNCode010 = value;
                    Change010 = (_DNCode010 != ReadVal010);
                    NotifyProperyChanged("DNCode010");
                }
            }
            //前回取得時からの変更判定用
            public int ReadVal010 = 0;
            public bool _Change010 = false;
            public bool Change010
            {
                get { return _Change010; }
                set
                {
                    _Change010 = value;
                    NotifyProperyChanged("Change010");
                }
            }

            /// <summary>
            /// Per-DN result markers: 0 after the reset in Button_Click, 2 when the readback
            /// matched the written value, 3 when it did not and the value was reverted.
            /// </summary>
            private int _Status001;
            private int _Status002;
            private int _Status003;
            private int _Status004;
            private int _Status005;
            private int _Status006;
            private int _Status007;
            private int _Status008;
            private int _Status009;
            private int _Status010;

            public int Status001
            {                       // 覚え：＞受け渡しデータを監視して表示を反映させる
                get { return this._Status001; }
                set
                {
                    if (this._Status001 == value) { return; }       // データが変化したときだけ更新する
                    this._Status001 = value;
                    NotifyProperyChanged("Status001");
                }
            }
            public int Status002
            {
                get { return this._Status002; }
                set
                {
                    if (this._Status002 == value) { return; }
                    this._Status002 = value;
                    NotifyProperyChanged("Status002");
                }
            }
            public int Status003
            {
                get { return this._Status003; }
                set
                {
                    if (this._Status003 == value) { return; }
                    this._Status003 = value;
                    NotifyProperyChanged("Status003");
                }
            }
            public int Status004
            {
                get { return this._Status004; }
                set
                {
                    if (this._Status004 == value) { return; }
                    this._Status004 = value;
                    NotifyProperyChanged("Status004");
                }
            }
            public int Status005
            {
                get { return this._Status005; }
                set
                {
                    if (this._Status005 == value) { return; }
                    this._Status005 = value;
                    NotifyProperyChanged("Status005");
                }
            }
            public int Status006
            {
                get { return this._Status006; }
                set
                {
                    if (this._Status006 == value) { return; }
                    this._Status006 = value;
                    NotifyProperyChanged("Status006");
                }
            }
            public int Status007
            {
                get { return this._Status007; }
                set
                {
                    if (this._Status007 == value) { return; }
                    this._Status007 = value;
                    NotifyProperyChanged("Status007");
                }
            }
            public int Status008
            {
                get { return this._Status008; }
                set
                {
                    if (this._Status008 == value) { return; }
                    this._Status008 = value;
                    NotifyProperyChanged("Status008");
                }
            }
            public int Status009
            {
                get { return this._Status009; }
                set
                {
                    if (this._Status009 == value) { return; }
                    this._Status009 = value;
                    NotifyProperyChanged("Status009");
                }
            }
            public int Status010
            {
                get { return this._Status010; }
                set
                {
                    if (this._Status010 == value) { return; }
                    this._Status010 = value;
                    NotifyProperyChanged("Status010");
                }
            }

            /// <summary>
            /// Per-row debounce timer, null when no checkbox change is pending; created by
            /// CheckBox_Checked and dropped by its own tick or by SettingButton_Click.
            /// </summary>
            public DispatcherTimer ChatteringTimer { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void NotifyProperyChanged(string name)
            {
                // The delegate is copied to a local before the null check, so a handler removed
                // between the check and the call cannot cause a null invocation.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(name));
                }
            }

        }


    } ///public partial class DnSettingDPage : Page {
}///namespace LinkToolUv {
