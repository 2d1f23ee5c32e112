/*
 * Builds a diagram of 128 unit cells in code and wires each visual to the matching entry of
 * BindInUnitCycleInfoList through one-way bindings. Cells are grouped five to a horizontal
 * StackPanel. Each panel starts with a pipe image whose shape depends on whether another row
 * follows. Each cell is a Grid that layers five images, a set of text labels and a transparent
 * toggle button, all stored in the page's Tab2_In_ lists. Tab2_In_ButtonSelectedCheck later reads
 * the toggle buttons from one of those lists to tell whether any cell is checked.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_shrm_a.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_shrm_a : Page, ISystemConfigPage
    {
        ////////////////
        //関数定義
        ////////////////
        /// <summary>
        /// 回路図作成
        /// </summary>
        private void Tab2_Disp()
        {
            // gr_list holds one cell Grid per unit and stu_list one row panel per five units. Both
            // start empty in every call, so stu_list[i / 5] always refers to the row that unit i
            // belongs to.
            List<Grid> gr_list = new List<Grid>();
            List<StackPanel> stu_list = new List<StackPanel>();

            // Only the host panel is emptied here, while the Tab2_In_ lists are only appended to
            // below. Index i of those lists names the control made for unit i only while each list
            // is empty when this method starts.
            CycleOutUnit128_V.Children.Clear();

            // The count of 128 is fixed, so BindInUnitCycleInfoList must hold at least 128 entries
            // and UnitDataSet[SelectedId] must answer InDoorData_get for the numbers 1 to 128.
            for (int i = 0; i < 128; i++)
            {
                // Every cell is 150 high, and its left margin of -1 pulls it one unit over the
                // previous element in the row, so neighbouring cells overlap by one
                // device-independent pixel.
                gr_list.Add(new Grid() { Height = 150, Margin = new System.Windows.Thickness(-1d, 0, 0, 0) });

                //横に伸びるグリットを5個毎に作成
                if (i % 5 == 0)
                {
                    // A new row starts at i = 0, 5, 10 and so on up to 125, which gives 26 rows in
                    // all; the last row holds only units 125 to 127.
                    stu_list.Add(new StackPanel() { Orientation = Orientation.Horizontal, Background = System.Windows.Media.Brushes.Transparent, HorizontalAlignment = System.Windows.HorizontalAlignment.Left });
                    CycleOutUnit128_V.Children.Add(stu_list[stu_list.Count - 1]);

                    //ポンプ1台接続時のケーブル。何台でもここはいらない
                    Grid gr_cab_ = new Grid() { Height = 150, Margin = new System.Windows.Thickness(5, 0, 0, 0) };
                    // The cable grid is added before any unit grid, so it is the first child of
                    // every row and sits to the left of that row's cells. Index i / 5 is the panel
                    // just added, because stu_list gained that entry for this same i.
                    stu_list[i / 5].Children.Add(gr_cab_);
                    var tab_Pipe = new Image()
                    {
                        Height = 150,
                        Stretch = System.Windows.Media.Stretch.None,
                        VerticalAlignment = System.Windows.VerticalAlignment.Top,
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                        Margin = new System.Windows.Thickness(0, 0, 0, 0)
                    };
                    // The pipe image of a row binds to the first unit of that row, so its picture
                    // follows entry i through SycleImageConverter.
                    System.Windows.Data.Binding binding2 = new System.Windows.Data.Binding();
                    binding2.Source = BindInUnitCycleInfoList[i];
                    binding2.Converter = new SycleImageConverter();
                    binding2.Mode = System.Windows.Data.BindingMode.OneWay;
                    // The T path is chosen while a unit five places further on exists, which is
                    // every row that has a row below it. For i = 120, 125 < 128 picks
                    // TAB2_PIPE_T_Image; for i = 125, 130 fails the test and the last row gets
                    // TAB2_PIPE_L_Image.
                    if ((i + 5) < 128)
                    {
                        binding2.Path = new System.Windows.PropertyPath("TAB2_PIPE_T_Image");
                    }
                    else
                    {
                        binding2.Path = new System.Windows.PropertyPath("TAB2_PIPE_L_Image");
                    }
                    // The pipe image is kept only inside the cable grid and not in any field list,
                    // so nothing else in the page reaches it after this method.
                    tab_Pipe.SetBinding(System.Windows.Controls.Image.SourceProperty, binding2);
                    gr_cab_.Children.Add(tab_Pipe);
                }
                //5個ごとにグリット作成したグリットの中へ1台用のグリットを作成
                stu_list[i / 5].Children.Add(gr_list[i]);
                // A Grid without rows or columns puts every child in the same cell and draws later
                // children on top. The add order below therefore sets the stacking: the images for
                // TAB2_BASE_Image, TAB2_FSUnit_Base_Image, TAB2_FSUnit_Left_Image,
                // TAB2_FSUnit_Right_Image and TAB2_InUnit_Image, then the labels, then the toggle
                // button topmost. Stretch None with top-left alignment keeps each picture at its
                // own size, anchored at the same corner.
                Tab2_In_Base_Image.Add(new Image()
                {
                    Height = 150,
                    Stretch = System.Windows.Media.Stretch.None,
                    VerticalAlignment = System.Windows.VerticalAlignment.Top,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    Margin = new System.Windows.Thickness(0, 0, 0, 0)
                });

                //画像読み込み
                System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
                // Each image gets its own Binding and converter instance. OneWay carries values
                // from the source entry to Image.Source and never back.
                binding.Source = BindInUnitCycleInfoList[i];
                binding.Converter = new SycleImageConverter();
                binding.Mode = System.Windows.Data.BindingMode.OneWay;
                binding.Path = new System.Windows.PropertyPath("TAB2_BASE_Image");
                Tab2_In_Base_Image[i].SetBinding(System.Windows.Controls.Image.SourceProperty, binding);
                gr_list[i].Children.Add(Tab2_In_Base_Image[i]);

                // The next three images repeat the same pattern and differ only in the source
                // property path. Each one is drawn above the images added before it.
                Tab2_In_FS_Base_Image.Add(new Image()
                {
                    Height = 150,
                    Stretch = System.Windows.Media.Stretch.None,
                    VerticalAlignment = System.Windows.VerticalAlignment.Top,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    Margin = new System.Windows.Thickness(0, 0, 0, 0)
                });

                System.Windows.Data.Binding binding15 = new System.Windows.Data.Binding();
                binding15.Source = BindInUnitCycleInfoList[i];
                binding15.Converter = new SycleImageConverter();
                binding15.Mode = System.Windows.Data.BindingMode.OneWay;
                binding15.Path = new System.Windows.PropertyPath("TAB2_FSUnit_Base_Image");
                Tab2_In_FS_Base_Image[i].SetBinding(System.Windows.Controls.Image.SourceProperty, binding15);
                gr_list[i].Children.Add(Tab2_In_FS_Base_Image[i]);

                Tab2_In_FS_Left_Image.Add(new Image()
                {
                    Height = 150,
                    Stretch = System.Windows.Media.Stretch.None,
                    VerticalAlignment = System.Windows.VerticalAlignment.Top,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    Margin = new System.Windows.Thickness(0, 0, 0, 0)
                });

                System.Windows.Data.Binding binding16 = new System.Windows.Data.Binding();
                binding16.Source = BindInUnitCycleInfoList[i];
                binding16.Converter = new SycleImageConverter();
                binding16.Mode = System.Windows.Data.BindingMode.OneWay;
                binding16.Path = new System.Windows.PropertyPath("TAB2_FSUnit_Left_Image");
                Tab2_In_FS_Left_Image[i].SetBinding(System.Windows.Controls.Image.SourceProperty, binding16);
                gr_list[i].Children.Add(Tab2_In_FS_Left_Image[i]);

                Tab2_In_FS_Right_Image.Add(new Image()
                {
                    Height = 150,
                    Stretch = System.Windows.Media.Stretch.None,
                    VerticalAlignment = System.Windows.VerticalAlignment.Top,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    Margin = new System.Windows.Thickness(0, 0, 0, 0)
                });

                System.Windows.Data.Binding binding17 = new System.Windows.Data.Binding();
                binding17.Source = BindInUnitCycleInfoList[i];
                binding17.Converter = new SycleImageConverter();
                binding17.Mode = System.Windows.Data.BindingMode.OneWay;
                binding17.Path = new System.Windows.PropertyPath("TAB2_FSUnit_Right_Image");
                Tab2_In_FS_Right_Image[i].SetBinding(System.Windows.Controls.Image.SourceProperty, binding17);
                gr_list[i].Children.Add(Tab2_In_FS_Right_Image[i]);

                Tab2_In_Unit_Image.Add(new Image()
                {
                    Height = 150,
                    Stretch = System.Windows.Media.Stretch.None,
                    VerticalAlignment = System.Windows.VerticalAlignment.Top,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    Margin = new System.Windows.Thickness(0, 0, 0, 0)
                });
                System.Windows.Data.Binding binding3 = new System.Windows.Data.Binding();
                binding3.Source = BindInUnitCycleInfoList[i];
                binding3.Converter = new SycleImageConverter();
                binding3.Mode = System.Windows.Data.BindingMode.OneWay;
                binding3.Path = new System.Windows.PropertyPath("TAB2_InUnit_Image");
                Tab2_In_Unit_Image[i].SetBinding(System.Windows.Controls.Image.SourceProperty, binding3);
                gr_list[i].Children.Add(Tab2_In_Unit_Image[i]);

                //どの室外とつながっているかの表示
                Tab2_In_No.Add(new Label() { Margin = new System.Windows.Thickness(4, 135, 0, 0), Padding = new System.Windows.Thickness(0), FontSize = 10, FontWeight = System.Windows.FontWeights.Bold });
                // The number label sits near the bottom of the 150-high cell at top margin 135,
                // and zero padding keeps its small bold text inside the cell.
                gr_list[i].Children.Add(Tab2_In_No[i]);
                //表示非表示の制御
                System.Windows.Data.Binding binding4 = new System.Windows.Data.Binding();
                // INUNITNUM is bound straight to Visibility with no converter, so that source
                // property has to supply a value Visibility accepts. The same binding4 object is
                // applied to the number, kind and type labels, so those three show and hide
                // together.
                binding4.Source = BindInUnitCycleInfoList[i];
                binding4.Path = new System.Windows.PropertyPath("INUNITNUM");
                binding4.Mode = System.Windows.Data.BindingMode.OneWay;
                Tab2_In_No[i].SetBinding(Label.VisibilityProperty, binding4);

                //表示非表示の制御
                System.Windows.Data.Binding bind_InUnitDetail = new System.Windows.Data.Binding();
                // bind_InUnitDetail is shared the same way by the PMV, TC1, TC2, TCJ, TA, TF, HP,
                // Fan and OpeReq labels, so one source property switches that whole group.
                bind_InUnitDetail.Source = BindInUnitCycleInfoList[i];
                bind_InUnitDetail.Path = new System.Windows.PropertyPath("IN_UNIT_DETAIL");
                bind_InUnitDetail.Mode = System.Windows.Data.BindingMode.OneWay;

                // InDoorData_get is called with i + 1, so list index 0 maps to number 1. The text
                // is built once as a plain string and is not bound, so later changes to that data
                // reach the label only when the diagram is rebuilt.
                Tab2_In_No_Num.Add(new Label() { Content = ("No." + UnitDataSet[SelectedId].InDoorData_get(i + 1).No.ToString()) });
                // Tab2_In_No_Num is never placed in a cell; only its Content is copied across.
                Tab2_In_No[i].Content = Tab2_In_No_Num[i].Content;


                Tab2_In_KindInfo.Add(new Label() { Margin = new System.Windows.Thickness(6, 15, 0, 0), Padding = new System.Windows.Thickness(0), FontSize = 10, FontWeight = System.Windows.FontWeights.Bold });
                gr_list[i].Children.Add(Tab2_In_KindInfo[i]);
                Tab2_In_KindInfo[i].SetBinding(Label.VisibilityProperty, binding4);
                // KIND_Num reaches the screen through a helper label that never enters the visual
                // tree. The binding is set on the helper, and the visible label gets a one-time
                // copy of whatever the helper's Content holds at that moment. Later source changes
                // update the helper only, while the visible label keeps the copied value; every
                // _Num pair below works the same way.
                Tab2_In_KindInfo_Num.Add(new Label());
                System.Windows.Data.Binding binding5 = new System.Windows.Data.Binding();
                binding5.Source = BindInUnitCycleInfoList[i];
                binding5.Path = new System.Windows.PropertyPath("KIND_Num");
                binding5.Mode = System.Windows.Data.BindingMode.OneWay;
                Tab2_In_KindInfo_Num[i].SetBinding(Label.ContentProperty, binding5);
                Tab2_In_KindInfo[i].Content = Tab2_In_KindInfo_Num[i].Content;

                Tab2_In_TypeInfo.Add(new Label() { Margin = new System.Windows.Thickness(6, 25, 0, 0), Padding = new System.Windows.Thickness(0), FontSize = 10, FontWeight = System.Windows.FontWeights.Bold });
                gr_list[i].Children.Add(Tab2_In_TypeInfo[i]);
                // The type label sits ten units below the kind label (top margins 25 and 15) and
                // shares its visibility binding.
                Tab2_In_TypeInfo[i].SetBinding(Label.VisibilityProperty, binding4);
                Tab2_In_TypeInfo_Num.Add(new Label());
                System.Windows.Data.Binding binding6 = new System.Windows.Data.Binding();
                binding6.Source = BindInUnitCycleInfoList[i];
                binding6.Path = new System.Windows.PropertyPath("TYPE_Num");
                binding6.Mode = System.Windows.Data.BindingMode.OneWay;
                Tab2_In_TypeInfo_Num[i].SetBinding(Label.ContentProperty, binding6);
                Tab2_In_TypeInfo[i].Content = Tab2_In_TypeInfo_Num[i].Content;

                // The label stretches across the cell, so zero left margin, right margin 97 and
                // right-aligned content make the PMV text end 97 units from the cell's right edge.
                // TC2 and TCJ use the same scheme with 96.
                Tab2_In_PMV.Add(new Label() { Margin = new System.Windows.Thickness(0, 56, 97, 0), Padding = new System.Windows.Thickness(0), FontSize = 10, FontWeight = System.Windows.FontWeights.Bold, HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right });
                gr_list[i].Children.Add(Tab2_In_PMV[i]);
                Tab2_In_PMV[i].SetBinding(Label.VisibilityProperty, bind_InUnitDetail);
                Tab2_In_PMV_Num.Add(new Label());
                System.Windows.Data.Binding binding7 = new System.Windows.Data.Binding();
                binding7.Source = BindInUnitCycleInfoList[i];
                binding7.Path = new System.Windows.PropertyPath("PMV_Num");
                binding7.Mode = System.Windows.Data.BindingMode.OneWay;
                Tab2_In_PMV_Num[i].SetBinding(Label.ContentProperty, binding7);
                Tab2_In_PMV[i].Content = Tab2_In_PMV_Num[i].Content;




                // TC1, TA, TF, HP and Fan keep the default left content alignment, so their left
                // margins (97, 102, 102, 34 and 34) fix where the text starts. TA/TF and HP/Fan
                // form two short columns at top margins 110 and 120.
                Tab2_In_TC1.Add(new Label() { Margin = new System.Windows.Thickness(97, 83, 0, 0), Padding = new System.Windows.Thickness(0), FontSize = 10, FontWeight = System.Windows.FontWeights.Bold });
                gr_list[i].Children.Add(Tab2_In_TC1[i]);
                Tab2_In_TC1[i].SetBinding(Label.VisibilityProperty, bind_InUnitDetail);
                Tab2_In_TC1_Num.Add(new Label());
                System.Windows.Data.Binding binding8 = new System.Windows.Data.Binding();
                binding8.Source = BindInUnitCycleInfoList[i];
                binding8.Path = new System.Windows.PropertyPath("TC1_Num");
                binding8.Mode = System.Windows.Data.BindingMode.OneWay;
                Tab2_In_TC1_Num[i].SetBinding(Label.ContentProperty, binding8);
                Tab2_In_TC1[i].Content = Tab2_In_TC1_Num[i].Content;

                Tab2_In_TC2.Add(new Label() { Margin = new System.Windows.Thickness(0, 77, 96, 0), Padding = new System.Windows.Thickness(0), FontSize = 10, FontWeight = System.Windows.FontWeights.Bold, HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right });
                gr_list[i].Children.Add(Tab2_In_TC2[i]);
                Tab2_In_TC2[i].SetBinding(Label.VisibilityProperty, bind_InUnitDetail);
                Tab2_In_TC2_Num.Add(new Label());
                System.Windows.Data.Binding binding9 = new System.Windows.Data.Binding();
                binding9.Source = BindInUnitCycleInfoList[i];
                binding9.Path = new System.Windows.PropertyPath("TC2_Num");
                binding9.Mode = System.Windows.Data.BindingMode.OneWay;
                Tab2_In_TC2_Num[i].SetBinding(Label.ContentProperty, binding9);
                Tab2_In_TC2[i].Content = Tab2_In_TC2_Num[i].Content;

                Tab2_In_TCJ.Add(new Label() { Margin = new System.Windows.Thickness(0, 89, 96, 0), Padding = new System.Windows.Thickness(0), FontSize = 10, FontWeight = System.Windows.FontWeights.Bold, HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right });
                gr_list[i].Children.Add(Tab2_In_TCJ[i]);
                Tab2_In_TCJ[i].SetBinding(Label.VisibilityProperty, bind_InUnitDetail);
                Tab2_In_TCJ_Num.Add(new Label());
                System.Windows.Data.Binding binding10 = new System.Windows.Data.Binding();
                binding10.Source = BindInUnitCycleInfoList[i];
                binding10.Path = new System.Windows.PropertyPath("TCJ_Num");
                binding10.Mode = System.Windows.Data.BindingMode.OneWay;
                Tab2_In_TCJ_Num[i].SetBinding(Label.ContentProperty, binding10);
                Tab2_In_TCJ[i].Content = Tab2_In_TCJ_Num[i].Content;



                Tab2_In_TA.Add(new Label() { Margin = new System.Windows.Thickness(102, 110, 0, 0), Padding = new System.Windows.Thickness(0), FontSize = 10, FontWeight = System.Windows.FontWeights.Bold });
                gr_list[i].Children.Add(Tab2_In_TA[i]);
                Tab2_In_TA[i].SetBinding(Label.VisibilityProperty, bind_InUnitDetail);
                Tab2_In_TA_Num.Add(new Label());
                System.Windows.Data.Binding binding11 = new System.Windows.Data.Binding();
                binding11.Source = BindInUnitCycleInfoList[i];
                binding11.Path = new System.Windows.PropertyPath("TA_Num");
                binding11.Mode = System.Windows.Data.BindingMode.OneWay;
                Tab2_In_TA_Num[i].SetBinding(Label.ContentProperty, binding11);
                Tab2_In_TA[i].Content = Tab2_In_TA_Num[i].Content;

                Tab2_In_TF.Add(new Label() { Margin = new System.Windows.Thickness(102, 120, 0, 0), Padding = new System.Windows.Thickness(0), FontSize = 10, FontWeight = System.Windows.FontWeights.Bold });
                gr_list[i].Children.Add(Tab2_In_TF[i]);
                Tab2_In_TF[i].SetBinding(Label.VisibilityProperty, bind_InUnitDetail);
                Tab2_In_TF_Num.Add(new Label());
                System.Windows.Data.Binding binding12 = new System.Windows.Data.Binding();
                binding12.Source = BindInUnitCycleInfoList[i];
                binding12.Path = new System.Windows.PropertyPath("TF_Num");
                binding12.Mode = System.Windows.Data.BindingMode.OneWay;
                Tab2_In_TF_Num[i].SetBinding(Label.ContentProperty, binding12);
                Tab2_In_TF[i].Content = Tab2_In_TF_Num[i].Content;

                Tab2_In_HP.Add(new Label() { Margin = new System.Windows.Thickness(34, 110, 0, 0), Padding = new System.Windows.Thickness(0), FontSize = 10, FontWeight = System.Windows.FontWeights.Bold });
                gr_list[i].Children.Add(Tab2_In_HP[i]);
                Tab2_In_HP[i].SetBinding(Label.VisibilityProperty, bind_InUnitDetail);
                Tab2_In_HP_Num.Add(new Label());
                System.Windows.Data.Binding binding13 = new System.Windows.Data.Binding();
                binding13.Source = BindInUnitCycleInfoList[i];
                binding13.Path = new System.Windows.PropertyPath("HP_Num");
                binding13.Mode = System.Windows.Data.BindingMode.OneWay;
                Tab2_In_HP_Num[i].SetBinding(Label.ContentProperty, binding13);
                Tab2_In_HP[i].Content = Tab2_In_HP_Num[i].Content;

                Tab2_In_Fan.Add(new Label() { Margin = new System.Windows.Thickness(34, 120, 0, 0), Padding = new System.Windows.Thickness(0), FontSize = 10, FontWeight = System.Windows.FontWeights.Bold });
                gr_list[i].Children.Add(Tab2_In_Fan[i]);
                Tab2_In_Fan[i].SetBinding(Label.VisibilityProperty, bind_InUnitDetail);
                Tab2_In_Fan_Num.Add(new Label());
                System.Windows.Data.Binding binding14 = new System.Windows.Data.Binding();
                binding14.Source = BindInUnitCycleInfoList[i];
                binding14.Path = new System.Windows.PropertyPath("FAN_Num");
                binding14.Mode = System.Windows.Data.BindingMode.OneWay;
                Tab2_In_Fan_Num[i].SetBinding(Label.ContentProperty, binding14);
                Tab2_In_Fan[i].Content = Tab2_In_Fan_Num[i].Content;



                // The operation label shares the bottom line (top 135) with the number label and
                // starts 50 units in, to the right of it.
                Tab2_In_OpeReq.Add(new Label() { Margin = new System.Windows.Thickness(50, 135, 0, 0), Padding = new System.Windows.Thickness(0), FontSize = 10, FontWeight = System.Windows.FontWeights.Bold });
                gr_list[i].Children.Add(Tab2_In_OpeReq[i]);
                Tab2_In_OpeReq[i].SetBinding(Label.VisibilityProperty, bind_InUnitDetail);
                Tab2_In_Ope_Num.Add(new Label());
                System.Windows.Data.Binding binding18 = new System.Windows.Data.Binding();
                binding18.Source = BindInUnitCycleInfoList[i];
                binding18.Path = new System.Windows.PropertyPath("MODE_Num");
                binding18.Mode = System.Windows.Data.BindingMode.OneWay;
                Tab2_In_Ope_Num[i].SetBinding(Label.ContentProperty, binding18);
                Tab2_In_Req_Num.Add(new Label());
                System.Windows.Data.Binding binding19 = new System.Windows.Data.Binding();
                binding19.Source = BindInUnitCycleInfoList[i];
                binding19.Path = new System.Windows.PropertyPath("REQ_Num");
                binding19.Mode = System.Windows.Data.BindingMode.OneWay;
                Tab2_In_Req_Num[i].SetBinding(Label.ContentProperty, binding19);
                // The operation text joins the MODE_Num and REQ_Num helper contents with one
                // space. ?.ToString() turns a null Content into null, which concatenation treats
                // as empty. So helper values "A" and "B" give "A B", and two null contents give a
                // single space. Like the other labels, the text is copied once.
                Tab2_In_OpeReq[i].Content = (Tab2_In_Ope_Num[i].Content?.ToString() + " " + Tab2_In_Req_Num[i].Content?.ToString());



                // The toggle button is added last, so it lies over every image and label and takes
                // clicks for the whole cell. Tag holds the unit index as a string, for example "7"
                // for unit 7, so a handler can find the cell from the sender. FindResource throws
                // if no resource named Cycle_Button is reachable, and the as cast leaves Style
                // null if the resource is not a Style.
                Tab2_In_Button.Add(new System.Windows.Controls.Primitives.ToggleButton()
                {
                    Background = System.Windows.Media.Brushes.Transparent,
                    Style = FindResource("Cycle_Button") as System.Windows.Style,
                    Tag = i.ToString()
                });
                // Every cell's button is subscribed to the same InUnitClick handler right after
                // this, so Tag is the only value that tells the cells apart.
                gr_list[i].Children.Add(Tab2_In_Button[i]);

                //クリックイベント
                Tab2_In_Button[i].Click += InUnitClick;
            }
        }

        /// <summary>
        /// ボタンクリックを検出
        /// </summary>
        /// <returns></returns>
        private bool Tab2_In_ButtonSelectedCheck()
        {
            // The result starts false, so an empty Tab2_In_Button list, or one where no button is
            // checked, returns false.
            bool returnValue = false;

            // The scan runs in list order, which follows unit order when the list was filled by a
            // single Tab2_Disp call.
            for (int i = 0; i < Tab2_In_Button.Count; i++)
            {
                // IsChecked is a nullable bool, so comparing with true counts the indeterminate
                // null state as not checked.
                if (Tab2_In_Button[i].IsChecked == true)
                {
                    returnValue = true;
                    // One checked button is enough for the result, so the loop stops at the first
                    // one found.
                    break;
                }
            }
            return returnValue;
        }

    };
}
