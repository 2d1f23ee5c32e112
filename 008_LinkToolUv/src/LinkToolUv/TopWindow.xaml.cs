/*
 * Drives the start screen. The constructor records the current culture, applies the language and
 * region from settings and shows the file version. When web activation is on, it initializes the
 * license activator, then logs in and checks for updates in the background, marshalling every
 * control change back to the UI thread. It then runs `where python` through cmd.exe and saves the
 * first usable python.exe path to settings. Activation messages are read from resource strings
 * through hidden bound TextBoxes so a culture switch rewrites them; shared state goes through the
 * CmnInfo singleton.
 */
using ServiceTool.WebActivation;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Net.NetworkInformation;
using LinkToolUv.Common;

namespace LinkToolUv
{
    /// <summary>
    /// TopWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class TopWindow : Window
    {
        /// <summary>
        /// Shared singleton: this window registers itself there, stores the language, region and
        /// child windows in it, and raises the end flag on closing.
        /// </summary>
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// Armed only by Ctrl+Alt+F1 in Window_KeyDown and cleared by the constructor and
        /// StartButton_Click; while false, a right-click on the hidden button does nothing.
        /// </summary>
        private bool IsPasswordActive;

        public bool F_TopStartButton = true;

        /// <summary>
        /// Remaining days captured by ChangeWebActivationControl so TextChanged2 can rebuild the
        /// message with the same number after a culture change.
        /// </summary>
        private int Day;
        /// <summary>
        /// These TextBoxes are never placed in the window; they serve only as binding targets that
        /// turn resource strings into text and raise TextChanged when ResourceService switches
        /// culture.
        /// </summary>
        private TextBox Change0100031 = new TextBox();
        private TextBox Change01000321 = new TextBox();
        private TextBox Change01000322 = new TextBox();

        /*****************************************************************************/
        //［機　能］コンストラクタ
        //［引　数］なし
        //［戻り値］なし
        /*****************************************************************************/
        public TopWindow()
        {
            // Must run first, because LanguageChange hides and shows named controls and appends to
            // Title.
            InitializeComponent();

            IsPasswordActive = false;

            // カレント カルチャを保存
            m_cmnInfo.current_culture = System.Globalization.CultureInfo.CurrentCulture;
            // 言語
            var settings = Properties.Settings.Default;
            // settings.Culture only matters when Region is not "NA"; the NA region forces English.
            LanguageChange(settings.Culture);
            ///////////////////////////////////////
            m_cmnInfo._TopWindow = this;
            // Other code can read this flag from CmnInfo; it stays false until Window_Closing sets
            // it.
            m_cmnInfo._EndFlag = false;

            //Verの表示
            ToolVer.Content = "Ver." + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;

            ////////////////////////////////////////////////////////////////////////////
            // WebActivation
            ////////////////////////////////////////////////////////////////////////////
            if (m_cmnInfo.UseWebActivation)
            {
                // Initializes the activator before RemainDays, GetLogin or GetUpdate are used; its
                // own failures are logged and swallowed.
                CheckWebActivation();

                // Offline, the controls are updated at once from the locally known remaining days
                // and no login or update check is made.
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    // Written by the first continuation and read by the second; the second starts
                    // only after the first has finished, so it sees the final value.
                    bool isLogin = false;
                    WebLicenseActivator.GetLogin()
                        .ContinueWith((answer) =>
                        {
                            // On a faulted login, reading Result would throw, so only the
                            // exception is logged and isLogin stays false; the controls are
                            // refreshed either way.
                            if (answer.Exception == null)
                            {
                                isLogin = answer.Result;
                            }
                            else
                            {
                                Common.Tracer.Write(answer.Exception);
                            }
                            // Continuations run on pool threads, so the control change is sent to
                            // the UI thread; Invoke waits until it has been applied.
                            this.Dispatcher.Invoke(new Action(() => ChangeWebActivationControl(WebLicenseActivator.RemainDays)));
                        })
                        .ContinueWith((task) =>
                        {
                            // No update check without a successful login.
                            if (!isLogin) return;
                            // Blocks this pool thread for 100 ms before the update request is
                            // sent.
                            System.Threading.Tasks.Task.Delay(100).Wait();
                            WebLicenseActivator.GetUpdate()
                                .ContinueWith((answer) =>
                                {
                                    if (answer.Exception == null)
                                    {
                                        if (answer.Result)
                                        {
                                            this.Dispatcher.Invoke(new Action(() =>
                                            {
                                                // The updater runs modally on the UI thread; its
                                                // result decides whether the app installs or undoes
                                                // the update record.
                                                var win = new WebUpdater();
                                                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                                                bool? ret = win.ShowDialog();
                                                if (ret == true)
                                                {
                                                    // Starts the install batch from the folder the
                                                    // updater chose, then closes this window so the
                                                    // installer can proceed.
                                                    Set_AutoUpdate(win.installFolder);
                                                    Close();
                                                }
                                                else
                                                {
                                                    // A cancelled or failed update rolls back the update
                                                    // history, with null passed as the argument.
                                                    WebLicenseActivator.RollbackUpdateHistory(null);
                                                }
                                            }));
                                        }
                                    }
                                    else
                                    {
                                        Common.Tracer.Write(answer.Exception);
                                    }
                                });
                        });
                }
                else
                {
                    this.ChangeWebActivationControl(WebLicenseActivator.RemainDays);
                }
            }

            //Execute batchfile where python : Check Python location
            ExecBatProcess("where python", out string stdOut, out string stdErr, out int exitCode);

            //get python location list
            string[] line = stdOut.Replace("\r\n", "\n").Split('\n', '\r');

            //If the python location is not found, "Python not found" is displayed using MessageBox.
            bool SetPythonPath = true;
            for (int i = 0; i < line.Length; i++)
            {
                //イレギュラー対応
                if (line[i].IndexOf("python.exe") != -1 && line[i].IndexOf(@"Microsoft\WindowsApps\python.exe") == -1)
                {
                    SaveApplicationSettings(line[i]);
                    SetPythonPath = false;
                    break;
                }
            }
            if (SetPythonPath == true)
            {
                // Shown when no usable path is found; a PythonProgramPath saved earlier is left
                // unchanged.
                MessageBox.Show(Properties.Resources.UI01_0005);
            }
        }

        /*****************************************************************************/
        //［機　能］Pythonパスの保存
        //［引　数］PythonPath
        //［戻り値］なし
        /*****************************************************************************/
        private void SaveApplicationSettings(string PythonPath)
        {
            Properties.Settings settings = Properties.Settings.Default;
            settings.PythonProgramPath = PythonPath;
            // Persists the user settings so the Python path survives a restart.
            settings.Save();
        }

        /*****************************************************************************/
        //［機　能］リソース言語変更
        //［引　数］language：言語
        //［戻り値］なし
        /*****************************************************************************/
        private void LanguageChange(string language)
        {
            if (Properties.Settings.Default.Region == "NA")
            {
                m_cmnInfo.Language = "en";
                // Both resource services are switched so strings from this project and from
                // DataFrames use the same culture.
                ResourceService.Current.ChangeCulture("en");
                DataFrames.ResourceService.Current.ChangeCulture("en");
                m_cmnInfo.Region = "NA";
                SolvimexImage.Visibility = System.Windows.Visibility.Hidden;
                CarrierImage.Visibility = System.Windows.Visibility.Hidden;
                Copyright.Visibility = System.Windows.Visibility.Hidden;
                CopyrightNA.Visibility = System.Windows.Visibility.Visible;
                this.Title += " (NA)";
            }
            else
            {
                // Only the exact value "ja" selects Japanese; any other value falls through to
                // English.
                if (language == "ja")
                {
                    m_cmnInfo.Language = "ja";
                    ResourceService.Current.ChangeCulture("ja");
                    DataFrames.ResourceService.Current.ChangeCulture("ja");
                }
                else
                {
                    m_cmnInfo.Language = "en";
                    ResourceService.Current.ChangeCulture("en");
                    DataFrames.ResourceService.Current.ChangeCulture("en");
                    SolvimexImage.Visibility = System.Windows.Visibility.Hidden; // 暫定
                }
                // Non-NA installs clear Region; Set_AutoUpdate reads it to choose the install
                // batch file.
                m_cmnInfo.Region = "";
            }
        }

        /*****************************************************************************/
        //［機　能］Winodwsが閉じられる時のイベント関数
        //［引　数］sender：コントロールクラスのオブジェクト
        //　　　　　e    ：クラスのオブジェクト
        //［戻り値］なし
        /*****************************************************************************/
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Only raises the shared end flag; the close itself is not cancelled.
            m_cmnInfo._EndFlag = true;
        }

        /*****************************************************************************/
        //［機　能］スタートボタンを押された時のイベント関数
        //［引　数］sender：コントロールクラスのオブジェクト
        //　　　　　e    ：クラスのオブジェクト
        //［戻り値］なし
        /*****************************************************************************/
        private void StartButton_Click(object sender, RoutedEventArgs e)
        {
            // A new welcome window is created on every click, stored in CmnInfo and owned by this
            // window.
            m_cmnInfo._WelcomeToLinkToolUv = new WelcomeToLinkToolUv();
            m_cmnInfo._WelcomeToLinkToolUv.Owner = this;
            m_cmnInfo._WelcomeToLinkToolUv.Show();
            // This window is hidden rather than closed, so it stays alive as the owner of the
            // welcome window.
            Hide();
            // Disarms the password gesture so it must be pressed again after returning here.
            IsPasswordActive = false;
        }



        /*****************************************************************************/
        //［機　能］WebActivationリンクを押された時のイベント関数
        //［引　数］sender：コントロールクラスのオブジェクト
        //　　　　　e    ：クラスのオブジェクト
        //［戻り値］なし
        /*****************************************************************************/
        private void WebActivationLinkLabel_Click(object sender, RoutedEventArgs e)
        {
            // WebActivationダイアログ起動
            var dlg = new WebActivationDialog(false);
            // Blocks until the activation dialog closes; false is passed to its constructor.
            dlg.ShowDialog();
        }

        /*****************************************************************************/
        //［機　能］Web認証の初期化
        //［引　数］なし
        //［戻り値］なし
        /*****************************************************************************/
        private void CheckWebActivation()
        {
            // Any exception from initialization or from the debug.txt parameter setup is logged
            // and swallowed, so the window still opens.
            try
            {
                WebLicenseActivator.Initialize(
                    Properties.Settings.Default.ApplicationNameForApiUserRegist,
                    null,       // パフォーマンスカウンタグループ名
                    null        // パフォーマンスカウンタ項目名
                );

                var result = WebLicenseActivator.RemainDays;

                // debug.txtにキー値がある場合は設定する
                SetWebParameterFromAppConfig("Fo2c3F!l3V32s!on");
            }
            catch (Exception ex)
            {
                // Logged through TraceWrite, while the asynchronous login and update paths use
                // Tracer.Write.
                Common.Tracer.TraceWrite(ex);
            }
        }

        /*****************************************************************************/
        //［機　能］Web認証制御の反映
        //［引　数］remainDays：残り日数
        //［戻り値］なし
        /*****************************************************************************/
        private void ChangeWebActivationControl(int remainDays)
        {
            // The link is enabled only when user registration is allowed and Start only when usage
            // is allowed, so a state without usage rights leaves Start disabled.
            WebActivationLinkLabel.IsEnabled = WebLicenseActivator.CanUserRegistration;
            StartButton.IsEnabled = WebLicenseActivator.CanUsage;

            // ユーザ登録・利用可能の状態に応じて表示を切り替え
            if (WebLicenseActivator.ApprovalMessageState == ApprovalMessageStatus.Approval)
            {
                // リソースの日本語データを表示する　無期限に変化はない
                Binding Resouce_UI01_0003_1 = new Binding();
                // Approved state: the fixed text UI01_0003_1 is read through the hidden box, and
                // TextChanged1 keeps the label in step with later culture changes.
                Resouce_UI01_0003_1.Source = ResourceService.Current;
                Resouce_UI01_0003_1.Mode = BindingMode.OneWay;
                Resouce_UI01_0003_1.Path = new PropertyPath("Resources.UI01_0003_1");
                // SetBinding pushes the current value into Text at once, which is why the next
                // line can read it directly.
                Change0100031.SetBinding(TextBox.TextProperty, Resouce_UI01_0003_1);//->一時的にバインドして値を取得

                WebActivationLinkTextBlock.Text = Change0100031.Text;
                Change0100031.TextChanged += TextChanged1;

                // Clears any text decorations on the label in the approved state.
                WebActivationLinkTextBlock.TextDecorations = null;
            }
            else
            {
                string messageMoji = "";

                // Not-yet state: two resource strings joined without a day count.
                if (WebLicenseActivator.ApprovalMessageState == ApprovalMessageStatus.Notyet)
                {
                    //リソースの日本語データを表示する　無期限に変化はない
                    Binding Resouce_UI01_0003_23 = new Binding();
                    Resouce_UI01_0003_23.Source = ResourceService.Current;
                    Resouce_UI01_0003_23.Mode = BindingMode.OneWay;
                    Resouce_UI01_0003_23.Path = new PropertyPath("Resources.UI01_0003_23");
                    Change01000321.SetBinding(TextBox.TextProperty, Resouce_UI01_0003_23);//->一時的にバインドして値を取得
                    messageMoji = Change01000321.Text;

                    //リソースの日本語データを表示する　無期限に変化はない
                    Binding Resouce_UI01_0003_24 = new Binding();
                    Resouce_UI01_0003_24.Source = ResourceService.Current;
                    Resouce_UI01_0003_24.Mode = BindingMode.OneWay;
                    Resouce_UI01_0003_24.Path = new PropertyPath("Resources.UI01_0003_24");
                    Change01000322.SetBinding(TextBox.TextProperty, Resouce_UI01_0003_24);//->一時的にバインドして値を取得

                    WebActivationLinkTextBlock.Text = messageMoji + Change01000322.Text;
                }
                else             //上記の場合以外はまとめて処理
                {
                    // Any other state: prefix, remaining days, suffix. With UI01_0003_21 resolving
                    // to "A", UI01_0003_22 to "B" and remainDays 30, the label reads "A30B".
                    Day = remainDays;//値を持ち回りたいフィールド変数に代入
                    //リソースの日本語データを表示する
                    Binding Resouce_UI01_0003_21 = new Binding();
                    Resouce_UI01_0003_21.Source = ResourceService.Current;
                    Resouce_UI01_0003_21.Mode = BindingMode.OneWay;
                    Resouce_UI01_0003_21.Path = new PropertyPath("Resources.UI01_0003_21");
                    Change01000321.SetBinding(TextBox.TextProperty, Resouce_UI01_0003_21);//->一時的にバインドして値を取得
                    messageMoji = Change01000321.Text + Day.ToString();

                    //リソースの日本語データを表示する
                    Binding Resouce_UI01_0003_22 = new Binding();
                    Resouce_UI01_0003_22.Source = ResourceService.Current;
                    Resouce_UI01_0003_22.Mode = BindingMode.OneWay;
                    Resouce_UI01_0003_22.Path = new PropertyPath("Resources.UI01_0003_22");
                    Change01000322.SetBinding(TextBox.TextProperty, Resouce_UI01_0003_22);//->一時的にバインドして値を取得

                    WebActivationLinkTextBlock.Text = messageMoji + Change01000322.Text;

                }
                // Only the second box is watched; its handler rebuilds the whole message from both
                // boxes and the stored Day.
                Change01000322.TextChanged += TextChanged2;
            }
        }

        /*****************************************************************************/
        //［機　能］リソースデータの変化監視
        //［引　数］sender：コントロールクラスのオブジェクト
        //　　　　　e    ：クラスの
        //［戻り値］なし
        /*****************************************************************************/
        private void TextChanged1(object sender, TextChangedEventArgs e)
        {
            // Runs when the binding delivers the string for a new culture.
            WebActivationLinkTextBlock.Text = Change0100031.Text;
        }

        /*****************************************************************************/
        //［機　能］リソースデータの変化監視
        //［引　数］sender：コントロールクラスのオブジェクト
        //　　　　　e    ：クラスの
        //［戻り値］なし
        /*****************************************************************************/
        private void TextChanged2(object sender, TextChangedEventArgs e)
        {
            //Chage01000322イベント関数のためDay変数(フィールド変数)で対応
            if (WebLicenseActivator.ApprovalMessageState == ApprovalMessageStatus.Notyet)
            {
                // The approval state is checked again when the event fires, so the format follows
                // the activator's current state.
                WebActivationLinkTextBlock.Text = Change01000321.Text + Change01000322.Text;
            }
            else
            {
                // Uses the stored Day, since the event carries no day count.
                WebActivationLinkTextBlock.Text = Change01000321.Text + Day.ToString() + Change01000322.Text;
            }
        }

        /*****************************************************************************/
        //［機　能］Execute command
        //［引　数］executeCommand　実行コマンド
        //［戻り値］0：正常　16：異常
        /*****************************************************************************/
        //execute cs, command
        public static int ExecBatProcess(string executeCommand, out string stdOut, out string stdErr, out int exitCode)
        {
            // Defaults that the finally block copies to the out parameters, so callers always get
            // non-null strings, even when the process fails to start.
            string sOut = "";
            string sErro = "";
            int exC = 0;
            // The command runs through cmd.exe /c with no window and both output streams
            // redirected; the return value only reports whether this step succeeded.
            try
            {
                //Create Process.Start()instance
                Process p = new Process();
                //start process, out to mamory
                p = Process.Start(new ProcessStartInfo("cmd.exe", "/c " + executeCommand)
                {
                    //Disable window
                    CreateNoWindow = true,
                    //shell don't start
                    UseShellExecute = false,
                    //Redirect standard output
                    RedirectStandardOutput = true,
                    //Redirect standard error
                    RedirectStandardError = true
                });
                //Waiting for the end of the process
                p.WaitForExit();
                //Read out message
                sOut = p.StandardOutput.ReadToEnd();
                //Read error message
                sErro = p.StandardError.ReadToEnd();
                //Get return code
                exC = p.ExitCode;
                //release resources used by the process
                p.Close();
                //return code
                return 0;
            }
            catch
            {
                // Any exception, such as failing to start cmd.exe, returns 16 with empty output
                // and exit code 0.
                return 16;
            }
            finally
            {
                // Runs on both paths after the return value is chosen, so out values are set
                // whether 0 or 16 is returned.
                stdOut = sOut;
                stdErr = sErro;
                exitCode = exC;
            }

        }

        /*****************************************************************************/
        //［機　能］自動更新処理
        //［引　数］_installFolder　インストールフォルダ
        //［戻り値］なし
        /*****************************************************************************/
        public static void Set_AutoUpdate(string _installFolder)
        {
            //更新バッチファイル

            //batch file path Hardcoding
            string batpath = "";
            string Folder = "";
            // NA installs run Install_NA.bat; every other region, Japanese included, runs
            // Install_en.bat.
            string LanguageFile = CmnInfo.GetInstance().Region == "NA" ? "NA" : "en";

            Folder = _installFolder;
            batpath = "Install_" + LanguageFile + ".bat";
            //Create Folder + batch path
            ProcessStartInfo pInfo = new ProcessStartInfo();
            // ComSpec holds the path of the command interpreter.
            pInfo.FileName = Environment.GetEnvironmentVariable("ComSpec");
            pInfo.CreateNoWindow = false;
            pInfo.UseShellExecute = false;
            // Example: folder C:\App gives the arguments /c "C:\App\Install_en.bat"; the quotes
            // keep paths with spaces intact.
            pInfo.Arguments = "/c \"" + Folder + "\\" + batpath + "\"";
            pInfo.WorkingDirectory = Folder;
            // Not waited on; the caller closes this window right after starting the batch.
            Process.Start(pInfo);
        }

        /*****************************************************************************/
        //［機　能］Seacret奥義ボタンバーを右クリック時のイベント関数
        //［引　数］sender：コントロールクラスのオブジェクト
        //　　　　　e    ：クラスのオブジェクト
        //［戻り値］なし
        /*****************************************************************************/
        private void SeacretButton_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The right-click opens the password dialog only after Ctrl+Alt+F1 has armed it.
            if (IsPasswordActive == true)
            {
                MessageboxShow();
            }
        }

        /*****************************************************************************/
        //　機　能　Ctrl+Alt+F1が押された時
        //　引　数　sender：コントロールクラスのオブジェクト
        //　　　　　e　　 ：クラスのオブジェクト
        //　戻り値　なし
        /*****************************************************************************/
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Live key states are read instead of e.Key, so the gesture is recognized on whichever
            // key of Alt, Ctrl and F1 goes down last while the others are held; either Alt and
            // either Ctrl count.
            if ((Keyboard.GetKeyStates(Key.LeftAlt) & KeyStates.Down) == KeyStates.Down
                || (Keyboard.GetKeyStates(Key.RightAlt) & KeyStates.Down) == KeyStates.Down)
            {
                if ((Keyboard.GetKeyStates(Key.LeftCtrl) & KeyStates.Down) == KeyStates.Down
                    || (Keyboard.GetKeyStates(Key.RightCtrl) & KeyStates.Down) == KeyStates.Down)
                {
                    if ((Keyboard.GetKeyStates(Key.F1) & KeyStates.Down) == KeyStates.Down)
                    {
                        IsPasswordActive = true;
                    }
                }
            }
        }

        /*****************************************************************************/
        //［機　能］Password認証MessageBoxFormを開く
        //［引　数］なし
        //［戻り値］なし
        /*****************************************************************************/
        private void MessageboxShow()
        {
            // A new dialog, constructed with 1, is created each time, kept in CmnInfo and shown
            // modally.
            m_cmnInfo._PasswordMessageBox = new PasswordMessageBox(1);
            m_cmnInfo._PasswordMessageBox.ShowDialog();
        }

        /*****************************************************************************/
        //［機　能］debug.txtの値をWeb認証パラメータに設定
        //［引　数］key：キー
        //［戻り値］なし
        /*****************************************************************************/
        private static void SetWebParameterFromAppConfig(string key)
        {
            // With no debug.txt or no line for the key, the activator parameter is left untouched.
            var value = GetDebugValue(key);
            if (value == null)
            {
                return;
            }
            WebLicenseActivator.SetParameter(key, value);
        }

        /*****************************************************************************/
        //［機　能］debug.txtからキーの値を取得
        //［引　数］key：キー
        //［戻り値］値（無い場合はnull）
        /*****************************************************************************/
        private static string GetDebugValue(string key)
        {
            // debug.txt is looked up in the application base directory, not the current working
            // directory.
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "debug.txt");
            if (File.Exists(path) == false)
            {
                return null;
            }
            // The first line that begins with "key:" wins and the rest of that line is trimmed;
            // for key K, the line "K: abc " yields "abc". Matching is case-sensitive, and a line
            // with leading spaces does not match.
            foreach (var config in File.ReadLines(path))
            {
                if (config.StartsWith(key + ":"))
                {
                    return config.Substring((key + ":").Length).Trim();
                }
            }
            // Null signals "not found" to SetWebParameterFromAppConfig.
            return null;
        }
    }
}
