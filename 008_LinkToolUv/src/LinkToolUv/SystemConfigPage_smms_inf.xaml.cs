/*
 * Code-behind for a WPF page that shows a system configuration of outdoor and indoor units and its
 * recorded history. The constructor runs in a fixed order. It registers the page in the shared
 * CmnInfo singleton and builds a CreateDataViewModel over the page's observable collections. It
 * then reads the initial information, initializes the controls and fills the main window's outdoor
 * and indoor info grids through a shared ViewModel. Finally it sets up the history bar's time
 * slider and starts a 500 ms dispatcher timer that drives the fan images. Most fields are lists of
 * WPF controls held by the page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Linq.Expressions;
using System.Resources;
using System.Windows.Threading;
using LinkToolUv.Model;
using Newtonsoft.Json;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_smms_inf.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_smms_inf : Page, ISystemConfigPage
    {

        #region メンバー変数
        public int InUnitHorizontalCount { get; set; } = 10;
        public double InUnitBottunHeight { get; set; } = 64.0;
        public double BaseInUnitBottunHeight { get; set; } = 64.0;
        public double InUnitBottunWidth { get; set; } = 76.0;
        /// <summary>
        /// Used as the zoom slider's Maximum in the constructor, so it sets the upper bound of the
        /// zoom range.
        /// </summary>
        public int InUnitBottunHeightMax { get; set; } = 200;
        /// <summary>
        /// Starting zoom slider value. A stored zoom equal to this value (100) is treated as
        /// unchanged and is not reapplied at the end of the constructor.
        /// </summary>
        public int InUnitSliderCenterOffset { get; set; } = 100;
        /// <summary>
        /// ViewKind_O and ViewValue_O are passed together to OutDoorInfo_set as a pair of kind and
        /// value lists for the outdoor info grid.
        /// </summary>
        public List<string> ViewKind_O { get; set; } = new List<string>();
        public List<string> ViewValue_O { get; set; } = new List<string>();
        /// <summary>
        /// ViewKind_I and ViewValue_I are the indoor counterpart, passed together to
        /// InDoorInfo_set.
        /// </summary>
        public List<string> ViewKind_I { get; set; } = new List<string>();
        public List<string> ViewValue_I { get; set; } = new List<string>();
        public List<string> CycleOutUnitText_SW { get; set; } = new List<string>();
        private List<int> InUnitExist = new List<int>();
        private ObservableCollection<UnitStatusClass> _UnitDataSet = new ObservableCollection<UnitStatusClass>();
        /// <summary>
        /// These collections, together with UnitDataSet, are handed to CreateDataViewModel in the
        /// constructor.
        /// </summary>
        private ObservableCollection<InUnitButtonInfo> BindInUnitButtonInfoList = new ObservableCollection<InUnitButtonInfo>();
        private ObservableCollection<OutUnitButtonInfo> BindOutUnitButtonInfoList = new ObservableCollection<OutUnitButtonInfo>();
        private ObservableCollection<OutUnitCycleInfo> BindOutUnitCycleInfoList = new ObservableCollection<OutUnitCycleInfo>();
        private ObservableCollection<InUnitCycleInfo> BindInUnitCycleInfoList = new ObservableCollection<InUnitCycleInfo>();
        private SystemConfigPage_smms_inf.CycleSystemDataDispInfo bindSystemDataDispInfo = new SystemConfigPage_smms_inf.CycleSystemDataDispInfo();
        private InUnitCycleInfo bindInUnitCycleDispInfo = new InUnitCycleInfo();
        public List<ToggleButton> OutUnits { get; set; } = new List<ToggleButton>();
        public List<StackPanel> OutUnitPanel { get; set; } = new List<StackPanel>();
        public List<Grid> OutUnitGrid { get; set; } = new List<Grid>();
        public List<TextBlock> OutUnitTextBlock { get; set; } = new List<TextBlock>();
        public OutUnitTotalInfo OutUnitTotal { get; set; } = new OutUnitTotalInfo();
        public List<Image> OutUnitCheckIcon { get; set; } = new List<Image>();
        public List<Image> OutUnitNoticeIcon { get; set; } = new List<Image>();
        private List<Border> InUnitListStackBorder = new List<Border>();
        private List<Label> InUnitLabelHorizontal = new List<Label>();
        private List<Label> InUnitLabelVertical = new List<Label>();
        private List<StackPanel> InUnitListStack = new List<StackPanel>();
        private List<Border> InUnitsToggleButtonBorder = new List<Border>();
        private List<Border> InUnitsToggleButtonBorderBlack = new List<Border>();
        private List<Border> InUnitsToggleButtonBorderWhite = new List<Border>();
        private List<ToggleButton> InUnits = new List<ToggleButton>();
        private List<Viewbox> InUnitViewbox = new List<Viewbox>();
        private List<DockPanel> InUnitDock = new List<DockPanel>();
        private List<Grid> InUnitLeftGrid = new List<Grid>();
        private List<Grid> InUnitBottomGrid = new List<Grid>();
        private List<Image> InUnitModeIcon = new List<Image>();
        private List<Image> InUnitNoticeIcon = new List<Image>();
        private List<Image> InUnitCheckIcon = new List<Image>();
        private List<TextBlock> InUnitHPText = new List<TextBlock>();
        private List<Image> InUnitKindImage = new List<Image>();
        private List<Label> InUnitKindNum = new List<Label>();
        private List<Image> InUnitIsSpecialImage = new List<Image>();
        private List<TextBlock> InUnitTextBlock = new List<TextBlock>();

        /// <summary>
        /// Shared singleton. The constructor stores this page, the ViewModel and the HistoryBar in
        /// it, and later steps read the page back through it.
        /// </summary>
        private readonly CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// Ticks every 500 ms and calls timer_action. It is stopped in the Unloaded handler, so a
        /// page that has been replaced stops animating.
        /// </summary>
        private DispatcherTimer FanTimer = new DispatcherTimer();
        /// <summary>
        /// Both fan speeds start at High until changed elsewhere in the class.
        /// </summary>
        private SystemConfigPage_smms_inf.FanSpeed IndoorUnitFan = SystemConfigPage_smms_inf.FanSpeed.High;
        private SystemConfigPage_smms_inf.FanSpeed OutdoorUnitFan = SystemConfigPage_smms_inf.FanSpeed.High;
        /// <summary>
        /// Shared MainModel singleton instance.
        /// </summary>
        private readonly MainModel model = MainModel.Instance;

        private List<ToggleButton> Tab2_Out_Button = new List<ToggleButton>();
        private List<Grid> Tab2_Out_Grid = new List<Grid>();
        private List<Image> Tab2_Out_Base_Image = new List<Image>();
        private List<Image> Tab2_Out_Pipe_Image = new List<Image>();
        private List<Image> Tab2_Out_H_Changer1_Image = new List<Image>();
        private List<Image> Tab2_Out_H_Changer2_Image = new List<Image>();
        private List<Image> Tab2_Out_H_Changer3_Image = new List<Image>();
        private List<Image> Tab2_Out_4wv_Image = new List<Image>();
        private List<Image> Tab2_Out_Cmp1_1_Image = new List<Image>();
        private List<Image> Tab2_Out_Cmp1_2_Image = new List<Image>();
        private List<Image> Tab2_Out_Cmp2_2_Image = new List<Image>();
        private List<Label> Tab2_Out_Cmp1_1_No = new List<Label>();
        private List<Label> Tab2_Out_Cmp1_2_No = new List<Label>();
        private List<Label> Tab2_Out_Cmp2_2_No = new List<Label>();
        private List<Label> Tab2_Out_No = new List<Label>();
        private List<Label> Tab2_Out_To = new List<Label>();
        private List<Label> Tab2_Out_To_Num = new List<Label>();
        private List<Label> Tab2_Out_Fan1_1 = new List<Label>();
        private List<Label> Tab2_Out_Fan1_1_Name = new List<Label>();
        private List<Label> Tab2_Out_Fan1_1_Num = new List<Label>();
        private List<Label> Tab2_Out_Fan1_2 = new List<Label>();
        private List<Label> Tab2_Out_Fan1_2_Name = new List<Label>();
        private List<Label> Tab2_Out_Fan1_2_Num = new List<Label>();
        private List<Label> Tab2_Out_Fan2_2 = new List<Label>();
        private List<Label> Tab2_Out_Fan2_2_Name = new List<Label>();
        private List<Label> Tab2_Out_Fan2_2_Num = new List<Label>();
        private List<Label> Tab2_Out_TL1 = new List<Label>();
        private List<Label> Tab2_Out_TL1_Name = new List<Label>();
        private List<Label> Tab2_Out_TL1_Num = new List<Label>();
        private List<Label> Tab2_Out_TL2 = new List<Label>();
        private List<Label> Tab2_Out_TL2_Name = new List<Label>();
        private List<Label> Tab2_Out_TL2_Num = new List<Label>();
        private List<Label> Tab2_Out_TL2_2 = new List<Label>();
        private List<Label> Tab2_Out_TL2_2_Name = new List<Label>();
        private List<Label> Tab2_Out_TL2_2_Num = new List<Label>();
        private List<Label> Tab2_Out_TL3 = new List<Label>();
        private List<Label> Tab2_Out_TL3_Name = new List<Label>();
        private List<Label> Tab2_Out_TL3_Num = new List<Label>();
        private List<Label> Tab2_Out_TE1 = new List<Label>();
        private List<Label> Tab2_Out_TE1_Name = new List<Label>();
        private List<Label> Tab2_Out_TE1_Num = new List<Label>();
        private List<Label> Tab2_Out_TE2 = new List<Label>();
        private List<Label> Tab2_Out_TE2_Name = new List<Label>();
        private List<Label> Tab2_Out_TE2_Num = new List<Label>();
        private List<Label> Tab2_Out_TE3 = new List<Label>();
        private List<Label> Tab2_Out_TE3_Name = new List<Label>();
        private List<Label> Tab2_Out_TE3_Num = new List<Label>();
        private List<Label> Tab2_Out_TG1 = new List<Label>();
        private List<Label> Tab2_Out_TG1_Name = new List<Label>();
        private List<Label> Tab2_Out_TG1_Num = new List<Label>();
        private List<Label> Tab2_Out_TG2 = new List<Label>();
        private List<Label> Tab2_Out_TG2_Name = new List<Label>();
        private List<Label> Tab2_Out_TG2_Num = new List<Label>();
        private List<Label> Tab2_Out_TG3 = new List<Label>();
        private List<Label> Tab2_Out_TG3_Name = new List<Label>();
        private List<Label> Tab2_Out_TG3_Num = new List<Label>();
        private List<Label> Tab2_Out_HP = new List<Label>();
        private List<Label> Tab2_Out_HP_Name = new List<Label>();
        private List<Label> Tab2_Out_HP_Num = new List<Label>();
        private List<Label> Tab2_Out_PMV1 = new List<Label>();
        private List<Label> Tab2_Out_PMV1_Name = new List<Label>();
        private List<Label> Tab2_Out_PMV1_Num = new List<Label>();
        private List<Label> Tab2_Out_PMV2 = new List<Label>();
        private List<Label> Tab2_Out_PMV2_Name = new List<Label>();
        private List<Label> Tab2_Out_PMV2_Num = new List<Label>();
        private List<Label> Tab2_Out_PMV3 = new List<Label>();
        private List<Label> Tab2_Out_PMV3_Name = new List<Label>();
        private List<Label> Tab2_Out_PMV3_Num = new List<Label>();
        private List<Label> Tab2_Out_PMV4 = new List<Label>();
        private List<Label> Tab2_Out_PMV4_Name = new List<Label>();
        private List<Label> Tab2_Out_PMV4_Num = new List<Label>();
        private List<Label> Tab2_Out_PD = new List<Label>();
        private List<Label> Tab2_Out_PD_Name = new List<Label>();
        private List<Label> Tab2_Out_PD_Num = new List<Label>();
        private List<Label> Tab2_Out_4WV = new List<Label>();
        private List<Label> Tab2_Out_4WV_Name = new List<Label>();
        private List<Label> Tab2_Out_4WV_Num = new List<Label>();
        private List<Label> Tab2_Out_TS1 = new List<Label>();
        private List<Label> Tab2_Out_TS1_Name = new List<Label>();
        private List<Label> Tab2_Out_TS1_Num = new List<Label>();
        private List<Label> Tab2_Out_TS3 = new List<Label>();
        private List<Label> Tab2_Out_TS3_Name = new List<Label>();
        private List<Label> Tab2_Out_TS3_Num = new List<Label>();
        private List<Label> Tab2_Out_PS = new List<Label>();
        private List<Label> Tab2_Out_PS_Name = new List<Label>();
        private List<Label> Tab2_Out_PS_Num = new List<Label>();
        private List<Label> Tab2_Out_SV3D = new List<Label>();
        private List<Label> Tab2_Out_SV3D_Name = new List<Label>();
        private List<Label> Tab2_Out_SV3D_Num = new List<Label>();
        private List<Label> Tab2_Out_TD1_1 = new List<Label>();
        private List<Label> Tab2_Out_TD1_1_Name = new List<Label>();
        private List<Label> Tab2_Out_TD1_1_Num = new List<Label>();
        private List<Label> Tab2_Out_TD1_2 = new List<Label>();
        private List<Label> Tab2_Out_TD1_2_Name = new List<Label>();
        private List<Label> Tab2_Out_TD1_2_Num = new List<Label>();
        private List<Label> Tab2_Out_TD2 = new List<Label>();
        private List<Label> Tab2_Out_TD2_Name = new List<Label>();
        private List<Label> Tab2_Out_TD2_Num = new List<Label>();
        private List<Label> Tab2_Out_SV41_1 = new List<Label>();
        private List<Label> Tab2_Out_SV41_1_Name = new List<Label>();
        private List<Label> Tab2_Out_SV41_1_Num = new List<Label>();
        private List<Label> Tab2_Out_SV41_2 = new List<Label>();
        private List<Label> Tab2_Out_SV41_2_Name = new List<Label>();
        private List<Label> Tab2_Out_SV41_2_Num = new List<Label>();
        private List<Label> Tab2_Out_SV42_2 = new List<Label>();
        private List<Label> Tab2_Out_SV42_2_Name = new List<Label>();
        private List<Label> Tab2_Out_SV42_2_Num = new List<Label>();
        private List<Label> Tab2_Out_TK1_1 = new List<Label>();
        private List<Label> Tab2_Out_TK1_1_Name = new List<Label>();
        private List<Label> Tab2_Out_TK1_1_Num = new List<Label>();
        private List<Label> Tab2_Out_TK1_2 = new List<Label>();
        private List<Label> Tab2_Out_TK1_2_Name = new List<Label>();
        private List<Label> Tab2_Out_TK1_2_Num = new List<Label>();
        private List<Label> Tab2_Out_TK2_2 = new List<Label>();
        private List<Label> Tab2_Out_TK2_2_Name = new List<Label>();
        private List<Label> Tab2_Out_TK2_2_Num = new List<Label>();
        private List<Label> Tab2_Out_SV3F = new List<Label>();
        private List<Label> Tab2_Out_SV3F_Name = new List<Label>();
        private List<Label> Tab2_Out_SV3F_Num = new List<Label>();
        private List<Label> Tab2_Out_SV5B = new List<Label>();
        private List<Label> Tab2_Out_SV5B_Name = new List<Label>();
        private List<Label> Tab2_Out_SV5B_Num = new List<Label>();
        private List<ToggleButton> Tab2_In_Button = new List<ToggleButton>();
        private List<Image> Tab2_In_Base_Image = new List<Image>();
        private List<Image> Tab2_In_Unit_Image = new List<Image>();
        private List<Label> Tab2_In_No = new List<Label>();
        private List<Label> Tab2_In_No_Num = new List<Label>();
        private List<Label> Tab2_In_KindInfo = new List<Label>();
        private List<Label> Tab2_In_KindInfo_Num = new List<Label>();
        private List<Label> Tab2_In_TypeInfo = new List<Label>();
        private List<Label> Tab2_In_TypeInfo_Num = new List<Label>();
        private List<Label> Tab2_In_PMV = new List<Label>();
        private List<Label> Tab2_In_PMV_Num = new List<Label>();
        private List<Label> Tab2_In_TC1 = new List<Label>();
        private List<Label> Tab2_In_TC1_Num = new List<Label>();
        private List<Label> Tab2_In_TC2 = new List<Label>();
        private List<Label> Tab2_In_TC2_Num = new List<Label>();
        private List<Label> Tab2_In_TCJ = new List<Label>();
        private List<Label> Tab2_In_TCJ_Num = new List<Label>();
        private List<Label> Tab2_In_TA = new List<Label>();
        private List<Label> Tab2_In_TA_Num = new List<Label>();
        private List<Label> Tab2_In_TF = new List<Label>();
        private List<Label> Tab2_In_TF_Num = new List<Label>();
        private List<Label> Tab2_In_HP = new List<Label>();
        private List<Label> Tab2_In_HP_Num = new List<Label>();
        private List<Label> Tab2_In_Fan = new List<Label>();
        private List<Label> Tab2_In_Fan_Num = new List<Label>();
        private List<Label> Tab2_In_OpeReq = new List<Label>();
        private List<Label> Tab2_In_Ope_Num = new List<Label>();
        private List<Label> Tab2_In_Req_Num = new List<Label>();
        #endregion

        #region コンストラクタ
        public SystemConfigPage_smms_inf()
        {
            // Must run first so that named XAML elements such as ZoomSlider,
            // CenterConnected_TextBox and the fan images exist before they are used below.
            InitializeComponent();
            // Registered early because later steps read the page back through
            // m_cmnInfo._SystemConfigPage, for example to build the history time text and to call
            // TimeSlider_Changed.
            m_cmnInfo._SystemConfigPage = this;
            // Maximum is set before Value because a WPF Slider coerces Value to its Maximum. With
            // the default Maximum of 10, assigning 100 would be clamped to 10.
            ZoomSlider.Maximum = InUnitBottunHeightMax;
            // ZoomRemember is false only while the slider receives its starting value of 100. It
            // is set back to true before any stored zoom value is applied at the end of the
            // constructor.
            m_cmnInfo.ZoomRemember = false;
            ZoomSlider.Value = InUnitSliderCenterOffset;
            m_cmnInfo.ZoomRemember = true;
            // The view model receives the page and the shared collections. It is disposed when the
            // page unloads.
            CreateDataVM = new SystemConfigPage_smms_inf.CreateDataViewModel(this, UnitDataSet, BindOutUnitButtonInfoList, BindInUnitButtonInfoList, BindOutUnitCycleInfoList, BindInUnitCycleInfoList);
            // 表示されなくなった（次のページに替わった）ページは、モデルの変更を受け取らず、ファンのアニメーションも止める
            Unloaded += (sender, e) => { CreateDataVM.Dispose(); FanTimer.Stop(); };
            // Runs before ControlInit and before UnitDataSet[SelectedId] is read below, so the
            // data it prepares must already be available to those steps.
            InitInfoRead();
            // The shared ViewModel is created only once and is reused by every later instance of
            // this page.
            if (m_cmnInfo._ViewModel == null)
            {
                m_cmnInfo._ViewModel = new global::ViewModel();
            }
            // ControlInit runs before ControlInit2, which receives the currently selected history
            // index. Tab2_Disp follows both.
            ControlInit();
            ControlInit2(SelectedId);
            Tab2_Disp();
            // The kind and value lists are pushed into the shared ViewModel before it becomes the
            // grids' DataContext.
            m_cmnInfo._ViewModel.OutDoorInfo_set(ViewKind_O, ViewValue_O);
            m_cmnInfo._ViewModel.InDoorInfo_set(ViewKind_I, ViewValue_I);
            m_cmnInfo._MainLinkToolUvWindow.OutUnitInfo.DataContext = m_cmnInfo._ViewModel;
            // Each grid gets two read-only text columns with empty headers, bound to the Kind and
            // Value properties of its rows.
            m_cmnInfo._MainLinkToolUvWindow.OutUnitInfo.Columns.Add(new DataGridTextColumn { Header = "", IsReadOnly = true, Binding = new Binding("Kind") });
            m_cmnInfo._MainLinkToolUvWindow.OutUnitInfo.Columns.Add(new DataGridTextColumn { Header = "", IsReadOnly = true, Binding = new Binding("Value") });
            // The window's Loaded handler is invoked directly with null sender and arguments,
            // after the DataContext and columns are in place.
            m_cmnInfo._MainLinkToolUvWindow.OutUnitInfo_Loaded(null, null);
            m_cmnInfo._MainLinkToolUvWindow.InUnitInfo.DataContext = m_cmnInfo._ViewModel;
            m_cmnInfo._MainLinkToolUvWindow.InUnitInfo.Columns.Add(new DataGridTextColumn { Header = "", IsReadOnly = true, Binding = new Binding("Kind") });
            m_cmnInfo._MainLinkToolUvWindow.InUnitInfo.Columns.Add(new DataGridTextColumn { Header = "", IsReadOnly = true, Binding = new Binding("Value") });
            m_cmnInfo._MainLinkToolUvWindow.InUnitInfo_Loaded(null, null);
            // Reapplies a remembered zoom only if it differs from the default. For example, a
            // stored 150 moves the slider to 150 while ZoomRemember is already true again, whereas
            // a stored 100 leaves the slider untouched.
            if (m_cmnInfo.SystemConfigPageZoomValue != InUnitSliderCenterOffset)
            {
                ZoomSlider.Value = m_cmnInfo.SystemConfigPageZoomValue;
            }
            // The history bar is created once. It is owned by the top window and kept topmost, and
            // later page instances reuse it.
            if (m_cmnInfo._HistoryBar == null)
            {
                m_cmnInfo._HistoryBar = new HistoryBar();
                m_cmnInfo._HistoryBar.Owner = m_cmnInfo._TopWindow;
                m_cmnInfo._HistoryBar.Topmost = true;
            }
            // Shows the timestamp of the entry at SelectedId as the culture's short date pattern
            // ("d"), a space, and a 24-hour HH:mm:ss time. UnitDataSet must contain an entry at
            // SelectedId here, otherwise the indexer throws.
            m_cmnInfo._HistoryBar.TimeTextBox.Text = m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("d") + " " + m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("HH:mm:ss");
            // The slider spans every entry index. With five entries the range is 0 to 4. An empty
            // UnitDataSet would give a Maximum of -1.
            m_cmnInfo._HistoryBar.TimeSlider.Maximum = UnitDataSet.Count - 1;
            // The slider is reset to the first entry, then TimeSlider_Changed is called directly
            // so the page reflects that position.
            m_cmnInfo._HistoryBar.TimeSlider.Value = 0.0;
            m_cmnInfo._SystemConfigPage.TimeSlider_Changed();
            // The history bar is shown only when the tool works in FileReference mode. In other
            // modes it is created and configured but stays hidden.
            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
            {
                m_cmnInfo._HistoryBar.Show();
            }
            CenterConnected_TextBox.Text = "";
            // The handler is attached and the interval set before Start. Because a DispatcherTimer
            // ticks on this same UI thread, the first tick cannot run until the constructor
            // returns, so the ToggleImage fields assigned below already exist when timer_action
            // first runs.
            FanTimer.Tick += new EventHandler(timer_action);
            FanTimer.Interval = TimeSpan.FromMilliseconds(500.0);
            FanTimer.Start();
            // Each ToggleImage wraps a pair of fan images: one for the indoor unit and two for the
            // outdoor units.
            IndoorUnitFanImage = new ToggleImage(Image_Fan_Indoor_1, Image_Fan_Indoor_2);
            OutdoorUnitFanImage1 = new ToggleImage(Image_Fan_Outdoor1_1, Image_Fan_Outdoor1_2);
            OutdoorUnitFanImage2 = new ToggleImage(Image_Fan_Outdoor2_1, Image_Fan_Outdoor2_2);
        }
        #endregion
    }
}
