/*
 * Runs a tabbed wizard window for license activation. One path collects user details and writes
 * them, with a base64 copy of the license file and the machine key, to a file the user picks, and
 * can then open a mail client. The other path reads a returned file, registers its password with
 * the activation controller and stores the details encrypted under the user's application data
 * folder. On construction GetRemainDays reads the license resource and creates the controller that
 * both paths later use. When the user is already authenticated, the window opens straight to a
 * read-only view of the stored details.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Midarel.DynaDoctor.Activation;
using LinkToolUv.Properties;
using forms = System.Windows.Forms;

namespace LinkToolUv
{
    /// <summary>
    /// ActivationDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class ActivationDialog : Window
    {
        /// <summary>
        /// Assigned by GetRemainDays only when the license resource is not disabled; the save and
        /// load Next handlers both call into it.
        /// </summary>
        public ActivationController Controller { get; set; }
        public bool UserAuthenticated
        {
            // True when GetRemainDays is negative, which includes the -1 returned for a disabled
            // resource; each read rereads the license file and may replace Controller.
            get
            {
                return (GetRemainDays() < 0);
            }
        }

        private string UserInfoPath
        {
            // Written by the load page after successful registration and read back by
            // LoadUserInformation, so both rely on this same folder and file name.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ServiceToolUv", ".Information.bin"); }
        }
        /// <summary>
        /// Builds a new array on every read; Section and Title are not in it, so they may stay
        /// empty without blocking the user-info Next button.
        /// </summary>
        private TextBox[] RequiredInputs { get { return new System.Collections.ArrayList { CountryTextBox, SalesTextBox, FirstNameTextBox, LastNameTextBox, MailAddressTextBox, TelephoneTextBox }.ToArray(typeof(TextBox)) as TextBox[]; } }
        /// <summary>
        /// Also feeds the suggested save file name, which is why the two name boxes are checked for
        /// characters invalid in file names.
        /// </summary>
        private string CombineUserName { get { return FirstNameTextBox.Text + " " + LastNameTextBox.Text; } }

        private string LicenseFilter = "License Files (*.xml)|*.xml";
        private string LicenseFileName = "VRF_License.xml";

        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// These boxes are never placed in the window; each is bound one-way to a localized
        /// resource string so its Text can serve as a message box title or body in the current
        /// resource language.
        /// </summary>
        private TextBox Change190600 = new TextBox();
        private TextBox Change190601 = new TextBox();
        private TextBox Change190602 = new TextBox();
        private TextBox Change190603 = new TextBox();
        private TextBox Change190604 = new TextBox();
        private TextBox Change190605 = new TextBox();
        private TextBox Change190606 = new TextBox();
        private TextBox Change190607 = new TextBox();


        public ActivationDialog()
        {
            InitializeComponent();

            // Order matters: the default tab and radio button are set first, then
            // CheckUserAuthentication may switch to the user-info tab, and CheckInputUserInfo sets
            // the Next button from whatever the boxes then hold.
            WizardSelectTabPage.IsSelected = true;
            LicenseCreateRadioButton.IsChecked = true;

            CheckUserAuthentication();
            CheckInputUserInfo();
        }

        public void Dispose()
        {
            // Only closes the window; nothing else is released.
            Close();
        }

        private void WizardSelectNextButton_Click(object sender, RoutedEventArgs e)
        {
            // Creating a license requires the registration dialog to return true; cancelling
            // leaves the wizard on the select page.
            if (LicenseCreateRadioButton.IsChecked.Value)
            {
                var dialog = new UserRegistrationDialog();
                if (!dialog.ShowDialog().Value)
                    return;

                UserInfoTabPage.IsSelected = true;
            }
            else
            {
                LicenseLoadTabPage.IsSelected = true;
            }
        }
        private void UserInfoNextButton_Click(object sender, RoutedEventArgs e)
        {
            LicenseSaveTabPage.IsSelected = true;
        }

        private void LicenseSaveNextButton_Click(object sender, RoutedEventArgs e)
        {
            // Whitespace-only paths are rejected here, showing the UI19_0607 text under the
            // UI19_0606 title.
            if (string.IsNullOrWhiteSpace(SavePathTextBox.Text))
            {
                Change190606.SetBinding(TextBox.TextProperty, new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI19_0606") });
                Change190606.TextChanged += TextChanged;

                Change190607.SetBinding(TextBox.TextProperty, new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI19_0607") });
                Change190607.TextChanged += TextChanged;
                MessageBox.Show(Change190607.Text, Change190606.Text, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var assembly = Assembly.GetExecutingAssembly().GetName();

            // The license file at GetLicensePath is embedded as base64 so the receiver gets its
            // exact bytes; if reading it throws, nothing is written.
            var info = new UserInformation()
            {
                Country = CountryTextBox.Text,
                Sales = SalesTextBox.Text,
                UserName = CombineUserName,
                MailAddress = MailAddressTextBox.Text,
                Section = SectionTextBox.Text,
                Title = TitleTextBox.Text,
                Telephone = TelephoneTextBox.Text,
                MachineKey = Controller.GetMachineKey(),
                License = Convert.ToBase64String(File.ReadAllBytes(GetLicensePath())),
                AssemblyTitle = assembly.Name,
                AssemblyVersion = assembly.Version.ToString(),
                Created = DateTime.Now,
            };

            UserInformation.Write(SavePathTextBox.Text, info);

            // Process.Start with a mailto URI lets the shell open the default mail client.
            if (RunToSaveCheckBox.IsChecked.Value)
                Process.Start(MakeMailCommand(info));

            // False even after a successful write, because activation only completes on the load
            // path, which sets true.
            DialogResult = false;
            Close();
        }

        private void UserInfoTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Runs on every edit so the Next button follows the required fields.
            CheckInputUserInfo();

            if (sender == FirstNameTextBox || sender == LastNameTextBox)
            {
                var invalid = ' ';
                var tb = sender as TextBox;
                // For example, typing "A/B" finds '/' and shows "[/] " before the error text; the
                // typed text itself is kept.
                if (HasInvalidFileNameChar(tb.Text, ref invalid))
                {
                    var inv = string.Format("[{0}] ", invalid.ToString());
                    MessageBox.Show(inv + Properties.Resources.MsgBox_Error, Properties.Resources.MsgBox_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }
        private void ActivationAddressButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Clipboard.Clear();
                // Passing true asks the clipboard to keep the data after the application exits;
                // clipboard access can throw when another process holds it, which the catch
                // reports.
                Clipboard.SetDataObject(ActivationAddressLinkLabel.Content, true);
            }
            catch
            {
                MessageBox.Show(Properties.Resources.UI19_0107, Properties.Resources.MsgBox_Error, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }
        private void UserInfoAuthenticatButton_Click(object sender, RoutedEventArgs e)
        {
            // Opened read-only to show the registered details; its result is ignored.
            var dialog = new UserRegistrationDialog() { ReadTextOnly = true };
            dialog.ShowDialog();
        }
        private void UserInfoBackButton_Click(object sender, RoutedEventArgs e)
        {
            WizardSelectTabPage.IsSelected = true;
        }
        private void SavePathBrowseButton_Click(object sender, RoutedEventArgs e)
        {
            using (var dialog = new forms.SaveFileDialog())
            {
                var now = DateTime.Now;

                dialog.Filter = LicenseFilter;
                // Suggests "<first> <last> <digits> VRF_License.xml", where the eight digits are
                // month, day, hour and minute at the moment of the click.
                dialog.FileName = string.Format("{0} {1:MMddHHmm} {2}", CombineUserName, now, LicenseFileName);

                if (dialog.ShowDialog() == forms.DialogResult.OK)
                {
                    SavePathTextBox.Text = dialog.FileName;
                }
            }
        }


        /// <summary>
        /// Returns -1 for a disabled resource, 0 when Initialize throws ActivationException or the
        /// controller is not activated, otherwise the controller's remaining days; other
        /// exceptions, such as from reading the resource, propagate to the caller, including the
        /// constructor.
        /// </summary>
        public int GetRemainDays()
        {
            var resource = LicenseResource.Read(GetLicensePath());
            if (resource.Disabled)
                return -1;

            // Each call replaces any earlier controller with a fresh one.
            Controller = new ActivationController();

            try
            {
                Controller.Initialize(resource);
            }
            catch (ActivationException)
            {
                return 0;
            }

            if (!Controller.IsActivated)
                return 0;

            return Controller.GetProtectInfomation().RemainDays;
        }
        private void CheckUserAuthentication()
        {
            // A user who is not authenticated keeps the wizard exactly as the constructor set it.
            if (!UserAuthenticated)
                return;

            UserInfoTabPage.IsSelected = true;
            UserInfoAuthenticatButton.Visibility = Visibility.Visible;
            UserInfoBackButton.Visibility = Visibility.Hidden;
            UserInfoNextButton.Visibility = Visibility.Hidden;

            // The fields are locked and the first/last name boxes swapped for one user-name box,
            // since the stored details hold a single combined name.
            CountryTextBox.IsEnabled = false;
            SalesTextBox.IsEnabled = false;
            UserNameTextBox.IsEnabled = false;
            MailAddressTextBox.IsEnabled = false;
            SectionTextBox.IsEnabled = false;
            TitleTextBox.IsEnabled = false;
            TelephoneTextBox.IsEnabled = false;

            UserNameLabel.Visibility = Visibility.Visible;
            UserNameTextBox.Visibility = Visibility.Visible;

            LastNameLabel.Visibility = Visibility.Hidden;
            LastNameTextBox.Visibility = Visibility.Hidden;
            FirstNameLabel.Visibility = Visibility.Hidden;
            FirstNameTextBox.Visibility = Visibility.Hidden;

            LoadUserInformation();
        }
        private string GetLicensePath()
        {
            // The license sits beside the entry assembly, under the file name held in the
            // LicenseKey setting.
            return Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), Settings.Default.LicenseKey);
        }
        private void CheckInputUserInfo()
        {
            // Stops at the first empty box; whitespace counts as filled, unlike the save path
            // check.
            for (int i = 0, count = RequiredInputs.Length; i < count; i++)
            {
                if (RequiredInputs[i].Text == null || RequiredInputs[i].Text == "")
                {
                    UserInfoNextButton.IsEnabled = false;
                    return;
                }
            }
            UserInfoNextButton.IsEnabled = true;
        }
        private bool HasInvalidFileNameChar(string value, ref char invalidChar)
        {
            // Reports only the first invalid character; invalidChar is left unchanged when none is
            // found.
            var index = value.IndexOfAny(Path.GetInvalidFileNameChars());
            var result = index > -1;
            if (index > -1)
                invalidChar = value[index];

            return result;
        }

        private void LoadUserInformation()
        {
            // Reads the file the load path encrypted; its fields fill the disabled boxes.
            var info = UserInformation.Decryption(UserInfoPath, false);

            CountryTextBox.Text = info.Country;
            SalesTextBox.Text = info.Sales;
            UserNameTextBox.Text = info.UserName;
            MailAddressTextBox.Text = info.MailAddress;
            SectionTextBox.Text = info.Section;
            TitleTextBox.Text = info.Title;
            TelephoneTextBox.Text = info.Telephone;
        }

        /// <summary>
        /// Builds a mailto URI for the activation request, with the subject escaped by URLEncode.
        /// </summary>
        private string MakeMailCommand(UserInformation info)
        {
            const string MailTo = "activation-support@mail.example";
            var subject = URLEncode("DynaDoctor: request activation code");

            var tips = "下記の情報は削除しないでください。"
                     + Environment.NewLine
                     + "また、会社名、ユーザ名等は正しい情報を入力してください。"
                     + Environment.NewLine
                     + "ユーザ情報で不明な点がある場合、ライセンスの発行はできません。";

            var body = URLEncode(tips + info);
            var mailto = string.Format("mailto:{0}?subject={1}", MailTo, subject, body);
            return mailto;
        }
        private string URLEncode(string value)
        {
            // Percent is replaced first so the percent signs added by later replacements are not
            // escaped again; for example "a=b" becomes "a%3Db", and each newline becomes "%0D%0A".
            return value.Replace("%", "%25").Replace("=", "%3D").Replace("?", "%3F").Replace("&", "%26").Replace("\"", "%22").Replace("#", "%35").Replace(Environment.NewLine, "%0D%0A");
        }

        private void LicenseSaveBackButton_Click(object sender, RoutedEventArgs e)
        {
            UserInfoTabPage.IsSelected = true;
        }
        private void LicenseLoadBackButton_Click(object sender, RoutedEventArgs e)
        {
            WizardSelectTabPage.IsSelected = true;
        }
        private void LicenseLoadNextButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The bindings are set on each click before their texts are read, so the messages
                // use the current resource values.
                Change190600.SetBinding(TextBox.TextProperty, new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI19_0600") });
                Change190600.TextChanged += new TextChangedEventHandler(TextChanged);

                Change190601.SetBinding(TextBox.TextProperty, new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI19_0601") });
                Change190601.TextChanged += new TextChangedEventHandler(TextChanged);

                Change190603.SetBinding(TextBox.TextProperty, new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI19_0603") });
                Change190603.TextChanged += new TextChangedEventHandler(TextChanged);

                Change190605.SetBinding(TextBox.TextProperty, new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI19_0605") });
                Change190605.TextChanged += new TextChangedEventHandler(TextChanged);

                Change190607.SetBinding(TextBox.TextProperty, new Binding() { Source = ResourceService.Current, Mode = BindingMode.OneWay, Path = new PropertyPath("Resources.UI19_0607") });
                Change190607.TextChanged += new TextChangedEventHandler(TextChanged);

                // An empty path shows UI19_0607 and a missing file shows UI19_0605, both under the
                // UI19_0600 title, and the dialog stays open.
                if (string.IsNullOrEmpty(LoadPathTextBox.Text))
                {
                    MessageBox.Show(Change190607.Text, Change190600.Text, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                if (!File.Exists(LoadPathTextBox.Text))
                {
                    MessageBox.Show(Change190605.Text, Change190600.Text, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // Registration and Finish run before encrypting, so the stored details are only
                // written after the controller accepts the password; any exception in the try
                // block goes to the catch, which shows UI19_0601 and keeps the dialog open.
                var info = UserInformation.Read(LoadPathTextBox.Text);
                Controller.Registration(info.Password);
                Controller.Finish();
                UserInformation.Encryption(UserInfoPath, info);

                MessageBox.Show(Change190603.Text, Change190600.Text, MessageBoxButton.OK, MessageBoxImage.Information);
                DialogResult = true;
                Close();
            }
            catch
            {
                MessageBox.Show(Change190601.Text, Change190600.Text, MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }
        /// <summary>
        /// Attached to each hidden message box; its body is empty, so it has no effect.
        /// </summary>
        private void TextChanged(object sender, TextChangedEventArgs e)
        {

        }
        private void LoadPathBrowseButton_Click(object sender, RoutedEventArgs e)
        {
            using (var dialog = new forms.OpenFileDialog())
            {
                dialog.Filter = LicenseFilter;
                // Opens with the default license file name suggested.
                dialog.FileName = LicenseFileName;

                if (dialog.ShowDialog() == forms.DialogResult.OK)
                {
                    LoadPathTextBox.Text = dialog.FileName;
                }
            }
        }
    }
}
