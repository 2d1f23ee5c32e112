/*
 * Builds five outdoor-unit cycle diagrams and stacks them in Stack_out. For each slot it layers
 * bitmap images and small bold value labels in one Grid cell. Every image and label takes its data
 * one-way from that slot's entry in BindOutUnitCycleInfoList. Each diagram is then wrapped with a
 * transparent toggle button that routes clicks to OutUnitClick. The Tab2_Out_* lists gain one
 * element per slot in slot order, which lets later code reach a slot's control by its zero-based
 * index. After the loop, one shared top pipe image is bound to slot 0.
 */
using CreateData;
using Newtonsoft.Json;
using ScriptProcess;
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime;
using System.Runtime.InteropServices.ComTypes;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.TextFormatting;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace LinkToolUv
{
    public partial class SystemConfigPage_shrm_a : System.Windows.Controls.Page, ISystemConfigPage
    {
        /// <summary>
        /// Rebuilds the whole outdoor-unit area from scratch. The method adds to the Tab2_Out_*
        /// lists and then reads the element just added through [unit], so every list must be empty
        /// when the method starts. If a list already holds elements, [unit] returns an element from
        /// an earlier build instead of the new one. BindOutUnitCycleInfoList needs at least five
        /// entries. UnitDataSet must hold an entry for SelectedId, and that entry must answer
        /// OutDoorData_get for outdoor numbers 1 to 5.
        /// </summary>
        private void Tab2_Disp_Outdoor()
        {
            // Removes the panels from any earlier build before the new ones are appended. This
            // only detaches the visuals. The per-element lists are not cleared by this line.
            Stack_out.Children.Clear();

            // Declared here but assigned only after the loop. There it binds the top pipe image
            // that all slots share.
            Binding titem;

            // The slot count of five is fixed in this loop and in the pipe scan below. unit is a
            // zero-based list index, but OutDoorData_get is called with unit + 1, so slot 0 reads
            // outdoor unit 1 and slot 4 reads outdoor unit 5.
            for (int unit = 0; unit < 5; unit++)
            {
                // All layers of one slot share this Grid's single cell, and each layer is placed
                // only by its Margin. Their pixel offsets therefore line up only against the body
                // image's top-left corner. The margin of -20 at the top and +20 at the bottom
                // moves the drawing up 20 px. Because the two cancel, the total height the slot
                // takes in Stack_out stays the same.
                Grid gr = new Grid { Focusable = true, Margin = new Thickness(0, -20, 0, 20) };

                // ボディ図
                Tab2_Out_Base_Image.Add(new Image { Margin = new Thickness(0, 0, 0, 0), Focusable = true, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left });
                // The body image is added to gr first. Children of one Grid cell are drawn in the
                // order they were added, so every later pipe, valve and label image appears on top
                // of it.
                gr.Children.Add(Tab2_Out_Base_Image[unit]);

                // Every binding in this method sets Source explicitly to the slot's entry. It
                // therefore does not depend on a DataContext, and it resolves the same way whether
                // or not the target element is in the visual tree.
                Binding BindingImage0 = new Binding();
                BindingImage0.Source = BindOutUnitCycleInfoList[unit];
                BindingImage0.Path = new PropertyPath("TAB2_BASE_Image");
                // Image.Source expects an ImageSource. Each image binding therefore passes the
                // source property's value through a new SycleImageConverter instance. The label
                // bindings further down use no converter.
                BindingImage0.Converter = new SycleImageConverter();
                // OneWay means values flow only from the slot entry into the control. Nothing on
                // this page writes back into BindOutUnitCycleInfoList through these bindings.
                BindingImage0.Mode = BindingMode.OneWay;
                // SetBinding comes last because WPF refuses changes to a Binding once it is in
                // use. Path, Source, Converter and Mode must all be set before this call.
                Tab2_Out_Base_Image[unit].SetBinding(Image.SourceProperty, BindingImage0);

                // 出口配管図
                Tab2_Out_Pipe_Image.Add(new Image { Margin = new Thickness(0, 0, 0, 0), Focusable = true, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left });
                // The pipe layer sits at the same 0,0 offset as the body image. Added second, it
                // draws directly over the body.
                gr.Children.Add(Tab2_Out_Pipe_Image[unit]);

                // Only the Path of this binding depends on the other slots. Source, Converter and
                // Mode follow the same pattern as the body image.
                Binding BindingImage1 = new Binding();
                BindingImage1.Source = BindOutUnitCycleInfoList[unit];
                // Set to true when any slot after this one holds a valid outdoor unit. It then
                // selects the TAB2_PIPE_T_Image property instead of TAB2_PIPE_L_Image.
                bool _Pipe_L_Flag = false;
                // Scans only the later slots. For unit = 1, i runs 2, 3 and 4, which asks
                // OutDoorData_get for outdoor numbers 3, 4 and 5. For unit = 4 the loop body never
                // runs, so the last slot always gets the L path.
                for (int i = unit + 1; i < 5; i++)
                {
                    // The scan has no early exit. A second valid unit sets the flag to true again,
                    // which leaves the result unchanged.
                    if (UnitDataSet[this.SelectedId].OutDoorData_get(i + 1).IsValid == true)
                    {
                        _Pipe_L_Flag = true;
                    }
                }

                // The choice is made once, while the controls are built. A later change to any
                // unit's IsValid does not switch this image between the T and L properties until
                // the method runs again.
                if (_Pipe_L_Flag == true)
                {
                    BindingImage1.Path = new PropertyPath("TAB2_PIPE_T_Image");
                }
                else
                {
                    BindingImage1.Path = new PropertyPath("TAB2_PIPE_L_Image");
                }

                BindingImage1.Converter = new SycleImageConverter();
                BindingImage1.Mode = BindingMode.OneWay;
                Tab2_Out_Pipe_Image[unit].SetBinding(Image.SourceProperty, BindingImage1);


                // 熱交換器1

                Tab2_Out_H_Changer1_Image.Add(new Image { Margin = new Thickness(9, 41, 0, 0), Focusable = true, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left, Width = 221 });
                // This first heat exchanger layer is the only image with a fixed Width, 221. Its
                // layout width is held to that value, while Stretch.None keeps the bitmap from
                // being rescaled to fit.
                gr.Children.Add(Tab2_Out_H_Changer1_Image[unit]);

                Binding BindingImage2 = new Binding();
                BindingImage2.Source = BindOutUnitCycleInfoList[unit];
                BindingImage2.Path = new PropertyPath("TAB2_EXCHANGER1_Image");
                BindingImage2.Converter = new SycleImageConverter();
                BindingImage2.Mode = BindingMode.OneWay;
                Tab2_Out_H_Changer1_Image[unit].SetBinding(Image.SourceProperty, BindingImage2);


                // 熱交換器2
                Tab2_Out_H_Changer2_Image.Add(new Image { Margin = new Thickness(5, 59, 0, 0), Focusable = true, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left });
                // Exchanger 2 uses the same 5,59 margin as exchanger 3 below, so the two bitmaps
                // occupy the same spot. Exchanger 3 is added later and draws over exchanger 2
                // wherever its pixels are not transparent.
                gr.Children.Add(Tab2_Out_H_Changer2_Image[unit]);

                Binding BindingImage3 = new Binding();
                BindingImage3.Source = BindOutUnitCycleInfoList[unit];
                BindingImage3.Path = new PropertyPath("TAB2_EXCHANGER2_Image");
                BindingImage3.Converter = new SycleImageConverter();
                BindingImage3.Mode = BindingMode.OneWay;
                Tab2_Out_H_Changer2_Image[unit].SetBinding(Image.SourceProperty, BindingImage3);


                // 熱交換器3
                Tab2_Out_H_Changer3_Image.Add(new Image { Margin = new Thickness(5, 59, 0, 0), Focusable = true, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left });
                // Added after exchanger 2 at the identical offset. Its non-transparent pixels
                // therefore cover exchanger 2's, and exchanger 2 shows through only where this
                // layer's image is transparent.
                gr.Children.Add(Tab2_Out_H_Changer3_Image[unit]);

                Binding BindingImage4 = new Binding();
                BindingImage4.Source = BindOutUnitCycleInfoList[unit];
                BindingImage4.Path = new PropertyPath("TAB2_EXCHANGER3_Image");
                BindingImage4.Converter = new SycleImageConverter();
                BindingImage4.Mode = BindingMode.OneWay;
                Tab2_Out_H_Changer3_Image[unit].SetBinding(Image.SourceProperty, BindingImage4);


                // 四方弁
                Tab2_Out_4wv_Image.Add(new Image { Margin = new Thickness(196, 118, 0, 0), Focusable = true, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left });
                // The first of three four-way valve layers, placed at 196,118 near the right side
                // of the body. The other two sit at 162,98 and 49,97, each bound to its own
                // property on the slot entry.
                gr.Children.Add(Tab2_Out_4wv_Image[unit]);

                Binding BindingImage5 = new Binding();
                BindingImage5.Source = BindOutUnitCycleInfoList[unit];
                BindingImage5.Path = new PropertyPath("TAB2_FOURWAY_Image");
                BindingImage5.Converter = new SycleImageConverter();
                BindingImage5.Mode = BindingMode.OneWay;
                Tab2_Out_4wv_Image[unit].SetBinding(Image.SourceProperty, BindingImage5);


                // 四方弁2
                Tab2_Out_4wv2_Image.Add(new Image { Margin = new Thickness(162, 98, 0, 0), Focusable = true, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left });
                // The second four-way valve layer. It lies 34 px left of and 20 px above the first
                // (196 - 162 and 118 - 98).
                gr.Children.Add(Tab2_Out_4wv2_Image[unit]);

                Binding BindingImage6 = new Binding();
                BindingImage6.Source = BindOutUnitCycleInfoList[unit];
                BindingImage6.Path = new PropertyPath("TAB2_FOURWAY2_Image");
                BindingImage6.Converter = new SycleImageConverter();
                BindingImage6.Mode = BindingMode.OneWay;
                Tab2_Out_4wv2_Image[unit].SetBinding(Image.SourceProperty, BindingImage6);


                // 四方弁3
                Tab2_Out_4wv3_Image.Add(new Image { Margin = new Thickness(49, 97, 0, 0), Focusable = true, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left });
                // The third four-way valve layer, placed far left at 49,97. It is nearly level
                // with the second layer's 98 and 113 px to its left.
                gr.Children.Add(Tab2_Out_4wv3_Image[unit]);

                Binding BindingImage7 = new Binding();
                BindingImage7.Source = BindOutUnitCycleInfoList[unit];
                BindingImage7.Path = new PropertyPath("TAB2_FOURWAY3_Image");
                BindingImage7.Converter = new SycleImageConverter();
                BindingImage7.Mode = BindingMode.OneWay;
                Tab2_Out_4wv3_Image[unit].SetBinding(Image.SourceProperty, BindingImage7);


                // 減圧弁
                Tab2_Out_PmvDS_Image.Add(new Image { Margin = new Thickness(21, 106, 0, 0), Focusable = true, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left });
                // The layer bound to TAB2_PMVD_PMVS_Image is placed at 21,106, just below the
                // third valve layer's row.
                gr.Children.Add(Tab2_Out_PmvDS_Image[unit]);

                Binding BindingImage8 = new Binding();
                BindingImage8.Source = BindOutUnitCycleInfoList[unit];
                BindingImage8.Path = new PropertyPath("TAB2_PMVD_PMVS_Image");
                BindingImage8.Converter = new SycleImageConverter();
                BindingImage8.Mode = BindingMode.OneWay;
                Tab2_Out_PmvDS_Image[unit].SetBinding(Image.SourceProperty, BindingImage8);



                // 圧縮機(左)
                Tab2_Out_Cmp1_1_Image.Add(new Image { Margin = new Thickness(109, 204, 0, 0), Focusable = true, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left });
                // The left compressor image at 109,204. The right compressors sit at 83,204 and
                // 136,204 on the same row, so their three images line up horizontally.
                gr.Children.Add(Tab2_Out_Cmp1_1_Image[unit]);

                Binding BindingImage9 = new Binding();
                BindingImage9.Source = BindOutUnitCycleInfoList[unit];
                BindingImage9.Path = new PropertyPath("TAB2_CMP1_1_Image");
                BindingImage9.Converter = new SycleImageConverter();
                BindingImage9.Mode = BindingMode.OneWay;
                Tab2_Out_Cmp1_1_Image[unit].SetBinding(Image.SourceProperty, BindingImage9);
                // ----Ｗ圧縮機
                Tab2_Out_Cmp1_1_No.Add(new Label { Margin = new Thickness(116, 239, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // The compressor number label sits 7 px right of and 35 px below its image: 116 =
                // 109 + 7 and 239 = 204 + 35. The other two compressor labels use the same
                // offsets.
                gr.Children.Add(Tab2_Out_Cmp1_1_No[unit]);

                // Unlike most labels further down, the compressor numbers are bound straight to
                // Label.ContentProperty. A change notification from the slot entry therefore
                // updates the visible text directly.
                Binding BindingImage10 = new Binding();
                BindingImage10.Source = BindOutUnitCycleInfoList[unit];
                BindingImage10.Path = new PropertyPath("TAB2_CMP1_1_No");
                BindingImage10.Mode = BindingMode.OneWay;
                Tab2_Out_Cmp1_1_No[unit].SetBinding(Label.ContentProperty, BindingImage10);


                // 圧縮機(右)
                Tab2_Out_Cmp1_2_Image.Add(new Image { Margin = new Thickness(83, 204, 0, 0), Focusable = true, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left, RenderTransformOrigin = new Point(0.5, 0.5) }); ;
                // RenderTransformOrigin 0.5,0.5 sets the centre of this image as the pivot for the
                // mirror transform applied a few lines below.
                gr.Children.Add(Tab2_Out_Cmp1_2_Image[unit]);

                Binding BindingImage11 = new Binding();
                BindingImage11.Source = BindOutUnitCycleInfoList[unit];
                BindingImage11.Path = new PropertyPath("TAB2_CMP1_2_Image");
                BindingImage11.Converter = new SycleImageConverter();
                BindingImage11.Mode = BindingMode.OneWay;
                Tab2_Out_Cmp1_2_Image[unit].SetBinding(Image.SourceProperty, BindingImage11);
                // ----Ｗ圧縮機
                Tab2_Out_Cmp1_2_No.Add(new Label { Margin = new Thickness(90, 239, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // Placed at 90,239, which is 7 and 35 px from the image at 83,204. This keeps the
                // same offsets as the left compressor's label.
                gr.Children.Add(Tab2_Out_Cmp1_2_No[unit]);

                // Bound directly for the same reason as the left compressor's number: later value
                // changes reach the visible label.
                Binding BindingImage12 = new Binding();
                BindingImage12.Source = BindOutUnitCycleInfoList[unit];
                BindingImage12.Path = new PropertyPath("TAB2_CMP1_2_No");
                BindingImage12.Mode = BindingMode.OneWay;
                Tab2_Out_Cmp1_2_No[unit].SetBinding(Label.ContentProperty, BindingImage12);

                // ScaleX = -1 mirrors the image horizontally. Because the origin was set to the
                // centre, the mirrored bitmap keeps its place. With the default origin at the
                // top-left corner, it would flip across its left edge and land one full image
                // width further left. Only the image is mirrored; the number label is a separate
                // element and its text stays readable.
                ScaleTransform flipTransform1_2 = new ScaleTransform { ScaleX = -1 };
                Tab2_Out_Cmp1_2_Image[unit].RenderTransform = flipTransform1_2;


                // 圧縮機2(右)
                Tab2_Out_Cmp2_2_Image.Add(new Image { Margin = new Thickness(136, 204, 0, 0), Focusable = true, Stretch = Stretch.None, VerticalAlignment = VerticalAlignment.Top, HorizontalAlignment = HorizontalAlignment.Left }); ;
                // The second right-hand compressor at 136,204 gets no RenderTransform and is drawn
                // unmirrored.
                gr.Children.Add(Tab2_Out_Cmp2_2_Image[unit]);

                Binding BindingImage13 = new Binding();
                BindingImage13.Source = BindOutUnitCycleInfoList[unit];
                BindingImage13.Path = new PropertyPath("TAB2_CMP2_2_Image");
                BindingImage13.Converter = new SycleImageConverter();
                BindingImage13.Mode = BindingMode.OneWay;
                Tab2_Out_Cmp2_2_Image[unit].SetBinding(Image.SourceProperty, BindingImage13);
                // ----Ｗ圧縮機
                Tab2_Out_Cmp2_2_No.Add(new Label { Margin = new Thickness(143, 239, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // At 143,239, which again is 7 px right of and 35 px below its image at 136,204.
                gr.Children.Add(Tab2_Out_Cmp2_2_No[unit]);

                // Bound directly to Content like the other two compressor numbers.
                Binding BindingImage14 = new Binding();
                BindingImage14.Source = BindOutUnitCycleInfoList[unit];
                BindingImage14.Path = new PropertyPath("TAB2_CMP2_2_No");
                BindingImage14.Mode = BindingMode.OneWay;
                Tab2_Out_Cmp2_2_No[unit].SetBinding(Label.ContentProperty, BindingImage14);



                // 室外機No等
                Tab2_Out_No.Add(new Label { Margin = new Thickness(6, 24, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold, Content = UnitDataSet[this.SelectedId].OutDoorData_get(unit + 1).No });
                // Content is read once from the data set, using outdoor number unit + 1. Later
                // edits to that No value do not reach this label unless the method runs again.
                // Only its visibility is bound.
                gr.Children.Add(Tab2_Out_No[unit]);

                Binding BindingImage15 = new Binding();
                BindingImage15.Source = BindOutUnitCycleInfoList[unit];
                BindingImage15.Path = new PropertyPath("OUTUNITNUM");
                BindingImage15.Mode = BindingMode.OneWay;
                // No converter is set, so the OUTUNITNUM value is applied to Visibility as it is
                // or through WPF's default type conversion. The same property also drives the
                // visibility of the whole slot panel near the end of the loop.
                Tab2_Out_No[unit].SetBinding(Label.VisibilityProperty, BindingImage15);


                // Right-aligned, so the 26 in the Margin is measured from gr's right edge rather
                // than from the left like the other labels. If gr becomes wider, the label follows
                // the right edge.
                Tab2_Out_To.Add(new Label { Margin = new Thickness(0, 25, 26, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold, HorizontalAlignment = System.Windows.HorizontalAlignment.Right });
                gr.Children.Add(Tab2_Out_To[unit]);
                // This Num label is never added to gr. It exists only to carry the TO_Num binding
                // and is kept at index unit of its own list.
                Tab2_Out_To_Num.Add(new Label());
                Binding BindingImage16 = new Binding();
                BindingImage16.Source = BindOutUnitCycleInfoList[unit];
                BindingImage16.Path = new PropertyPath("TO_Num");
                BindingImage16.Mode = BindingMode.OneWay;
                Tab2_Out_To_Num[unit].SetBinding(Label.ContentProperty, BindingImage16);
                // A one-time assignment: the visible label gets whatever Content the hidden Num
                // label holds at this moment. No binding links the two, so later updates from the
                // slot entry reach only the hidden label. Most value labels below follow this same
                // copy pattern.
                Tab2_Out_To[unit].Content = Tab2_Out_To_Num[unit].Content;


                // ファン１－１
                Tab2_Out_Fan1_1.Add(new Label { Margin = new Thickness(80, 27, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // The fan label sits near the top at 80,27. It is positioned from the left, unlike
                // the right-aligned label just above.
                gr.Children.Add(Tab2_Out_Fan1_1[unit]);

                // Receives the TAB2_OUT_FAN1_1_Name text. This label is kept in its list at index
                // unit and is not added to any Grid.
                Tab2_Out_Fan1_1_Name.Add(new Label());
                Binding Binding1_1_Name = new Binding();
                Binding1_1_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding1_1_Name.Path = new PropertyPath("TAB2_OUT_FAN1_1_Name");
                Binding1_1_Name.Mode = BindingMode.OneWay;
                Tab2_Out_Fan1_1_Name[unit].SetBinding(Label.ContentProperty, Binding1_1_Name);

                // The hidden label whose Content feeds the visible fan label through the copy
                // below.
                Tab2_Out_Fan1_1_Num.Add(new Label());
                Binding Binding1_1_Num = new Binding();
                Binding1_1_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding1_1_Num.Path = new PropertyPath("TAB2_OUT_FAN1_1_Num");
                Binding1_1_Num.Mode = BindingMode.OneWay;
                Tab2_Out_Fan1_1_Num[unit].SetBinding(Label.ContentProperty, Binding1_1_Num);
                // Copies the fan value once. For the displayed text to follow later changes, the
                // visible label would need its own binding instead of this copy.
                Tab2_Out_Fan1_1[unit].Content = Tab2_Out_Fan1_1_Num[unit].Content;


                // TL1
                Tab2_Out_TL1.Add(new Label { Margin = new Thickness(8, 38, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // TL1 sits at 8,38, left-aligned, near the upper-left corner of the drawing.
                gr.Children.Add(Tab2_Out_TL1[unit]);

                // Name and Num labels form a pair at index unit of their two lists. Only the Num
                // content is copied into the visible label.
                Tab2_Out_TL1_Name.Add(new Label());
                Binding Binding_Tab2_Out_TL1_Name = new Binding();
                Binding_Tab2_Out_TL1_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TL1_Name.Path = new PropertyPath("TL1_Name");
                Binding_Tab2_Out_TL1_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TL1_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TL1_Name);

                Tab2_Out_TL1_Num.Add(new Label());
                Binding Binding_Tab2_Out_TL1_Num = new Binding();
                Binding_Tab2_Out_TL1_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TL1_Num.Path = new PropertyPath("TL1_Num");
                Binding_Tab2_Out_TL1_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TL1_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TL1_Num);

                // This snapshot is taken after SetBinding on the Num label. Reordering these two
                // statements would copy the Content from before the binding was attached.
                Tab2_Out_TL1[unit].Content = Tab2_Out_TL1_Num[unit].Content;



                // TL2
                Tab2_Out_TL2.Add(new Label { Margin = new Thickness(26, 98, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // TL2 sits at 26,98, which is 18 px below TL2-2 at 26,80 and in the same column.
                gr.Children.Add(Tab2_Out_TL2[unit]);

                // Carries the TL2_Name binding for this slot outside the visual tree.
                Tab2_Out_TL2_Name.Add(new Label());
                Binding Binding_Tab2_Out_TL2_Name = new Binding();
                Binding_Tab2_Out_TL2_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TL2_Name.Path = new PropertyPath("TL2_Name");
                Binding_Tab2_Out_TL2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TL2_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TL2_Name);

                // Carries TL2_Num. Its Content is the only value that the visible TL2 label
                // receives.
                Tab2_Out_TL2_Num.Add(new Label());
                Binding Binding_Tab2_Out_TL2_Num = new Binding();
                Binding_Tab2_Out_TL2_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TL2_Num.Path = new PropertyPath("TL2_Num");
                Binding_Tab2_Out_TL2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TL2_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TL2_Num);

                // Same one-time copy as the other value labels. The TL2 text stays at this value
                // until the method runs again.
                Tab2_Out_TL2[unit].Content = Tab2_Out_TL2_Num[unit].Content;


                // TL2-2
                Tab2_Out_TL2_2.Add(new Label { Margin = new Thickness(26, 80, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // TL2-2 is placed 18 px above TL2 (80 versus 98) and shares its left offset of 26.
                gr.Children.Add(Tab2_Out_TL2_2[unit]);

                // Bound to TL2_2_Name. This label stays off-screen; it is kept at index unit of
                // its list.
                Tab2_Out_TL2_2_Name.Add(new Label());
                Binding Binding_Tab2_Out_TL2_2_Name = new Binding();
                Binding_Tab2_Out_TL2_2_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TL2_2_Name.Path = new PropertyPath("TL2_2_Name");
                Binding_Tab2_Out_TL2_2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TL2_2_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TL2_2_Name);

                // Bound to TL2_2_Num, which the visible label copies below.
                Tab2_Out_TL2_2_Num.Add(new Label());
                Binding Binding_Tab2_Out_TL2_2_Num = new Binding();
                Binding_Tab2_Out_TL2_2_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TL2_2_Num.Path = new PropertyPath("TL2_2_Num");
                Binding_Tab2_Out_TL2_2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TL2_2_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TL2_2_Num);

                // Snapshot copy for TL2-2, made immediately after its binding is attached.
                Tab2_Out_TL2_2[unit].Content = Tab2_Out_TL2_2_Num[unit].Content;


                // TL3
                Tab2_Out_TL3.Add(new Label { Margin = new Thickness(20, 154, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // TL3 sits low on the left at 20,154, below the TL2 pair.
                gr.Children.Add(Tab2_Out_TL3[unit]);

                // Name holder for TL3, not added to gr.
                Tab2_Out_TL3_Name.Add(new Label());
                Binding Binding_Tab2_Out_TL3_Name = new Binding();
                Binding_Tab2_Out_TL3_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TL3_Name.Path = new PropertyPath("TL3_Name");
                Binding_Tab2_Out_TL3_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TL3_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TL3_Name);

                // Value holder for TL3. Its Content is read once on the next lines.
                Tab2_Out_TL3_Num.Add(new Label());
                Binding Binding_Tab2_Out_TL3_Num = new Binding();
                Binding_Tab2_Out_TL3_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TL3_Num.Path = new PropertyPath("TL3_Num");
                Binding_Tab2_Out_TL3_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TL3_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TL3_Num);

                // One-time copy of the TL3 value into the visible label.
                Tab2_Out_TL3[unit].Content = Tab2_Out_TL3_Num[unit].Content;


                // TE1
                Tab2_Out_TE1.Add(new Label { Margin = new Thickness(63, 40, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // TE1 at 63,40 heads a column: TE2 sits 18 px lower at 63,58.
                gr.Children.Add(Tab2_Out_TE1[unit]);

                // Receives TE1_Name. This label is kept at index unit of its list and is not
                // placed in gr.
                Tab2_Out_TE1_Name.Add(new Label());
                Binding Binding_Tab2_Out_TE1_Name = new Binding();
                Binding_Tab2_Out_TE1_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TE1_Name.Path = new PropertyPath("TE1_Name");
                Binding_Tab2_Out_TE1_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TE1_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TE1_Name);

                // Receives TE1_Num, the source of the visible TE1 text.
                Tab2_Out_TE1_Num.Add(new Label());
                Binding Binding_Tab2_Out_TE1_Num = new Binding();
                Binding_Tab2_Out_TE1_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TE1_Num.Path = new PropertyPath("TE1_Num");
                Binding_Tab2_Out_TE1_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TE1_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TE1_Num);

                // Copies TE1 once. Later TE1_Num changes reach only the hidden label.
                Tab2_Out_TE1[unit].Content = Tab2_Out_TE1_Num[unit].Content;


                // TE2
                Tab2_Out_TE2.Add(new Label { Margin = new Thickness(63, 58, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // TE2 at 63,58 shares TE1's column, 18 px lower.
                gr.Children.Add(Tab2_Out_TE2[unit]);

                // Off-screen holder bound to TE2_Name.
                Tab2_Out_TE2_Name.Add(new Label());
                Binding Binding_Tab2_Out_TE2_Name = new Binding();
                Binding_Tab2_Out_TE2_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TE2_Name.Path = new PropertyPath("TE2_Name");
                Binding_Tab2_Out_TE2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TE2_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TE2_Name);

                // Off-screen holder bound to TE2_Num, read once below.
                Tab2_Out_TE2_Num.Add(new Label());
                Binding Binding_Tab2_Out_TE2_Num = new Binding();
                Binding_Tab2_Out_TE2_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TE2_Num.Path = new PropertyPath("TE2_Num");
                Binding_Tab2_Out_TE2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TE2_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TE2_Num);

                // Snapshot copy for TE2.
                Tab2_Out_TE2[unit].Content = Tab2_Out_TE2_Num[unit].Content;


                // TE3
                Tab2_Out_TE3.Add(new Label { Margin = new Thickness(122, 71, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // TE3 at 122,71 sits further right than the TE column, between it and the TG
                // column at x = 174.
                gr.Children.Add(Tab2_Out_TE3[unit]);

                // Holder for TE3_Name, stored at index unit of its list.
                Tab2_Out_TE3_Name.Add(new Label());
                Binding Binding_Tab2_Out_TE3_Name = new Binding();
                Binding_Tab2_Out_TE3_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TE3_Name.Path = new PropertyPath("TE3_Name");
                Binding_Tab2_Out_TE3_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TE3_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TE3_Name);

                // Holder for TE3_Num, whose Content the visible label copies.
                Tab2_Out_TE3_Num.Add(new Label());
                Binding Binding_Tab2_Out_TE3_Num = new Binding();
                Binding_Tab2_Out_TE3_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TE3_Num.Path = new PropertyPath("TE3_Num");
                Binding_Tab2_Out_TE3_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TE3_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TE3_Num);

                // One-time copy for TE3.
                Tab2_Out_TE3[unit].Content = Tab2_Out_TE3_Num[unit].Content;


                // TG1
                Tab2_Out_TG1.Add(new Label { Margin = new Thickness(174, 38, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // TG1 opens the right-hand column at 174,38. TG2 and TG3 follow at y = 56 and y =
                // 72, spaced 18 and then 16 px apart.
                gr.Children.Add(Tab2_Out_TG1[unit]);

                // Off-screen holder for TG1_Name.
                Tab2_Out_TG1_Name.Add(new Label());
                Binding Binding_Tab2_Out_TG1_Name = new Binding();
                Binding_Tab2_Out_TG1_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TG1_Name.Path = new PropertyPath("TG1_Name");
                Binding_Tab2_Out_TG1_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TG1_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TG1_Name);

                // Off-screen holder for TG1_Num.
                Tab2_Out_TG1_Num.Add(new Label());
                Binding Binding_Tab2_Out_TG1_Num = new Binding();
                Binding_Tab2_Out_TG1_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TG1_Num.Path = new PropertyPath("TG1_Num");
                Binding_Tab2_Out_TG1_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TG1_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TG1_Num);

                // Snapshot copy for TG1.
                Tab2_Out_TG1[unit].Content = Tab2_Out_TG1_Num[unit].Content;


                // TG2
                Tab2_Out_TG2.Add(new Label { Margin = new Thickness(174, 56, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // TG2 at 174,56, 18 px under TG1 and in the same column.
                gr.Children.Add(Tab2_Out_TG2[unit]);

                // Holder bound to TG2_Name, not placed in gr.
                Tab2_Out_TG2_Name.Add(new Label());
                Binding Binding_Tab2_Out_TG2_Name = new Binding();
                Binding_Tab2_Out_TG2_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TG2_Name.Path = new PropertyPath("TG2_Name");
                Binding_Tab2_Out_TG2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TG2_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TG2_Name);

                // Holder bound to TG2_Num, read once on the copy line.
                Tab2_Out_TG2_Num.Add(new Label());
                Binding Binding_Tab2_Out_TG2_Num = new Binding();
                Binding_Tab2_Out_TG2_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TG2_Num.Path = new PropertyPath("TG2_Num");
                Binding_Tab2_Out_TG2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TG2_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TG2_Num);

                // One-time copy for TG2.
                Tab2_Out_TG2[unit].Content = Tab2_Out_TG2_Num[unit].Content;


                // TG3
                Tab2_Out_TG3.Add(new Label { Margin = new Thickness(174, 72, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // TG3 at 174,72, only 16 px under TG2, so the bottom two labels of the column sit
                // slightly closer together.
                gr.Children.Add(Tab2_Out_TG3[unit]);

                // Holder bound to TG3_Name.
                Tab2_Out_TG3_Name.Add(new Label());
                Binding Binding_Tab2_Out_TG3_Name = new Binding();
                Binding_Tab2_Out_TG3_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TG3_Name.Path = new PropertyPath("TG3_Name");
                Binding_Tab2_Out_TG3_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TG3_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TG3_Name);

                // Holder bound to TG3_Num.
                Tab2_Out_TG3_Num.Add(new Label());
                Binding Binding_Tab2_Out_TG3_Num = new Binding();
                Binding_Tab2_Out_TG3_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TG3_Num.Path = new PropertyPath("TG3_Num");
                Binding_Tab2_Out_TG3_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TG3_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TG3_Num);

                // Snapshot copy for TG3.
                Tab2_Out_TG3[unit].Content = Tab2_Out_TG3_Num[unit].Content;


                // HP
                Tab2_Out_HP.Add(new Label { Margin = new Thickness(113, 46, 136, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold, HorizontalAlignment = System.Windows.HorizontalAlignment.Center });
                // Centre-aligned with a left margin of 113 and a right margin of 136. The label is
                // centred in the space left between those two margins, so its position shifts as
                // its text width changes.
                gr.Children.Add(Tab2_Out_HP[unit]);

                // Holder for HP_Name, kept at index unit and not added to gr.
                Tab2_Out_HP_Name.Add(new Label());
                Binding Binding_Tab2_Out_HP_Name = new Binding();
                Binding_Tab2_Out_HP_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_HP_Name.Path = new PropertyPath("HP_Name");
                Binding_Tab2_Out_HP_Name.Mode = BindingMode.OneWay;
                Tab2_Out_HP_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_HP_Name);

                // Holder for HP_Num, whose value the centred label shows.
                Tab2_Out_HP_Num.Add(new Label());
                Binding Binding_Tab2_Out_HP_Num = new Binding();
                Binding_Tab2_Out_HP_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_HP_Num.Path = new PropertyPath("HP_Num");
                Binding_Tab2_Out_HP_Num.Mode = BindingMode.OneWay;
                Tab2_Out_HP_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_HP_Num);

                // One-time copy for HP.
                Tab2_Out_HP[unit].Content = Tab2_Out_HP_Num[unit].Content;


                // PMV1
                Tab2_Out_PMV1.Add(new Label { Margin = new Thickness(0, 53, 217, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold, HorizontalAlignment = System.Windows.HorizontalAlignment.Right });
                // Right-aligned 217 px from gr's right edge. PMV2_2 shares that edge 17 px lower
                // (53 versus 70), so the right ends of their text line up.
                gr.Children.Add(Tab2_Out_PMV1[unit]);

                // Off-screen holder for TAB2_PMV1_Name.
                Tab2_Out_PMV1_Name.Add(new Label());
                Binding Binding_Tab2_Out_PMV1_Name = new Binding();
                Binding_Tab2_Out_PMV1_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PMV1_Name.Path = new PropertyPath("TAB2_PMV1_Name");
                Binding_Tab2_Out_PMV1_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PMV1_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PMV1_Name);

                // Off-screen holder for TAB2_PMV1_Num.
                Tab2_Out_PMV1_Num.Add(new Label());
                Binding Binding_Tab2_Out_PMV1_Num = new Binding();
                Binding_Tab2_Out_PMV1_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PMV1_Num.Path = new PropertyPath("TAB2_PMV1_Num");
                Binding_Tab2_Out_PMV1_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PMV1_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PMV1_Num);

                // Snapshot copy for PMV1.
                Tab2_Out_PMV1[unit].Content = Tab2_Out_PMV1_Num[unit].Content;


                // PMV2
                Tab2_Out_PMV2.Add(new Label { Margin = new Thickness(0, 75, 193, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold, HorizontalAlignment = System.Windows.HorizontalAlignment.Right });
                // Also right-aligned, but only 193 px from the right edge. Its text therefore ends
                // 24 px further right than PMV1 and PMV2_2.
                gr.Children.Add(Tab2_Out_PMV2[unit]);

                // Holder bound to TAB2_PMV2_Name.
                Tab2_Out_PMV2_Name.Add(new Label());
                Binding Binding_Tab2_Out_PMV2_Name = new Binding();
                Binding_Tab2_Out_PMV2_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PMV2_Name.Path = new PropertyPath("TAB2_PMV2_Name");
                Binding_Tab2_Out_PMV2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PMV2_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PMV2_Name);

                // Holder bound to TAB2_PMV2_Num.
                Tab2_Out_PMV2_Num.Add(new Label());
                Binding Binding_Tab2_Out_PMV2_Num = new Binding();
                Binding_Tab2_Out_PMV2_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PMV2_Num.Path = new PropertyPath("TAB2_PMV2_Num");
                Binding_Tab2_Out_PMV2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PMV2_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PMV2_Num);

                // One-time copy for PMV2.
                Tab2_Out_PMV2[unit].Content = Tab2_Out_PMV2_Num[unit].Content;


                // PMV2_2
                Tab2_Out_PMV2_2.Add(new Label { Margin = new Thickness(0, 70, 217, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold, HorizontalAlignment = System.Windows.HorizontalAlignment.Right });
                // Right-aligned at the same 217 px as PMV1, 17 px below it.
                gr.Children.Add(Tab2_Out_PMV2_2[unit]);

                // Holder for TAB2_PMV2_2_Name, stored at index unit of its list.
                Tab2_Out_PMV2_2_Name.Add(new Label());
                Binding Binding_Tab2_Out_PMV2_2_Name = new Binding();
                Binding_Tab2_Out_PMV2_2_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PMV2_2_Name.Path = new PropertyPath("TAB2_PMV2_2_Name");
                Binding_Tab2_Out_PMV2_2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PMV2_2_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PMV2_2_Name);

                // Holder for TAB2_PMV2_2_Num.
                Tab2_Out_PMV2_2_Num.Add(new Label());
                Binding Binding_Tab2_Out_PMV2_2_Num = new Binding();
                Binding_Tab2_Out_PMV2_2_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PMV2_2_Num.Path = new PropertyPath("TAB2_PMV2_2_Num");
                Binding_Tab2_Out_PMV2_2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PMV2_2_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PMV2_2_Num);

                // Snapshot copy for PMV2_2.
                Tab2_Out_PMV2_2[unit].Content = Tab2_Out_PMV2_2_Num[unit].Content;


                // PMV3
                Tab2_Out_PMV3.Add(new Label { Margin = new Thickness(42, 90, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // PMV3 returns to left alignment at 42,90, on the same row as SV5B at 84,90.
                gr.Children.Add(Tab2_Out_PMV3[unit]);

                // Off-screen holder for TAB2_PMV3_Name.
                Tab2_Out_PMV3_Name.Add(new Label());
                Binding Binding_Tab2_Out_PMV3_Name = new Binding();
                Binding_Tab2_Out_PMV3_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PMV3_Name.Path = new PropertyPath("TAB2_PMV3_Name");
                Binding_Tab2_Out_PMV3_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PMV3_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PMV3_Name);

                // Off-screen holder for TAB2_PMV3_Num.
                Tab2_Out_PMV3_Num.Add(new Label());
                Binding Binding_Tab2_Out_PMV3_Num = new Binding();
                Binding_Tab2_Out_PMV3_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PMV3_Num.Path = new PropertyPath("TAB2_PMV3_Num");
                Binding_Tab2_Out_PMV3_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PMV3_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PMV3_Num);

                // One-time copy for PMV3.
                Tab2_Out_PMV3[unit].Content = Tab2_Out_PMV3_Num[unit].Content;


                // PMV4
                Tab2_Out_PMV4.Add(new Label { Margin = new Thickness(20, 124, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // PMV4 at 20,124 shares the left offset of 20 with TL3 and SV7 lower down.
                gr.Children.Add(Tab2_Out_PMV4[unit]);

                // Holder bound to TAB2_PMV4_Name.
                Tab2_Out_PMV4_Name.Add(new Label());
                Binding Binding_Tab2_Out_PMV4_Name = new Binding();
                Binding_Tab2_Out_PMV4_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PMV4_Name.Path = new PropertyPath("TAB2_PMV4_Name");
                Binding_Tab2_Out_PMV4_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PMV4_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PMV4_Name);

                // Holder bound to TAB2_PMV4_Num.
                Tab2_Out_PMV4_Num.Add(new Label());
                Binding Binding_Tab2_Out_PMV4_Num = new Binding();
                Binding_Tab2_Out_PMV4_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PMV4_Num.Path = new PropertyPath("TAB2_PMV4_Num");
                Binding_Tab2_Out_PMV4_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PMV4_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PMV4_Num);

                // Snapshot copy for PMV4.
                Tab2_Out_PMV4[unit].Content = Tab2_Out_PMV4_Num[unit].Content;


                // PMV5
                Tab2_Out_PMV5.Add(new Label { Margin = new Thickness(68, 152, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // PMV5 at 68,152 sits just left of PMV6 at 84,156.
                gr.Children.Add(Tab2_Out_PMV5[unit]);

                // Holder for TAB2_PMV5_Name, not added to gr.
                Tab2_Out_PMV5_Name.Add(new Label());
                Binding Binding_Tab2_Out_PMV5_Name = new Binding();
                Binding_Tab2_Out_PMV5_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PMV5_Name.Path = new PropertyPath("TAB2_PMV5_Name");
                Binding_Tab2_Out_PMV5_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PMV5_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PMV5_Name);

                // Holder for TAB2_PMV5_Num.
                Tab2_Out_PMV5_Num.Add(new Label());
                Binding Binding_Tab2_Out_PMV5_Num = new Binding();
                Binding_Tab2_Out_PMV5_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PMV5_Num.Path = new PropertyPath("TAB2_PMV5_Num");
                Binding_Tab2_Out_PMV5_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PMV5_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PMV5_Num);

                // One-time copy for PMV5.
                Tab2_Out_PMV5[unit].Content = Tab2_Out_PMV5_Num[unit].Content;

                // PMV5_2
                Tab2_Out_PMV5_2.Add(new Label { Margin = new Thickness(84, 171, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // PMV5_2 at 84,171 shares PMV6's column 15 px lower.
                gr.Children.Add(Tab2_Out_PMV5_2[unit]);

                // Off-screen holder for TAB2_PMV5_2_Name.
                Tab2_Out_PMV5_2_Name.Add(new Label());
                Binding Binding_Tab2_Out_PMV5_2_Name = new Binding();
                Binding_Tab2_Out_PMV5_2_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PMV5_2_Name.Path = new PropertyPath("TAB2_PMV5_2_Name");
                Binding_Tab2_Out_PMV5_2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PMV5_2_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PMV5_2_Name);

                // Off-screen holder for TAB2_PMV5_2_Num.
                Tab2_Out_PMV5_2_Num.Add(new Label());
                Binding Binding_Tab2_Out_PMV5_2_Num = new Binding();
                Binding_Tab2_Out_PMV5_2_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PMV5_2_Num.Path = new PropertyPath("TAB2_PMV5_2_Num");
                Binding_Tab2_Out_PMV5_2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PMV5_2_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PMV5_2_Num);

                // Snapshot copy for PMV5_2.
                Tab2_Out_PMV5_2[unit].Content = Tab2_Out_PMV5_2_Num[unit].Content;

                // PMV6
                Tab2_Out_PMV6.Add(new Label { Margin = new Thickness(84, 156, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // PMV6 at 84,156 sits between PMV5 on its left and PMV5_2 below it.
                gr.Children.Add(Tab2_Out_PMV6[unit]);

                // Holder bound to TAB2_PMV6_Name.
                Tab2_Out_PMV6_Name.Add(new Label());
                Binding Binding_Tab2_Out_PMV6_Name = new Binding();
                Binding_Tab2_Out_PMV6_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PMV6_Name.Path = new PropertyPath("TAB2_PMV6_Name");
                Binding_Tab2_Out_PMV6_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PMV6_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PMV6_Name);

                // Holder bound to TAB2_PMV6_Num.
                Tab2_Out_PMV6_Num.Add(new Label());
                Binding Binding_Tab2_Out_PMV6_Num = new Binding();
                Binding_Tab2_Out_PMV6_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PMV6_Num.Path = new PropertyPath("TAB2_PMV6_Num");
                Binding_Tab2_Out_PMV6_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PMV6_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PMV6_Num);

                // One-time copy for PMV6.
                Tab2_Out_PMV6[unit].Content = Tab2_Out_PMV6_Num[unit].Content;

                // PD
                Tab2_Out_PD.Add(new Label { Margin = new Thickness(123, 147, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // PD at 123,147, roughly in the middle of the drawing.
                gr.Children.Add(Tab2_Out_PD[unit]);

                // Holder for PD_Name, stored at index unit of its list.
                Tab2_Out_PD_Name.Add(new Label());
                Binding Binding_Tab2_Out_PD_Name = new Binding();
                Binding_Tab2_Out_PD_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PD_Name.Path = new PropertyPath("PD_Name");
                Binding_Tab2_Out_PD_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PD_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PD_Name);

                // Holder for PD_Num.
                Tab2_Out_PD_Num.Add(new Label());
                Binding Binding_Tab2_Out_PD_Num = new Binding();
                Binding_Tab2_Out_PD_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PD_Num.Path = new PropertyPath("PD_Num");
                Binding_Tab2_Out_PD_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PD_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PD_Num);

                // Snapshot copy for PD.
                Tab2_Out_PD[unit].Content = Tab2_Out_PD_Num[unit].Content;

                // FOURWAY
                Tab2_Out_4WV.Add(new Label { Margin = new Thickness(158, 130, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // The text label for the first four-way valve sits at 158,130, left of and below
                // that valve's image at 196,118.
                gr.Children.Add(Tab2_Out_4WV[unit]);

                // Off-screen holder for FOURWAY_Name.
                Tab2_Out_4WV_Name.Add(new Label());
                Binding Binding_Tab2_Out_4WV_Name = new Binding();
                Binding_Tab2_Out_4WV_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_4WV_Name.Path = new PropertyPath("FOURWAY_Name");
                Binding_Tab2_Out_4WV_Name.Mode = BindingMode.OneWay;
                Tab2_Out_4WV_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_4WV_Name);

                // Off-screen holder for FOURWAY_Num.
                Tab2_Out_4WV_Num.Add(new Label());
                Binding Binding_Tab2_Out_4WV_Num = new Binding();
                Binding_Tab2_Out_4WV_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_4WV_Num.Path = new PropertyPath("FOURWAY_Num");
                Binding_Tab2_Out_4WV_Num.Mode = BindingMode.OneWay;
                Tab2_Out_4WV_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_4WV_Num);

                // One-time copy for the first four-way valve value.
                Tab2_Out_4WV[unit].Content = Tab2_Out_4WV_Num[unit].Content;

                // FOURWAY2
                Tab2_Out_4WV2.Add(new Label { Margin = new Thickness(142, 94, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // At 142,94, 20 px left of the second valve image at 162,98.
                gr.Children.Add(Tab2_Out_4WV2[unit]);

                // Holder bound to FOURWAY2_Name.
                Tab2_Out_4WV2_Name.Add(new Label());
                Binding Binding_Tab2_Out_4WV2_Name = new Binding();
                Binding_Tab2_Out_4WV2_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_4WV2_Name.Path = new PropertyPath("FOURWAY2_Name");
                Binding_Tab2_Out_4WV2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_4WV2_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_4WV2_Name);

                // Holder bound to FOURWAY2_Num.
                Tab2_Out_4WV2_Num.Add(new Label());
                Binding Binding_Tab2_Out_4WV2_Num = new Binding();
                Binding_Tab2_Out_4WV2_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_4WV2_Num.Path = new PropertyPath("FOURWAY2_Num");
                Binding_Tab2_Out_4WV2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_4WV2_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_4WV2_Num);

                // Snapshot copy for the second four-way valve.
                Tab2_Out_4WV2[unit].Content = Tab2_Out_4WV2_Num[unit].Content;

                // FOURWAY3
                Tab2_Out_4WV3.Add(new Label { Margin = new Thickness(83, 94, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // At 83,94, to the right of the third valve image at 49,97. It is level with the
                // FOURWAY2 label at y = 94.
                gr.Children.Add(Tab2_Out_4WV3[unit]);

                // Holder for FOURWAY3_Name.
                Tab2_Out_4WV3_Name.Add(new Label());
                Binding Binding_Tab2_Out_4WV3_Name = new Binding();
                Binding_Tab2_Out_4WV3_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_4WV3_Name.Path = new PropertyPath("FOURWAY3_Name");
                Binding_Tab2_Out_4WV3_Name.Mode = BindingMode.OneWay;
                Tab2_Out_4WV3_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_4WV3_Name);

                // Holder for FOURWAY3_Num.
                Tab2_Out_4WV3_Num.Add(new Label());
                Binding Binding_Tab2_Out_4WV3_Num = new Binding();
                Binding_Tab2_Out_4WV3_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_4WV3_Num.Path = new PropertyPath("FOURWAY3_Num");
                Binding_Tab2_Out_4WV3_Num.Mode = BindingMode.OneWay;
                Tab2_Out_4WV3_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_4WV3_Num);

                // One-time copy for the third four-way valve.
                Tab2_Out_4WV3[unit].Content = Tab2_Out_4WV3_Num[unit].Content;

                // TS1
                Tab2_Out_TS1.Add(new Label { Margin = new Thickness(192, 147, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // TS1 at 192,147. PS sits 14 px below it and 4 px to the left.
                gr.Children.Add(Tab2_Out_TS1[unit]);

                // Off-screen holder for TS1_Name.
                Tab2_Out_TS1_Name.Add(new Label());
                Binding Binding_Tab2_Out_TS1_Name = new Binding();
                Binding_Tab2_Out_TS1_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TS1_Name.Path = new PropertyPath("TS1_Name");
                Binding_Tab2_Out_TS1_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TS1_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TS1_Name);

                // Off-screen holder for TS1_Num.
                Tab2_Out_TS1_Num.Add(new Label());
                Binding Binding_Tab2_Out_TS1_Num = new Binding();
                Binding_Tab2_Out_TS1_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TS1_Num.Path = new PropertyPath("TS1_Num");
                Binding_Tab2_Out_TS1_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TS1_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TS1_Num);

                // Snapshot copy for TS1.
                Tab2_Out_TS1[unit].Content = Tab2_Out_TS1_Num[unit].Content;


                // TS2
                Tab2_Out_TS2.Add(new Label { Margin = new Thickness(175, 316, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // TS2 sits near the bottom at 175,316, on the same row as SV3F at 203,316.
                gr.Children.Add(Tab2_Out_TS2[unit]);

                // Holder bound to TS2_Name.
                Tab2_Out_TS2_Name.Add(new Label());
                Binding Binding_Tab2_Out_TS2_Name = new Binding();
                Binding_Tab2_Out_TS2_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TS2_Name.Path = new PropertyPath("TS2_Name");
                Binding_Tab2_Out_TS2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TS2_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TS2_Name);

                // Holder bound to TS2_Num.
                Tab2_Out_TS2_Num.Add(new Label());
                Binding Binding_Tab2_Out_TS2_Num = new Binding();
                Binding_Tab2_Out_TS2_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TS2_Num.Path = new PropertyPath("TS2_Num");
                Binding_Tab2_Out_TS2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TS2_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TS2_Num);

                // One-time copy for TS2.
                Tab2_Out_TS2[unit].Content = Tab2_Out_TS2_Num[unit].Content;


                // TS3
                Tab2_Out_TS3.Add(new Label { Margin = new Thickness(127, 110, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // TS3 at 127,110 is placed well above the other two TS labels.
                gr.Children.Add(Tab2_Out_TS3[unit]);

                // Holder for TS3_Name, stored at index unit.
                Tab2_Out_TS3_Name.Add(new Label());
                Binding Binding_Tab2_Out_TS3_Name = new Binding();
                Binding_Tab2_Out_TS3_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TS3_Name.Path = new PropertyPath("TS3_Name");
                Binding_Tab2_Out_TS3_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TS3_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TS3_Name);

                // Holder for TS3_Num.
                Tab2_Out_TS3_Num.Add(new Label());
                Binding Binding_Tab2_Out_TS3_Num = new Binding();
                Binding_Tab2_Out_TS3_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TS3_Num.Path = new PropertyPath("TS3_Num");
                Binding_Tab2_Out_TS3_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TS3_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TS3_Num);

                // Snapshot copy for TS3.
                Tab2_Out_TS3[unit].Content = Tab2_Out_TS3_Num[unit].Content;

                //PS
                Tab2_Out_PS.Add(new Label { Margin = new Thickness(188, 161, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // PS at 188,161 pairs visually with TS1 just above it.
                gr.Children.Add(Tab2_Out_PS[unit]);

                // Off-screen holder for PS_Name.
                Tab2_Out_PS_Name.Add(new Label());
                Binding Binding_Tab2_Out_PS_Name = new Binding();
                Binding_Tab2_Out_PS_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PS_Name.Path = new PropertyPath("PS_Name");
                Binding_Tab2_Out_PS_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PS_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PS_Name);

                // Off-screen holder for PS_Num. The copy follows straight after SetBinding, with
                // no blank line in between.
                Tab2_Out_PS_Num.Add(new Label());
                Binding Binding_Tab2_Out_PS_Num = new Binding();
                Binding_Tab2_Out_PS_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_PS_Num.Path = new PropertyPath("PS_Num");
                Binding_Tab2_Out_PS_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PS_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_PS_Num);
                // One-time copy for PS.
                Tab2_Out_PS[unit].Content = Tab2_Out_PS_Num[unit].Content;

                //SV3D
                Tab2_Out_SV3D.Add(new Label { Margin = new Thickness(125, 160, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // SV3D at 125,160, a little below PD at 123,147.
                gr.Children.Add(Tab2_Out_SV3D[unit]);

                // Holder bound to SV3D_Name.
                Tab2_Out_SV3D_Name.Add(new Label());
                Binding Binding_Tab2_Out_SV3D_Name = new Binding();
                Binding_Tab2_Out_SV3D_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_SV3D_Name.Path = new PropertyPath("SV3D_Name");
                Binding_Tab2_Out_SV3D_Name.Mode = BindingMode.OneWay;
                Tab2_Out_SV3D_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_SV3D_Name);

                // Holder bound to SV3D_Num.
                Tab2_Out_SV3D_Num.Add(new Label());
                Binding Binding_Tab2_Out_SV3D_Num = new Binding();
                Binding_Tab2_Out_SV3D_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_SV3D_Num.Path = new PropertyPath("SV3D_Num");
                Binding_Tab2_Out_SV3D_Num.Mode = BindingMode.OneWay;
                Tab2_Out_SV3D_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_SV3D_Num);
                // Snapshot copy for SV3D.
                Tab2_Out_SV3D[unit].Content = Tab2_Out_SV3D_Num[unit].Content;

                // SV2
                Tab2_Out_SV2.Add(new Label { Margin = new Thickness(77, 136, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // SV2 at 77,136, between the PMV4 and PMV5 rows.
                gr.Children.Add(Tab2_Out_SV2[unit]);

                // Holder for SV2_Name.
                Tab2_Out_SV2_Name.Add(new Label());
                Binding Binding_Tab2_Out_SV2_Name = new Binding();
                Binding_Tab2_Out_SV2_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_SV2_Name.Path = new PropertyPath("SV2_Name");
                Binding_Tab2_Out_SV2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_SV2_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_SV2_Name);

                // Holder for SV2_Num.
                Tab2_Out_SV2_Num.Add(new Label());
                Binding Binding_Tab2_Out_SV2_Num = new Binding();
                Binding_Tab2_Out_SV2_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_SV2_Num.Path = new PropertyPath("SV2_Num");
                Binding_Tab2_Out_SV2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_SV2_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_SV2_Num);
                // One-time copy for SV2.
                Tab2_Out_SV2[unit].Content = Tab2_Out_SV2_Num[unit].Content;
                
                //SV7
                Tab2_Out_SV7.Add(new Label { Margin = new Thickness(20, 177, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // SV7 at 20,177 is the lowest label in the left column at x = 20.
                gr.Children.Add(Tab2_Out_SV7[unit]);

                // Off-screen holder for SV7_Name.
                Tab2_Out_SV7_Name.Add(new Label());
                Binding Binding_Tab2_Out_SV7_Name = new Binding();
                Binding_Tab2_Out_SV7_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_SV7_Name.Path = new PropertyPath("SV7_Name");
                Binding_Tab2_Out_SV7_Name.Mode = BindingMode.OneWay;
                Tab2_Out_SV7_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_SV7_Name);

                // Off-screen holder for SV7_Num.
                Tab2_Out_SV7_Num.Add(new Label());
                Binding Binding_Tab2_Out_SV7_Num = new Binding();
                Binding_Tab2_Out_SV7_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_SV7_Num.Path = new PropertyPath("SV7_Num");
                Binding_Tab2_Out_SV7_Num.Mode = BindingMode.OneWay;
                Tab2_Out_SV7_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_SV7_Num);
                // Snapshot copy for SV7.
                Tab2_Out_SV7[unit].Content = Tab2_Out_SV7_Num[unit].Content;

                // TD1-1
                Tab2_Out_TD1_1.Add(new Label { Margin = new Thickness(128, 192, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // The TD labels share row 192, 12 px above the compressor images at y = 204: TD1-2
                // at 65, TD1-1 at 128, TD2 at 155.
                gr.Children.Add(Tab2_Out_TD1_1[unit]);

                // Holder bound to TAB2_OUT_TD1_1_Name.
                Tab2_Out_TD1_1_Name.Add(new Label());
                Binding Binding_Tab2_Out_TD1_1_Name = new Binding();
                Binding_Tab2_Out_TD1_1_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TD1_1_Name.Path = new PropertyPath("TAB2_OUT_TD1_1_Name");
                Binding_Tab2_Out_TD1_1_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TD1_1_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TD1_1_Name);

                // Holder bound to TAB2_OUT_TD1_1_Num.
                Tab2_Out_TD1_1_Num.Add(new Label());
                Binding Binding_Tab2_Out_TD1_1_Num = new Binding();
                Binding_Tab2_Out_TD1_1_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TD1_1_Num.Path = new PropertyPath("TAB2_OUT_TD1_1_Num");
                Binding_Tab2_Out_TD1_1_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TD1_1_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TD1_1_Num);
                // One-time copy for TD1-1.
                Tab2_Out_TD1_1[unit].Content = Tab2_Out_TD1_1_Num[unit].Content;

                // TD1-2
                Tab2_Out_TD1_2.Add(new Label { Margin = new Thickness(65, 192, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // TD1-2 at 65,192, the leftmost of the TD row.
                gr.Children.Add(Tab2_Out_TD1_2[unit]);

                // Holder for TAB2_OUT_TD1_2_Name, stored at index unit.
                Tab2_Out_TD1_2_Name.Add(new Label());
                Binding Binding_Tab2_Out_TD1_2_Name = new Binding();
                Binding_Tab2_Out_TD1_2_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TD1_2_Name.Path = new PropertyPath("TAB2_OUT_TD1_2_Name");
                Binding_Tab2_Out_TD1_2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TD1_2_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TD1_2_Name);

                // Holder for TAB2_OUT_TD1_2_Num.
                Tab2_Out_TD1_2_Num.Add(new Label());
                Binding Binding_Tab2_Out_TD1_2_Num = new Binding();
                Binding_Tab2_Out_TD1_2_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TD1_2_Num.Path = new PropertyPath("TAB2_OUT_TD1_2_Num");
                Binding_Tab2_Out_TD1_2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TD1_2_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TD1_2_Num);
                // Snapshot copy for TD1-2.
                Tab2_Out_TD1_2[unit].Content = Tab2_Out_TD1_2_Num[unit].Content;

                // TD2
                Tab2_Out_TD2.Add(new Label { Margin = new Thickness(155, 192, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // TD2 at 155,192, the rightmost of the TD row. SV42_2 sits directly below it at
                // 155,204.
                gr.Children.Add(Tab2_Out_TD2[unit]);

                // Off-screen holder for TD2_Name.
                Tab2_Out_TD2_Name.Add(new Label());
                Binding Binding_Tab2_Out_TD2_Name = new Binding();
                Binding_Tab2_Out_TD2_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TD2_Name.Path = new PropertyPath("TD2_Name");
                Binding_Tab2_Out_TD2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TD2_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TD2_Name);

                // Off-screen holder for TD2_Num.
                Tab2_Out_TD2_Num.Add(new Label());
                Binding Binding_Tab2_Out_TD2_Num = new Binding();
                Binding_Tab2_Out_TD2_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TD2_Num.Path = new PropertyPath("TD2_Num");
                Binding_Tab2_Out_TD2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TD2_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TD2_Num);
                // One-time copy for TD2.
                Tab2_Out_TD2[unit].Content = Tab2_Out_TD2_Num[unit].Content;

                // SV41_1
                Tab2_Out_SV41_1.Add(new Label { Margin = new Thickness(134, 204, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // The SV4x labels sit on the compressor row y = 204: SV41_2 at 61, SV41_1 at 134,
                // SV42_2 at 155. Being added after the compressor images, they draw on top of
                // them.
                gr.Children.Add(Tab2_Out_SV41_1[unit]);

                // Holder bound to SV41_1_Name.
                Tab2_Out_SV41_1_Name.Add(new Label());
                Binding Binding_Tab2_Out_SV41_1_Name = new Binding();
                Binding_Tab2_Out_SV41_1_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_SV41_1_Name.Path = new PropertyPath("SV41_1_Name");
                Binding_Tab2_Out_SV41_1_Name.Mode = BindingMode.OneWay;
                Tab2_Out_SV41_1_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_SV41_1_Name);

                // Holder bound to SV41_1_Num.
                Tab2_Out_SV41_1_Num.Add(new Label());
                Binding Binding_Tab2_Out_SV41_1_Num = new Binding();
                Binding_Tab2_Out_SV41_1_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_SV41_1_Num.Path = new PropertyPath("SV41_1_Num");
                Binding_Tab2_Out_SV41_1_Num.Mode = BindingMode.OneWay;
                Tab2_Out_SV41_1_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_SV41_1_Num);
                // Snapshot copy for SV41_1.
                Tab2_Out_SV41_1[unit].Content = Tab2_Out_SV41_1_Num[unit].Content;


                // SV41_2
                Tab2_Out_SV41_2.Add(new Label { Margin = new Thickness(61, 204, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // SV41_2 at 61,204 is the leftmost label on the compressor row, 22 px left of the
                // right-hand compressor image at 83.
                gr.Children.Add(Tab2_Out_SV41_2[unit]);

                // Holder for SV41_2_Name.
                Tab2_Out_SV41_2_Name.Add(new Label());
                Binding Binding_Tab2_Out_SV41_2_Name = new Binding();
                Binding_Tab2_Out_SV41_2_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_SV41_2_Name.Path = new PropertyPath("SV41_2_Name");
                Binding_Tab2_Out_SV41_2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_SV41_2_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_SV41_2_Name);

                // Holder for SV41_2_Num.
                Tab2_Out_SV41_2_Num.Add(new Label());
                Binding Binding_Tab2_Out_SV41_2_Num = new Binding();
                Binding_Tab2_Out_SV41_2_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_SV41_2_Num.Path = new PropertyPath("SV41_2_Num");
                Binding_Tab2_Out_SV41_2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_SV41_2_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_SV41_2_Num);
                // One-time copy for SV41_2.
                Tab2_Out_SV41_2[unit].Content = Tab2_Out_SV41_2_Num[unit].Content;

                // SV42_2
                Tab2_Out_SV42_2.Add(new Label { Margin = new Thickness(155, 204, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // SV42_2 at 155,204 shares its x with TD2 above it.
                gr.Children.Add(Tab2_Out_SV42_2[unit]);

                // Off-screen holder for SV42_2_Name.
                Tab2_Out_SV42_2_Name.Add(new Label());
                Binding Binding_Tab2_Out_SV42_2_Name = new Binding();
                Binding_Tab2_Out_SV42_2_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_SV42_2_Name.Path = new PropertyPath("SV42_2_Name");
                Binding_Tab2_Out_SV42_2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_SV42_2_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_SV42_2_Name);

                // Off-screen holder for SV42_2_Num.
                Tab2_Out_SV42_2_Num.Add(new Label());
                Binding Binding_Tab2_Out_SV42_2_Num = new Binding();
                Binding_Tab2_Out_SV42_2_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_SV42_2_Num.Path = new PropertyPath("SV42_2_Num");
                Binding_Tab2_Out_SV42_2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_SV42_2_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_SV42_2_Num);
                // Snapshot copy for SV42_2.
                Tab2_Out_SV42_2[unit].Content = Tab2_Out_SV42_2_Num[unit].Content;


                // TK1_1
                Tab2_Out_TK1_1.Add(new Label { Margin = new Thickness(111, 266, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // The TK labels sit on row 266, 27 px under the compressor number row at 239. Each
                // is 1 or 2 px right of a compressor image: 111 against 109, 84 against 83, 137
                // against 136.
                gr.Children.Add(Tab2_Out_TK1_1[unit]);

                // Holder bound to TK1_1_Name.
                Tab2_Out_TK1_1_Name.Add(new Label());
                Binding Binding_Tab2_Out_TK1_1_Name = new Binding();
                Binding_Tab2_Out_TK1_1_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TK1_1_Name.Path = new PropertyPath("TK1_1_Name");
                Binding_Tab2_Out_TK1_1_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TK1_1_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TK1_1_Name);

                // Holder bound to TK1_1_Num.
                Tab2_Out_TK1_1_Num.Add(new Label());
                Binding Binding_Tab2_Out_TK1_1_Num = new Binding();
                Binding_Tab2_Out_TK1_1_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TK1_1_Num.Path = new PropertyPath("TK1_1_Num");
                Binding_Tab2_Out_TK1_1_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TK1_1_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TK1_1_Num);

                // One-time copy for TK1_1.
                Tab2_Out_TK1_1[unit].Content = Tab2_Out_TK1_1_Num[unit].Content;

                // TK1_2
                Tab2_Out_TK1_2.Add(new Label { Margin = new Thickness(84, 266, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // TK1_2 at 84,266, under the mirrored compressor image at 83,204.
                gr.Children.Add(Tab2_Out_TK1_2[unit]);

                // Holder for TK1_2_Name, stored at index unit.
                Tab2_Out_TK1_2_Name.Add(new Label());
                Binding Binding_Tab2_Out_TK1_2_Name = new Binding();
                Binding_Tab2_Out_TK1_2_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TK1_2_Name.Path = new PropertyPath("TK1_2_Name");
                Binding_Tab2_Out_TK1_2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TK1_2_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TK1_2_Name);

                // Holder for TK1_2_Num.
                Tab2_Out_TK1_2_Num.Add(new Label());
                Binding Binding_Tab2_Out_TK1_2_Num = new Binding();
                Binding_Tab2_Out_TK1_2_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TK1_2_Num.Path = new PropertyPath("TK1_2_Num");
                Binding_Tab2_Out_TK1_2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TK1_2_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TK1_2_Num);

                // Snapshot copy for TK1_2.
                Tab2_Out_TK1_2[unit].Content = Tab2_Out_TK1_2_Num[unit].Content;

                // TK2_2
                Tab2_Out_TK2_2.Add(new Label { Margin = new Thickness(137, 266, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // TK2_2 at 137,266, under the compressor image at 136,204.
                gr.Children.Add(Tab2_Out_TK2_2[unit]);

                // Off-screen holder for TK2_2_Name.
                Tab2_Out_TK2_2_Name.Add(new Label());
                Binding Binding_Tab2_Out_TK2_2_Name = new Binding();
                Binding_Tab2_Out_TK2_2_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TK2_2_Name.Path = new PropertyPath("TK2_2_Name");
                Binding_Tab2_Out_TK2_2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TK2_2_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TK2_2_Name);

                // Off-screen holder for TK2_2_Num.
                Tab2_Out_TK2_2_Num.Add(new Label());
                Binding Binding_Tab2_Out_TK2_2_Num = new Binding();
                Binding_Tab2_Out_TK2_2_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_TK2_2_Num.Path = new PropertyPath("TK2_2_Num");
                Binding_Tab2_Out_TK2_2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TK2_2_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_TK2_2_Num);

                // One-time copy for TK2_2.
                Tab2_Out_TK2_2[unit].Content = Tab2_Out_TK2_2_Num[unit].Content;


                // SV3F
                Tab2_Out_SV3F.Add(new Label { Margin = new Thickness(203, 316, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // SV3F at 203,316 shares the bottom row with TS2, 28 px to its right.
                gr.Children.Add(Tab2_Out_SV3F[unit]);

                // Holder bound to SV3F_Name.
                Tab2_Out_SV3F_Name.Add(new Label());
                Binding Binding_Tab2_Out_SV3F_Name = new Binding();
                Binding_Tab2_Out_SV3F_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_SV3F_Name.Path = new PropertyPath("SV3F_Name");
                Binding_Tab2_Out_SV3F_Name.Mode = BindingMode.OneWay;
                Tab2_Out_SV3F_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_SV3F_Name);

                // Holder bound to SV3F_Num.
                Tab2_Out_SV3F_Num.Add(new Label());
                Binding Binding_Tab2_Out_SV3F_Num = new Binding();
                Binding_Tab2_Out_SV3F_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_SV3F_Num.Path = new PropertyPath("SV3F_Num");
                Binding_Tab2_Out_SV3F_Num.Mode = BindingMode.OneWay;
                Tab2_Out_SV3F_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_SV3F_Num);
                // Snapshot copy for SV3F.
                Tab2_Out_SV3F[unit].Content = Tab2_Out_SV3F_Num[unit].Content;


                // SV5B
                Tab2_Out_SV5B.Add(new Label { Margin = new Thickness(84, 90, 0, 0), Padding = new Thickness(0), FontSize = 10, FontWeight = FontWeights.Bold });
                // SV5B at 84,90 is the last layer added to gr, so it draws above every other
                // element of the diagram.
                gr.Children.Add(Tab2_Out_SV5B[unit]);

                // Holder for SV5B_Name.
                Tab2_Out_SV5B_Name.Add(new Label());
                Binding Binding_Tab2_Out_SV5B_Name = new Binding();
                Binding_Tab2_Out_SV5B_Name.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_SV5B_Name.Path = new PropertyPath("SV5B_Name");
                Binding_Tab2_Out_SV5B_Name.Mode = BindingMode.OneWay;
                Tab2_Out_SV5B_Name[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_SV5B_Name);

                // Holder for SV5B_Num.
                Tab2_Out_SV5B_Num.Add(new Label());
                Binding Binding_Tab2_Out_SV5B_Num = new Binding();
                Binding_Tab2_Out_SV5B_Num.Source = BindOutUnitCycleInfoList[unit];
                Binding_Tab2_Out_SV5B_Num.Path = new PropertyPath("SV5B_Num");
                Binding_Tab2_Out_SV5B_Num.Mode = BindingMode.OneWay;
                Tab2_Out_SV5B_Num[unit].SetBinding(Label.ContentProperty, Binding_Tab2_Out_SV5B_Num);
                // One-time copy for SV5B, the last value label filled in each slot.
                Tab2_Out_SV5B[unit].Content = Tab2_Out_SV5B_Num[unit].Content;


                // The outer Grid wraps the diagram so that a button can share its cell. Its
                // visibility is controlled as one unit further down.
                Tab2_Out_Grid.Add(new Grid { Focusable = true });
                Tab2_Out_Grid[unit].Children.Add(gr);
                // Tag carries the zero-based slot as text, for example "2" for the third slot.
                // This index is not the 1-based number passed to OutDoorData_get. FindResource
                // throws when the key Cycle_Button is not found, and the as-cast leaves Style null
                // if the resource is not a Style.
                Tab2_Out_Button.Add(new System.Windows.Controls.Primitives.ToggleButton { Background = Brushes.Transparent, Style = this.FindResource("Cycle_Button") as Style, Tag = unit.ToString() });
                // Each rebuild creates new buttons, and each new button gets its own OutUnitClick
                // handler.
                Tab2_Out_Button[unit].Click += new RoutedEventHandler(OutUnitClick);
                // Added after gr in the same cell, so the button lies over the whole diagram and
                // receives its clicks. A Transparent brush is still hit-tested by WPF, unlike a
                // null Background, so clicks register even where nothing is drawn.
                Tab2_Out_Grid[unit].Children.Add(Tab2_Out_Button[unit]);

                Binding BindingImage17 = new Binding();
                BindingImage17.Source = BindOutUnitCycleInfoList[unit];
                BindingImage17.Path = new PropertyPath("OUTUNITNUM");
                BindingImage17.Mode = BindingMode.OneWay;
                // Binds the whole slot panel to OUTUNITNUM, the same property as the unit-number
                // label. If the value arrives as Collapsed the panel gives up its space in
                // Stack_out; Hidden keeps the space empty.
                Tab2_Out_Grid[unit].SetBinding(Grid.VisibilityProperty, BindingImage17);

                // Panels are appended in slot order, so slot 0 comes first in Stack_out and slot 4
                // last.
                Stack_out.Children.Add(Tab2_Out_Grid[unit]);
            }

            // After the loop, one more image is bound to slot 0's entry only.
            // BindOutUnitCycleInfoList must therefore hold at least one element even if every slot
            // is hidden.
            titem = new Binding();
            titem.Source = BindOutUnitCycleInfoList[0];
            titem.Path = new PropertyPath("TAB2_PIPE_TOP_Image");
            titem.Converter = new SycleImageConverter();
            titem.Mode = BindingMode.OneWay;
            // Cycle_Top_Pipe is a single image outside the per-slot panels. Unlike the per-slot
            // pipe layers, its binding path is fixed, so any change in its picture comes from slot
            // 0's TAB2_PIPE_TOP_Image value.
            Cycle_Top_Pipe.SetBinding(Image.SourceProperty, titem);
        }
    }
}
