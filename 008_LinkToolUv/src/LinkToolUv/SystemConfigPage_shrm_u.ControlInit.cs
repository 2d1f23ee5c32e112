/*
 * Builds the outdoor-unit panel and the indoor-unit scale labels of this system configuration page
 * in code, and fills the detail display kind lists by reflection over a data frames assembly.
 * DetailInfomationKindSetting loads DataFrames.dll and reads, through each unit class's
 * getPropertyValue method, the values for its all-uppercase property names. It stores them in
 * ViewKind_O and ViewKind_I, swapping "HP" for the capacity unit in the NA region. ControlInit
 * runs the area builders in a fixed order. CreateOutUnitArea makes five toggle buttons whose inner
 * controls bind one-way to BindOutUnitButtonInfoList entries and ResourceService text, and
 * CreateInUnitMegermentBar adds numbered labels to two stacks; the builders append to shared lists
 * and then index them by loop counter, so those lists must start empty.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using System.IO;

namespace LinkToolUv
{
    public partial class SystemConfigPage_shrm_u : System.Windows.Controls.Page, ISystemConfigPage, System.Windows.Markup.IComponentConnector
    {
        #region public method


        /// <summary>
        /// 取決於地區的詳細資訊顯示種類
        /// </summary>
        public void DetailInfomationKindSetting()
        {
            // LoadFrom opens DataFrames.dll by a relative file name, and the result is loaded
            // again by its assembly name into the current domain; either step throws if the file
            // cannot be found or loaded.
            System.Reflection.Assembly assembly = AppDomain.CurrentDomain.Load(System.Reflection.Assembly.LoadFrom("DataFrames.dll").GetName());

            #region ODU
            // 型式名取得
            Type TYPE = assembly.GetType("DataFrames.OutDoorUnitClass");
            // GetType returns null when the type name is not in the assembly, which makes
            // CreateInstance throw; the type also needs a public parameterless constructor.
            object OBJ = Activator.CreateInstance(TYPE);
            // GetMethod matches by name only, so it returns null when the method is absent and
            // throws when the name is overloaded.
            System.Reflection.MethodInfo GetPropertyValue = TYPE.GetMethod("getPropertyValue");



            // Cleared first so that a repeated call rebuilds the list instead of appending a
            // second copy of every entry.
            ViewKind_O.Clear();

            // GetProperties returns only public properties, and the order of ViewKind_O follows
            // the order it returns them in.
            foreach (System.Reflection.PropertyInfo Property in TYPE.GetProperties())
            {
            
                // Only names that ToUpper leaves unchanged pass, so a name such as "MODEL" or
                // "CAPA_1" is kept and "Model" is skipped.
                if (Property.Name == Property.Name.ToUpper())
                {
                    // The value comes from getPropertyValue called with the property name, not
                    // from the property getter; a non-string result makes the cast throw, while
                    // null is added to the list as null.
                    string value = (string)GetPropertyValue.Invoke(OBJ, new object[] { Property.Name });
                    // In the NA region an "HP" value is replaced by the text of
                    // capacityWeightUnit; every other value, and "HP" in other regions, is added
                    // unchanged.
                    if (value == "HP" && m_cmnInfo.Region == "NA")
                    {
                        ViewKind_O.Add(m_cmnInfo.capacityWeightUnit.ToString());
                    }
                    else
                    {
                        ViewKind_O.Add(value);
                    }
                }
            }
            #endregion

            #region IDU
            // 型式名取得
            TYPE = assembly.GetType("DataFrames.InDoorUnitClass");
            // Same steps as the outdoor block, now for the indoor unit class, reusing TYPE, OBJ
            // and GetPropertyValue.
            OBJ = Activator.CreateInstance(TYPE);
            GetPropertyValue = TYPE.GetMethod("getPropertyValue");



            // Cleared for the same reason as ViewKind_O, so repeated calls do not accumulate
            // entries.
            ViewKind_I.Clear();

            foreach (System.Reflection.PropertyInfo Property in TYPE.GetProperties())
            {

                // Same uppercase-name filter and NA "HP" substitution as above, with results going
                // to ViewKind_I.
                if (Property.Name == Property.Name.ToUpper())
                {
                    string value = (string)GetPropertyValue.Invoke(OBJ, new object[] { Property.Name });
                    if (value == "HP" && m_cmnInfo.Region == "NA")
                    {
                        ViewKind_I.Add(m_cmnInfo.capacityWeightUnit.ToString());
                    }
                    else
                    {
                        ViewKind_I.Add(value);
                    }
                }
            }
            #endregion
        }

        #endregion

        #region private method
        

        /// <summary>
        /// コンポーネント初期化
        /// </summary>
        private void ControlInit()
        {
            // The outdoor area, the indoor scale labels and the indoor area are built in this
            // order, each adding its own children to the page's stacks.
            CreateOutUnitArea();

            CreateInUnitMegermentBar();

            CreateInUnitArea();
        }


        private void CreateOutUnitArea()
        {
            // Exactly five outdoor slots are built, so BindOutUnitButtonInfoList needs at least
            // five entries or the access at index 4 throws.
            for (int i = 0; i < 5; i++)
            {
                // OutUnits, OutUnitGrid and OutUnitTextBlock are appended to and then read at [i],
                // which only lines up when they were empty before the loop; Tag holds the index as
                // text, "0" to "4".
                OutUnits.Add(new System.Windows.Controls.Primitives.ToggleButton() { Tag = i.ToString() });
                OutUnitGrid.Add(new Grid());
                OutUnitTextBlock.Add(new TextBlock());
                OutUnits[i].Width = 200;
                OutUnits[i].Height = 155;
                OutUnits[i].HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                OutUnits[i].VerticalAlignment = System.Windows.VerticalAlignment.Top;
                OutUnits[i].BorderThickness = new System.Windows.Thickness(1);
                // FindResource throws if the key is not found, and the as cast leaves Template
                // null if the resource is not a ControlTemplate.
                OutUnits[i].Template = this.FindResource("OutUnitTemplate") as ControlTemplate;
                // The inner grid is 10 narrower and 15 shorter than the button: 190 by 140 for a
                // 200 by 155 button.
                OutUnitGrid[i].Width = OutUnits[i].Width - 10;
                OutUnitGrid[i].Height = OutUnits[i].Height - 15;
                OutUnitGrid[i].VerticalAlignment = System.Windows.VerticalAlignment.Top;

                List<Label> label = new List<Label>();
                List<TextBox> text = new List<TextBox>();
                List<Rectangle> IconBase = new List<Rectangle>();

                // Eight captions and six value boxes are made because the code below pairs six
                // captions with text boxes and two with icons.
                for (int k = 0; k < 8; k++) 
                {
                    label.Add(new Label());
                }
                for (int j = 0; j < 6; j++) 
                {
                    text.Add(new TextBox());
                    text[j].Height = 20;
                    text[j].HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                    text[j].VerticalAlignment = System.Windows.VerticalAlignment.Top;
                    text[j].HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                    text[j].VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                    // Caption and value box share one grid cell, and this top margin of 22 pushes
                    // the box below the caption instead of over it.
                    text[j].Margin = new System.Windows.Thickness(0, 22, 0, 0);
                    // Read-only because the boxes only show values that come one-way from the
                    // bound unit info.
                    text[j].IsReadOnly = true;
                }
                for (int j = 0; j < 2; j++) 
                {
                    IconBase.Add(new Rectangle());
                    IconBase[j].Fill = System.Windows.Media.Brushes.White;
                    IconBase[j].Width = 16;
                    IconBase[j].Height = 16;
                    IconBase[j].VerticalAlignment = System.Windows.VerticalAlignment.Center;
                    IconBase[j].HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    IconBase[j].Margin = new System.Windows.Thickness(0);
                }
                // One notice image and one check image per unit are appended and then indexed by
                // i, so both lists must begin empty for index i to hit this unit's image.
                OutUnitNoticeIcon.Add(new System.Windows.Controls.Image());
                OutUnitCheckIcon.Add(new System.Windows.Controls.Image());

                // halfcount steps through label and text together: labels 0 to 7 are all used,
                // text boxes 0 to 5, and labels 6 and 7 pair with icons instead of boxes.
                int halfcount = 0;
                List<Grid> CombineDataGrid = new List<Grid>();
                List<Grid> SettingDataGrid = new List<Grid>();

                List<Grid> CompDataGrid = new List<Grid>();

                List<Grid> CombineIconGrid = new List<Grid>();
                List<Grid> BaseIconGrid = new List<Grid>();//コードチェック

                // Created inside the loop because a WPF element can have only one parent, so each
                // button needs its own 3-pixel spacer.
                Grid InsertData = new Grid();
                InsertData.Height = 3;

                #region グリッドレイアウト生成
                OutUnitGrid[i].RowDefinitions.Add(new RowDefinition());
                OutUnitGrid[i].RowDefinitions.Add(new RowDefinition());
                OutUnitGrid[i].RowDefinitions.Add(new RowDefinition());
                // Star heights 1, 1.3 and 1 share the grid's 140 height as 3.3 parts: about 42.4,
                // 55.2 and 42.4.
                OutUnitGrid[i].RowDefinitions[0].Height = new GridLength(1, GridUnitType.Star);
                OutUnitGrid[i].RowDefinitions[1].Height = new GridLength(1.3, GridUnitType.Star);
                OutUnitGrid[i].RowDefinitions[2].Height = new GridLength(1, GridUnitType.Star);
                // Each CombineDataGrid[j] goes into row j of the unit grid, while only
                // CombineDataGrid[0] gains three equal columns, one SettingDataGrid per column;
                // the column is added before [j] is read, so the index always exists.
                for (int j = 0; j < 3; j++)
                {
                    CombineDataGrid.Add(new Grid());
                    CombineDataGrid[j].SetValue(Grid.RowProperty, j);
                    CombineDataGrid[0].ColumnDefinitions.Add(new ColumnDefinition());
                    CombineDataGrid[0].ColumnDefinitions[j].Width = new GridLength(1, GridUnitType.Star);

                    SettingDataGrid.Add(new Grid());
                    SettingDataGrid[j].SetValue(Grid.ColumnProperty, j);

                    CombineDataGrid[0].Children.Add(SettingDataGrid[j]);
                    OutUnitGrid[i].Children.Add(CombineDataGrid[j]);
                }
                // The middle row gets two columns holding CompDataGrid[0] and [1], CompDataGrid[0]
                // is split into two rows for the two BaseIconGrid cells, and the bottom row gets
                // two equal columns for the CombineIconGrid cells.
                for (int j = 0; j < 2; j++)
                {
                    CombineDataGrid[1].ColumnDefinitions.Add(new ColumnDefinition());
                    // Width 2 - j gives 2* for j = 0 and 1* for j = 1, so the left column takes
                    // two thirds of the middle row.
                    CombineDataGrid[1].ColumnDefinitions[j].Width = new GridLength(2 - j, GridUnitType.Star);
                    CompDataGrid.Add(new Grid());
                    CompDataGrid[j].SetValue(Grid.ColumnProperty, j);

                    CompDataGrid[0].RowDefinitions.Add(new RowDefinition());
                    CompDataGrid[0].RowDefinitions[j].Height = new GridLength(1, GridUnitType.Star);
                    BaseIconGrid.Add(new Grid());
                    BaseIconGrid[j].SetValue(Grid.RowProperty, j);

                    CombineDataGrid[2].ColumnDefinitions.Add(new ColumnDefinition());
                    CombineDataGrid[2].ColumnDefinitions[j].Width = new GridLength(1, GridUnitType.Star);
                    CombineIconGrid.Add(new Grid());
                    CombineIconGrid[j].SetValue(Grid.ColumnProperty, j);

                    CombineDataGrid[1].Children.Add(CompDataGrid[j]);
                    CompDataGrid[0].Children.Add(BaseIconGrid[j]);
                    CombineDataGrid[2].Children.Add(CombineIconGrid[j]);
                }
                #endregion

                // This visibility binding reads Exist through VisibilityConverter and is shared by
                // every caption, value box and icon of this unit, so all of them follow the one
                // flag.
                Binding nowstatus = new Binding();
                nowstatus.Source = BindOutUnitButtonInfoList[i];
                nowstatus.Path = new System.Windows.PropertyPath("Exist");
                nowstatus.Converter = new VisibilityConverter();
                nowstatus.Mode = System.Windows.Data.BindingMode.OneWay;

                // A second visibility source read from TwoComp, used only for the second
                // compressor pair below.
                Binding status_twocomp = new Binding();
                status_twocomp.Source = BindOutUnitButtonInfoList[i];
                status_twocomp.Path = new System.Windows.PropertyPath("TwoComp");
                status_twocomp.Converter = new VisibilityConverter();
                status_twocomp.Mode = System.Windows.Data.BindingMode.OneWay;

                #region 外機部品共通部分
                // Caption text comes from ResourceService.Current at Resources.UI02_0316, bound
                // one-way so it follows that object when it reports a change.
                Binding name0 = new Binding();
                name0.Source = ResourceService.Current;
                name0.Path = new System.Windows.PropertyPath("Resources.UI02_0316");
                name0.Mode = System.Windows.Data.BindingMode.OneWay;
                label[halfcount].SetBinding(ContentControl.ContentProperty, name0);
                label[halfcount].HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                label[halfcount].SetBinding(Label.VisibilityProperty, nowstatus);
                SettingDataGrid[0].Children.Add(label[halfcount]);

                // Each value box shows one property of this unit's entry, here No, in the first
                // cell of the top row.
                Binding bind0 = new Binding();
                bind0.Source = BindOutUnitButtonInfoList[i];
                bind0.Path = new System.Windows.PropertyPath("No");
                bind0.Mode = System.Windows.Data.BindingMode.OneWay;
                text[halfcount].SetBinding(TextBox.VisibilityProperty, nowstatus);
                text[halfcount].SetBinding(TextBox.TextProperty, bind0);
                text[halfcount].Width = 35;
                SettingDataGrid[0].Children.Add(text[halfcount]);

                // Advanced after every caption and value pair so the next pair uses fresh controls
                // from the lists.
                halfcount++;

                Binding name2 = new Binding();
                name2.Source = ResourceService.Current;
                name2.Path = new System.Windows.PropertyPath("Resources.UI02_0317");
                name2.Mode = System.Windows.Data.BindingMode.OneWay;
                label[halfcount].SetBinding(ContentControl.ContentProperty, name2);
                label[halfcount].HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                label[halfcount].SetBinding(Label.VisibilityProperty, nowstatus);
                SettingDataGrid[1].Children.Add(label[halfcount]);

                // StarPrio is shown in the middle cell of the top row.
                Binding bind2 = new Binding();
                bind2.Source = BindOutUnitButtonInfoList[i];
                bind2.Path = new System.Windows.PropertyPath("StarPrio");
                bind2.Mode = System.Windows.Data.BindingMode.OneWay;
                text[halfcount].SetBinding(TextBox.VisibilityProperty, nowstatus);
                text[halfcount].SetBinding(TextBox.TextProperty, bind2);
                text[halfcount].Width = 35;
                SettingDataGrid[1].Children.Add(text[halfcount]);

                halfcount++;

                Binding name4 = new Binding();
                name4.Source = ResourceService.Current;
                name4.Path = new System.Windows.PropertyPath("Resources.UI02_0318");
                name4.Mode = System.Windows.Data.BindingMode.OneWay;
                label[halfcount].SetBinding(ContentControl.ContentProperty, name4);
                label[halfcount].HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                label[halfcount].SetBinding(Label.VisibilityProperty, nowstatus);
                SettingDataGrid[2].Children.Add(label[halfcount]);

                // DefGr is shown in the right cell of the top row.
                Binding bind4 = new Binding();
                bind4.Source = BindOutUnitButtonInfoList[i];
                bind4.Path = new System.Windows.PropertyPath("DefGr");
                bind4.Mode = System.Windows.Data.BindingMode.OneWay;
                text[halfcount].SetBinding(TextBox.VisibilityProperty, nowstatus);
                text[halfcount].SetBinding(TextBox.TextProperty, bind4);
                text[halfcount].Width = 35;
                SettingDataGrid[2].Children.Add(text[halfcount]);

                halfcount++;

                Binding name3 = new Binding();
                name3.Source = ResourceService.Current;
                name3.Path = new System.Windows.PropertyPath("Resources.UI02_0320");
                name3.Mode = System.Windows.Data.BindingMode.OneWay;
                label[halfcount].SetBinding(ContentControl.ContentProperty, name3);
                label[halfcount].HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                label[halfcount].SetBinding(Label.VisibilityProperty, nowstatus);
                // The Capa pair sits in CompDataGrid[1], the narrower right column of the middle
                // row.
                CompDataGrid[1].Children.Add(label[halfcount]);

                Binding bind3 = new Binding();
                bind3.Source = BindOutUnitButtonInfoList[i];
                bind3.Path = new System.Windows.PropertyPath("Capa");
                bind3.Mode = System.Windows.Data.BindingMode.OneWay;
                text[halfcount].SetBinding(TextBox.VisibilityProperty, nowstatus);
                text[halfcount].SetBinding(TextBox.TextProperty, bind3);
                text[halfcount].Width = 35;
                CompDataGrid[1].Children.Add(text[halfcount]);

                halfcount++;


                Binding name5 = new Binding();
                name5.Source = ResourceService.Current;
                name5.Path = new System.Windows.PropertyPath("Resources.UI02_0322");
                name5.Mode = System.Windows.Data.BindingMode.OneWay;
                label[halfcount].SetBinding(ContentControl.ContentProperty, name5);
                label[halfcount].HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                label[halfcount].SetBinding(Label.VisibilityProperty, nowstatus);
                // The Comp1 pair sits in the left cell of the bottom row; its box is 40 wide
                // against 35 for the others.
                CombineIconGrid[0].Children.Add(label[halfcount]);

                Binding bind5 = new Binding();
                bind5.Source = BindOutUnitButtonInfoList[i];
                bind5.Path = new System.Windows.PropertyPath("Comp1");
                bind5.Mode = System.Windows.Data.BindingMode.OneWay;
                text[halfcount].SetBinding(TextBox.VisibilityProperty, nowstatus);
                text[halfcount].SetBinding(TextBox.TextProperty, bind5);
                text[halfcount].Width = 40;
                CombineIconGrid[0].Children.Add(text[halfcount]);

                halfcount++;

                Binding name6 = new Binding();
                name6.Source = ResourceService.Current;
                name6.Path = new System.Windows.PropertyPath("Resources.UI02_0323");
                name6.Mode = System.Windows.Data.BindingMode.OneWay;
                label[halfcount].SetBinding(ContentControl.ContentProperty, name6);
                label[halfcount].HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                label[halfcount].SetBinding(Label.VisibilityProperty, nowstatus);
                // A second SetBinding on the same property replaces the first, so this caption's
                // visibility follows TwoComp alone.
                label[halfcount].SetBinding(Label.VisibilityProperty, status_twocomp);
                CombineIconGrid[1].Children.Add(label[halfcount]);

                Binding bind6 = new Binding();
                bind6.Source = BindOutUnitButtonInfoList[i];
                bind6.Path = new System.Windows.PropertyPath("Comp2");
                bind6.Mode = System.Windows.Data.BindingMode.OneWay;
                text[halfcount].SetBinding(TextBox.VisibilityProperty, nowstatus);
                // As with the caption above, the TwoComp binding replaces the Exist one on this
                // box's visibility.
                text[halfcount].SetBinding(TextBox.VisibilityProperty, status_twocomp);
                text[halfcount].SetBinding(TextBox.TextProperty, bind6);
                text[halfcount].Width = 40;
                CombineIconGrid[1].Children.Add(text[halfcount]);

                halfcount++;

                Binding name1 = new Binding();
                name1.Source = ResourceService.Current;
                name1.Path = new System.Windows.PropertyPath("Resources.UI02_0319");
                name1.Mode = System.Windows.Data.BindingMode.OneWay;
                label[halfcount].SetBinding(ContentControl.ContentProperty, name1);
                // Left and top alignment with a 15 left margin keeps this caption clear of the
                // check icon, which is aligned right in the same cell.
                label[halfcount].HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                label[halfcount].VerticalAlignment = System.Windows.VerticalAlignment.Top;
                label[halfcount].Margin = new System.Windows.Thickness(15, 0, 0, 0);
                label[halfcount].SetBinding(Label.VisibilityProperty, nowstatus);
                BaseIconGrid[0].Children.Add(label[halfcount]);

                // The check icon takes its image from CheckCode through IconUriConverter and its
                // visibility from Exist.
                Binding nocode2 = new Binding();
                nocode2.Source = BindOutUnitButtonInfoList[i];
                nocode2.Path = new System.Windows.PropertyPath("CheckCode");
                nocode2.Converter = new IconUriConverter();
                nocode2.Mode = System.Windows.Data.BindingMode.OneWay;
                OutUnitCheckIcon[i].SetBinding(Image.VisibilityProperty, nowstatus);
                OutUnitCheckIcon[i].SetBinding(Image.SourceProperty, nocode2);
                OutUnitCheckIcon[i].Height = 16;
                OutUnitCheckIcon[i].HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                OutUnitCheckIcon[i].VerticalAlignment = System.Windows.VerticalAlignment.Center;
                // The icon is 16 high and aligned right, sharing BaseIconGrid[0] with the caption
                // placed before it.
                BaseIconGrid[0].Children.Add(OutUnitCheckIcon[i]);

                halfcount++;

                Binding name7 = new Binding();
                name7.Source = ResourceService.Current;
                name7.Path = new System.Windows.PropertyPath("Resources.UI02_0321");
                name7.Mode = System.Windows.Data.BindingMode.OneWay;
                label[halfcount].SetBinding(ContentControl.ContentProperty, name7);
                label[halfcount].HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                label[halfcount].HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                label[halfcount].Margin = new System.Windows.Thickness(15, 0, 0, 0);
                label[halfcount].SetBinding(Label.VisibilityProperty, nowstatus);
                BaseIconGrid[1].Children.Add(label[halfcount]);

                // The notice icon follows the same pattern, with its image taken from NoticeCode
                // and shown in the lower BaseIconGrid row.
                Binding nocode3 = new Binding();
                nocode3.Source = BindOutUnitButtonInfoList[i];
                nocode3.Path = new System.Windows.PropertyPath("NoticeCode");
                nocode3.Converter = new IconUriConverter();
                nocode3.Mode = System.Windows.Data.BindingMode.OneWay;
                OutUnitNoticeIcon[i].SetBinding(Image.VisibilityProperty, nowstatus);
                OutUnitNoticeIcon[i].SetBinding(Image.SourceProperty, nocode3);
                OutUnitNoticeIcon[i].Height = 16;
                OutUnitNoticeIcon[i].HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                OutUnitNoticeIcon[i].VerticalAlignment = System.Windows.VerticalAlignment.Center;
                BaseIconGrid[1].Children.Add(OutUnitNoticeIcon[i]);
                #endregion

                // The fully built grid becomes the button's content, shown wherever
                // OutUnitTemplate places its content.
                OutUnits[i].Content = OutUnitGrid[i];

                Binding odninfotip = new Binding();
                odninfotip.Source = BindOutUnitButtonInfoList[i];
                odninfotip.Path = new PropertyPath("ToolTip");
                odninfotip.Mode = System.Windows.Data.BindingMode.OneWay;
                // The tooltip is the TextBlock bound one-way to the entry's ToolTip text, so it
                // follows that value as it changes.
                OutUnitTextBlock[i].SetBinding(TextBlock.TextProperty, odninfotip);
                OutUnits[i].ToolTip = new System.Windows.Controls.ToolTip();
                OutUnits[i].ToolTip = OutUnitTextBlock[i];

                // All five buttons share the one handler, OutUnitClick.
                OutUnits[i].Click += new System.Windows.RoutedEventHandler(OutUnitClick);

                // Each pass appends a button and then its spacer, so five passes add ten children
                // in that alternating order.
                OutUnitStack.Children.Add(OutUnits[i]);
                OutUnitStack.Children.Add(InsertData);
            }

            //バインディング設定
            Binding bind_ODUConnect = new Binding();
            // The three totals are bound once after the loop, all reading from the single
            // OutUnitTotal object.
            bind_ODUConnect.Source = OutUnitTotal;
            bind_ODUConnect.Path = new System.Windows.PropertyPath("TotalOutUnit");
            bind_ODUConnect.Mode = System.Windows.Data.BindingMode.OneWay;

            Binding bind_TotalHP = new Binding();
            bind_TotalHP.Source = OutUnitTotal;
            bind_TotalHP.Path = new PropertyPath("TotalHp");
            bind_TotalHP.Mode = System.Windows.Data.BindingMode.OneWay;

            Binding bind_LineAddr = new Binding();
            bind_LineAddr.Source = OutUnitTotal;
            bind_LineAddr.Path = new PropertyPath("LineAddr");
            bind_LineAddr.Mode = System.Windows.Data.BindingMode.OneWay;

            //バインディング実行
            ODUConnect_TextBox.SetBinding(TextBox.TextProperty, bind_ODUConnect);
            // Both text boxes are bound one-way, so they only display the totals and never write
            // them back.
            TotalHP_TextBox.SetBinding(TextBox.TextProperty, bind_TotalHP);
            LineAdd_Textbox.SetBinding(TextBox.TextProperty, bind_LineAddr);
        }

        private void CreateInUnitMegermentBar()
        {
            // InUnitHorizontalCount + 1 labels are numbered from 1; with a count of 8 this makes
            // labels "1" to "9".
            for (int i = 0; i < InUnitHorizontalCount + 1; i++)
            {
                InUnitLabelHorizontal.Add(new Label());
                InUnitLabelHorizontal[i].Content = (i + 1).ToString();
                // Each label takes its width from InUnitBottunWidth plus a margin of 2 on each
                // side.
                InUnitLabelHorizontal[i].Width = InUnitBottunWidth;
                InUnitLabelHorizontal[i].HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                InUnitLabelHorizontal[i].Margin = new System.Windows.Thickness(2, 0, 2, 0);
                InUnitHorizontalStack.Children.Add(InUnitLabelHorizontal[i]);
            }
            // The extra last label is blanked, so with a count of 8 the row shows "1" to "8"
            // followed by an empty label.
            InUnitLabelHorizontal[InUnitLabelHorizontal.Count - 1].Content = "";

            // Fourteen vertical labels: label 0 gets no text and label i gets i * 10, so labels 1
            // to 13 read "10" to "130".
            for (int i = 0; i < 14; i++)
            {
                InUnitLabelVertical.Add(new Label());

                if (i != 0)
                {
                    InUnitLabelVertical[i].Content = (i * 10).ToString();
                }

                // Each label takes its height from InUnitBottunHeight plus a margin of 2 above and
                // below, with its text right aligned.
                InUnitLabelVertical[i].Height = InUnitBottunHeight;
                InUnitLabelVertical[i].VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                InUnitLabelVertical[i].HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right;
                InUnitLabelVertical[i].Margin = new System.Windows.Thickness(0, 2, 0, 2);
                InUnitVerticalStack.Children.Add(InUnitLabelVertical[i]);
            }
            // Blanking the last label leaves "10" to "120" visible, between an empty top label and
            // an empty bottom label.
            InUnitLabelVertical[InUnitLabelVertical.Count - 1].Content = "";
        }
        #endregion
    }
}
