/*
 * Confirms an easy DN write before it starts. OK closes this box and opens the value dialog for
 * the function selected in the setting page's combo box. Cancel, or closing the box any other way,
 * calls EasyDn_CancelSetting on that page. The ok flag carries the choice from the button handlers
 * to Window_Closed.
 */
using System;
using System.Windows;

namespace LinkToolUv
{
    /// <summary>
    /// かんたん DN 設定の確認ダイアログです。
    /// OK で選択中の機能の値設定ダイアログを開き、それ以外で閉じたときは設定を取りやめます。
    /// </summary>
    public partial class EasyDnMessage : Window
    {
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        private bool ok = false;

        public EasyDnMessage()
        {
            InitializeComponent();
            Owner = m_cmnInfo._MainLinkToolUvWindow;
            MessageText.Text = m_cmnInfo.Language == "ja"
                ? "チェックした室内機に設定します。よろしいですか？"
                : "The setting will be written to the checked indoor units. Continue?";
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // The flag must be set before Close, because Close raises Window_Closed at once, and a
            // false flag there would cancel the setting.
            ok = true;
            Close();
            // 機能（コンボボックスの並び）ごとの値設定ダイアログ
            Window dialog;
            // Index 2 opens EasyDnValueSetting5 and index 3 opens EasyDnValueSetting3, so the
            // dialog numbers do not follow the combo box order. Any index past 4, including -1
            // when nothing is selected, goes to EasyDnValueSetting6.
            switch (m_cmnInfo._EasyDnSettingPage.comboBox.SelectedIndex)
            {
                case 0: dialog = new EasyDnValueSetting1(); break;     // フィルターサイン
                case 1: dialog = new EasyDnValueSetting2(); break;     // 汚れ
                case 2: dialog = new EasyDnValueSetting5(); break;     // 吸込温度シフト
                case 3: dialog = new EasyDnValueSetting3(); break;     // 停電自動復帰
                case 4: dialog = new EasyDnValueSetting4(); break;     // 換気運転
                default: dialog = new EasyDnValueSetting6(); break;    // リモコン機能制限
            }
            dialog.Owner = m_cmnInfo._MainLinkToolUvWindow;
            dialog.ShowDialog();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            if (!ok)
            {
                m_cmnInfo._EasyDnSettingPage.EasyDn_CancelSetting();
            }
        }
    }
}
