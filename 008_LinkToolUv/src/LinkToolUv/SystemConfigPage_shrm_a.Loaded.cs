/*
 * Sets up the page when it loads: it selects one of three tabs from m_cmnInfo.TabSetValue, fits
 * the zoom and writes the current UI culture name to the console. Page_Loaded subscribes
 * NavigationService_LoadCompleted, which selects a tab again once navigation finishes. The fields
 * hold counts, horsepower totals, diagram data and fan images for the rest of the partial class.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

using System.Globalization;
using CreateData;
using Communication;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_shrm_a
    /// </summary>
    public partial class SystemConfigPage_shrm_a : Page, ISystemConfigPage
    {
        //interface ISystemConfigPage
        public int SelectedId { get; set; }


        // ルーム室外機台数選択
        public int SelectedOutUnitId { get; set; }


        // 室内機選択
        public int SelectedInUnitId { get; set; }


        // テキストボックスデータ
        public ObservableCollection<UnitStatusClass> UnitDataSet
        {
            get { return _UnitDataSet; }
            // The setter stores the given collection reference as is and raises no change
            // notification of its own.
            set { _UnitDataSet = value; }
        }

        // 室内機スライダー
        private double InUnit_TotalHP_Num = 0;
        private int InUnit_Connect_Num = 0;
        private int InUnit_Run_Num = 0;


        // 室外機台数
        private double OutUnit_TotalHP_Num = 0;
        private int OutUnit_Connect_Num = 0;

        /// <summary>絵図保持データ</summary>
        public CreateData.ConfigInfo OutConfigInfo = new CreateData.ConfigInfo();
        public CreateData.ConfigInfo InConfigInfo = new CreateData.ConfigInfo();

        // インディケーターイメージ
        private ToggleImage IndoorUnitFanImage;

        // 室外機ファンイメージ
        private ToggleImage OutdoorUnitFanImage1;
        private ToggleImage OutdoorUnitFanImage2;
        private bool f_CycleSW = false;
        private int Tab_Select_0 = 0;
        public SystemConfigPage_shrm_a.CreateDataViewModel CreateDataVM { get; private set; }

        //遷移シートセレクト
        private bool f_auto = false;

        private System.DateTime autostart;

        // ファンアニメ用タイマーカウント
        private uint fanTimerCnt;


        /// <summary>Load時のページ初期処理</summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribing here makes the tab choice run again after the navigation's LoadCompleted
            // event.
            NavigationService.LoadCompleted += NavigationService_LoadCompleted;
            // TabSetValue 1 selects Tab_SysConDi_RefCy and 2 selects Tab_CyRefDi_Sys. Any other
            // value, including 0 or a negative one, falls to Tab_SysConDi_Co.
            switch (m_cmnInfo.TabSetValue)
            {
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
            System.Console.WriteLine(CultureInfo.CurrentUICulture.Name);
        }


        private void NavigationService_LoadCompleted(object sender, NavigationEventArgs e)
        {
            // Values 0 to 2 map to the same tabs as in Page_Loaded. Other values differ: 3 selects
            // Tab_CyRefDi_Sys here but Tab_SysConDi_Co in Page_Loaded.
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
                // Writes the UI culture name, for example "ja-JP", to the console.
                System.Console.WriteLine(CultureInfo.CurrentUICulture.Name);
        }

    }
}
