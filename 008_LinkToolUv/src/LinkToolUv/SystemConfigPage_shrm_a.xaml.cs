/*
 * Builds the WPF page that shows the units of the selected data set, and wires it into the state
 * the rest of the tool shares through the CmnInfo singleton. The constructor first registers the
 * page in CmnInfo and centres the zoom slider. It then creates a CreateDataViewModel that holds
 * references to the page's observable collections and sets up the page controls and the multi-unit
 * cycle-diagram tab. Next it points the main window's outdoor and indoor info grids at one shared
 * ViewModel through Kind/Value columns. Finally it prepares the history bar window that browses
 * UnitDataSet by time and starts a 500 ms timer for the fan animation. Order matters: the CmnInfo
 * registration and control creation must come before anything that reads them, and the
 * ZoomRemember flag brackets the first slider assignment. When the page unloads it disposes the
 * view model and stops the timer.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Collections.ObjectModel;
using System.Windows.Media.Animation;

using Communication;
using LinkToolUv.Model;
using Microsoft.Win32;

using System.Windows.Threading;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_shrm_a.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_shrm_a : Page, ISystemConfigPage
    {
        /// <summary>
        /// コントロール移動の際の横方向の個数
        /// </summary>
        public int InUnitHorizontalCount { get; set; } = 10;
        /// <summary>
        /// InUnitBottunサイズ変更
        /// </summary>
        public double InUnitBottunHeight { get; set; } = 64;

        /// <summary>
        /// InUnitBottunサイズ変更
        /// </summary>
        public double BaseInUnitBottunHeight { get; set; } = 64;

        /// <summary>
        /// InUnitBottunサイズ変更
        /// </summary>
        public double InUnitBottunWidth { get; set; } = 76;

        /// <summary>
        /// 表示区画サイズ変更最大値
        /// </summary>
        public int InUnitBottunHeightMax { get; set; } = 200;

        /// <summary>
        /// 表示区画サイズ変更センター値
        /// </summary>
        public int InUnitSliderCenterOffset { get; set; } = 100;

        /// <summary>
        /// 屋外機表示内容
        /// </summary>
        public List<string> ViewKind_O { get; set; } = new List<string>();

        /// <summary>
        /// 屋外機表示内容
        /// </summary>
        public List<string> ViewValue_O { get; set; } = new List<string>();

        /// <summary>
        /// 室内機表示内容
        /// </summary>
        public List<string> ViewKind_I { get; set; } = new List<string>();

        /// <summary>
        /// 室内機表示内容
        /// </summary>
        public List<string> ViewValue_I { get; set; } = new List<string>();

        /// <summary>
        /// SW
        /// </summary>
        public List<string> CycleOutUnitText_SW { get; set; } = new List<string>();

        private List<int> InUnitExist = new List<int>();
        private ObservableCollection<UnitStatusClass> _UnitDataSet = new ObservableCollection<UnitStatusClass>();
        /// <summary>
        /// This collection and the three below are passed to CreateDataViewModel in the
        /// constructor, so the view model and the page hold a reference to the same instance.
        /// Assigning a new collection to one of these fields after construction would leave the
        /// view model working on the old one.
        /// </summary>
        private ObservableCollection<InUnitButtonInfo> BindInUnitButtonInfoList = new ObservableCollection<InUnitButtonInfo>();
        private ObservableCollection<OutUnitButtonInfo> BindOutUnitButtonInfoList = new ObservableCollection<OutUnitButtonInfo>();
        private ObservableCollection<OutUnitCycleInfo> BindOutUnitCycleInfoList = new ObservableCollection<OutUnitCycleInfo>();
        private ObservableCollection<InUnitCycleInfo> BindInUnitCycleInfoList = new ObservableCollection<InUnitCycleInfo>();

        /// <summary>
        /// サイクル配管図のバインド
        /// </summary>
        private CycleSystemDataDispInfo bindSystemDataDispInfo = new CycleSystemDataDispInfo();

        /// <summary>
        /// サイクル配管図の室内機一覧のバインド
        /// </summary>
        private InUnitCycleInfo bindInUnitCycleDispInfo = new InUnitCycleInfo();

        /// <summary>
        /// 屋外機一覧
        /// </summary>
        public List<ToggleButton> OutUnits { get; set; } = new List<ToggleButton>();
        /// <summary>
        /// 屋外機情報パネル
        /// </summary>
        public List<StackPanel> OutUnitPanel { get; set; } = new List<StackPanel>();
        /// <summary>
        /// 屋外機情報グリッド
        /// </summary>
        public List<Grid> OutUnitGrid { get; set; } = new List<Grid>();
        /// <summary>
        /// 屋外機情報テキストブロック
        /// </summary>
        public List<TextBlock> OutUnitTextBlock { get; set; } = new List<TextBlock>();

        //サイクル図 左上に表示する屋外機の情報
        public OutUnitTotalInfo OutUnitTotal { get; set; } = new OutUnitTotalInfo();

        /// <summary>
        /// 屋外機情報チェック
        /// </summary>
        public List<Image> OutUnitCheckIcon { get; set; } = new List<Image>();
        /// <summary>
        /// 屋外機情報通知
        /// </summary>
        public List<Image> OutUnitNoticeIcon { get; set; } = new List<Image>();


        /// <summary>
        /// 室内機ボーダー
        /// </summary>
        private List<Border> InUnitListStackBorder = new List<Border>();

        /// <summary>
        /// 室内機枠(上)
        /// </summary>
        private List<Label> InUnitLabelHorizontal = new List<Label>();

        /// <summary>
        /// 室内機枠(左)
        /// </summary>
        private List<Label> InUnitLabelVertical = new List<Label>();

        /// <summary>
        /// 室内機＋枠パネル
        /// </summary>
        private List<StackPanel> InUnitListStack = new List<StackPanel>();

        /// <summary>
        /// 室内機ボーダー
        /// </summary>
        private List<Border> InUnitsToggleButtonBorder = new List<Border>();

        /// <summary>
        /// 室内機黒ボーダー
        /// </summary>
        private List<Border> InUnitsToggleButtonBorderBlack = new List<Border>();

        /// <summary>
        /// 室内機白ボーダー
        /// </summary>
        private List<Border> InUnitsToggleButtonBorderWhite = new List<Border>();

        /// <summary>
        /// 室内機
        /// </summary>
        private List<ToggleButton> InUnits = new List<ToggleButton>();

        /// <summary>
        /// One Viewbox per indoor unit; a WPF Viewbox scales its single child to fit the space it
        /// is given.
        /// </summary>
        private List<Viewbox> InUnitViewbox = new List<Viewbox>();

        /// <summary>
        /// 室内機パネル
        /// </summary>
        private List<DockPanel> InUnitDock = new List<DockPanel>();

        /// <summary>
        /// 室内機情報グリッド（左）
        /// </summary>
        private List<Grid> InUnitLeftGrid = new List<Grid>();

        /// <summary>
        /// 室内機情報グリッド（下）
        /// </summary>
        private List<Grid> InUnitBottomGrid = new List<Grid>();

        /// <summary>
        /// 室内機情報モードアイコン
        /// </summary>
        private List<Image> InUnitModeIcon = new List<Image>();

        /// <summary>
        /// 室内機情報通知アイコン
        /// </summary>
        private List<Image> InUnitNoticeIcon = new List<Image>();

        /// <summary>
        /// 室内機情報チェックアイコン
        /// </summary>
        private List<Image> InUnitCheckIcon = new List<Image>();

        /// <summary>
        /// 室内機情報テキストブロック(HP)
        /// </summary>
        private List<TextBlock> InUnitHPText = new List<TextBlock>();

        /// <summary>
        /// 室内機情報テキストブロック(HP)
        /// </summary>
        private List<Image> InUnitKindImage = new List<Image>();

        /// <summary>
        /// 室内機情報テキストブロック(漏れ判定有(リークディテクタ有))
        /// </summary>
        private List<Image> LeakDetectorImage = new List<Image>();

        /// <summary>
        /// 室内機情報テキストブロック(HP Num)
        /// </summary>
        private List<Label> InUnitKindNum = new List<Label>();

        /// <summary>
        /// 室内機情報テキストブロック(スペシャル)
        /// </summary>
        private List<Image> InUnitIsSpecialImage = new List<Image>();

        /// <summary>
        /// 室内機情報テキストブロック
        /// </summary>
        private List<TextBlock> InUnitTextBlock = new List<TextBlock>();

        /// <summary>
        /// cmnInfo
        /// </summary>
        private readonly CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        //DispatcherTimerのインスタンスを生成
        System.Windows.Threading.DispatcherTimer FanTimer = new DispatcherTimer();

        //FanSpeed 室内機(初期値は"強")
        FanSpeed IndoorUnitFan = FanSpeed.High;

        //FanSpeed 室外機(初期値は"強")
        FanSpeed OutdoorUnitFan = FanSpeed.High;

        /// <summary>
        /// モデル
        /// </summary>
        private readonly MainModel model = MainModel.Instance;

        public DataFrames.FrameList InDoorUnitClassframeList = new DataFrames.FrameList();
        public DataFrames.FrameList OutDoorUnitClassframeList = new DataFrames.FrameList();

        // サイクル図多数設置対応 2025.05.27
        // 室外機
        private List<ToggleButton> Tab2_Out_Button = new List<ToggleButton>();
        /// <summary>
        /// Per-element lists for the outdoor units on the cycle-diagram tab, next to the button
        /// list above. They start empty here. Most readings follow a fixed triple: a base label
        /// (e.g. Tab2_Out_TL1), a matching _Name label and a matching _Num label. Any new reading
        /// added here should follow the same triple so it matches its neighbours.
        /// </summary>
        private List<Grid> Tab2_Out_Grid = new List<Grid>();
        private List<Image> Tab2_Out_Base_Image = new List<Image>();
        private List<Image> Tab2_Out_Pipe_Image = new List<Image>();
        private List<Image> Tab2_Out_H_Changer1_Image = new List<Image>();
        private List<Image> Tab2_Out_H_Changer2_Image = new List<Image>();
        private List<Image> Tab2_Out_H_Changer3_Image = new List<Image>();
        private List<Image> Tab2_Out_4wv_Image = new List<Image>();
        private List<Image> Tab2_Out_4wv2_Image = new List<Image>();
        private List<Image> Tab2_Out_4wv3_Image = new List<Image>();
        private List<Image> Tab2_Out_PmvDS_Image = new List<Image>();
        /// <summary>
        /// Compressor images use suffixes 1_1, 1_2 and 2_2, and the _No labels below use the same
        /// suffixes, so each image has a number label of the same name.
        /// </summary>
        private List<Image> Tab2_Out_Cmp1_1_Image = new List<Image>();
        private List<Image> Tab2_Out_Cmp1_2_Image = new List<Image>();
        private List<Image> Tab2_Out_Cmp2_2_Image = new List<Image>();
        private List<Label> Tab2_Out_Cmp1_1_No = new List<Label>();
        private List<Label> Tab2_Out_Cmp1_2_No = new List<Label>();
        private List<Label> Tab2_Out_Cmp2_2_No = new List<Label>();
        /// <summary>
        /// From here on, apart from these two, the labels come in base/_Name/_Num triples.
        /// Tab2_Out_To has only a _Num partner and Tab2_Out_No stands alone.
        /// </summary>
        private List<Label> Tab2_Out_No = new List<Label>();
        private List<Label> Tab2_Out_To = new List<Label>();
        private List<Label> Tab2_Out_To_Num = new List<Label>();
        /// <summary>
        /// The fan, TD, SV41, SV42 and TK groups below repeat the compressor's 1_1/1_2/2_2 suffix
        /// scheme.
        /// </summary>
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
        private List<Label> Tab2_Out_PMV2_2 = new List<Label>();
        private List<Label> Tab2_Out_PMV2_2_Name = new List<Label>();
        private List<Label> Tab2_Out_PMV2_2_Num = new List<Label>();
        private List<Label> Tab2_Out_PMV3 = new List<Label>();
        private List<Label> Tab2_Out_PMV3_Name = new List<Label>();
        private List<Label> Tab2_Out_PMV3_Num = new List<Label>();
        private List<Label> Tab2_Out_PMV4 = new List<Label>();
        private List<Label> Tab2_Out_PMV4_Name = new List<Label>();
        private List<Label> Tab2_Out_PMV4_Num = new List<Label>();
        private List<Label> Tab2_Out_PMV5 = new List<Label>();
        private List<Label> Tab2_Out_PMV5_Name = new List<Label>();
        private List<Label> Tab2_Out_PMV5_Num = new List<Label>();
        private List<Label> Tab2_Out_PMV5_2 = new List<Label>();
        private List<Label> Tab2_Out_PMV5_2_Name = new List<Label>();
        private List<Label> Tab2_Out_PMV5_2_Num = new List<Label>();
        private List<Label> Tab2_Out_PMV6 = new List<Label>();
        private List<Label> Tab2_Out_PMV6_Name = new List<Label>();
        private List<Label> Tab2_Out_PMV6_Num = new List<Label>();
        private List<Label> Tab2_Out_PD = new List<Label>();
        private List<Label> Tab2_Out_PD_Name = new List<Label>();
        private List<Label> Tab2_Out_PD_Num = new List<Label>();
        private List<Label> Tab2_Out_4WV = new List<Label>();
        private List<Label> Tab2_Out_4WV_Name = new List<Label>();
        private List<Label> Tab2_Out_4WV_Num = new List<Label>();
        private List<Label> Tab2_Out_4WV2 = new List<Label>();
        private List<Label> Tab2_Out_4WV2_Name = new List<Label>();
        private List<Label> Tab2_Out_4WV2_Num = new List<Label>();
        private List<Label> Tab2_Out_4WV3 = new List<Label>();
        private List<Label> Tab2_Out_4WV3_Name = new List<Label>();
        private List<Label> Tab2_Out_4WV3_Num = new List<Label>();
        private List<Label> Tab2_Out_TS1 = new List<Label>();
        private List<Label> Tab2_Out_TS1_Name = new List<Label>();
        private List<Label> Tab2_Out_TS1_Num = new List<Label>();
        private List<Label> Tab2_Out_TS2 = new List<Label>();
        private List<Label> Tab2_Out_TS2_Name = new List<Label>();
        private List<Label> Tab2_Out_TS2_Num = new List<Label>();
        private List<Label> Tab2_Out_TS3 = new List<Label>();
        private List<Label> Tab2_Out_TS3_Name = new List<Label>();
        private List<Label> Tab2_Out_TS3_Num = new List<Label>();
        private List<Label> Tab2_Out_PS = new List<Label>();
        private List<Label> Tab2_Out_PS_Name = new List<Label>();
        private List<Label> Tab2_Out_PS_Num = new List<Label>();
        private List<Label> Tab2_Out_SV3D = new List<Label>();
        private List<Label> Tab2_Out_SV3D_Name = new List<Label>();
        private List<Label> Tab2_Out_SV3D_Num = new List<Label>();
        private List<Label> Tab2_Out_SV2 = new List<Label>();
        private List<Label> Tab2_Out_SV2_Name = new List<Label>();
        private List<Label> Tab2_Out_SV2_Num = new List<Label>();
        private List<Label> Tab2_Out_SV7 = new List<Label>();
        private List<Label> Tab2_Out_SV7_Name = new List<Label>();
        private List<Label> Tab2_Out_SV7_Num = new List<Label>();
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
        // 室内機
        private List<ToggleButton> Tab2_In_Button = new List<ToggleButton>();
        /// <summary>
        /// Indoor-unit elements of the cycle-diagram tab. Unlike the outdoor triples, each reading
        /// is a pair of a base label and a _Num label.
        /// </summary>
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
        /// <summary>
        /// The one indoor exception to the pairing: a single OpeReq label is shown with two value
        /// labels, Ope_Num and Req_Num.
        /// </summary>
        private List<Label> Tab2_In_OpeReq = new List<Label>();
        private List<Label> Tab2_In_Ope_Num = new List<Label>();
        private List<Label> Tab2_In_Req_Num = new List<Label>();
        /// <summary>
        /// Three images per indoor unit, a base plus a left and a right variant, kept as separate
        /// lists in the same way as the other per-unit elements.
        /// </summary>
        private List<Image> Tab2_In_FS_Base_Image = new List<Image>();
        private List<Image> Tab2_In_FS_Left_Image = new List<Image>();
        private List<Image> Tab2_In_FS_Right_Image = new List<Image>();
        /// <summary>
        /// Runs entirely on the UI thread. Later steps depend on earlier ones: the page must be
        /// registered in CmnInfo, the collections and view model must exist, and the controls must
        /// be created before the shared grids and the history bar are touched.
        /// </summary>
        public SystemConfigPage_shrm_a()
        {
            // Named XAML elements such as ZoomSlider, CenterConnected_TextBox and the fan images
            // are null until InitializeComponent has run, so every later step needs this line
            // first.
            InitializeComponent();
            // Lines further down read UnitDataSet, SelectedId and TimeSlider_Changed back through
            // m_cmnInfo._SystemConfigPage, so the page must register itself here before those
            // lines run.
            m_cmnInfo._SystemConfigPage = this;

            //表示区画サイズ変更の最大値を設定
            ZoomSlider.Maximum = InUnitBottunHeightMax;
            //表示区画サイズ変更のスライダーの初期値(b_fromXmlはfalse)
            m_cmnInfo.ZoomRemember = false; //スライダーの更新を行い、SystemConfigPageZoomValueを更新しない
            // Maximum is set first because WPF caps a RangeBase Value at its Maximum, and the
            // default Maximum is 10. Setting 100 before raising the maximum would leave the slider
            // at 10. With Maximum 200, the value 100 puts the thumb in the middle. ZoomRemember is
            // false only around this assignment, so this start-up value is not stored as the
            // user's zoom.
            ZoomSlider.Value = InUnitSliderCenterOffset;
            // From here on, slider changes are remembered again. This covers the restore of the
            // saved zoom further down as well as later user moves.
            m_cmnInfo.ZoomRemember = true;

            // The view model receives the page itself, UnitDataSet and the four collections
            // declared on this page. It is disposed on Unloaded, so a page that has been replaced
            // stops reacting to model changes.
            CreateDataVM = new CreateDataViewModel(this, UnitDataSet, BindOutUnitButtonInfoList, BindInUnitButtonInfoList, BindOutUnitCycleInfoList, BindInUnitCycleInfoList);
            // 表示されなくなった（次のページに替わった）ページは、モデルの変更を受け取らず、ファンのアニメーションも止める
            Unloaded += (sender, e) => { CreateDataVM.Dispose(); FanTimer.Stop(); };

            InitInfoRead();

            //メインウインドウで管理しているインスタンスへの参照を得る。
            if (m_cmnInfo._ViewModel == null)
            {
                // The ViewModel is created only once and kept in CmnInfo. Every later page
                // construction reuses it, so the outdoor and indoor data handed to it below
                // replaces whatever a previous page set.
                m_cmnInfo._ViewModel = new ViewModel();
            }

            //パラメータを初期化
            ControlInit();

            // SelectedId is also used below as an index into UnitDataSet, so it must be a valid
            // position in that collection when the constructor gets this far.
            ControlInit2(SelectedId); // サイクル図多数設置対応 2025.05.27

            // サイクル図多数設置対応 2025.05.27
            Tab2_Disp_Outdoor();
            // The outdoor part of the cycle-diagram tab is filled before the indoor part.
            Tab2_Disp();

            // The kind and value lists are handed over in pairs, outdoor then indoor. The grid
            // columns created below bind to the property names Kind and Value.
            m_cmnInfo._ViewModel.OutDoorInfo_set(ViewKind_O, ViewValue_O);
            m_cmnInfo._ViewModel.InDoorInfo_set(ViewKind_I, ViewValue_I);

            //室外情報
            m_cmnInfo._MainLinkToolUvWindow.OutUnitInfo.DataContext = m_cmnInfo._ViewModel;

            // Two read-only columns with empty headers are built for the outdoor grid. The first
            // binds to Kind and the second to Value. The bindings name no Source, so each cell
            // resolves against its row item.
            DataGridTextColumn lists1 = new DataGridTextColumn();
            lists1.Header = "";
            lists1.IsReadOnly = true;
            Binding OutUnitViewBinding1 = new Binding("Kind");
            lists1.Binding = OutUnitViewBinding1;
            m_cmnInfo._MainLinkToolUvWindow.OutUnitInfo.Columns.Add(lists1);

            // Second outdoor column, same settings as the first but bound to Value.
            DataGridTextColumn lists2 = new DataGridTextColumn();
            lists2.Header = "";
            lists2.IsReadOnly = true;
            Binding OutUnitViewBinding2 = new Binding("Value");
            lists2.Binding = OutUnitViewBinding2;
            m_cmnInfo._MainLinkToolUvWindow.OutUnitInfo.Columns.Add(lists2);

            // The main window's Loaded handler is called directly instead of being raised by WPF,
            // so it receives null for both the sender and the event arguments.
            m_cmnInfo._MainLinkToolUvWindow.OutUnitInfo_Loaded(null, null);


            //室内機情報
            m_cmnInfo._MainLinkToolUvWindow.InUnitInfo.DataContext = m_cmnInfo._ViewModel;

            // The indoor grid gets the same pair of columns as the outdoor grid: Kind first, then
            // Value, both read-only with empty headers.
            DataGridTextColumn lists11 = new DataGridTextColumn();
            lists11.Header = "";
            lists11.IsReadOnly = true;
            Binding InUnitViewBinding1 = new Binding("Kind");
            lists11.Binding = InUnitViewBinding1;
            m_cmnInfo._MainLinkToolUvWindow.InUnitInfo.Columns.Add(lists11);

            DataGridTextColumn lists21 = new DataGridTextColumn();
            lists21.Header = "";
            lists21.IsReadOnly = true;
            Binding InUnitViewBinding2 = new Binding("Value");
            lists21.Binding = InUnitViewBinding2;
            m_cmnInfo._MainLinkToolUvWindow.InUnitInfo.Columns.Add(lists21);

            // As with the outdoor grid, the indoor Loaded handler is called directly with null
            // arguments.
            m_cmnInfo._MainLinkToolUvWindow.InUnitInfo_Loaded(null, null);



            // Restores the zoom saved in CmnInfo when it differs from the centre value, with
            // ZoomRemember now true. For example, a saved 150 moves the slider from 100 to 150. A
            // saved 100 skips this block because the slider already sits there.
            if (m_cmnInfo.SystemConfigPageZoomValue != InUnitSliderCenterOffset)
            {
                //表示区画サイズ変更のスライダーの値をm_cmnInfo.SystemConfigPageZoomValueにする(b_fromXmlはtrue)
                ZoomSlider.Value = m_cmnInfo.SystemConfigPageZoomValue; //スライダーの更新を行い、SystemConfigPageZoomValueを更新する
            }

            // The history bar window is created once and kept in CmnInfo. Later page constructions
            // reuse it and only refresh its time text and slider.
            if (m_cmnInfo._HistoryBar == null)
            {
                //createdata_1(採取データ表示)の過去データ表示用。
                m_cmnInfo._HistoryBar = new HistoryBar();
                // Making the top window its owner keeps the bar above that window and minimizes it
                // together with it. Topmost additionally keeps it above all other non-topmost
                // windows.
                m_cmnInfo._HistoryBar.Owner = m_cmnInfo._TopWindow;
                m_cmnInfo._HistoryBar.Topmost = true;
            }

            //main windowでの制御区画変更に応じて追加した機器の表示＆時刻を表示
            m_cmnInfo._HistoryBar.TimeTextBox.Text = m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("d") + " " + m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("HH:mm:ss");

            // The time text set just above indexes UnitDataSet at SelectedId, so that entry must
            // exist by this point. The text is a short date ("d") followed by a 24-hour HH:mm:ss
            // time. The slider has one step per entry from 0 to Count - 1; for example, 5 entries
            // give a maximum of 4.
            m_cmnInfo._HistoryBar.TimeSlider.Maximum = UnitDataSet.Count - 1;
            // The slider is put at the first entry, and the refresh is then invoked directly. A
            // WPF slider that already sits at 0 raises no value change when it is set to 0 again.
            m_cmnInfo._HistoryBar.TimeSlider.Value = 0;
            m_cmnInfo._SystemConfigPage.TimeSlider_Changed();

            //リモ接時獲得データ画面への切り替え
            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
            {
                //採取データ閲覧へ切り替えた場合過去データ表示
                m_cmnInfo._HistoryBar.Show(); //別ウィンドウで表示
            }

            // The text box starts empty each time the page is constructed.
            CenterConnected_TextBox.Text = "";

            // DispatcherTimer raises Tick on the UI thread, so timer_action can update image
            // controls directly. The TimeSpan arguments are days, hours, minutes, seconds and
            // milliseconds, which gives a 500 ms interval. The timer is stopped when the page
            // unloads.
            FanTimer.Tick += new EventHandler(timer_action);//DispatcherTimerのTickイベントに処理を追加
            FanTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);//DispatcherTimerの処理間隔の設定。
            // Starting the timer before the fan images are assigned below causes no problem. Ticks
            // are queued on the same dispatcher that is running this constructor, so the first
            // tick cannot run until the constructor has finished.
            FanTimer.Start();//タイマスタート

            // Each fan is built from two image controls of the page. There is one indoor fan and
            // two outdoor fans, each with its own _1/_2 image pair.
            IndoorUnitFanImage = new ToggleImage(Image_Fan_Indoor_1, Image_Fan_Indoor_2);
            OutdoorUnitFanImage1 = new ToggleImage(Image_Fan_Outdoor1_1, Image_Fan_Outdoor1_2);
            OutdoorUnitFanImage2 = new ToggleImage(Image_Fan_Outdoor2_1, Image_Fan_Outdoor2_2);
        }
    }
}
