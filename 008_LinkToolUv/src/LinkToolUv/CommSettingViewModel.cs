/*
 * Lets the user pick a communication port from the ports the shared model reports as usable. The
 * raw port list is sorted by COM number when assigned, and PortList turns it into display strings
 * in that same order, so a list index also indexes the raw list. Setting PortIndex looks up the
 * raw entry at that index and publishes its Name as SelectedPortName. The reload command fetches
 * the list again off the UI thread and then keeps or resets the selection.
 */
using Communication;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Text.RegularExpressions;

namespace LinkToolUv
{
	public class CommSettingViewModel : Common.ViewModelBase
	{
		/// <summary>
		/// モデルのインスタンスを格納しています。
		/// </summary>
		LinkToolUv.Model.MainModel model = LinkToolUv.Model.MainModel.Instance;

		/// <summary>
		/// 原始的な利用可能ポート一覧データです。
		/// ビュー側に表示するポート名の形式は利用上不便であるため、このプロパティを元にデータを抽出し、ビュー側へのデータの整形、表示を行っています。
		/// </summary>
		private List<CommPort.PortIdentifyingInfo> _portListOrg;

		/// <summary>
		/// ポート一覧の表示のインデックスです。
		/// </summary>
		private int _portIndex;

		/// <summary>
		/// 選択されているポートの名称を表します。
		/// </summary>
		private string _selectedPortName;

		/// <summary>
		/// ポート再検索コマンドを格納する変数です。
		/// </summary>
		private ICommand _reloadPortListCommand;

		CommPortConfig config = new CommPortConfig();

		/// <summary>
		/// Captures the digits after "COM" so ports can be sorted by number.
		/// </summary>
		private readonly Regex getNumReg = new Regex(@"COM(?<num>[0-9]+)");

		/// <summary>
		/// インスタンス化時に呼び出されるコンストラクタです。
		/// </summary>
		/// <remarks>
		/// 設定画面のデータコンテキストに適用されるクラスであるため、引数の型はFrameworkElementとしています。
		/// </remarks>
		public CommSettingViewModel(FrameworkElement view)
			: base(view)
		{
			// This goes through the property setter so the list is sorted and PortList is
			// notified; it must come before PortIndex, whose setter reads this list.
			portListOrg = model.UsablePortList;
			// ポート一覧の最初の項目を選択するよう指示します。
			PortIndex = 0;
		}

		// 質的に原始的な PortIdentifyingInfoで扱われている利用可能ポートデータ
		// から、利便性を考えて使う「COMxxx (USBSerial)」といった形式の名前を抜き出す
		private string convertPortInfoString(CommPort.PortIdentifyingInfo info)
		{
			// For example, Name "COM3" and DeviceName "USB" become "COM3 (USB)".
			return string.Format("{0} ({1})", info.Name, info.DeviceName);
		}

		// PortIdentifyingInfoの一覧から、
		// ポート(ID)の名前 + (端末名)の形式のデータを作成して返す
		private List<string> convertPortInfoList(List<CommPort.PortIdentifyingInfo> infoList)
		{
			var converted = new List<string>();
			foreach (var one in infoList) {
				converted.Add(convertPortInfoString(one));
			}
			return converted;
		}

		/// <summary>
		/// ポート一覧のデータ本体です。
		/// </summary>
		public List<string> PortList
		{
			get
			{
				return convertPortInfoList(portListOrg);
			}
		}

		/// <summary>
		/// 利用可能ポート一覧更新の際に利用するポート情報の原始的なデータの格納用フィールドです。
		/// ビュー側に表示するポート名の形式は利用上不便であるため、
		/// このプロパティを元にデータを抽出し、ビュー側へのデータの整形、表示を行っています。
		/// </summary>
		private List<CommPort.PortIdentifyingInfo> portListOrg
		{
			get
			{
				return _portListOrg;
			}
			set
			{
				_portListOrg = value;
				// numでソートする処理
				_portListOrg.Sort((CommPort.PortIdentifyingInfo a, CommPort.PortIdentifyingInfo b) => {
					int intA, intB;
					if (!int.TryParse(getNumReg.Match(a.Name).Groups["num"].Value, out intA)) return -1;
					if (!int.TryParse(getNumReg.Match(b.Name).Groups["num"].Value, out intB)) return 1;
					return intA - intB;
				});
				OnPropertyChanged("PortList");
			}
		}
		
		/// <summary>
		/// ポート一覧データ取得用のプロパティです。
		/// </summary>
		public int PortIndex
		{
			get
			{
				return _portIndex;
			}
			set
			{
				_portIndex = value;
				// An index of -1 or an empty list leaves the selected name as an empty string.
				if ((-1 < _portIndex) && (0 < portListOrg.Count)) {
					SelectedPortName = portListOrg[_portIndex].Name;
				} else {
					SelectedPortName = "";
				}
				OnPropertyChanged("PortIndex");
			}
		}

		/// <summary>
		/// 選択されているポート名を外部から取得するためのプロパティです。
		/// </summary>
		public string SelectedPortName
		{
			get
			{
				return _selectedPortName;
			}
			private set
			{
				_selectedPortName = value;
				OnPropertyChanged("SelectedPortName");
			}
		}

		/// <summary>
		/// ポート再検索コマンドを外部から取得するためのプロパティです。
		/// </summary>
		public ICommand ReloadPortListCommand
		{
			get
			{
				if (_reloadPortListCommand == null) {
					_reloadPortListCommand = new Common.DelegateCommand() {
						ExecuteHandler = async (object param) =>
						{
							// Reading the port list on a worker thread keeps the UI responsive;
							// the assignment then sorts the list and notifies PortList.
							portListOrg = await Task.Run(() => model.UsablePortList);
							if ((PortIndex < 0) || (portListOrg.Count <= PortIndex)) {
								PortIndex = 0;
							} else {
								// Setting the same index again refreshes SelectedPortName, because
								// a different port may now sit at that position.
								PortIndex = _portIndex;
							}
						},
						CanExecuteHandler = (object param) => {
							return true;
						}
					};
				}
				return _reloadPortListCommand;
			}
		}
	}
}
