/*
 * Shows a modal dialog for choosing a serial port and a database split period, and stores both in
 * the shared CmnInfo singleton. Nothing is stored until the setting button is pressed with a port
 * selected. IsCancel starts true and is cleared only on that path, so the caller can tell a
 * confirmed close from any other close. The port list is refreshed through the view model's reload
 * command whenever the mouse enters the port combo box.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Communication;
using DataFrames;

using LinkToolUv.Common;


namespace LinkToolUv
{
    /// <summary>
    /// ComSettingWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class ComSettingWindow : Window
    {
        public bool IsCancel { get; set; }
        public CommSettingViewModel CommSettingVM { get; private set; }
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// Holds the pending period and is copied to CmnInfo only when the setting is confirmed, so
        /// changing the combo box alone has no effect.
        /// </summary>
        private CmnInfo.DbDataSplitPeriod m_selectedPeriod = CmnInfo.GetInstance().DBsavePriod;

        public ComSettingWindow()
        {
            InitializeComponent();

            CommSettingVM = new CommSettingViewModel(this);

            DataContext = this;

            // Item order must match the index switch in CycleComboBox_SelectionChanged: 0 one
            // hour, 1 six hours, 2 half day, 3 one day.
            this.CycleComboBox.Items.Add(this.Change0104_1.Text);
            this.CycleComboBox.Items.Add(this.Change0104_2.Text);
            this.CycleComboBox.Items.Add(this.Change0104_3.Text);
            this.CycleComboBox.Items.Add(this.Change0104_4.Text);
            // Index 3 maps to ONE_DAY in the selection switch.
            this.CycleComboBox.SelectedIndex = 3;

            // Stays true for the cancel button and for closing the window by any other means.
            IsCancel = true;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ComSettingWindow()
        {
            // The view model is disposed only when this window is finalized; the closing handler
            // does nothing.
            CommSettingVM.Dispose();
        }

        /// <summary>
        /// ウィンドウがクローズされる時
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// [設定]ボタンが実行されたときの処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void setting_button_Click(object sender, RoutedEventArgs e)
        {
            // With no port chosen, a message is shown, nothing is saved and the window stays open.
            if (PortComboBox.SelectedIndex == -1)
            {
                MessageBox.Show(Properties.Resources.UI09_0107);
                return;
            }
            IsCancel = false;
            m_cmnInfo.ComPortSetting = CommSettingVM.SelectedPortName;
            m_cmnInfo.DBsavePriod = m_selectedPeriod;

            Close();
        }

        /// <summary>
        /// [周期]コンボボックスで選択アイテムが変わった時の処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void CycleComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any index outside 0 to 2, including -1, falls through to ONE_DAY.
            switch(((ComboBox)sender).SelectedIndex)
            {
                case 0:
                    m_selectedPeriod = CmnInfo.DbDataSplitPeriod.ONE_HOUR;
                    break;
                case 1:
                    m_selectedPeriod = CmnInfo.DbDataSplitPeriod.SIX_HOUR;
                    break;
                case 2:
                    m_selectedPeriod = CmnInfo.DbDataSplitPeriod.HALF_DAY;
                    break;
                case 3:
                default:
                    m_selectedPeriod = CmnInfo.DbDataSplitPeriod.ONE_DAY;
                    break;
            }
        }

        /// <summary>
        /// [ポート]コンボボックスでマウスが入った時の処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void PortComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Re-runs the port scan each time the pointer enters the combo box, so the list
            // reflects the current ports before the user opens it.
            DelegateCommand.Execute(this.CommSettingVM.ReloadPortListCommand, null);
        }


        /// <summary>
        /// [キャンセル]ボタンが実行されたときの処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void cancel_button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
