/*
 * Main window of the tool. At construction it sets up the ribbon for the hidden-mode level, region
 * and web-activation flags. It loads the saved unit and culture choices and copies them into the
 * static fields of the DataFrames indoor and outdoor classes. Ribbon handlers move ContentFrame
 * between pages picked from a per-model URI table, and they open auxiliary windows whose
 * references live in the CmnInfo singleton. Entering any DN page needs a confirmation, halts the
 * equipment and starts a ten-minute halt timer; DispChange records that page, so leaving it closes
 * the window and reboots the system. Closing ends communication, deletes the log database files,
 * saves settings and closes every child window held in CmnInfo.
 */
using DataFrames;
using LinkToolUv.Common;
using LinkToolUv.Model;
using LinkToolUv.Properties;
using ServiceTool.WebActivation;
using ServiceTool.WebActivation.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Printing;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;
using System.Windows.Threading;

namespace LinkToolUv
{
    /// <summary>
    /// MainLinkToolUvWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainLinkToolUvWindow : Window
    {
        #region Filed
        /// <summary>
        /// Singleton shared with the other windows and pages. This window reads the model,
        /// language, region and unit choices from it, and stores and clears the references to the
        /// auxiliary windows it opens.
        /// </summary>
        CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// NavigationService of ContentFrame, taken in the constructor. Every page change below
        /// goes through it.
        /// </summary>
        private NavigationService _navi;
        /// <summary>
        /// View model created with this window. It owns the communication and logging commands and
        /// the init-sequence and log-DB callbacks. It is disposed in the Closing handler.
        /// </summary>
        private MainWindowViewModel MainWindowVM;

        /// <summary>グラフ種類がindoor</summary>
        public bool SystemDataList_InDoor_IsActive = false;

        /// <summary>グラフ種類がoutdoor</summary>
        public bool SystemDataList_OutDoor_IsActive = false;

        /// <summary>DN設定画面で機器の動作を定期的に停止させるタイマ</summary>
        private DispatcherTimer SystemHaltTimer;

        /// <summary>
        /// ModelType 0～4による定義を配置するリスト
        /// </summary>
        private List<List<Uri>> _ModelList = new List<List<Uri>> {
	    new List<Uri> { new Uri("NoContentPage.xaml", UriKind.Relative),
			    new Uri("SystemConfigPage_smms_u.xaml", UriKind.Relative),
			    new Uri("DnSettingAPage.xaml", UriKind.Relative),
			    new Uri("EasyDnSettingPage.xaml", UriKind.Relative),
			    new Uri("DetailDnSettingPage.xaml", UriKind.Relative),
			    new Uri("DetailDnSettingPageOutDoorUnit.xaml", UriKind.Relative),
                new Uri("DnSettingDPage.xaml", UriKind.Relative),
                new Uri("DnSettingFSUnit.xaml", UriKind.Relative) },
	    new List<Uri> { new Uri("NoContentPage.xaml", UriKind.Relative),
			    new Uri("SystemConfigPage_smms_inf.xaml", UriKind.Relative),
                new Uri("DnSettingAPage.xaml", UriKind.Relative),
                new Uri("EasyDnSettingPage.xaml", UriKind.Relative),
			    new Uri("DetailDnSettingPage.xaml", UriKind.Relative),
			    new Uri("DetailDnSettingPageOutDoorUnit.xaml", UriKind.Relative),
                new Uri("DnSettingDPage.xaml", UriKind.Relative),
                new Uri("DnSettingFSUnit.xaml", UriKind.Relative) },
	    new List<Uri> { new Uri("NoContentPage.xaml", UriKind.Relative),
			    new Uri("SystemConfigPage_shrm_a.xaml", UriKind.Relative),
			    new Uri("DnSettingAPage.xaml", UriKind.Relative),
			    new Uri("EasyDnSettingPage.xaml", UriKind.Relative),
			    new Uri("DetailDnSettingPage.xaml", UriKind.Relative),
			    new Uri("DetailDnSettingPageOutDoorUnit.xaml", UriKind.Relative),
                new Uri("DnSettingDPage.xaml", UriKind.Relative),
                new Uri("DnSettingFSUnit.xaml", UriKind.Relative) },
	    new List<Uri> { new Uri("NoContentPage.xaml", UriKind.Relative),
			    new Uri("SystemConfigPage_smms_mini.xaml", UriKind.Relative),
			    new Uri("DnSettingAPage.xaml", UriKind.Relative),
			    new Uri("EasyDnSettingPage.xaml", UriKind.Relative),
			    new Uri("DetailDnSettingPage.xaml", UriKind.Relative),
			    new Uri("DetailDnSettingPageOutDoorUnit.xaml", UriKind.Relative),
                new Uri("DnSettingDPage.xaml", UriKind.Relative),
                new Uri("DnSettingFSUnit.xaml", UriKind.Relative) },
	    new List<Uri> { new Uri("NoContentPage.xaml", UriKind.Relative),
			    new Uri("SystemConfigPage_shrm_u.xaml", UriKind.Relative),
			    new Uri("DnSettingAPage.xaml", UriKind.Relative),
			    new Uri("EasyDnSettingPage.xaml", UriKind.Relative),
			    new Uri("DetailDnSettingPage.xaml", UriKind.Relative),
			    new Uri("DetailDnSettingPageOutDoorUnit.xaml", UriKind.Relative),
                new Uri("DnSettingDPage.xaml", UriKind.Relative),
                new Uri("DnSettingFSUnit.xaml", UriKind.Relative) }
        };

        /// <summary>
        /// DN設定画面から他の画面に遷移変更する場合、画面を閉じる前に十分な時間のディレイが入るようにダイアログを表示
        /// DN設定画面へ遷移する際は、誤操作でリブートしないように「戻る」という文言でダイアログを表示
        /// </summary>
        string DispChange = "";
        /// <summary>
        /// Off-screen TextBoxes used only as holders for localized text. bindingTextInit binds
        /// Change200000 to Change200004 one-way to ResourceService.Current. Their Text therefore
        /// follows the current culture, and the DN confirmation dialogs build their message and
        /// caption from it.
        /// </summary>
        TextBox Change200000 = new TextBox();
        TextBox Change200001 = new TextBox();
        TextBox Change200002 = new TextBox();
        TextBox Change200003 = new TextBox();
        TextBox Change200004 = new TextBox();
        TextBox Change200005 = new TextBox();
        TextBox Change200006 = new TextBox();

        /// <summary>室内機データの別ウィンドウに移行する際、最初だけ作成するための判定フラグ</summary>
        public bool f_InDoorData = true;
        /// <summary>
        /// Each of these stays true until the matching system-data-list window has been created by
        /// its ribbon handler. CapaWeight_Change_Click refreshes a list window only after its flag
        /// has gone false.
        /// </summary>
        public bool F_SystemDataList_OutDoor = true;
        public bool F_SystemDataList_InDoor = true;

        /// <summary>室外機データの別ウィンドウに移行する際、最初だけ作成するための判定フラグ</summary>
        public static bool f_OutDoorData = true;
        /// <summary>
        /// Holders like the ones above, bound in OutUnitInfo_Loaded and InUnitInfo_Loaded. Their
        /// TextChanged events copy localized column headers into the OutUnitInfo and InUnitInfo
        /// grids.
        /// </summary>
        TextBox Change0578 = new TextBox();
        TextBox Change0579 = new TextBox();
        TextBox Change0686 = new TextBox();
        TextBox Change0687 = new TextBox();
        #endregion


        /// <summary>メインソフト画面生成時の初期化処理</summary>
        public MainLinkToolUvWindow()
        {
            // Must run first: every named ribbon item, ContentFrame and status-bar label used
            // below is created here.
            InitializeComponent();

            // Startup entry for the local log file. The timestamp uses a fixed "yyyy/MM/dd
            // HH:mm:ss" pattern, and each entry ends with "\n\r".
            string logging = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " MainLinkToolUvWindow START\n\r";
            loginng(logging);
            // The frame exists only after InitializeComponent, so the navigation service is taken
            // here rather than in a field initializer.
            _navi = ContentFrame.NavigationService;
            // Binds the Change2000xx holders now, so their Text is ready before any DN
            // confirmation dialog reads it.
            bindingTextInit();

            // コントロールのバインディングをしているのでウインドウよりも先に実施
            MainWindowVM = new MainWindowViewModel(this);
            // ログDBリスト再取得コールバック
            MainWindowVM.ReloadedLogDbListCallback = (logDbList) =>
            {
                // Replaces the shared LogDBList with the list reported by the view model.
                // SaveFileAction later passes m_cmnInfo.LogDBList to SaveData, so a file save uses
                // the latest list.
                m_cmnInfo.LogDBList = logDbList;
            };

            #region Rerurbonの設定
            // Three visibility tiers. HiddenModeHigh shows everything, including detailed DN.
            // HiddenMode shows the same groups except detailed DN. Normal mode collapses the SWRT,
            // language and outdoor elapsed-time items and leaves RM_CompOnTime at its XAML
            // default. The DN add group is visible in all three.
            if (m_cmnInfo.HiddenModeHigh == true)
            {
                RG_Langage.Visibility = Visibility.Visible;
                RM_CompOnTime.Visibility = Visibility.Visible;
                RM_OutUnitElapsedTime.Visibility = Visibility.Visible;
                RG_DNAdd.Visibility = Visibility.Visible;
                RG_DetailedDN.Visibility = Visibility.Visible;
            }
            else if (m_cmnInfo.HiddenMode == true)
            {
                RG_Langage.Visibility = Visibility.Visible;
                RM_CompOnTime.Visibility = Visibility.Visible;
                RM_OutUnitElapsedTime.Visibility = Visibility.Visible;
                RG_DNAdd.Visibility = Visibility.Visible;
                RG_DetailedDN.Visibility = Visibility.Collapsed;
            }
            else
            {
                RG_SWRT.Visibility = Visibility.Collapsed;
                RG_Langage.Visibility = Visibility.Collapsed;
                RM_OutUnitElapsedTime.Visibility = Visibility.Collapsed;
                RG_DNAdd.Visibility = Visibility.Visible;
                RG_DetailedDN.Visibility = Visibility.Collapsed;
            }
            // The FS-unit group is made visible in every mode. Japanese gets the UI02_0170_2 label
            // here. The NA block below runs afterwards and overrides this label.
            RG_FSUnit.Visibility = Visibility.Visible;
            if (m_cmnInfo.Language == "ja")
            {
                RM_FSUnit.Label = Properties.Resources.UI02_0170_2;
            }
            // NA overrides run after the hidden-mode tiers, so the language group is collapsed in
            // NA even in the hidden modes. The capacity-unit group appears, the weight label
            // becomes "/ lbs" and the title gets a suffix. The FS label is chosen by model:
            // SmmsMini gets UI02_0170_3 and the others get UI02_0170_2.
            if (m_cmnInfo.Region == "NA")
            {
                this.RG_CapaWeight.Visibility = Visibility.Visible;
                this.RG_Langage.Visibility = Visibility.Collapsed;
                this.StatusBarWeightUnit.Content = "/ lbs";
                this.Title += " (NA)";
                this.RM_FSUnit.Label = m_cmnInfo.Model == ModelType.SmmsMini ? Properties.Resources.UI02_0170_3 : Properties.Resources.UI02_0170_2;
            }

            // With web activation on, the update-info group is shown. The user-information file is
            // decrypted first, and the user-info button is then enabled according to what
            // WebLicenseActivator reports.
            if (m_cmnInfo.UseWebActivation == true)
            {
                RG_UpdateInfo.Visibility = Visibility.Visible;

                WebUserInformation.Decryption(WebLicenseActivator.UserInforFilePath, true);
                RG_UserInf.IsEnabled = WebLicenseActivator.EnabledUserInformation;
            }
            #endregion

            // Must precede the unit-click calls below. It fills m_cmnInfo.temperatureUnit,
            // presureureUnit and capacityWeightUnit, and those calls branch on them.
            LoadApplicationSettings();

            //ツールの動作モードによる各ボタンのActivateの変更
            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
            {
                // Communication mode starts in the unconnected button state;
                // ButtonActivateChange_COM_Connect is the method that enables the rest. Otherwise
                // the window starts in the closed file-reference state. Both methods set the same
                // flags.
                ButtonActivateChange_COM_Unconnect();
            }
            else
            {
                ButtonActivateChange_REF_Close();
            }

            //初期状態の単位をクリック
            if (m_cmnInfo.presureureUnit == CmnInfo.PresureureUnit.PASCAL)
            {
                // The click handler is reused with the ribbon item as sender and null event args.
                // This checks the right radio item, sets the status-bar text and writes the unit
                // into the DataFrames static fields. Any stored value other than PASCAL or KGPCM2G
                // falls to Psi.
                P_Change_Click(RM_MPa, null);
            }
            else if (m_cmnInfo.presureureUnit == CmnInfo.PresureureUnit.KGPCM2G)
            {
                P_Change_Click(this.RM_kgcm2G, null);
            }
            else
            {
                P_Change_Click(RM_Psi, null);
            }
            // Same reuse for temperature. C_Change_Click rewrites the existing status-bar text
            // with a Replace, so the XAML content of StatusBarTemperatureUnit must already hold "/
            // C" or "/ F" for the label to change.
            if (m_cmnInfo.temperatureUnit == CmnInfo.TemperatureUnit.CELCIUS)
            {
                C_Change_Click(RM_Celsius, null);
            }
            else
            {
                C_Change_Click(RM_Fahrenheit, null);
            }
            // The capacity unit is applied only in NA, where its ribbon group is visible. In other
            // regions the DataFrames capacityWeightUnit fields are left untouched.
            if (m_cmnInfo.Region == "NA")
            {
                if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
                {
                    CapaWeight_Change_Click(RM_Ton, null);
                }
                else
                {
                    CapaWeight_Change_Click(RM_kBtu, null);
                }
            }


            // Static fields shared by every indoor and outdoor unit object, so they are set once
            // here before any page builds unit data.
            DataFrames.OutDoorUnitClass.modelType = m_cmnInfo.Model;
            DataFrames.OutDoorUnitClass.OrgLanguageJP = m_cmnInfo.OrgLanguageJP;
            DataFrames.OutDoorUnitClass.Region = m_cmnInfo.Region;
            DataFrames.InDoorUnitClass.Region = m_cmnInfo.Region;

            // Applies the saved language. This switches both resource services and the thread
            // cultures, so the resource strings read below come out in that language.
            LanguageChange(m_cmnInfo.Language);
            // Status-bar model name. SmmsMini and ShrmU pick between two strings by IsGlobal.
            // SmmsU and any other value use UI01_0104. L_Change_Click holds the same switch, and
            // the two must be kept in step.
            switch (m_cmnInfo.Model)
            {
                case ModelType.SmmsInf:
                    {
                        StatusBarModel.Content = Properties.Resources.UI01_0105;
                        break;
                    }
                case ModelType.ShrmA:
                    {
                        StatusBarModel.Content = Properties.Resources.UI01_0106;
                        break;
                    }
                case ModelType.SmmsMini:
                    {
                        StatusBarModel.Content = (m_cmnInfo.IsGlobal) ? Properties.Resources.UI01_0107 : Properties.Resources.UI01_0107_2;
                        break;
                    }
                case ModelType.ShrmU:
                    {
                        StatusBarModel.Content = (m_cmnInfo.IsGlobal) ? Properties.Resources.UI01_0109_2 : Properties.Resources.UI01_0108;
                        break;
                    }
                default:
                    {
                        StatusBarModel.Content = Properties.Resources.UI01_0104;
                        break;
                    }
            }
            // Initial communication label. Window_Loaded and L_Change_Click set it again according
            // to the action type.
            StatusBarCommunication.Content = Properties.Resources.UI02_0908_2;
        }

        /// <summary>ウインドウのロード処理・起動直後にシステム設定を表示する</summary>
        private void ContentFrame_Loaded(object sender, RoutedEventArgs e)
        {
            // Opens on the first table entry, NoContentPage. That page is column 0 of every model
            // row, so row 0 is used whatever the model is.
            this._navi.Navigate(this._ModelList[0][0]);
        }

        /// <summary>各ボタン押下時に遷移する画面を切り替える</summary>
        public void ContentChange(string Page)
        {
            // Maps a page key to a column of the current model's row in _ModelList: 0 NoContent, 1
            // model-specific SystemConfig, 2 DnSettingA, 3 EasyDn, 4 detailed indoor DN, 5
            // detailed outdoor DN, 6 DnSettingD, 7 FSUnit. For example, with the model at row 2,
            // "DN_F" opens _ModelList[2][7], DnSettingFSUnit.xaml. Unknown keys fall back to
            // column 0. (int)Model must be 0 to 4 or the lookup throws. This method does not
            // update DispChange; its callers do that.
            switch (Page)
            {
                case "NoPage":
                    this._navi.Navigate(this._ModelList[(int)m_cmnInfo.Model][0]);
                    break;

                case "SystemConfig":
                    this._navi.Navigate(this._ModelList[(int)m_cmnInfo.Model][1]);
                    break;

                case "DN_A":
                    this._navi.Navigate(this._ModelList[(int)m_cmnInfo.Model][2]);
                    break;

                case "DN_F":
                    this._navi.Navigate(this._ModelList[(int)m_cmnInfo.Model][7]);
                    break;

                case "EasyDnSetting":
                    this._navi.Navigate(this._ModelList[(int)m_cmnInfo.Model][3]);
                    break;

                case "DetailDnSettingInDoorUnit":
                    this._navi.Navigate(this._ModelList[(int)m_cmnInfo.Model][4]);
                    break;

                case "DetailDnSettingOutDoorUnit":
                    this._navi.Navigate(this._ModelList[(int)m_cmnInfo.Model][5]);
                    break;

                case "DN_D":
                    this._navi.Navigate(this._ModelList[(int)m_cmnInfo.Model][6]);
                    break;

                default:
                    this._navi.Navigate(this._ModelList[(int)m_cmnInfo.Model][0]);
                    break;
            }
        }

        /// <summary>
        /// 終了ボタンクリック時のイベントハンドラ
        /// </summary>
        private void RM_End_Click(object sender, RoutedEventArgs e)
        {
            // When DispChangeCheck returns true, the DN dialog has been shown, and on OK the
            // window is already closing. Returning in both cases keeps EndSequence from closing a
            // second time.
            if (this.DispChangeCheck())
            {
                return;
            }

            EndSequence();
        }

        /// <summary>
        /// 終了時の確認ダイアログを表示するかどうかの判断は呼び出し元で行うこと
        /// </summary>
        private void EndSequence()
        {
            // Close raises the Closing handler, which may still cancel.
            this.Close();
        }

        /// <summary>
        /// ウィンドウを閉じるときの処理
        /// </summary>
        private void MainLinkToolUvWindow_Closing(object sender, CancelEventArgs e)
        {
            // Closing asks for confirmation only in communication mode after a successful init
            // sequence. A false DialogResult cancels the close and skips every cleanup step below.
            // In file-reference mode, or after a failed init, the window closes with no prompt.
            if ((m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
                && (m_cmnInfo.ComInitResult == CmnInfo.ComInitSeqResultType.OK))
            {
                // Owned modal dialog, so it stays centred over this window and blocks its input
                // while open.
                CloseDialog closeOperationDialog = new CloseDialog
                {
                    Owner = this
                };
                closeOperationDialog.ShowDialog();
                if (closeOperationDialog.DialogResult == false)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // 履歴バーを閉じる
            if (null != m_cmnInfo._HistoryBar)
            {
                // The history bar is closed first, and its reference cleared so later handlers see
                // null.
                m_cmnInfo._HistoryBar.Close();
                m_cmnInfo._HistoryBar = null;
            }

            // DN設定画面では、退出時に機器リブートするよう文言表示して、文言通りの動作となるように座標0リブートをする
            if (DispChange == "EasyDnSetting" || DispChange == "DN_A" || DispChange == "DN_F" ||
                DispChange == "DetailDnSettingInDoorUnit" || DispChange == "DetailDnSettingOutDoorUnit" || DispChange == "DN_D")
            {
                // The DN-page keys listed here match DispChangeCheck. ReqSystemReboot and
                // ConnectionOFF are async void and run synchronously only up to their first await.
                // ConnectionOFF executes its end commands and process kill before this handler
                // continues. ReqSystemReboot does those steps only after the reboot instruction
                // completes, which is after this handler has returned. In both cases the DB file
                // deletion happens roughly two seconds later on the dispatcher.
                ReqSystemReboot();
            }
            else
            {
                ConnectionOFF();
            }
            // 次に開くメイン画面の初期シーケンス結果をこの画面が受け取らないよう、モデルの変更通知を止める
            MainWindowVM.Dispose();

            // 終了時にファイルの場所を消す
            m_cmnInfo.SaveFilePath = null;

            //ここで閉じる時の処理を記載
            SaveApplicationSettings();

            // Auxiliary windows are owned by _TopWindow, not by this window, so WPF does not close
            // them with it. Each one is closed explicitly and its CmnInfo reference nulled, so the
            // next main window creates fresh ones.
            if (null != m_cmnInfo._SystemDataList_InDoor)
            {
                m_cmnInfo._SystemDataList_InDoor.Close();
                m_cmnInfo._SystemDataList_InDoor = null;
            }

            if (null != m_cmnInfo._SystemDataList_OutDoor)
            {
                m_cmnInfo._SystemDataList_OutDoor.Close();
                m_cmnInfo._SystemDataList_OutDoor = null;
            }

            if (null != m_cmnInfo._OutDoorGraph)
            {
                m_cmnInfo._OutDoorGraph.Close();
                m_cmnInfo._OutDoorGraph = null;
            }

            if (null != m_cmnInfo._InDoorCycleDataGraph)
            {
                m_cmnInfo._InDoorCycleDataGraph.Close();
                m_cmnInfo._InDoorCycleDataGraph = null;
            }
            if (null != m_cmnInfo._InDoorControlDataGraph)
            {
                m_cmnInfo._InDoorControlDataGraph.Close();
                m_cmnInfo._InDoorControlDataGraph = null;
            }
            if (null != m_cmnInfo._InDoorCompression1Graph)
            {
                m_cmnInfo._InDoorCompression1Graph.Close();
                m_cmnInfo._InDoorCompression1Graph = null;
            }
            if (null != m_cmnInfo._InDoorCompression2Graph)
            {
                m_cmnInfo._InDoorCompression2Graph.Close();
                m_cmnInfo._InDoorCompression2Graph = null;
            }
            if (null != m_cmnInfo._InDoorHwmGraph)
            {
                m_cmnInfo._InDoorHwmGraph.Close();
                m_cmnInfo._InDoorHwmGraph = null;
            }

            if (null != m_cmnInfo._OutDoorData)
            {
                m_cmnInfo._OutDoorData.Close();
                m_cmnInfo._OutDoorData = null;
            }
            if (null != m_cmnInfo._InDoorData)
            {
                m_cmnInfo._InDoorData.Close();
                m_cmnInfo._InDoorData = null;
            }
            // The waiting window is owned by this window (see SetLoadingUI), so WPF closes it
            // together with its owner. Only the reference is cleared here.
            m_cmnInfo._WaitingWindow = null;
            if (null != m_cmnInfo._SystemConfigPage)
            {
                m_cmnInfo._SystemConfigPage.Close();
                m_cmnInfo._SystemConfigPage = null;
            }
            // Final hand-back: the shared main-window reference is cleared, the welcome window
            // closed, and the top window shown again. _WelcomeToLinkToolUv must be non-null at
            // this point.
            m_cmnInfo._MainLinkToolUvWindow = null;
            m_cmnInfo._WelcomeToLinkToolUv.Close();
            m_cmnInfo._TopWindow.Show();
        }

        /// <summary>
        /// Deletes every file directly inside the default log-database folder; subfolders are not
        /// touched. A missing folder is a no-op. A file that cannot be deleted raises from
        /// file.Delete, and nothing here catches it.
        /// </summary>
        private void Delete_DB_file()
        {
            DirectoryInfo diInfo = new DirectoryInfo(MainModel.Instance.DEFAULT_LOG_DATABASE_DIR);
            if (diInfo.Exists)
            {
                foreach (FileInfo file in diInfo.GetFiles())
                {
                    file.Delete();
                }
            }
        }

        /// <summary>アプリケーション設定の読み込み</summary>
        private void LoadApplicationSettings()
        {
            // Reads persisted user settings. The saved strings must match those written by
            // SaveApplicationSettings, because each comparison is exact.
            LinkToolUv.Properties.Settings settings = LinkToolUv.Properties.Settings.Default;

            // One-point display is forced on at start; the saved OnePointIsChecked value is not
            // read back here.
            RM_OnePoint.IsChecked = true;
            // 温度単位
            if (settings.TempSetting == "CELCIUS")
            {
                // Only the exact string "CELCIUS" selects Celsius. Any other value, including an
                // empty one, selects Fahrenheit. Likewise pressure falls back to Psi and capacity
                // falls back to kBtu.
                m_cmnInfo.temperatureUnit = CmnInfo.TemperatureUnit.CELCIUS;
            }
            else
            {
                m_cmnInfo.temperatureUnit = CmnInfo.TemperatureUnit.FAHLENHEIT;
            }

            // 圧力単位
            if (settings.pressureSetting == "PASCAL")
            {
                m_cmnInfo.presureureUnit = CmnInfo.PresureureUnit.PASCAL;
            }
            else if (settings.pressureSetting == "KGPCM2G")
            {
                m_cmnInfo.presureureUnit = CmnInfo.PresureureUnit.KGPCM2G;
            }
            else
            {
                m_cmnInfo.presureureUnit = CmnInfo.PresureureUnit.Psi;
            }

            // 容量単位
            if (settings.CapacityUnit == "Ton")
            {
                m_cmnInfo.capacityWeightUnit = CmnInfo.CapacityWeightUnit.Ton;
            }
            else
            {
                m_cmnInfo.capacityWeightUnit = CmnInfo.CapacityWeightUnit.kBtu;
            }

            // python path 確認ログ
            string logging = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " PythonPath " + settings.PythonProgramPath + "\n\r";
            // Writes the configured Python program path into the startup log. Only the path is
            // logged; nothing here checks it.
            loginng(logging);
        }

        /// <summary> アプリケーション設定の保存 </summary>
        private void SaveApplicationSettings()
        {
            // Persists the current ribbon check states rather than the CmnInfo fields. For
            // example, pressure is stored as "PASCAL" when RM_MPa is checked, "KGPCM2G" when
            // RM_kgcm2G is checked, and "Psi" otherwise.
            LinkToolUv.Properties.Settings settings = LinkToolUv.Properties.Settings.Default;

            settings.OnePointIsChecked = RM_OnePoint.IsChecked.Value;
            settings.Culture = m_cmnInfo.Language;

            // 温度
            if (RM_Celsius.IsChecked == true)
            {
                settings.TempSetting = "CELCIUS";
            }
            else
            {
                settings.TempSetting = "FAHLENHEIT";
            }
            // 圧力
            if (RM_MPa.IsChecked == true)
            {
                settings.pressureSetting = "PASCAL";
            }
            else if (RM_kgcm2G.IsChecked == true)
            {
                settings.pressureSetting = "KGPCM2G";
            }
            else
            {
                settings.pressureSetting = "Psi";
            }
            // 容量
            if (RM_Ton.IsChecked == true)
            {
                settings.CapacityUnit = "Ton";
            }
            else
            {
                settings.CapacityUnit = "kBtu";
            }

            // Writes the settings to the user's configuration store. Without this call the choices
            // above would be lost at exit.
            settings.Save();
        }

        /// <summary>
        /// 言語変更イベント
        /// </summary>
        private void L_Change_Click(object sender, RoutedEventArgs e)
        {
            // RM_ENG selects English, and any other sender selects Japanese. The steps after the
            // culture switch re-read resource strings so the config page, status bar and model
            // name appear in the new language.
            if (sender == RM_ENG)
            {
                LanguageChange("en");
            }
            else
            {
                LanguageChange("ja");
            }

            // The config page redraws its values through the same TimeSlider_Changed call that the
            // unit handlers use.
            if (null != m_cmnInfo._SystemConfigPage)
            {
                m_cmnInfo._SystemConfigPage.TimeSlider_Changed();
            }

            // Action-mode and communication labels are re-read from resources, because they were
            // set as plain strings and do not follow the culture on their own.
            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
            {
                StatusBarActionMode.Content = Properties.Resources.UI02_0901_2;
                StatusBarCommunication.Content = Properties.Resources.UI02_0908_1;
            }
            else
            {
                StatusBarActionMode.Content = Properties.Resources.UI02_0901_1;
                StatusBarCommunication.Content = Properties.Resources.UI02_0908_2;
            }

            // Same model-name switch as in the constructor, repeated so the label follows the new
            // culture.
            switch (m_cmnInfo.Model)
            {
                case ModelType.SmmsInf:
                    {
                        StatusBarModel.Content = Properties.Resources.UI01_0105;
                        break;
                    }
                case ModelType.ShrmA:
                    {
                        StatusBarModel.Content = Properties.Resources.UI01_0106;
                        break;
                    }
                case ModelType.SmmsMini:
                    {
                        StatusBarModel.Content = (m_cmnInfo.IsGlobal) ? Properties.Resources.UI01_0107 : Properties.Resources.UI01_0107_2;
                        break;
                    }
                case ModelType.ShrmU:
                    {
                        StatusBarModel.Content = (m_cmnInfo.IsGlobal) ? Properties.Resources.UI01_0109_2 : Properties.Resources.UI01_0108;
                        break;
                    }
                default:
                    {
                        StatusBarModel.Content = Properties.Resources.UI01_0104;
                        break;
                    }
            }
        }

        /// <summary>
        /// Checks the matching ribbon item, records the language, and switches both ResourceService
        /// instances and the DataFrames unit classes. Any value other than "en" is treated as "ja".
        /// The thread cultures come from m_cmnInfo.current_culture, not from the argument. If the
        /// config page exists, its detail-information kinds are rebuilt afterwards.
        /// </summary>
        private void LanguageChange(string language)
        {
            if (language == "en")
            {
                RM_ENG.IsChecked = true;
                RM_JPN.IsChecked = false;
                m_cmnInfo.Language = "en";
                ResourceService.Current.ChangeCulture("en");
                DataFrames.ResourceService.Current.ChangeCulture("en");
                DataFrames.OutDoorUnitClass.Culture = "en";
                DataFrames.InDoorUnitClass.Culture = "en";
            }
            else
            {
                RM_ENG.IsChecked = false;
                RM_JPN.IsChecked = true;
                m_cmnInfo.Language = "ja";
                ResourceService.Current.ChangeCulture("ja");
                DataFrames.ResourceService.Current.ChangeCulture("ja");
                DataFrames.OutDoorUnitClass.Culture = "ja";
                DataFrames.InDoorUnitClass.Culture = "ja";
            }
            System.Threading.Thread.CurrentThread.CurrentCulture = m_cmnInfo.current_culture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = m_cmnInfo.current_culture;

            if (null != m_cmnInfo._SystemConfigPage)
            {
                m_cmnInfo._SystemConfigPage.DetailInfomationKindSetting();
            }
        }

        #region ButtonActivateChange
        /// <summary>
        /// Four fixed button states. This one and ButtonActivateChange_REF_Close set identical
        /// flags: only options stays enabled, and RT_Information is left as it was.
        /// </summary>
        public void ButtonActivateChange_COM_Unconnect()
        {
            RM_SaveFiles.IsEnabled = false;
            RM_Options.IsEnabled = true;
            RG_ElapsedTimeReset.IsEnabled = false;
            RT_Cycle.IsEnabled = false;
            RT_Graph.IsEnabled = false;
            RM_CsvOutput.IsEnabled = false;
            RG_DNAdd.IsEnabled = false;
            RG_FSUnit.IsEnabled = false;
            RG_DetailedDN.IsEnabled = false;
            RG_EasyDN.IsEnabled = false;
            RG_NotificationCode.IsEnabled = false;
            RG_SoftwareVer.IsEnabled = false;
            RT_Action.IsEnabled = false;
        }

        /// <summary>
        /// Connected state. Graph and action tabs are enabled only if the config page holds at
        /// least one unit and CMP1_strval of that unit's outdoor data entry 1 is non-empty.
        /// Otherwise they stay disabled from the line above, or, for RT_Action, at whatever it was.
        /// _SystemConfigPage must already exist when this is called. The FS-unit group is enabled
        /// only for ShrmA, SmmsMini and ShrmU.
        /// </summary>
        public void ButtonActivateChange_COM_Connect()
        {
            RM_SaveFiles.IsEnabled = true;
            RM_Options.IsEnabled = true;
            RG_ElapsedTimeReset.IsEnabled = true;
            RT_Information.IsEnabled = true;
            RT_Cycle.IsEnabled = true;
            RT_Graph.IsEnabled = false;
            RM_CsvOutput.IsEnabled = false;
            if (0 < m_cmnInfo._SystemConfigPage.UnitDataSet.Count
                && "" != m_cmnInfo._SystemConfigPage.UnitDataSet[0].OutDoorData_get(1).CMP1_strval)
            {
                RT_Graph.IsEnabled = true;
                RT_Action.IsEnabled = true;
            }
            RG_DNAdd.IsEnabled = true;
            // H will be applied on the future model too
            if (m_cmnInfo.Model == ModelType.ShrmA ||
                m_cmnInfo.Model == ModelType.SmmsMini ||
                m_cmnInfo.Model == ModelType.ShrmU)
            {
                RG_FSUnit.IsEnabled = true;
            }
            RG_DetailedDN.IsEnabled = true;
            RG_EasyDN.IsEnabled = true;
            RG_NotificationCode.IsEnabled = true;
            RG_SoftwareVer.IsEnabled = true;
        }
        public void ButtonActivateChange_REF_Close()
        {
            RM_SaveFiles.IsEnabled = false;
            RM_Options.IsEnabled = true;
            RG_ElapsedTimeReset.IsEnabled = false;
            RT_Cycle.IsEnabled = false;
            RT_Graph.IsEnabled = false;
            RM_CsvOutput.IsEnabled = false;
            RG_DNAdd.IsEnabled = false;
            RG_FSUnit.IsEnabled = false;
            RG_DetailedDN.IsEnabled = false;
            RG_EasyDN.IsEnabled = false;
            RG_NotificationCode.IsEnabled = false;
            RG_SoftwareVer.IsEnabled = false;
            RT_Action.IsEnabled = false;
        }
        /// <summary>
        /// File-reference state with a file open. Viewing items (cycle, graph, CSV, software
        /// version) are enabled. All DN and notification settings and file saving are disabled.
        /// </summary>
        public void ButtonActivateChange_REF_Open()
        {
            RM_SaveFiles.IsEnabled = false;
            RM_Options.IsEnabled = true; // 通信設定をon
            RG_ElapsedTimeReset.IsEnabled = true;
            RT_Cycle.IsEnabled = true;
            RT_Graph.IsEnabled = true;
            RM_CsvOutput.IsEnabled = true;
            RG_DNAdd.IsEnabled = false;
            RG_FSUnit.IsEnabled = false;
            RG_DetailedDN.IsEnabled = false;
            RG_EasyDN.IsEnabled = false;
            RG_NotificationCode.IsEnabled = false;
            RG_SoftwareVer.IsEnabled = true;
            RT_Action.IsEnabled = false;
        }

        #endregion

        #region リボン画面でのイベント
        /// <summary> 単位変換のクリック時の処理 </summary>
        private void P_Change_Click(object sender, RoutedEventArgs e)
        {
            // Keeps the three pressure items acting as one radio group and pushes the unit into
            // both DataFrames classes. Any sender other than RM_MPa or RM_kgcm2G selects Psi. This
            // handler does not write m_cmnInfo.presureureUnit; SaveApplicationSettings reads the
            // ribbon checks instead.
            if (sender == RM_MPa)
            {
                RM_MPa.IsChecked = true;
                RM_kgcm2G.IsChecked = false;
                RM_Psi.IsChecked = false;

                StatusBarPresserUnit.Content = "/ MPa";
                DataFrames.InDoorUnitClass.presureureUnit = DataFrames.PresureureUnit.MPA;
                DataFrames.OutDoorUnitClass.presureureUnit = DataFrames.PresureureUnit.MPA;
            }
            else if (sender == RM_kgcm2G)
            {
                RM_MPa.IsChecked = false;
                RM_kgcm2G.IsChecked = true;
                RM_Psi.IsChecked = false;

                StatusBarPresserUnit.Content = "/ kg/cm2G";
                DataFrames.InDoorUnitClass.presureureUnit = DataFrames.PresureureUnit.KGPCM2G;
                DataFrames.OutDoorUnitClass.presureureUnit = DataFrames.PresureureUnit.KGPCM2G;
            }
            else
            {
                RM_MPa.IsChecked = false;
                RM_kgcm2G.IsChecked = false;
                RM_Psi.IsChecked = true;

                StatusBarPresserUnit.Content = "/ Psi";
                DataFrames.InDoorUnitClass.presureureUnit = DataFrames.PresureureUnit.PSI;
                DataFrames.OutDoorUnitClass.presureureUnit = DataFrames.PresureureUnit.PSI;
            }
            // Redraws the config page values in the new unit.
            if (null != m_cmnInfo._SystemConfigPage)
            {
                m_cmnInfo._SystemConfigPage.TimeSlider_Changed();
            }
        }

        /// <summary> 温度変換のクリック時の処理 </summary>
        private void C_Change_Click(object sender, RoutedEventArgs e)
        {
            // The status label is edited in place, so any other text around the unit survives. For
            // example, "… / F" becomes "… / C". A sender that is neither item changes nothing, but
            // the page and graph refresh still run.
            string SBTU = StatusBarTemperatureUnit.Content.ToString();
            if (sender == RM_Celsius)
            {
                RM_Fahrenheit.IsChecked = false;
                RM_Celsius.IsChecked = true;
                StatusBarTemperatureUnit.Content = SBTU.Replace("/ F", "/ C");
                m_cmnInfo.temperatureUnit = CmnInfo.TemperatureUnit.CELCIUS;
                DataFrames.InDoorUnitClass.temperatureUnit = DataFrames.TemperatureUnit.CELCIUS;
                DataFrames.OutDoorUnitClass.temperatureUnit = DataFrames.TemperatureUnit.CELCIUS;
            }
            else if (sender == RM_Fahrenheit)
            {
                RM_Fahrenheit.IsChecked = true;
                RM_Celsius.IsChecked = false;
                StatusBarTemperatureUnit.Content = SBTU.Replace("/ C", "/ F");
                m_cmnInfo.temperatureUnit = CmnInfo.TemperatureUnit.FAHLENHEIT;
                DataFrames.InDoorUnitClass.temperatureUnit = DataFrames.TemperatureUnit.FAHLENHEIT;
                DataFrames.OutDoorUnitClass.temperatureUnit = DataFrames.TemperatureUnit.FAHLENHEIT;
            }
            // After a temperature change, both the config page and the compression graph 2 window,
            // if open, redraw in the new unit.
            if (null != m_cmnInfo._SystemConfigPage)
            {
                m_cmnInfo._SystemConfigPage.TimeSlider_Changed();
            }
            if (null != m_cmnInfo._InDoorCompression2Graph)
            {
                m_cmnInfo._InDoorCompression2Graph.TA_CF_Change();
            }

        }

        /// <summary>
        /// Capacity-unit switch. In ViewKind_O and ViewKind_I, every entry that is "HP", "Ton" or
        /// "kBtu" is first reset to "HP", and the index of the last such entry is remembered.
        /// </summary>
        private void CapaWeight_Change_Click(object sender, RoutedEventArgs e)
        {
            int? bakCapIndex_O = null;
            int? bakCapIndex_I = null;

            if (null != m_cmnInfo._SystemConfigPage)
            {
                for (int i = 0; i < m_cmnInfo._SystemConfigPage.ViewKind_O.Count; i++)
                {
                    if (m_cmnInfo._SystemConfigPage.ViewKind_O[i] == "HP"
                        || m_cmnInfo._SystemConfigPage.ViewKind_O[i] == "Ton"
                        || m_cmnInfo._SystemConfigPage.ViewKind_O[i] == "kBtu")
                    {
                        bakCapIndex_O = i;
                        m_cmnInfo._SystemConfigPage.ViewKind_O[i] = "HP";
                    }
                }
                for (int i = 0; i < m_cmnInfo._SystemConfigPage.ViewKind_I.Count; i++)
                {
                    if (m_cmnInfo._SystemConfigPage.ViewKind_I[i] == "HP"
                        || m_cmnInfo._SystemConfigPage.ViewKind_I[i] == "Ton"
                        || m_cmnInfo._SystemConfigPage.ViewKind_I[i] == "kBtu")
                    {
                        bakCapIndex_I = i;
                        m_cmnInfo._SystemConfigPage.ViewKind_I[i] = "HP";
                    }
                }
            }

            string SBTU = StatusBarTemperatureUnit.Content.ToString();
            if (sender == RM_Ton)
            {
                // The remembered entry is then renamed to the chosen unit. For example, ViewKind_O
                // = {"A","kBtu"} becomes {"A","HP"} and then {"A","Ton"}. If several entries
                // matched, the earlier ones stay "HP". If the sender is neither ton nor kBtu, all
                // matched entries stay "HP".
                if (true == bakCapIndex_O.HasValue)
                {
                    m_cmnInfo._SystemConfigPage.ViewKind_O[bakCapIndex_O.Value] = "Ton";
                }
                if (true == bakCapIndex_I.HasValue)
                {
                    m_cmnInfo._SystemConfigPage.ViewKind_I[bakCapIndex_I.Value] = "Ton";
                }

                // Ton is recorded in CmnInfo and in both DataFrames classes, and the status bar
                // shows "/ Ton".
                RM_Ton.IsChecked = true;
                RM_kBtu.IsChecked = false;
                m_cmnInfo.capacityWeightUnit = CmnInfo.CapacityWeightUnit.Ton;
                DataFrames.OutDoorUnitClass.capacityWeightUnit = DataFrames.CapacityWeightUnit.Ton;
                DataFrames.InDoorUnitClass.capacityWeightUnit = DataFrames.CapacityWeightUnit.Ton;
                StatusBarCapacityUnit.Content = "/ Ton";
            }
            else if (sender == RM_kBtu)
            {
                if (true == bakCapIndex_O.HasValue)
                {
                    m_cmnInfo._SystemConfigPage.ViewKind_O[bakCapIndex_O.Value] = "kBtu";
                }
                if (true == bakCapIndex_I.HasValue)
                {
                    m_cmnInfo._SystemConfigPage.ViewKind_I[bakCapIndex_I.Value] = "kBtu";
                }

                // The kBtu branch mirrors the Ton branch with the other value.
                RM_Ton.IsChecked = false;
                RM_kBtu.IsChecked = true;
                m_cmnInfo.capacityWeightUnit = CmnInfo.CapacityWeightUnit.kBtu;
                DataFrames.OutDoorUnitClass.capacityWeightUnit = DataFrames.CapacityWeightUnit.kBtu;
                DataFrames.InDoorUnitClass.capacityWeightUnit = DataFrames.CapacityWeightUnit.kBtu;
                StatusBarCapacityUnit.Content = "/ kBtu";
            }
            if (null != m_cmnInfo._SystemConfigPage)
            {
                m_cmnInfo._SystemConfigPage.TimeSlider_Changed();
            }
            if (null != m_cmnInfo._InDoorCompression2Graph)
            {
                m_cmnInfo._InDoorCompression2Graph.TA_CF_Change();
            }
            // A list window is refreshed only once its creation flag has gone false. The flag is
            // read through CmnInfo's main-window reference, not through this.
            if ((null != m_cmnInfo._SystemDataList_OutDoor) && (!m_cmnInfo._MainLinkToolUvWindow.F_SystemDataList_OutDoor))
            {
                m_cmnInfo._SystemDataList_OutDoor.UpdateOutdoorItems();
            }
            if ((null != m_cmnInfo._SystemDataList_InDoor) && (!m_cmnInfo._MainLinkToolUvWindow.F_SystemDataList_InDoor))
            {
                m_cmnInfo._SystemDataList_InDoor.UpdateIndoorItems();
            }
            // The indoor data window is refreshed only while it is visible.
            if ((null != m_cmnInfo._InDoorData) && (m_cmnInfo._InDoorData.IsVisible))
            {
                m_cmnInfo._InDoorData.DataUpdate();
            }
        }
        /// <summary> リボンのピンを押した時の動作 </summary>
        private void PinButton_Click(object sender, RoutedEventArgs e)
        {
            // Checked pin keeps the ribbon minimized with a white border, and unchecked keeps it
            // expanded with a gray border. A null IsChecked changes nothing.
            if (PinButton.IsChecked == true)
            {
                Ribbon1.IsMinimized = true;
                Ribbon1.BorderBrush = new SolidColorBrush(System.Windows.Media.Colors.White);
            }
            else if (PinButton.IsChecked == false)
            {
                Ribbon1.IsMinimized = false;
                Ribbon1.BorderBrush = new SolidColorBrush(System.Windows.Media.Colors.Gray);
            }
        }

        /// <summary> リボンから手を話した時の動作 </summary>
        private void Ribbon1_MouseLeave(object sender, MouseEventArgs e)
        {
            // While pinned, a ribbon the user has expanded folds back as soon as the mouse leaves
            // it.
            if (PinButton.IsChecked == true)
            {
                Ribbon1.IsMinimized = true;
            }
        }

        /// <summary> LinkToolUvのバージョン情報を表示する  </summary>
        private void RM_VerInf_Click(object sender, RoutedEventArgs e)
        {
            // A new version window is created on each click. Its SeacretButton is enabled only
            // when HiddenModeHigh is off.
            m_cmnInfo._VersionInfoWindow = new VersionInfoWindow();
            if (!m_cmnInfo.HiddenModeHigh)
            {
                m_cmnInfo._VersionInfoWindow.SeacretButton.IsEnabled = true;
            }
            else
            {
                m_cmnInfo._VersionInfoWindow.SeacretButton.IsEnabled = false;
            }
            m_cmnInfo._VersionInfoWindow.ShowDialog();
        }

        /// <summary> アップデートウィンドウを表示する </summary>
        private void RM_UpdateInfo_Click(object sender, RoutedEventArgs e)
        {
            // Modal, with no owner set.
            UpdateInfo updateInfo = new UpdateInfo();
            updateInfo.ShowDialog();
        }

        /// <summary>
        /// システムコンフィグレーション設定画面を表示する
        /// </summary>
        private void RM_SystemConfiguration_Click(object sender, RoutedEventArgs e)
        {
            // Outside a DN page this only activates the window; it does not navigate.
            if (this.DispChangeCheck())
            {
                return;
            }

            this.Activate();
        }

        /// <summary>
        /// サイクルデータ画面を表示する
        /// </summary>
        private void RM_CycleSystem_Click(object sender, RoutedEventArgs e)
        {
            if (this.DispChangeCheck())
            {
                return;
            }

            // The tab index is stored in CmnInfo before navigating, so it is in place when the
            // config page loads. Setting DispChange to "SystemConfig" takes the window out of the
            // DN-page state.
            m_cmnInfo.TabSetValue = 1;
            ContentChange("SystemConfig");
            DispChange = "SystemConfig";
        }

        /// <summary>
        /// データシステムリスト画面を表示する
        /// </summary>
        private void RM_DataSystem_Click(object sender, RoutedEventArgs e)
        {
            if (this.DispChangeCheck())
            {
                return;
            }

            // Same path as the cycle handler, with tab index 2 instead.
            m_cmnInfo.TabSetValue = 2;
            ContentChange("SystemConfig");
            DispChange = "SystemConfig";
        }

        /// <summary>
        /// DN設定画面から他の画面に遷移する場合、機器リブートするよう文言表示して、文言通りの動作となるように座標0リブートをする
        /// </summary>
        /// <returns>true:遷移禁止 false:遷移許可</returns>
        private bool DispChangeCheck()
        {
            // True means the window is on a DN page; the six keys must match those in the Closing
            // handler. A dialog in the current language asks to reboot and discard unsaved logs.
            // On OK, Close runs Closing, which sees the DN key still in DispChange and calls
            // ReqSystemReboot. On Cancel nothing happens, but the method still returns true, so
            // the caller stays on the DN page.
            if (DispChange == "EasyDnSetting" || DispChange == "DN_A" || DispChange == "DN_F" ||
                DispChange == "DetailDnSettingInDoorUnit" || DispChange == "DetailDnSettingOutDoorUnit" || DispChange == "DN_D")
            {
                MessageBoxResult result;
                if (m_cmnInfo.Language == "ja")
                {
                    result = MessageBox.Show("DN設定画面から他の画面に遷移する場合、\nシステムリブートして機器選択画面に戻ります。\n保存していない通信ログデータは破棄されます。\n通信ログを破棄して機器選択画面に戻ってよいですか？",
                                              "確認",
                                              MessageBoxButton.OKCancel,
                                              MessageBoxImage.Question);
                }
                else
                {
                    result = MessageBox.Show("Reboot the system and move to the device selection screen.\nCommunication log data that you have not saved will be discarded.\nDo you want to discard the communication log and return to the device selection screen?",
                                              "Confirmation",
                                              MessageBoxButton.OKCancel,
                                              MessageBoxImage.Question);
                }
                if (result == MessageBoxResult.OK)
                {
                    this.Close();
                }
                return true;
            }
            return false;
        }

        /// <summary> システムをリブートして終了 </summary>
        private async void ReqSystemReboot()
        {
            // Order matters: the reboot instruction is awaited first. Communication and logging
            // end, the process with id 0 is killed, and MainModel's log state is reset (no data
            // run, no new log file, sequence 0). After a 2000 ms wait the log DB files are
            // deleted. Being async void, any exception from these steps is raised on the
            // dispatcher, not to the caller.
            await UvCommand.RebootInstruction();
            MainWindowVM.EndAllCommCommand.Execute(null);
            MainWindowVM.EndLoggingCommand.Execute(null);
            UvCommand.KillProcess(0);
            MainModel.Instance.CreateDataRun = false;
            MainModel.Instance.NewLogDBFile = null;
            MainModel.Instance.NewLogDBSeqNO = 0;
            await Task.Delay(2000);
            Delete_DB_file();
        }

        /// <summary> コンフィグ中以外は、システム停止して終了 </summary>
        private async void ConnectionOFF()
        {
            // Same shutdown as ReqSystemReboot without the reboot instruction, so everything up to
            // the delay runs before the caller continues.
            MainWindowVM.EndAllCommCommand.Execute(null);
            MainWindowVM.EndLoggingCommand.Execute(null);
            UvCommand.KillProcess(0);
            MainModel.Instance.CreateDataRun = false;
            MainModel.Instance.NewLogDBFile = null;
            MainModel.Instance.NewLogDBSeqNO = 0;
            await Task.Delay(2000);
            Delete_DB_file();
        }

        #endregion

        #region
        /// <summary>
        /// 文字列の設定
        /// </summary>
        private void bindingTextInit()
        {
            // Each holder gets a one-way binding to one resource key on ResourceService.Current.
            // When the culture changes, the holder's Text updates to the new string.
            Binding binding_200000 = new Binding();
            binding_200000.Source = ResourceService.Current;
            binding_200000.Mode = BindingMode.OneWay;
            binding_200000.Path = new PropertyPath("Resources.UI20_0000");
            this.Change200000.SetBinding(TextBox.TextProperty, binding_200000);

            Binding binding_200001 = new Binding();
            binding_200001.Source = ResourceService.Current;
            binding_200001.Mode = BindingMode.OneWay;
            binding_200001.Path = new PropertyPath("Resources.UI20_0001");
            this.Change200001.SetBinding(TextBox.TextProperty, binding_200001);


            Binding binding_200002 = new Binding();
            binding_200002.Source = ResourceService.Current;
            binding_200002.Mode = BindingMode.OneWay;
            binding_200002.Path = new PropertyPath("Resources.UI20_0002");
            this.Change200002.SetBinding(TextBox.TextProperty, binding_200002);

            Binding binding_200003 = new Binding();
            binding_200003.Source = ResourceService.Current;
            binding_200003.Mode = BindingMode.OneWay;
            binding_200003.Path = new PropertyPath("Resources.UI20_0003");
            this.Change200003.SetBinding(TextBox.TextProperty, binding_200003);

            Binding binding_200004 = new Binding();
            binding_200004.Source = ResourceService.Current;
            binding_200004.Mode = BindingMode.OneWay;
            binding_200004.Path = new PropertyPath("Resources.UI20_0004");
            this.Change200004.SetBinding(TextBox.TextProperty, binding_200004);
        }

        /// <summary>
        /// DN設定ボタン押下時のイベント処理
        /// </summary>
        private void RM_DNAdd_Click(object sender, RoutedEventArgs e)
        {
            // Entering a DN page needs OK on a localized confirmation whose message is the four
            // holder texts concatenated. On OK, GridFrame column 2 collapses to zero width, the
            // equipment is halted, and the ten-minute halt timer starts. The page then changes and
            // DispChange is set. Pressing again on the same page does nothing. Moving from one DN
            // page to another comes through here without DispChangeCheck.
            if (DispChange != "DN_A")
            {
                MessageBoxResult result = MessageBox.Show(Change200001.Text + Change200002.Text + Change200003.Text + Change200004.Text, Change200000.Text, MessageBoxButton.OKCancel, MessageBoxImage.Information);
                if (MessageBoxResult.OK == result)
                {
                    GridFrame.ColumnDefinitions[2].Width = new System.Windows.GridLength(0);
                    SystemHalt();
                    // DN設定ツールは10分おきに停止するタイマを設定
                    SetupTimer();
                    ContentChange("DN_A");
                    DispChange = "DN_A";
                }
            }
        }

        /// <summary>
        /// D・F分割室内機選択画面に遷移する
        /// </summary>
        private void RM_FSUnit_Click(object sender, RoutedEventArgs e)
        {
            // Same entry sequence as RM_DNAdd_Click, for the FS-unit page.
            if (DispChange != "DN_F")
            {
                MessageBoxResult result = MessageBox.Show(Change200001.Text + Change200002.Text + Change200003.Text + Change200004.Text, Change200000.Text, MessageBoxButton.OKCancel, MessageBoxImage.Information);
                if (MessageBoxResult.OK == result)
                {
                    GridFrame.ColumnDefinitions[2].Width = new System.Windows.GridLength(0);
                    SystemHalt();
                    // DN設定ツールは10分おきに停止するタイマを設定
                    SetupTimer();
                    ContentChange("DN_F");
                    DispChange = "DN_F";
                }
            }
        }

        /// <summary>
        /// DN設定(かんたん)ボタン押下時のイベント処理
        /// </summary>
        private void RM_EasyDNCode_Click(object sender, RoutedEventArgs e)
        {
            // Same entry sequence, for the easy DN page.
            if (DispChange != "EasyDnSetting")
            {
                MessageBoxResult result = MessageBox.Show(Change200001.Text + Change200002.Text + Change200003.Text + Change200004.Text, Change200000.Text, MessageBoxButton.OKCancel, MessageBoxImage.Information);
                if (MessageBoxResult.OK == result)
                {
                    GridFrame.ColumnDefinitions[2].Width = new System.Windows.GridLength(0);
                    SystemHalt();
                    // DN設定ツールは10分おきに停止するタイマを設定
                    SetupTimer();
                    ContentChange("EasyDnSetting");
                    DispChange = "EasyDnSetting";
                }
            }
        }

        /// <summary>
        /// 機器の動作を停止済みか否かを判断する
        /// DN設定ツールに遷移する前に、DN設定中の機器の動作産低の指示を出す為、処理の戻り値は結果として使用していないのはそういった理由
        /// </summary>
        private async void SystemHalt()
        {
            // Fire-and-forget. Callers move on to the timer and navigation before the halt
            // instruction completes, and its result is not checked.
            await UvCommand.StartSystemHaltInstruction();
        }

        private async void AllFlapStop()
        {
            // Turns flap swing off. It is fire-and-forget, like SystemHalt.
            await UvCommand.SetFlapSwing(false);
        }

        /// <summary>
        /// 施工者以外が10分間、DN設定ツールを開き続けた時に強制終了する仕様に対応する
        /// </summary>
        private void SetupTimer()
        {
            // The timer and the Closing hook are created only once, so later DN-page entries reuse
            // the running timer instead of adding ticks. Every ten minutes from the first DN
            // entry, SystemHaltMethod sends another halt. StopTimer is attached to Closing so the
            // ticks stop with the window.
            if (SystemHaltTimer == null)
            {
                SystemHaltTimer = new DispatcherTimer();
                SystemHaltTimer.Interval = new TimeSpan(0, 10, 0);
                SystemHaltTimer.Tick += new EventHandler(SystemHaltMethod);
                SystemHaltTimer.Start();
                this.Closing += new CancelEventHandler(StopTimer);
            }
        }

        /// <summary>
        /// 10分おきに機器の動作を停止させる
        /// </summary>
        private void SystemHaltMethod(object sender, EventArgs e)
        {
            // Each tick repeats the fire-and-forget halt instruction.
            SystemHalt();
        }

        /// <summary>
        /// Closing時に呼び出される
        /// </summary>
        private void StopTimer(object sender, CancelEventArgs e)
        {
            // Runs only if SetupTimer ran, because that is where this handler is attached, so the
            // timer is non-null here.
            SystemHaltTimer.Stop();
        }

        /// <summary>
        /// 詳細DN設定室内機ボタン押下時のイベント処理
        /// </summary>
        private void RM_DetailedDNCode_Click(object sender, RoutedEventArgs e)
        {
            // 室内機DN設定
            if (sender == RM_DetailedDnIN)
            {
                // RM_DetailedDnIN selects the indoor page, and any other sender selects the
                // outdoor page. The history bar is hidden as soon as the dialog closes, even if
                // the user cancels. On OK, the standard DN entry steps run, plus AllFlapStop,
                // before navigating.
                if (DispChange != "DetailDnSettingInDoorUnit")
                {
                    MessageBoxResult result = MessageBox.Show(Change200001.Text + Change200002.Text + Change200003.Text + Change200004.Text, Change200000.Text, MessageBoxButton.OKCancel, MessageBoxImage.Information);
                    // ボタン押下時に通信ログボタン表示を制御
                    if (m_cmnInfo._HistoryBar != null)
                    {
                        m_cmnInfo._HistoryBar.Visibility = Visibility.Hidden;
                    }
                    if (MessageBoxResult.OK == result)
                    {
                        GridFrame.ColumnDefinitions[2].Width = new System.Windows.GridLength(0);
                        SystemHalt();
                        // 室内機DN設定ツールは10分おきに停止するタイマを設定
                        SetupTimer();
                        AllFlapStop();
                        ContentChange("DetailDnSettingInDoorUnit");
                        DispChange = "DetailDnSettingInDoorUnit";
                    }
                }
            }
            // 室外機DN設定
            else
            {
                // The outdoor counterpart: the same steps, with the outdoor DN key.
                if (DispChange != "DetailDnSettingOutDoorUnit")
                {
                    MessageBoxResult result = MessageBox.Show(Change200001.Text + Change200002.Text + Change200003.Text + Change200004.Text, Change200000.Text, MessageBoxButton.OKCancel, MessageBoxImage.Information);
                    // ボタン押下時に通信ログボタン表示を制御
                    if (m_cmnInfo._HistoryBar != null)
                    {
                        m_cmnInfo._HistoryBar.Visibility = Visibility.Hidden;
                    }
                    if (MessageBoxResult.OK == result)
                    {
                        GridFrame.ColumnDefinitions[2].Width = new System.Windows.GridLength(0);
                        SystemHalt();
                        // 室外機DN設定ツールは10分おきに停止するタイマを設定
                        SetupTimer();
                        AllFlapStop();
                        ContentChange("DetailDnSettingOutDoorUnit");
                        DispChange = "DetailDnSettingOutDoorUnit";
                    }
                }
            }
        }

        /// <summary>
        /// DN設定ボタン押下時のイベント処理
        /// </summary>
        private void RM_NotificationCode_Click(object sender, RoutedEventArgs e)
        {
            // Same DN entry sequence, for the "DN_D" page.
            if (DispChange != "DN_D")
            {
                MessageBoxResult result = MessageBox.Show(Change200001.Text + Change200002.Text + Change200003.Text + Change200004.Text, Change200000.Text, MessageBoxButton.OKCancel, MessageBoxImage.Information);
                if (MessageBoxResult.OK == result)
                {
                    GridFrame.ColumnDefinitions[2].Width = new System.Windows.GridLength(0);
                    SystemHalt();
                    // DN設定ツールは10分おきに停止するタイマを設定
                    SetupTimer();
                    ContentChange("DN_D");
                    DispChange = "DN_D";
                }
            }
        }

        /// <summary>異常コード一覧画面クリック時の処理</summary>
        private void RM_InspectionCode_Click(object sender, RoutedEventArgs e)
        {
            // Modal check-code list owned by this window.
            CheckCodeListWindow checkCodeListWindow = new CheckCodeListWindow
            {
                Owner = this
            };
            checkCodeListWindow.ShowDialog();
        }

        /// <summary>通信中の待機表示を切り替える</summary>
        public void SetLoadingUI(bool loading)
        {
            // Can be called from any thread, because each branch runs through Dispatcher.Invoke.
            // Loading creates the waiting window once, owned by this window, and shows it, with an
            // indeterminate taskbar progress. Not loading hides the window but keeps it for reuse,
            // and clears the taskbar state. Calling with false before any true only clears the
            // taskbar.
            if (loading)
            {
                // 通信開始
                this.Dispatcher.Invoke(() =>
                {
                    // 待機ダイアログ表示
                    if (null == m_cmnInfo._WaitingWindow)
                    {
                        m_cmnInfo._WaitingWindow = new WaitingWindow();
                        m_cmnInfo._WaitingWindow.Owner = this;
                    }
                    m_cmnInfo._WaitingWindow.Show();

                    // タスクバー表示制御
                    this.taskbarInfo.ProgressState = System.Windows.Shell.TaskbarItemProgressState.Indeterminate;
                });
            }
            else
            {
                // 通信終了
                this.Dispatcher.Invoke(() =>
                {
                    // 待機ダイアログ非表示
                    if (null != m_cmnInfo._WaitingWindow)
                    {
                        m_cmnInfo._WaitingWindow.Hide();
                    }

                    // タスクバー表示制御
                    this.taskbarInfo.ProgressState = System.Windows.Shell.TaskbarItemProgressState.None;
                });
            }
        }


        /// <summary>
        /// プリントハンドラ
        /// </summary>
        private void RM_Print_Click(object sender, RoutedEventArgs e)
        {
            // プリントするならビューポート系リセットしとけば使いやすそう
            if (null != m_cmnInfo._HistoryBar)
            {
                // The history bar is moved back to its home position before the frame is captured.
                m_cmnInfo._HistoryBar.ResetHomePosition();
            }
            PrintDialog printDialog_kari = new PrintDialog();

            if (printDialog_kari.ShowDialog() == true)
            {
                // The printable area of the chosen queue drives the size of the printout.
                PageImageableArea page_kari = printDialog_kari.PrintQueue.GetPrintCapabilities().PageImageableArea;

                double printableWidth_kari = 0;
                double printableHeight_kari = 0;
                double originalWidth_kari = 0;
                double originalHeight_kari = 0;

                // 用紙の向き
                if (printDialog_kari.PrintTicket.PageOrientation == PageOrientation.Landscape)
                {
                    // In landscape the printable width comes from the height extent. Both page
                    // dimensions are extent plus origin, crossed so that the canvas set below ends
                    // up landscape-shaped. For example, ExtentHeight 1060 gives an image width of
                    // 1040.
                    printableWidth_kari = page_kari.ExtentHeight - 20;
                    originalWidth_kari = page_kari.ExtentWidth + page_kari.OriginWidth;
                    originalHeight_kari = page_kari.ExtentHeight + page_kari.OriginHeight;
                }
                else
                {
                    // Portrait: the image is 20 narrower than the width extent. For example,
                    // ExtentWidth 750 gives an image width of 730. The canvas below becomes
                    // (ExtentWidth+OriginWidth) by (ExtentHeight+OriginHeight).
                    printableWidth_kari = page_kari.ExtentWidth - 20;
                    originalWidth_kari = page_kari.ExtentHeight + page_kari.OriginHeight;
                    originalHeight_kari = page_kari.ExtentWidth + page_kari.OriginWidth;
                }


                System.Windows.Point ps_kari;
                // The screen position of the frame's top-left corner and its actual size define
                // the capture rectangle.
                ps_kari = ContentFrame.PointToScreen(new System.Windows.Point(0, 0));
                Rect rect_kari = new Rect(ps_kari.X, ps_kari.Y, ContentFrame.ActualWidth, ContentFrame.ActualHeight);

                // Copies the screen pixels in that rectangle, so whatever is drawn over the frame
                // at that moment is captured too.
                BitmapSource bitmapSource_kari = CaptureScreen(rect_kari);

                // 画面サイズ制御
                System.Windows.Controls.Image printImageControl_kari = new System.Windows.Controls.Image
                {
                    Width = printableWidth_kari,            // カスタムで指定した時に20はみ出るから、Customで指定してもカスタム設定がプリント設定に反映されない
                    Source = bitmapSource_kari,
                    Stretch = System.Windows.Media.Stretch.UniformToFill
                };

                // The canvas is offset 20 from the top-left and sized to the page. The image
                // inside keeps the capture's aspect ratio at the printable width.
                Canvas PrintArea_kari = new Canvas();
                PrintArea_kari.Margin = new Thickness(20, 20, 0, 0);            // 謎余白・・・
                PrintArea_kari.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                PrintArea_kari.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                PrintArea_kari.Width = originalHeight_kari;
                PrintArea_kari.Height = originalWidth_kari;

                PrintArea_kari.Children.Add(printImageControl_kari);

                // Sends the canvas as one print job titled "Print".
                printDialog_kari.PrintVisual(PrintArea_kari, "Print");


            }
        }
        private BitmapSource CaptureScreen(Rect rect)
        {
            // A 32-bit ARGB bitmap of the rectangle's size, truncated to whole pixels, receives a
            // copy of the screen. It is then converted to a WPF BitmapSource through an HBITMAP.
            using (Bitmap screenBmp = new Bitmap((int)rect.Width, (int)rect.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                using (Graphics gB = Graphics.FromImage(screenBmp))
                {
                    gB.CopyFromScreen((int)rect.X, (int)rect.Y, 0, 0, screenBmp.Size);
                    return System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(screenBmp.GetHbitmap(), IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                }
            }
        }

        /// <summary>
        /// ロードファイルを押したときの動作を変更
        /// 例）ログファイル編集ボタンが押されたら、保存パスの代わりに読み込みパスが表示されている状態
        /// </summary>
        private void RM_LoadFiles_Click(object sender, RoutedEventArgs e)
        {
            // In communication mode, loading a file first needs confirmation. Cancel returns with
            // nothing changed. OK runs ConnectionOFF, which ends communication and logging and,
            // about two seconds later, deletes the log DB files.
            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
            {
                if (MessageBox.Show(Properties.Resources.UI20_0210, Properties.Resources.UI20_0211, MessageBoxButton.OKCancel, MessageBoxImage.Information) == MessageBoxResult.Cancel)
                    return;
                else
                    ConnectionOFF();
            }
            FileOpenDialog fileReferenceDialog;
            // RM_EditFiles opens the dialog with true; any other sender opens it with false.
            if (sender == RM_EditFiles)
            {
                fileReferenceDialog = new FileOpenDialog(true);
            }
            else
            {
                fileReferenceDialog = new FileOpenDialog(false);
            }
            fileReferenceDialog.Owner = this;
            fileReferenceDialog.ShowDialog();
            if (fileReferenceDialog.DialogResult == true)
            {
                m_cmnInfo.LoadFilePath = fileReferenceDialog.FileNameTextBox.Text;
                m_cmnInfo.DisplaySpan = Convert.ToDouble(fileReferenceDialog.SamplingTime.Text.Replace("min", ""));
                // Only the plain load path switches to file-reference mode, shows the history bar,
                // navigates to the config page and refreshes it if it already exists, and then
                // shows the waiting UI. The edit path stores only the path and span.
                if (sender != RM_EditFiles)
                {
                    m_cmnInfo.ActionType = CmnInfo.ToolActionTypes.FileReference;
                    m_cmnInfo._MainLinkToolUvWindow.StatusBarActionMode.Content = Properties.Resources.UI02_0901_1;
                    m_cmnInfo._MainLinkToolUvWindow.StatusBarCommunication.Content = Properties.Resources.UI02_0908_2;
                    if (null != m_cmnInfo._HistoryBar)
                    {
                        m_cmnInfo._HistoryBar.Visibility = Visibility.Visible;
                    }
                    this.ContentChange("SystemConfig");
                    if (null != m_cmnInfo._SystemConfigPage)
                    {
                        _navi.Refresh();
                    }
                    m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(true);
                }
            }

        }
        /// <summary>
        /// csv出力のクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RM_CsvOutput_Click(object sender, RoutedEventArgs e)
        {
            //データベースからログ分割データを保存する
            CsvOutputDialog csvOutDialog = new CsvOutputDialog
            {
                Owner = this
            };
            // Modal, owned by this window.
            csvOutDialog.ShowDialog();
        }

        /// <summary> ログデータファイルを保存 </summary>
        private void RM_SaveFiles_Click(object sender, RoutedEventArgs e)
        {
            // The dialog result is ignored here.
            SaveFileAction();
        }
        /// <summary> ログファイルの保存を実行する
        /// システムがファイルを保存する際のダイアログ呼び出し等で使用する </summary>
        public bool? SaveFileAction()
        {
            // Returns the dialog's result, so callers can tell a save from a cancel. On OK, the
            // tool version is read from the assembly's file version. SaveData is then started with
            // the shared log-DB list and the chosen name, a sampling count parsed from text such
            // as "5min" as 5, the comment and the export options.
            SaveRecordDialog fileOutDialog = new SaveRecordDialog();
            fileOutDialog.Owner = this;
            fileOutDialog.ShowDialog();
            if (fileOutDialog.DialogResult == true)
            {
                m_cmnInfo.Version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
                new CreateData.SaveData(m_cmnInfo.LogDBList, fileOutDialog.FileNameTextBox.Text, Convert.ToInt32(fileOutDialog.SamplingTime.Text.Replace("min", "")), fileOutDialog.CommentTextBox.Text, m_cmnInfo.ExportID, m_cmnInfo.Version, m_cmnInfo.SDwithDB, m_cmnInfo.NoChecksumMode).start();
            }

            return fileOutDialog.DialogResult;
        }
        /// <summary>
        /// 通信設定画面を表示する
        /// </summary>
        private void RM_Options_Click(object sender, RoutedEventArgs e)
        {
            // On confirm, the window switches to communication mode and hides the history bar. The
            // frame goes to the empty page, and the communication init sequence restarts with the
            // newly chosen settings.
            ComSettingWindow comSetting = new ComSettingWindow()
            {
                Owner = this
            };
            comSetting.ShowDialog();
            if (comSetting.IsCancel == false)
            {
                m_cmnInfo.ActionType = CmnInfo.ToolActionTypes.ComCommunication;
                m_cmnInfo._MainLinkToolUvWindow.StatusBarActionMode.Content = Properties.Resources.UI02_0901_2;
                m_cmnInfo._MainLinkToolUvWindow.StatusBarCommunication.Content = Properties.Resources.UI02_0908_1;

                if (null != m_cmnInfo._HistoryBar)
                {
                    m_cmnInfo._HistoryBar.Visibility = Visibility.Hidden;
                }
                m_cmnInfo._MainLinkToolUvWindow.ContentChange("NoPage");
                ComunicationInitialize();
            }
        }

        /// <summary>
        /// 各装置(基板)へリアルタイムのコマンドを送信するツール
        /// </summary>
        private void RM_SystemControl_Click(object sender, RoutedEventArgs e)
        {
            // Only one control window is kept through CmnInfo. Later clicks call Show on the
            // stored instance instead of creating another.
            if (null == m_cmnInfo._SystemControlWindow)
            {
                m_cmnInfo._SystemControlWindow = new SystemControlWindow();
                m_cmnInfo._SystemControlWindow.Owner = this;
                m_cmnInfo._SystemControlWindow.Show();
            }
            else
            {
                //すでにウインドウが開いていたら開いているウインドウをアクティブにするだけ
                m_cmnInfo._SystemControlWindow.Show();
            }
        }


        /// <summary>
        /// ログ結合ダイアログ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RM_DataCombine_Click(object sender, RoutedEventArgs e)
        {
            // Modeless, and each click opens a new dialog.
            CombineDialog combDialog = new CombineDialog();
            combDialog.Owner = this;
            combDialog.Show();
        }

        /// <summary>
        /// ログを圧縮の動作をする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RM_DataCompression_Click(object sender, RoutedEventArgs e)
        {
            // Modeless, like the combine dialog.
            CompressionDialog cmpDialog = new CompressionDialog();
            cmpDialog.Owner = this;
            cmpDialog.Show();
        }

        /// <summary>
        /// 室内機データウィンドウを表示し起動する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RB_InDoorData_Click(object sender, RoutedEventArgs e)
        {
            // First brings the other windows forward: the outdoor data window (f_OutDoorData is
            // static, so it is shared by every instance of this class), then the outdoor graph and
            // its history graph. toolAvailableWindowCount goes false when the indoor data window
            // exists and either of its graph flags is false.
            if (!MainLinkToolUvWindow.f_OutDoorData)
            {
                //外機の画面が出ていたら最前面にする
                m_cmnInfo._OutDoorData.Activate();
            }
            if (null != m_cmnInfo._OutDoorData)
            {
                if (!m_cmnInfo._OutDoorData.f_OutDoorGraph)
                {
                    m_cmnInfo._OutDoorGraph.Activate();
                    if (m_cmnInfo._OutDoorGraph.G_His)
                    {
                        //外機データの通信ロググラフが出ていたら最前面にする
                        m_cmnInfo._HistoryBar_Graph.Activate();
                    }
                }
            }
            bool toolAvailableWindowCount = true;
            if (m_cmnInfo._InDoorData != null)
            {
                if (!(m_cmnInfo._InDoorData.F_InDoorGraph1 && m_cmnInfo._InDoorData.F_InDoorGraph2))
                {
                    toolAvailableWindowCount = false;
                }
            }
            // Three cases. With no indoor window yet and no indoor graphs, a model-specific window
            // is created. If the window was already created, it is activated. Otherwise each
            // indoor graph whose static viewing flag is set is activated, together with its
            // history graph.
            if (f_InDoorData && toolAvailableWindowCount)
            {
                //機体種別に応じてデータ情報をすべて表示するだけのウインドウを生成する
                f_InDoorData = false;
                switch (m_cmnInfo.Model)
                {
                    case ModelType.SmmsU:
                        m_cmnInfo._InDoorData = new InDoorDataWindow_smms_u();
                        break;
                    case ModelType.SmmsInf:
                        m_cmnInfo._InDoorData = new InDoorDataWindow_smms_inf();
                        break;
                    case ModelType.ShrmA:
                        m_cmnInfo._InDoorData = new InDoorDataWindow_shrm_a();
                        break;
                    case ModelType.SmmsMini:
                        m_cmnInfo._InDoorData = new InDoorDataWindow_smms_mini();
                        break;
                    case ModelType.ShrmU:
                        m_cmnInfo._InDoorData = new InDoorDataWindow_shrm_u();
                        break;
                    default:
                        break;
                }
                // Owned by the top window rather than this one, which is why Closing closes it
                // explicitly.
                m_cmnInfo._InDoorData.Owner = m_cmnInfo._TopWindow;
                m_cmnInfo._InDoorData.Show();
            }
            else if (!f_InDoorData)
            {
                //すでにウインドウが開いていたら開いているウインドウをアクティブにするだけ
                m_cmnInfo._InDoorData.Activate();
            }
            else if (!toolAvailableWindowCount)
            {
                if (InDoorCycleDataGraph.f_InDoorCycleDataGraphViewing)
                {
                    m_cmnInfo._InDoorCycleDataGraph.Activate();
                    if (m_cmnInfo._InDoorCycleDataGraph.G_His)
                    {
                        //内機データの通信ロググラフが出ていたら最前面にする
                        m_cmnInfo._HistoryBar_Graph.Activate();
                    }
                }
                if (InDoorControlDataGraph.f_InDoorControlDataGraphViewing)
                {
                    m_cmnInfo._InDoorControlDataGraph.Activate();
                    if (m_cmnInfo._InDoorControlDataGraph.G_His)
                    {
                        //内機データの通信ロググラフが出ていたら最前面にする
                        m_cmnInfo._HistoryBar_Graph.Activate();
                    }
                }
                if (InDoorCompression1Graph.f_InDoorCompression1GraphViewing)
                {
                    m_cmnInfo._InDoorCompression1Graph.Activate();
                    if (m_cmnInfo._InDoorCompression1Graph.G_His)
                    {
                        //内機データの通信ロググラフが出ていたら最前面にする
                        m_cmnInfo._HistoryBar_Graph.Activate();
                    }
                }
                if (InDoorCompression2Graph.f_InDoorCompression2GraphViewing)
                {
                    m_cmnInfo._InDoorCompression2Graph.Activate();
                }
                if (InDoorHwmGraph.f_InDoorHwmGraphGraphViewing)
                {
                    m_cmnInfo._InDoorHwmGraph.Activate();
                    if (m_cmnInfo._InDoorHwmGraph.G_His)
                    {
                        //HWMデータ通信ロググラフが出ていたら最前面にする
                        m_cmnInfo._HistoryBar_Graph.Activate();
                    }
                }
            }
        }

        /// <summary>
        /// 室外機データウィンドウを表示し起動する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RB_OutDoorData_Click(object sender, RoutedEventArgs e)
        {
            // The mirror of the indoor handler: open indoor windows and graphs are raised first,
            // then the outdoor window is created, activated, or its graph raised.
            if (!f_InDoorData)
            {
                //内機の画面が出ていたら最前面にする
                m_cmnInfo._InDoorData.Activate();
            }
            if (null != m_cmnInfo._InDoorData)
            {
                if (!(m_cmnInfo._InDoorData.F_InDoorGraph1 && m_cmnInfo._InDoorData.F_InDoorGraph2))
                {
                    if (InDoorCycleDataGraph.f_InDoorCycleDataGraphViewing)
                    {
                        m_cmnInfo._InDoorCycleDataGraph.Activate();
                        if (m_cmnInfo._InDoorCycleDataGraph.G_His)
                        {
                            //内機データの通信ロググラフが出ていたら最前面にする
                            m_cmnInfo._HistoryBar_Graph.Activate();
                        }
                    }
                    if (InDoorControlDataGraph.f_InDoorControlDataGraphViewing)
                    {
                        m_cmnInfo._InDoorControlDataGraph.Activate();
                        if (m_cmnInfo._InDoorControlDataGraph.G_His)
                        {
                            //内機データの通信ロググラフが出ていたら最前面にする
                            m_cmnInfo._HistoryBar_Graph.Activate();
                        }
                    }
                    if (InDoorCompression1Graph.f_InDoorCompression1GraphViewing)
                    {
                        m_cmnInfo._InDoorCompression1Graph.Activate();
                        if (m_cmnInfo._InDoorCompression1Graph.G_His)
                        {
                            //内機データの通信ロググラフが出ていたら最前面にする
                            m_cmnInfo._HistoryBar_Graph.Activate();
                        }
                    }
                    if (InDoorCompression2Graph.f_InDoorCompression2GraphViewing)
                    {
                        m_cmnInfo._InDoorCompression2Graph.Activate();
                    }
                    if (InDoorHwmGraph.f_InDoorHwmGraphGraphViewing)
                    {
                        m_cmnInfo._InDoorHwmGraph.Activate();
                        if (m_cmnInfo._InDoorHwmGraph.G_His)
                        {
                            //HWMデータ通信ロググラフが出ていたら最前面にする
                            m_cmnInfo._HistoryBar_Graph.Activate();
                        }
                    }
                }
            }
            bool toolAvailableWindowCount = true;
            if (null != m_cmnInfo._OutDoorData)
            {
                if (!m_cmnInfo._OutDoorData.f_OutDoorGraph)
                {
                    toolAvailableWindowCount = false;
                }
            }
            // The outdoor window is created only when none exists and no outdoor graph is open.
            // The static flag goes false first, so a second click activates the window instead of
            // creating another.
            if (f_OutDoorData && toolAvailableWindowCount)
            {
                //機体種別に応じてデータ情報をすべて表示するだけのウインドウを生成する
                f_OutDoorData = false;
                switch (m_cmnInfo.Model)
                {
                    case ModelType.SmmsU:
                        m_cmnInfo._OutDoorData = new OutDoorDataWindow_smms_u();
                        break;
                    case ModelType.SmmsInf:
                        m_cmnInfo._OutDoorData = new OutDoorDataWindow_smms_inf();
                        break;
                    case ModelType.ShrmA:
                        m_cmnInfo._OutDoorData = new OutDoorDataWindow_shrm_a();
                        break;
                    case ModelType.SmmsMini:
                        m_cmnInfo._OutDoorData = new OutDoorDataWindow_smms_mini();
                        break;
                    case ModelType.ShrmU:
                        m_cmnInfo._OutDoorData = new OutDoorDataWindow_shrm_u();
                        break;
                    default:
                        break;
                }
                m_cmnInfo._OutDoorData.Owner = m_cmnInfo._TopWindow;
                m_cmnInfo._OutDoorData.Show();
            }
            else if (!f_OutDoorData)
            {
                //すでにウインドウが開いていたら開いているウインドウをアクティブにするだけ
                m_cmnInfo._OutDoorData.Activate();
            }
            else if (!toolAvailableWindowCount && m_cmnInfo._OutDoorGraph != null && m_cmnInfo._OutDoorGraph.IsEnabled)
            {
                m_cmnInfo._OutDoorGraph.Activate();
                if (m_cmnInfo._OutDoorGraph.G_His)
                {
                    //外機データの通信ロググラフが出ていたら最前面にする
                    m_cmnInfo._HistoryBar_Graph.Activate();
                }
            }
        }

        /// <summary>
        /// Keeps the history bar aligned when the window is resized.
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (null != m_cmnInfo._HistoryBar)
            {
                m_cmnInfo._HistoryBar.ResetHomePosition();
            }
        }

        /// <summary>
        /// 圧縮機運転時間リセットダイアログ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RM_CompOnTime_Click(object sender, RoutedEventArgs e)
        {
            // Modal reset dialog, owned by this window.
            Reset_CompOnTime reCompOn = new Reset_CompOnTime();
            reCompOn.Owner = this;
            reCompOn.ShowDialog();
        }

        /// <summary>
        /// 室外機通算運転時間リセットダイアログ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RM_OutUnitElapsedTime_Click(object sender, RoutedEventArgs e)
        {
            // Modal reset dialog, owned by this window.
            Reset_OutUnitElapsedTime rstoutUelt = new Reset_OutUnitElapsedTime();
            rstoutUelt.Owner = this;
            rstoutUelt.ShowDialog();
        }

        /// <summary> デバイスファームウェアバージョン表示ダイアログ </summary>
        private void RM_SoftwareVer_Click(object sender, RoutedEventArgs e)
        {
            // Modal device-firmware dialog, owned by this window.
            DeviceInfoWindow devInfo = new DeviceInfoWindow
            {
                Owner = this
            };
            devInfo.ShowDialog();
        }

        /// <summary>試運転メニュー画面表示ダイアログ</summary>
        private void RM_TestRun_Click(object sender, RoutedEventArgs e)
        {
            // The test-run menu opens only in communication mode. Otherwise a message is shown and
            // no window is created.
            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
            {
                m_cmnInfo._TestOperation = new TestOperation();
                m_cmnInfo._TestOperation.Owner = this;
                m_cmnInfo._TestOperation.ShowDialog();
            }
            else
            {
                MessageBox.Show(Properties.Resources.UI23_0227);
            }
        }

        /// <summary>
        /// SW運転メニュー画面表示ダイアログ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RM_SVoperation_Click(object sender, RoutedEventArgs e)
        {
            // Modal; a new instance is stored in CmnInfo on each click.
            m_cmnInfo._Operation_SV = new Operation_SV();
            m_cmnInfo._Operation_SV.Owner = this;
            m_cmnInfo._Operation_SV.ShowDialog();
        }
        /// <summary>
        /// PMV運転メニュー画面表示ダイアログ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RM_PMVoperation_Click(object sender, RoutedEventArgs e)
        {
            // Modal; a new instance is stored in CmnInfo on each click.
            m_cmnInfo._Operation_PMV = new Operation_PMV();
            m_cmnInfo._Operation_PMV.Owner = this;
            m_cmnInfo._Operation_PMV.ShowDialog();
        }

        /// <summary> 室外機グラフの画面を開く </summary>
        private void RM_DataSystemList_Outdoor_Click(object sender, RoutedEventArgs e)
        {
            // If the indoor list was active when the mouse entered the ribbon item (see
            // RM_DataSystemList_MouseEnter), it is raised first, so the clicked outdoor list ends
            // on top. The list is created once per flag, and later clicks restore it from
            // minimized and focus it.
            if (SystemDataList_InDoor_IsActive)
            {
                m_cmnInfo._SystemDataList_InDoor.Activate();
            }
            if (F_SystemDataList_OutDoor)
            {
                F_SystemDataList_OutDoor = false;
                //（InDoor,OutDoor）
                switch (m_cmnInfo.Model)
                {
                    case ModelType.SmmsU:
                        m_cmnInfo._SystemDataList_OutDoor = new SystemDataList_OutDoor_smms_u();
                        break;

                    case ModelType.SmmsInf:
                        m_cmnInfo._SystemDataList_OutDoor = new SystemDataList_OutDoor_smms_inf();
                        break;

                    case ModelType.ShrmA:
                        m_cmnInfo._SystemDataList_OutDoor = new SystemDataList_OutDoor_shrm_a();
                        break;

                    case ModelType.SmmsMini:
                        m_cmnInfo._SystemDataList_OutDoor = new SystemDataList_OutDoor_smms_mini();
                        break;

                    case ModelType.ShrmU:
                        m_cmnInfo._SystemDataList_OutDoor = new SystemDataList_OutDoor_shrm_u();
                        break;

                    default:
                        break;
                }
                m_cmnInfo._SystemDataList_OutDoor.Owner = m_cmnInfo._TopWindow;
                m_cmnInfo._SystemDataList_OutDoor.Show();
            }
            else
            {
                m_cmnInfo._SystemDataList_OutDoor.WindowState = WindowState.Normal;
                m_cmnInfo._SystemDataList_OutDoor.Activate();
                m_cmnInfo._SystemDataList_OutDoor.Focus();
            }
        }

        /// <summary> 室内機グラフの画面を開く </summary>
        private void RM_DataSystemList_Indoor_Click(object sender, RoutedEventArgs e)
        {
            // Mirror of the outdoor handler: raises the outdoor list if it was active, then
            // creates or restores the indoor list.
            if (SystemDataList_OutDoor_IsActive)
            {
                m_cmnInfo._SystemDataList_OutDoor.Activate();
            }
            if (F_SystemDataList_InDoor)
            {
                F_SystemDataList_InDoor = false;
                //（InDoor,OutDoor）
                switch (m_cmnInfo.Model)
                {
                    case ModelType.SmmsU:
                        m_cmnInfo._SystemDataList_InDoor = new SystemDataList_InDoor_smms_u();
                        break;

                    case ModelType.SmmsInf:
                        m_cmnInfo._SystemDataList_InDoor = new SystemDataList_InDoor_smms_inf();
                        break;

                    case ModelType.ShrmA:
                        m_cmnInfo._SystemDataList_InDoor = new SystemDataList_InDoor_shrm_a();
                        break;

                    case ModelType.SmmsMini:
                        m_cmnInfo._SystemDataList_InDoor = new SystemDataList_InDoor_smms_mini();
                        break;

                    case ModelType.ShrmU:
                        m_cmnInfo._SystemDataList_InDoor = new SystemDataList_InDoor_shrm_u();
                        break;

                    default:
                        break;
                }
                m_cmnInfo._SystemDataList_InDoor.Owner = m_cmnInfo._TopWindow;
                m_cmnInfo._SystemDataList_InDoor.Show();
            }
            else
            {
                m_cmnInfo._SystemDataList_InDoor.WindowState = WindowState.Normal;
                m_cmnInfo._SystemDataList_InDoor.Activate();
                m_cmnInfo._SystemDataList_InDoor.Focus();
            }
        }

        /// <summary>
        /// In communication mode the init sequence starts once the window has loaded, so its
        /// waiting dialog can use this window as its owner.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // ツールの動作モードによる各ボタンのActivateの変更
            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
            {
                StatusBarActionMode.Content = Properties.Resources.UI02_0901_2;
                StatusBarCommunication.Content = Properties.Resources.UI02_0908_1;
                // 通信の初期化
                ComunicationInitialize();
            }
            else
            {
                StatusBarActionMode.Content = Properties.Resources.UI02_0901_1;
                StatusBarCommunication.Content = Properties.Resources.UI02_0908_2;
            }
        }

        /// <summary>通信の初期化処理</summary>
        private void ComunicationInitialize()
        {
            // 待機ダイアログ表示
            this.SetLoadingUI(true);

            // 通信停止
            MainWindowVM.EndAllCommCommand.Execute(null);

            // ログ停止
            MainWindowVM.EndLoggingCommand.Execute(null);

            // 通信パラメータ
            MainWindowVM.PortName = m_cmnInfo.ComPortSetting;

            // 通信開始
            MainWindowVM.StartCommCommand.Execute(null);

            // ログ保存周期(秒)
            MainWindowVM.LogDbSavePriod = (int)m_cmnInfo.DBsavePriod * 60;

            // init sequence result callback
            MainWindowVM.InitSeqResultCallback = (result) =>
            {
                // ComunicationInitialize first shows the waiting UI and stops any running
                // communication and logging. It then sets the port, starts communication, and sets
                // the log save period to DBsavePriod × 60 seconds (5 gives 300). This callback is
                // installed before logging starts. It clears itself on entry, so only the first
                // result is handled.
                MainWindowVM.InitSeqResultCallback = null;
                // On success the address is stored and the frame moves to the config page; the
                // waiting UI is not hidden in this branch.
                if (result.Result == UvCommand.InitSeqResultType.SUCCESS)
                {
                    // 空調機器とデータに接続できた
                    m_cmnInfo.ComInitResult = CmnInfo.ComInitSeqResultType.OK;
                    m_cmnInfo.CenterAddress = result.CenterAddress;
                    ContentChange("SystemConfig");
                }
                else
                {
                    // Failure: the waiting UI is hidden, the result is recorded as NG and logged,
                    // and the user is told whether the format was bad or another error occurred.
                    this.SetLoadingUI(false);

                    m_cmnInfo.ComInitResult = CmnInfo.ComInitSeqResultType.NG;

                    string logging = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " InitSeqResultType " + result.Result + "\n\r";
                    loginng(logging);

                    // 空調機器とデータに接続できなかった
                    if (result.Result == UvCommand.InitSeqResultType.E_FORMAT)
                    {
                        // フォーマット不正
                        MessageBox.Show(Properties.Resources.UI02_1000);
                    }
                    else
                    {
                        // その他エラー
                        MessageBox.Show(Properties.Resources.UI02_1001);
                    }
                    // After a failure, communication stops and the window falls back to
                    // file-reference mode with its closed button state.
                    MainWindowVM.EndAllCommCommand.Execute(null);
                    StatusBarActionMode.Content = Properties.Resources.UI02_0901_1;
                    StatusBarCommunication.Content = Properties.Resources.UI02_0908_2;
                    m_cmnInfo.ActionType = CmnInfo.ToolActionTypes.FileReference;

                    ButtonActivateChange_REF_Close();
                }
            };

            // ログ取得開始
            MainWindowVM.StartLoggingCommand.Execute(null);
        }

        /// <summary> ユーザー情報確認・編集ボタンを押下したときの処理 </summary>
        private void RM_UserInf_Click(object sender, RoutedEventArgs e)
        {
            // Modal, with no owner set.
            WebActivationDialog webActivationDialog = new WebActivationDialog(true);
            webActivationDialog.ShowDialog();
        }

        /// <summary>
        /// Binds the first header holder and uses its text as column 0's header, at width 3*, then
        /// the second holder for column 1, at 2*. Every further column is collapsed. For example,
        /// with five columns, columns 2 to 4 are hidden and the two visible ones share the width
        /// 60/40. Subscribing to TextChanged keeps the headers in the current language.
        /// </summary>
        public void OutUnitInfo_Loaded(object sender, RoutedEventArgs e)
        {
            int i = 0;

            Binding binding_0578 = new Binding();
            binding_0578.Source = ResourceService.Current;
            binding_0578.Mode = BindingMode.OneWay;
            binding_0578.Path = new PropertyPath("Resources.UI02_0511");
            this.Change0578.SetBinding(TextBox.TextProperty, binding_0578);
            this.OutUnitInfo.Columns[i].Header = this.Change0578.Text;
            this.OutUnitInfo.Columns[i].Width = new DataGridLength(3, DataGridLengthUnitType.Star);
            this.Change0578.TextChanged += new TextChangedEventHandler(TextChanged);
            ++i;

            Binding binding_0579 = new Binding();
            binding_0579.Source = ResourceService.Current;
            binding_0579.Mode = BindingMode.OneWay;
            binding_0579.Path = new PropertyPath("Resources.UI02_0512");
            this.Change0579.SetBinding(TextBox.TextProperty, binding_0579);
            this.OutUnitInfo.Columns[i].Header = this.Change0579.Text;
            this.OutUnitInfo.Columns[i].Width = new DataGridLength(2, DataGridLengthUnitType.Star);
            this.Change0579.TextChanged += new TextChangedEventHandler(TextChanged);
            ++i;

            while (i < this.OutUnitInfo.Columns.Count)
            {
                this.OutUnitInfo.Columns[i++].Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Same layout as OutUnitInfo_Loaded, applied to InUnitInfo with its own holders and
        /// resource keys.
        /// </summary>
        public void InUnitInfo_Loaded(object sender, RoutedEventArgs e)
        {
            int i = 0;

            Binding binding_0686 = new Binding();
            binding_0686.Source = ResourceService.Current;
            binding_0686.Mode = BindingMode.OneWay;
            binding_0686.Path = new PropertyPath("Resources.UI02_0618");
            this.Change0686.SetBinding(TextBox.TextProperty, binding_0686);
            this.InUnitInfo.Columns[i].Header = this.Change0686.Text;
            this.InUnitInfo.Columns[i].Width = new DataGridLength(3, DataGridLengthUnitType.Star);
            this.Change0686.TextChanged += new TextChangedEventHandler(TextChanged);
            ++i;

            Binding binding_0687 = new Binding();
            binding_0687.Source = ResourceService.Current;
            binding_0687.Mode = BindingMode.OneWay;
            binding_0687.Path = new PropertyPath("Resources.UI02_0619");
            this.Change0687.SetBinding(TextBox.TextProperty, binding_0687);
            this.InUnitInfo.Columns[i].Header = this.Change0687.Text;
            this.InUnitInfo.Columns[i].Width = new DataGridLength(2, DataGridLengthUnitType.Star);
            this.Change0687.TextChanged += new TextChangedEventHandler(TextChanged);
            ++i;

            while (i < this.InUnitInfo.Columns.Count)
            {
                this.InUnitInfo.Columns[i++].Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Fired by any of the four holders, it rewrites the first two headers of both grids. Both
        /// grids must already have at least two columns.
        /// </summary>
        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            int i = 0;
            this.OutUnitInfo.Columns[i].Header = this.Change0578.Text;
            this.InUnitInfo.Columns[i].Header = this.Change0686.Text;
            ++i;
            this.OutUnitInfo.Columns[i].Header = this.Change0579.Text;
            this.InUnitInfo.Columns[i].Header = this.Change0687.Text;
            ++i;
        }


        /// <summary>ログファイルにlogを保存する</summary>
        /// <param name="appendText"> string型 display span : 出力したい文字列</param>
        private void loginng(String appendText)
        {
            // ファイルに保存するフォルダパスを取得
            string localFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);

            // The log lives under the user's LocalApplicationData. NA, read from Settings rather
            // than CmnInfo, uses a separate folder name ending in " (NA)". The folder is created
            // if missing, and AppendAllText creates log.txt on first write.
            string layoutFolder = localFolder + "\\CALSANOR HVAC Service Tools\\Service Tool Uv";

            if ("NA" == LinkToolUv.Properties.Settings.Default.Region)
            {
                layoutFolder = localFolder + "\\CALSANOR HVAC Service Tools\\Service Tool Uv (NA)";
            }

            string layoutfile = layoutFolder + "\\log.txt";
            // ファイルに保存するフォルダを使用し、カレントディレクトリを作る
            if (!System.IO.Directory.Exists(layoutFolder))
            {
                System.IO.Directory.CreateDirectory(layoutFolder);
            }
            //ファイルに書き込む
            System.IO.File.AppendAllText(layoutfile, appendText);
        }

        /// <summary>
        /// 詳細情報ペインにラベルの文字列表示
        /// </summary>
        /// <param name="Undefined">true:未定義の文字 false:このままこの文字列を表示</param>
        public void SwitchDetailInfoLabel(bool Undefined)
        {
            // True shows the undefined-state label (UI02_0501_2), and false shows the normal one
            // (UI02_0501).
            if (Undefined == true)
            {
                this.DetailInfoLabel.Content = Properties.Resources.UI02_0501_2;
            }
            else
            {
                this.DetailInfoLabel.Content = Properties.Resources.UI02_0501;
            }
        }

        /// <summary>
        /// The history bar stays above other windows only while this window is active.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            if (null != m_cmnInfo._HistoryBar)
            {
                m_cmnInfo._HistoryBar.Topmost = true;
            }
        }

        /// <summary>
        /// Dropped from topmost when this window loses focus.
        /// </summary>
        private void Window_Deactivated(object sender, EventArgs e)
        {
            if (null != m_cmnInfo._HistoryBar)
            {
                m_cmnInfo._HistoryBar.Topmost = false;
            }
        }

        /// <summary>
        /// When this window is minimized or hidden, the history bar is hidden unless a system-data
        /// list is still visible and not minimized. When this window is visible again, the bar is
        /// shown again, but only in file-reference mode.
        /// </summary>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            if (this.WindowState == WindowState.Minimized || this.IsVisible == false)
            {
                // ツールウィンド非表示中
                int count = 0;
                if (null != m_cmnInfo._SystemDataList_InDoor)
                {
                    if ((m_cmnInfo._SystemDataList_InDoor.IsVisible)
                        && (m_cmnInfo._SystemDataList_InDoor.WindowState != WindowState.Minimized))
                    {
                        ++count;
                    }
                }
                if (null != m_cmnInfo._SystemDataList_OutDoor)
                {
                    if ((m_cmnInfo._SystemDataList_OutDoor.IsVisible)
                        && (m_cmnInfo._SystemDataList_OutDoor.WindowState != WindowState.Minimized))
                    {
                        ++count;
                    }
                }
                if (count == 0)
                {
                    if (null != m_cmnInfo._HistoryBar)
                    {
                        // ツールウィンド非表示中に、履歴ウィンド表示してたら非表示にする
                        m_cmnInfo._HistoryBar.Hide();
                    }
                }
            }
            else
            {
                // ツールウィンド表示中に、履歴ウィンド非表示してたら表示にもどす
                if (null != m_cmnInfo._HistoryBar)
                {
                    if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
                    {
                        m_cmnInfo._HistoryBar.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Takes a snapshot on hover of which list window is active, before the click activates
        /// this window. The click handlers use it to raise the other list first.
        /// </summary>
        private void RM_DataSystemList_MouseEnter(object sender, MouseEventArgs e)
        {
            SystemDataList_InDoor_IsActive = false;
            SystemDataList_OutDoor_IsActive = false;
            // どちらかのウィンドウがアクティブであれば、今開いているウィンドウを前面表示するために（Activeにする）とき
            // どちらもアクティブでないとき、新たにオブジェクト作成して表示する
            if (m_cmnInfo._SystemDataList_InDoor != null && m_cmnInfo._SystemDataList_InDoor.IsActive)
            {
                SystemDataList_InDoor_IsActive = true;
            }
            if (m_cmnInfo._SystemDataList_OutDoor != null && m_cmnInfo._SystemDataList_OutDoor.IsActive)
            {
                SystemDataList_OutDoor_IsActive = true;
            }
        }
        #endregion

    }
}
