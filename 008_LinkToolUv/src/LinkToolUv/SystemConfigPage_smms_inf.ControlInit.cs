/*
 * Builds the page's unit display and keeps it in step with the selected data set and unit.
 * ControlInit creates five outdoor unit buttons, whose captions and values are bound to
 * BindOutUnitButtonInfoList, then a numbered ruler, then 128 indoor unit buttons bound to
 * BindInUnitButtonInfoList, so both lists must already hold that many entries.
 * DetailInfomationKindSetting fills ViewKind_O and ViewKind_I with detail headings, read by
 * reflection from two DataFrames types. ControlInit2 enables only the buttons whose unit data is
 * valid in a given data set. The two DetailUpdate methods send those headings, with the selected
 * unit's values, to the shared view model in m_cmnInfo.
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
using Communication;
using Microsoft.Win32;
using DataFrames;
using System.IO;
using System.Windows.Ink;


namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_smms_inf.xaml 的互動邏輯
    /// </summary>
    public partial class SystemConfigPage_smms_inf : Page, ISystemConfigPage
    {
        /// <summary>
        /// Rebuilds the heading lists ViewKind_O and ViewKind_I from the properties of the outdoor
        /// and indoor unit classes. Both lists are cleared before filling, so a second call
        /// replaces the headings rather than appending to them.
        /// </summary>
        public void DetailInfomationKindSetting()
        {
            //利用反射方式來新建OutUnitClass物件
            //常駐CC但不一定自己能編譯，如SMMS，因此用反射動態建立CC物件來找到CC中的屬性欄位。
            var dll = System.Reflection.Assembly.LoadFrom("DataFrames.dll");
            System.Reflection.Assembly assembly = AppDomain.CurrentDomain.Load(dll.GetName());

            //尋找OutDoorUnitClass的property做為詳細資訊的抬頭內容
            Type type_O = assembly.GetType("DataFrames.OutDoorUnitClass"); // 取得類型型別
            // A default instance is enough, because only the heading text returned by
            // getPropertyValue is read here, not any unit data.
            object obj = Activator.CreateInstance(type_O);             // 建立型別實體
            var method = type_O.GetMethod("getPropertyValue");

            ViewKind_O.Clear();

            // Reflection returns properties in no guaranteed order, so the order of the headings
            // is whatever GetProperties yields.
            foreach (var pi in type_O.GetProperties())
            {
                //如果属性名是大写就是自己定义的属性。
                if (pi.Name == pi.Name.ToUpper())
                {
                    // The filter keeps only names that equal their uppercase form: "TEMP1" is kept
                    // and "Temp1" is skipped, and names with no letters also pass. The return
                    // value is cast to string, so a non-string result throws InvalidCastException.
                    var result = (string)method.Invoke(obj, new object[] { pi.Name });
                    ViewKind_O.Add(result);
                }
            }

            //尋找InDoorUnitClass的property
            Type type_I = assembly.GetType("DataFrames.InDoorUnitClass"); // 取得類型型別
            // Repeats the outdoor pass for the indoor class, reusing obj and method.
            obj = Activator.CreateInstance(type_I);                         // 建立型別實體
            method = type_I.GetMethod("getPropertyValue");

            ViewKind_I.Clear();

            foreach (var pi in type_I.GetProperties())
            {
                // Uses the same uppercase-name filter as the outdoor pass.
                if (pi.Name == pi.Name.ToUpper())
                {
                    var result = (string)method.Invoke(obj, new object[] { pi.Name });
                    ViewKind_I.Add(result);
                }
            }
        }

        /// <summary>
        /// Builds every dynamic control on the page by appending to panels and lists, so a second
        /// call would add duplicates. BindOutUnitButtonInfoList and BindInUnitButtonInfoList are
        /// indexed directly, so they must hold at least 5 and 128 entries before this runs.
        /// </summary>
        private void ControlInit()
        {
            CreateOutUnitArea();
            CreateInUnitMegermentBar();
            CreateInUnitArea();
        }

        /// <summary>
        /// Creates five outdoor unit toggle buttons. Each holds a three-row grid of captions, value
        /// boxes and status icons, all filled by one-way bindings, and the method finishes by
        /// binding the total boxes.
        /// </summary>
        private void CreateOutUnitArea()
        {
            for (int I = 0; I < 5; I++)
            {
                // Tag holds the zero-based position as text, "0" to "4".
                OutUnits.Add(new ToggleButton() { Tag = I.ToString() });
                OutUnitGrid.Add(new Grid());
                OutUnitTextBlock.Add(new TextBlock());

                OutUnits[I].Width = 200;
                OutUnits[I].Height = 155;
                OutUnits[I].HorizontalAlignment = HorizontalAlignment.Center;
                OutUnits[I].VerticalAlignment = VerticalAlignment.Top;
                OutUnits[I].BorderThickness = new Thickness(1);
                // FindResource throws when the key is not found, so the OutUnitTemplate resource
                // must be reachable from this page.
                OutUnits[I].Template = FindResource("OutUnitTemplate") as ControlTemplate;

                // The inner grid is 10 narrower and 15 shorter than the button, which gives 190 by
                // 140.
                OutUnitGrid[I].Width = OutUnits[I].Width - 10;
                OutUnitGrid[I].Height = OutUnits[I].Height - 15;
                OutUnitGrid[I].VerticalAlignment = VerticalAlignment.Top;

                List<Label> Lbl = new List<Label>();
                List<TextBox> Txt = new List<TextBox>();

                const int RectNum = 2;
                List<Rectangle> Rect_CNt = new List<Rectangle>();

                // Eight labels and six text boxes are created. The ii counter below uses labels 0
                // to 7 and text boxes 0 to 5.
                for (int i = 0; i < 8; i++)
                {
                    Lbl.Add(new Label());
                }

                for (int i = 0; i < 6; i++)
                {
                    Txt.Add(new TextBox());

                    Txt[i].Height = 20;
                    Txt[i].HorizontalAlignment = HorizontalAlignment.Center;
                    Txt[i].VerticalAlignment = VerticalAlignment.Top;
                    Txt[i].HorizontalContentAlignment = HorizontalAlignment.Center;
                    Txt[i].VerticalContentAlignment = VerticalAlignment.Center;
                    // A top margin of 22 pushes each value box below the caption label that shares
                    // its grid cell.
                    Txt[i].Margin = new Thickness(0, 22, 0, 0);
                    Txt[i].IsReadOnly = true;
                }

                for (int i = 0; i < RectNum; i++)
                {
                    Rect_CNt.Add(new Rectangle());
                    Rect_CNt[i].Fill = System.Windows.Media.Brushes.White;
                    Rect_CNt[i].Width = 16;
                    Rect_CNt[i].Height = 16;
                    Rect_CNt[i].VerticalAlignment = VerticalAlignment.Center;
                    Rect_CNt[i].HorizontalAlignment = HorizontalAlignment.Right;
                    Rect_CNt[i].Margin = new Thickness(0, 0, 0, 0);
                }

                OutUnitNoticeIcon.Add(new Image());
                OutUnitCheckIcon.Add(new Image());

                int ii = 0;

                List<Grid> rwGrid = new List<Grid>();
                List<Grid> clGrid = new List<Grid>();
                List<Grid> subGrid01 = new List<Grid>();
                List<Grid> subGrid02 = new List<Grid>();
                List<Grid> subGrid03 = new List<Grid>();

                // This 3-pixel-high grid is placed under each button in OutUnitStack as a spacer.
                Grid subGrid04 = new Grid();
                subGrid04.Height = 3;

                OutUnitGrid[I].RowDefinitions.Add(new RowDefinition());
                OutUnitGrid[I].RowDefinitions.Add(new RowDefinition());
                OutUnitGrid[I].RowDefinitions.Add(new RowDefinition());

                // Star heights of 1 : 1.3 : 1 split the 140-pixel grid into rows of about 42.4,
                // 56.6 and 42.4 pixels.
                OutUnitGrid[I].RowDefinitions[0].Height = new GridLength(1, GridUnitType.Star);
                OutUnitGrid[I].RowDefinitions[1].Height = new GridLength(1.3, GridUnitType.Star);
                OutUnitGrid[I].RowDefinitions[2].Height = new GridLength(1, GridUnitType.Star);

                // Each pass adds row grid rw to the outer grid. It also adds column rw and the
                // cell clGrid[rw] to the top row, so rwGrid[0] ends with three equal columns.
                for (int rw = 0; rw < 3; rw++)
                {
                    rwGrid.Add(new Grid());
                    Grid.SetRow(rwGrid[rw], rw);

                    // rwGrid[0] exists from the first pass onward, so this indexing is valid for
                    // rw = 0, 1 and 2.
                    rwGrid[0].ColumnDefinitions.Add(new ColumnDefinition());
                    rwGrid[0].ColumnDefinitions[rw].Width = new GridLength(1, GridUnitType.Star);
                    clGrid.Add(new Grid());
                    Grid.SetColumn(clGrid[rw], rw);

                    rwGrid[0].Children.Add(clGrid[rw]);
                    OutUnitGrid[I].Children.Add(rwGrid[rw]);
                }

                // Each pass builds one column of the middle and bottom rows. Middle-row widths are
                // 2 - im, which gives 2 and 1 stars, so the left cell takes two thirds of the
                // width. That left cell, subGrid02[0], is split into two equal rows holding
                // subGrid03[0] and subGrid03[1]. The bottom row gets two equal columns holding
                // subGrid01[0] and subGrid01[1].
                for (int im = 0; im < 2; im++)
                {
                    rwGrid[1].ColumnDefinitions.Add(new ColumnDefinition());
                    rwGrid[1].ColumnDefinitions[im].Width = new GridLength(2 - im, GridUnitType.Star);

                    subGrid02.Add(new Grid());
                    Grid.SetColumn(subGrid02[im], im);
                    subGrid02[0].RowDefinitions.Add(new RowDefinition());
                    subGrid02[0].RowDefinitions[im].Height = new GridLength(1, GridUnitType.Star);

                    subGrid03.Add(new Grid());
                    Grid.SetRow(subGrid03[im], im);
                    rwGrid[2].ColumnDefinitions.Add(new ColumnDefinition());
                    rwGrid[2].ColumnDefinitions[im].Width = new GridLength(1, GridUnitType.Star);
                    subGrid01.Add(new Grid());
                    Grid.SetColumn(subGrid01[im], im);

                    rwGrid[1].Children.Add(subGrid02[im]);
                    subGrid02[0].Children.Add(subGrid03[im]);
                    rwGrid[2].Children.Add(subGrid01[im]);
                }

                // Exist goes through VisibilityConverter and is applied to every caption, value
                // box and icon of this unit, so they appear or hide together.
                Binding bind_NoUnit = new Binding();
                bind_NoUnit.Source = BindOutUnitButtonInfoList[I];
                bind_NoUnit.Path = new PropertyPath("Exist");
                bind_NoUnit.Converter = new VisibilityConverter();
                bind_NoUnit.Mode = BindingMode.OneWay;
                

                // TwoComp is bound only to the second compressor caption and its value box.
                Binding bind_TComp = new Binding();
                bind_TComp.Source = BindOutUnitButtonInfoList[I];
                bind_TComp.Path = new PropertyPath("TwoComp");
                bind_TComp.Converter = new VisibilityConverter();
                bind_TComp.Mode = BindingMode.OneWay;
                

                // Caption bindings take fixed text from ResourceService.Current. The bindings
                // paired with them take the unit's values from BindOutUnitButtonInfoList[I]. All
                // of them are one-way, so these controls only display data.
                Binding bind_Unit = new Binding();
                bind_Unit.Source = ResourceService.Current;
                bind_Unit.Path = new PropertyPath("Resources.UI02_0316");
                bind_Unit.Mode = BindingMode.OneWay;
                                
                Binding bind_No = new Binding();
                bind_No.Source = BindOutUnitButtonInfoList[I];
                bind_No.Path = new PropertyPath("No");
                bind_No.Mode = BindingMode.OneWay;
                

                Binding bind_Prio = new Binding();
                bind_Prio.Source = ResourceService.Current;
                bind_Prio.Path = new PropertyPath("Resources.UI02_0317");
                bind_Prio.Mode = BindingMode.OneWay;
                

                Binding bind_NPrio = new Binding();
                bind_NPrio.Source = BindOutUnitButtonInfoList[I];
                bind_NPrio.Path = new PropertyPath("StarPrio");
                bind_NPrio.Mode = BindingMode.OneWay;
                

                Binding bind_DefGr = new Binding();
                bind_DefGr.Source = ResourceService.Current;
                bind_DefGr.Path = new PropertyPath("Resources.UI02_0318");
                bind_DefGr.Mode = BindingMode.OneWay;
                

                Binding bind_DGr = new Binding();
                bind_DGr.Source = BindOutUnitButtonInfoList[I];
                bind_DGr.Path = new PropertyPath("DefGr");
                bind_DGr.Mode = BindingMode.OneWay;
                

                Binding bind_Capa = new Binding();
                bind_Capa.Source = ResourceService.Current;
                bind_Capa.Path = new PropertyPath("Resources.UI02_0320");
                bind_Capa.Mode = BindingMode.OneWay;
                

                Binding bind_SCaa = new Binding();
                bind_SCaa.Source = BindOutUnitButtonInfoList[I];
                bind_SCaa.Path = new PropertyPath("Capa");
                bind_SCaa.Mode = BindingMode.OneWay;
                

                Binding bind_Comp = new Binding();
                bind_Comp.Source = ResourceService.Current;
                bind_Comp.Path = new PropertyPath("Resources.UI02_0322");
                bind_Comp.Mode = BindingMode.OneWay;
                

                Binding bind_Comp1 = new Binding();
                bind_Comp1.Source = BindOutUnitButtonInfoList[I];
                bind_Comp1.Path = new PropertyPath("Comp1");
                bind_Comp1.Mode = BindingMode.OneWay;
                

                Binding bind_Comp2 = new Binding();
                bind_Comp2.Source = ResourceService.Current;
                bind_Comp2.Path = new PropertyPath("Resources.UI02_0323");
                bind_Comp2.Mode = BindingMode.OneWay;
                

                Binding bind_TComp1 = new Binding();
                bind_TComp1.Source = BindOutUnitButtonInfoList[I];
                bind_TComp1.Path = new PropertyPath("Comp2");
                bind_TComp1.Mode = BindingMode.OneWay;
                

                Binding bind_No_Label = new Binding();
                bind_No_Label.Source = ResourceService.Current;
                bind_No_Label.Path = new PropertyPath("Resources.UI02_0319");
                bind_No_Label.Mode = BindingMode.OneWay;
                

                // CheckCode and NoticeCode become image sources through IconUriConverter.
                Binding bind_FCheck = new Binding();
                bind_FCheck.Source = BindOutUnitButtonInfoList[I];
                bind_FCheck.Path = new PropertyPath("CheckCode");
                bind_FCheck.Converter = new IconUriConverter();
                bind_FCheck.Mode = BindingMode.OneWay;


                Binding bind_FeatureCheck = new Binding();
                bind_FeatureCheck.Source = ResourceService.Current;
                bind_FeatureCheck.Path = new PropertyPath("Resources.UI02_0321");
                bind_FeatureCheck.Mode = BindingMode.OneWay;
                

                Binding bind_FNotice = new Binding();
                bind_FNotice.Source = BindOutUnitButtonInfoList[I];
                bind_FNotice.Path = new PropertyPath("NoticeCode");
                bind_FNotice.Converter = new IconUriConverter();
                bind_FNotice.Mode = BindingMode.OneWay;
                

                // Supplies the button's tooltip text, shown through OutUnitTextBlock[I].
                Binding bind_ToolTip = new Binding();
                bind_ToolTip.Source = BindOutUnitButtonInfoList[I];
                bind_ToolTip.Path = new PropertyPath("ToolTip");
                bind_ToolTip.Mode = BindingMode.OneWay;

                // ii moves through the label and text box lists together. The top-row cells hold
                // No, StarPrio and DefGr, the middle-right cell holds Capa, and the bottom cells
                // hold Comp1 and Comp2.
                Lbl[ii].SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bind_Unit);
                Lbl[ii].HorizontalAlignment = HorizontalAlignment.Center;
                Lbl[ii].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_NoUnit);
                clGrid[0].Children.Add(Lbl[ii]);

                Txt[ii].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_NoUnit);
                Txt[ii].SetBinding(TextBox.TextProperty, bind_No);
                Txt[ii].Width = 35;
                clGrid[0].Children.Add(Txt[ii]);
                
                ii++;

                Lbl[ii].SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bind_Prio);
                Lbl[ii].HorizontalAlignment = HorizontalAlignment.Center;
                Lbl[ii].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_NoUnit);
                clGrid[1].Children.Add(Lbl[ii]);

                Txt[ii].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_NoUnit);
                Txt[ii].SetBinding(TextBox.TextProperty, bind_NPrio);
                Txt[ii].Width = 35;
                clGrid[1].Children.Add(Txt[ii]);

                ii++;

                Lbl[ii].SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bind_DefGr);
                Lbl[ii].HorizontalAlignment = HorizontalAlignment.Center;
                Lbl[ii].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_NoUnit);
                clGrid[2].Children.Add(Lbl[ii]);

                Txt[ii].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_NoUnit);
                Txt[ii].SetBinding(TextBox.TextProperty, bind_DGr);
                Txt[ii].Width = 35;
                clGrid[2].Children.Add(Txt[ii]);
                
                ii++;

                Lbl[ii].SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bind_Capa);
                Lbl[ii].HorizontalAlignment = HorizontalAlignment.Center;
                Lbl[ii].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_NoUnit);
                subGrid02[1].Children.Add(Lbl[ii]);

                Txt[ii].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_NoUnit);
                Txt[ii].SetBinding(TextBox.TextProperty, bind_SCaa);
                Txt[ii].Width = 35;
                subGrid02[1].Children.Add(Txt[ii]);

                ii++;

                Lbl[ii].SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bind_Comp);
                Lbl[ii].HorizontalAlignment = HorizontalAlignment.Center;
                Lbl[ii].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_NoUnit);
                subGrid01[0].Children.Add(Lbl[ii]);

                Txt[ii].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_NoUnit);
                Txt[ii].SetBinding(TextBox.TextProperty, bind_Comp1);
                // Compressor value boxes are 40 wide, while the other value boxes are 35.
                Txt[ii].Width = 40;
                subGrid01[0].Children.Add(Txt[ii]);

                ii++;

                //Second Comp
                Lbl[ii].SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bind_Comp2);
                Lbl[ii].HorizontalAlignment = HorizontalAlignment.Center;
                Lbl[ii].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_NoUnit);
                Lbl[ii].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_TComp);
                subGrid01[1].Children.Add(Lbl[ii]);

                Txt[ii].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_NoUnit);
                Txt[ii].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_TComp);
                Txt[ii].SetBinding(TextBox.TextProperty, bind_TComp1);
                Txt[ii].Width = 40;
                subGrid01[1].Children.Add(Txt[ii]);

                ii++;

                // From here on, the labels sit in the two rows of subGrid03[0]. Each is paired
                // with an icon on its right instead of a text box, which is why ii goes past the
                // last text box up to 7.
                Lbl[ii].SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bind_No_Label);
                Lbl[ii].HorizontalAlignment = HorizontalAlignment.Left;
                Lbl[ii].VerticalAlignment = VerticalAlignment.Top;
                Lbl[ii].Margin = new Thickness(15, 0, 0, 0);
                Lbl[ii].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_NoUnit);
                subGrid03[0].Children.Add(Lbl[ii]);

                OutUnitCheckIcon[I].SetBinding(System.Windows.Controls.Image.SourceProperty, bind_FCheck);
                OutUnitCheckIcon[I].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_NoUnit);
                OutUnitCheckIcon[I].Height = 16;
                OutUnitCheckIcon[I].HorizontalAlignment = HorizontalAlignment.Right;
                OutUnitCheckIcon[I].VerticalAlignment = VerticalAlignment.Center;
                subGrid03[0].Children.Add(OutUnitCheckIcon[I]);
                ii++;

                Lbl[ii].SetBinding(System.Windows.Controls.ContentControl.ContentProperty, bind_FeatureCheck);
                Lbl[ii].HorizontalAlignment = HorizontalAlignment.Left;
                Lbl[ii].HorizontalContentAlignment = HorizontalAlignment.Left;
                Lbl[ii].Margin = new Thickness(15, 0, 0, 0);
                Lbl[ii].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_NoUnit);
                subGrid03[1].Children.Add(Lbl[ii]);

                // The notice icon sits right-aligned beside the last caption, in the lower half of
                // the middle-left cell.
                OutUnitNoticeIcon[I].SetBinding(System.Windows.Controls.Image.SourceProperty, bind_FNotice);
                OutUnitNoticeIcon[I].SetBinding(System.Windows.Controls.Label.VisibilityProperty, bind_NoUnit);
                OutUnitNoticeIcon[I].Height = 16;
                OutUnitNoticeIcon[I].HorizontalAlignment = HorizontalAlignment.Right;
                OutUnitNoticeIcon[I].VerticalAlignment = VerticalAlignment.Center;
                subGrid03[1].Children.Add(OutUnitNoticeIcon[I]);

                OutUnits[I].Content = OutUnitGrid[I];

                OutUnitTextBlock[I].SetBinding(TextBlock.TextProperty, bind_ToolTip);
                OutUnits[I].ToolTip = new ToolTip();
                OutUnits[I].ToolTip = OutUnitTextBlock[I];

                // All five buttons share the OutUnitClick handler.
                OutUnits[I].Click += OutUnitClick;

                // Each button is followed by its spacer, so OutUnitStack receives ten children
                // that alternate button and spacer.
                OutUnitStack.Children.Add(OutUnits[I]);
                OutUnitStack.Children.Add(subGrid04);
            }

            // The totals for all outdoor units are bound once, outside the loop, to properties of
            // OutUnitTotal.
            Binding b01 = new Binding();
            b01.Source = OutUnitTotal;
            b01.Path = new PropertyPath("TotalOutUnit");
            b01.Mode = BindingMode.OneWay;
            

            ODUConnect_TextBox.SetBinding(TextBox.TextProperty, b01);

            Binding b02 = new Binding();
            b02.Source = OutUnitTotal;
            b02.Path = new PropertyPath("TotalHp");
            b02.Mode = BindingMode.OneWay;
            

            TotalHP_TextBox.SetBinding(TextBox.TextProperty, b02);

            Binding b03 = new Binding();
            b03.Source = OutUnitTotal;
            b03.Path = new PropertyPath("LineAddr");
            b03.Mode = BindingMode.OneWay;
            

            LineAdd_Textbox.SetBinding(TextBox.TextProperty, b03);
        }

        /// <summary>
        /// Builds the axis labels for the indoor unit grid: a horizontal row numbered per column
        /// and a vertical column numbered in tens.
        /// </summary>
        private void CreateInUnitMegermentBar()
        {
            // Creates InUnitHorizontalCount + 1 labels reading "1" up to count + 1. Each is as
            // wide as a button, with the same 2-pixel side margins. With a count of 10, for
            // example, the labels read "1" to "11".
            for (int i = 0; i < InUnitHorizontalCount + 1; i++)
            {
                InUnitLabelHorizontal.Add(new Label());
                InUnitLabelHorizontal[i].Content = (i + 1).ToString();
                InUnitLabelHorizontal[i].Width = InUnitBottunWidth;
                InUnitLabelHorizontal[i].HorizontalContentAlignment = HorizontalAlignment.Center;
                InUnitLabelHorizontal[i].Margin = new Thickness(2, 0, 2, 0);   
                InUnitHorizontalStack.Children.Add(InUnitLabelHorizontal[i]);
            }

            // The extra last label is blanked, so it keeps its width but shows no number.
            InUnitLabelHorizontal[InUnitLabelHorizontal.Count - 1].Content = "";

            // Creates fourteen row labels. Index 0 gets no text, indexes 1 to 12 read "10" to
            // "120", and index 13 is blanked after the loop.
            for (int i = 0; i < 14; i++)
            {
                InUnitLabelVertical.Add(new Label());
                if (i != 0)
                {
                    // For example, i = 3 gives "30".
                    InUnitLabelVertical[i].Content = ((i) * 10).ToString();
                }
                // Button height plus 2-pixel top and bottom margins, matching the indoor buttons,
                // keeps each label level with one button row.
                InUnitLabelVertical[i].Height = InUnitBottunHeight;
                InUnitLabelVertical[i].VerticalContentAlignment = VerticalAlignment.Center;
                InUnitLabelVertical[i].HorizontalContentAlignment = HorizontalAlignment.Right;
                InUnitLabelVertical[i].Margin = new Thickness(0, 2, 0, 2);
                InUnitVerticalStack.Children.Add(InUnitLabelVertical[i]);
            }

            InUnitLabelVertical[InUnitLabelVertical.Count - 1].Content = "";
        }       

        /// <summary>
        /// 室内ユニット配置エリア作成（128台のボタンを横 InUnitHorizontalCount 台ずつ並べる）
        /// </summary>
        private void CreateInUnitArea()
        {
            // A new horizontal row starts whenever i is a multiple of InUnitHorizontalCount. With
            // 10 per row, for example, the 128 buttons fill 13 rows and the last row holds 8.
            for (int i = 0; i < 128; i++)
            {
                if (i % InUnitHorizontalCount == 0)
                {
                    InUnitListStack.Add(new StackPanel { Orientation = Orientation.Horizontal });
                    InUnitPanel.Children.Add(InUnitListStack[InUnitListStack.Count - 1]);
                }
                // Each handler below needs its own copy of the index. The for variable is shared
                // by all the closures and equals 128 once the loop ends.
                int index = i;
                InUnitTextBlock.Add(new TextBlock());
                // Each tooltip text block shows the ToolTip property of the matching item.
                InUnitTextBlock[i].SetBinding(TextBlock.TextProperty, new Binding("ToolTip") { Source = BindInUnitButtonInfoList[i] });
                // The item itself is the button's content, drawn by InUnitContentTemplate. The
                // item's Template string is the key of the control template resource to apply.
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
                    // Only a change to Template makes the handler look up the resource again.
                    // Other property changes are left to the bindings in the content template.
                    if (e.PropertyName == "Template")
                    {
                        InUnits[index].Template = FindResource(BindInUnitButtonInfoList[index].Template) as ControlTemplate;
                    }
                };
                // All 128 buttons share the InUnitClick handler.
                InUnits[i].Click += InUnitClick;
                // Each button is appended to the most recently created row.
                InUnitListStack[InUnitListStack.Count - 1].Children.Add(InUnits[i]);
            }
        }

        /// <summary>
        /// システムデータの入力可否状態の切替（その時刻に存在するユニットのボタンだけ選択できる）
        /// </summary>
        private void ControlInit2(int id)
        {
            // Unit numbers in the data set start at 1, so button i maps to unit i + 1. A button is
            // enabled only when IsValid is true for that unit in data set id.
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
            // When no unit is selected (an id of 0 or less), ViewValue_O keeps its earlier values,
            // and those are still sent with the headings.
            if (SelectedOutUnitId > 0)
            {
                // DetailValues turns the selected unit's data from data set SelectedId into the
                // values shown beside the ViewKind_O headings.
                ViewValue_O = global::ViewModel.DetailValues(UnitDataSet[SelectedId].OutDoorData_get(SelectedOutUnitId));
            }
            m_cmnInfo._ViewModel.OutDoorInfo_set(ViewKind_O, ViewValue_O);
        }

        /// <summary>
        /// 選択中の室内機の詳細情報（ViewKind_I の各項目の値）をメイン画面に表示
        /// </summary>
        private void InUnitDetailUpdate()
        {
            if (SelectedInUnitId > 0)
            {
                // Like the outdoor case, this reads from data set SelectedId. With no indoor unit
                // selected, the earlier ViewValue_I is sent again.
                ViewValue_I = global::ViewModel.DetailValues(UnitDataSet[SelectedId].InDoorData_get(SelectedInUnitId));
            }
            m_cmnInfo._ViewModel.InDoorInfo_set(ViewKind_I, ViewValue_I);
        }
    }
}
