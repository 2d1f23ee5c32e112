/*
 * Builds in code the controls of a system-configuration page: five outdoor-unit toggle buttons
 * made of nested grids, axis labels, and 128 indoor-unit toggle buttons laid out in rows. Text,
 * visibility, icons, tooltips and templates come from one-way bindings to per-unit info objects,
 * to ResourceService.Current and to OutUnitTotal, so the view updates when those objects change
 * and the controls are never set directly. DetailInfomationKindSetting fills the item-name lists
 * by reflection, and the two detail-update methods pair those names with the selected unit's
 * values and pass both to the shared view model. ControlInit2 enables only the buttons of units
 * that are valid in one data set.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using ServiceTool;
using DataFrames;
using CommLog;
using CommFrames;
using CreateData;
using Communication;
using System.Reflection;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfig.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_smms_mini : Page, ISystemConfigPage
    {
        /// <summary>
        /// Fills ViewKind_O and ViewKind_I with one display name for each all-uppercase public
        /// property of DataFrames.OutDoorUnitClass and DataFrames.InDoorUnitClass, in the order
        /// GetProperties returns them. Each name is what the class's getPropertyValue returns for
        /// that property name, cast to string, so a non-string result throws here. Both lists are
        /// cleared first, so a repeated call replaces the names rather than appending to them.
        /// </summary>
        public void DetailInfomationKindSetting()
        {
            // The assembly is found by file path through LoadFrom and then loaded into the current
            // domain by its assembly name. The types below are looked up in that loaded assembly.
            Assembly AssemblyDataFrames = AppDomain.CurrentDomain.Load(Assembly.LoadFrom("DataFrames.dll").GetName());

            Type outDoorUnitClassType = AssemblyDataFrames.GetType("DataFrames.OutDoorUnitClass");
            // Needs a public parameterless constructor; the instance exists only as the target for
            // getPropertyValue.
            object outDoorUnitClass = Activator.CreateInstance(outDoorUnitClassType);
            MethodInfo outMethod = outDoorUnitClassType.GetMethod("getPropertyValue");
            ViewKind_O.Clear();
            foreach (PropertyInfo p in outDoorUnitClassType.GetProperties())
            {
                // Keeps only properties whose name is unchanged by ToUpper: "CAPA" or "NO_1" pass,
                // "Capa" is skipped, and names with no letters also pass.
                if (p.Name == p.Name.ToUpper())
                {
                    string str = (string)outMethod.Invoke(outDoorUnitClass, new object[] { p.Name });
                    // In region "NA" the name "HP" is replaced by the text of
                    // m_cmnInfo.capacityWeightUnit. Every other name, and "HP" in any other
                    // region, is added unchanged.
                    if (str == "HP" && m_cmnInfo.Region == "NA")
                    {
                        ViewKind_O.Add(m_cmnInfo.capacityWeightUnit.ToString());
                    }
                    else
                    {
                        ViewKind_O.Add(str);
                    }
                }
            }

            // Same steps as the outdoor block above, applied to the indoor class and ViewKind_I,
            // including the "HP" substitution for region "NA".
            Type inDoorUnitClassType = AssemblyDataFrames.GetType("DataFrames.InDoorUnitClass");
            object inDoorUnitClass = Activator.CreateInstance(inDoorUnitClassType);
            MethodInfo inMethod = inDoorUnitClassType.GetMethod("getPropertyValue");
            ViewKind_I.Clear();
            foreach (PropertyInfo p in inDoorUnitClassType.GetProperties())
            {
                if (p.Name == p.Name.ToUpper())
                {
                    string str = (string)inMethod.Invoke(inDoorUnitClass, new object[] { p.Name });
                    if (str == "HP" && m_cmnInfo.Region == "NA")
                    {
                        ViewKind_I.Add(m_cmnInfo.capacityWeightUnit.ToString());
                    }
                    else
                    {
                        ViewKind_I.Add(str);
                    }
                }
            }
        }

        /// <summary>
        /// コントロールの初期化処理
        /// </summary>
        private void ControlInit()
        {
            // 室外機の画面一覧エリアを生成
            CreateOutUnitArea();

            // 室内機の画面マス目エリア生成
            CreateInUnitMegermentBar();

            // 室内機の画面一覧エリアを生成
            CreateInUnitArea();
        }

        /// <summary>
        /// 室外機の画面一覧エリアを作成
        /// </summary>
        private void CreateOutUnitArea()
        {
            // 室外機画面を生成
            for (int i = 0; i < 5; i++)
            {
                // Tag holds the zero-based index as text ("0" to "4"). Each pass appends to
                // OutUnits, OutUnitGrid and OutUnitTextBlock, so index i addresses this unit in
                // all three lists only if they start empty; nothing clears them here.
                OutUnits.Add(new ToggleButton() { Tag = i.ToString() });
                OutUnitGrid.Add(new Grid());
                OutUnitTextBlock.Add(new TextBlock());

                OutUnits[i].Width = 200;
                OutUnits[i].Height = 155;
                OutUnits[i].HorizontalAlignment = HorizontalAlignment.Center;
                OutUnits[i].VerticalAlignment = VerticalAlignment.Top;
                OutUnits[i].BorderThickness = new Thickness(1);
                // FindResource throws if no resource has the key "OutUnitTemplate", and a resource
                // of another type gives a null template.
                OutUnits[i].Template = this.FindResource("OutUnitTemplate") as ControlTemplate;

                // The content grid is 10 narrower and 15 lower than the button, which makes it 190
                // by 140.
                OutUnitGrid[i].Width = OutUnits[i].Width - 10;
                OutUnitGrid[i].Height = OutUnits[i].Height - 15;
                OutUnitGrid[i].VerticalAlignment = VerticalAlignment.Top;

                // テキスト要素
                List<Label> text_label = new List<Label>();
                List<TextBox> text_Textbox = new List<TextBox>();
                // Eight labels and six text boxes are made per unit. The shared counter cnt below
                // walks both lists, so the labels must cover the highest cnt used for a label (7)
                // and the text boxes the highest cnt used for a text box (5).
                for (int j = 0; j < 8; j++)
                {
                    text_label.Add(new Label());
                }
                for (int j = 0; j < 6; j++)
                {
                    text_Textbox.Add(new TextBox());
                    text_Textbox[j].Height = 20;
                    text_Textbox[j].HorizontalAlignment = HorizontalAlignment.Center;
                    text_Textbox[j].VerticalAlignment = VerticalAlignment.Top;
                    text_Textbox[j].HorizontalContentAlignment = HorizontalAlignment.Center;
                    text_Textbox[j].VerticalContentAlignment = VerticalAlignment.Center;
                    // A label and its text box share one grid cell instead of stacking, so the top
                    // margin of 22 places the text box below the label.
                    text_Textbox[j].Margin = new Thickness(0, 22, 0, 0);
                    text_Textbox[j].IsReadOnly = true;
                }

                // 画像要素
                List<Rectangle> image_Rectangle = new List<Rectangle>();
                for (int j = 0; j < 2; j++)
                {
                    image_Rectangle.Add(new Rectangle());
                    image_Rectangle[j].Fill = Brushes.White;
                    image_Rectangle[j].Width = 16;
                    image_Rectangle[j].Height = 16;
                    image_Rectangle[j].VerticalAlignment = VerticalAlignment.Center;
                    image_Rectangle[j].HorizontalAlignment = HorizontalAlignment.Right;
                    image_Rectangle[j].Margin = new Thickness(0, 0, 0, 0);
                }
                // Added here so that OutUnitNoticeIcon[i] and OutUnitCheckIcon[i] exist when they
                // are bound further down.
                OutUnitNoticeIcon.Add(new Image());
                OutUnitCheckIcon.Add(new Image());

                // 画面レイアウト
                int cnt = 0;
                List<Grid> Component_1 = new List<Grid>();
                List<Grid> Component_2 = new List<Grid>();
                List<Grid> Component_3 = new List<Grid>();
                List<Grid> Component_4 = new List<Grid>();
                List<Grid> Component_5 = new List<Grid>();
                Grid grid = new Grid();
                // A spacer 3 high, placed after the button in OutUnitStack.
                grid.Height = 3;

                OutUnitGrid[i].RowDefinitions.Add(new RowDefinition());
                OutUnitGrid[i].RowDefinitions.Add(new RowDefinition());
                OutUnitGrid[i].RowDefinitions.Add(new RowDefinition());
                // Star heights split the button content into top, middle and bottom rows in the
                // ratio 1 : 1.3 : 1. For a height of 140 the rows are about 42.4, 55.2 and 42.4.
                OutUnitGrid[i].RowDefinitions[0].Height = new GridLength(1, GridUnitType.Star);
                OutUnitGrid[i].RowDefinitions[1].Height = new GridLength(1.3, GridUnitType.Star);
                OutUnitGrid[i].RowDefinitions[2].Height = new GridLength(1, GridUnitType.Star);
                // グリッド生成
                for (int j = 0; j < 3; j++)
                {
                    // 大枠グリッド
                    Component_1.Add(new Grid());
                    // Component_1[j] becomes row j of the unit grid. Component_1[0] is created on
                    // the first pass, so later passes can index it.
                    Grid.SetRow(Component_1[j], j);
                    // The top row gets three equal columns, one added per pass so that
                    // ColumnDefinitions[j] exists when its width is set. Component_2[j] sits in
                    // column j and later holds No, StarPrio and DefGr.
                    Component_1[0].ColumnDefinitions.Add(new ColumnDefinition());
                    Component_1[0].ColumnDefinitions[j].Width = new GridLength(1, GridUnitType.Star);

                    // ラベルグリッド
                    Component_2.Add(new Grid());
                    Grid.SetColumn(Component_2[j], j);
                    Component_1[0].Children.Add(Component_2[j]);

                    // 大枠にグリッド追加
                    OutUnitGrid[i].Children.Add(Component_1[j]);
                }
                for (int j = 0; j < 2; j++)
                {
                    // 二番目のグリッド
                    Component_1[1].ColumnDefinitions.Add(new ColumnDefinition());
                    // 2 - j gives 2 and then 1, so the middle row is split 2 : 1. Its left part,
                    // Component_3[0], is split again into two equal rows for Component_4[0] and
                    // Component_4[1]; its right part, Component_3[1], holds the capacity field.
                    Component_1[1].ColumnDefinitions[j].Width = new GridLength(2 - j, GridUnitType.Star);
                    Component_3.Add(new Grid());
                    Grid.SetColumn(Component_3[j], j);
                    Component_3[0].RowDefinitions.Add(new RowDefinition());
                    Component_3[0].RowDefinitions[j].Height = new GridLength(1, GridUnitType.Star);

                    // 三番目のグリッド
                    Component_4.Add(new Grid());
                    Grid.SetRow(Component_4[j], j);
                    // The bottom row gets two equal columns: Component_5[0] for Comp1 and
                    // Component_5[1] for Comp2.
                    Component_1[2].ColumnDefinitions.Add(new ColumnDefinition());
                    Component_1[2].ColumnDefinitions[j].Width = new GridLength(1, GridUnitType.Star);
                    Component_5.Add(new Grid());
                    Grid.SetColumn(Component_5[j], j);

                    // 大きい枠にグリッドを代入
                    Component_1[1].Children.Add(Component_3[j]);
                    Component_3[0].Children.Add(Component_4[j]);
                    Component_1[2].Children.Add(Component_5[j]);
                }

                // 各ラベルとテキストの記述
                Binding binding1 = new Binding()
                {
                    Source = BindOutUnitButtonInfoList[i],
                    Path = new PropertyPath("Exist"),
                    Converter = new VisibilityConverter(),
                    Mode = BindingMode.OneWay
                };

                // binding1 above turns Exist into a Visibility and is reused on every label, text
                // box and icon of this unit. This one does the same with TwoComp and is used only
                // on the Comp2 label and text box.
                Binding binding2 = new Binding()
                {
                    Source = BindOutUnitButtonInfoList[i],
                    Path = new PropertyPath("TwoComp"),
                    Converter = new VisibilityConverter(),
                    Mode = BindingMode.OneWay
                };


                // No表示
                Binding no1 = new Binding()
                {
                    Source = ResourceService.Current,
                    Path = new PropertyPath("Resources.UI02_0316"),
                    Mode = BindingMode.OneWay
                };
                // Each field is a label whose text comes from the Resources of
                // ResourceService.Current under a key, paired with a read-only text box bound
                // one-way to a property of BindOutUnitButtonInfoList[i]. Both take their
                // visibility from binding1.
                text_label[cnt].SetBinding(ContentProperty, no1);
                text_label[cnt].HorizontalAlignment = HorizontalAlignment.Center;
                text_label[cnt].SetBinding(VisibilityProperty, binding1);
                Component_2[0].Children.Add(text_label[cnt]);

                Binding no2 = new Binding()
                {
                    Source = BindOutUnitButtonInfoList[i],
                    Path = new PropertyPath("No"),
                    Mode = BindingMode.OneWay
                };
                text_Textbox[cnt].SetBinding(VisibilityProperty, binding1);
                text_Textbox[cnt].SetBinding(TextBox.TextProperty, no2);
                text_Textbox[cnt].Width = 35;
                Component_2[0].Children.Add(text_Textbox[cnt]);
                // cnt indexes the label list and the text box list together, so each field's pair
                // shares an index: 0 No, 1 StarPrio, 2 DefGr, 3 Capa, 4 Comp1, 5 Comp2.
                cnt++;

                // StarPrio
                Binding priority1 = new Binding()
                {
                    Source = ResourceService.Current,
                    Path = new PropertyPath("Resources.UI02_0317"),
                    Mode = BindingMode.OneWay
                };
                text_label[cnt].SetBinding(ContentProperty, priority1);
                text_label[cnt].HorizontalAlignment = HorizontalAlignment.Center;
                text_label[cnt].SetBinding(VisibilityProperty, binding1);
                Component_2[1].Children.Add(text_label[cnt]);

                Binding priority2 = new Binding()
                {
                    Source = BindOutUnitButtonInfoList[i],
                    Path = new PropertyPath("StarPrio"),
                    Mode = BindingMode.OneWay
                };
                text_Textbox[cnt].SetBinding(VisibilityProperty, binding1);
                text_Textbox[cnt].SetBinding(TextBox.TextProperty, priority2);
                text_Textbox[cnt].Width = 35;
                Component_2[1].Children.Add(text_Textbox[cnt]);
                cnt++;

                // DefGr
                Binding defgr1 = new Binding()
                {
                    Source = ResourceService.Current,
                    Path = new PropertyPath("Resources.UI02_0318"),
                    Mode = BindingMode.OneWay
                };
                text_label[cnt].SetBinding(ContentProperty, defgr1);
                text_label[cnt].HorizontalAlignment = HorizontalAlignment.Center;
                text_label[cnt].SetBinding(VisibilityProperty, binding1);
                Component_2[2].Children.Add(text_label[cnt]);

                Binding defgr2 = new Binding()
                {
                    Source = BindOutUnitButtonInfoList[i],
                    Path = new PropertyPath("DefGr"),
                    Mode = BindingMode.OneWay
                };
                text_Textbox[cnt].SetBinding(VisibilityProperty, binding1);
                text_Textbox[cnt].SetBinding(TextBox.TextProperty, defgr2);
                text_Textbox[cnt].Width = 35;
                Component_2[2].Children.Add(text_Textbox[cnt]);
                cnt++;

                // 能力
                Binding hp11 = new Binding()
                {
                    Source = ResourceService.Current,
                    Path = new PropertyPath("Resources.UI02_0320"),
                    Mode = BindingMode.OneWay
                };
                text_label[cnt].SetBinding(ContentProperty, hp11);
                text_label[cnt].HorizontalAlignment = HorizontalAlignment.Center;
                text_label[cnt].SetBinding(VisibilityProperty, binding1);
                Component_3[1].Children.Add(text_label[cnt]);

                Binding hp12 = new Binding()
                {
                    Source = BindOutUnitButtonInfoList[i],
                    Path = new PropertyPath("Capa"),
                    Mode = BindingMode.OneWay
                };
                text_Textbox[cnt].SetBinding(VisibilityProperty, binding1);
                text_Textbox[cnt].SetBinding(TextBox.TextProperty, hp12);
                text_Textbox[cnt].Width = 35;
                Component_3[1].Children.Add(text_Textbox[cnt]);
                cnt++;

                // Comp1
                Binding comp1_1 = new Binding()
                {
                    Source = ResourceService.Current,
                    Path = new PropertyPath("Resources.UI02_0322"),
                    Mode = BindingMode.OneWay
                };
                text_label[cnt].SetBinding(ContentProperty, comp1_1);
                text_label[cnt].HorizontalAlignment = HorizontalAlignment.Center;
                text_label[cnt].SetBinding(VisibilityProperty, binding1);
                Component_5[0].Children.Add(text_label[cnt]);

                Binding comp1_2 = new Binding()
                {
                    Source = BindOutUnitButtonInfoList[i],
                    Path = new PropertyPath("Comp1"),
                    Mode = BindingMode.OneWay
                };
                text_Textbox[cnt].SetBinding(VisibilityProperty, binding1);
                text_Textbox[cnt].SetBinding(TextBox.TextProperty, comp1_2);
                text_Textbox[cnt].Width = 40;
                Component_5[0].Children.Add(text_Textbox[cnt]);
                cnt++;

                Binding comp2_1 = new Binding()
                {
                    Source = ResourceService.Current,
                    Path = new PropertyPath("Resources.UI02_0323"),
                    Mode = BindingMode.OneWay
                };
                text_label[cnt].SetBinding(ContentProperty, comp2_1);
                text_label[cnt].HorizontalAlignment = HorizontalAlignment.Center;
                text_label[cnt].SetBinding(VisibilityProperty, binding1);
                // A dependency property holds a single binding, so this SetBinding replaces the
                // binding1 set just above. The Comp2 label's visibility follows TwoComp alone.
                text_label[cnt].SetBinding(VisibilityProperty, binding2);
                Component_5[1].Children.Add(text_label[cnt]);

                Binding comp2_2 = new Binding()
                {
                    Source = BindOutUnitButtonInfoList[i],
                    Path = new PropertyPath("Comp2"),
                    Mode = BindingMode.OneWay
                };
                text_Textbox[cnt].SetBinding(VisibilityProperty, binding1);
                // The same replacement happens here, so this text box is shown according to
                // TwoComp alone.
                text_Textbox[cnt].SetBinding(VisibilityProperty, binding2);
                text_Textbox[cnt].SetBinding(TextBox.TextProperty, comp2_2);
                text_Textbox[cnt].Width = 40;
                Component_5[1].Children.Add(text_Textbox[cnt]);
                cnt++;

                // 接続室内機台数
                Binding terminal_num1 = new Binding()
                {
                    Source = ResourceService.Current,
                    Path = new PropertyPath("Resources.UI02_0319"),
                    Mode = BindingMode.OneWay
                };
                // Label 6 has no text box. It sits at the top left of the upper half of the
                // middle-left area, and the check icon is placed at the right of the same cell.
                text_label[cnt].SetBinding(ContentProperty, terminal_num1);
                text_label[cnt].HorizontalAlignment = HorizontalAlignment.Left;
                text_label[cnt].VerticalAlignment = VerticalAlignment.Top;
                text_label[cnt].Margin = new Thickness(15, 0, 0, 0);
                text_label[cnt].SetBinding(VisibilityProperty, binding1);
                Component_4[0].Children.Add(text_label[cnt]);

                // チェックアイコン
                Binding address = new Binding()
                {
                    Source = BindOutUnitButtonInfoList[i],
                    Path = new PropertyPath("CheckCode"),
                    Converter = new IconUriConverter(),
                    Mode = BindingMode.OneWay
                };
                // The image source comes from CheckCode through IconUriConverter. Visibility
                // follows Exist, as for the other parts.
                OutUnitCheckIcon[i].SetBinding(VisibilityProperty, binding1);
                OutUnitCheckIcon[i].SetBinding(Image.SourceProperty, address);
                OutUnitCheckIcon[i].Height = 16;
                OutUnitCheckIcon[i].HorizontalAlignment = HorizontalAlignment.Right;
                OutUnitCheckIcon[i].VerticalAlignment = VerticalAlignment.Center;
                Component_4[0].Children.Add(OutUnitCheckIcon[i]);
                // cnt is advanced without adding a text box, so the next label uses index 7, the
                // last of the eight.
                cnt++;

                // 接続データ
                Binding terminal_data1 = new Binding()
                {
                    Source = ResourceService.Current,
                    Path = new PropertyPath("Resources.UI02_0321"),
                    Mode = BindingMode.OneWay
                };
                // Label 7 is left-aligned in the lower half of the middle-left area and shares its
                // cell with the notice icon on the right.
                text_label[cnt].SetBinding(ContentProperty, terminal_data1);
                text_label[cnt].HorizontalAlignment = HorizontalAlignment.Left;
                text_label[cnt].HorizontalContentAlignment = HorizontalAlignment.Left;
                text_label[cnt].Margin = new Thickness(15, 0, 0, 0);
                text_label[cnt].SetBinding(VisibilityProperty, binding1);
                Component_4[1].Children.Add(text_label[cnt]);

                // 室外機の状態アイコン
                Binding multi_icon = new Binding()
                {
                    Source = BindOutUnitButtonInfoList[i],
                    Path = new PropertyPath("NoticeCode"),
                    Converter = new IconUriConverter(),
                    Mode = BindingMode.OneWay
                };
                // Set up the same way as the check icon, but the image comes from NoticeCode.
                OutUnitNoticeIcon[i].SetBinding(VisibilityProperty, binding1);
                OutUnitNoticeIcon[i].SetBinding(Image.SourceProperty, multi_icon);
                OutUnitNoticeIcon[i].Height = 16;
                OutUnitNoticeIcon[i].HorizontalAlignment = HorizontalAlignment.Right;
                OutUnitNoticeIcon[i].VerticalAlignment = VerticalAlignment.Center;
                Component_4[1].Children.Add(OutUnitNoticeIcon[i]);


                // 画面生成
                OutUnits[i].Content = OutUnitGrid[i];

                // ツールチップを代入
                Binding multiname1 = new Binding()
                {
                    Source = BindOutUnitButtonInfoList[i],
                    Path = new PropertyPath("ToolTip"),
                    Mode = BindingMode.OneWay
                };
                // The tooltip shown is OutUnitTextBlock[i], whose text follows the ToolTip
                // property of the unit's info object. The ToolTip object assigned on the next line
                // is replaced straight away.
                OutUnitTextBlock[i].SetBinding(TextBlock.TextProperty, multiname1);
                OutUnits[i].ToolTip = new ToolTip();
                OutUnits[i].ToolTip = OutUnitTextBlock[i];
                // All outdoor buttons share OutUnitClick; each carries its own index text in Tag.
                OutUnits[i].Click += OutUnitClick;

                // Each button is followed by its spacer, so OutUnitStack gets ten children that
                // alternate between button and spacer.
                OutUnitStack.Children.Add(OutUnits[i]);
                OutUnitStack.Children.Add(grid);
            }

            // システム全体の室外機個数表示文字列を生成
            Binding odu_connect = new Binding()
            {
                Source = OutUnitTotal,
                Path = new PropertyPath("TotalOutUnit"),
                Mode = BindingMode.OneWay
            };
            // The system-wide boxes are bound once to OutUnitTotal, not per unit. Later values
            // reach them only if OutUnitTotal raises property-change notifications.
            ODUConnect_TextBox.SetBinding(TextBox.TextProperty, odu_connect);

            // システム全体の室外機能力の文字列を生成
            Binding total_hp = new Binding()
            {
                Source = OutUnitTotal,
                Path = new PropertyPath("TotalHp"),
                Mode = BindingMode.OneWay
            };
            TotalHP_TextBox.SetBinding(TextBox.TextProperty, total_hp);

            // システム全体の室外機アドレス表示の文字列を生成
            Binding line_addr = new Binding()
            {
                Source = OutUnitTotal,
                Path = new PropertyPath("LineAddr"),
                Mode = BindingMode.OneWay
            };
            LineAdd_Textbox.SetBinding(TextBox.TextProperty, line_addr);
        }


        /// <summary>
        /// 室内機詳細画面のマス目の軸ラベルを生成
        /// </summary>
        private void CreateInUnitMegermentBar()
        {
            // 横軸ラベル
            for(int i = 0; i < this.InUnitHorizontalCount+1; i++)
            {
                // Makes one label per column plus one extra. With InUnitHorizontalCount 16 the
                // labels read "1" to "17", and blanking the last one leaves "1" to "16" over the
                // button columns. Labels are appended and earlier ones are never removed, so a
                // second call adds a second set.
                this.InUnitLabelHorizontal.Add(new Label());
                this.InUnitLabelHorizontal[i].Content = (i+1).ToString();
                // The width of InUnitBottunWidth plus margins of 2 on the left and right matches a
                // button with Margin 2, so each label spans exactly one button column.
                this.InUnitLabelHorizontal[i].Width = this.InUnitBottunWidth;
                this.InUnitLabelHorizontal[i].HorizontalContentAlignment = HorizontalAlignment.Center;
                this.InUnitLabelHorizontal[i].Margin = new Thickness(2, 0, 2, 0);
                this.InUnitHorizontalStack.Children.Add(this.InUnitLabelHorizontal[i]);
            }
            InUnitLabelHorizontal[InUnitLabelHorizontal.Count - 1].Content = "";   // 空白ラベル

            // 縦軸ラベル
            for(int i = 0; i < 14; i++)
            {
                // Fourteen row labels are made whatever InUnitHorizontalCount is. Index 0 gets no
                // content, indexes 1 to 12 show "10" to "120", and index 13 is blanked below.
                this.InUnitLabelVertical.Add(new Label());
                if(i != 0)
                {
                    this.InUnitLabelVertical[i].Content = (i*10).ToString();
                }
                // The height of InUnitBottunHeight plus margins of 2 above and below matches one
                // button row, so labels and rows line up.
                this.InUnitLabelVertical[i].Height = this.InUnitBottunHeight;
                this.InUnitLabelVertical[i].VerticalContentAlignment = VerticalAlignment.Center;
                this.InUnitLabelVertical[i].HorizontalContentAlignment = HorizontalAlignment.Right;
                this.InUnitLabelVertical[i].Margin = new Thickness(0, 2, 0, 2);
                this.InUnitVerticalStack.Children.Add(this.InUnitLabelVertical[i]);
            }
            InUnitLabelVertical[InUnitLabelVertical.Count - 1].Content = "";   // 空白ラベル
        }

        /// <summary>
        /// 室内ユニット配置エリア作成（128台のボタンを横 InUnitHorizontalCount 台ずつ並べる）
        /// </summary>
        private void CreateInUnitArea()
        {
            // A new horizontal StackPanel starts whenever i is a multiple of
            // InUnitHorizontalCount. With 16 per row this gives 8 full rows; with 10 it gives 13
            // rows, the last holding 8 buttons. A count of 0 throws DivideByZeroException.
            for (int i = 0; i < 128; i++)
            {
                if (i % InUnitHorizontalCount == 0)
                {
                    InUnitListStack.Add(new StackPanel { Orientation = Orientation.Horizontal });
                    InUnitPanel.Children.Add(InUnitListStack[InUnitListStack.Count - 1]);
                }
                // A copy of i for the handler below. A for loop has a single variable shared by
                // all passes, so capturing i directly would make every handler see 128.
                int index = i;
                InUnitTextBlock.Add(new TextBlock());
                // The tooltip TextBlock follows the ToolTip property of the matching info object.
                InUnitTextBlock[i].SetBinding(TextBlock.TextProperty, new Binding("ToolTip") { Source = BindInUnitButtonInfoList[i] });
                // The content is the info object itself, drawn by InUnitContentTemplate. The
                // control template is looked up by the resource key held in the object's Template
                // property, so a missing key throws and a resource of another type gives null.
                InUnits.Add(new System.Windows.Controls.Primitives.ToggleButton
                {
                    Width = InUnitBottunWidth,
                    Height = InUnitBottunHeight,
                    Margin = new Thickness(2),
                    Tag = i.ToString(),
                    Content = BindInUnitButtonInfoList[i],
                    ContentTemplate = FindResource("InUnitContentTemplate") as DataTemplate,
                    ToolTip = InUnitTextBlock[i],
                    Template = FindResource(BindInUnitButtonInfoList[i].Template) as ControlTemplate
                });
                // 運転状態が変わったらボタンのテンプレートを切り替える
                BindInUnitButtonInfoList[i].PropertyChanged += (sender, e) =>
                {
                    // Only a change to "Template" swaps the control template, and the new key is
                    // looked up again each time.
                    if (e.PropertyName == "Template")
                    {
                        InUnits[index].Template = FindResource(BindInUnitButtonInfoList[index].Template) as ControlTemplate;
                    }
                };
                // All indoor buttons share InUnitClick, and each button goes into the row panel
                // started most recently.
                InUnits[i].Click += InUnitClick;
                InUnitListStack[InUnitListStack.Count - 1].Children.Add(InUnits[i]);
            }
        }

        /// <summary>
        /// システムデータの入力可否状態の切替（その時刻に存在するユニットのボタンだけ選択できる）
        /// </summary>
        private void ControlInit2(int id)
        {
            // Button i maps to unit number i + 1, because OutDoorData_get and InDoorData_get take
            // 1-based numbers. Only an IsValid equal to true enables a button. Every call sets
            // every button, so a button of a unit that is not valid in data set id becomes
            // disabled.
            for (int i = 0; i < OutUnits.Count; i++)
            {
                OutUnits[i].IsEnabled = UnitDataSet[id].OutDoorData_get(i + 1).IsValid == true;
            }
            for (int i = 0; i < InUnits.Count; i++)
            {
                InUnits[i].IsEnabled = UnitDataSet[id].InDoorData_get(i + 1).IsValid == true;
            }
        }

        /// <summary>
        /// 選択中の室外機の詳細情報（ViewKind_O の各項目の値）をメイン画面に表示
        /// </summary>
        private void OutUnitDetailUpdate()
        {
            // SelectedOutUnitId is a 1-based unit number. At 0 or below, ViewValue_O is not
            // recomputed and its previous values are sent again. The values come from data set
            // SelectedId, not from an argument.
            if (SelectedOutUnitId > 0)
            {
                // global:: makes the name ViewModel resolve from the global namespace, so the
                // top-level ViewModel type is used rather than any nearer symbol of that name.
                ViewValue_O = global::ViewModel.DetailValues(UnitDataSet[SelectedId].OutDoorData_get(SelectedOutUnitId));
            }
            // The names and the values are handed over as two separate lists.
            m_cmnInfo._ViewModel.OutDoorInfo_set(ViewKind_O, ViewValue_O);
        }

        /// <summary>
        /// 選択中の室内機の詳細情報（ViewKind_I の各項目の値）をメイン画面に表示
        /// </summary>
        private void InUnitDetailUpdate()
        {
            // Same rule as the outdoor version: ViewValue_I is refreshed only when
            // SelectedInUnitId is above 0, and otherwise the previous values are sent again.
            if (SelectedInUnitId > 0)
            {
                ViewValue_I = global::ViewModel.DetailValues(UnitDataSet[SelectedId].InDoorData_get(SelectedInUnitId));
            }
            m_cmnInfo._ViewModel.InDoorInfo_set(ViewKind_I, ViewValue_I);
        }
    }
}
