/*
 * Holds the state a configuration page uses for unit counts, capacity totals, fan images and
 * selection, and restores the selected tab when the page appears. Page_Loaded subscribes to the
 * navigation service's LoadCompleted event, selects a tab from m_cmnInfo.TabSetValue and fits the
 * zoom. When navigation completes, the handler selects the tab again from the same value.
 */
using Communication;
using CommFrames;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using CreateData;
using System.Windows.Threading;
using System.Globalization;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_smms_inf.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_smms_inf : Page, ISystemConfigPage
    {
        public int SelectedId { get; set; }
        public int SelectedOutUnitId { get; set; }
        public int SelectedInUnitId { get; set; }

        //室内機数・容量表示用
        private double InUnit_TotalHP_Num;
        private int InUnit_Connect_Num;
        private int InUnit_Run_Num;
        //室外機数・容量表示用
        private double OutUnit_TotalHP_Num;
        private int OutUnit_Connect_Num;

        public CreateData.ConfigInfo OutConfigInfo;
        public CreateData.ConfigInfo InConfigInfo;
        private ToggleImage IndoorUnitFanImage;
        private ToggleImage OutdoorUnitFanImage1;
        private ToggleImage OutdoorUnitFanImage2;
        private bool f_CycleSW;
        private int Tab_Select_0;
        private bool f_auto;
        private DateTime autostart;
        private uint fanTimerCnt;

        #region property
        /// <summary>Selected UnitData. </summary>
        public ObservableCollection<UnitStatusClass> UnitDataSet
        {
            get { return _UnitDataSet; }
            set { _UnitDataSet = value; }
        }

        #endregion
        public CreateDataViewModel CreateDataVM { get; private set; }

        /// <summary>
        /// Subscribes to LoadCompleted before selecting a tab, so the tab is chosen once here and
        /// again when navigation completes.
        /// </summary>
        private void Page_Loaded(Object sender, RoutedEventArgs e)
        {
            NavigationService.LoadCompleted += NavigationService_LoadCompleted;
            // For example, 1 selects Tab_SysConDi_RefCy and 2 selects Tab_CyRefDi_Sys; 0 or any
            // other value, such as 5, selects Tab_SysConDi_Co.
            switch (m_cmnInfo.TabSetValue)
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
            // Writes the current UI culture name, such as "ja-JP", to the console.
            Console.WriteLine(CultureInfo.CurrentUICulture.Name);
        }
        private void NavigationService_LoadCompleted(object sender, NavigationEventArgs e)
        {
            // Only 0 and 1 are tested here, so any other value, such as 5, selects
            // Tab_CyRefDi_Sys, while Page_Loaded selects Tab_SysConDi_Co for that value.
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
