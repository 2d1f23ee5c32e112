using ServiceTool.WebActivation;
using ServiceTool.WebActivation.Models;
using System;
using System.Windows;
using System.Windows.Input;

namespace LinkToolUv
{
    /// <summary>
    /// VersionInfoWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class VersionInfoWindow : Window
    {
        #region 共通情報
        /// <summary>
        /// Shared instance whose Region and UseWebActivation values choose what the constructor
        /// shows, and which holds the password box that MessageboxShow creates.
        /// </summary>
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        #endregion

        #region 初期処理
        public VersionInfoWindow()
        {
            // Must run before the labels below are set, because it creates the named controls.
            InitializeComponent();

            // プログラムバージョン
            ProgramVersion.Content = "Ver." + System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;

            // リージョン指定
            if (this.m_cmnInfo.Region == "NA")
            {
                // リージョンがNAだったら
                this.Copyright.Visibility = Visibility.Hidden;
                this.CopyrightNA.Visibility = Visibility.Visible;
            }

            // アクティベート済みだったら有効期限を表示
            if (this.m_cmnInfo.UseWebActivation)
            {
                this.Expiration.Visibility = Visibility.Visible;
                // The user information file is decrypted every time the window opens, even when
                // the date check below hides the result.
                WebUserInformation webUserInformation = WebUserInformation.Decryption(WebLicenseActivator.UserInforFilePath, true);

                // ライセンスの有効期限表示
                if (WebLicenseActivator.Expirationdate.Date != DateTime.MinValue.Date && WebLicenseActivator.ApprovedAppRegion)
                {
                    this.ExpirationDate.Visibility = Visibility.Visible;
                    // Shown only when the activator's expiration date is set and the app region is
                    // approved; hyphens in the stored text become slashes.
                    this.ExpirationDate.Content = webUserInformation.ExpirationDate.Replace('-', '/');
                }
            }
        }
        #endregion

        #region アクション
        /// <summary>
        /// OK_Buttonクリックで閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OK_button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// シークレットボタンのダブルクリック動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SeacretButton_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.MessageboxShow();
        }

        /// <summary>
        /// パスワードウィンドウを表示
        /// </summary>
        private void MessageboxShow()
        {
            this.m_cmnInfo._PasswordMessageBox = new PasswordMessageBox();
            // ShowDialog blocks until the password box closes, and only then does this window
            // close.
            this.m_cmnInfo._PasswordMessageBox.ShowDialog();
            this.Close();
        }
    }
}
