/*
 * Holds the page's selection and unit state and, when the page loads, picks one of three tabs from
 * m_cmnInfo.TabSetValue, fits the zoom and prints the current UI culture name to the console.
 * Page_Loaded also hooks NavigationService_LoadCompleted, which picks the tab again from the same
 * value when a navigation load completes.
 */
using CreateData;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace LinkToolUv {
    /// <summary>
    /// システム構成ページ(SMMS-u Debug)
    /// </summary>
    public partial class SystemConfigPage_smms_u : Page, ISystemConfigPage {
        public int SelectedId { get; set; }
        public int SelectedOutUnitId { get; set; }
        public int SelectedInUnitId { get; set; }
        /// <summary>
        /// Reads and writes pass straight through to _UnitDataSet, and the setter raises no change
        /// notification of its own.
        /// </summary>
        public ObservableCollection<UnitStatusClass> UnitDataSet {
            get { return _UnitDataSet; }
            set { _UnitDataSet = value; }
        }
        /// <summary>
        /// Only code inside this class can set CreateDataVM.
        /// </summary>
        public CreateDataViewModel CreateDataVM { get; private set; }
        #region フィールド変数

        /// <summary>
        /// The new double() and new int() initializers give plain zero starting values for these
        /// counters and totals.
        /// </summary>
        double InUnit_TotalHP_Num = new double();
        int InUnit_Connect_Num = new int();
        int InUnit_Run_Num = new int();

        double OutUnit_TotalHP_Num = new double();
        int OutUnit_Connect_Num = new int();

        //共通となるConfigInfo
        public ConfigInfo OutConfigInfo;
        public ConfigInfo InConfigInfo;

        ToggleImage IndoorUnitFanImage;
        ToggleImage OutdoorUnitFanImage1;
        ToggleImage OutdoorUnitFanImage2;

        bool f_CycleSW = false;
        int Tab_Select_0 = 0;

        Boolean f_auto = false;
        System.DateTime autostart;

        /* ↓追加(サイクル画面 ファンタイマー確認)↓ */
        private UInt32 fanTimerCnt = 0;
        /* ↑追加(サイクル画面 ファンタイマー確認)↑ */
        #endregion

        #region プロパティ
        #endregion

        #region ページ表示時
        /// <intercom>画面クラス</intercom>
        /// <summery>ページ表示時 </summery>
        private void Page_Loaded(object sender, RoutedEventArgs e) {

            // The handler is added on each Loaded event and re-selects the tab after a navigation
            // load completes.
            NavigationService.LoadCompleted += NavigationService_LoadCompleted;

            // TabSetValue 0, 1 and 2 each map to one tab, and any other value, such as 5 or -1,
            // falls back to Tab_SysConDi_Co.
            switch (m_cmnInfo.TabSetValue) {
                case 0:
                    Tab_SysConDi_Co.IsSelected = true;
                    break;
                case 1:
                    Tab_SysConDi_RefCy.IsSelected = true;
                    break;
                case 2:
                    Tab_CyRefDi_Sys.IsSelected = true;
                    break;
                default:
                    Tab_SysConDi_Co.IsSelected = true;
                    break;
            }

            ZoomFitExecute();

            //↓ツールの言語状態判別処理(debug用)

            System.Console.WriteLine(System.Globalization.CultureInfo.CurrentUICulture.Name);

            //↑ツールの言語状態判別処理(debug用)
        }
        #endregion

        /// <intercom>画面クラス</intercom>
        /// <summery>NavigationService_LoadCompleted </summery>
        private void NavigationService_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e) {

            // Unlike the switch in Page_Loaded, any value other than 0 or 1 selects
            // Tab_CyRefDi_Sys here. A value of 5 shows Tab_SysConDi_Co on load but Tab_CyRefDi_Sys
            // once a navigation load completes.
            if (m_cmnInfo.TabSetValue == 0) {
                Tab_SysConDi_Co.IsSelected = true;

            }
            else if (m_cmnInfo.TabSetValue == 1) {
                Tab_SysConDi_RefCy.IsSelected = true;
            }
            else {
                Tab_CyRefDi_Sys.IsSelected = true;
            }
            //↓ツールの言語状態判別処理(debug用)

            System.Console.WriteLine(System.Globalization.CultureInfo.CurrentUICulture.Name);

            //↑ツールの言語状態判別処理(debug用)
        }
    }
}
