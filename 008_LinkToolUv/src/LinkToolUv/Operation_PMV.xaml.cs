/*
 * Builds in code a window that lists five outdoor units, each with radio-button rows for the SV
 * and PMV items of the current model, a limit-time box and an apply button, and reads and writes
 * those settings through UvCommand. Per-unit state sits in parallel nested lists indexed
 * [unit][row], with row order taken from sv_kind and pmv_kind for m_cmnInfo.Model.
 * GetActuatorSetting fills SV_Status, PMV_Status and LimitTimer_Status and calls Status_Change to
 * move the radios. A radio change highlights rows that differ from status and enables that unit's
 * button; Setting_Button_Click copies the checks into status and SettActuatorSetting sends and
 * re-reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using ServiceTool.WebActivation;
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// Operation_PMV.xaml の相互作用ロジック
    /// </summary>
    public partial class Operation_PMV : Window
    {
        /// <summary>
        /// Shared singleton read throughout this window for the language, the selected model, the
        /// system configuration and the indoor/outdoor data lists.
        /// </summary>
        CmnInfo m_cmnInfo = CmnInfo.GetInstance();
        /// <summary>
        /// Index into UnitDataSet captured once at construction; GetActuatorSetting and
        /// SettActuatorSetting use this value to look up the outdoor unit's address.
        /// </summary>
        private int SelectID;

        /// <summary>
        /// The Change01xx text boxes are not placed in any layout here; each is bound one-way to a
        /// localized resource string so its Text supplies a caption, and its TextChanged event runs
        /// the TextChanged handler to relabel the built controls.
        /// </summary>
        TextBox Change0111 = new TextBox();//センサーナンバー表示：none　テキスト
        /// <summary>
        /// Radio lists are indexed [unit][row]: the outer index is the outdoor unit 0–4 built by
        /// the constructor, and the inner index follows sv_kind for the current model. SV_None,
        /// SV_ON and SV_OFF at the same position form one radio group.
        /// </summary>
        public List<List<RadioButton>> SV_None = new List<List<RadioButton>>();//センサーnone_ラジオボタンリスト
        public List<List<RadioButton>> SV_ON = new List<List<RadioButton>>();//センサーON_ラジオボタンリスト
        public List<List<RadioButton>> SV_OFF = new List<List<RadioButton>>();//センサーOFF_ラジオボタンリスト
        /// <summary>
        /// Last SV state read from or applied to the unit, per [unit][row]: 0 means none, 1 ON, 2
        /// OFF. The radio handlers compare the checked button against this value to decide
        /// highlighting and whether the apply button is enabled.
        /// </summary>
        private List<List<byte>> SV_Status = new List<List<byte>>(); // センサー装備状態

        /// <summary>
        /// One SV group box per unit; its header is refreshed from Change0111 in TextChanged.
        /// </summary>
        List<GroupBox> Group_SV = new List<GroupBox>();

        /// <summary>
        /// One caption box per unit, each bound to the same resource; its text forms the middle
        /// part of that unit's main group header.
        /// </summary>
        List<TextBox> Change0103 = new List<TextBox>();//室外機表示
        TextBox Change0104 = new TextBox();//センサーnone
        TextBox Change0105 = new TextBox();//PMVMIN
        TextBox Change0106 = new TextBox();//PMVMID
        TextBox Change0107 = new TextBox();//PMVMAX
        TextBox Change0109 = new TextBox();//エラーメッセージ
        TextBox Change0112 = new TextBox();//PMV秒数表示

        /// <summary>
        /// Internal row keys per model, indexed by (int)m_cmnInfo.Model; each key picks which
        /// ManualFixRunParam and ModelSeriesType field a PMV row reads and writes, and its position
        /// is the inner index in the PMV lists. Example: model 1 has two rows, so PMV_Status[u][1]
        /// maps to PMV4.
        /// </summary>
        static string[][] pmv_kind = new string[][] {
            new string[]{ "Pmv1", "Pmv2", "Pmv3", "Pmv4" },//0
            new string[]{ "Pmv1", "Pmv4" },                 //1
            new string[]{ "Pmv1", "Pmv2", "Pmv3", "Pmv4", "Pmv5", "Pmv6" },//2
            new string[]{ "Pmv1", },//3
            new string[]{ "Pmv1", "Pmv2", "Pmv3", "Pmv4" },//4
        };
        /// <summary>
        /// Same role for SV rows. Example: model 3 has three rows whose keys select SV2, SV41 and,
        /// through the "Sv6" key, SV61 on ManualFixRunParam and SV6 on ModelSeriesType.
        /// </summary>
        static string[][] sv_kind = new string[][] {
            new string[]{ "Sv3D", "Sv3F", "Sv41", "Sv42", "Sv5B" },//0
            new string[]{ "Sv3D", "Sv3F", "Sv41", "Sv42" },         //1
            new string[]{ "Sv3D", "Sv3F", "Sv41", "Sv42", "Sv2", "Sv7"  },//2
            new string[]{ "Sv2", "Sv41", "Sv6", },//3
            new string[]{ "Sv3D", "Sv3F", "Sv41", "Sv42", "Sv2", "Sv5B" },//4
        };

        /// <summary>
        /// Row labels shown to the user, parallel to pmv_kind by model and position.
        /// </summary>
        static string[][] pmv_kind_disp = new string[][] {
            new string[]{ "PMV1", "PMV2", "PMV3", "PMV4" },//0
            new string[]{ "PMV1", "PMV4" },                 //1
            new string[]{ "PMV1", "PMV2", "PMV3", "PMV4", "PMV5", "PMV6" },//2
            new string[]{ "PMV1", },//3
            new string[]{ "PMV1", "PMV2", "PMV3", "PMV4" },//4
        };
        /// <summary>
        /// SV row labels, parallel to sv_kind by model and position; the label text is only
        /// displayed and is never used for lookup.
        /// </summary>
        static string[][] sv_kind_disp = new string[][] {
            new string[]{ "SV3D", "SV3F", "SV41", "SV42", "SV5B" },//0
            new string[]{ "SV3D", "SV3F", "SV41", "SV42" },         //1
            new string[]{ "SV3D", "SV3F", "SV41", "SV42", "SV2", "SV7"  },//2
            new string[]{ "SV2", "SV4", "SV6", },//3
            new string[]{ "SV3D", "SV3F", "SV41", "SV42", "SV2", "SV5B" },//4
        };
        /// <summary>
        /// Per-model string array passed unchanged to both UvCommand.GetManualFixRun and
        /// UvCommand.SetManualFixRun; this class does not read its entries itself.
        /// </summary>
        internal static string[][] pmv_use = new string[][] {
            new string[]{ "1", "0", "0", "0", "0", "0", "0" },//0
            new string[]{ "1", "0", "0", "0", "0", "0", "0" },//1
            new string[]{ "1", "0", "0", "0", "0", "0", "0" },//2
            new string[]{ "0", "0", "0", "0", "0", "0", "0" },//3
            new string[]{ "1", "0", "0", "0", "0", "0", "0" },//4
        };

        // PMV処理----------------
        public List<List<RadioButton>> PMV_None = new List<List<RadioButton>>();//PMVnone
        /// <summary>
        /// The PMV radio lists mirror the SV ones: [unit][row] with rows from pmv_kind, and None,
        /// Min, Mid and Max at one position share a group.
        /// </summary>
        public List<List<RadioButton>> PMV_Min = new List<List<RadioButton>>();//PMVＭIN
        public List<List<RadioButton>> PMV_Mid = new List<List<RadioButton>>();//PMVＭID
        public List<List<RadioButton>> PMV_Max = new List<List<RadioButton>>();//PMVＭax
        /// <summary>
        /// PMV status codes: 0 none, 1 Min, 2 Mid, 3 Max, as set in Setting_Button_Click and mapped
        /// back to buttons in Status_Change.
        /// </summary>
        public List<List<byte>> PMV_Status = new List<List<byte>>(); // PMV装備状態
        int MIN = 30;
        int MID = 250;
        int MAX = 500;
        /// <summary>
        /// One PMV group box per unit; its header comes from Change0112.
        /// </summary>
        List<GroupBox> Group_PMV = new List<GroupBox>();
        // -----------------------

        TextBox Change0101 = new TextBox();
        TextBox Change0108 = new TextBox();
        TextBox Change0102 = new TextBox();

        /// <summary>
        /// Model name of each outdoor unit, read once in the constructor and reused whenever the
        /// main headers are rebuilt.
        /// </summary>
        List<string> ModelName = new List<string>();//デバイスの形式

        /// <summary>
        /// Outer group box per unit with header "n.caption：model"; for example unit index 0 with
        /// model name M gives "1." + caption + "：M".
        /// </summary>
        List<GroupBox> Group_Main = new List<GroupBox>();

        /// <summary>
        /// Limit-time input per unit; its text is parsed on apply and range-checked from 0 to 120.
        /// </summary>
        List<TextBox> LimitTimer_TextBox = new List<TextBox>();
        List<Label> LimitTimer_Label1 = new List<Label>();
        List<Label> LimitTimer_Label2 = new List<Label>();

        /// <summary>
        /// Limit time per unit, as last read from the device or parsed from the box;
        /// SettActuatorSetting sends it as ManualFixRunParam.Time.
        /// </summary>
        public List<int> LimitTimer_Status = new List<int>();

        /// <summary>
        /// Apply button per unit; it starts disabled and SettingButtonIsEnabledChange enables it
        /// only while some row's checked radio differs from the stored status.
        /// </summary>
        List<Button> SettingButton = new List<Button>();

        /// <summary>
        /// Ticks on the UI dispatcher; it is started at the end of the constructor and stopped in
        /// Window_Closed.
        /// </summary>
        DispatcherTimer timer = new DispatcherTimer();
        public Operation_PMV()
        {
            bool err_result;

            InitializeComponent();
            // Initial width for Japanese; TextChanged later sets the width per language (705 or
            // 780).
            if ( m_cmnInfo.Language == "ja" ) { this.Width = 720; }
            // Fixed for this window's lifetime; a later change of the selected system is not
            // picked up by this field.
            SelectID = m_cmnInfo._SystemConfigPage.SelectedId;

            //センサー周りバインディング
            Binding Us23_0103binding0101 = new Binding {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI23_0101",Array.Empty<object>()),
            };
            // Every bound caption box routes its TextChanged to the same TextChanged handler,
            // which rebuilds all captions at once, so it makes no difference which resource string
            // changed.
            Change0101.SetBinding(TextBox.TextProperty, Us23_0103binding0101);
            Change0101.TextChanged += new TextChangedEventHandler(TextChanged);
            Binding Us23_0103binding0108 = new Binding {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI23_0108",Array.Empty<object>()),
            };
            Change0108.SetBinding(TextBox.TextProperty, Us23_0103binding0108);
            Change0108.TextChanged += new TextChangedEventHandler(TextChanged);

            Binding Us23_0103binding0102 = new Binding {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI23_0102",Array.Empty<object>()),
            };
            Change0102.SetBinding(TextBox.TextProperty, Us23_0103binding0102);
            Change0102.TextChanged += new TextChangedEventHandler(TextChanged);

            Binding Us23_0103binding0111 = new Binding {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI23_0111",Array.Empty<object>()),
            };
            Change0111.SetBinding(TextBox.TextProperty, Us23_0103binding0111);
            Change0111.TextChanged += new TextChangedEventHandler(TextChanged);

            Binding Us23_0103binding0112 = new Binding {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI23_0112",Array.Empty<object>()),
            };
            Change0112.SetBinding(TextBox.TextProperty, Us23_0103binding0112);
            Change0112.TextChanged += new TextChangedEventHandler(TextChanged);
            // -------------------------------

            Binding Us23_0103binding0104 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI23_0104", Array.Empty<object>()),
                
            };
            Change0104.SetBinding(TextBox.TextProperty, Us23_0103binding0104);
            Change0104.TextChanged += new TextChangedEventHandler(TextChanged);


            Binding Us23_0103binding0105 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI23_0105", Array.Empty<object>()),

            };
            Change0105.SetBinding(TextBox.TextProperty, Us23_0103binding0105);
            Change0105.TextChanged += new TextChangedEventHandler(TextChanged);

            Binding Us23_0103binding0106 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI23_0106", Array.Empty<object>()),

            };
            Change0106.SetBinding(TextBox.TextProperty, Us23_0103binding0106);
            Change0106.TextChanged += new TextChangedEventHandler(TextChanged);
            Binding Us23_0103binding0107 = new Binding
            {
                Source = ResourceService.Current,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("Resources.UI23_0107", Array.Empty<object>()),

            };
            Change0107.SetBinding(TextBox.TextProperty, Us23_0103binding0107);
            Change0107.TextChanged += new TextChangedEventHandler(TextChanged);


            // One pass per outdoor unit; unit i is fetched with OutDoorData_get(i + 1), so the
            // data set is addressed 1–5 while the lists here use 0–4. Every per-unit list gets
            // exactly one entry per pass, which keeps their indices aligned with SettingButton.
            for (int i = 0; i < 5; i++)
            {
                Group_Main.Add(new GroupBox());
                Change0103.Add(new TextBox());
                ModelName.Add(m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).ModelName);
                Binding Us23_0103binding0103 = new Binding
                {
                    Source = ResourceService.Current,
                    Mode = BindingMode.OneWay,
                    Path = new PropertyPath("Resources.UI23_0103", Array.Empty<object>()),

                };
                Change0103[Change0103.Count - 1].SetBinding(TextBox.TextProperty, Us23_0103binding0103);

                // The header uses the caption box's current text; TextChanged rebuilds the same
                // format later, so both places must stay in step.
                Group_Main[Group_Main.Count - 1].Header = (i + 1).ToString() + "." + Change0103[Change0103.Count - 1].Text + "：" + ModelName[ModelName.Count - 1];
                Change0103[Change0103.Count - 1].TextChanged += new TextChangedEventHandler(TextChanged);


                StackPanel Stc0101 = new StackPanel { Orientation = Orientation.Vertical };
                List<StackPanel> Stc0102 = new List<StackPanel>();//SVの段
                List<Label> Label_Sv = new List<Label>();//SVのラベル（SV　01）
                SV_None.Add(new List<RadioButton>());
                SV_ON.Add(new List<RadioButton>());
                SV_OFF.Add(new List<RadioButton>());
                SV_Status.Add(new List<byte>());
                // The per-unit lists for this unit are created first, so [Count - 1] in the loops
                // below always refers to unit i.
                Group_SV.Add(new GroupBox { Header = Change0111.Text, Content = Stc0101 });              

                StackPanel Stc0201 = new StackPanel { Orientation = Orientation.Vertical };
                List<StackPanel> Stc0202 = new List<StackPanel>();//PMVの段
                List<Label> Label_Pmv = new List<Label>();//PMVのラベル（PMV　01）
                PMV_None.Add(new List<RadioButton>());
                PMV_Min.Add(new List<RadioButton>());
                PMV_Mid.Add(new List<RadioButton>());
                PMV_Max.Add(new List<RadioButton>());
                PMV_Status.Add(new List<byte>()); 
                Group_PMV.Add(new GroupBox { Header = Change0112.Text, Content = Stc0201 });



                // One SV row per key of the current model; every row starts with None checked and
                // status 0.
                for (int q = 0; q < sv_kind[(int)m_cmnInfo.Model].Count(); q++)
                {
                    Stc0102.Add(new StackPanel { Orientation = Orientation.Horizontal });
                    Label_Sv.Add(new Label { Width = 40, Margin = new Thickness(10, 0, 10, 0), Padding = new Thickness(0) });
                    Stc0102[Stc0102.Count - 1].Children.Add(Label_Sv[Label_Sv.Count - 1]);
                    // GroupName includes unit and row, e.g. "SV_Operation:2__1" for unit 2 row 1,
                    // so the three buttons of one row exclude each other and no row affects
                    // another.
                    SV_None[SV_None.Count - 1].Add(new RadioButton
                    {
                        Content = Change0104.Text,
                        VerticalContentAlignment = VerticalAlignment.Center,
                        Margin = new Thickness(0, 0, 10, 0),
                        GroupName = "SV_Operation:" + i + "__" + q,
                        IsChecked = true,
                    });
                    Stc0102[Stc0102.Count-1].Children.Add(SV_None[SV_None.Count-1][SV_None[SV_None.Count-1].Count-1]);

                    SV_ON[SV_ON.Count - 1].Add(new RadioButton
                    {
                        Content = "ON",
                        VerticalContentAlignment = VerticalAlignment.Center,
                        Margin = new Thickness(0, 0, 10, 0),
                        GroupName = "SV_Operation:" + i + "__" + q,
                        IsChecked = false,

                    });

                    Stc0102[Stc0102.Count - 1].Children.Add(SV_ON[SV_ON.Count - 1][SV_ON[SV_ON.Count - 1].Count - 1]);

                    SV_OFF[SV_OFF.Count - 1].Add(new RadioButton
                    {
                        Content = "OFF",
                        VerticalContentAlignment = VerticalAlignment.Center,
                        Margin = new Thickness(0, 0, 10, 0),
                        GroupName = "SV_Operation:" + i + "__" + q,
                        IsChecked = false,

                    });
                    Stc0102[Stc0102.Count - 1].Children.Add(SV_OFF[SV_OFF.Count - 1][SV_OFF[SV_OFF.Count - 1].Count - 1]);
                    Stc0101.Children.Add(Stc0102[Stc0102.Count - 1]);
                    // Status 0 matches the checked None button, so a fresh row is neither
                    // highlighted nor counted as a change.
                    SV_Status[SV_Status.Count - 1].Add(0);

                }
                
                // PMV rows follow the SV pattern, with a label from pmv_kind_disp and four choices
                // sharing one group name per row.
                for (int z = 0; z < pmv_kind[(int)m_cmnInfo.Model].Count(); z++)
                {
                    Stc0202.Add(new StackPanel { Orientation = Orientation.Horizontal });
                    Label_Pmv.Add(new Label { Content = pmv_kind_disp[(int)m_cmnInfo.Model][z],  Width = 40, Margin = new Thickness(10, 0, 10, 0), Padding = new Thickness(0) });
                    Stc0202[Stc0202.Count - 1].Children.Add(Label_Pmv[Label_Pmv.Count - 1]);
                    PMV_None[PMV_None.Count-1].Add(new RadioButton
                    {
                        Content = Change0104.Text,
                        VerticalContentAlignment = VerticalAlignment.Center,
                        Margin = new Thickness(0, 0, 10, 0),
                        GroupName = "PMV_Operation:" + i + "__" + z,
                        IsChecked = true,
                    });
                    Stc0202[Stc0202.Count - 1].Children.Add(PMV_None[PMV_None.Count - 1][PMV_None[PMV_None.Count - 1].Count - 1]);
                    PMV_Min[PMV_Min.Count-1].Add(new RadioButton
                    {
                        Content = Change0105.Text,
                        VerticalContentAlignment = VerticalAlignment.Center,
                        Margin = new Thickness(0, 0, 10, 0),
                        GroupName = "PMV_Operation:" + i + "__" + z,
                        IsChecked = false,
                    });
                    Stc0202[Stc0202.Count - 1].Children.Add(PMV_Min[PMV_Min.Count - 1][PMV_Min[PMV_Min.Count - 1].Count - 1]);

                    PMV_Mid[PMV_Mid.Count - 1].Add(new RadioButton
                    {
                        Content = Change0106.Text,
                        VerticalContentAlignment = VerticalAlignment.Center,
                        Margin = new Thickness(0, 0, 10, 0),
                        GroupName = "PMV_Operation:" + i + "__" + z,
                        IsChecked = false,
                    });
                    Stc0202[Stc0202.Count - 1].Children.Add(PMV_Mid[PMV_Mid.Count - 1][PMV_Mid[PMV_Mid.Count - 1].Count - 1]);

                    PMV_Max[PMV_Max.Count - 1].Add(new RadioButton
                    {
                        Content = Change0107.Text,
                        VerticalContentAlignment = VerticalAlignment.Center,
                        Margin = new Thickness(0, 0, 10, 0),
                        GroupName = "PMV_Operation:" + i + "__" + z,
                        IsChecked = false,
                    });
                    Stc0202[Stc0202.Count - 1].Children.Add(PMV_Max[PMV_Max.Count - 1][PMV_Max[PMV_Max.Count - 1].Count - 1]);

                    Stc0201.Children.Add(Stc0202[Stc0202.Count - 1]);
                    PMV_Status[PMV_Status.Count - 1].Add(0);

                    // Reset for each row so a key not matched by the switch leaves false.
                    err_result = false;
                    // The key selects which capability flag of the unit's type code is consulted;
                    // for example "Pmv2" reads ModelSeriesType.Info(TypeCode).PMV2.
                    switch (pmv_kind[(int)m_cmnInfo.Model][z])
                    {
                        case "Pmv1":
                            err_result = ModelSeriesType.Info(
                                m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).TypeCode
                                ).PMV1;
                            break;
                        case "Pmv2":
                            err_result = ModelSeriesType.Info(
                                m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).TypeCode
                                ).PMV2;
                            break;
                        case "Pmv3":
                            err_result = ModelSeriesType.Info(
                                m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).TypeCode
                                ).PMV3;
                            break;
                        case "Pmv4":
                            err_result = ModelSeriesType.Info(
                                m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).TypeCode
                                ).PMV4;
                            break;
                        case "Pmv5":
                            err_result = ModelSeriesType.Info(
                                m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).TypeCode
                                ).PMV5;
                            break;
                        case "Pmv6":
                            err_result = ModelSeriesType.Info(
                                m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).TypeCode
                                ).PMV6;
                            break;
                    }

                    // A row is locked only when the capability is false and the type code is
                    // defined; with an undefined type code every row stays usable. Locked rows end
                    // with no radio checked, which Status_Change and SettingButtonIsEnabledChange
                    // both use to leave them alone.
                    if (err_result != true &&
                        !m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).IsUndefinedTypeCode()
                        )
                    {
                        //M-NET型式がない、もしくは、答えが「なし」です
                        //この行機材で未装着です。操作ができません
                        Stc0202[z].IsEnabled = false; // 操作ができなくする
                        PMV_None[PMV_None.Count - 1][z].IsChecked = false;
                        PMV_Min[PMV_Min.Count - 1][z].IsChecked = false;
                        PMV_Mid[PMV_Mid.Count - 1][z].IsChecked = false;
                        PMV_Max[PMV_Max.Count - 1][z].IsChecked = false;

                        // 色をグレーに
                        PMV_None[PMV_None.Count - 1][z].Foreground = Brushes.Gray;
                        PMV_Min[PMV_Min.Count - 1][z].Foreground = Brushes.Gray;
                        PMV_Mid[PMV_Mid.Count - 1][z].Foreground = Brushes.Gray;
                        PMV_Max[PMV_Max.Count - 1][z].Foreground = Brushes.Gray;

                    }
                }

                // SV and PMV groups sit side by side inside the unit's main group box; the apply
                // button and limit-time box go in a column to its right.
                StackPanel Stc0301 = new StackPanel { Orientation = Orientation.Horizontal };

                Stc0301.Children.Add(Group_SV[Group_SV.Count - 1]);
                Stc0301.Children.Add(Group_PMV[Group_PMV.Count - 1]);

                Group_Main[Group_Main.Count - 1].Content = Stc0301;

                StackPanel Stc0101_2 = new StackPanel { Orientation = Orientation.Vertical };

                // Disabled until some selection differs from the stored status.
                SettingButton.Add(new Button { Width = 60, Height = 30, Margin = new Thickness(10, 30, 10, 0), VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left, Content = Change0102.Text, IsEnabled = false });
                SettingButton[SettingButton.Count - 1].Click += new RoutedEventHandler(Setting_Button_Click);
                Stc0101_2.Children.Add(SettingButton[SettingButton.Count - 1]);

                StackPanel StckPNL0401 = new StackPanel { Orientation = Orientation.Horizontal, Height = 30, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 10, 20, 0) };

                // Seeded with 0 so the new text box and the status list stay index-aligned.
                LimitTimer_Status.Add(0);

                LimitTimer_Label1.Add(new Label { VerticalAlignment = VerticalAlignment.Center, Content = Change0101.Text });
                StckPNL0401.Children.Add(LimitTimer_Label1[LimitTimer_Label1.Count - 1]);
                // Shows the seeded 0 until Status_Change writes the stored limit time.
                LimitTimer_TextBox.Add(new TextBox { Text = LimitTimer_Status[LimitTimer_Status.Count - 1].ToString(), VerticalContentAlignment = VerticalAlignment.Center, Padding = new Thickness(5, 0, 5, 0), Width = 40 });
                StckPNL0401.Children.Add(LimitTimer_TextBox[LimitTimer_TextBox.Count - 1]);
                // IME is turned off for the box; digits are then filtered by
                // Timer_Textbox_PreviewTextInput and space by Timer_Textbox_PreviewKeyDown.
                InputMethod.SetIsInputMethodEnabled(LimitTimer_TextBox[LimitTimer_TextBox.Count - 1], false);
                LimitTimer_TextBox[LimitTimer_TextBox.Count - 1].PreviewKeyDown += new KeyEventHandler(Timer_Textbox_PreviewKeyDown);
                LimitTimer_TextBox[LimitTimer_TextBox.Count - 1].PreviewTextInput += new TextCompositionEventHandler(Timer_Textbox_PreviewTextInput);
                LimitTimer_Label2.Add(new Label { VerticalAlignment = VerticalAlignment.Center, Content = Change0108.Text });
                StckPNL0401.Children.Add(LimitTimer_Label2[LimitTimer_Label2.Count - 1]);
                Stc0101_2.Children.Add(StckPNL0401);

                StackPanel Stc0401 = new StackPanel { Orientation = Orientation.Horizontal };
                Stc0401.Children.Add(Group_Main[Group_Main.Count - 1]);
                Stc0401.Children.Add(Stc0101_2);
                
                // Each unit contributes one horizontal row to Main_stack.
                Main_stack.Children.Add(Stc0401);


                // SV labels are filled after the row controls exist, and each row's capability is
                // checked the same way as for PMV rows, indexing Stc0102 and the radio lists by
                // row l.
                for (int l = 0; l < sv_kind[(int)m_cmnInfo.Model].Count(); l++)
                {
                    Label_Sv[l].Content = sv_kind_disp[(int)m_cmnInfo.Model][l];

                    err_result = false;
                    // The "Sv6" key reads SV6 here, while the device parameter used in
                    // GetActuatorSetting and SettActuatorSetting is SV61.
                    switch (sv_kind[(int)m_cmnInfo.Model][l])
                    {
                        case "Sv3D":
                            err_result = ModelSeriesType.Info(
                                m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).TypeCode
                                ).SV3D;
                            break;
                        case "Sv3F":
                            err_result = ModelSeriesType.Info(
                                m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).TypeCode
                                ).SV3F;
                            break;
                        case "Sv41":
                            err_result = ModelSeriesType.Info(
                                m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).TypeCode
                                ).SV41;
                            break;
                        case "Sv42":
                            err_result = ModelSeriesType.Info(
                                m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).TypeCode
                                ).SV42;
                            break;
                        case "Sv5B":
                            err_result = ModelSeriesType.Info(
                                m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).TypeCode
                                ).SV5B;
                            break;
                        case "Sv2":
                            err_result = ModelSeriesType.Info(
                                m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).TypeCode
                                ).SV2;
                            break;
                        case "Sv6":
                            err_result = ModelSeriesType.Info(
                                m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).TypeCode
                                ).SV6;
                            break;
                        case "Sv7":
                            err_result = ModelSeriesType.Info(
                                m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).TypeCode
                                ).SV7;
                            break;
                    }
                    if (err_result != true &&
                        !m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).IsUndefinedTypeCode()
                        )
                    {
                        //M-NET型式がない、もしくは、答えが「なし」です
                        //この行機材で未装着です。操作ができません
                        Stc0102[l].IsEnabled = false; // 操作ができなくする
                        SV_None[SV_None.Count - 1][l].IsChecked = false;
                        SV_ON[SV_ON.Count - 1][l].IsChecked = false;
                        SV_OFF[SV_OFF.Count - 1][l].IsChecked = false;

                        // 色をグレーに
                        SV_None[SV_None.Count - 1][l].Foreground = Brushes.Gray;
                        SV_ON[SV_ON.Count - 1][l].Foreground = Brushes.Gray;
                        SV_OFF[SV_OFF.Count - 1][l].Foreground = Brushes.Gray;

                    }


                }

                // An invalid unit has its whole row panel disabled and every radio unchecked and
                // grey; Window_Loaded and Button_Click also skip it when reading, so its statuses
                // stay 0.
                if (m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(i + 1).IsValid != true)
                {
                    Stc0401.IsEnabled = false; // 操作ができなくする


                    Group_Main[Group_Main.Count - 1].Foreground = Brushes.Gray;
                    Group_SV[Group_SV.Count - 1].Foreground = Brushes.Gray;
                    Group_PMV[Group_PMV.Count - 1].Foreground = Brushes.Gray;

                    // The loop bound checks every parallel list, so it stops at the shortest one.
                    for (int j = 0; 
                        j < SV_None[SV_None.Count - 1].Count && 
                        j < SV_ON[SV_ON.Count - 1].Count && 
                        j < SV_OFF[SV_OFF.Count - 1].Count; j++)
                    {
                        SV_None[SV_None.Count - 1][j].IsChecked = false;
                        SV_ON[SV_ON.Count - 1][j].IsChecked = false;
                        SV_OFF[SV_OFF.Count - 1][j].IsChecked = false;

                        // 色をグレーに
                        SV_None[SV_None.Count - 1][j].Foreground = Brushes.Gray;
                        SV_ON[SV_ON.Count - 1][j].Foreground = Brushes.Gray;
                        SV_OFF[SV_OFF.Count - 1][j].Foreground = Brushes.Gray;
                    }

                    for (int z = 0; 
                        z < PMV_None[PMV_None.Count - 1].Count && 
                        z < PMV_Min[PMV_Min.Count - 1].Count &&
                        z < PMV_Mid[PMV_Mid.Count - 1].Count &&
                        z < PMV_Max[PMV_Max.Count - 1].Count; z++)
                    {
                        PMV_None[PMV_None.Count - 1][z].IsChecked = false;
                        PMV_Min[PMV_Min.Count - 1][z].IsChecked = false;
                        PMV_Mid[PMV_Mid.Count - 1][z].IsChecked = false;
                        PMV_Max[PMV_Max.Count - 1][z].IsChecked = false;

                        // 色をグレーに
                        PMV_None[PMV_None.Count - 1][z].Foreground = Brushes.Gray;
                        PMV_Min[PMV_Min.Count - 1][z].Foreground = Brushes.Gray;
                        PMV_Mid[PMV_Mid.Count - 1][z].Foreground = Brushes.Gray;
                        PMV_Max[PMV_Max.Count - 1][z].Foreground = Brushes.Gray;
                    }
                }


                // RadioButtonのイベント
                for (int k = 0; 
                    k < SV_None[SV_None.Count - 1].Count &&
                    k < SV_ON[SV_ON.Count - 1].Count &&
                    k < SV_OFF[SV_OFF.Count - 1].Count; k++)
                {
                    // Checked handlers are attached last, so the initial IsChecked values and the
                    // lockouts above raise no handling; later changes made by Status_Change do
                    // reach these handlers.
                    SV_None[SV_None.Count - 1][k].Checked += new RoutedEventHandler(SV_RadioButton_Change);
                    SV_ON[SV_ON.Count - 1][k].Checked += new RoutedEventHandler(SV_RadioButton_Change);
                    SV_OFF[SV_OFF.Count - 1][k].Checked += new RoutedEventHandler(SV_RadioButton_Change);
                }
                for (int m = 0;
                    m < PMV_None[PMV_None.Count - 1].Count &&
                    m < PMV_Min[PMV_Min.Count - 1].Count &&
                    m < PMV_Mid[PMV_Mid.Count - 1].Count &&
                    m < PMV_Max[PMV_Max.Count - 1].Count; m++)
                {
                    PMV_None[PMV_None.Count - 1][m].Checked += new RoutedEventHandler(PMV_RadioButton_Change);
                    PMV_Min[PMV_Min.Count - 1][m].Checked += new RoutedEventHandler(PMV_RadioButton_Change);
                    PMV_Mid[PMV_Mid.Count - 1][m].Checked += new RoutedEventHandler(PMV_RadioButton_Change);
                    PMV_Max[PMV_Max.Count - 1][m].Checked += new RoutedEventHandler(PMV_RadioButton_Change);
                }

            }
            // All statuses are still 0 here, so this mainly writes "0" into the limit-time boxes;
            // real values arrive from GetActuatorSetting after Window_Loaded.
            Status_Change();
            // Refreshes the shared indoor/outdoor lists every second while the window is open.
            timer.Tick += new EventHandler(one_sec_timer);
            timer.Interval = TimeSpan.FromMilliseconds(1000);
            timer.Start();
            
        }


        /// <summary>
        /// Each tick asks the shared indoor and outdoor lists, when present, to update their items;
        /// nothing in this window is read or changed.
        /// </summary>
        void one_sec_timer(object sender, EventArgs e){
            Console.WriteLine("one_sec_timer");
            if ( m_cmnInfo._SystemDataList_InDoor != null ){
                m_cmnInfo._SystemDataList_InDoor.UpdateIndoorItems();
            }
            if ( m_cmnInfo._SystemDataList_OutDoor != null ){
                m_cmnInfo._SystemDataList_OutDoor.UpdateOutdoorItems();
            }
        }


        /// <summary>
        /// Handles Checked for any SV radio. It searches every [unit][row] for the sender, then
        /// highlights the chosen button sky blue only when the choice differs from SV_Status,
        /// clearing all three backgrounds when it matches. Example: with SV_Status 1, checking OFF
        /// turns OFF sky blue, and checking ON again clears it. Each branch then re-evaluates that
        /// unit's apply button.
        /// </summary>
        private void SV_RadioButton_Change(object sender, RoutedEventArgs e)
        {
            SolidColorBrush BackgroundChange = Brushes.SkyBlue;
            // The search does not stop after a match, so every position is visited on each event;
            // only the matching one acts.
            for (int i = 0; 
                i < SV_None.Count && 
                i < SV_ON.Count && 
                i < SV_OFF.Count && 
                i < SV_Status.Count; i++)
            {
                for (int j = 0; 
                    j < SV_None[i].Count &&
                    j < SV_ON[i].Count &&
                    j < SV_OFF[i].Count &&
                    j < SV_Status[i].Count; j++)
                {
                    if (sender == SV_ON[i][j])
                    {
                        if (SV_Status[i][j] == 1)
                        {
                            SV_None[i][j].Background = null;
                            SV_ON[i][j].Background = null;
                            SV_OFF[i][j].Background = null;
                            SettingButtonIsEnabledChange(SettingButton[i]);
                        }
                        else {
                            SV_None[i][j].Background = null;
                            SV_ON[i][j].Background = BackgroundChange;
                            SV_OFF[i][j].Background = null;
                            SettingButtonIsEnabledChange(SettingButton[i]);
                        }
                    }

                    else if (sender == SV_OFF[i][j])
                    {
                        if (SV_Status[i][j] == 2)
                        {
                            SV_None[i][j].Background = null;
                            SV_ON[i][j].Background = null;
                            SV_OFF[i][j].Background = null;
                            SettingButtonIsEnabledChange(SettingButton[i]);
                        }
                        else {
                            SV_None[i][j].Background = null;
                            SV_ON[i][j].Background = null;
                            SV_OFF[i][j].Background = BackgroundChange;
                            SettingButtonIsEnabledChange(SettingButton[i]);
                        }
                    }

                    else if (sender == SV_None[i][j])
                    {
                        if (SV_Status[i][j] == 0)
                        {
                            SV_None[i][j].Background = null;
                            SV_ON[i][j].Background = null;
                            SV_OFF[i][j].Background = null;
                            SettingButtonIsEnabledChange(SettingButton[i]);
                        }
                        else {
                            SV_None[i][j].Background = BackgroundChange;
                            SV_ON[i][j].Background = null;
                            SV_OFF[i][j].Background = null;
                            SettingButtonIsEnabledChange(SettingButton[i]);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// PMV counterpart: Min, Mid and Max correspond to status 1, 2 and 3 and None to 0; the
        /// chosen button is highlighted only when it differs from PMV_Status[unit][row].
        /// </summary>
        private void PMV_RadioButton_Change(object sender, RoutedEventArgs e)
        {
            SolidColorBrush BackgroundChange = Brushes.SkyBlue;
            for (int i = 0; 
                i < PMV_None.Count && 
                i < PMV_Min.Count && 
                i < PMV_Mid.Count && 
                i < PMV_Max.Count &&
                i < PMV_Status.Count; i++)
            {
                for (int j = 0; 
                    j < PMV_None[i].Count && 
                    j < PMV_Min[i].Count &&
                    j < PMV_Mid[i].Count &&
                    j < PMV_Max[i].Count &&
                    j < PMV_Status[i].Count; j++)
                {
                    if (sender == PMV_Min[i][j])
                    {
                        if (PMV_Status[i][j] == 1)
                        {
                            PMV_None[i][j].Background = null;
                            PMV_Min[i][j].Background = null;
                            PMV_Mid[i][j].Background = null;
                            PMV_Max[i][j].Background = null;
                            SettingButtonIsEnabledChange(SettingButton[i]);
                        }
                        else {
                            PMV_None[i][j].Background = null;
                            PMV_Min[i][j].Background = BackgroundChange;
                            PMV_Mid[i][j].Background = null;
                            PMV_Max[i][j].Background = null;
                            SettingButtonIsEnabledChange(SettingButton[i]);
                        }
                    }

                    else if (sender == PMV_Mid[i][j])
                    {
                        if (PMV_Status[i][j] == 2)
                        {
                            PMV_None[i][j].Background = null;
                            PMV_Min[i][j].Background = null;
                            PMV_Mid[i][j].Background = null;
                            PMV_Max[i][j].Background = null;
                            SettingButtonIsEnabledChange(SettingButton[i]);
                        }
                        else {
                            PMV_None[i][j].Background = null;
                            PMV_Min[i][j].Background = null;
                            PMV_Mid[i][j].Background = BackgroundChange;
                            PMV_Max[i][j].Background = null;
                            SettingButtonIsEnabledChange(SettingButton[i]);
                        }
                    }

                    else if (sender == PMV_Max[i][j])
                    {
                        if (PMV_Status[i][j] == 3)
                        {
                            PMV_None[i][j].Background = null;
                            PMV_Min[i][j].Background = null;
                            PMV_Mid[i][j].Background = null;
                            PMV_Max[i][j].Background = null;
                            SettingButtonIsEnabledChange(SettingButton[i]);
                        }
                        else {
                            PMV_None[i][j].Background = null;
                            PMV_Min[i][j].Background = null;
                            PMV_Mid[i][j].Background = null;
                            PMV_Max[i][j].Background = BackgroundChange;
                            SettingButtonIsEnabledChange(SettingButton[i]);
                        }
                    }

                    else if (sender == PMV_None[i][j])
                    {
                        if (PMV_Status[i][j] == 0)
                        {
                            PMV_None[i][j].Background = null;
                            PMV_Min[i][j].Background = null;
                            PMV_Mid[i][j].Background = null;
                            PMV_Max[i][j].Background = null;
                            SettingButtonIsEnabledChange(SettingButton[i]);
                        }
                        else {
                            PMV_None[i][j].Background = BackgroundChange;
                            PMV_Min[i][j].Background = null;
                            PMV_Mid[i][j].Background = null;
                            PMV_Max[i][j].Background = null;
                            SettingButtonIsEnabledChange(SettingButton[i]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes a unit's apply button and recomputes whether it should be enabled: it starts
        /// disabled and becomes enabled as soon as any SV or PMV row of that unit has a checked
        /// button that disagrees with the stored status.
        /// </summary>
        private void SettingButtonIsEnabledChange(object sender)
        {
            for (int i = 0; i < SettingButton.Count; i++)
            {
                if (sender == SettingButton[i])
                {
                    SettingButton[i].IsEnabled = false;

                    for (int j = 0; 
                        j < SV_None[i].Count && 
                        j < SV_ON[i].Count && 
                        j < SV_OFF[i].Count; j++)
                    {
                        // && binds tighter than ||, so each pair reads "status is X and the X
                        // button is checked"; such a row, or one whose status code is above 2, is
                        // skipped as unchanged.
                        if (
                            SV_Status[i][j] == 0 &&
                            SV_None[i][j].IsChecked == true ||

                            SV_Status[i][j] == 1 &&
                            SV_ON[i][j].IsChecked == true ||
                        
                            SV_Status[i][j] == 2 &&
                            SV_OFF[i][j].IsChecked == true ||

                            SV_Status[i][j] > 2
                            ) continue;

                        else if (
                            SV_None[i][j].IsChecked == true ||

                            SV_ON[i][j].IsChecked == true ||

                            SV_OFF[i][j].IsChecked == true
                            )
                        {
                            // Reached only when some button is checked but it is not the one
                            // matching status; rows with nothing checked never enable the button.
                            // break leaves only the SV loop, and the PMV loop below can only
                            // enable the button, never disable it again.
                            SettingButton[i].IsEnabled = true;
                            break;
                        }
                    }
                    // Same test over the PMV rows with codes 0–3; a status above 3 counts as
                    // unchanged.
                    for (int y= 0;
                        y < PMV_None[i].Count &&
                        y < PMV_Min[i].Count &&
                        y < PMV_Mid[i].Count && 
                        y < PMV_Max[i].Count; y++)
                    {
                        if (
                            PMV_Status[i][y] == 0 &&
                            PMV_None[i][y].IsChecked == true ||

                            PMV_Status[i][y] == 1 &&
                            PMV_Min[i][y].IsChecked == true ||

                            PMV_Status[i][y] == 2 &&
                            PMV_Mid[i][y].IsChecked == true ||

                            PMV_Status[i][y] == 3 &&
                            PMV_Max[i][y].IsChecked == true ||

                            PMV_Status[i][y] > 3
                            ) continue;

                        else if (
                             PMV_None[i][y].IsChecked == true ||

                             PMV_Min[i][y].IsChecked == true ||

                             PMV_Mid[i][y].IsChecked == true ||

                             PMV_Max[i][y].IsChecked == true
                            )
                        {
                            SettingButton[i].IsEnabled = true;
                            break;
                        }
                    }
                }

            }

        }


        /// <summary>
        /// Applies one unit: finds which apply button was clicked, parses its limit-time box, and,
        /// when the value is an integer from 0 to 120, copies the checked radios into the status
        /// lists and sends them. Otherwise it shows the localized UI23_0109 message and sends
        /// nothing.
        /// </summary>
        private void Setting_Button_Click(Object sender, RoutedEventArgs e)
        {
            // "-1" remains when the sender matches no button, so the range test below fails.
            string input_data = "-1";
            int Convert = -1;
            for (int i = 0; i < SettingButton.Count; i++)
            {
                if (sender == SettingButton[i])
                {
                    input_data = LimitTimer_TextBox[i].Text;
                    int parsed;
                    // LimitTimer_Status takes the parsed value whenever the text parses, before
                    // the 0–120 test; that test only decides whether anything is sent.
                    if (int.TryParse(input_data, out parsed))
                    {
                        LimitTimer_Status[i] = parsed;
                    }
                }
            }

            // Example: "90" gives Convert 90 and proceeds; "121" or empty text shows the message
            // instead.
            if (int.TryParse(input_data, out Convert) && 0 <= Convert && Convert <= 120)
            {

                // The loop bound spans every per-unit list; only the index whose button is the
                // sender does any work.
                for (int i = 0;
                    i < SV_None.Count &&
                    i < SV_ON.Count &&
                    i < SV_OFF.Count &&
                    i < SV_Status.Count &&
                    i < PMV_None.Count &&
                    i < PMV_Min.Count &&
                    i < PMV_Mid.Count &&
                    i < PMV_Max.Count &&
                    i < PMV_Status.Count &&
                    i < SettingButton.Count; i++) if (sender == SettingButton[i])
                    {
                        for (int j = 0; j < SV_None[i].Count && j < SV_ON[i].Count && j < SV_OFF[i].Count && j < SV_Status[i].Count; j++)
                        {
                            // Highlights are cleared because after this apply the checked buttons
                            // become the stored status.
                            SV_None[i][j].Background = null;
                            SV_ON[i][j].Background = null;
                            SV_OFF[i][j].Background = null;
                            // Status is rebuilt from the checks: ON gives 1, OFF gives 2,
                            // otherwise 0, so a locked row with nothing checked is stored as 0.
                            SV_Status[i][j] = 0;
                            if (SV_ON[i][j].IsChecked == true)
                            {
                                SV_Status[i][j] = 1;
                            }

                            else if (SV_OFF[i][j].IsChecked == true)
                            {
                                SV_Status[i][j] = 2;
                            }
                        }

                        for (int k = 0;
                            k < PMV_None[i].Count &&
                            k < PMV_Min[i].Count &&
                            k < PMV_Mid[i].Count &&
                            k < PMV_Max[i].Count &&
                            k < PMV_Status[i].Count; k++)
                        {
                                PMV_None[i][k].Background = null;
                                PMV_Min[i][k].Background = null;
                                PMV_Mid[i][k].Background = null;
                                PMV_Max[i][k].Background = null;

                                // PMV: Min gives 1, Mid 2, Max 3, anything else 0.
                                PMV_Status[i][k] = 0;

                                if (PMV_Min[i][k].IsChecked == true)
                                {
                                    PMV_Status[i][k] = 1;
                                }

                                else if (PMV_Mid[i][k].IsChecked == true)
                                {
                                    PMV_Status[i][k] = 2;
                                }

                                else if (PMV_Max[i][k].IsChecked == true)
                                {
                                    PMV_Status[i][k] = 3;
                                }
                        }

                        // Disabled because checks and status now agree; the read-back after
                        // sending may still move the radios.
                        SettingButton[i].IsEnabled = false;

                        // SettActuatorSetting is async void and is not awaited, so this handler
                        // returns before the send finishes.
                        SettActuatorSetting(i);
                    }
            }
            else
            {
                Binding Us23_0103binding0109 = new Binding
                {
                    Source = ResourceService.Current,
                    Mode = BindingMode.OneWay,
                    Path = new PropertyPath("Resources.UI23_0109", Array.Empty<object>()),

                };
                // The message box shows the text Change0109 holds after being bound to UI23_0109.
                Change0109.SetBinding(TextBox.TextProperty, Us23_0103binding0109);

                MessageBox.Show(Change0109.Text);
            }
        }


        /// <summary>
        /// Pushes stored state back into the UI: for each [unit][row] with some radio checked, it
        /// checks the button matching SV_Status or PMV_Status, then writes every unit's
        /// LimitTimer_Status into its box. Rows with no radio checked are left untouched. When a
        /// button newly becomes checked, its Checked handler runs with status already equal,
        /// clearing highlights and rechecking the apply button.
        /// </summary>
        private void Status_Change()
        {

            for (int i = 0; i < SV_Status.Count; i++)
            {
                for (int j = 0; j < SV_Status[i].Count; j++)
                {
                    if (SV_None[i][j].IsChecked == true || SV_ON[i][j].IsChecked == true || SV_OFF[i][j].IsChecked == true)
                    {

                        if (SV_Status[i][j] == 1)
                        {
                            SV_ON[i][j].IsChecked = true;
                        }

                        else if (SV_Status[i][j] == 2)
                        {
                            SV_OFF[i][j].IsChecked = true;
                        }

                        else
                        {
                            // Any code other than 1 or 2, including 0, shows as None.
                            SV_None[i][j].IsChecked = true;
                        }
                    }

                }
            }


            for (int i = 0; i < PMV_Status.Count; i++)
            {
                for (int j = 0; j < PMV_Status[i].Count; j++)
                {
                    if (PMV_None[i][j].IsChecked == true || PMV_Min[i][j].IsChecked == true || PMV_Mid[i][j].IsChecked == true || PMV_Max[i][j].IsChecked == true)
                    {

                        if (PMV_Status[i][j] == 1)
                        {
                            PMV_Min[i][j].IsChecked = true;
                        }

                        else if (PMV_Status[i][j] == 2)
                        {
                            PMV_Mid[i][j].IsChecked = true;
                        }

                        else if (PMV_Status[i][j] == 3)
                        {
                            PMV_Max[i][j].IsChecked = true;
                        }

                        else
                        {
                            // Any code other than 1, 2 or 3 shows as None.
                            PMV_None[i][j].IsChecked = true;
                        }
                    }
                }
            }




            // Rewrites every unit's box, not only the one just read, so text not yet applied in
            // any box is replaced by its stored value.
            for (int i = 0; i < LimitTimer_Status.Count; i++)
            {
                LimitTimer_TextBox[i].Text = LimitTimer_Status[i].ToString();
            }
        }



        /// <summary>
        /// Shared handler for every bound caption box: it rebuilds all captions of the built
        /// controls from the current resource texts, so one language change relabels the whole
        /// window whichever string fired. It also sets the width per language and asks the shared
        /// indoor/outdoor lists to refresh.
        /// </summary>
        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            for (int i = 0; i < Group_Main.Count; i++)
            {
                Group_Main[i].Header = (i + 1).ToString() + "." + Change0103[i].Text + "：" + ModelName[i];
            }

            for (int SVGroup = 0; SVGroup < Group_SV.Count; SVGroup++)
            {
                Group_SV[SVGroup].Header = Change0111.Text;
            }
            for (int PMVGroup = 0; PMVGroup < Group_PMV.Count; PMVGroup++)
            {
                Group_PMV[PMVGroup].Header = Change0112.Text;
            }

            for (int i = 0; i < SV_None.Count; i++)
            {
                for (int j = 0; j < SV_None[i].Count; j++)
                {
                    SV_None[i][j].Content = Change0104.Text;
                }
            }
            for (int i = 0; i < PMV_None.Count; i++)
            {
                for (int j = 0; j < PMV_None[i].Count; j++)
                {
                    PMV_None[i][j].Content = Change0104.Text;
                }
            }
            for (int i = 0; i < PMV_Min.Count; i++)
            {
                for (int j = 0; j < PMV_Min[i].Count; j++)
                {
                    PMV_Min[i][j].Content = Change0105.Text;
                }
            }
            for (int i = 0; i < PMV_Mid.Count; i++)
            {
                for (int j = 0; j < PMV_Mid[i].Count; j++)
                {
                    PMV_Mid[i][j].Content = Change0106.Text;
                }
            }
            for (int i = 0; i < PMV_Max.Count; i++)
            {
                for (int j = 0; j < PMV_Max[i].Count; j++)
                {
                    PMV_Max[i][j].Content = Change0107.Text;
                }
            }
            for (int i = 0; i < SettingButton.Count; i++)
            {
                SettingButton[i].Content = Change0102.Text;
            }

            for (int i = 0; i < LimitTimer_Label1.Count; i++)
            {
                LimitTimer_Label1[i].Content = Change0101.Text;
            }
            for (int i = 0; i < LimitTimer_Label2.Count; i++)
            {
                LimitTimer_Label2[i].Content = Change0108.Text;
            }
            // 705 for Japanese, 780 otherwise; this replaces the 720 set in the constructor once
            // any caption changes.
            if ( m_cmnInfo.Language == "ja" ) { this.Width = 705; }
            else { this.Width = 780; }

            if ( m_cmnInfo._SystemDataList_InDoor != null ){
                m_cmnInfo._SystemDataList_InDoor.UpdateIndoorItems();
            }
            if ( m_cmnInfo._SystemDataList_OutDoor != null ){
                m_cmnInfo._SystemDataList_OutDoor.UpdateOutdoorItems();
            }
        }

        /// <summary>
        /// Space is rejected at key level, separately from the character filter in
        /// Timer_Textbox_PreviewTextInput.
        /// </summary>
        private void Timer_Textbox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Every text input is blocked by default and re-allowed only when it contains a digit.
        /// Example: "7" passes, "a" is blocked.
        /// </summary>
        private void Timer_Textbox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {

            TextBox txt = (TextBox)sender;
            e.Handled = true;
            // IsMatch looks for a digit anywhere in e.Text, not for every character being a digit.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[0-9]");

            if (regex.IsMatch(e.Text))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// After the window loads, reads settings for each valid outdoor unit; each
        /// GetActuatorSetting call is async void, so the reads may overlap and each ends with its
        /// own Status_Change.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // This local re-read shadows the field; GetActuatorSetting still uses the field
            // captured in the constructor.
            int SelectID = m_cmnInfo._SystemConfigPage.SelectedId;
            for (int index = 0; index < 5; index++)
            {
                if (m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(index + 1).IsValid == true)
                {
                    GetActuatorSetting(index);


                }
            }
        }
        /// <summary>
        /// Reads one unit's manual run settings through AM_act_get_manual_fix_run.py and stores
        /// them: a Time of 0 resets every SV and PMV status of the unit to 0, otherwise each row's
        /// status is copied from the matching ManualFixRunParam field. Then Status_Change updates
        /// the radios and boxes of all units. On a null result nothing is stored, but Status_Change
        /// still runs.
        /// </summary>
        private async void GetActuatorSetting(int index)
        {
            List<ushort> addr_list = new List<ushort>();
            ulong? max_column = null;
            ushort addr = 0;

            // A null address falls back to 0.
            if (m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(index + 1).Addr != null)
            {
                addr = (ushort)m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(index + 1).Addr;
            }
            addr_list.Add(addr);

            // Only one address is sent, so only the first result entry is read below. The await
            // resumes on the UI thread that started the call, so the status lists and controls are
            // touched only there.
            List<UvCommand.ManualFixRunParam> result = await UvCommand.GetManualFixRun("AM_act_get_manual_fix_run.py", addr_list, pmv_use[(int)m_cmnInfo.Model], max_column);
            if (result == null)
            {
                System.Console.WriteLine("Remote MODE Set error(result null)");
            }
            else
            {
                // Example: Time 0 sets every row to none and the limit time to 0, whatever the PMV
                // or SV fields hold.
                if (result[0].Time == 0)
                {
                    // The loops use the model's key counts, matching the row counts built in the
                    // constructor.
                    for (int j = 0; j < pmv_kind[(int)m_cmnInfo.Model].Count(); j++)
                    {
                        PMV_Status[index][j] = 0;
                    }

                    for (int j = 0; j < sv_kind[(int)m_cmnInfo.Model].Count(); j++)
                    {
                        SV_Status[index][j] = 0;
                    }

                    LimitTimer_Status[index] = (byte)result[0].Time;

                }

                else if (result[0].Time != 0)
                {

                    for (int j = 0; j < pmv_kind[(int)m_cmnInfo.Model].Count(); j++)
                    {
                        // Each key copies the like-named field's numeric value, narrowed to byte,
                        // which the radio handlers then compare against their status codes.
                        switch (pmv_kind[(int)m_cmnInfo.Model][j])
                        {
                            case "Pmv1":
                                PMV_Status[index][j] = (byte)result[0].PMV1;
                                break;
                            case "Pmv2":
                                PMV_Status[index][j] = (byte)result[0].PMV2;
                                break;
                            case "Pmv3":
                                PMV_Status[index][j] = (byte)result[0].PMV3;
                                break;
                            case "Pmv4":
                                PMV_Status[index][j] = (byte)result[0].PMV4;
                                break;
                            case "Pmv5":
                                PMV_Status[index][j] = (byte)result[0].PMV5;
                                break;
                            case "Pmv6":
                                PMV_Status[index][j] = (byte)result[0].PMV6;
                                break;
                        }
                    }
                    for (int j = 0; j < sv_kind[(int)m_cmnInfo.Model].Count(); j++)
                    {
                        switch (sv_kind[(int)m_cmnInfo.Model][j])
                        {
                            case "Sv3D":
                                SV_Status[index][j] = (byte)result[0].SV3D;
                                break;
                            case "Sv3F":
                                SV_Status[index][j] = (byte)result[0].SV3F;
                                break;
                            case "Sv41":
                                SV_Status[index][j] = (byte)result[0].SV41;
                                break;
                            case "Sv42":
                                SV_Status[index][j] = (byte)result[0].SV42;
                                break;
                            case "Sv5B":
                                SV_Status[index][j] = (byte)result[0].SV5B;
                                break;
                            case "Sv2":
                                SV_Status[index][j] = (byte)result[0].SV2;
                                break;
                            case "Sv6":
                                // "Sv6" rows read the SV61 field.
                                SV_Status[index][j] = (byte)result[0].SV61;
                                break;
                            case "Sv7":
                                SV_Status[index][j] = (byte)result[0].SV7;
                                break;

                        }

                    }
                    // Example: Time 90 stores 90, which Status_Change then writes into the unit's
                    // box.
                    LimitTimer_Status[index] = (byte)result[0].Time;
                }
            }

            // Runs after every completed read, including a null result, and refreshes all units,
            // not only this index.
            Status_Change();
        }

        /// <summary>
        /// Sends one unit's stored state: builds a ManualFixRunParam from LimitTimer_Status and
        /// from the SV and PMV status of every row of the current model, calls
        /// AM_act_set_manual_fix_run.py for the unit's address, logs a null or false result, then
        /// calls GetActuatorSetting so the UI shows what the device reports.
        /// </summary>
        private async void SettActuatorSetting(int index)
        {
            ushort addr = 0;

            if (m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(index + 1).Addr != null)
            {
                addr = (ushort)m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(index + 1).Addr;
            }

            List<ushort> addr_list = new List<ushort>();
            List<UvCommand.ManualFixRunParam> manual_fix = new List<UvCommand.ManualFixRunParam>();
            UvCommand.ManualFixRunParam param = new UvCommand.ManualFixRunParam();
            ulong? max_columns = null;

            addr_list.Add(addr);

            // Fields of param for keys the current model lacks are not assigned here.
            param.Time = LimitTimer_Status[index];

            for (int i = 0; i < pmv_kind[(int)m_cmnInfo.Model].Count(); i++)
            {
                switch (pmv_kind[(int)m_cmnInfo.Model][i])
                {
                    case "Pmv1":
                        // Status bytes are cast straight to the enum, so the PMV codes 0–3 used by
                        // the radios must agree with PmvParamType's numeric values.
                        param.PMV1 = (UvCommand.PmvParamType)PMV_Status[index][i];
                        break;
                    case "Pmv2":
                        param.PMV2 = (UvCommand.PmvParamType)PMV_Status[index][i];
                        break;
                    case "Pmv3":
                        param.PMV3 = (UvCommand.PmvParamType)PMV_Status[index][i];
                        break;
                    case "Pmv4":
                        param.PMV4 = (UvCommand.PmvParamType)PMV_Status[index][i];
                        break;
                    case "Pmv5":
                        param.PMV5 = (UvCommand.PmvParamType)PMV_Status[index][i];
                        break;
                    case "Pmv6":
                        param.PMV6 = (UvCommand.PmvParamType)PMV_Status[index][i];
                        break;
                }
            }
            for (int i = 0; i < sv_kind[(int)m_cmnInfo.Model].Count(); i++)
            {
                switch (sv_kind[(int)m_cmnInfo.Model][i])
                {
                    case "Sv3D":
                        // Likewise the SV codes 0–2 are cast straight to SvParamType.
                        param.SV3D = (UvCommand.SvParamType)SV_Status[index][i];
                        break;
                    case "Sv3F":
                        param.SV3F = (UvCommand.SvParamType)SV_Status[index][i];
                        break;
                    case "Sv41":
                        param.SV41 = (UvCommand.SvParamType)SV_Status[index][i];
                        break;
                    case "Sv42":
                        param.SV42 = (UvCommand.SvParamType)SV_Status[index][i];
                        break;
                    case "Sv5B":
                        param.SV5B = (UvCommand.SvParamType)SV_Status[index][i];
                        break;
                    case "Sv2":
                        param.SV2 = (UvCommand.SvParamType)SV_Status[index][i];
                        break;
                    case "Sv6":
                        param.SV61 = (UvCommand.SvParamType)SV_Status[index][i];
                        break;
                    case "Sv7":
                        param.SV7 = (UvCommand.SvParamType)SV_Status[index][i];
                        break;
                }

            }

            manual_fix.Add(param);
            // One address and one parameter entry are sent together, in the same order.
            List<bool> result = await UvCommand.SetManualFixRun("AM_act_set_manual_fix_run.py", addr_list, manual_fix, pmv_use[(int)m_cmnInfo.Model], max_columns);

            if (result == null)
            {
                System.Console.WriteLine("Remote MODE Set error(result null)");
            }
            else
            {
                // One bool per entry; each false is logged but does not stop the read-back below.
                foreach (bool ret in result)
                {
                    if (!ret)
                    {
                        System.Console.WriteLine("Remote MODE Set error(result false)");
                    }
                }
            }
            // The read-back runs whether or not the send succeeded, so the radios end on the
            // device's reported values; it is async void and not awaited.
            GetActuatorSetting(index);

        }

        /// <summary>
        /// Manual refresh: repeats the Window_Loaded read for every valid unit, and Status_Change
        /// then replaces any radio choices not yet applied.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            int SelectID = m_cmnInfo._SystemConfigPage.SelectedId;
            for (int index = 0; index < 5; index++)
            {
                if (m_cmnInfo._SystemConfigPage.UnitDataSet[SelectID].OutDoorData_get(index + 1).IsValid == true)
                {
                    GetActuatorSetting(index);


                }
            }
        }

        /// <summary>
        /// Stops the one-second refresh so it no longer fires after the window closes.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e){
            timer.Stop();
        }

    }

}
