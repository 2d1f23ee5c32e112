/*
 * Holds the page's selection, unit-count and fan-image state, and picks the starting tab from
 * m_cmnInfo.TabSetValue when the page is shown, then applies the zoom fit. Page_Loaded also
 * subscribes NavigationService_LoadCompleted, so the tab choice is made again whenever a
 * navigation load completes. Both handlers write the current UI culture name to the console.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using CreateData;
using Microsoft.Win32;
using Communication;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using System.Windows.Navigation;
using System.Globalization;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_smms_mini.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_smms_mini : Page, ISystemConfigPage
    {
        public CreateData.ConfigInfo OutConfigInfo = new CreateData.ConfigInfo();
        public CreateData.ConfigInfo InConfigInfo = new CreateData.ConfigInfo();

        #region 室内機制御

        /// <summary>
        /// Empty placeholder; the constructor replaces it with a ToggleImage built from
        /// Image_Fan_Indoor_1 and Image_Fan_Indoor_2.
        /// </summary>
        private ToggleImage IndoorUnitFanImage = new ToggleImage();

        /// <summary>
        /// Index into UnitDataSet of the record on display; the constructor reads
        /// UnitDataSet[SelectedId] for the history bar time, so it must be a valid index by then.
        /// </summary>
        public int SelectedId { get; set; }

        public int SelectedOutUnitId { get; set; }
        public int SelectedInUnitId { get; set; }


        #endregion

        #region 室外機制御

        /// <summary>
        /// Placeholders like IndoorUnitFanImage; the constructor rebuilds both from the
        /// Image_Fan_Outdoor image pairs.
        /// </summary>
        private ToggleImage OutdoorUnitFanImage1 = new ToggleImage();
        private ToggleImage OutdoorUnitFanImage2 = new ToggleImage();

        #endregion



        #region コントロール用

        private double InUnit_TotalHP_Num = 0;
        private int InUnit_Connect_Num = 0;
        private int InUnit_Run_Num = 0;

        private double OutUnit_TotalHP_Num = 0;
        private int OutUnit_Connect_Num = 0;

        /// <summary>
        /// Wraps _UnitDataSet, which is declared in the other part of this class and is also handed
        /// to CreateDataViewModel by the constructor.
        /// </summary>
        public ObservableCollection<UnitStatusClass> UnitDataSet
        {
            get { return _UnitDataSet; }
            set { _UnitDataSet = value; }
        }

        #endregion


        private bool f_CycleSW = false;
        private int Tab_Select_0 = 0;
        private bool f_auto = false;
        private DateTime autostart = DateTime.Now;
        private uint fanTimerCnt = 0;

        /// <summary>
        /// Created in the constructor and disposed when the page raises Unloaded.
        /// </summary>
        public CreateDataViewModel CreateDataVM { get; private set; }

        /// <summary>
        /// 画面表示時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // 画面遷移時に実施 2018.05.10
            NavigationService nService = NavigationService;
            // Without this subscription the tab would only be chosen on the first Loaded and not
            // again when navigation finishes loading.
            nService.LoadCompleted += NavigationService_LoadCompleted;

            // 画面表示時に実施
            switch (m_cmnInfo.TabSetValue)
            {
                // TAB「システム構成」指定時   2017.08.01
                case 1: Tab_SysConDi_RefCy.IsSelected = true; break;

                // TAB「冷媒循環」指定時   2017.08.01
                case 2: Tab_CyRefDi_Sys.IsSelected = true; break;

                // TAB「冷媒配管」指定時   2017.08.01
                case 0:
                // Case 0 falls into default, so any value other than 1 or 2, such as 7, selects
                // Tab_SysConDi_Co.
                default: Tab_SysConDi_Co.IsSelected = true; break;
            }

            // ★ ZOOM初期設定
            ZoomFitExecute();

            // 表示言語を Console に表示する
            Console.WriteLine(CultureInfo.CurrentUICulture.Name);
        }

        /// <summary>
        /// 再表示時にも実施
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NavigationService_LoadCompleted(object sender, NavigationEventArgs e)
        {

            // The mapping here is 0 to Tab_SysConDi_Co, 1 to Tab_SysConDi_RefCy, and every other
            // value to Tab_CyRefDi_Sys, so a value such as 7 selects the third tab here but the
            // first tab in Page_Loaded.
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

            Console.WriteLine(CultureInfo.CurrentUICulture.Name);
        }
    }
}
