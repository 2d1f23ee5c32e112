/*
 * Lists the outdoor units from the initial sequence, all checked. After a confirmation it sends
 * the compressor on-time reset to the checked units through TestOperation.SendCommand, which fills
 * in an OK or NG result for each unit.
 */
using System.Collections.Generic;
using System.Windows;
using LinkToolUv.Model;

namespace LinkToolUv
{
    /// <summary>
    /// Reset_CompOnTime.xaml の相互作用ロジック
    /// 圧縮機運転時間リセット: 選んだ室外機の圧縮機 (1 / 2) の運転時間を 0 に戻す (UvCommand.ResetCompOnTime)
    /// </summary>
    public partial class Reset_CompOnTime : Window
    {
        /// <summary>初期シーケンスで見つかった室外機</summary>
        private List<TestOperation.TestUnit> Units;

        public Reset_CompOnTime()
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
            // Compressor 2 is reset only when its radio button is checked; any other state,
            // including neither being checked, resets compressor 1.
            int compNo = (Comp2Radio.IsChecked == true) ? 2 : 1;
            await TestOperation.SendCommand(Units, UnitDataGrid, ResetButton, addressList => UvCommand.ResetCompOnTime(addressList, compNo));
        }
    }
}
