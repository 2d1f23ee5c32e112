/*
 * Test run screen for indoor units. The grid lists each address from the initial sequence with a
 * check box. Each button sends one remote control command to the checked units through SendCommand
 * and then shows OK or NG for each unit. The static CreateUnits, SendCommand and TestUnit are
 * shared with the two reset windows, which pass their own grid and button. Numeric inputs go
 * through ReadNumber, which stops a send at the first bad field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using LinkToolUv.Model;

namespace LinkToolUv
{
    /// <summary>
    /// TestOperation.xaml の相互作用ロジック
    /// 試運転: 選んだ室内機にリモコン操作 (運転・モード・風量・温度・ルーバー・試運転) を送る (UvCommand の AM_rc_* スクリプト)
    /// </summary>
    public partial class TestOperation : Window
    {
        /// <summary>初期シーケンスで見つかった室内機</summary>
        private List<TestUnit> Units;

        public TestOperation()
        {
            InitializeComponent();

            Units = CreateUnits(MainModel.Instance.UvCmdInitSeqResult?.InAddressList);
            UnitDataGrid.ItemsSource = Units;

            // Both combo boxes hold enum values, so SelectedMode and the flap cast unbox the
            // selected item directly; the defaults are COOL and SWING.
            ModeComboBox.ItemsSource = Enum.GetValues(typeof(UvCommand.RunMode));
            ModeComboBox.SelectedItem = UvCommand.RunMode.COOL;
            FlapComboBox.ItemsSource = Enum.GetValues(typeof(UvCommand.FlapMode));
            FlapComboBox.SelectedItem = UvCommand.FlapMode.SWING;
        }

        private UvCommand.RunMode SelectedMode
        {
            get { return (UvCommand.RunMode)ModeComboBox.SelectedItem; }
        }

        /// <summary>選択中の室内機に 1 つのコマンドを送り、台ごとの結果を表示する</summary>
        private Task SendCommand(Func<List<ushort>, Task<List<bool>>> command)
        {
            return SendCommand(Units, UnitDataGrid, CommandGrid, command);
        }

        /// <summary>ユニットの一覧 (初めは全台を選択)</summary>
        internal static List<TestUnit> CreateUnits(List<ushort> addressList)
        {
            // A null list, which the callers' ?. also gives when UvCmdInitSeqResult is null,
            // yields an empty list; every unit starts checked.
            return (addressList ?? new List<ushort>()).Select(address => new TestUnit { Address = address, IsChecked = true }).ToList();
        }

        /// <summary>選択中のユニットに 1 つのコマンドを送り、台ごとの結果を一覧に表示する (送信中は commandPanel を無効にする)</summary>
        internal static async Task SendCommand(List<TestUnit> units, DataGrid unitDataGrid, UIElement commandPanel, Func<List<ushort>, Task<List<bool>>> command)
        {
            // Only checked units are sent. With none checked, nothing happens and the previous
            // results stay.
            List<TestUnit> targets = units.Where(unit => unit.IsChecked).ToList();
            if (targets.Count == 0)
            {
                return;
            }

            commandPanel.IsEnabled = false;
            // The command gets the addresses in grid order, and its result list is matched back by
            // position, so results[i] belongs to targets[i].
            List<bool> results = await command(targets.Select(unit => unit.Address).ToList());
            commandPanel.IsEnabled = true;

            for (int i = 0; i < targets.Count; i++)
            {
                // A null result list, or one shorter than the targets, marks the missing units NG.
                // With 3 targets and results [true, false], the units read OK, NG, NG.
                targets[i].Result = (results != null && i < results.Count && results[i]) ? "OK" : "NG";
            }
            // TestUnit raises no change notifications, so the grid shows the new Result values
            // only after this refresh.
            unitDataGrid.Items.Refresh();
        }

        /// <summary>入力欄の整数 (不正なら null としてメッセージを出す)</summary>
        private int? ReadNumber(TextBox textBox)
        {
            int value;
            // Parses with the current culture. On failure it shows one error, moves focus to the
            // bad field and returns null.
            if (int.TryParse(textBox.Text, out value))
            {
                return value;
            }
            MessageBox.Show(Properties.Resources.MsgBox_Error, Title, MessageBoxButton.OK, MessageBoxImage.Error);
            textBox.Focus();
            return null;
        }

        private async void RunOnButton_Click(object sender, RoutedEventArgs e)
        {
            await SendCommand(addressList => UvCommand.SetRun(addressList, true));
        }

        private async void RunOffButton_Click(object sender, RoutedEventArgs e)
        {
            await SendCommand(addressList => UvCommand.SetRun(addressList, false));
        }

        private async void ModeSetButton_Click(object sender, RoutedEventArgs e)
        {
            // The mode is read before the lambda is built and is captured by it; the wind,
            // temperature and flap commands pass it as well.
            UvCommand.RunMode mode = SelectedMode;
            await SendCommand(addressList => UvCommand.SetRunMode(addressList, mode));
        }

        private async void WindSpeedSetButton_Click(object sender, RoutedEventArgs e)
        {
            int? windSpeed = ReadNumber(WindSpeedTextBox);
            // Each field is read only when the one before it parsed, so one bad entry gives one
            // message. A non-null fanShift therefore means windSpeed has a value.
            int? fanShift = (windSpeed == null) ? null : ReadNumber(FanShiftTextBox);
            if (fanShift == null)
            {
                return;
            }
            UvCommand.RunMode mode = SelectedMode;
            await SendCommand(addressList => UvCommand.SetWindSpeed(addressList, mode, windSpeed.Value, fanShift.Value));
        }

        private async void TemperatureSetButton_Click(object sender, RoutedEventArgs e)
        {
            int? st = ReadNumber(TemperatureTextBox);
            int? stc = (st == null) ? null : ReadNumber(CoolTemperatureTextBox);
            // Same chain over three fields: sth is non-null only when st and stc are, so all three
            // values exist below.
            int? sth = (stc == null) ? null : ReadNumber(HeatTemperatureTextBox);
            if (sth == null)
            {
                return;
            }
            UvCommand.RunMode mode = SelectedMode;
            await SendCommand(addressList => UvCommand.SetTemperature(addressList, mode, st.Value, stc.Value, sth.Value));
        }

        private async void FlapSetButton_Click(object sender, RoutedEventArgs e)
        {
            UvCommand.RunMode mode = SelectedMode;
            UvCommand.FlapMode flap = (UvCommand.FlapMode)FlapComboBox.SelectedItem;
            await SendCommand(addressList => UvCommand.SetFlap(addressList, mode, flap));
        }

        private async void TestRunOnButton_Click(object sender, RoutedEventArgs e)
        {
            await SendCommand(addressList => UvCommand.SetTestRun(addressList, true));
        }

        private async void TestRunOffButton_Click(object sender, RoutedEventArgs e)
        {
            await SendCommand(addressList => UvCommand.SetTestRun(addressList, false));
        }

        /// <summary>一覧の 1 台 (試運転・リセットの画面で使う)</summary>
        public class TestUnit
        {
            public ushort Address { get; set; }
            public string AddressText
            {
                // Four-digit upper-case hex, so address 26 shows as 001A.
                get { return Address.ToString("X4"); }
            }
            public bool IsChecked { get; set; }
            public string Result { get; set; }
        }
    }
}
