/*
 * Same flow as the compressor reset: outdoor units from the initial sequence are listed as
 * checked. After confirmation, the elapsed-time reset goes to the checked units, with an OK or NG
 * result for each.
 */
using System.Collections.Generic;
using System.Windows;
using LinkToolUv.Model;

namespace LinkToolUv
{
    /// <summary>
    /// Reset_OutUnitElapsedTime.xaml の相互作用ロジック
    /// 室外機通算運転時間リセット: 選んだ室外機の通算運転時間を 0 に戻す (UvCommand.ResetOutUnitElapsedTime)
    /// </summary>
    public partial class Reset_OutUnitElapsedTime : Window
    {
        /// <summary>初期シーケンスで見つかった室外機</summary>
        private List<TestOperation.TestUnit> Units;

        public Reset_OutUnitElapsedTime()
        {
            InitializeComponent();

            Units = TestOperation.CreateUnits(MainModel.Instance.UvCmdInitSeqResult?.OutAddressList);
            UnitDataGrid.ItemsSource = Units;
        }

        private async void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show(Title + "?", Title, MessageBoxButton.OKCancel, MessageBoxImage.Question) != MessageBoxResult.OK)
            {
                return;
            }
            // Passing ResetButton as the command panel keeps it disabled while the command runs.
            await TestOperation.SendCommand(Units, UnitDataGrid, ResetButton, addressList => UvCommand.ResetOutUnitElapsedTime(addressList));
        }
    }
}
