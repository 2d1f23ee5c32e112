/*
 * Code-behind for a WPF page that shows outdoor and indoor unit controls and their second-tab
 * detail views, and whose constructor connects the page to the application's shared state. The
 * constructor registers the page in the CmnInfo singleton, sets up the zoom slider, and hands the
 * page's observable collections to a CreateDataViewModel. It then runs the control and Tab2 setup
 * steps. Next it fills and binds the main window's OutUnitInfo and InUnitInfo grids through a
 * ViewModel kept in CmnInfo, prepares a HistoryBar window whose time slider indexes UnitDataSet,
 * and starts a 500 ms fan timer. Unloading the page disposes the view model and stops that timer.
 */
using LinkToolUv.Model;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Timers;
using System.Windows;
using System.Windows.Annotations;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Markup.Primitives;
using System.Windows.Threading;
using System.Xml.XPath;
using static LinkToolUv.SystemConfigPage_shrm_u;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_shrm_u.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_shrm_u : Page, ISystemConfigPage
    {
        /// <summary>
        /// Public layout defaults for the indoor unit buttons, settable from outside; of these, the
        /// constructor reads only InUnitBottunHeightMax and InUnitSliderCenterOffset.
        /// </summary>
        public int InUnitHorizontalCount { get; set; } = 10;
        public double InUnitBottunHeight { get; set; } = 64.0;
        public double BaseInUnitBottunHeight { get; set; } = 64.0;
        public double InUnitBottunWidth { get; set; } = 76.0;
        /// <summary>
        /// Becomes ZoomSlider.Maximum in the constructor, so with the center offset the slider
        /// starts at 100 of a maximum of 200.
        /// </summary>
        public int InUnitBottunHeightMax { get; set; } = 200;
        /// <summary>
        /// Starting slider value, and also the value that the saved zoom in CmnInfo is compared
        /// against: a saved value equal to 100 leaves the slider as it is, and any other value
        /// replaces it.
        /// </summary>
        public int InUnitSliderCenterOffset { get; set; } = 100;

        /// <summary>
        /// Passed together with ViewValue_O to the shared ViewModel's OutDoorInfo_set; the
        /// OutUnitInfo grid shows that data through two columns bound to Kind and Value.
        /// </summary>
        public List<String> ViewKind_O { get; set; } = new List<String>();
        public List<String> ViewValue_O { get; set; } = new List<String>();

        /// <summary>
        /// Indoor counterpart of the pair above, passed to InDoorInfo_set and shown in the
        /// InUnitInfo grid.
        /// </summary>
        public List<String> ViewKind_I { get; set; } = new List<String>();
        public List<String> ViewValue_I { get; set; } = new List<String>();

        public List<String> CycleOutUnitText_SW { get; set; } = new List<String>();

        //室内ユニットの表示情報
        List<int> InUnitExist = new List<int>();

        //表示データセット
        ObservableCollection<UnitStatusClass> _UnitDataSet = new ObservableCollection<UnitStatusClass>();


        // Unit list
        private ObservableCollection<InUnitButtonInfo> BindInUnitButtonInfoList = new ObservableCollection<InUnitButtonInfo>();

        // Unit list
        private ObservableCollection<OutUnitButtonInfo> BindOutUnitButtonInfoList = new ObservableCollection<OutUnitButtonInfo>();

        // cycle info list
        private ObservableCollection<OutUnitCycleInfo> BindOutUnitCycleInfoList = new ObservableCollection<OutUnitCycleInfo>();
        /// <summary>
        /// This list, the three lists above and UnitDataSet are the collections handed to
        /// CreateDataViewModel in the constructor. Because they are ObservableCollections, adding
        /// or removing items raises change notifications to any control bound to them.
        /// </summary>
        private ObservableCollection<InUnitCycleInfo> BindInUnitCycleInfoList = new ObservableCollection<InUnitCycleInfo>();

        private CycleSystemDataDispInfo bindSystemDataDispInfo = new CycleSystemDataDispInfo();
        private InUnitCycleInfo bindInUnitCycleDispInfo = new InUnitCycleInfo();

        public List<System.Windows.Controls.Primitives.ToggleButton> OutUnits { get; set; } = new List<System.Windows.Controls.Primitives.ToggleButton>();

        public List<StackPanel> OutUnitPanel { get; set; } = new List<StackPanel>();
        public List<Grid> OutUnitGrid { get; set; } = new List<Grid>();
        public List<TextBlock> OutUnitTextBlock { get; set; } = new List<TextBlock>();

        public OutUnitTotalInfo OutUnitTotal { get; set; } = new OutUnitTotalInfo();

        /// <summary>
        /// 室外ユニットファームモードOKアイコン
        /// </summary>
        public List<Image> OutUnitCheckIcon { get; set; } = new List<Image>();

        /// <summary>
        /// 室外ユニットファームモードNGアイコン
        /// </summary>
        public List<Image> OutUnitNoticeIcon { get; set; } = new List<Image>();

        /// <summary>
        /// 室内ユニットパネル
        /// </summary>
        List<Border> InUnitListStackBorder = new List<Border>();
        List<Label> InUnitLabelHorizontal = new List<Label>();
        List<Label> InUnitLabelVertical = new List<Label>();
        List<StackPanel> InUnitListStack = new List<StackPanel>();

        /// <summary>
        /// 室内ユニット押下枠
        /// </summary>
        List<Border> InUnitsToggleButtonBorder = new List<Border>();
        List<Border> InUnitsToggleButtonBorderBlack = new List<Border>();
        List<Border> InUnitsToggleButtonBorderWhite = new List<Border>();

        /// <summary>
        /// 室内ユニットトグルボタン
        /// </summary>
        List<ToggleButton> InUnits = new List<ToggleButton>();

        /// <summary>
        /// 室内ユニットイメージ
        /// </summary>
        List<Viewbox> InUnitViewbox = new List<Viewbox>();
        List<DockPanel> InUnitDock = new List<DockPanel>();
        List<Grid> InUnitLeftGrid = new List<Grid>();
        List<Grid> InUnitBottomGrid = new List<Grid>();
        List<Image> InUnitModeIcon = new List<Image>();
        List<Image> InUnitNoticeIcon = new List<Image>();
        List<Image> InUnitCheckIcon = new List<Image>();

        /*********** interface start ***********/

        //***********************
        // 制御機器情報表示
        //***********************
        List<TextBlock> InUnitHPText = new List<TextBlock>();
        List<Image> InUnitKindImage = new List<Image>();
        List<Image> LeakDetectorImage = new List<Image>();

        // 屋外：ファン、膨張弁、電磁弁
        List<Label> InUnitKindNum = new List<Label>();

        // 特殊機種診断
        List<Image> InUnitIsSpecialImage = new List<Image>();

        //機器情報編集はIDにより切り替える
        List<TextBlock> InUnitTextBlock = new List<TextBlock>();
        /*********** interface end ***********/

        readonly CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        //ファン選択タイマー
        System.Windows.Threading.DispatcherTimer FanTimer = new System.Windows.Threading.DispatcherTimer();

        /// <summary>
        /// Both fans start at High; the constructor's DispatcherTimer calls timer_action every 500
        /// ms to drive the fan images.
        /// </summary>
        private FanSpeed IndoorUnitFan = FanSpeed.High;
        private FanSpeed OutdoorUnitFan = FanSpeed.High;

        //新新新メインモデル LiveData や TransferData.YesCond などを保持、、、それぞれ詳しい解説はメインモデルで確認して下さい。
        readonly LinkToolUv.Model.MainModel model = LinkToolUv.Model.MainModel.Instance;

        //MessageBox用フレームリスト
        public DataFrames.FrameList InDoorUnitClassframeList = new DataFrames.FrameList();
        public DataFrames.FrameList OutDoorUnitClassframeList = new DataFrames.FrameList();

        // Tab2で使用する室外コントロールのリスト
        List<System.Windows.Controls.Primitives.ToggleButton> Tab2_Out_Button = new List<System.Windows.Controls.Primitives.ToggleButton>();
        /// <summary>
        /// Image lists for the Tab2 outdoor diagram; each compressor image list (Cmp1_1, Cmp1_2,
        /// Cmp2_2) has a _No label list with the same suffix.
        /// </summary>
        List<Grid> Tab2_Out_Grid = new List<Grid>();
        List<Image> Tab2_Out_Base_Image = new List<Image>();
        List<Image> Tab2_Out_Pipe_Image = new List<Image>();
        List<Image> Tab2_Out_H_Changer1_Image = new List<Image>();
        List<Image> Tab2_Out_H_Changer2_Image = new List<Image>();
        List<Image> Tab2_Out_H_Changer3_Image = new List<Image>();
        List<Image> Tab2_Out_4wv_Image = new List<Image>();
        List<Image> Tab2_Out_4wv2_Image = new List<Image>();
        List<Image> Tab2_Out_4wv3_Image = new List<Image>();
        List<Image> Tab2_Out_PmvDS_Image = new List<Image>();
        List<Image> Tab2_Out_Cmp1_1_Image = new List<Image>();
        List<Image> Tab2_Out_Cmp1_2_Image = new List<Image>();
        List<Image> Tab2_Out_Cmp2_2_Image = new List<Image>();
        List<Label> Tab2_Out_Cmp1_1_No = new List<Label>();
        List<Label> Tab2_Out_Cmp1_2_No = new List<Label>();
        List<Label> Tab2_Out_Cmp2_2_No = new List<Label>();

        /// <summary>
        /// Tab2_Out_No, Tab2_Out_To and Tab2_Out_To_Num come first among the outdoor label lists;
        /// the remaining 44 items follow as triples of a base label, a _Name label and a _Num
        /// label.
        /// </summary>
        List<Label> Tab2_Out_No = new List<Label>();
        List<Label> Tab2_Out_To = new List<Label>();
        List<Label> Tab2_Out_To_Num = new List<Label>();
        List<Label> Tab2_Out_Fan1_1 = new List<Label>();
        List<Label> Tab2_Out_Fan1_1_Name = new List<Label>();
        List<Label> Tab2_Out_Fan1_1_Num = new List<Label>();
        List<Label> Tab2_Out_Fan1_2 = new List<Label>();
        List<Label> Tab2_Out_Fan1_2_Name = new List<Label>();
        List<Label> Tab2_Out_Fan1_2_Num = new List<Label>();
        List<Label> Tab2_Out_Fan2_2 = new List<Label>();
        List<Label> Tab2_Out_Fan2_2_Name = new List<Label>();
        List<Label> Tab2_Out_Fan2_2_Num = new List<Label>();
        List<Label> Tab2_Out_TL1 = new List<Label>();
        List<Label> Tab2_Out_TL1_Name = new List<Label>();
        List<Label> Tab2_Out_TL1_Num = new List<Label>();
        List<Label> Tab2_Out_TL2 = new List<Label>();
        List<Label> Tab2_Out_TL2_Name = new List<Label>();
        List<Label> Tab2_Out_TL2_Num = new List<Label>();
        List<Label> Tab2_Out_TL2_2 = new List<Label>();
        List<Label> Tab2_Out_TL2_2_Name = new List<Label>();
        List<Label> Tab2_Out_TL2_2_Num = new List<Label>();
        List<Label> Tab2_Out_TL3 = new List<Label>();
        List<Label> Tab2_Out_TL3_Name = new List<Label>();
        List<Label> Tab2_Out_TL3_Num = new List<Label>();
        List<Label> Tab2_Out_TE1 = new List<Label>();
        List<Label> Tab2_Out_TE1_Name = new List<Label>();
        List<Label> Tab2_Out_TE1_Num = new List<Label>();
        List<Label> Tab2_Out_TE2 = new List<Label>();
        List<Label> Tab2_Out_TE2_Name = new List<Label>();
        List<Label> Tab2_Out_TE2_Num = new List<Label>();
        List<Label> Tab2_Out_TE3 = new List<Label>();
        List<Label> Tab2_Out_TE3_Name = new List<Label>();
        List<Label> Tab2_Out_TE3_Num = new List<Label>();
        List<Label> Tab2_Out_TG1 = new List<Label>();
        List<Label> Tab2_Out_TG1_Name = new List<Label>();
        List<Label> Tab2_Out_TG1_Num = new List<Label>();
        List<Label> Tab2_Out_TG2 = new List<Label>();
        List<Label> Tab2_Out_TG2_Name = new List<Label>();
        List<Label> Tab2_Out_TG2_Num = new List<Label>();
        List<Label> Tab2_Out_TG3 = new List<Label>();
        List<Label> Tab2_Out_TG3_Name = new List<Label>();
        List<Label> Tab2_Out_TG3_Num = new List<Label>();
        List<Label> Tab2_Out_HP = new List<Label>();
        List<Label> Tab2_Out_HP_Name = new List<Label>();
        List<Label> Tab2_Out_HP_Num = new List<Label>();
        List<Label> Tab2_Out_PMV1 = new List<Label>();
        List<Label> Tab2_Out_PMV1_Name = new List<Label>();
        List<Label> Tab2_Out_PMV1_Num = new List<Label>();
        List<Label> Tab2_Out_PMV2 = new List<Label>();
        List<Label> Tab2_Out_PMV2_Name = new List<Label>();
        List<Label> Tab2_Out_PMV2_Num = new List<Label>();
        List<Label> Tab2_Out_PMV2_2 = new List<Label>();
        List<Label> Tab2_Out_PMV2_2_Name = new List<Label>();
        List<Label> Tab2_Out_PMV2_2_Num = new List<Label>();
        List<Label> Tab2_Out_PMV3 = new List<Label>();
        List<Label> Tab2_Out_PMV3_Name = new List<Label>();
        List<Label> Tab2_Out_PMV3_Num = new List<Label>();
        List<Label> Tab2_Out_PMV4 = new List<Label>();
        List<Label> Tab2_Out_PMV4_Name = new List<Label>();
        List<Label> Tab2_Out_PMV4_Num = new List<Label>();
        List<Label> Tab2_Out_PMV5 = new List<Label>();
        List<Label> Tab2_Out_PMV5_Name = new List<Label>();
        List<Label> Tab2_Out_PMV5_Num = new List<Label>();
        List<Label> Tab2_Out_PMV5_2 = new List<Label>();
        List<Label> Tab2_Out_PMV5_2_Name = new List<Label>();
        List<Label> Tab2_Out_PMV5_2_Num = new List<Label>();
        List<Label> Tab2_Out_PMV6 = new List<Label>();
        List<Label> Tab2_Out_PMV6_Name = new List<Label>();
        List<Label> Tab2_Out_PMV6_Num = new List<Label>();
        List<Label> Tab2_Out_PD = new List<Label>();
        List<Label> Tab2_Out_PD_Name = new List<Label>();
        List<Label> Tab2_Out_PD_Num = new List<Label>();
        List<Label> Tab2_Out_4WV = new List<Label>();
        List<Label> Tab2_Out_4WV_Name = new List<Label>();
        List<Label> Tab2_Out_4WV_Num = new List<Label>();
        List<Label> Tab2_Out_4WV2 = new List<Label>();
        List<Label> Tab2_Out_4WV2_Name = new List<Label>();
        List<Label> Tab2_Out_4WV2_Num = new List<Label>();
        List<Label> Tab2_Out_4WV3 = new List<Label>();
        List<Label> Tab2_Out_4WV3_Name = new List<Label>();
        List<Label> Tab2_Out_4WV3_Num = new List<Label>();
        List<Label> Tab2_Out_TS1 = new List<Label>();
        List<Label> Tab2_Out_TS1_Name = new List<Label>();
        List<Label> Tab2_Out_TS1_Num = new List<Label>();
        List<Label> Tab2_Out_TS2 = new List<Label>();
        List<Label> Tab2_Out_TS2_Name = new List<Label>();
        List<Label> Tab2_Out_TS2_Num = new List<Label>();
        List<Label> Tab2_Out_TS3 = new List<Label>();
        List<Label> Tab2_Out_TS3_Name = new List<Label>();
        List<Label> Tab2_Out_TS3_Num = new List<Label>();
        List<Label> Tab2_Out_PS = new List<Label>();
        List<Label> Tab2_Out_PS_Name = new List<Label>();
        List<Label> Tab2_Out_PS_Num = new List<Label>();
        List<Label> Tab2_Out_SV3D = new List<Label>();
        List<Label> Tab2_Out_SV3D_Name = new List<Label>();
        List<Label> Tab2_Out_SV3D_Num = new List<Label>();
        List<Label> Tab2_Out_SV2 = new List<Label>();
        List<Label> Tab2_Out_SV2_Name = new List<Label>();
        List<Label> Tab2_Out_SV2_Num = new List<Label>();
        List<Label> Tab2_Out_SV7 = new List<Label>();
        List<Label> Tab2_Out_SV7_Name = new List<Label>();
        List<Label> Tab2_Out_SV7_Num = new List<Label>();
        List<Label> Tab2_Out_TD1_1 = new List<Label>();
        List<Label> Tab2_Out_TD1_1_Name = new List<Label>();
        List<Label> Tab2_Out_TD1_1_Num = new List<Label>();
        List<Label> Tab2_Out_TD1_2 = new List<Label>();
        List<Label> Tab2_Out_TD1_2_Name = new List<Label>();
        List<Label> Tab2_Out_TD1_2_Num = new List<Label>();
        List<Label> Tab2_Out_TD2 = new List<Label>();
        List<Label> Tab2_Out_TD2_Name = new List<Label>();
        List<Label> Tab2_Out_TD2_Num = new List<Label>();
        List<Label> Tab2_Out_SV41_1 = new List<Label>();
        List<Label> Tab2_Out_SV41_1_Name = new List<Label>();
        List<Label> Tab2_Out_SV41_1_Num = new List<Label>();
        List<Label> Tab2_Out_SV41_2 = new List<Label>();
        List<Label> Tab2_Out_SV41_2_Name = new List<Label>();
        List<Label> Tab2_Out_SV41_2_Num = new List<Label>();
        List<Label> Tab2_Out_SV42_2 = new List<Label>();
        List<Label> Tab2_Out_SV42_2_Name = new List<Label>();
        List<Label> Tab2_Out_SV42_2_Num = new List<Label>();
        List<Label> Tab2_Out_TK1_1 = new List<Label>();
        List<Label> Tab2_Out_TK1_1_Name = new List<Label>();
        List<Label> Tab2_Out_TK1_1_Num = new List<Label>();
        List<Label> Tab2_Out_TK1_2 = new List<Label>();
        List<Label> Tab2_Out_TK1_2_Name = new List<Label>();
        List<Label> Tab2_Out_TK1_2_Num = new List<Label>();
        List<Label> Tab2_Out_TK2_2 = new List<Label>();
        List<Label> Tab2_Out_TK2_2_Name = new List<Label>();
        List<Label> Tab2_Out_TK2_2_Num = new List<Label>();
        List<Label> Tab2_Out_SV3F = new List<Label>();
        List<Label> Tab2_Out_SV3F_Name = new List<Label>();
        List<Label> Tab2_Out_SV3F_Num = new List<Label>();
        List<Label> Tab2_Out_SV5B = new List<Label>();
        List<Label> Tab2_Out_SV5B_Name = new List<Label>();
        List<Label> Tab2_Out_SV5B_Num = new List<Label>();

        // Tab2で使用する室内コントロールのリスト
        List<System.Windows.Controls.Primitives.ToggleButton> Tab2_In_Button = new List<System.Windows.Controls.Primitives.ToggleButton>();
        List<System.Windows.Controls.Image> Tab2_In_Base_Image = new List<System.Windows.Controls.Image>();
        List<System.Windows.Controls.Image> Tab2_In_Unit_Image = new List<System.Windows.Controls.Image>();
        /// <summary>
        /// Indoor Tab2 labels come in pairs of a base label and a _Num label. The exception is
        /// Tab2_In_OpeReq, which is followed by two value lists, Tab2_In_Ope_Num and
        /// Tab2_In_Req_Num.
        /// </summary>
        List<System.Windows.Controls.Label> Tab2_In_No = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_No_Num = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_KindInfo = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_KindInfo_Num = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_TypeInfo = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_TypeInfo_Num = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_PMV = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_PMV_Num = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_TC1 = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_TC1_Num = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_TC2 = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_TC2_Num = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_TCJ = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_TCJ_Num = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_TA = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_TA_Num = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_TF = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_TF_Num = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_HP = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_HP_Num = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_Fan = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_Fan_Num = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_OpeReq = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_Ope_Num = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Label> Tab2_In_Req_Num = new List<System.Windows.Controls.Label>();
        List<System.Windows.Controls.Image> Tab2_In_FS_Base_Image = new List<System.Windows.Controls.Image>();
        List<System.Windows.Controls.Image> Tab2_In_FS_Left_Image = new List<System.Windows.Controls.Image>();
        List<System.Windows.Controls.Image> Tab2_In_FS_Right_Image = new List<System.Windows.Controls.Image>();

        #region コンストラクタ

        public SystemConfigPage_shrm_u()
        {
            // Must come first: ZoomSlider, CenterConnected_TextBox and the fan Image elements used
            // below are created by the XAML loading this call performs.
            InitializeComponent();
            // Registers this instance in the shared CmnInfo; later lines that go through
            // m_cmnInfo._SystemConfigPage, such as the HistoryBar time text and
            // TimeSlider_Changed, reach this page only because of this assignment.
            m_cmnInfo._SystemConfigPage = this;
            // Maximum is raised to 200 before the value 100 is assigned, so that the assignment
            // falls inside the slider's range.
            ZoomSlider.Maximum = InUnitBottunHeightMax;
            // Setting Slider.Value raises ValueChanged synchronously. ZoomRemember is false only
            // while this first value is set, so any code that checks it can tell this initial set
            // from later changes.
            m_cmnInfo.ZoomRemember = false;
            ZoomSlider.Value = InUnitSliderCenterOffset;
            m_cmnInfo.ZoomRemember = true;

            // The view model gets the page itself and the same collection instances that the
            // page's controls use, so its updates land directly in what is displayed.
            CreateDataVM = new CreateDataViewModel(this, UnitDataSet, BindOutUnitButtonInfoList, BindInUnitButtonInfoList, BindOutUnitCycleInfoList, BindInUnitCycleInfoList);
            // 表示されなくなった（次のページに替わった）ページは、モデルの変更を受け取らず、ファンのアニメーションも止める
            Unloaded += (sender, e) => { CreateDataVM.Dispose(); FanTimer.Stop(); };
            // 前回操作読込
            InitInfoRead();

            // The ViewModel is created only once and kept in CmnInfo; a page built again reuses
            // the existing instance together with the data that instance already holds.
            if (m_cmnInfo._ViewModel == null)
            {
                // global:: picks the ViewModel type from the global namespace rather than from any
                // type of that name inside LinkToolUv.
                m_cmnInfo._ViewModel = new global::ViewModel();
            }
            // 初期化
            ControlInit();

            ControlInit2(SelectedId);

            Tab2_Disp_Outdoor();

            Tab2_Disp();

            // データバインド（室外１行目）
            m_cmnInfo._ViewModel.OutDoorInfo_set(ViewKind_O, ViewValue_O);

            // データバインド（室内１行目）
            m_cmnInfo._ViewModel.InDoorInfo_set(ViewKind_I, ViewValue_I);

            // データバインド（室外１行目）
            m_cmnInfo._MainLinkToolUvWindow.OutUnitInfo.DataContext = m_cmnInfo._ViewModel;
            // Columns are appended to the main window's grid with empty headers and are read-only.
            // Each one binds to the Kind or Value property of its row item, resolved against the
            // ViewModel set as DataContext just above.
            m_cmnInfo._MainLinkToolUvWindow.OutUnitInfo.Columns.Add(new DataGridTextColumn() { Header = "", IsReadOnly = true, Binding = new Binding("Kind") });
            m_cmnInfo._MainLinkToolUvWindow.OutUnitInfo.Columns.Add(new DataGridTextColumn() { Header = "", IsReadOnly = true, Binding = new Binding("Value") });

            // Calls the window's Loaded handler directly with null sender and null arguments, so
            // it runs now that DataContext and columns are in place; the handler must not depend
            // on either argument.
            m_cmnInfo._MainLinkToolUvWindow.OutUnitInfo_Loaded(null, null);

            // データバインド（室内１行目）
            m_cmnInfo._MainLinkToolUvWindow.InUnitInfo.DataContext = m_cmnInfo._ViewModel;
            m_cmnInfo._MainLinkToolUvWindow.InUnitInfo.Columns.Add(new DataGridTextColumn() { Header = "", IsReadOnly = true, Binding = new Binding("Kind") });
            m_cmnInfo._MainLinkToolUvWindow.InUnitInfo.Columns.Add(new DataGridTextColumn() { Header = "", IsReadOnly = true, Binding = new Binding("Value") });

            // Same direct Loaded call for the indoor grid, made after its columns and DataContext
            // are set.
            m_cmnInfo._MainLinkToolUvWindow.InUnitInfo_Loaded(null, null);

            //ズームスライダー初期値セット
            if (m_cmnInfo.SystemConfigPageZoomValue != InUnitSliderCenterOffset)
            {
                // Restores the saved zoom. For example, a saved 150 becomes the slider value;
                // unlike the first assignment, this one runs with ZoomRemember already back to
                // true.
                ZoomSlider.Value = m_cmnInfo.SystemConfigPageZoomValue;
            }

            //時間バー開始
            if (m_cmnInfo._HistoryBar == null)
            {
                // The HistoryBar window is created once and kept in CmnInfo, so later pages reuse
                // it, including its current slider state.
                m_cmnInfo._HistoryBar = new HistoryBar();
                // As an owned window it stays above the top window and is minimized and closed
                // together with it; Topmost also keeps it above other windows.
                m_cmnInfo._HistoryBar.Owner = m_cmnInfo._TopWindow;
                m_cmnInfo._HistoryBar.Topmost = true;
            }

            // Needs UnitDataSet to hold an entry at SelectedId at this point. The text is the
            // record's Time as a short date in the current culture plus a 24-hour time, so 2:03:07
            // PM shows its date followed by 14:03:07.
            m_cmnInfo._HistoryBar.TimeTextBox.Text = m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("d") + " " + m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("HH:mm:ss");
            // Slider positions 0 through Count-1 map one-to-one onto UnitDataSet indices; for
            // example, 120 records give positions 0 to 119.
            m_cmnInfo._HistoryBar.TimeSlider.Maximum = UnitDataSet.Count - 1;
            m_cmnInfo._HistoryBar.TimeSlider.Value = 0;

            // Called directly once the slider has been reset, rather than relying on a change
            // event; setting Value to 0 raises none when the reused slider is already at 0.
            m_cmnInfo._SystemConfigPage.TimeSlider_Changed();

            // The HistoryBar is always created and configured, but it is shown only when the tool
            // runs in FileReference mode.
            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
            {
                m_cmnInfo._HistoryBar.Show();
            }

            //室間表示欄初期化
            CenterConnected_TextBox.Text = "";

            // DispatcherTimer ticks run on the UI thread, so timer_action can update controls
            // directly. TimeSpan(0,0,0,0,500) means 500 milliseconds, which gives two ticks per
            // second.
            FanTimer.Tick += new EventHandler(timer_action);
            FanTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
            FanTimer.Start();

            // These fan image pairs are assigned after Start, but a tick cannot run before the
            // constructor returns control to the dispatcher, so timer_action always finds them
            // set.
            IndoorUnitFanImage = new ToggleImage(Image_Fan_Indoor_1, Image_Fan_Indoor_2);
            OutdoorUnitFanImage1 = new ToggleImage(Image_Fan_Outdoor1_1, Image_Fan_Outdoor1_2);
            OutdoorUnitFanImage2 = new ToggleImage(Image_Fan_Outdoor2_1, Image_Fan_Outdoor2_2);

        }
        #endregion
    }
}
