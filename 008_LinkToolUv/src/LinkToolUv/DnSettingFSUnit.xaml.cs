/*
 * Lists the valid indoor units as grid rows, reads five DN parameter codes from each unit, and
 * writes back only the codes the user has edited. The constructor builds the rows from the first
 * unit data set. The list button then fills group address, cool-only and the five codes, saving
 * each read value in ReadValNNN. Editing a cell runs a dialog and DNValueChange, which sets
 * ChangeNNN when the new value differs from the saved one. SettingButtonActivateCheck turns on the
 * setting button only after a read and only while a checked row has a change; SettingButton_Click
 * then writes, reads back and marks each code StatusNNN 2 on a match or 3 on a mismatch.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using DataFrames;

namespace LinkToolUv
{
	/// <summary>
	/// DnSettingFSUnit.xaml の相互作用ロジック
	/// </summary>

	public partial class DnSettingFSUnit : System.Windows.Controls.Page
	{
		/// <summary>
		/// The five DN codes handled by the page. Position k maps to DNCode00(k+1), ReadVal00(k+1)
		/// and Change00(k+1) of a row and to grid column display index 4+k, so the order here must
		/// match the order of those fields and columns.
		/// </summary>
		public static int[] DNcodeList = { 254, 261, 262, 263, 264 };

		#region メンバ
		private DetailDnSettingLoad Loaddialog;
		private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

		/// <summary>
		/// True while SettingButton_Click is writing; CheckBox_Checked ignores checkbox events
		/// while it is set, so no flap timers start during a write.
		/// </summary>
		private bool request_fixed = false;
		/// <summary>
		/// Set only at the end of a list read in which every row succeeded; until then
		/// SettingButtonActivateCheck keeps the setting button disabled.
		/// </summary>
		private bool dataGet = false;
		private List<TextBox> ChangeText070404_09 = new List<TextBox>();
		/// <summary>
		/// Grid rows, one for each valid indoor slot, in slot order. The batch read results in
		/// GetListButton_Click are matched to rows by position in this collection.
		/// </summary>
		private ObservableCollection<DN_D_InUnitclass> UnitData = new ObservableCollection<DN_D_InUnitclass>();
		#endregion

		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DnSettingFSUnit()
		{
			InitializeComponent();//初期化

			if (m_cmnInfo._HistoryBar != null)
			{
				m_cmnInfo._HistoryBar.Hide();//右ペインの×ボタンを無効
			}

			LordingPanel.Visibility = Visibility.Hidden;//ロード画面非表示

			// Slots 1 to 128 are scanned and only valid ones become rows, so row numbers stay
			// consecutive when slots are empty. For example, if slots 3 and 7 are the only valid
			// ones, they become rows "001" and "002" with Index 1 and 2.
			for (int addrNo = 1; addrNo <= 128; addrNo++)
			{
				if (m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(addrNo).IsValid == true)
				{
					// Index is the 1-based position at creation; CheckBox_Checked subtracts 1 from
					// it to find the row again in UnitData and uses that value as the timer Tag.
					UnitData.Add(new DN_D_InUnitclass()
					{
						No = (UnitData.Count + 1).ToString("D3"),
						Index = UnitData.Count + 1,	// 追加分
						IsCheck = false,
						addr = m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(addrNo).Addr.Value,
						IndoorAddress = addrNo.ToString(),
						CentralControlAddress = "",
						ModelName = m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(addrNo).MODELNAME,
						Type = m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(addrNo).TYPE,
						Hp = m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(addrNo).HP,
						SerialNo = m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(addrNo).SERIALNUMBER
					});
				}
			}

			DN_FS_InUnitData.ItemsSource = UnitData;

			// Selects title and column text by region, model and language. Only the second branch
			// hides the safety-measures and circulation-flow columns; NA with SmmsMini takes the
			// first branch and keeps them visible.
			if (m_cmnInfo.Region == "NA" && m_cmnInfo.Model == ModelType.SmmsMini)
			{
				TitleLabel.Content = Properties.Resources.UI02_0170_3;
				ColumnTitle_FSUnitAddress.Content = Properties.Resources.UI07_0711_2;
				ColumnTitle_FSUnitConnectPortNo.Content = Properties.Resources.UI07_0712_2;
			}
			else if (m_cmnInfo.Region == "NA" || m_cmnInfo.Language == "ja")
			{
				TitleLabel.Content = Properties.Resources.UI02_0170_2;
				SafetyMeasuresColumn.Visibility = Visibility.Hidden;
				CirculationFlowOperationModeColumn.Visibility = Visibility.Hidden;
			}
		}

		/// <summary>
		/// async void, so the caller goes on without waiting for the flap swing command to
		/// complete.
		/// </summary>
		private async void FlapMoveReq(bool sw, List<ushort> addrList)
		{
			await UvCommand.SetFlapSwing(sw, addrList);
		}

		/// <summary>
		/// 一括チェックボックス制御
		/// </summary>
		/// <param name="check"></param>
		private void all_checkbox_change(bool check)
		{
			for (int i = 0; i < UnitData.Count; i++)
			{
				UnitData[i].IsCheck = check;
			}
			// Clears the row selection highlight after the mass check change.
			DN_FS_InUnitData.SelectedIndex = -1;//行選択の色を解除しておく
		}
		#endregion

		#region イベント

		private void DN_D_NoticeCodeGrid_Loaded(object sender, RoutedEventArgs e)
		{

		}

		private void DN_FS_InUnitData_Loaded(object sender, RoutedEventArgs e)
		{
		}

		private void AllCheck_Checked(object sender, RoutedEventArgs e)
		{
			all_checkbox_change(true);
		}

		private void AllCheck_Unchecked(object sender, RoutedEventArgs e)
		{
			all_checkbox_change(false);
		}

		/// <summary>
		/// ReqPid holds the process id of the read in progress so CancelButton_Click and
		/// Page_Unloaded can kill it. ReqCancel records such a kill so that a null result is shown
		/// as a cancel rather than a communication error.
		/// </summary>
		private ulong? ReqPid = null;
		private bool ReqCancel = false;

		/// <summary>
		/// 一覧取得ボタンのイベントハンドラ 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void GetListButton_Click(object sender, RoutedEventArgs e)
		{
			LordingPanel.Visibility = Visibility.Visible;//ロード画面表示

			List<ushort> addrList = new List<ushort>();	// アドレスリスト
			List<ushort> DnList = new List<ushort>();

			// Unit addresses are taken in row order; both batch reads return one entry for each
			// address in the same order.
			foreach (DN_D_InUnitclass D in UnitData)
			{
				addrList.Add(D.addr);
			}

			foreach (int a in DNcodeList)
			{
				DnList.Add((ushort)a);
			}

			
			// Each read gets a fresh process id before it starts, so a cancel always targets the
			// read now running.
			ReqPid = UvCommand.GetPID();
			var list1dm = await Task.Run(() => UvCommand.GetDnParam(0x14, addrList, ReqPid));//グループアドレス読み出し処理
			// A null result means the read failed or was killed. ReqCancel chooses which message
			// is shown, and the setting button is disabled in either case.
			if (list1dm == null)
			{
				if (ReqCancel)
				{
					MessageBox.Show(Properties.Resources.MsgBox_Cancel, Properties.Resources.MsgBox_Error,
						MessageBoxButton.OK, MessageBoxImage.Asterisk);
					SettingButton.IsEnabled = false;
				}
				else
				{
					MessageBox.Show(Properties.Resources.MsgBox_ComError, Properties.Resources.MsgBox_Error,
						MessageBoxButton.OK, MessageBoxImage.Error);
					SettingButton.IsEnabled = false;
				}
				return;
			}
			// The id and cancel flag are cleared only after a successful read, ready for the next
			// one.
			ReqPid = null;
			ReqCancel = false;
			
			ReqPid = UvCommand.GetPID();
			var list2dm = await Task.Run(() => UvCommand.GetDnParam(0x0F, addrList, ReqPid));//冷房専用読み出し処理
			if (list2dm == null)
			{
				if (ReqCancel)
				{
					MessageBox.Show(Properties.Resources.MsgBox_Cancel, Properties.Resources.MsgBox_Error,
						MessageBoxButton.OK, MessageBoxImage.Asterisk);
					SettingButton.IsEnabled = false;
				}
				else
				{
					MessageBox.Show(Properties.Resources.MsgBox_ComError, Properties.Resources.MsgBox_Error,
						MessageBoxButton.OK, MessageBoxImage.Error);
					SettingButton.IsEnabled = false;
				}
				return;
			}
			ReqPid = null;
			ReqCancel = false;

			// list1dm[i] and list2dm[i] belong to UnitData[i] because both lists follow addrList
			// order. A null entry is shown as "None" rather than a number.
			for (int i = 0; i < UnitData.Count; i++)
			{
				UnitData[i].GroupAddress = list1dm[i] != null ? list1dm[i].ToString() : "None";
				UnitData[i].CoolOnly = list2dm[i] != null ? list2dm[i].ToString() : "None";
			}

			// Reads the five DNcodeList codes from one unit at a time. A null list or any null
			// value stops the whole read, leaving dataGet false and any earlier rows already
			// filled.
			foreach (DN_D_InUnitclass Data in UnitData)
			{
				ReqPid = UvCommand.GetPID();
				List<byte?> readdata_list = await UvCommand.GetDnParam(DnList, Data.addr, ReqPid);

				// The label is set from the first valid slot found; the loop stops there, so the
				// label is the same for every row.
				for (int i = 1; i <= 128; i++)
				{
					if (m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(i).IsValid == true)
					{
						ushort Indoor_addr = (ushort)m_cmnInfo._SystemConfigPage.UnitDataSet[0].InDoorData_get(i).Addr;
						// The port number is built from two bit fields of the address plus one.
						// For Addr 0x2140: (0x21 & 0x60) = 0x20 = 32, (0x85 & 0x1F) = 5, giving 32
						// + 5 + 1 = 38.
						int Indoor_portNo = (Indoor_addr >> 8 & (0x03 << 5)) + (Indoor_addr >> 6 & 0x1F) + 1;
						LineAddr.Content = Indoor_portNo.ToString();
						break;
					}
				}

				if (readdata_list == null)
				{
					if (ReqCancel)
					{
						MessageBox.Show(Properties.Resources.MsgBox_Cancel, Properties.Resources.MsgBox_Error,
							MessageBoxButton.OK, MessageBoxImage.Asterisk);
						return;
					}
					else
					{
						MessageBox.Show(Properties.Resources.MsgBox_ComError, Properties.Resources.MsgBox_Error,
							MessageBoxButton.OK, MessageBoxImage.Error);
						return;
					}
				}

				// Every one of the five values must be present before any is stored, so a row is
				// never left half updated.
				foreach (byte? val in readdata_list)
				{
					if (!val.HasValue)
					{
						MessageBox.Show(Properties.Resources.MsgBox_ComError, Properties.Resources.MsgBox_Error,
							MessageBoxButton.OK, MessageBoxImage.Error);
						return;
					}
				}

				// Assignment runs right to left: ReadValNNN is set first, so when the DNCodeNNN
				// setter compares the two values they are equal and ChangeNNN is cleared.
				Data.DNCode001 = Data.ReadVal001 = readdata_list[0].Value;
				Data.DNCode002 = Data.ReadVal002 = readdata_list[1].Value;
				Data.DNCode003 = Data.ReadVal003 = readdata_list[2].Value;
				Data.DNCode004 = Data.ReadVal004 = readdata_list[3].Value;
				Data.DNCode005 = Data.ReadVal005 = readdata_list[4].Value;
			}
			LordingPanel.Visibility = Visibility.Hidden;//ロード画面非表示
			dataGet = true;
		}

		/// <summary>
		/// 設定ボタンのイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void SettingButton_Click(object sender, RoutedEventArgs e)
		{
			// dnList and pmList are filled for each row with matching positions: code dnList[i] is
			// written with value pmList[i], in DNcodeList order.
			List<ushort> dnList = new List<ushort>();
			List<byte> pmList = new List<byte>();

			MainLinkToolUvWindow mainWindow = m_cmnInfo._MainLinkToolUvWindow;
			Loaddialog = new DetailDnSettingLoad(mainWindow.Top, mainWindow.Left, mainWindow.Width, mainWindow.Height, false);
			Loaddialog.Owner = mainWindow;
			Loaddialog.Show();

			// Pending flap timers are stopped and dropped before the write so no flap command is
			// sent during it.
			for (int i = 0; i < UnitData.Count; i++)
			{
				// チャッタリング抑止タイマーをオフ
				if (UnitData[i].ChatteringTimer != null)
				{
					UnitData[i].ChatteringTimer.Stop();
					UnitData[i].ChatteringTimer = null;
				}
			}
			// ダブルクリック抑止
			request_fixed = true;

			foreach (var unitdata in UnitData)
			{
				dnList.Clear();
				pmList.Clear();

				// Only checked rows are written, and only their codes with ChangeNNN set.
				if (unitdata.IsCheck == true)
				{
					if (unitdata.Change001 == true)
					{
						dnList.Add((ushort)DNcodeList[0]);
						pmList.Add((byte)unitdata.DNCode001);
					}
					if (unitdata.Change002 == true)
					{
						dnList.Add((ushort)DNcodeList[1]);
						pmList.Add((byte)unitdata.DNCode002);
					}
					if (unitdata.Change003 == true)
					{
						dnList.Add((ushort)DNcodeList[2]);
						pmList.Add((byte)unitdata.DNCode003);
					}
					if (unitdata.Change004 == true)
					{
						dnList.Add((ushort)DNcodeList[3]);
						pmList.Add((byte)unitdata.DNCode004);
					}
					if (unitdata.Change005 == true)
					{
						dnList.Add((ushort)DNcodeList[4]);
						pmList.Add((byte)unitdata.DNCode005);
					}

					// The write result is not checked here; success is judged by the read-back
					// that follows.
					await UvCommand.SetDnParam(dnList, pmList, unitdata.addr);

					// A null read-back shows an error and ends the loop, so later rows are not
					// written; the dialog is still closed below.
					var list = await UvCommand.GetDnParam(dnList, unitdata.addr);//パラメータ読み出し処理
					if (list == null)
					{
						MessageBox.Show(Properties.Resources.MsgBox_ComError, Properties.Resources.MsgBox_Error,
							MessageBoxButton.OK, MessageBoxImage.Error);
						break;
					}

					// Each pass handles the lowest-numbered code whose ChangeNNN is still true and
					// then clears that flag, so pass i meets the i-th code added to dnList and
					// compares it with list[i].
					for (int i = 0; i < dnList.Count; i++)
					{
						if (unitdata.Change001 == true)
						{
							if (unitdata.DNCode001 == list[i])
							{
								unitdata.ReadVal001 = (int)unitdata.DNCode001;
								unitdata.Status001 = 2;
							}
							else
							{
								// On a mismatch the cell goes back to the saved read value; the
								// DNCode setter then sees it equal to ReadVal and clears the
								// change flag.
								unitdata.DNCode001 = unitdata.ReadVal001;
								unitdata.Status001 = 3;
							}

							unitdata.Change001 = false;
						}
						else if (unitdata.Change002 == true)
						{
							if (unitdata.DNCode002 == list[i])
							{
								unitdata.ReadVal002 = (int)unitdata.DNCode002;
								unitdata.Status002 = 2;
							}
							else
							{
								unitdata.DNCode002 = unitdata.ReadVal002;
								unitdata.Status002 = 3;
							}

							unitdata.Change002 = false;
						}
						else if (unitdata.Change003 == true)
						{
							if (unitdata.DNCode003 == list[i])
							{
								unitdata.ReadVal003 = (int)unitdata.DNCode003;
								unitdata.Status003 = 2;
							}
							else
							{
								unitdata.DNCode003 = unitdata.ReadVal003;
								unitdata.Status003 = 3;
							}

							unitdata.Change003 = false;
						}
						else if (unitdata.Change004 == true)
						{
							if (unitdata.DNCode004 == list[i])
							{
								unitdata.ReadVal004 = (int)unitdata.DNCode004;
								unitdata.Status004 = 2;
							}
							else
							{
								unitdata.DNCode004 = unitdata.ReadVal004;
								unitdata.Status004 = 3;
							}

							unitdata.Change004 = false;
						}
						else if (unitdata.Change005 == true)
						{
							if (unitdata.DNCode005 == list[i])
							{
								unitdata.ReadVal005 = (int)unitdata.DNCode005;
								unitdata.Status005 = 2;
							}
							else
							{
								unitdata.DNCode005 = unitdata.ReadVal005;
								unitdata.Status005 = 3;
							}

							unitdata.Change005 = false;
						}
					}
				}
			}
			// Closes the progress dialog, lifts the checkbox suppression and clears the grid
			// selection after all rows are processed or the loop stops.
			Loaddialog.Close();
			request_fixed = false;
			DN_FS_InUnitData.UnselectAll();
		}

		/// <summary>
		/// 設定ボタンの機能をアクティブ化
		/// </summary>
		private void SettingButtonActivateCheck()
		{
			// Enabled only after a complete list read and while at least one checked, numbered row
			// has any of its five change flags set.
			bool button = false;

			if (dataGet)
			{
				for (int i = 0; i < UnitData.Count; i++)
				{
					if (UnitData[i].IsCheck == true && UnitData[i].No != "")
					{
						if (UnitData[i].Change001 == true || UnitData[i].Change002 == true || UnitData[i].Change003 == true ||
						UnitData[i].Change004 == true || UnitData[i].Change005 == true)
						{
							button = true;
						}
					}
				}
			}

			SettingButton.IsEnabled = button;
		}

		/// <summary>
		/// チャッタリング防止用タイマー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ChatteringTimer_Tick(object sender, EventArgs e)
		{
			// The Tag holds the row index set by CheckBox_Checked, so this tick belongs to that
			// row only.
			int index = (int)((System.Windows.Threading.DispatcherTimer)sender).Tag;

			UnitData[index].ChatteringTimer.Stop();       // タイマを削除しておく
			UnitData[index].ChatteringTimer = null;

			// Rows with an empty number are skipped, but the button state below is still updated.
			if (UnitData[index].No != "")
			{
				// Sends swing on for a checked row with a non-empty type and swing off otherwise,
				// one address at a time.
				if (UnitData[index].IsCheck == true && UnitData[index].Type != null && UnitData[index].Type != "")
				{
					List<ushort> addrList = new List<ushort>();
					addrList.Add(UnitData[index].addr);
					FlapMoveReq(true, addrList);
				}
				else
				{
					List<ushort> addrList = new List<ushort>();
					addrList.Add(UnitData[index].addr);
					FlapMoveReq(false, addrList);
				}
			}
			SettingButtonActivateCheck();
		}

		private void CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			// チャッタリング抑制処理
			if (request_fixed != true)
			{
				// Each call restarts a 500 ms timer for the row, so several toggles within that
				// window produce one flap command based on the final check state.
				int index = ((sender as System.Windows.Controls.CheckBox).DataContext as DN_D_InUnitclass).Index - 1;

				if (index != -1)
				{
					// The first toggle makes and starts the timer; later toggles within the window
					// stop it and start it again, which resets the countdown.
					if (UnitData[index].ChatteringTimer == null)
					{
						UnitData[index].ChatteringTimer = new System.Windows.Threading.DispatcherTimer();
						UnitData[index].ChatteringTimer.Interval = TimeSpan.FromMilliseconds(500);
						UnitData[index].ChatteringTimer.Tag = index;

						UnitData[index].ChatteringTimer.Tick += new EventHandler(ChatteringTimer_Tick);
						UnitData[index].ChatteringTimer.Start();
					}
					else
					{
						UnitData[index].ChatteringTimer.Stop();
						UnitData[index].ChatteringTimer.Interval = TimeSpan.FromMilliseconds(500);
						UnitData[index].ChatteringTimer.Tag = index;

						UnitData[index].ChatteringTimer.Start();
					}
				}
			}
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			// The kill happens only while a read id is held; ReqCancel makes the waiting
			// GetListButton_Click report a cancel when its call returns null.
			if (ReqPid != null)
			{
				UvCommand.KillProcess(ReqPid);
				ReqCancel = true;
			}
			ReqPid = null;
			LordingPanel.Visibility = Visibility.Hidden;//ロード画面非表示
		}

		private void Page_Unloaded(object sender, RoutedEventArgs e)
		{
			// Clears every row's check when the page is unloaded and kills any read still running.
			foreach (DN_D_InUnitclass Data in UnitData)
			{
				if (Data.IsCheck)
					Data.IsCheck = false;
			}
			if (ReqPid != null)
			{
				UvCommand.KillProcess(ReqPid);
				ReqCancel = true;
			}
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			// Every status mark is cleared before any cell edit, so only codes written after this
			// edit show a status.
			foreach(DN_D_InUnitclass dn in UnitData)
			{
				dn.Status001 = 0;
				dn.Status002 = 0;
				dn.Status003 = 0;
				dn.Status004 = 0;
				dn.Status005 = 0;
			}

			// Only the current cell is acted on; display indexes below 4 or above 8 are not DN
			// code columns and return without change.
			if (DN_FS_InUnitData.CurrentCell.Item == null) { return; }
			//対象の値を取得
			int after = 0;
			int code = 0;
			bool Master_Check = false;
			bool tar_check = false;
			var tar_item = (DN_D_InUnitclass)DN_FS_InUnitData.CurrentCell.Item;	// 対象の機器データを取得
			var index = DN_FS_InUnitData.CurrentCell.Column.DisplayIndex;	// 何番目のカラムかを取得

			// Columns 4 to 8 map to DNCode001 to DNCode005 and DNcodeList[0] to [4]. A cell with
			// no read value returns before the dialog opens.
			if (index < 4) { return; }
            switch (index)
            {
				case 4:	
					if (tar_item.DNCode001 == null) { return; }
					after = (int)tar_item.DNCode001;	// タイプ1
					if (true == DND_CODE_Check_1.IsChecked)
						Master_Check = true;	// マスター指定
					code = DNcodeList[0];
					break;
				case 5:
					if (tar_item.DNCode002 == null) { return; }
					after = (int)tar_item.DNCode002;	// タイプ2
					if (true == DND_CODE_Check_2.IsChecked)
						Master_Check = true;	// マスター指定
					code = DNcodeList[1];
					break;
				case 6:
					if (tar_item.DNCode003 == null) { return; }
					after = (int)tar_item.DNCode003;	// タイプ3
					if (true == DND_CODE_Check_3.IsChecked)
						Master_Check = true;	// マスター指定
					code = DNcodeList[2];
					break;
				case 7:
					if (tar_item.DNCode004 == null) { return; }
					after = (int)tar_item.DNCode004;	// タイプ4
					if (true == DND_CODE_Check_4.IsChecked)
						Master_Check = true;	// マスター指定
					code = DNcodeList[3];
					break;
				case 8:
					if (tar_item.DNCode005 == null) { return; }
					after = (int)tar_item.DNCode005;	// タイプ5
					if (true == DND_CODE_Check_5.IsChecked)
						Master_Check = true;	// マスター指定
					code = DNcodeList[4];
					break;
				default:
					return;
            }

			DnSettingFSUnitClick change = new DnSettingFSUnitClick(code, after);
			change.ShowDialog();

			// A null after value means no new value was chosen, so nothing changes.
			if (change.after != null)
			{
				// 操作対象を取得 マスターチェックが入っている場合は全情報連動
				foreach (DN_D_InUnitclass dn in UnitData)
				{
					if (dn.IsCheck == true)
						tar_check = true;
				}

				// When the column's master checkbox is set and at least one row is checked, the
				// new value goes to every row, checked or not; otherwise it goes only to the
				// current row.
				if (Master_Check && tar_check)
				{
					foreach (DN_D_InUnitclass dn in UnitData)
					{
						DNValueChange(index, dn, (int)change.after);
					}
				}
				else
				{
					DNValueChange(index, tar_item, (int)change.after);
				}

				SettingButtonActivateCheck();
			}
		}

		/// <summary>
		/// Sets one DN code of a row by column index 4 to 8 and marks it changed when it differs
		/// from the value read from the unit.
		/// </summary>
		private void DNValueChange(int col, DN_D_InUnitclass item, int after)
		{
			switch (col)
			{
				case 4:
					item.DNCode001 = after;
					// The DNCode setter has already set the change flag from the same comparison;
					// this line sets it to true again.
					if (item.DNCode001 != item.ReadVal001)
						item.Change001 = true;
					break;
				case 5:
					item.DNCode002 = after;
					if (item.DNCode002 != item.ReadVal002)
						item.Change002 = true;
					break;
				case 6:
					item.DNCode003 = after;
					if (item.DNCode003 != item.ReadVal003)
						item.Change003 = true;
					break;
				case 7:
					item.DNCode004 = after;
					if (item.DNCode004 != item.ReadVal004)
						item.Change004 = true;
					break;
				case 8:
					item.DNCode005 = after;
					if (item.DNCode005 != item.ReadVal005)
						item.Change005 = true;
					break;
				default:
					return;
			}
		}
		#endregion

		/// <summary>
		/// Row model for the grid. Each of the five DN codes has three parts: DNCodeNNN is the
		/// shown value, which may be null before a read; ReadValNNN is the last value read or
		/// confirmed from the unit; ChangeNNN is true while they differ. Every DNCodeNNN set
		/// recomputes ChangeNNN, and a null DNCodeNNN always counts as changed. StatusNNN is 0
		/// after reset, 2 after a matching read-back and 3 after a mismatch.
		/// </summary>
		private class DN_D_InUnitclass : System.ComponentModel.INotifyPropertyChanged
		{
			#region メンバ

			private bool _IsCheck;
			private string _No = "";
			private string _IndoorAddress = "";
			private string _GroupAddress = "";
			private string _CoolOnly = "";
			private string _CentralControlAddress = "";
			private string _ModelName = "";
			private string _Type = "";
			private string _Hp = "";
			public string _SerialNo = "";
			private int? _DNCode001 = null;
			public int ReadVal001;		// 変更前取得値退避用
			public bool _Change001;
			private int? _DNCode002 = null;
			public int ReadVal002;		// 変更前取得値退避用
			public bool _Change002;
			private int? _DNCode003 = null;
			public int ReadVal003;      // 変更前取得値退避用
			public bool _Change003;
			private int? _DNCode004 = null;
			public int ReadVal004;		// 変更前取得値退避用
			public bool _Change004;
			private int? _DNCode005 = null;
			public int ReadVal005;		// 変更前取得値退避用
			public bool _Change005;
			private int _Status001;
			private int _Status002;
			private int _Status003;
			private int _Status004;
			private int _Status005;

			public bool IsCheck
			{
				get { return _IsCheck; }
				set { _IsCheck = value; NotifyProperyChanged("IsCheck"); }
			}
			public int Index { get; set; }
			public ushort addr { get; set; }
			public string No { get { return _No; } set { _No = value; NotifyProperyChanged("No"); } }
			public string IndoorAddress { get { return _IndoorAddress; } set { _IndoorAddress = value; NotifyProperyChanged("IndoorAddress"); } }
			public string GroupAddress { get { return _GroupAddress; } set { _GroupAddress = value; NotifyProperyChanged("GroupAddress"); } }
			public string CoolOnly { get { return _CoolOnly; } set { _CoolOnly = value; NotifyProperyChanged("CoolOnly"); } }
			public string CentralControlAddress { get { return _CentralControlAddress; } set { _CentralControlAddress = value; NotifyProperyChanged("CentralControlAddress"); } }
			public string ModelName { get { return _ModelName; } set { _ModelName = value; NotifyProperyChanged("ModelName"); } }
			public string Type { get { return _Type; } set { _Type = value; NotifyProperyChanged("Type"); } }
			public string Hp { get { return _Hp; } set { _Hp = value; NotifyProperyChanged("Hp"); } }
			public string SerialNo { get { return _SerialNo; } set { _SerialNo = value; NotifyProperyChanged("SerialNo"); } }
			public int? DNCode001
			{
				get
				{
					return _DNCode001;
				}
				set
				{
					_DNCode001 = value;
					// A nullable compared with an int is unequal when null, so null gives true.
					Change001 = (_DNCode001 != ReadVal001) ? true : false;
					NotifyProperyChanged("DNCode001");
				}
			}
			public bool Change001 { get { return _Change001; } set { _Change001 = value; NotifyProperyChanged("Change001"); } }
			public int? DNCode002
			{
				get
				{
					return _DNCode002;
				}
				set
				{
					_DNCode002 = value;
					Change002 = (_DNCode002 != ReadVal002) ? true : false;
					NotifyProperyChanged("DNCode002");
				}
			}
			public bool Change002 { get { return _Change002; } set { _Change002 = value; NotifyProperyChanged("Change002"); } }
			public int? DNCode003
			{
				get
				{
					return _DNCode003;
				}
				set
				{
					_DNCode003 = value;
					Change003 = (_DNCode003 != ReadVal003) ? true : false;
					NotifyProperyChanged("DNCode003");
				}
			}
			public bool Change003 { get { return _Change003; } set { _Change003 = value; NotifyProperyChanged("Change003"); } }
			public int? DNCode004
			{
				get
				{
					return _DNCode004;
				}
				set
				{
					_DNCode004 = value;
					Change004 = (_DNCode004 != ReadVal004) ? true : false;
					NotifyProperyChanged("DNCode004");
				}
			}
			public bool Change004 { get { return _Change004; } set { _Change004 = value; NotifyProperyChanged("Change004"); } }
			public int? DNCode005
			{
				get
				{
					return _DNCode005;
				}
				set
				{
					_DNCode005 = value;
					Change005 = (_DNCode005 != ReadVal005) ? true : false;
					NotifyProperyChanged("DNCode005");
				}
			}
			public bool Change005 { get { return _Change005; } set { _Change005 = value; NotifyProperyChanged("Change005"); } }
			/// <summary>
			/// Status setters skip notification when the value is unchanged.
			/// </summary>
			public int Status001 { get { return _Status001; } set { if (_Status001 == value) { return; } _Status001 = value; NotifyProperyChanged("Status001"); } }
			public int Status002 { get { return _Status002; } set { if (_Status002 == value) { return; } _Status002 = value; NotifyProperyChanged("Status002"); } }
			public int Status003 { get { return _Status003; } set { if (_Status003 == value) { return; } _Status003 = value; NotifyProperyChanged("Status003"); } }
			public int Status004 { get { return _Status004; } set { if (_Status004 == value) { return; } _Status004 = value; NotifyProperyChanged("Status004"); } }
			public int Status005 { get { return _Status005; } set { if (_Status005 == value) { return; } _Status005 = value; NotifyProperyChanged("Status005"); } }
			/// <summary>
			/// The chattering timer for this row; null when no flap command is waiting.
			/// </summary>
			public System.Windows.Threading.DispatcherTimer ChatteringTimer { get; set; }
			#endregion

			#region イベント

			public event PropertyChangedEventHandler PropertyChanged;

			/// <summary>
			/// The handler is copied to a local first, so a subscriber removed between the check
			/// and the call does not cause a null call.
			/// </summary>
			protected void NotifyProperyChanged(string name)
			{
				PropertyChangedEventHandler handler = PropertyChanged;
				if (handler != null)
				{
					handler(this, new PropertyChangedEventArgs(name));
				}
			}
			#endregion
		}
	}

}
