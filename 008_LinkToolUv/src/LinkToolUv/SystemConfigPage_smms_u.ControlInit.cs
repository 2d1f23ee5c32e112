/*
 * Builds the page's unit controls in code and keeps them tied to per-unit info objects and a data
 * set. ControlInit fills OutUnitStack with five outdoor toggle buttons. Each holds a three-row
 * grid of resource-bound captions, read-only text boxes and status icons bound to
 * BindOutUnitButtonInfoList. It then adds scale labels and 128 indoor toggle buttons bound to
 * BindInUnitButtonInfoList. DetailInfomationKindSetting reads item names from DataFrames types by
 * reflection into ViewKind_O and ViewKind_I, which the two detail-update methods pair with
 * computed values for the view model. ControlInit2 enables only the buttons whose unit is valid in
 * the chosen data set entry.
 */
using DataFrames;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using ScriptProcess;
using Communication;
using ServiceTool;
using System.Windows.Data;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_smms_u.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_smms_u : Page, ISystemConfigPage
    {
        /// <summary>
        /// View設定
        /// </summary>
        public void DetailInfomationKindSetting() {

            // The assembly is opened from its file path and then loaded by name into the current
            // application domain, and the types below are taken from that loaded assembly.
            var assembly = AppDomain.CurrentDomain.Load(Assembly.LoadFrom("DataFrames.dll").GetName());

            // GetType returns null when the name is not found, and CreateInstance then throws. The
            // class needs a public parameterless constructor.
            var outType = assembly.
                            GetType("DataFrames.OutDoorUnitClass");
            var out_instance = Activator.CreateInstance(outType);
            // getPropertyValue is called by reflection with a property name, and its result is
            // cast to string, so it must return a string (or null) for every name passed to it.
            var getPropertyValueMethod = outType.GetMethod("getPropertyValue");

            // Cleared first so that a repeated call rebuilds the list instead of appending a
            // second copy of every item.
            ViewKind_O.Clear();

            foreach (var property in outType.GetProperties())
            {
                // Only properties whose name is unchanged by ToUpper are taken: "HP" or "CAPA1"
                // pass, "Hp" does not. Each accepted property adds exactly one entry, in the order
                // GetProperties returns them.
                if (property.Name.ToUpper() == property.Name)
                {
                    var typeStr = (string)getPropertyValueMethod.Invoke(out_instance, new object[] { property.Name });
                    // For the NA region an "HP" item is shown as the text of capacityWeightUnit.
                    // Any other item, or any other region, keeps the text returned by
                    // getPropertyValue.
                    if (typeStr == "HP" && m_cmnInfo.Region == "NA")
                    {
                        ViewKind_O.Add(m_cmnInfo.capacityWeightUnit.ToString());
                    }
                    else
                    {
                        ViewKind_O.Add(typeStr);
                    }
                }
            }

            // Same pass for the indoor class. The method object is looked up again because a
            // MethodInfo belongs to the type it came from and cannot be invoked on the indoor
            // instance.
            var inType = assembly.
                           GetType("DataFrames.InDoorUnitClass");
            var in_instance = Activator.CreateInstance(inType);
            getPropertyValueMethod = inType.GetMethod("getPropertyValue");

            ViewKind_I.Clear();

            foreach (var property in inType.GetProperties())
            {
                if (property.Name.ToUpper() == property.Name)
                {
                    var typeStr = (string)getPropertyValueMethod.Invoke(in_instance, new object[] { property.Name });
                    if (typeStr == "HP" && m_cmnInfo.Region == "NA")
                    {
                        ViewKind_I.Add(m_cmnInfo.capacityWeightUnit.ToString());
                    }
                    else
                    {
                        ViewKind_I.Add(typeStr);
                    }
                }
            }
        }
        /// <summary>
        /// コントロール初期化
        /// </summary>
        private void ControlInit() {
            // Builds the outdoor panel, the indoor scale labels and the indoor button grid. Each
            // step appends to page lists and panels without clearing them, so this must run only
            // once per page instance.
            CreateOutUnitArea();
            CreateInUnitMegermentBar();
            CreateInUnitArea();
        }
        /// <summary>
        /// Adds five outdoor toggle buttons to OutUnitStack. Index i of OutUnits, OutUnitGrid,
        /// OutUnitTextBlock, OutUnitCheckIcon and OutUnitNoticeIcon always refers to the same unit,
        /// and BindOutUnitButtonInfoList must hold at least five entries.
        /// </summary>
        private void CreateOutUnitArea()
        {
            for (int i = 0; i < 5; i++)
            {

                OutUnits.Add(new System.Windows.Controls.Primitives.ToggleButton());
                OutUnitGrid.Add(new Grid());
                OutUnitTextBlock.Add(new TextBlock());
                OutUnits[i].Width = 200;
                OutUnits[i].Height = 155;
                // Tag holds the zero-based index as text, "0" to "4".
                OutUnits[i].Tag = i.ToString();
                OutUnits[i].HorizontalAlignment = HorizontalAlignment.Center;
                OutUnits[i].VerticalAlignment = VerticalAlignment.Top;
                OutUnits[i].BorderThickness = new Thickness(1);
                OutUnits[i].Template = FindResource("OutUnitTemplate") as ControlTemplate;
                // The inner grid is 10 px narrower and 15 px shorter than the 200×155 button,
                // giving 190×140.
                OutUnitGrid[i].Width = OutUnits[i].Width - 10;
                OutUnitGrid[i].Height = OutUnits[i].Height - 15;
                OutUnitGrid[i].VerticalAlignment = VerticalAlignment.Top;

                List<Label> labelsOfOutUnit = new List<Label>();
                List<System.Windows.Controls.TextBox> textOfOutUnit = new List<System.Windows.Controls.TextBox>();
                List<Rectangle> plusrectangleOfOutUnit = new List<Rectangle>();
                // Eight labels and six text boxes are created: six caption/box pairs, plus two
                // captions that are paired with status icons instead of boxes.
                for (int j = 0; j < 8; j++)
                {
                    labelsOfOutUnit.Add(new Label());
                }
                for (int j = 0; j < 6; j++)
                {
                    textOfOutUnit.Add(new System.Windows.Controls.TextBox());
                    textOfOutUnit[j].Height = 20;
                    textOfOutUnit[j].HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                    textOfOutUnit[j].VerticalAlignment = VerticalAlignment.Top;
                    textOfOutUnit[j].HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                    textOfOutUnit[j].VerticalContentAlignment = VerticalAlignment.Center;
                    // The 22 px top margin pushes each box below the caption that shares its grid
                    // cell.
                    textOfOutUnit[j].Margin = new Thickness(0, 22, 0, 0);
                    textOfOutUnit[j].IsReadOnly = true;
                }
                for (int j = 0; j < 2; j++)
                {
                    plusrectangleOfOutUnit.Add(new Rectangle());
                    plusrectangleOfOutUnit[j].Fill = Brushes.White;
                    plusrectangleOfOutUnit[j].Width = 16;
                    plusrectangleOfOutUnit[j].Height = 16;
                    plusrectangleOfOutUnit[j].VerticalAlignment = VerticalAlignment.Center;
                    plusrectangleOfOutUnit[j].HorizontalAlignment = HorizontalAlignment.Right;
                    plusrectangleOfOutUnit[j].Margin = new Thickness(0, 0, 0, 0);
                }

                OutUnitNoticeIcon.Add(new System.Windows.Controls.Image());
                OutUnitCheckIcon.Add(new System.Windows.Controls.Image());


                //Panelの中身を作る
                int k = 0;
                // k walks labelsOfOutUnit and textOfOutUnit together. It reaches 5 at the last
                // text box and 7 at the last label, matching the eight labels and six boxes
                // created above.
                List<Grid> LinkSettingOutUnitLargeGrid
                        = new List<Grid>();
                List<Grid> LinkSettingOutUnitLargeGrid1
                        = new List<Grid>();
                List<Grid> LinkSettingOutUnitLargeGrid2
                        = new List<Grid>();

                List<Grid> LinkSettingOutUnitSmallGrid
                        = new List<Grid>();
                List<Grid> LinkSettingOutUnitSmallGrid2
                        = new List<Grid>();
                Grid gDouble = new Grid();
                gDouble.Height = 3;
                // Three rows in the ratio 1 : 1.3 : 1. With the 140 px grid height that gives
                // about 42, 55 and 42 px.
                OutUnitGrid[i].RowDefinitions.Add(new RowDefinition());
                OutUnitGrid[i].RowDefinitions.Add(new RowDefinition());
                OutUnitGrid[i].RowDefinitions.Add(new RowDefinition());
                OutUnitGrid[i].RowDefinitions[0].Height = new GridLength(1, GridUnitType.Star);
                OutUnitGrid[i].RowDefinitions[1].Height = new GridLength(1.3, GridUnitType.Star);
                OutUnitGrid[i].RowDefinitions[2].Height = new GridLength(1, GridUnitType.Star);

                // LargeGrid[j] goes to row j of the unit grid. Row 0 gets three equal columns,
                // each holding one LargeGrid1 cell. The width is set through index j, so exactly
                // one column must be added per iteration.
                for (int j = 0; j < 3; j++)
                {

                    LinkSettingOutUnitLargeGrid.Add(new Grid());
                    Grid.SetRow(LinkSettingOutUnitLargeGrid[j], j);


                    LinkSettingOutUnitLargeGrid[0].ColumnDefinitions.Add(new ColumnDefinition());
                    LinkSettingOutUnitLargeGrid[0].ColumnDefinitions
                            [j].
                                Width = new GridLength(1, GridUnitType.Star);
                    LinkSettingOutUnitLargeGrid1.Add(new Grid());
                    Grid.SetColumn(LinkSettingOutUnitLargeGrid1[j], j);
                    LinkSettingOutUnitLargeGrid[0].Children.Add(LinkSettingOutUnitLargeGrid1[j]);
                    OutUnitGrid[i].Children.Add(LinkSettingOutUnitLargeGrid[j]);

                }
                // Row 1 gets columns of 2* and 1* (2 - j). SmallGrid[0] on the left is split into
                // two equal rows of SmallGrid2, and SmallGrid[1] sits on the right. Row 2 gets two
                // equal columns, each holding one LargeGrid2 cell.
                for (int j = 0; j < 2; j++)
                {
                    LinkSettingOutUnitLargeGrid[1].ColumnDefinitions.Add(new ColumnDefinition());
                    LinkSettingOutUnitLargeGrid[1].ColumnDefinitions
                            [j].
                                Width = new GridLength(2 - j, GridUnitType.Star);
                    LinkSettingOutUnitSmallGrid.Add(new Grid());
                    Grid.SetColumn(LinkSettingOutUnitSmallGrid[j], j);
                    LinkSettingOutUnitSmallGrid[0].RowDefinitions.Add(new RowDefinition());
                    LinkSettingOutUnitSmallGrid[0].RowDefinitions
                            [j].
                                Height = new GridLength(1, GridUnitType.Star);
                    LinkSettingOutUnitSmallGrid2.Add(new Grid());
                    Grid.SetRow(LinkSettingOutUnitSmallGrid2[j], j);
                    LinkSettingOutUnitLargeGrid[2].ColumnDefinitions.Add(new ColumnDefinition());
                    LinkSettingOutUnitLargeGrid[2].ColumnDefinitions
                            [j].
                                Width = new GridLength(1, GridUnitType.Star);
                    LinkSettingOutUnitLargeGrid2.Add(new Grid());
                    Grid.SetColumn(LinkSettingOutUnitLargeGrid2[j], j);
                    LinkSettingOutUnitLargeGrid[1].Children.Add(LinkSettingOutUnitSmallGrid[j]);
                    LinkSettingOutUnitSmallGrid[0].Children.Add(LinkSettingOutUnitSmallGrid2[j]);
                    LinkSettingOutUnitLargeGrid[2].Children.Add(LinkSettingOutUnitLargeGrid2[j]);
                }

                // bind2 and bind2_2 drive Visibility from the unit's Exist and TwoComp values
                // through VisibilityConverter. The same Binding object is reused for many targets,
                // because each SetBinding call creates its own expression.
                Binding bind2 = new Binding();
                bind2.Source = BindOutUnitButtonInfoList[i];
                bind2.Path = new PropertyPath("Exist");
                bind2.Converter = new VisibilityConverter();
                bind2.Mode = BindingMode.OneWay;

                Binding bind2_2 = new Binding();
                bind2_2.Source = BindOutUnitButtonInfoList[i];
                bind2_2.Path = new PropertyPath("TwoComp");
                bind2_2.Converter = new VisibilityConverter();
                bind2_2.Mode = BindingMode.OneWay;

                // Captions are read from ResourceService.Current through a "Resources.<key>" path
                // instead of being set as fixed text.
                Binding bindHpLabel = new Binding();
                bindHpLabel.Source = ResourceService.Current;
                bindHpLabel.Path = new PropertyPath("Resources.UI02_0316");
                bindHpLabel.Mode = BindingMode.OneWay;
                // Row 0, cell 0 holds the first caption and the unit's No value.
                labelsOfOutUnit[k].SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bindHpLabel);
                labelsOfOutUnit[k].HorizontalAlignment = HorizontalAlignment.Center;

                labelsOfOutUnit[k].SetBinding(UIElement.VisibilityProperty, bind2);
                LinkSettingOutUnitLargeGrid1[0].Children.Add(labelsOfOutUnit[k]);

                Binding bind3 = new Binding();
                bind3.Source = BindOutUnitButtonInfoList[i];
                bind3.Path = new PropertyPath("No");
                bind3.Mode = BindingMode.OneWay;

                textOfOutUnit[k].SetBinding(UIElement.VisibilityProperty, bind2);
                textOfOutUnit[k].SetBinding(System.Windows.Controls.TextBox.TextProperty, bind3);

                textOfOutUnit[k].Width = 35;
                LinkSettingOutUnitLargeGrid1[0].Children.Add(textOfOutUnit[k]);
                k++;

                // Row 0, cell 1 holds the StarPrio value.
                Binding bindStarPriorityLabel = new Binding();
                bindStarPriorityLabel.Source = ResourceService.Current;
                bindStarPriorityLabel.Path = new PropertyPath("Resources.UI02_0317");
                bindStarPriorityLabel.Mode = BindingMode.OneWay;
                labelsOfOutUnit[k].SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bindStarPriorityLabel);
                labelsOfOutUnit[k].HorizontalAlignment = HorizontalAlignment.Center;
                labelsOfOutUnit[k].SetBinding(UIElement.VisibilityProperty, bind2);
                LinkSettingOutUnitLargeGrid1[1].Children.Add(labelsOfOutUnit[k]);

                Binding bind5 = new Binding();
                bind5.Source = BindOutUnitButtonInfoList[i];
                bind5.Path = new PropertyPath("StarPrio");
                bind5.Mode = BindingMode.OneWay;

                textOfOutUnit[k].SetBinding(UIElement.VisibilityProperty, bind2);
                textOfOutUnit[k].SetBinding(System.Windows.Controls.TextBox.TextProperty, bind5);


                textOfOutUnit[k].Width = 35;
                LinkSettingOutUnitLargeGrid1[1].Children.Add(textOfOutUnit[k]);

                k++;

                // Row 0, cell 2 holds the DefGr value.
                Binding bindGeneration = new Binding();
                bindGeneration.Source = ResourceService.Current;
                bindGeneration.Path = new PropertyPath("Resources.UI02_0318");
                bindGeneration.Mode = BindingMode.OneWay;
                labelsOfOutUnit[k].SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bindGeneration);
                labelsOfOutUnit[k].HorizontalAlignment = HorizontalAlignment.Center;
                labelsOfOutUnit[k].SetBinding(UIElement.VisibilityProperty, bind2);
                LinkSettingOutUnitLargeGrid1[2].Children.Add(labelsOfOutUnit[k]);

                Binding bind4 = new Binding();
                bind4.Source = BindOutUnitButtonInfoList[i];
                bind4.Path = new PropertyPath("DefGr");
                bind4.Mode = BindingMode.OneWay;

                textOfOutUnit[k].SetBinding(UIElement.VisibilityProperty, bind2);
                textOfOutUnit[k].SetBinding(System.Windows.Controls.TextBox.TextProperty, bind4);

                textOfOutUnit[k].Width = 35;
                LinkSettingOutUnitLargeGrid1[2].Children.Add(textOfOutUnit[k]);
                k++;

                // The right part of row 1 holds Capa, in a 35 px box like the row 0 boxes.
                Binding bindGraphs = new Binding();
                bindGraphs.Source = ResourceService.Current;
                bindGraphs.Path = new PropertyPath("Resources.UI02_0320");
                bindGraphs.Mode = BindingMode.OneWay;
                labelsOfOutUnit[k].SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bindGraphs);
                labelsOfOutUnit[k].HorizontalAlignment = HorizontalAlignment.Center;
                labelsOfOutUnit[k].SetBinding(UIElement.VisibilityProperty, bind2);
                LinkSettingOutUnitSmallGrid[1].Children.Add(labelsOfOutUnit[k]);

                Binding bind6 = new Binding();
                bind6.Source = BindOutUnitButtonInfoList[i];
                bind6.Path = new PropertyPath("Capa");
                bind6.Mode = BindingMode.OneWay;

                textOfOutUnit[k].SetBinding(UIElement.VisibilityProperty, bind2);
                textOfOutUnit[k].SetBinding(System.Windows.Controls.TextBox.TextProperty, bind6);


                textOfOutUnit[k].Width = 35;
                LinkSettingOutUnitSmallGrid[1].Children.Add(textOfOutUnit[k]);

                k++;

                // Row 2, left cell holds Comp1 in a wider 40 px box.
                Binding bindComp1Lable = new Binding();
                bindComp1Lable.Source = ResourceService.Current;
                bindComp1Lable.Path = new PropertyPath("Resources.UI02_0322");
                bindComp1Lable.Mode = BindingMode.OneWay;

                labelsOfOutUnit[k].SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bindComp1Lable);
                labelsOfOutUnit[k].HorizontalAlignment = HorizontalAlignment.Center;
                labelsOfOutUnit[k].SetBinding(UIElement.VisibilityProperty, bind2);
                LinkSettingOutUnitLargeGrid2[0].Children.Add(labelsOfOutUnit[k]);

                Binding bind7 = new Binding();
                bind7.Source = BindOutUnitButtonInfoList[i];
                bind7.Path = new PropertyPath("Comp1");
                bind7.Mode = BindingMode.OneWay;

                textOfOutUnit[k].SetBinding(UIElement.VisibilityProperty, bind2);
                textOfOutUnit[k].SetBinding(System.Windows.Controls.TextBox.TextProperty, bind7);

                textOfOutUnit[k].Width = 40;
                LinkSettingOutUnitLargeGrid2[0].Children.Add(textOfOutUnit[k]);

                k++;

                // Row 2, right cell holds Comp2.
                Binding bindComp2Lable = new Binding();
                bindComp2Lable.Source = ResourceService.Current;
                bindComp2Lable.Path = new PropertyPath("Resources.UI02_0323");
                bindComp2Lable.Mode = BindingMode.OneWay;

                labelsOfOutUnit[k].SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bindComp2Lable);
                labelsOfOutUnit[k].HorizontalAlignment = HorizontalAlignment.Center;
                labelsOfOutUnit[k].SetBinding(UIElement.VisibilityProperty, bind2);
                // A second SetBinding on VisibilityProperty replaces the first one, so the
                // visibility of this caption follows TwoComp alone.
                labelsOfOutUnit[k].SetBinding(UIElement.VisibilityProperty, bind2_2);
                LinkSettingOutUnitLargeGrid2[1].Children.Add(labelsOfOutUnit[k]);

                Binding bind8 = new Binding();
                bind8.Source = BindOutUnitButtonInfoList[i];
                bind8.Path = new PropertyPath("Comp2");
                bind8.Mode = BindingMode.OneWay;

                textOfOutUnit[k].SetBinding(UIElement.VisibilityProperty, bind2);
                // As with the caption, the TwoComp binding replaces the Exist binding, so the
                // Comp2 box shows or hides with TwoComp only.
                textOfOutUnit[k].SetBinding(UIElement.VisibilityProperty, bind2_2);
                textOfOutUnit[k].SetBinding(System.Windows.Controls.TextBox.TextProperty, bind8);

                textOfOutUnit[k].Width = 40;
                LinkSettingOutUnitLargeGrid2[1].Children.Add(textOfOutUnit[k]);

                k++;

                // Row 1 left, top half: a left-aligned caption with a 15 px indent, with the
                // CheckCode icon at the right edge of the same cell.
                Binding bindStandardChecker = new Binding();
                bindStandardChecker.Source = ResourceService.Current;
                bindStandardChecker.Path = new PropertyPath("Resources.UI02_0319");
                bindStandardChecker.Mode = BindingMode.OneWay;
                labelsOfOutUnit[k].SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bindStandardChecker);
                labelsOfOutUnit[k].HorizontalAlignment = HorizontalAlignment.Left;
                labelsOfOutUnit[k].VerticalAlignment = VerticalAlignment.Top;
                labelsOfOutUnit[k].Margin = new Thickness(15, 0, 0, 0);
                labelsOfOutUnit[k].SetBinding(UIElement.VisibilityProperty, bind2);
                LinkSettingOutUnitSmallGrid2[0].Children.Add(labelsOfOutUnit[k]);

                Binding bind11 = new Binding();
                bind11.Source = BindOutUnitButtonInfoList[i];
                bind11.Path = new PropertyPath("CheckCode");
                // IconUriConverter turns the code value into the image source, so the icon changes
                // whenever the unit's CheckCode changes.
                bind11.Converter = new IconUriConverter();
                bind11.Mode = BindingMode.OneWay;

                OutUnitCheckIcon[i].SetBinding(UIElement.VisibilityProperty, bind2);
                OutUnitCheckIcon[i].SetBinding(System.Windows.Controls.Image.SourceProperty, bind11);
                OutUnitCheckIcon[i].Height = 16;
                OutUnitCheckIcon[i].HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                OutUnitCheckIcon[i].VerticalAlignment = VerticalAlignment.Center;
                LinkSettingOutUnitSmallGrid2[0].Children.Add(OutUnitCheckIcon[i]);


                k++;

                // Row 1 left, bottom half: the second caption, with the NoticeCode icon at its
                // right edge.
                Binding bindCapacityChecker = new Binding();
                bindCapacityChecker.Source = ResourceService.Current;
                bindCapacityChecker.Path = new PropertyPath("Resources.UI02_0321");
                bindCapacityChecker.Mode = BindingMode.OneWay;
                labelsOfOutUnit[k].SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bindCapacityChecker);
                labelsOfOutUnit[k].HorizontalAlignment = HorizontalAlignment.Left;
                labelsOfOutUnit[k].HorizontalContentAlignment = HorizontalAlignment.Left;
                labelsOfOutUnit[k].Margin = new Thickness(15, 0, 0, 0);
                labelsOfOutUnit[k].SetBinding(UIElement.VisibilityProperty, bind2);
                LinkSettingOutUnitSmallGrid2[1].Children.Add(labelsOfOutUnit[k]);


                Binding bind10 = new Binding();
                bind10.Source = BindOutUnitButtonInfoList[i];
                bind10.Path = new PropertyPath("NoticeCode");
                bind10.Converter = new IconUriConverter();
                bind10.Mode = BindingMode.OneWay;

                OutUnitNoticeIcon[i].SetBinding(UIElement.VisibilityProperty, bind2);

                OutUnitNoticeIcon[i].SetBinding(System.Windows.Controls.Image.SourceProperty, bind10);
                OutUnitNoticeIcon[i].Height = 16;
                OutUnitNoticeIcon[i].HorizontalAlignment = HorizontalAlignment.Right;
                OutUnitNoticeIcon[i].VerticalAlignment = VerticalAlignment.Center;
                LinkSettingOutUnitSmallGrid2[1].Children.Add(OutUnitNoticeIcon[i]);
                // The finished grid becomes the button's content only after all cells are filled.
                OutUnits[i].Content = OutUnitGrid[i];

                // The tooltip is the TextBlock bound to the info object's ToolTip text, so it
                // follows that value instead of being fixed text.
                Binding bind9 = new Binding();
                bind9.Source = BindOutUnitButtonInfoList[i];
                bind9.Path = new PropertyPath("ToolTip");
                bind9.Mode = BindingMode.OneWay;
                OutUnitTextBlock[i].SetBinding(System.Windows.Controls.TextBlock.TextProperty, bind9);

                OutUnits[i].ToolTip = new ToolTip();
                OutUnits[i].ToolTip = OutUnitTextBlock[i];
                // The click handler is shared by all five buttons, which are told apart by their
                // Tag.
                OutUnits[i].Click += OutUnitClick;
                OutUnitStack.Children.Add(OutUnits[i]);
                // Each button is followed by a 3 px spacer grid. gDouble is created inside the
                // loop because an element can have only one parent panel.
                OutUnitStack.Children.Add(gDouble);
            }
            // Totals for all outdoor units come from the single OutUnitTotal source, so they are
            // bound once, outside the per-unit loop.
            Binding bind22 = new Binding();
            bind22.Source = OutUnitTotal;
            bind22.Path = new PropertyPath("TotalOutUnit");
            bind22.Mode = BindingMode.OneWay;
            ODUConnect_TextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, bind22);
            Binding bind222222 = new Binding();
            bind222222.Source = OutUnitTotal;
            bind222222.Path = new PropertyPath("TotalHp");
            bind222222.Mode = BindingMode.OneWay;
            TotalHP_TextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, bind222222);

            Binding bind555 = new Binding();
            bind555.Source = OutUnitTotal;
            bind555.Path = new PropertyPath("LineAddr");
            bind555.Mode = BindingMode.OneWay;
            LineAdd_Textbox.SetBinding(System.Windows.Controls.TextBox.TextProperty, bind555);
        }
        /// <summary>
        /// 室内ユニット目盛海線作成
        /// </summary>
        private void CreateInUnitMegermentBar() {

            // Column labels: InUnitHorizontalCount + 1 labels numbered 1 to count + 1, with the
            // last one blanked afterwards. With a count of 10 this shows 1..10 followed by an
            // empty label. Width and 2 px side margins match the indoor buttons, so the numbers
            // line up with the columns.
            for (int i = 0; i < InUnitHorizontalCount + 1; i++) {
                InUnitLabelHorizontal.Add(new Label());
                InUnitLabelHorizontal[i].Content = ((i + 1).ToString());
                InUnitLabelHorizontal[i].Width = InUnitBottunWidth;
                InUnitLabelHorizontal[i].HorizontalContentAlignment = HorizontalAlignment.Center;
                InUnitLabelHorizontal[i].Margin = new Thickness(2, 0, 2, 0);
                InUnitHorizontalStack.Children.Add(InUnitLabelHorizontal[i]);
            }
            InUnitLabelHorizontal[InUnitLabelHorizontal.Count - 1].Content = ("");

            // Fourteen row labels: index 0 stays empty, indexes 1 to 12 show 10 to 120, and index
            // 13 is blanked below. Height and 2 px top and bottom margins match the buttons'
            // height and Margin(2).
            for (int i = 0; i < 14; i++)
            {
                InUnitLabelVertical.Add(new Label());
                if (i != 0)
                {
                    InUnitLabelVertical[i].Content = ((i * 10).ToString());
                }
                
                InUnitLabelVertical[i].Height = InUnitBottunHeight;
                InUnitLabelVertical[i].VerticalContentAlignment = VerticalAlignment.Center;
                InUnitLabelVertical[i].HorizontalContentAlignment = HorizontalAlignment.Right;
                InUnitLabelVertical[i].Margin = new Thickness(0, 2, 0, 2);
                InUnitVerticalStack.Children.Add(InUnitLabelVertical[i]);
            }
            InUnitLabelVertical[InUnitLabelVertical.Count - 1].Content = ("");

        }

        /// <summary>
        /// 室内ユニット配置エリア作成（128台のボタンを横 InUnitHorizontalCount 台ずつ並べる）
        /// </summary>
        private void CreateInUnitArea()
        {
            // 128 buttons are added, and a new horizontal StackPanel starts at every multiple of
            // InUnitHorizontalCount. With a count of 10 there are 13 rows, the last holding 8
            // buttons. BindInUnitButtonInfoList must have at least 128 entries, and a count of
            // zero throws on the modulo.
            for (int i = 0; i < 128; i++)
            {
                if (i % InUnitHorizontalCount == 0)
                {
                    InUnitListStack.Add(new StackPanel { Orientation = Orientation.Horizontal });
                    InUnitPanel.Children.Add(InUnitListStack[InUnitListStack.Count - 1]);
                }
                // Copied on each iteration because the lambda below captures it. Capturing i
                // directly would make every handler see its final value, 128.
                int index = i;
                InUnitTextBlock.Add(new TextBlock());
                InUnitTextBlock[i].SetBinding(TextBlock.TextProperty, new Binding("ToolTip") { Source = BindInUnitButtonInfoList[i] });
                // Content is the info object itself, rendered through InUnitContentTemplate. The
                // control template is looked up by the resource key held in the object's Template
                // property, and FindResource throws if that key is missing.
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
                    // Only a change to Template swaps the control template; other property changes
                    // reach the button through its bindings and content template.
                    if (e.PropertyName == "Template")
                    {
                        InUnits[index].Template = FindResource(BindInUnitButtonInfoList[index].Template) as ControlTemplate;
                    }
                };
                // As with the outdoor buttons, one click handler is shared by all indoor buttons,
                // which carry their index in Tag.
                InUnits[i].Click += InUnitClick;
                InUnitListStack[InUnitListStack.Count - 1].Children.Add(InUnits[i]);
            }
        }

        /// <summary>
        /// システムデータの入力可否状態の切替（その時刻に存在するユニットのボタンだけ選択できる）
        /// </summary>
        private void ControlInit2(int id)
        {
            // Button i maps to unit number i + 1. Because IsValid is compared with true, a button
            // is enabled only when that value is exactly true. UnitDataSet[id] must exist.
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
            // A positive id recomputes the values from data set entry SelectedId. Zero or less
            // keeps the previous ViewValue_O, which is sent again with the current kind list.
            if (SelectedOutUnitId > 0)
            {
                ViewValue_O = global::ViewModel.DetailValues(UnitDataSet[SelectedId].OutDoorData_get(SelectedOutUnitId));
            }
            // Kinds and values are passed as parallel lists, so their entries pair up by position.
            m_cmnInfo._ViewModel.OutDoorInfo_set(ViewKind_O, ViewValue_O);
        }

        /// <summary>
        /// 選択中の室内機の詳細情報（ViewKind_I の各項目の値）をメイン画面に表示
        /// </summary>
        private void InUnitDetailUpdate()
        {
            // Same rule as the outdoor case: only a positive SelectedInUnitId recomputes
            // ViewValue_I, otherwise the last values are sent again with ViewKind_I.
            if (SelectedInUnitId > 0)
            {
                ViewValue_I = global::ViewModel.DetailValues(UnitDataSet[SelectedId].InDoorData_get(SelectedInUnitId));
            }
            m_cmnInfo._ViewModel.InDoorInfo_set(ViewKind_I, ViewValue_I);
        }
    }
}
