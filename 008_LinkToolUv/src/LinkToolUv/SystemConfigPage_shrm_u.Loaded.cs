/*
 * Picks the initial right-hand tab of the system configuration page from m_cmnInfo.TabSetValue in
 * two passes. The first pass runs when the page loads, and the second runs when navigation
 * finishes loading, because Page_Loaded registers that second handler. Loading also calls
 * ZoomFitExecute and writes the current UI culture name to the console.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Runtime.CompilerServices;
using CreateData;
using ServiceTool;
using System.Windows.Threading;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_shrm-u.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_shrm_u : Page, ISystemConfigPage
    {
        public int SelectedId { get; set; }

        public int SelectedOutUnitId { get; set; }
        public int SelectedInUnitId { get; set; }
        
        private double InUnit_TotalHP_Num;
        private int InUnit_Connect_Num;
        private int InUnit_Run_Num;

        private double OutUnit_TotalHP_Num;
        private int OutUnit_Connect_Num;

        /// <summary>
        /// Reads and writes _UnitDataSet directly, with no null check or change notification.
        /// </summary>
        public ObservableCollection<UnitStatusClass> UnitDataSet
        {
            get { return _UnitDataSet; }
            set { _UnitDataSet = value; }
        }

        public CreateDataViewModel CreateDataVM { get; private set; }

        public CreateData.ConfigInfo OutConfigInfo;
        public CreateData.ConfigInfo InConfigInfo;

        ToggleImage IndoorUnitFanImage;
        ToggleImage OutdoorUnitFanImage1;
        ToggleImage OutdoorUnitFanImage2;

        bool f_CycleSW;

        int Tab_Select_0;

        bool f_auto;
        DateTime autostart;

        private uint fanTimerCnt;

        /// <summary>
        /// 画面表示と同時に発生させる設定。
        /// ただし、事前にプロパティ値が設定されていることが前提。
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler is attached here, so NavigationService_LoadCompleted only runs for load
            // completions after the page's Loaded event.
            NavigationService.LoadCompleted += NavigationService_LoadCompleted;  // 画面表示後は、左設定パネルの表示と同時に発生させたいのでイベント登録

            // TabSetValue 1 selects Tab_SysConDi_RefCy and 2 selects Tab_CyRefDi_Sys. Any other
            // value, including 0, falls to Tab_SysConDi_Co.
            switch (m_cmnInfo.TabSetValue)  // 右タブの初期表示位置を指定
            {
                case 1:
                    Tab_SysConDi_RefCy.IsSelected = true;
                    break;
                case 2:
                    Tab_CyRefDi_Sys.IsSelected = true;
                    break;
                case 0:
                default:
                    Tab_SysConDi_Co.IsSelected = true;
                    break;
            }

            ZoomFitExecute();

            Console.WriteLine(CultureInfo.CurrentUICulture.Name);
        }

        /// <summary>
        /// 画面表示と同時に発生させる設定。右タブの初期位置指定
        /// ただし、事前にプロパティ値が設定されていることが前提。
        /// </summary>
        private void NavigationService_LoadCompleted(object sender, NavigationEventArgs e)
        {
            // The mapping differs from Page_Loaded: every value other than 0 and 1 selects
            // Tab_CyRefDi_Sys. For example, TabSetValue 3 shows Tab_SysConDi_Co at load, then
            // Tab_CyRefDi_Sys here.
            if (m_cmnInfo.TabSetValue == 0)
            {
                Tab_SysConDi_Co.IsSelected = true;
            }
            else if (m_cmnInfo.TabSetValue == 1)
            {
                Tab_SysConDi_RefCy.IsSelected = true;
            }
            else
            {
                Tab_CyRefDi_Sys.IsSelected = true;
            }

            // Logs the same culture name as Page_Loaded, so the console shows one line per pass.
            Console.WriteLine(CultureInfo.CurrentUICulture.Name);
        }
    }
}
