/*
 * Builds the refrigeration-cycle view for the second tab in code. It makes five outdoor-unit
 * panels in Stack_out and 128 indoor-unit panels laid out five to a row in CycleOutUnit128_V. Each
 * panel is a Grid of overlaid images and small labels. Their content comes from one-way bindings
 * to the matching entry of BindOutUnitCycleInfoList or BindInUnitCycleInfoList, and image values
 * pass through SycleImageConverter. UnitDataSet[SelectedId] supplies unit numbers and outdoor
 * validity. Every created control is appended to a page-level list, so position i in those lists
 * belongs to unit i. Each panel ends with a transparent ToggleButton wired to OutUnitClick or
 * InUnitClick, with the unit index stored in its Tag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace LinkToolUv
{
    public partial class SystemConfigPage_smms_mini : Page, ISystemConfigPage
    {
        /// <summary>
        /// Needs at least five entries in BindOutUnitCycleInfoList and 128 in
        /// BindInUnitCycleInfoList, and a valid SelectedId in UnitDataSet. Every Tab2_* list is
        /// appended to and then read back at [i]. That read finds the control just created only
        /// when the list held exactly i items before the Add, so all these lists have to start
        /// empty.
        /// </summary>
        private void Tab2_Disp()
        {

            // Drops outdoor panels left from an earlier build before the five new ones are
            // appended. The indoor container is cleared separately further down.
            Stack_out.Children.Clear();

            //===StackPanel_Cycle_Top_Pipe===//
            Binding bind;
            // A Binding cannot be changed once SetBinding has used it. That is why a fresh Binding
            // object is created for every target here and below, instead of giving bind a new
            // Path.
            bind = new Binding();
            // The top pipe image always follows the first outdoor entry, whichever outdoor units
            // are in use.
            bind.Source = BindOutUnitCycleInfoList[0];
            bind.Path = new PropertyPath("TAB2_PIPE_TOP_Image");
            bind.Converter = new SycleImageConverter();
            bind.Mode = BindingMode.OneWay;
            Cycle_Top_Pipe.SetBinding(Image.SourceProperty, bind);


            //===End_StackPanel_Cycle_Top_Pipe===//
            //=== CycleOutUnit ===//
            for (int i = 0;i < 5; i++)
            {
                //======Out_Unit=====//
                //---Grid_Cycle_Out_Unit---//
                Grid Grid_Cycle_Out_Unit = new Grid() { Focusable = true };

                //---Image_Tab2_Base---//
                Tab2_Out_Base_Image.Add(new Image() { Margin = new Thickness(0, 0, 0, 0), Focusable = true, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left });
                // Every image in the unit grid shares one cell with top-left alignment and
                // Stretch.None, so each is drawn at its own size from the corner. Later children
                // draw over earlier ones, which keeps this base image at the bottom.
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_Base_Image[i]);
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("TAB2_BASE_Image");
                bind.Converter = new SycleImageConverter();
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_Base_Image[i].SetBinding(Image.SourceProperty, bind);
                //---Image_Tab2_Base End---//

                //---Image_Tab2_Pipe---//
                Tab2_Out_Pipe_Image.Add(new Image() { Margin = new Thickness(0, 0, 0, 0), Focusable = true, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left });
                // The pipe image is added after the base so it draws on top of it. Which property
                // it binds to depends on the outdoor units that come after this one.
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_Pipe_Image[i]);
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];

                //----Tブランチなし----//
                bool TIsValid = false;
                // Looks only at units after this one. Units are numbered from 1 while i starts at
                // 0, so for i = 2 the loop checks OutDoorData_get(4) and OutDoorData_get(5). For
                // the last panel, i = 4, the loop body never runs, so that panel always gets the L
                // image.
                for (int num = i + 1; num < 5; num++)
                {
                    // A null IsValid counts as not valid. The loop keeps running after a hit, but
                    // TIsValid only ever moves from false to true.
                    if (UnitDataSet[SelectedId].OutDoorData_get(num + 1).IsValid ?? false)
                    {
                        TIsValid = true;
                    }
                }

                // A later valid unit means the pipe carries on past this panel, so the T image is
                // bound; otherwise this panel ends the run and gets the L image. Example: with
                // units 1 to 3 valid, panels 0 and 1 get T. Panel 2 finds units 4 and 5 invalid
                // and gets L, as do panels 3 and 4.
                if (TIsValid == true)
                {
                    bind.Path = new PropertyPath("TAB2_PIPE_T_Image");
                }
                else
                {
                    bind.Path = new PropertyPath("TAB2_PIPE_L_Image");
                }

                bind.Converter = new SycleImageConverter();
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_Pipe_Image[i].SetBinding(Image.SourceProperty, bind);
                //---Image_Tab2_Pipe End---//

                //---Image_Tab2_4wv---//
                Tab2_Out_4wv_Image.Add(new Image() { Margin = new Thickness(182, 61, 0, 0), Focusable = true, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left });
                // The four-way valve image is offset 182 px across and 61 px down inside the
                // panel, over the base drawing.
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_4wv_Image[i]);
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("TAB2_FOURWAY_Image");
                bind.Converter = new SycleImageConverter();
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_4wv_Image[i].SetBinding(Image.SourceProperty, bind);
                //---Image_Tab2_4wv End---//

                //---Label_Tab2_Out---//
                //コンプレッサ台数１固定//
                Tab2_Out_Cmp1_1_No.Add(new Label() { Margin = new Thickness(120, 229, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // This label is bound directly, so it follows TAB2_CMP1_1_No whenever the source
                // reports a change.
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_Cmp1_1_No[i]);
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("TAB2_CMP1_1_No");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_Cmp1_1_No[i].SetBinding(ContentControl.ContentProperty, bind);

                //Label_Out_No
                Tab2_Out_No.Add(new Label() { Margin = new Thickness(6, 4, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold, Content = UnitDataSet[SelectedId].OutDoorData_get(i + 1).No });
                // The unit number is read once from UnitDataSet[SelectedId] for outdoor unit i + 1
                // and set as fixed Content. Only the label's Visibility is bound, to OUTUNITNUM.
                // No converter is set, so that property has to supply a value WPF can use as a
                // Visibility.
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_No[i]);
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("OUTUNITNUM");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_No[i].SetBinding(Label.VisibilityProperty, bind);

                //Label refrigerant tube
                Tab2_Out_To.Add(new Label() { Margin = new Thickness(0, 5, 26, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold, HorizontalAlignment = HorizontalAlignment.Right });
                // Right alignment with a 26 px right margin anchors the text's right end near the
                // panel's right edge, so longer values grow to the left.
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_To[i]);

                // This helper label never enters the visual tree. It only hosts the TO_Num binding
                // so the bound value can be read back through its Content.
                Tab2_Out_To_Num.Add(new Label() );
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("TO_Num");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_To_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                // The visible label gets no binding of its own. It receives the helper's Content
                // as it stands at this moment, and later changes to TO_Num do not reach it unless
                // its Content is set again. The same helper-then-copy pattern is used for TL1,
                // TE1, PMV1, PD, 4WV, TS1, PS, TD1-1, SV41-1, SV2 and SV6 below.
                Tab2_Out_To[i].Content = Tab2_Out_To_Num[i].Content;

                //外気Fan1-1///
                Tab2_Out_Fan1_1_Name.Add(new Label() { Margin = new Thickness(26, 60, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("TAB2_OUT_FAN1_1_Name");
                bind.Mode = BindingMode.OneWay;
                // Unlike the helper-then-copy labels, both fan labels are bound directly on the
                // visible control and stay in step with the source. The name sits at 60 px down
                // and the value 25 px below it.
                Tab2_Out_Fan1_1_Name[i].SetBinding(ContentControl.ContentProperty, bind);
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_Fan1_1_Name[i]);

                Tab2_Out_Fan1_1_Num.Add(new Label() { Margin = new Thickness(26, 85, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("TAB2_OUT_FAN1_1_Num");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_Fan1_1_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_Fan1_1_Num[i]);

                //Label TL
                Tab2_Out_TL1.Add(new Label() { Margin = new Thickness(23, 265, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // The TL1 value label sits near the bottom of the panel at 265 px down. Its text
                // comes from the TL1_Num helper.
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_TL1[i]);

                Tab2_Out_TL1_Name.Add(new Label());
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("TL1_Name");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_TL1_Name[i].SetBinding(ContentControl.ContentProperty, bind);

                Tab2_Out_TL1_Num.Add(new Label());
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("TL1_Num");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_TL1_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                Tab2_Out_TL1[i].Content = Tab2_Out_TL1_Num[i].Content;

                //Label TE
                Tab2_Out_TE1.Add(new Label() { Margin = new Thickness(23, 188, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // The TE1 label sits at 188 px down, close to the PMV1 label at 206 px. Both take
                // their text once from a helper.
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_TE1[i]);

                Tab2_Out_TE1_Name.Add(new Label());
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("TE1_Name");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_TE1_Name[i].SetBinding(ContentControl.ContentProperty, bind);

                Tab2_Out_TE1_Num.Add(new Label());
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("TE1_Num");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_TE1_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                Tab2_Out_TE1[i].Content = Tab2_Out_TE1_Num[i].Content;

                //Label_Out_HP
                Tab2_Out_HP_Name.Add(new Label()
                {
                    Margin = new Thickness(6, 145, 240, 0),
                    Padding = new Thickness(0),
                    FontSize = 9,
                    FontWeight = FontWeights.Bold,
                    HorizontalAlignment = HorizontalAlignment.Center,
                });
                // A left margin of 6 and a right margin of 240 with centre alignment centre this
                // label in the strip between those margins. The matching number label uses the
                // same strip 15 px higher.
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("HP_Name");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_HP_Name[i].SetBinding(ContentControl.ContentProperty, bind);
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_HP_Name[i]);

                Tab2_Out_HP_Num.Add(new Label()
                {
                    Margin = new Thickness(6, 130, 240, 0),
                    Padding = new Thickness(0),
                    FontSize = 9,
                    FontWeight = FontWeights.Bold,
                    HorizontalAlignment = HorizontalAlignment.Center,
                });

                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("HP_Num");
                bind.Mode = BindingMode.OneWay;
                // Bound directly like the name above it, so both HP labels update live from
                // HP_Name and HP_Num.
                Tab2_Out_HP_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_HP_Num[i]);

                //Label PMV
                Tab2_Out_PMV1.Add(new Label() { Margin = new Thickness(25, 206, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_PMV1[i]);

                Tab2_Out_PMV1_Name.Add(new Label());
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("TAB2_PMV1_Name");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_PMV1_Name[i].SetBinding(ContentControl.ContentProperty, bind);

                Tab2_Out_PMV1_Num.Add(new Label());
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("TAB2_PMV1_Num");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_PMV1_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                // Shows only the PMV1 value. The TAB2_PMV1_Name helper bound just above is not
                // copied to any visible label.
                Tab2_Out_PMV1[i].Content = Tab2_Out_PMV1_Num[i].Content;

                //Label 圧力均油管(TN1)
                Tab2_Out_PD.Add(new Label() { Margin = new Thickness(85, 189, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_PD[i]);

                Tab2_Out_PD_Name.Add(new Label() );
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("PD_Name");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_PD_Name[i].SetBinding(ContentControl.ContentProperty, bind);

                Tab2_Out_PD_Num.Add(new Label());
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("PD_Num");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_PD_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                // Shows only the PD value. The same goes for 4WV, TS1, PS, TD1-1, SV41-1, SV2 and
                // SV6 below: the _Name helper is bound, but only the _Num helper's content is
                // copied.
                Tab2_Out_PD[i].Content = Tab2_Out_PD_Num[i].Content;

                //Label 4way(TN1)
                Tab2_Out_4WV.Add(new Label() { Margin = new Thickness(165, 50, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_4WV[i]);

                Tab2_Out_4WV_Name.Add(new Label());
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("FOURWAY_Name");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_4WV_Name[i].SetBinding(ContentControl.ContentProperty, bind);

                Tab2_Out_4WV_Num.Add(new Label());
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("FOURWAY_Num");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_4WV_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                // The four-way valve value label at 165, 50 sits just above and left of the valve
                // image placed at 182, 61.
                Tab2_Out_4WV[i].Content = Tab2_Out_4WV_Num[i].Content;

                //Label リキッドタンク(TS1)
                Tab2_Out_TS1.Add(new Label() { Margin = new Thickness(194, 97, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_TS1[i]);

                Tab2_Out_TS1_Name.Add(new Label() );
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("TS1_Name");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_TS1_Name[i].SetBinding(ContentControl.ContentProperty, bind);

                Tab2_Out_TS1_Num.Add(new Label());
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("TS1_Num");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_TS1_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                Tab2_Out_TS1[i].Content = Tab2_Out_TS1_Num[i].Content;

                //Label アキュムレータ(TN1)
                Tab2_Out_PS.Add(new Label() { Margin = new Thickness(183, 168, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_PS[i]);

                Tab2_Out_PS_Name.Add(new Label() );
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("PS_Name");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_PS_Name[i].SetBinding(ContentControl.ContentProperty, bind);
                
                Tab2_Out_PS_Num.Add(new Label());
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("PS_Num");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_PS_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                // The accumulator value label sits at 183, 168, to the right of the SV41-1 label
                // at 130, 170.
                Tab2_Out_PS[i].Content = Tab2_Out_PS_Num[i].Content;

                //Label ドレンファン(TD1-1)
                Tab2_Out_TD1_1.Add(new Label() { Margin = new Thickness(88, 205, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_TD1_1[i]);

                Tab2_Out_TD1_1_Name.Add(new Label() );
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("TAB2_OUT_TD1_1_Name");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_TD1_1_Name[i].SetBinding(ContentControl.ContentProperty, bind);

                Tab2_Out_TD1_1_Num.Add(new Label());
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("TAB2_OUT_TD1_1_Num");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_TD1_1_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                Tab2_Out_TD1_1[i].Content = Tab2_Out_TD1_1_Num[i].Content;

                //Label 電磁弁(SV41-1)
                Tab2_Out_SV41_1.Add(new Label() { Margin = new Thickness(130, 170, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_SV41_1[i]);

                Tab2_Out_SV41_1_Name.Add(new Label() );
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("SV41_1_Name");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_SV41_1_Name[i].SetBinding(ContentControl.ContentProperty, bind);

                Tab2_Out_SV41_1_Num.Add(new Label());
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("SV41_1_Num");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_SV41_1_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                // The SV41-1 and SV2 labels share a left offset of 130 px and are 30 px apart
                // vertically.
                Tab2_Out_SV41_1[i].Content = Tab2_Out_SV41_1_Num[i].Content;

                //Label 電磁弁(SV2)
                Tab2_Out_SV2.Add(new Label() { Margin = new Thickness(130, 140, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_SV2[i]);

                Tab2_Out_SV2_Name.Add(new Label() );
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("SV2_Name");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_SV2_Name[i].SetBinding(ContentControl.ContentProperty, bind);

                Tab2_Out_SV2_Num.Add(new Label());
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("SV2_Num");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_SV2_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                Tab2_Out_SV2[i].Content = Tab2_Out_SV2_Num[i].Content;

                //Label 電磁弁(SV6)
                Tab2_Out_SV6.Add(new Label() { Margin = new Thickness(18, 241, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Out_SV6[i]);

                Tab2_Out_SV6_Name.Add(new Label());
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("SV6_Name");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_SV6_Name[i].SetBinding(ContentControl.ContentProperty, bind);

                Tab2_Out_SV6_Num.Add(new Label());
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("SV6_Num");
                bind.Mode = BindingMode.OneWay;
                Tab2_Out_SV6_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                // The SV6 label is the lowest valve label at 241 px down, just above the TL1 label
                // at 265 px.
                Tab2_Out_SV6[i].Content = Tab2_Out_SV6_Num[i].Content;
                //---Label_Tab2_Out End---//

                //Fanアニメーション外気＃１１
                Tab2_Image_Fan1.Add(new Image() { Margin = new Thickness(29, 122, 0, 0), Focusable = true, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left, Source = new BitmapImage(new Uri("resource/RefrigerationCycle/Fan1.png", UriKind.Relative)) });
                // Both fan frames use the same margin, so they overlap exactly, with the second
                // image drawn above the first.
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Image_Fan1[i]);
                Tab2_Image_Fan2.Add(new Image() { Margin = new Thickness(29, 122, 0, 0), Focusable = true, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left, Source = new BitmapImage(new Uri("resource/RefrigerationCycle/Fan2.png", UriKind.Relative)) });
                Grid_Cycle_Out_Unit.Children.Add(Tab2_Image_Fan2[i]);
                // Both fan images are also kept in their own lists, and the pair is passed
                // together to a ToggleImage stored in Tab2_Image_Fan at index i.
                Tab2_Image_Fan.Add(new ToggleImage(Tab2_Image_Fan1[i], Tab2_Image_Fan2[i]));

                Tab2_Out_Grid.Add(new Grid() { Focusable = true });
                // An outer grid wraps the finished unit grid so the click button can be placed
                // over all of it as a sibling.
                Tab2_Out_Grid[i].Children.Add(Grid_Cycle_Out_Unit);
                // Tag holds the panel index as a string, for example "3" for the fourth outdoor
                // unit, so the shared OutUnitClick handler can tell the five buttons apart.
                // FindResource throws if no resource named Cycle_Button can be found, which would
                // abort the whole build.
                Tab2_Out_Button.Add(new System.Windows.Controls.Primitives.ToggleButton() { Background = Brushes.Transparent, Style = FindResource("Cycle_Button") as Style, Tag = i.ToString() });
                Tab2_Out_Button[i].Click += OutUnitClick;
                // Added after the unit grid in the same cell, the transparent button lies on top
                // of every image and label and receives the clicks.
                Tab2_Out_Grid[i].Children.Add(Tab2_Out_Button[i]);
                //======Out_Unit=====//
                //---Grid_Cycle_Out_Unit End---//
                bind = new Binding();
                bind.Source = BindOutUnitCycleInfoList[i];
                bind.Path = new PropertyPath("OUTUNITNUM");
                bind.Mode = BindingMode.OneWay;
                // Binding the outer grid's Visibility to OUTUNITNUM hides the whole panel, button
                // included, for an unused outdoor slot. The unit number label inside also uses
                // OUTUNITNUM.
                Tab2_Out_Grid[i].SetBinding(Grid.VisibilityProperty, bind);
                // Panels are appended in index order, so Stack_out shows outdoor units 1 to 5 in
                // sequence.
                Stack_out.Children.Add(Tab2_Out_Grid[i]);
            }
            //=== CycleOutUnit End ===//

            //=== End CycleOutUnit ===//
            //=== Cycle_InUnit ===//
            {
                // These two lists exist only during this build. Only the Tab2_In_* controls are
                // kept at page level.
                List<Grid> Grid_Cycle_In_Unit = new List<Grid>();
                List<StackPanel> SubStackPanel = new List<StackPanel>();
                // Removes rows from an earlier build before the 128 indoor panels are laid out
                // again.
                CycleOutUnit128_V.Children.Clear();
                // All 128 indoor slots are built every time. Whether each one shows its labels is
                // left to the INUNITNUM and IN_UNIT_DETAIL bindings.
                for (int i = 0; i < 128; i++)
                {
                    //========In_Unit==========//
                    //---Grid_Cycle_In_Unit---//
                    Grid_Cycle_In_Unit.Add(new Grid() { Height = 150, Margin = new Thickness(-1, 0, 0, 0) });

                    // A new row starts at every multiple of five. That makes 26 rows for 128
                    // units: 25 full rows, then a last row holding units 125 to 127.
                    if (i % 5 == 0)
                    {
                        SubStackPanel.Add(new StackPanel() { Orientation = Orientation.Horizontal, Background = Brushes.Transparent, HorizontalAlignment = HorizontalAlignment.Left });
                        // The row just added is always the last item, and its index equals i / 5
                        // for the units that follow.
                        CycleOutUnit128_V.Children.Add(SubStackPanel[SubStackPanel.Count - 1]);

                        //付加Grid
                        Grid Grid_InUnit = new Grid() { Height = 150, Margin = new Thickness(5, 0, 0, 0) };
                        // Before the row's first unit panel comes a grid indented 5 px that holds
                        // only the branch pipe for the row. Row index i / 5 picks the row just
                        // added; for example, i = 10 gives row 2.
                        SubStackPanel[(i / 5)].Children.Add(Grid_InUnit);
                        //付加Grid End

                        //配管
                        Image imagePipe = new Image() { Height = 150, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left, Margin = new Thickness(0, 0, 0, 0) };
                        bind = new Binding();
                        // The row's pipe image is bound to the row's first unit, entry i, since
                        // this block runs only when i is a multiple of five.
                        bind.Source = BindInUnitCycleInfoList[i];
                        bind.Converter = new SycleImageConverter();
                        bind.Mode = BindingMode.OneWay;

                        // The T image is bound while another row follows and the L image on the
                        // last row. i + 5 < 128 holds for row starts 0 to 120 and fails only for
                        // the final row start, 125.
                        if (i + 5 < 128)  //End Brunch
                        {
                            bind.Path = new PropertyPath("TAB2_PIPE_T_Image");
                        }
                        else
                        {
                            bind.Path = new PropertyPath("TAB2_PIPE_L_Image");
                        }
                        // The pipe image goes into the extra grid, so it sits left of the row's
                        // five unit panels rather than inside any of them.
                        imagePipe.SetBinding(Image.SourceProperty, bind);
                        Grid_InUnit.Children.Add(imagePipe);
                        //配管 End
                    }

                    //付加Grid//
                    SubStackPanel[(i / 5)].Children.Add(Grid_Cycle_In_Unit[i]);
                    //付加Grid End//
                    //---Image_Cycle_In_Unit---//
                    //----ベース-----//
                    Tab2_In_Base_Image.Add(new Image() { Height = 150, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left, Margin = new Thickness(0, 0, 0, 0) });
                    Binding bindBase = new Binding();
                    bindBase.Source = BindInUnitCycleInfoList[i];
                    bindBase.Converter = new SycleImageConverter();
                    bindBase.Mode = BindingMode.OneWay;
                    bindBase.Path = new PropertyPath("TAB2_BASE_Image");
                    // The base image is the first child of the unit grid, so every later image and
                    // label draws above it.
                    Tab2_In_Base_Image[i].SetBinding(Image.SourceProperty, bindBase);
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_Base_Image[i]);

                    //----室内機----//
                    Tab2_In_Unit_Image.Add(new Image() { Height = 150, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left, Margin = new Thickness(0, 0, 0, 0) });
                    Binding bindUnit = new Binding();
                    bindUnit.Source = BindInUnitCycleInfoList[i];
                    bindUnit.Converter = new SycleImageConverter();
                    bindUnit.Mode = BindingMode.OneWay;
                    bindUnit.Path = new PropertyPath("TAB2_InUnit_Image");
                    Tab2_In_Unit_Image[i].SetBinding(Image.SourceProperty, bindUnit);
                    // The indoor unit image is drawn over the base. Neither image has a visibility
                    // binding, so both stay on screen for unused slots.
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_Unit_Image[i]);
                    //---Image_Cycle_In_Unit End---//

                    //---Label_Cycle_In_Unit---//
                    Tab2_In_No.Add(new Label() { Margin = new Thickness(4, 135, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_No[i]);


                    // bindUnitNum controls the number, kind and type labels, while bind2
                    // (IN_UNIT_DETAIL) controls the measurement labels, so the two groups can be
                    // shown or hidden separately. An unchanged Binding can be applied to several
                    // targets; each SetBinding creates its own expression.
                    Binding bindUnitNum = new Binding();
                    bindUnitNum.Source = BindInUnitCycleInfoList[i];
                    bindUnitNum.Path = new PropertyPath("INUNITNUM");
                    bindUnitNum.Mode = BindingMode.OneWay;
                    Tab2_In_No[i].SetBinding(Label.VisibilityProperty, bindUnitNum);
                    
                    Binding bind2 = new Binding();
                    bind2.Source = BindInUnitCycleInfoList[i];
                    bind2.Path = new PropertyPath("IN_UNIT_DETAIL");
                    bind2.Mode = BindingMode.OneWay;

                    Tab2_In_No_Num.Add(new Label() 
                    { 
                      Content = "No." + UnitDataSet[SelectedId].InDoorData_get(i + 1).No.ToString()
                    });
                    // Tab2_In_No_Num has no binding. Its text is built once from indoor unit i + 1
                    // of UnitDataSet[SelectedId] with a "No." prefix, so No = 7 gives "No.7". That
                    // text is then copied to the visible label.
                    Tab2_In_No[i].Content = Tab2_In_No_Num[i].Content;


                    Tab2_In_KindInfo.Add(new Label() { Margin = new Thickness(6, 15, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_KindInfo[i]);
                    // Reuses bindUnitNum, so the kind label is visible exactly when the unit
                    // number label is.
                    Tab2_In_KindInfo[i].SetBinding(Label.VisibilityProperty, bindUnitNum);

                    Tab2_In_KindInfo_Num.Add(new Label());
                    bind = new Binding();
                    bind.Source = BindInUnitCycleInfoList[i];
                    bind.Path = new PropertyPath("KIND_Num");
                    bind.Mode = BindingMode.OneWay;
                    Tab2_In_KindInfo_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                    // Kind and type are helper-then-copy labels: they show the KIND_Num and
                    // TYPE_Num values as of this moment only.
                    Tab2_In_KindInfo[i].Content = Tab2_In_KindInfo_Num[i].Content;

                    Tab2_In_TypeInfo.Add(new Label() { Margin = new Thickness(6, 25, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_TypeInfo[i]);
                    // The type label sits 10 px under the kind label and shares its INUNITNUM
                    // visibility.
                    Tab2_In_TypeInfo[i].SetBinding(Label.VisibilityProperty, bindUnitNum);

                    Tab2_In_TypeInfo_Num.Add(new Label());
                    bind = new Binding();
                    bind.Source = BindInUnitCycleInfoList[i];
                    bind.Path = new PropertyPath("TYPE_Num");
                    bind.Mode = BindingMode.OneWay;
                    Tab2_In_TypeInfo_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                    Tab2_In_TypeInfo[i].Content = Tab2_In_TypeInfo_Num[i].Content;


                    Tab2_In_PMV.Add(new Label()
                    {
                        Margin = new Thickness(0, 56, 97, 0),
                        Padding = new Thickness(0),
                        FontSize = 10,
                        FontWeight = FontWeights.Bold,
                        HorizontalContentAlignment = HorizontalAlignment.Right,
                    });
                    // The label stretches across the cell apart from a 97 px right margin, and its
                    // content aligns right. Values of any length therefore end at the same x
                    // position. TC2 and TCJ below do the same with a 96 px margin.
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_PMV[i]);
                    // From here on, each measurement label takes its Visibility from
                    // IN_UNIT_DETAIL through the shared bind2.
                    Tab2_In_PMV[i].SetBinding(Label.VisibilityProperty, bind2);

                    Tab2_In_PMV_Num.Add(new Label());
                    bind = new Binding();
                    bind.Source = BindInUnitCycleInfoList[i];
                    bind.Path = new PropertyPath("PMV_Num");
                    bind.Mode = BindingMode.OneWay;
                    Tab2_In_PMV_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                    Tab2_In_PMV[i].Content = Tab2_In_PMV_Num[i].Content;

                    // The 20 px sensor image sits at 98, 92 with no visibility binding of its own.
                    // The two name labels are placed over it at 93 and 102 px.
                    Tab2_In_Refrigerantsensor_Image.Add(new Image() { Height =20,Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left, Margin = new Thickness(98, 92, 0, 0) });
                    Binding bindRefrigerentSensor = new Binding();
                    bindRefrigerentSensor.Source = BindInUnitCycleInfoList[i];
                    bindRefrigerentSensor.Converter = new SycleImageConverter();
                    bindRefrigerentSensor.Mode = BindingMode.OneWay;
                    bindRefrigerentSensor.Path = new PropertyPath("Refrigerantsensor_Image");
                    Tab2_In_Refrigerantsensor_Image[i].SetBinding(Image.SourceProperty, bindRefrigerentSensor);
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_Refrigerantsensor_Image[i]);
                    //---Label_Cycle_In_Unit End---//

                    Tab2_In_Refrigerantsensor1.Add(new Label()
                    {
                        Margin = new Thickness(98, 93, 0, 0),
                        Padding = new Thickness(0),
                        FontSize = 9,
                        FontWeight = FontWeights.Bold,
                    });
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_Refrigerantsensor1[i]);
                    bind = new Binding();
                    bind.Source = BindInUnitCycleInfoList[i];
                    bind.Path = new PropertyPath("Refrigerantsensor_Name1");
                    bind.Mode = BindingMode.OneWay;
                    // Both sensor name labels are bound directly, so they follow
                    // Refrigerantsensor_Name1 and Refrigerantsensor_Name2 live, and they hide with
                    // IN_UNIT_DETAIL.
                    Tab2_In_Refrigerantsensor1[i].SetBinding(ContentControl.ContentProperty, bind);
                    Tab2_In_Refrigerantsensor1[i].SetBinding(Label.VisibilityProperty, bind2);

                    Tab2_In_Refrigerantsensor2.Add(new Label()
                    {
                        Margin = new Thickness(98, 102, 0, 0),
                        Padding = new Thickness(0),
                        FontSize = 9,
                        FontWeight = FontWeights.Bold,
                    });
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_Refrigerantsensor2[i]);
                    bind = new Binding();
                    bind.Source = BindInUnitCycleInfoList[i];
                    bind.Path = new PropertyPath("Refrigerantsensor_Name2");
                    bind.Mode = BindingMode.OneWay;
                    Tab2_In_Refrigerantsensor2[i].SetBinding(ContentControl.ContentProperty, bind);
                    Tab2_In_Refrigerantsensor2[i].SetBinding(Label.VisibilityProperty, bind2);

                    Tab2_In_TC1.Add(new Label()
                    {
                        Margin = new Thickness(97, 83, 0, 0),
                        Padding = new Thickness(0),
                        FontSize = 10,
                        FontWeight = FontWeights.Bold,
                    });
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_TC1[i]);
                    // TC1 uses left-based placement at 97, 83, while TC2 and TCJ are
                    // right-anchored.
                    Tab2_In_TC1[i].SetBinding(Label.VisibilityProperty, bind2);

                    Tab2_In_TC1_Num.Add(new Label());
                    bind = new Binding();
                    bind.Source = BindInUnitCycleInfoList[i];
                    bind.Path = new PropertyPath("TC1_Num");
                    bind.Mode = BindingMode.OneWay;
                    Tab2_In_TC1_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                    Tab2_In_TC1[i].Content = Tab2_In_TC1_Num[i].Content;
                    
                    Tab2_In_TC2.Add(new Label() { Margin = new Thickness(0, 77, 96, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold, HorizontalContentAlignment = HorizontalAlignment.Right });
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_TC2[i]);
                    Tab2_In_TC2[i].SetBinding(Label.VisibilityProperty, bind2);

                    Tab2_In_TC2_Num.Add(new Label());
                    bind = new Binding();
                    bind.Source = BindInUnitCycleInfoList[i];
                    bind.Path = new PropertyPath("TC2_Num");
                    bind.Mode = BindingMode.OneWay;
                    Tab2_In_TC2_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                    // TC2 and TCJ are stacked 12 px apart at the same right margin, so their
                    // values line up on their right ends.
                    Tab2_In_TC2[i].Content = Tab2_In_TC2_Num[i].Content;

                    Tab2_In_TCJ.Add(new Label() { Margin = new Thickness(0, 89, 96	, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold, HorizontalContentAlignment = HorizontalAlignment.Right });
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_TCJ[i]);
                    Tab2_In_TCJ[i].SetBinding(Label.VisibilityProperty, bind2);

                    Tab2_In_TCJ_Num.Add(new Label());
                    bind = new Binding();
                    bind.Source = BindInUnitCycleInfoList[i];
                    bind.Path = new PropertyPath("TCJ_Num");
                    bind.Mode = BindingMode.OneWay;
                    Tab2_In_TCJ_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                    Tab2_In_TCJ[i].Content = Tab2_In_TCJ_Num[i].Content;

                    Tab2_In_TA.Add(new Label() { Margin = new Thickness(102, 110, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_TA[i]);
                    // TA and TF form a pair at left offset 102, 10 px apart. Both are
                    // helper-then-copy labels.
                    Tab2_In_TA[i].SetBinding(Label.VisibilityProperty, bind2);

                    Tab2_In_TA_Num.Add(new Label());
                    bind = new Binding();
                    bind.Source = BindInUnitCycleInfoList[i];
                    bind.Path = new PropertyPath("TA_Num");
                    bind.Mode = BindingMode.OneWay;
                    Tab2_In_TA_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                    Tab2_In_TA[i].Content = Tab2_In_TA_Num[i].Content;

                    Tab2_In_TF.Add(new Label() { Margin = new Thickness(102, 120, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_TF[i]);
                    Tab2_In_TF[i].SetBinding(Label.VisibilityProperty, bind2);

                    Tab2_In_TF_Num.Add(new Label());
                    bind = new Binding();
                    bind.Source = BindInUnitCycleInfoList[i];
                    bind.Path = new PropertyPath("TF_Num");
                    bind.Mode = BindingMode.OneWay;
                    Tab2_In_TF_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                    Tab2_In_TF[i].Content = Tab2_In_TF_Num[i].Content;

                    Tab2_In_HP.Add(new Label() { Margin = new Thickness(34, 110, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_HP[i]);
                    // HP and fan values sit at left offset 34, level with TA and TF, forming a
                    // second column of readings.
                    Tab2_In_HP[i].SetBinding(Label.VisibilityProperty, bind2);

                    Tab2_In_HP_Num.Add(new Label());
                    bind = new Binding();
                    bind.Source = BindInUnitCycleInfoList[i];
                    bind.Path = new PropertyPath("HP_Num");
                    bind.Mode = BindingMode.OneWay;
                    Tab2_In_HP_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                    Tab2_In_HP[i].Content = Tab2_In_HP_Num[i].Content;
                    
                    Tab2_In_Fan.Add(new Label() { Margin = new Thickness(34, 120, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_Fan[i]);
                    Tab2_In_Fan[i].SetBinding(Label.VisibilityProperty, bind2);

                    Tab2_In_Fan_Num.Add(new Label());
                    bind = new Binding();
                    bind.Source = BindInUnitCycleInfoList[i];
                    bind.Path = new PropertyPath("FAN_Num");
                    bind.Mode = BindingMode.OneWay;
                    Tab2_In_Fan_Num[i].SetBinding(ContentControl.ContentProperty, bind);
                    Tab2_In_Fan[i].Content = Tab2_In_Fan_Num[i].Content;

                    //パネル動作と要求
                    Tab2_In_OpeReq.Add(new Label() { Margin = new Thickness(50, 135, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_OpeReq[i]);
                    // The operation/request label at 50, 135 shares the bottom line with the unit
                    // number label at 4, 135.
                    Tab2_In_OpeReq[i].SetBinding(Label.VisibilityProperty, bind2);

                    Tab2_In_Ope_Num.Add(new Label());
                    bind = new Binding();
                    bind.Source = BindInUnitCycleInfoList[i];
                    bind.Path = new PropertyPath("MODE_Num");
                    bind.Mode = BindingMode.OneWay;
                    Tab2_In_Ope_Num[i].SetBinding(ContentControl.ContentProperty, bind);

                    Tab2_In_Req_Num.Add(new Label());
                    bind = new Binding();
                    bind.Source = BindInUnitCycleInfoList[i];
                    bind.Path = new PropertyPath("REQ_Num");
                    bind.Mode = BindingMode.OneWay;
                    Tab2_In_Req_Num[i].SetBinding(ContentControl.ContentProperty, bind);

                    // Joins the two helper values with a space into one fixed string. The ?.
                    // operator turns a null Content into an empty string, so a null request with
                    // operation value X gives "X ". The label does not follow later changes to
                    // MODE_Num or REQ_Num.
                    Tab2_In_OpeReq[i].Content = Tab2_In_Ope_Num[i].Content?.ToString() + " " + Tab2_In_Req_Num[i].Content?.ToString();
                    //パネル動作と要求

                    Tab2_In_Button.Add(new System.Windows.Controls.Primitives.ToggleButton() { Background = Brushes.Transparent, Style = FindResource("Cycle_Button") as Style, Tag = i.ToString() });
                    // Added last, the transparent button lies over every image and label in the
                    // unit grid and takes the clicks. Unlike the outdoor panels, this button sits
                    // inside the unit grid and has no visibility binding, so it is present for
                    // every one of the 128 slots.
                    Grid_Cycle_In_Unit[i].Children.Add(Tab2_In_Button[i]);
                    // Each indoor button's Tag holds its index as a string, for example "127" for
                    // the last slot. All of them share InUnitClick.
                    Tab2_In_Button[i].Click += InUnitClick;
                    //======In_Unit==========//
                    //---Grid_Cycle_In_Unit End---///
                }
            }
            //=== End Cycle_InUnit ===//
        }
    }
}
