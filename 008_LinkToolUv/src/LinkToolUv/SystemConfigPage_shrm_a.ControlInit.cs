/*
 * Builds the page's controls in code and fills two display-name lists through reflection.
 * DetailInfomationKindSetting loads DataFrames.dll, creates the outdoor and indoor unit classes,
 * and for each all-uppercase property stores the text that getPropertyValue returns into
 * ViewKind_O and ViewKind_I. ControlInit then runs three builders in a fixed order: the five
 * outdoor unit cards with their summary boxes, the indoor ruler labels, and last the indoor area.
 * The builders append to shared page lists such as OutUnits, OutUnitGrid, OutUnitCheckIcon and
 * InUnitLabelHorizontal, then reach new items by loop index. They therefore expect those lists to
 * start empty. The outdoor cards bind to BindOutUnitButtonInfoList by index, so that list needs at
 * least five entries first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Shapes;
using System.Windows.Media;
using Newtonsoft.Json.Linq;

namespace LinkToolUv
{
    #region Page_Define

    /// <summary>
    /// SystemConfigPage_shrm_a.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_shrm_a : System.Windows.Controls.Page,ISystemConfigPage
    {
        /// <summary>
        /// Fills ViewKind_O and ViewKind_I with display text taken from DataFrames.dll. Each list
        /// is cleared first, so a second call replaces its contents instead of appending to them.
        /// Entries come in the order GetProperties returns them, and .NET does not guarantee that
        /// order.
        /// </summary>
        public void DetailInfomationKindSetting()
        {
            //Define area of User when view the Detail infomation of UnitSelectionDetail
            Assembly outUnitclassAssembly = AppDomain.CurrentDomain.Load(Assembly.LoadFrom("DataFrames.dll").GetName());
            // If DataFrames.OutDoorUnitClass cannot be found, GetType returns null and the
            // CreateInstance call below throws. The same assembly object is reused later to look
            // up the indoor class.
            Type outUnitclass = outUnitclassAssembly.GetType("DataFrames.OutDoorUnitClass");
            // Activator.CreateInstance needs the class to have a public parameterless constructor.
            // The instance exists only so that getPropertyValue can be invoked on it.
            Object outUnitclassObj = Activator.CreateInstance(outUnitclass);
            // GetMethod looks up the method by name alone, so it throws AmbiguousMatchException if
            // getPropertyValue is ever overloaded.
            MethodInfo getOUPropertyValueMethod = outUnitclass.GetMethod("getPropertyValue");
            PropertyInfo[] outUnitProperties = outUnitclass.GetProperties();
            ViewKind_O.Clear();
            // Only properties whose names equal their upper-case form are kept. For example
            // "MODEL" passes and "Model" is skipped. A name with no letters at all also passes,
            // because ToUpper leaves it unchanged.
            foreach (PropertyInfo pi in outUnitProperties)
            {
                //If Small letter, this infomation is not for View, so skip
                if (pi.Name != pi.Name.ToUpper())
                {
                    // Skipped properties add nothing to the list, so ViewKind_O can be shorter
                    // than the property list, or empty.
                    continue;
                }
                // The property name is passed as a string argument, not read through PropertyInfo.
                // If the result is not a string, the cast throws InvalidCastException. A null
                // result is added to the list as null.
                String usrView = (string)getOUPropertyValueMethod.Invoke(outUnitclassObj, new object[] { pi.Name });
                ViewKind_O.Add(usrView);
            }

            //Define area of User when view the Detail infomation of UnitSelectionDetail
            Type inUnitclass = outUnitclassAssembly.GetType("DataFrames.InDoorUnitClass");
            // The indoor class comes from the assembly already loaded above, so DataFrames.dll is
            // loaded only once per call. It must also have a public parameterless constructor.
            Object inUnitclassObj = Activator.CreateInstance(inUnitclass);
            // The same name-only lookup applies here: an overloaded getPropertyValue on the indoor
            // class would also make GetMethod throw.
            MethodInfo getIUPropertyValueMethod = inUnitclass.GetMethod("getPropertyValue");
            var inUnitProperties = inUnitclass.GetProperties();

            // The indoor list is cleared on its own, after the outdoor list has been refilled.
            ViewKind_I.Clear();
            // The indoor filter is the same upper-case rule used for the outdoor class.
            foreach (PropertyInfo pi in inUnitProperties)
            {
                //If Small letter, this infomation is not for View, so skip
                if (pi.Name != pi.Name.ToUpper())
                {
                    continue;
                }
                // Each indoor display string is added in reflection order, just like the outdoor
                // ones.
                String usrView = (string)getIUPropertyValueMethod.Invoke(inUnitclassObj, new object[] { pi.Name });
                ViewKind_I.Add(usrView);
            }

        }

        /// <summary>
        /// Runs the three builders one after another. Calling ControlInit a second time would
        /// append a second set of buttons and labels to the same lists and stacks.
        /// </summary>
        private void ControlInit()
        {
            //Create Out Unit Control, and connect the realtime data 
            CreateOutUnitArea();

            //Create indoor discunit, and align the class address
            CreateInUnitMegermentBar();

            //assing model name, capacity(no matter discunit can't assgin model name)
            CreateInUnitArea();
        }

        /// <summary>
        /// Builds five outdoor unit toggle buttons, a fixed count unrelated to the size of
        /// BindOutUnitButtonInfoList. Each card's content is a nested grid of titles, values and
        /// icons bound to BindOutUnitButtonInfoList[unitCount]. Afterwards the method binds three
        /// summary text boxes to OutUnitTotal.
        /// </summary>
        private void CreateOutUnitArea()
        {
            for (int unitCount = 0; unitCount < 5; unitCount++)
            {
                // The Tag holds the unit index as a string, "0" through "4". Each item is read
                // back with the index right after Add, which only works if OutUnits, OutUnitGrid
                // and OutUnitTextBlock were empty on entry.
                OutUnits.Add(new System.Windows.Controls.Primitives.ToggleButton() { Tag = unitCount.ToString() });
                OutUnitGrid.Add(new Grid());
                OutUnitTextBlock.Add(new TextBlock());
                OutUnits[unitCount].Width = 200;
                OutUnits[unitCount].Height = 155;
                OutUnits[unitCount].HorizontalAlignment = HorizontalAlignment.Center;
                OutUnits[unitCount].VerticalAlignment = VerticalAlignment.Top;
                OutUnits[unitCount].BorderThickness = new Thickness(1);
                // FindResource throws if the OutUnitTemplate key is missing. If the resource is
                // not a ControlTemplate, the "as" cast gives null instead.
                OutUnits[unitCount].Template = this.FindResource("OutUnitTemplate") as ControlTemplate;
                // The content grid is derived from the button's size. With 200 by 155 it comes to
                // 190 by 140, which leaves room for the template's border.
                OutUnitGrid[unitCount].Width = OutUnits[unitCount].Width - 10;
                OutUnitGrid[unitCount].Height = OutUnits[unitCount].Height - 15;
                OutUnitGrid[unitCount].VerticalAlignment = VerticalAlignment.Top;

                // These lists are local to each unit: eight labels, six value boxes and two
                // rectangles, all indexed together through counter further down.
                List<System.Windows.Controls.Label> DataTitle = new List<System.Windows.Controls.Label>();
                List<System.Windows.Controls.TextBox> DataVal = new List<System.Windows.Controls.TextBox>();
                List<Rectangle> DataColor = new List<Rectangle>();

                //Add label. 8item
                for (int listCount = 0; listCount < 8; listCount++)
                {
                    DataTitle.Add(new System.Windows.Controls.Label());
                }

                //Add textbox. 6item
                for (int listCount = 0; listCount < 6; listCount++)
                {
                    DataVal.Add(new System.Windows.Controls.TextBox());
                    DataVal[listCount].Height = 20;
                    DataVal[listCount].HorizontalAlignment = HorizontalAlignment.Center;
                    DataVal[listCount].VerticalAlignment = VerticalAlignment.Top;
                    DataVal[listCount].HorizontalContentAlignment = HorizontalAlignment.Center;
                    DataVal[listCount].VerticalContentAlignment = VerticalAlignment.Center;
                    // The 22 top margin pushes each value box below the title label that shares
                    // its grid cell.
                    DataVal[listCount].Margin = new Thickness(0, 22, 0, 0);
                    // The values are display only, and all of them arrive through OneWay bindings.
                    DataVal[listCount].IsReadOnly = true;
                }

                //Add rectangle. 2item
                for (int listCount = 0; listCount < 2; listCount++)
                {
                    DataColor.Add(new Rectangle());
                    DataColor[listCount].Fill = Brushes.White;
                    DataColor[listCount].Width = 16;
                    DataColor[listCount].Height = 16;
                    DataColor[listCount].VerticalAlignment = VerticalAlignment.Center;
                    DataColor[listCount].HorizontalAlignment = HorizontalAlignment.Right;
                    DataColor[listCount].Margin = new Thickness(0, 0, 0, 0);
                }

                //Add Image control
                OutUnitNoticeIcon.Add(new Image());
                OutUnitCheckIcon.Add(new Image());

                // counter walks the titles in this order: 0 model name, 1 class, 2 kind, 3 capa, 4
                // comp1, 5 comp2, 6 ground, 7 notice. DataVal is indexed by the same counter only
                // up to 5, which matches its six entries.
                int counter = 0;
                List<Grid> TotalGrid = new List<Grid>();
                List<Grid> TotalGridTime1 = new List<Grid>();
                List<Grid> TotalGridTime2 = new List<Grid>();
                List<Grid> TotalGridTime3 = new List<Grid>();
                List<Grid> TotalGridTime4 = new List<Grid>();
                // A fresh 3-pixel-high spacer is made for each unit, because one element cannot be
                // a child of the stack twice.
                Grid spGrid = new Grid();
                spGrid.Height = 3;

                // Layout Data Row
                OutUnitGrid[unitCount].RowDefinitions.Add(new RowDefinition());
                OutUnitGrid[unitCount].RowDefinitions.Add(new RowDefinition());
                OutUnitGrid[unitCount].RowDefinitions.Add(new RowDefinition());
                // The three rows split the height in the ratio 1 : 1.3 : 1. With a height of 140
                // that gives roughly 42.4, 55.2 and 42.4 pixels.
                OutUnitGrid[unitCount].RowDefinitions[0].Height = new GridLength(1, GridUnitType.Star);
                OutUnitGrid[unitCount].RowDefinitions[1].Height = new GridLength(1.3, GridUnitType.Star);
                OutUnitGrid[unitCount].RowDefinitions[2].Height = new GridLength(1, GridUnitType.Star);
                
                // Runs three times, once per row. Each pass places TotalGrid[rowCount] in its row.
                // It also adds one equal column plus a TotalGridTime1 cell to TotalGrid[0], which
                // exists from the first pass onward. The top row ends up with three equal cells.
                for (int rowCount = 0; rowCount < OutUnitGrid[unitCount].RowDefinitions.Count; rowCount++)
                {
                    TotalGrid.Add(new Grid());
                    Grid.SetRow(TotalGrid[rowCount], rowCount);

                    // Layout Data Column
                    TotalGrid[0].ColumnDefinitions.Add(new ColumnDefinition());
                    TotalGrid[0].ColumnDefinitions[rowCount].Width = new GridLength(1, GridUnitType.Star);
                    TotalGridTime1.Add(new Grid());
                    Grid.SetColumn(TotalGridTime1[rowCount], rowCount);

                    TotalGrid[0].Children.Add(TotalGridTime1[rowCount]);
                    OutUnitGrid[unitCount].Children.Add(TotalGrid[rowCount]);
                }

                // Two passes build the middle and bottom rows. The middle row gets a wide left
                // column and a narrow right column. Its left column, TotalGridTime2[0], is split
                // into two equal rows of TotalGridTime3 cells. The bottom row gets two equal
                // TotalGridTime4 columns.
                for (int rowCount = 0; rowCount < 2; rowCount++)
                {
                    TotalGrid[1].ColumnDefinitions.Add(new ColumnDefinition());
                    // The width is 2 - rowCount stars, so column 0 gets 2* and column 1 gets 1*:
                    // two thirds and one third of the middle row.
                    TotalGrid[1].ColumnDefinitions[rowCount].Width = new GridLength(2 - rowCount, GridUnitType.Star);
                    TotalGridTime2.Add(new Grid());
                    Grid.SetColumn(TotalGridTime2[rowCount], rowCount);
                
                    // TotalGridTime2[0] is created in the first pass, so the second pass can add
                    // its second row to it.
                    TotalGridTime2[0].RowDefinitions.Add(new RowDefinition());
                    TotalGridTime2[0].RowDefinitions[rowCount].Height = new GridLength(1, GridUnitType.Star);
                    TotalGridTime3.Add(new Grid());
                    Grid.SetRow(TotalGridTime3[rowCount], rowCount);

                    TotalGrid[2].ColumnDefinitions.Add(new ColumnDefinition());
                    TotalGrid[2].ColumnDefinitions[rowCount].Width = new GridLength(1, GridUnitType.Star);
                    TotalGridTime4.Add(new Grid());
                    Grid.SetColumn(TotalGridTime4[rowCount], rowCount);

                    TotalGrid[1].Children.Add(TotalGridTime2[rowCount]);
                    TotalGridTime2[0].Children.Add(TotalGridTime3[rowCount]);
                    TotalGrid[2].Children.Add(TotalGridTime4[rowCount]);
                }
                    
                // Title of Operation
                Binding titleOnOffBind = new Binding();
                // Every title, value and icon in this card takes its visibility from this one
                // binding. VisibilityConverter applies it to the unit's Exist property.
                titleOnOffBind.Source = BindOutUnitButtonInfoList[unitCount];
                titleOnOffBind.Path = new PropertyPath("Exist");
                titleOnOffBind.Converter = new VisibilityConverter();
                titleOnOffBind.Mode = BindingMode.OneWay;

                // Title of Module reference to snap of RC-632
                Binding titleSingCompBind1 = new Binding();
                // Only the Comp2 title and value use this binding. Their visibility is set from
                // TwoComp through the same converter.
                titleSingCompBind1.Source = BindOutUnitButtonInfoList[unitCount];
                titleSingCompBind1.Path = new PropertyPath("TwoComp");
                titleSingCompBind1.Converter = new VisibilityConverter();
                titleSingCompBind1.Mode = BindingMode.OneWay;
                
                // Title of Model name
                Binding titleTextTitleBind1 = new Binding();
                // Title text is bound to ResourceService.Current under a Resources.UI02_ key
                // rather than assigned directly. The other title bindings below follow the same
                // pattern.
                titleTextTitleBind1.Source = ResourceService.Current;
                titleTextTitleBind1.Path = new PropertyPath("Resources.UI02_0316");
                titleTextTitleBind1.Mode = BindingMode.OneWay;
                // counter is 0 here, so this is DataTitle[0], placed in the first top-row cell
                // together with DataVal[0].
                DataTitle[counter].SetBinding(ContentProperty, titleTextTitleBind1);
                DataTitle[counter].HorizontalAlignment = HorizontalAlignment.Center;
                DataTitle[counter].SetBinding(VisibilityProperty, titleOnOffBind);
                TotalGridTime1[0].Children.Add(DataTitle[counter]);

                Binding tbVal1 = new Binding();
                tbVal1.Source = BindOutUnitButtonInfoList[unitCount];
                tbVal1.Path = new PropertyPath("No");
                tbVal1.Mode = BindingMode.OneWay;
                DataVal[counter].SetBinding(VisibilityProperty, titleOnOffBind);
                // Shows the unit's No value under the model name title.
                DataVal[counter].SetBinding(TextBox.TextProperty, tbVal1);
                DataVal[counter].Width = 35;
                TotalGridTime1[0].Children.Add(DataVal[counter]);
                counter++;

                // Title of Class
                Binding titleTextTitleBind2 = new Binding();
                titleTextTitleBind2.Source = ResourceService.Current;
                titleTextTitleBind2.Path = new PropertyPath("Resources.UI02_0317");
                titleTextTitleBind2.Mode = BindingMode.OneWay;
                DataTitle[counter].SetBinding(ContentProperty, titleTextTitleBind2);
                DataTitle[counter].HorizontalAlignment = HorizontalAlignment.Center;
                DataTitle[counter].SetBinding(VisibilityProperty, titleOnOffBind);
                // counter is 1 here. The class title and its StarPrio value go into the middle
                // top-row cell.
                TotalGridTime1[1].Children.Add(DataTitle[counter]);

                Binding tbVal2 = new Binding();
                tbVal2.Source = BindOutUnitButtonInfoList[unitCount];
                tbVal2.Path = new PropertyPath("StarPrio");
                tbVal2.Mode = BindingMode.OneWay;
                DataVal[counter].SetBinding(VisibilityProperty, titleOnOffBind);
                DataVal[counter].SetBinding(TextBox.TextProperty, tbVal2);
                DataVal[counter].Width = 35;
                TotalGridTime1[1].Children.Add(DataVal[counter]);
                counter++;

                // Title of Kind
                Binding titleTextTitleBind3 = new Binding();
                titleTextTitleBind3.Source = ResourceService.Current;
                titleTextTitleBind3.Path = new PropertyPath("Resources.UI02_0318");
                titleTextTitleBind3.Mode = BindingMode.OneWay;
                DataTitle[counter].SetBinding(ContentProperty, titleTextTitleBind3);
                DataTitle[counter].HorizontalAlignment = HorizontalAlignment.Center;
                DataTitle[counter].SetBinding(VisibilityProperty, titleOnOffBind);
                // counter is 2 here. The kind title and its DefGr value go into the right top-row
                // cell.
                TotalGridTime1[2].Children.Add(DataTitle[counter]);

                Binding tbVal3 = new Binding();
                tbVal3.Source = BindOutUnitButtonInfoList[unitCount];
                tbVal3.Path = new PropertyPath("DefGr");
                tbVal3.Mode = BindingMode.OneWay;
                DataVal[counter].SetBinding(VisibilityProperty, titleOnOffBind);
                DataVal[counter].SetBinding(TextBox.TextProperty, tbVal3);
                DataVal[counter].Width = 35;
                TotalGridTime1[2].Children.Add(DataVal[counter]);
                counter++;

                // Title of Capa
                Binding titleTextTitleBind4 = new Binding();
                titleTextTitleBind4.Source = ResourceService.Current;
                titleTextTitleBind4.Path = new PropertyPath("Resources.UI02_0320");
                titleTextTitleBind4.Mode = BindingMode.OneWay;
                DataTitle[counter].SetBinding(ContentProperty, titleTextTitleBind4);
                DataTitle[counter].HorizontalAlignment = HorizontalAlignment.Center;
                DataTitle[counter].SetBinding(VisibilityProperty, titleOnOffBind);
                // counter is 3 here. Capa goes into the narrow right column of the middle row,
                // TotalGridTime2[1].
                TotalGridTime2[1].Children.Add(DataTitle[counter]);

                Binding tbVal4 = new Binding();
                tbVal4.Source = BindOutUnitButtonInfoList[unitCount];
                tbVal4.Path = new PropertyPath("Capa");
                tbVal4.Mode = BindingMode.OneWay;
                DataVal[counter].SetBinding(VisibilityProperty, titleOnOffBind);
                DataVal[counter].SetBinding(TextBox.TextProperty, tbVal4);
                DataVal[counter].Width = 35;
                TotalGridTime2[1].Children.Add(DataVal[counter]);
                counter++;


                // Title of Snap at Comp1
                Binding titleTextTitleBind5 = new Binding();
                titleTextTitleBind5.Source = ResourceService.Current;
                titleTextTitleBind5.Path = new PropertyPath("Resources.UI02_0322");
                titleTextTitleBind5.Mode = BindingMode.OneWay;
                DataTitle[counter].SetBinding(ContentProperty, titleTextTitleBind5);
                DataTitle[counter].HorizontalAlignment = HorizontalAlignment.Center;
                DataTitle[counter].SetBinding(VisibilityProperty, titleOnOffBind);
                // counter is 4 here. Comp1 takes the left bottom cell, and its value box is wider
                // at 40.
                TotalGridTime4[0].Children.Add(DataTitle[counter]);

                Binding tbVal5 = new Binding();
                tbVal5.Source = BindOutUnitButtonInfoList[unitCount];
                tbVal5.Path = new PropertyPath("Comp1");
                tbVal5.Mode = BindingMode.OneWay;
                DataVal[counter].SetBinding(VisibilityProperty, titleOnOffBind);
                DataVal[counter].SetBinding(TextBox.TextProperty, tbVal5);
                DataVal[counter].Width = 40;
                TotalGridTime4[0].Children.Add(DataVal[counter]);
                counter++;

                // Title of Snap at Comp2
                Binding titleTextTitleBind6 = new Binding();
                titleTextTitleBind6.Source = ResourceService.Current;
                titleTextTitleBind6.Path = new PropertyPath("Resources.UI02_0323");
                titleTextTitleBind6.Mode = BindingMode.OneWay;
                DataTitle[counter].SetBinding(ContentProperty, titleTextTitleBind6);
                DataTitle[counter].HorizontalAlignment = HorizontalAlignment.Center;
                DataTitle[counter].SetBinding(VisibilityProperty, titleOnOffBind);
                // The Comp2 title is bound to Exist and then to TwoComp, and the later binding is
                // the one that stays in effect on VisibilityProperty.
                DataTitle[counter].SetBinding(VisibilityProperty, titleSingCompBind1);
                // counter is 5 here. Comp2 takes the right bottom cell, TotalGridTime4[1].
                TotalGridTime4[1].Children.Add(DataTitle[counter]);

                Binding tbVal6 = new Binding();
                tbVal6.Source = BindOutUnitButtonInfoList[unitCount];
                tbVal6.Path = new PropertyPath("Comp2");
                tbVal6.Mode = BindingMode.OneWay;
                DataVal[counter].SetBinding(VisibilityProperty, titleOnOffBind);
                DataVal[counter].SetBinding(VisibilityProperty, titleSingCompBind1);
                DataVal[counter].SetBinding(TextBox.TextProperty, tbVal6);
                DataVal[counter].Width = 40;
                TotalGridTime4[1].Children.Add(DataVal[counter]);
                counter++;


                // Title of Ground
                Binding titleTextTitleBind7 = new Binding();
                titleTextTitleBind7.Source = ResourceService.Current;
                titleTextTitleBind7.Path = new PropertyPath("Resources.UI02_0319");
                titleTextTitleBind7.Mode = BindingMode.OneWay;
                // counter is 6 here. The ground title is left-aligned at the top of the upper half
                // of the middle row's left column. It has no value box; its check icon shares the
                // same cell.
                DataTitle[counter].SetBinding(ContentProperty, titleTextTitleBind7);
                DataTitle[counter].HorizontalAlignment = HorizontalAlignment.Left;
                DataTitle[counter].VerticalAlignment = VerticalAlignment.Top;
                DataTitle[counter].Margin = new Thickness(15, 0, 0, 0);
                DataTitle[counter].SetBinding(VisibilityProperty, titleOnOffBind);
                TotalGridTime3[0].Children.Add(DataTitle[counter]);

                // Check code 
                Binding tbVal8 = new Binding();
                tbVal8.Source = BindOutUnitButtonInfoList[unitCount];
                tbVal8.Path = new PropertyPath("CheckCode");
                // IconUriConverter turns the unit's CheckCode into the image source. The icon is
                // aligned right, opposite the left-aligned title.
                tbVal8.Converter = new IconUriConverter();
                tbVal8.Mode = BindingMode.OneWay;
                OutUnitCheckIcon[unitCount].SetBinding(VisibilityProperty, titleOnOffBind);
                OutUnitCheckIcon[unitCount].SetBinding(Image.SourceProperty, tbVal8);
                OutUnitCheckIcon[unitCount].Height = 16;
                OutUnitCheckIcon[unitCount].HorizontalAlignment = HorizontalAlignment.Right;
                OutUnitCheckIcon[unitCount].VerticalAlignment = VerticalAlignment.Center;
                TotalGridTime3[0].Children.Add(OutUnitCheckIcon[unitCount]);
                // This increment only moves counter to 7 for the notice title. No DataVal entry is
                // used at index 6.
                counter++;

                // Title of Notice
                Binding titleTextTitleBind8 = new Binding();
                titleTextTitleBind8.Source = ResourceService.Current;
                titleTextTitleBind8.Path = new PropertyPath("Resources.UI02_0321");
                titleTextTitleBind8.Mode = BindingMode.OneWay;
                DataTitle[counter].SetBinding(ContentProperty, titleTextTitleBind8);
                DataTitle[counter].HorizontalAlignment = HorizontalAlignment.Left;
                DataTitle[counter].HorizontalContentAlignment = HorizontalAlignment.Left;
                DataTitle[counter].Margin = new Thickness(15, 0, 0, 0);
                DataTitle[counter].SetBinding(VisibilityProperty, titleOnOffBind);
                // DataTitle[7] goes into the lower half of the left column, together with the
                // notice icon bound below.
                TotalGridTime3[1].Children.Add(DataTitle[counter]);

                // Notice code
                Binding tbVal9 = new Binding();
                tbVal9.Source = BindOutUnitButtonInfoList[unitCount];
                tbVal9.Path = new PropertyPath("NoticeCode");
                tbVal9.Converter = new IconUriConverter();
                tbVal9.Mode = BindingMode.OneWay;
                OutUnitNoticeIcon[unitCount].SetBinding(VisibilityProperty, titleOnOffBind);
                OutUnitNoticeIcon[unitCount].SetBinding(Image.SourceProperty, tbVal9);
                OutUnitNoticeIcon[unitCount].Height = 16;
                OutUnitNoticeIcon[unitCount].HorizontalAlignment = HorizontalAlignment.Right;
                OutUnitNoticeIcon[unitCount].VerticalAlignment = VerticalAlignment.Center;
                // OutUnitNoticeIcon and OutUnitCheckIcon hold one image per unit, indexed by
                // unitCount, unlike the per-unit local lists above.
                TotalGridTime3[1].Children.Add(OutUnitNoticeIcon[unitCount]);

                // Assign button from Grid
                OutUnits[unitCount].Content = OutUnitGrid[unitCount];

                // Binds the tooltip text to the unit's ToolTip property through a TextBlock, so
                // the tooltip follows the bound data.
                Binding tbVal10 = new Binding();
                tbVal10.Source = BindOutUnitButtonInfoList[unitCount];
                tbVal10.Path = new PropertyPath("ToolTip");
                tbVal10.Mode = BindingMode.OneWay;
                OutUnitTextBlock[unitCount].SetBinding(TextBlock.TextProperty, tbVal10);

                //Set To Unit button
                OutUnits[unitCount].ToolTip = new ToolTip();
                OutUnits[unitCount].ToolTip = OutUnitTextBlock[unitCount];
                // All five buttons share the OutUnitClick handler. The Tag set at creation tells
                // which unit was clicked.
                OutUnits[unitCount].Click += new RoutedEventHandler(OutUnitClick);

                //Assing the binding Outdoor Screen Fixed 2017 , 10,10
                OutUnitStack.Children.Add(OutUnits[unitCount]);
                // Each button is followed by its own spacer, so OutUnitStack receives ten children
                // in order: button, spacer, and so on.
                OutUnitStack.Children.Add(spGrid);
            }

            //只丟第一筆，與InDoor的init用UserSetTroubleShutingBinding一樣，但是只能分開
            Binding outUnitCountBinding = new Binding();
            // The three summary boxes bind to OutUnitTotal only once, after the loop, not per
            // unit. Their properties are TotalOutUnit, TotalHp and LineAddr.
            outUnitCountBinding.Source = OutUnitTotal;
            outUnitCountBinding.Path = new PropertyPath("TotalOutUnit");
            outUnitCountBinding.Mode = BindingMode.OneWay;
            this.ODUConnect_TextBox.SetBinding(TextBox.TextProperty, outUnitCountBinding);

            Binding hpCountBinding = new Binding();
            hpCountBinding.Source = OutUnitTotal;
            hpCountBinding.Path = new PropertyPath("TotalHp");
            hpCountBinding.Mode = BindingMode.OneWay;
            this.TotalHP_TextBox.SetBinding(TextBox.TextProperty, hpCountBinding);

            Binding OutAdrNumBinding = new Binding();
            OutAdrNumBinding.Source = OutUnitTotal;
            OutAdrNumBinding.Path = new PropertyPath("LineAddr");
            OutAdrNumBinding.Mode = BindingMode.OneWay;
            this.LineAdd_Textbox.SetBinding(TextBox.TextProperty, OutAdrNumBinding);
        }

        /// <summary>
        /// Builds the two ruler label rows around the indoor unit area. The horizontal labels take
        /// their width from InUnitBottunWidth and the vertical labels their height from
        /// InUnitBottunHeight. Both lists must be empty on entry, because items are indexed right
        /// after Add.
        /// </summary>
        private void CreateInUnitMegermentBar()
        {
            //Create control row horizontal
            for (int listCount = 0; listCount < InUnitHorizontalCount + 1; listCount++)
            {
                // Creates InUnitHorizontalCount + 1 labels numbered from 1. For a count of 8 that
                // gives "1" through "9", and the ninth is blanked afterwards.
                InUnitLabelHorizontal.Add(new System.Windows.Controls.Label());
                InUnitLabelHorizontal[listCount].Content = (listCount + 1).ToString();
                InUnitLabelHorizontal[listCount].Width = InUnitBottunWidth;
                InUnitLabelHorizontal[listCount].HorizontalContentAlignment = HorizontalAlignment.Center;
                InUnitLabelHorizontal[listCount].Margin = new Thickness(2, 0, 2, 0);
                InUnitHorizontalStack.Children.Add(InUnitLabelHorizontal[listCount]);
            }

            // Blanks the extra last horizontal label. If InUnitHorizontalCount were below zero the
            // list would be empty and this index would throw.
            InUnitLabelHorizontal[InUnitLabelHorizontal.Count - 1].Content = "";

            //Create control row vertical
            for (int listCount = 0; listCount < 14 + 0; listCount++)
            {
                // Makes fourteen vertical labels. Index 0 stays without content, and indexes 1 to
                // 13 show multiples of ten, "10" up to "130".
                InUnitLabelVertical.Add(new System.Windows.Controls.Label());
                if (listCount != 0)
                {
                    InUnitLabelVertical[listCount].Content = (listCount * 10).ToString();
                }
                InUnitLabelVertical[listCount].Height = InUnitBottunHeight;
                InUnitLabelVertical[listCount].VerticalContentAlignment = VerticalAlignment.Center;
                InUnitLabelVertical[listCount].HorizontalContentAlignment = HorizontalAlignment.Right;
                InUnitLabelVertical[listCount].Margin = new Thickness(0, 2, 0, 2);
                InUnitVerticalStack.Children.Add(InUnitLabelVertical[listCount]);
            }

            // Clears the last vertical label, so "130" is never shown. The visible marks end at
            // "120".
            InUnitLabelVertical[InUnitLabelVertical.Count - 1].Content = "";
        }
    }
    #endregion
}
