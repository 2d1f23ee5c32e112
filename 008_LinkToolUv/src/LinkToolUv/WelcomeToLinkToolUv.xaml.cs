/*
 * Start window. It preselects the model button and language from CmnInfo. On Communication (after
 * a port dialog that is not cancelled) or on File, it writes the chosen model, action type and
 * language back to CmnInfo, then creates and shows the main window and hides itself. Closing it
 * without a main window shows the top window again.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// WelcomeToLinkToolUv.xaml の相互作用ロジック
    /// 起動対象 (機種・言語) と動作モード (通信 / ファイル参照) を選び、メイン画面を開く
    /// </summary>
    public partial class WelcomeToLinkToolUv : Window
    {
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        /// <summary>機種の選択ボタン (ModelType 0～4 の順)</summary>
        private List<RadioButton> ModelButtons;

        public WelcomeToLinkToolUv()
        {
            InitializeComponent();

            // The list order matches the ModelType order, so a button's index is cast to and from
            // ModelType.
            ModelButtons = new List<RadioButton> { ModelSmmsU, ModelSmmsInf, ModelShrmA, ModelSmmsMini, ModelShrmU };
            int model = (int)m_cmnInfo.Model;
            // A model value with no matching button falls back to the first one: a value of 7
            // selects ModelSmmsU.
            ModelButtons[(model < ModelButtons.Count) ? model : 0].IsChecked = true;

            // NA は英語のみ
            if (m_cmnInfo.Region == "NA")
            {
                LanguageGroup.Visibility = Visibility.Collapsed;
            }
            LanguageJapanese.IsChecked = (m_cmnInfo.Language == "ja");
            LanguageEnglish.IsChecked = (m_cmnInfo.Language != "ja");
        }

        /// <summary>通信: 通信設定 (ポート) を選んでから開始する</summary>
        private void ComButton_Click(object sender, RoutedEventArgs e)
        {
            ComSettingWindow comSetting = new ComSettingWindow
            {
                Owner = this
            };
            comSetting.ShowDialog();
            // When the port dialog is cancelled nothing starts, and this window stays open.
            if (comSetting.IsCancel == false)
            {
                StartMainWindow(CmnInfo.ToolActionTypes.ComCommunication);
            }
        }

        /// <summary>ファイル参照: メイン画面でログファイルを開く</summary>
        private void FileButton_Click(object sender, RoutedEventArgs e)
        {
            StartMainWindow(CmnInfo.ToolActionTypes.FileReference);
        }

        /// <summary>選択内容を共通情報に設定してメイン画面を表示する</summary>
        private void StartMainWindow(CmnInfo.ToolActionTypes actionType)
        {
            m_cmnInfo.Model = (ModelType)ModelButtons.FindIndex(button => button.IsChecked == true);
            m_cmnInfo.ActionType = actionType;
            // In the NA region the language group is hidden and the stored language is kept as it
            // is.
            if (m_cmnInfo.Region != "NA")
            {
                m_cmnInfo.Language = (LanguageJapanese.IsChecked == true) ? "ja" : "en";
            }

            m_cmnInfo._MainLinkToolUvWindow = new MainLinkToolUvWindow();
            m_cmnInfo._MainLinkToolUvWindow.Show();
            // Hide is used rather than Close, so Window_Closing does not run and the top window
            // stays hidden.
            Hide();
        }

        /// <summary>メイン画面を開かずに閉じたときは起動画面に戻る</summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (null == m_cmnInfo._MainLinkToolUvWindow)
            {
                m_cmnInfo._TopWindow.Show();
            }
        }
    }
}
