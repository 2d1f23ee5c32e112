/*
 * Web license user registration form. The constructor fills the fields from the stored user
 * information and proxy setting, and enables the form only when
 * WebLicenseActivator.CanSendRegistration allows it. Send validates the required fields, saves the
 * proxy setting, builds a user record from RegistCommonUserImformation and the form, and awaits
 * UserRegistration. Success closes the dialog; failure logs the exception, shows its message and
 * lets the user retry.
 */
using System;
using System.IO;
using System.Windows;
using LinkToolUv.Common;
using ServiceTool.WebActivation;
using ServiceTool.WebActivation.Models;

namespace LinkToolUv
{
    /// <summary>
    /// WebActivationDialog.xaml の相互作用ロジック
    /// Web認証のユーザ登録 (利用申請) と、登録したユーザ情報の確認・編集 (isUserInformation = true)。
    /// 送信は WebLicenseActivator.UserRegistration、送信できるかは CanSendRegistration による。
    /// </summary>
    public partial class WebActivationDialog : Window
    {
        /// <summary>旧方式 (ライセンスファイル認証) のユーザ情報ファイル</summary>
        private static string LegacyUserInfoPath
        {
            // Resolves under the current user's roaming application data folder, in a
            // ServiceToolUv subfolder, and is passed to RegistCommonUserImformation when sending.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ServiceToolUv", ".Information.bin"); }
        }

        public WebActivationDialog(bool isUserInformation)
        {
            InitializeComponent();

            if (isUserInformation)
            {
                Title = "User Information";
            }

            RegionComboBox.ItemsSource = ComboBoxItemProvider.RegionComboItems();
            CountryComboBox.ItemsSource = ComboBoxItemProvider.CountryComboItems();

            // 保存しているユーザ情報・プロキシ設定を表示する
            WebUserInformation user = WebLicenseActivator.GetUserInformation(false);
            RegionComboBox.SelectedValue = user.Region;
            CompanyNameTextBox.Text = user.CompanyName;
            LastNameTextBox.Text = user.LastName;
            FirstNameTextBox.Text = user.FirstName;
            MailAddressTextBox.Text = user.MailAddress;
            Add1TextBox.Text = user.Add1;
            Add2TextBox.Text = user.Add2;
            CountryComboBox.SelectedValue = user.Country;
            TelephoneTextBox.Text = user.Telephone;

            ProxySetting proxy = WebLicenseActivator.ProxySetting;
            UseProxyCheckBox.IsChecked = proxy.UseProxySetting;
            ProxyAddressTextBox.Text = proxy.Address;
            // The port is shown as text and is read back with int.TryParse on send.
            ProxyPortTextBox.Text = proxy.Port.ToString();
            ProxyUserTextBox.Text = proxy.UserID;
            ProxyPasswordBox.Password = proxy.Password;

            // The user fields and Send follow the same flag, so when registration is not allowed
            // nothing can be entered or sent there.
            UserGrid.IsEnabled = WebLicenseActivator.CanSendRegistration;
            SendButton.IsEnabled = WebLicenseActivator.CanSendRegistration;
        }

        /// <summary>プロキシ設定を保存し、ユーザ情報を送信する</summary>
        private async void SendButton_Click(object sender, RoutedEventArgs e)
        {
            int port;
            // Region, country, company, last name, first name and mail address are required, while
            // the address lines and telephone may be blank. The port must parse only when the
            // proxy is in use.
            if (RegionComboBox.SelectedValue == null || CountryComboBox.SelectedValue == null
                || string.IsNullOrWhiteSpace(CompanyNameTextBox.Text) || string.IsNullOrWhiteSpace(LastNameTextBox.Text)
                || string.IsNullOrWhiteSpace(FirstNameTextBox.Text) || string.IsNullOrWhiteSpace(MailAddressTextBox.Text)
                || (UseProxyCheckBox.IsChecked == true && !int.TryParse(ProxyPortTextBox.Text, out port)))
            {
                MessageBox.Show(Properties.Resources.MsgBox_Error, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // Parsed again because the short-circuit check above may not have parsed it. With the
            // proxy off, port text such as "abc" leaves port 0, and that is what gets saved.
            int.TryParse(ProxyPortTextBox.Text, out port);

            // The proxy setting is saved before the send, so it is kept even when registration
            // fails. The manual proxy type follows the check box, and authorization is on whenever
            // a proxy user ID is typed.
            WebLicenseActivator.SaveProxySetting(new ProxySetting
            {
                UseProxySetting = (UseProxyCheckBox.IsChecked == true),
                UseType = (UseProxyCheckBox.IsChecked == true) ? ProxySettingType.SetManually : ProxySettingType.None,
                Address = ProxyAddressTextBox.Text,
                Port = port,
                UseAuthorizationSetting = !string.IsNullOrEmpty(ProxyUserTextBox.Text),
                UserID = ProxyUserTextBox.Text,
                Password = ProxyPasswordBox.Password
            });

            WebUserInformation user = WebLicenseActivator.RegistCommonUserImformation(WebLicenseActivator.GetUserInformation(false), LegacyUserInfoPath);
            // The form values replace the matching fields of the returned record; any other fields
            // it carries stay as returned.
            user.Region = RegionComboBox.SelectedValue.ToString();
            user.CompanyName = CompanyNameTextBox.Text;
            user.LastName = LastNameTextBox.Text;
            user.FirstName = FirstNameTextBox.Text;
            user.MailAddress = MailAddressTextBox.Text;
            user.Add1 = Add1TextBox.Text;
            user.Add2 = Add2TextBox.Text;
            user.Country = CountryComboBox.SelectedValue.ToString();
            user.Telephone = TelephoneTextBox.Text;

            // Send is disabled during the await so a second click cannot start another
            // registration. It is re-enabled only on failure, because success closes the window.
            SendButton.IsEnabled = false;
            try
            {
                await WebLicenseActivator.UserRegistration(user);
                MessageBox.Show("The registration has been sent.", Title, MessageBoxButton.OK, MessageBoxImage.Information);
                Close();
            }
            catch (Exception ex)
            {
                Tracer.Write(ex);
                MessageBox.Show(ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                SendButton.IsEnabled = true;
            }
        }
    }
}
