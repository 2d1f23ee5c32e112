/*
 * Builds the second tab's unit diagram in code, with no XAML template. It makes five outdoor-unit
 * panels, stacked in Stack_out, and 128 indoor-unit cells, laid out five to a row in
 * CycleOutUnit128_V. Each image and value label gets a one-way binding to the matching entry of
 * BindOutUnitCycleInfoList or BindInUnitCycleInfoList, so those per-unit info objects decide what
 * is drawn and this method only wires the tree together. Every control is also appended to a
 * page-level list (the Tab2_Out_* and Tab2_In_* fields), where its position equals the unit index.
 * Each panel or cell ends with a ToggleButton whose Tag holds that index as text, which
 * OutUnitClick and InUnitClick receive. UnitDataSet[SelectedId] is read for unit numbers and
 * outdoor-unit validity, so it has to be populated before the method runs.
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
using System.Windows.Media.Effects;

namespace LinkToolUv
{
    /// <summary>
    /// SMMS/j/gi̕\ʂł
    /// TabEgăgGAJEg̕\̂ݕS
    /// </summary>
    public partial class SystemConfigPage_smms_inf : Page, ISystemConfigPage
    {
        /// <summary>
        /// Builds the whole tab in two passes: five outdoor panels first, then 128 indoor cells.
        /// Each control is added to its page list and then read back as list[outline] or
        /// list[index]. That picks the control just added only when every list held exactly that
        /// many items beforehand, so all the Tab2_Out_* and Tab2_In_* lists must be empty when the
        /// method starts. BindOutUnitCycleInfoList needs at least five entries and
        /// BindInUnitCycleInfoList at least 128; otherwise the indexers throw partway through and
        /// leave a half-built tree.
        /// </summary>
        private void Tab2_Disp()
        {
            // Removes the panels from any earlier build so the stack does not show them twice.
            // Only the visual children are removed; the page lists that also hold those controls
            // are not cleared here.
            this.Stack_out.Children.Clear();

            #region OUTUTṯK\z
            // One pass per outdoor unit. The loop index is zero-based and is used for list and
            // info-object positions. Calls into UnitDataSet use outline + 1 because
            // OutDoorData_get takes 1-based unit numbers. For example, outline 2 reads unit 3's
            // data and binds to BindOutUnitCycleInfoList[2].
            for (int outline = 0; outline < 5; outline++)
            {
                #region OUTUT̍s\z
                //OUTUT̍sGRID
                Grid grid = new Grid() { 
                    Focusable = true };
                #region PIPE

                //pCv

                //base_kko.PNG
                this.Tab2_Out_Base_Image.Add(new Image()
                {
                    Margin = new Thickness(0.0, 0.0, 0.0, 0.0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left
                });

                // The base picture goes in first. Children of a Grid that share one cell are drawn
                // in the order they are added, so every later image and label in this panel paints
                // on top of it. All the images use Stretch.None with top-left alignment, so each
                // one shows at its native pixel size, offset by its Margin from the panel's
                // top-left corner.
                grid.Children.Add(this.Tab2_Out_Base_Image[outline]);
                Binding Tab2_Out_Base_Image_bind = new Binding();
                // An explicit Source ties the binding to this unit's info object regardless of any
                // DataContext on the page or the panel. The same object is the source of every
                // binding in this panel.
                Tab2_Out_Base_Image_bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_Base_Image_bind.Path = new PropertyPath("TAB2_BASE_Image");
                // A converter sits between the named property and Image.Source. A fresh
                // SycleImageConverter instance is created for every image binding in this method
                // rather than sharing one.
                Tab2_Out_Base_Image_bind.Converter = new SycleImageConverter();
                // One-way: a change on the info object, if that object raises change
                // notifications, reaches the image, and nothing is ever written back to the
                // source.
                Tab2_Out_Base_Image_bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_Base_Image[outline].SetBinding(Image.SourceProperty, Tab2_Out_Base_Image_bind);

                //pCv2.bmp
                this.Tab2_Out_Pipe_Image.Add(new Image()
                {
                    Margin = new Thickness(0.0, 0.0, 0.0, 0.0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left
                });

                // The connecting pipe is layered directly above the base image at the same origin,
                // with no margin.
                grid.Children.Add(this.Tab2_Out_Pipe_Image[outline]);
                Binding Tab2_Out_Pipe_Image_bind = new Binding();
                // The property path is not set here. It depends on the validity scan below, so the
                // Path is assigned later in one branch or the other before SetBinding is called.
                Tab2_Out_Pipe_Image_bind.Source = this.BindOutUnitCycleInfoList[outline];

                // ؑւp̓dǂ@\Lɂ
                bool ret = false;
                // Looks at every outdoor unit after this one to decide whether the pipe continues
                // past this panel. For outline 0 the loop checks units 2 to 5. For outline 3 it
                // checks only unit 5. For outline 4 the loop body never runs, so the last panel
                // always takes the end-piece path.
                for (int i = outline + 1; i < 5; i++)
                {
                    // i + 1 converts the zero-based loop counter into the 1-based unit number that
                    // OutDoorData_get expects. With outline 1, i runs over 2, 3 and 4, which
                    // queries units 3, 4 and 5.
                    if (UnitDataSet[SelectedId].OutDoorData_get(i + 1).IsValid == true)
                    {
                        // The flag is only ever set, never reset, and the loop does not break. One
                        // valid later unit is enough, and the remaining units are still queried.
                        ret = true;
                    }
                }
                // The choice is made once, at build time. If a unit's IsValid changes afterwards,
                // the path stays as chosen here until the method runs again.
                if (ret == true)
                {
                    // At least one later unit is valid, so the tee-shaped picture property is
                    // bound and the line carries on down to the next panel.
                    Tab2_Out_Pipe_Image_bind.Path = new PropertyPath("TAB2_PIPE_T_Image");
                }
                else
                {
                    // No later unit is valid, which includes the fifth panel in every case, so the
                    // end-piece property is bound instead.
                    Tab2_Out_Pipe_Image_bind.Path = new PropertyPath("TAB2_PIPE_L_Image");
                }
                
                // Apart from the chosen Path, the pipe binding is set up like the base image
                // binding.
                Tab2_Out_Pipe_Image_bind.Converter = new SycleImageConverter();
                Tab2_Out_Pipe_Image_bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_Pipe_Image[outline].SetBinding(Image.SourceProperty, Tab2_Out_Pipe_Image_bind);

                //kira_s.bmp
                this.Tab2_Out_H_Changer1_Image.Add(new Image()
                {
                    Margin = new Thickness(9.0, 21.0, 0.0, 0.0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left
                });

                // The three heat-exchanger pictures overlap near the panel's top-left corner, at
                // offsets (9,21), (9,29) and (12,32). They are added in order 1, 2, 3, so where
                // they overlap the third is drawn on top.
                grid.Children.Add(this.Tab2_Out_H_Changer1_Image[outline]);
                Binding Tab2_Out_H_Changer1_Image_bind = new Binding();
                Tab2_Out_H_Changer1_Image_bind.Source = this.BindOutUnitCycleInfoList[outline];
                // Each exchanger image reads its own property, so the info object can switch the
                // pieces independently.
                Tab2_Out_H_Changer1_Image_bind.Path = new PropertyPath("TAB2_EXCHANGER1_Image");
                Tab2_Out_H_Changer1_Image_bind.Converter = new SycleImageConverter();
                Tab2_Out_H_Changer1_Image_bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_H_Changer1_Image[outline].SetBinding(Image.SourceProperty, Tab2_Out_H_Changer1_Image_bind);

                //kira_m.bmp
                this.Tab2_Out_H_Changer2_Image.Add(new Image()
                {
                    Margin = new Thickness(9.0, 29.0, 0.0, 0.0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left
                });

                grid.Children.Add(this.Tab2_Out_H_Changer2_Image[outline]);
                Binding Tab2_Out_H_Changer2_Image_bind = new Binding();
                Tab2_Out_H_Changer2_Image_bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_H_Changer2_Image_bind.Path = new PropertyPath("TAB2_EXCHANGER2_Image");
                Tab2_Out_H_Changer2_Image_bind.Converter = new SycleImageConverter();
                Tab2_Out_H_Changer2_Image_bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_H_Changer2_Image[outline].SetBinding(Image.SourceProperty, Tab2_Out_H_Changer2_Image_bind);

                //kira_l.bmp
                this.Tab2_Out_H_Changer3_Image.Add(new Image()
                {
                    Margin = new Thickness(12.0, 32, 0.0, 0.0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left
                });

                grid.Children.Add(this.Tab2_Out_H_Changer3_Image[outline]);
                Binding Tab2_Out_H_Changer3_Image_bind = new Binding();
                Tab2_Out_H_Changer3_Image_bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_H_Changer3_Image_bind.Path = new PropertyPath("TAB2_EXCHANGER3_Image");
                Tab2_Out_H_Changer3_Image_bind.Converter = new SycleImageConverter();
                Tab2_Out_H_Changer3_Image_bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_H_Changer3_Image[outline].SetBinding(Image.SourceProperty, Tab2_Out_H_Changer3_Image_bind);

                //wv_ko^wv_ok.bmp
                this.Tab2_Out_4wv_Image.Add(new Image()
                {
                    Margin = new Thickness(201.0, 98.0, 0.0, 0.0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left
                });

                // The four-way-valve picture is placed well to the right at (201,98). The 4WV text
                // label added later sits just above and to the left of it, at (185,88).
                grid.Children.Add(this.Tab2_Out_4wv_Image[outline]);
                Binding Tab2_Out_4wv_Image_bind = new Binding();
                Tab2_Out_4wv_Image_bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_4wv_Image_bind.Path = new PropertyPath("TAB2_FOURWAY_Image");
                Tab2_Out_4wv_Image_bind.Converter = new SycleImageConverter();
                Tab2_Out_4wv_Image_bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_4wv_Image[outline].SetBinding(Image.SourceProperty, Tab2_Out_4wv_Image_bind);

                //kucyo1_1_ko^kucyo1_1_ok.bmp
                this.Tab2_Out_Cmp1_1_Image.Add(new Image()
                {
                    Margin = new Thickness(109.0, 184.0, 0.0, 0.0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left
                });

                // The compressor pictures share y = 184 and are spaced about 27 px apart: Cmp1_2
                // at x 82, Cmp1_1 at x 109 and Cmp2_2 at x 135.
                grid.Children.Add(this.Tab2_Out_Cmp1_1_Image[outline]);
                Binding Tab2_Out_Cmp1_1_Image_bind = new Binding();
                Tab2_Out_Cmp1_1_Image_bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_Cmp1_1_Image_bind.Path = new PropertyPath("TAB2_CMP1_1_Image");
                Tab2_Out_Cmp1_1_Image_bind.Converter = new SycleImageConverter();
                Tab2_Out_Cmp1_1_Image_bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_Cmp1_1_Image[outline].SetBinding(Image.SourceProperty, Tab2_Out_Cmp1_1_Image_bind);

                // Each compressor's number label is 35 px below its picture (y 219) and 7 px to
                // the right of the picture's left edge. With zero padding, the text starts exactly
                // at that offset.
                this.Tab2_Out_Cmp1_1_No.Add(new Label()
                {
                    Margin = new Thickness(116.0, 219.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });

                grid.Children.Add(this.Tab2_Out_Cmp1_1_No[outline]);

                Binding Tab2_Out_Cmp1_1_No_bind = new Binding();
                Tab2_Out_Cmp1_1_No_bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_Cmp1_1_No_bind.Path = new PropertyPath("TAB2_CMP1_1_No");
                Tab2_Out_Cmp1_1_No_bind.Mode = BindingMode.OneWay;
                // These compressor number labels bind Content directly, so they follow the info
                // object. Most readings further down instead copy Content from a hidden helper
                // label.
                this.Tab2_Out_Cmp1_1_No[outline].SetBinding(Label.ContentProperty, Tab2_Out_Cmp1_1_No_bind);

                //kucyo1_2_ko^kucyo1_2_ok.bmp
                this.Tab2_Out_Cmp1_2_Image.Add(new Image()
                {
                    Margin = new Thickness(82.0, 184.0, 0.0, 0.0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    RenderTransformOrigin = new Point(0.5, 0.5)
                });

                // RenderTransformOrigin (0.5,0.5) is set in the initializer so that the flip
                // applied below mirrors the picture about its own centre instead of its top-left
                // corner.
                grid.Children.Add(this.Tab2_Out_Cmp1_2_Image[outline]);
                Binding Tab2_Out_Cmp1_2_Image_bind = new Binding();
                Tab2_Out_Cmp1_2_Image_bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_Cmp1_2_Image_bind.Path = new PropertyPath("TAB2_CMP1_2_Image");
                Tab2_Out_Cmp1_2_Image_bind.Converter = new SycleImageConverter();
                Tab2_Out_Cmp1_2_Image_bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_Cmp1_2_Image[outline].SetBinding(Image.SourceProperty, Tab2_Out_Cmp1_2_Image_bind);

                
                this.Tab2_Out_Cmp1_2_No.Add(new Label()
                {
                    Margin = new Thickness(89.0, 219.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });

                grid.Children.Add(this.Tab2_Out_Cmp1_2_No[outline]);

                Binding Tab2_Out_Cmp1_2_No_bind = new Binding();
                Tab2_Out_Cmp1_2_No_bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_Cmp1_2_No_bind.Path = new PropertyPath("TAB2_CMP1_2_No");
                Tab2_Out_Cmp1_2_No_bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_Cmp1_2_No[outline].SetBinding(Label.ContentProperty, Tab2_Out_Cmp1_2_No_bind);

                //ق110x120pixel̂荇120x160pixellɂԂ߂ɉ摜TransformŔΓ]
                ScaleTransform scaleTr = new ScaleTransform { ScaleX = -1 };
                // ScaleX = -1 mirrors the picture left to right. A RenderTransform is applied
                // after layout, so the image keeps its laid-out box at (82,184), and with the
                // centred origin the mirrored picture stays within that box.
                this.Tab2_Out_Cmp1_2_Image[outline].RenderTransform = scaleTr;

                //kucyo2_2_ko^kucyo2_2_ok.bmp
                this.Tab2_Out_Cmp2_2_Image.Add(new Image()
                {
                    Margin = new Thickness(135.0, 184.0, 0.0, 0.0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left
                });

                // The second compressor picture on the right side is not mirrored. Only Cmp1_2
                // gets the transform.
                grid.Children.Add(this.Tab2_Out_Cmp2_2_Image[outline]);
                Binding Tab2_Out_Cmp2_2_Image_bind = new Binding();
                Tab2_Out_Cmp2_2_Image_bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_Cmp2_2_Image_bind.Path = new PropertyPath("TAB2_CMP2_2_Image");
                Tab2_Out_Cmp2_2_Image_bind.Converter = new SycleImageConverter();
                Tab2_Out_Cmp2_2_Image_bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_Cmp2_2_Image[outline].SetBinding(Image.SourceProperty, Tab2_Out_Cmp2_2_Image_bind);

                // Placed 8 px right of the Cmp2_2 picture, on the same y = 219 line as the other
                // two number labels.
                this.Tab2_Out_Cmp2_2_No.Add(new Label()
                {
                    Margin = new Thickness(143.0, 219.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });

                grid.Children.Add(this.Tab2_Out_Cmp2_2_No[outline]);

                Binding Tab2_Out_Cmp2_2_No_bind = new Binding();
                Tab2_Out_Cmp2_2_No_bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_Cmp2_2_No_bind.Path = new PropertyPath("TAB2_CMP2_2_No");
                Tab2_Out_Cmp2_2_No_bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_Cmp2_2_No[outline].SetBinding(Label.ContentProperty, Tab2_Out_Cmp2_2_No_bind);

                // ss`펞pLabel
                this.Tab2_Out_No.Add(new Label()
                {
                    Margin = new Thickness(6.0, 4.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold,
                    Content = UnitDataSet[SelectedId].OutDoorData_get(outline + 1).No
                });
                // The unit number text is fixed when the panel is built, taken from
                // OutDoorData_get(outline + 1).No. Only this label's visibility is bound, so later
                // changes to No do not show until the panel is rebuilt.
                grid.Children.Add(this.Tab2_Out_No[outline]);

                Binding Tab2_Out_No_Bind = new Binding();
                Tab2_Out_No_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_No_Bind.Path = new PropertyPath("OUTUNITNUM");
                Tab2_Out_No_Bind.Mode = BindingMode.OneWay;
                // Visibility is bound straight to OUTUNITNUM with no converter. The property
                // therefore has to supply a Visibility value, or one WPF's default conversion can
                // turn into one. The outer panel below uses the same property.
                this.Tab2_Out_No[outline].SetBinding(Label.VisibilityProperty, Tab2_Out_No_Bind);


                // Anchored to the panel's right edge: HorizontalAlignment.Right with a 26 px right
                // margin, so the text ends 26 px from the edge however long it is. It shares the
                // top strip with the number label at (6,4) and the fan label at (80,4).
                this.Tab2_Out_To.Add(new Label()
                {
                    Margin = new Thickness(0.0, 5.0, 26, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold,
                    HorizontalAlignment = HorizontalAlignment.Right
                });
                grid.Children.Add(this.Tab2_Out_To[outline]);
                
                // This helper label is never added to any panel. It only serves as a binding
                // target so that TO_Num can be resolved into a Content value.
                this.Tab2_Out_To_Num.Add(new Label());

                Binding Tab2_Out_To_Num_Bind = new Binding();
                Tab2_Out_To_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_To_Num_Bind.Path = new PropertyPath("TO_Num");
                Tab2_Out_To_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_To_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_To_Num_Bind);
                // A single assignment, not a binding. The visible label receives whatever Content
                // the helper holds after SetBinding, and this line does not carry later changes of
                // TO_Num across. The same copy step ends every Name/Num group below.
                this.Tab2_Out_To[outline].Content = this.Tab2_Out_To_Num[outline].Content;

                // Top strip, 80 px in from the left, between the unit number and the right-aligned
                // label.
                this.Tab2_Out_Fan1_1.Add(new Label()
                {
                    Margin = new Thickness(80.0, 4.0, 0.0, 0.0),  
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                grid.Children.Add(this.Tab2_Out_Fan1_1[outline]);
                // Like the Num helpers, the Name helper stays outside the visual tree. Its bound
                // Content is not copied to any visible control in this method.
                this.Tab2_Out_Fan1_1_Name.Add(new Label());

                Binding Tab2_Out_Fan1_1_Name_Bind = new Binding();
                Tab2_Out_Fan1_1_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_Fan1_1_Name_Bind.Path = new PropertyPath("TAB2_OUT_FAN1_1_Name");
                Tab2_Out_Fan1_1_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_Fan1_1_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_Fan1_1_Name_Bind);

                this.Tab2_Out_Fan1_1_Num.Add(new Label());

                Binding Tab2_Out_Fan1_1_Num_Bind = new Binding();
                Tab2_Out_Fan1_1_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_Fan1_1_Num_Bind.Path = new PropertyPath("TAB2_OUT_FAN1_1_Num");
                Tab2_Out_Fan1_1_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_Fan1_1_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_Fan1_1_Num_Bind);
                // Copies the fan reading's current value once into the visible label.
                this.Tab2_Out_Fan1_1[outline].Content = this.Tab2_Out_Fan1_1_Num[outline].Content;

                // The TL readings run down the left side: TL1 at (8,18), TL2 and TL2_2 at (26,80),
                // TL3 at (25,137). PMV4 sits between them at (25,119).
                this.Tab2_Out_TL1.Add(new Label()
                {
                    Margin = new Thickness(8.0, 18.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });

                grid.Children.Add(this.Tab2_Out_TL1[outline]);

                this.Tab2_Out_TL1_Name.Add(new Label());

                Binding Tab2_Out_TL1_Name_Bind = new Binding();
                Tab2_Out_TL1_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TL1_Name_Bind.Path = new PropertyPath("TL1_Name");
                Tab2_Out_TL1_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TL1_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TL1_Name_Bind);

                this.Tab2_Out_TL1_Num.Add(new Label());

                Binding Tab2_Out_TL1_Num_Bind = new Binding();
                Tab2_Out_TL1_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TL1_Num_Bind.Path = new PropertyPath("TL1_Num");
                Tab2_Out_TL1_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TL1_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TL1_Num_Bind);
                // Same one-time copy from helper to visible label as above.
                this.Tab2_Out_TL1[outline].Content = this.Tab2_Out_TL1_Num[outline].Content;

                //TL2
                this.Tab2_Out_TL2.Add(new Label()
                {
                    Margin = new Thickness(26.0, 80.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });

                // Placed 62 px below TL1 and slightly further right. TL2_2, added next, uses this
                // exact position.
                grid.Children.Add(this.Tab2_Out_TL2[outline]);
                this.Tab2_Out_TL2_Name.Add(new Label());

                Binding Tab2_Out_TL2_Name_Bind = new Binding();
                Tab2_Out_TL2_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TL2_Name_Bind.Path = new PropertyPath("TL2_Name");
                Tab2_Out_TL2_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TL2_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TL2_Name_Bind);

                this.Tab2_Out_TL2_Num.Add(new Label());

                Binding Tab2_Out_TL2_Num_Bind = new Binding();
                Tab2_Out_TL2_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TL2_Num_Bind.Path = new PropertyPath("TL2_Num");
                Tab2_Out_TL2_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TL2_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TL2_Num_Bind);
                this.Tab2_Out_TL2[outline].Content = this.Tab2_Out_TL2_Num[outline].Content;

                //TL2_2
                this.Tab2_Out_TL2_2.Add(new Label()
                {
                    Margin = new Thickness(26.0, 80.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });

                // Same margin as TL2, so the two labels occupy the same spot. Because this one is
                // added later it is drawn above TL2, and when both have text the two strings
                // overlap.
                grid.Children.Add(this.Tab2_Out_TL2_2[outline]);
                this.Tab2_Out_TL2_2_Name.Add(new Label());

                Binding Tab2_Out_TL2_2_Name_Bind = new Binding();
                Tab2_Out_TL2_2_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TL2_2_Name_Bind.Path = new PropertyPath("TL2_2_Name");
                Tab2_Out_TL2_2_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TL2_2_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TL2_2_Name_Bind);

                this.Tab2_Out_TL2_2_Num.Add(new Label());

                Binding Tab2_Out_TL2_2_Num_Bind = new Binding();
                Tab2_Out_TL2_2_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TL2_2_Num_Bind.Path = new PropertyPath("TL2_2_Num");
                Tab2_Out_TL2_2_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TL2_2_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TL2_2_Num_Bind);
                // Copies TL2_2's helper Content. It is independent of TL2's copy even though both
                // labels sit at the same place.
                this.Tab2_Out_TL2_2[outline].Content = this.Tab2_Out_TL2_2_Num[outline].Content;

                //TL3
                this.Tab2_Out_TL3.Add(new Label()
                {
                    Margin = new Thickness(25.0, 137, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });

                // The lowest of the left-side TL readings, 57 px below TL2.
                grid.Children.Add(this.Tab2_Out_TL3[outline]);
                this.Tab2_Out_TL3_Name.Add(new Label());

                Binding Tab2_Out_TL3_Name_Bind = new Binding();
                Tab2_Out_TL3_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TL3_Name_Bind.Path = new PropertyPath("TL3_Name");
                Tab2_Out_TL3_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TL3_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TL3_Name_Bind);

                this.Tab2_Out_TL3_Num.Add(new Label());

                Binding Tab2_Out_TL3_Num_Bind = new Binding();
                Tab2_Out_TL3_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TL3_Num_Bind.Path = new PropertyPath("TL3_Num");
                Tab2_Out_TL3_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TL3_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TL3_Num_Bind);
                this.Tab2_Out_TL3[outline].Content = this.Tab2_Out_TL3_Num[outline].Content;

                //TE1
                this.Tab2_Out_TE1.Add(new Label()
                {
                    Margin = new Thickness(58, 18.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });

                // TE1 and TE2 share x 58 and sit 20 px apart (y 18 and 38). TE3 continues the step
                // diagonally at (90,58).
                grid.Children.Add(this.Tab2_Out_TE1[outline]);
                this.Tab2_Out_TE1_Name.Add(new Label());

                Binding Tab2_Out_TE1_Name_Bind = new Binding();
                Tab2_Out_TE1_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TE1_Name_Bind.Path = new PropertyPath("TE1_Name");
                Tab2_Out_TE1_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TE1_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TE1_Name_Bind);

                this.Tab2_Out_TE1_Num.Add(new Label());

                Binding Tab2_Out_TE1_Num_Bind = new Binding();
                Tab2_Out_TE1_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TE1_Num_Bind.Path = new PropertyPath("TE1_Num");
                Tab2_Out_TE1_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TE1_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TE1_Num_Bind);
                // One-time copy; the visible TE1 label is not bound to TE1_Num.
                this.Tab2_Out_TE1[outline].Content = this.Tab2_Out_TE1_Num[outline].Content;

                //TE2
                this.Tab2_Out_TE2.Add(new Label()
                {
                    Margin = new Thickness(58, 38.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });

                // Second row of the TE column, 20 px under TE1.
                grid.Children.Add(this.Tab2_Out_TE2[outline]);
                this.Tab2_Out_TE2_Name.Add(new Label());

                Binding Tab2_Out_TE2_Name_Bind = new Binding();
                Tab2_Out_TE2_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TE2_Name_Bind.Path = new PropertyPath("TE2_Name");
                Tab2_Out_TE2_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TE2_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TE2_Name_Bind);

                this.Tab2_Out_TE2_Num.Add(new Label());

                Binding Tab2_Out_TE2_Num_Bind = new Binding();
                Tab2_Out_TE2_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TE2_Num_Bind.Path = new PropertyPath("TE2_Num");
                Tab2_Out_TE2_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TE2_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TE2_Num_Bind);
                this.Tab2_Out_TE2[outline].Content = this.Tab2_Out_TE2_Num[outline].Content;

                //TE3
                this.Tab2_Out_TE3.Add(new Label()
                {
                    Margin = new Thickness(90, 58, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });

                // Offset to the right of the TE column, on the same y = 58 row as TG3 and PMV2.
                grid.Children.Add(this.Tab2_Out_TE3[outline]);
                this.Tab2_Out_TE3_Name.Add(new Label());

                Binding Tab2_Out_TE3_Name_Bind = new Binding();
                Tab2_Out_TE3_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TE3_Name_Bind.Path = new PropertyPath("TE3_Name");
                Tab2_Out_TE3_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TE3_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TE3_Name_Bind);

                this.Tab2_Out_TE3_Num.Add(new Label());

                Binding Tab2_Out_TE3_Num_Bind = new Binding();
                Tab2_Out_TE3_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TE3_Num_Bind.Path = new PropertyPath("TE3_Num");
                Tab2_Out_TE3_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TE3_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TE3_Num_Bind);
                this.Tab2_Out_TE3[outline].Content = this.Tab2_Out_TE3_Num[outline].Content;


                //TG1
                this.Tab2_Out_TG1.Add(new Label()
                {
                    Margin = new Thickness(174, 18.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });

                // The TG readings form a column at x 174 with 20 px spacing: y 18, 38 and 58. This
                // mirrors the TE column on the left.
                grid.Children.Add(this.Tab2_Out_TG1[outline]);
                this.Tab2_Out_TG1_Name.Add(new Label());

                Binding Tab2_Out_TG1_Name_Bind = new Binding();
                Tab2_Out_TG1_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TG1_Name_Bind.Path = new PropertyPath("TG1_Name");
                Tab2_Out_TG1_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TG1_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TG1_Name_Bind);

                this.Tab2_Out_TG1_Num.Add(new Label());

                Binding Tab2_Out_TG1_Num_Bind = new Binding();
                Tab2_Out_TG1_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TG1_Num_Bind.Path = new PropertyPath("TG1_Num");
                Tab2_Out_TG1_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TG1_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TG1_Num_Bind);
                this.Tab2_Out_TG1[outline].Content = this.Tab2_Out_TG1_Num[outline].Content;

                //TG2
                this.Tab2_Out_TG2.Add(new Label()
                {
                    Margin = new Thickness(174, 38, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });

                // Middle row of the TG column.
                grid.Children.Add(this.Tab2_Out_TG2[outline]);
                this.Tab2_Out_TG2_Name.Add(new Label());

                Binding Tab2_Out_TG2_Name_Bind = new Binding();
                Tab2_Out_TG2_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TG2_Name_Bind.Path = new PropertyPath("TG2_Name");
                Tab2_Out_TG2_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TG2_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TG2_Name_Bind);

                this.Tab2_Out_TG2_Num.Add(new Label());

                Binding Tab2_Out_TG2_Num_Bind = new Binding();
                Tab2_Out_TG2_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TG2_Num_Bind.Path = new PropertyPath("TG2_Num");
                Tab2_Out_TG2_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TG2_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TG2_Num_Bind);
                this.Tab2_Out_TG2[outline].Content = this.Tab2_Out_TG2_Num[outline].Content;

                //TG3
                this.Tab2_Out_TG3.Add(new Label()
                {
                    Margin = new Thickness(174, 58, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });

                // Bottom row of the TG column, level with TE3 and PMV2.
                grid.Children.Add(this.Tab2_Out_TG3[outline]);
                this.Tab2_Out_TG3_Name.Add(new Label());

                Binding Tab2_Out_TG3_Name_Bind = new Binding();
                Tab2_Out_TG3_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TG3_Name_Bind.Path = new PropertyPath("TG3_Name");
                Tab2_Out_TG3_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TG3_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TG3_Name_Bind);

                this.Tab2_Out_TG3_Num.Add(new Label());

                Binding Tab2_Out_TG3_Num_Bind = new Binding();
                Tab2_Out_TG3_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TG3_Num_Bind.Path = new PropertyPath("TG3_Num");
                Tab2_Out_TG3_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TG3_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TG3_Num_Bind);
                this.Tab2_Out_TG3[outline].Content = this.Tab2_Out_TG3_Num[outline].Content;

                //HP
                this.Tab2_Out_HP.Add(new Label()
                {
                    Margin = new Thickness(113, 26, 136, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold,
                    HorizontalAlignment = HorizontalAlignment.Center
                });

                // Centred horizontally within the slot left by a 113 px left margin and a 136 px
                // right margin. The label's width follows its text, so the text stays centred
                // between those limits as its length changes.
                grid.Children.Add(this.Tab2_Out_HP[outline]);
                this.Tab2_Out_HP_Name.Add(new Label());

                Binding Tab2_Out_HP_Name_Bind = new Binding();
                Tab2_Out_HP_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_HP_Name_Bind.Path = new PropertyPath("HP_Name");
                Tab2_Out_HP_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_HP_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_HP_Name_Bind);

                this.Tab2_Out_HP_Num.Add(new Label());

                Binding Tab2_Out_HP_Num_Bind = new Binding();
                Tab2_Out_HP_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_HP_Num_Bind.Path = new PropertyPath("HP_Num");
                Tab2_Out_HP_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_HP_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_HP_Num_Bind);
                this.Tab2_Out_HP[outline].Content = this.Tab2_Out_HP_Num[outline].Content;

                this.Tab2_Out_PMV1.Add(new Label()
                {
                    Margin = new Thickness(0, 38, 217, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold,
                    HorizontalAlignment = HorizontalAlignment.Right
                });

                // Right-aligned with a 217 px right margin, so PMV1 and PMV2 (y 38 and 58) end at
                // the same x and numbers of different length line up on the right.
                grid.Children.Add(this.Tab2_Out_PMV1[outline]);
                this.Tab2_Out_PMV1_Name.Add(new Label());

                Binding Tab2_Out_PMV1_Name_Bind = new Binding();
                Tab2_Out_PMV1_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_PMV1_Name_Bind.Path = new PropertyPath("TAB2_PMV1_Name");
                Tab2_Out_PMV1_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_PMV1_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_PMV1_Name_Bind);

                this.Tab2_Out_PMV1_Num.Add(new Label());

                Binding Tab2_Out_PMV1_Num_Bind = new Binding();
                Tab2_Out_PMV1_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_PMV1_Num_Bind.Path = new PropertyPath("TAB2_PMV1_Num");
                Tab2_Out_PMV1_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_PMV1_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_PMV1_Num_Bind);
                // One-time copy of the PMV1 value into the right-anchored label.
                this.Tab2_Out_PMV1[outline].Content = this.Tab2_Out_PMV1_Num[outline].Content;

                //PMV2
                this.Tab2_Out_PMV2.Add(new Label()
                {
                    Margin = new Thickness(0, 58, 217, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold,
                    HorizontalAlignment = HorizontalAlignment.Right
                });

                // Same right anchor as PMV1, one 20 px row lower.
                grid.Children.Add(this.Tab2_Out_PMV2[outline]);
                this.Tab2_Out_PMV2_Name.Add(new Label());

                Binding Tab2_Out_PMV2_Name_Bind = new Binding();
                Tab2_Out_PMV2_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_PMV2_Name_Bind.Path = new PropertyPath("TAB2_PMV2_Name");
                Tab2_Out_PMV2_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_PMV2_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_PMV2_Name_Bind);

                this.Tab2_Out_PMV2_Num.Add(new Label());

                Binding Tab2_Out_PMV2_Num_Bind = new Binding();
                Tab2_Out_PMV2_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_PMV2_Num_Bind.Path = new PropertyPath("TAB2_PMV2_Num");
                Tab2_Out_PMV2_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_PMV2_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_PMV2_Num_Bind);
                this.Tab2_Out_PMV2[outline].Content = this.Tab2_Out_PMV2_Num[outline].Content;

                //PMV3
                this.Tab2_Out_PMV3.Add(new Label()
                {
                    Margin = new Thickness(56, 75, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });

                // Placed at (56,75), left of centre, below the TE column.
                grid.Children.Add(this.Tab2_Out_PMV3[outline]);
                this.Tab2_Out_PMV3_Name.Add(new Label());

                Binding Tab2_Out_PMV3_Name_Bind = new Binding();
                Tab2_Out_PMV3_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_PMV3_Name_Bind.Path = new PropertyPath("TAB2_PMV3_Name");
                Tab2_Out_PMV3_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_PMV3_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_PMV3_Name_Bind);

                this.Tab2_Out_PMV3_Num.Add(new Label());

                Binding Tab2_Out_PMV3_Num_Bind = new Binding();
                Tab2_Out_PMV3_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_PMV3_Num_Bind.Path = new PropertyPath("TAB2_PMV3_Num");
                Tab2_Out_PMV3_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_PMV3_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_PMV3_Num_Bind);
                this.Tab2_Out_PMV3[outline].Content = this.Tab2_Out_PMV3_Num[outline].Content;

                //PMV4
                this.Tab2_Out_PMV4.Add(new Label()
                {
                    Margin = new Thickness(25, 119, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });

                // Sits at (25,119) in the left column, between TL2 at y 80 and TL3 at y 137.
                grid.Children.Add(this.Tab2_Out_PMV4[outline]);
                this.Tab2_Out_PMV4_Name.Add(new Label());

                Binding Tab2_Out_PMV4_Name_Bind = new Binding();
                Tab2_Out_PMV4_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_PMV4_Name_Bind.Path = new PropertyPath("TAB2_PMV4_Name");
                Tab2_Out_PMV4_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_PMV4_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_PMV4_Name_Bind);

                this.Tab2_Out_PMV4_Num.Add(new Label());

                Binding Tab2_Out_PMV4_Num_Bind = new Binding();
                Tab2_Out_PMV4_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_PMV4_Num_Bind.Path = new PropertyPath("TAB2_PMV4_Num");
                Tab2_Out_PMV4_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_PMV4_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_PMV4_Num_Bind);
                this.Tab2_Out_PMV4[outline].Content = this.Tab2_Out_PMV4_Num[outline].Content;

                //PD
                this.Tab2_Out_PD.Add(new Label()
                {
                    Margin = new Thickness(76, 127, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });

                // At (76,127), near the lower left, level with TS1 on the right.
                grid.Children.Add(this.Tab2_Out_PD[outline]);
                this.Tab2_Out_PD_Name.Add(new Label());

                Binding Tab2_Out_PD_Name_Bind = new Binding();
                Tab2_Out_PD_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_PD_Name_Bind.Path = new PropertyPath("PD_Name");
                Tab2_Out_PD_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_PD_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_PD_Name_Bind);

                this.Tab2_Out_PD_Num.Add(new Label());

                Binding Tab2_Out_PD_Num_Bind = new Binding();
                Tab2_Out_PD_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_PD_Num_Bind.Path = new PropertyPath("PD_Num");
                Tab2_Out_PD_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_PD_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_PD_Num_Bind);
                this.Tab2_Out_PD[outline].Content = this.Tab2_Out_PD_Num[outline].Content;

                //4WV
                this.Tab2_Out_4WV.Add(new Label()
                {
                    Margin = new Thickness(185.0, 88, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold,
                });
                // Just above and left of the four-way-valve picture at (201,98). Unlike the other
                // labels, its initializer ends with a trailing comma, which C# allows.
                grid.Children.Add(this.Tab2_Out_4WV[outline]);
                this.Tab2_Out_4WV_Name.Add(new Label());

                Binding Tab2_Out_4WV_Name_Bind = new Binding();
                Tab2_Out_4WV_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_4WV_Name_Bind.Path = new PropertyPath("FOURWAY_Name");
                Tab2_Out_4WV_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_4WV_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_4WV_Name_Bind);

                this.Tab2_Out_4WV_Num.Add(new Label());

                Binding Tab2_Out_4WV_Num_Bind = new Binding();
                Tab2_Out_4WV_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_4WV_Num_Bind.Path = new PropertyPath("FOURWAY_Num");
                Tab2_Out_4WV_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_4WV_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_4WV_Num_Bind);
                // One-time copy of the four-way-valve value.
                this.Tab2_Out_4WV[outline].Content = this.Tab2_Out_4WV_Num[outline].Content;

                //TS1
                this.Tab2_Out_TS1.Add(new Label()
                {
                    Margin = new Thickness(192, 127, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });

                // Right side at (192,127), on the same row as PD on the left.
                grid.Children.Add(this.Tab2_Out_TS1[outline]);
                this.Tab2_Out_TS1_Name.Add(new Label());

                Binding Tab2_Out_TS1_Name_Bind = new Binding();
                Tab2_Out_TS1_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TS1_Name_Bind.Path = new PropertyPath("TS1_Name");
                Tab2_Out_TS1_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TS1_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TS1_Name_Bind);

                this.Tab2_Out_TS1_Num.Add(new Label());

                Binding Tab2_Out_TS1_Num_Bind = new Binding();
                Tab2_Out_TS1_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TS1_Num_Bind.Path = new PropertyPath("TS1_Num");
                Tab2_Out_TS1_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TS1_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TS1_Num_Bind);
                this.Tab2_Out_TS1[outline].Content = this.Tab2_Out_TS1_Num[outline].Content;

                //TS3
                this.Tab2_Out_TS3.Add(new Label()
                {
                    Margin = new Thickness(160, 90, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // At (160,90), right of centre, on the same row as SV5B at (84,90).
                grid.Children.Add(this.Tab2_Out_TS3[outline]);
                this.Tab2_Out_TS3_Name.Add(new Label());

                Binding Tab2_Out_TS3_Name_Bind = new Binding();
                Tab2_Out_TS3_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TS3_Name_Bind.Path = new PropertyPath("TS3_Name");
                Tab2_Out_TS3_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TS3_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TS3_Name_Bind);

                this.Tab2_Out_TS3_Num.Add(new Label());

                Binding Tab2_Out_TS3_Num_Bind = new Binding();
                Tab2_Out_TS3_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TS3_Num_Bind.Path = new PropertyPath("TS3_Num");
                Tab2_Out_TS3_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TS3_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TS3_Num_Bind);
                this.Tab2_Out_TS3[outline].Content = this.Tab2_Out_TS3_Num[outline].Content;

                //PS
                this.Tab2_Out_PS.Add(new Label()
                {
                    Margin = new Thickness(188, 150, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // Right side at (188,150), just above the compressor band.
                grid.Children.Add(this.Tab2_Out_PS[outline]);
                this.Tab2_Out_PS_Name.Add(new Label());

                Binding Tab2_Out_PS_Name_Bind = new Binding();
                Tab2_Out_PS_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_PS_Name_Bind.Path = new PropertyPath("PS_Name");
                Tab2_Out_PS_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_PS_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_PS_Name_Bind);

                this.Tab2_Out_PS_Num.Add(new Label());

                Binding Tab2_Out_PS_Num_Bind = new Binding();
                Tab2_Out_PS_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_PS_Num_Bind.Path = new PropertyPath("PS_Num");
                Tab2_Out_PS_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_PS_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_PS_Num_Bind);
                this.Tab2_Out_PS[outline].Content = this.Tab2_Out_PS_Num[outline].Content;

                //SV3D
                this.Tab2_Out_SV3D.Add(new Label()
                {
                    Margin = new Thickness(145, 152, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // At (145,152), two pixels lower than PS and to its left.
                grid.Children.Add(this.Tab2_Out_SV3D[outline]);
                this.Tab2_Out_SV3D_Name.Add(new Label());

                Binding Tab2_Out_SV3D_Name_Bind = new Binding();
                Tab2_Out_SV3D_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_SV3D_Name_Bind.Path = new PropertyPath("SV3D_Name");
                Tab2_Out_SV3D_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_SV3D_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_SV3D_Name_Bind);

                this.Tab2_Out_SV3D_Num.Add(new Label());

                Binding Tab2_Out_SV3D_Num_Bind = new Binding();
                Tab2_Out_SV3D_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_SV3D_Num_Bind.Path = new PropertyPath("SV3D_Num");
                Tab2_Out_SV3D_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_SV3D_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_SV3D_Num_Bind);
                this.Tab2_Out_SV3D[outline].Content = this.Tab2_Out_SV3D_Num[outline].Content;

                //TD1_1
                this.Tab2_Out_TD1_1.Add(new Label()
                {
                    Margin = new Thickness(128, 182, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // The TD readings sit on y 182, just above the compressor pictures at y 184. TD1_1
                // is at x 128, TD1_2 at x 57 and TD2 at x 155.
                grid.Children.Add(this.Tab2_Out_TD1_1[outline]);
                this.Tab2_Out_TD1_1_Name.Add(new Label());

                Binding Tab2_Out_TD1_1_Name_Bind = new Binding();
                Tab2_Out_TD1_1_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TD1_1_Name_Bind.Path = new PropertyPath("TAB2_OUT_TD1_1_Name");
                Tab2_Out_TD1_1_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TD1_1_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TD1_1_Name_Bind);

                this.Tab2_Out_TD1_1_Num.Add(new Label());

                Binding Tab2_Out_TD1_1_Num_Bind = new Binding();
                Tab2_Out_TD1_1_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TD1_1_Num_Bind.Path = new PropertyPath("TAB2_OUT_TD1_1_Num");
                Tab2_Out_TD1_1_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TD1_1_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TD1_1_Num_Bind);
                // One-time copy; TD1_1's visible text follows the helper only at build time.
                this.Tab2_Out_TD1_1[outline].Content = this.Tab2_Out_TD1_1_Num[outline].Content;


                //TD1_2
                this.Tab2_Out_TD1_2.Add(new Label()
                {
                    Margin = new Thickness(57, 182, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // Left member of the TD row, well left of the Cmp1_2 picture at x 82.
                grid.Children.Add(this.Tab2_Out_TD1_2[outline]);
                this.Tab2_Out_TD1_2_Name.Add(new Label());

                Binding Tab2_Out_TD1_2_Name_Bind = new Binding();
                Tab2_Out_TD1_2_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TD1_2_Name_Bind.Path = new PropertyPath("TAB2_OUT_TD1_2_Name");
                Tab2_Out_TD1_2_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TD1_2_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TD1_2_Name_Bind);

                this.Tab2_Out_TD1_2_Num.Add(new Label());

                Binding Tab2_Out_TD1_2_Num_Bind = new Binding();
                Tab2_Out_TD1_2_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TD1_2_Num_Bind.Path = new PropertyPath("TAB2_OUT_TD1_2_Num");
                Tab2_Out_TD1_2_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TD1_2_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TD1_2_Num_Bind);
                this.Tab2_Out_TD1_2[outline].Content = this.Tab2_Out_TD1_2_Num[outline].Content;

                //TD2
                this.Tab2_Out_TD2.Add(new Label()
                {
                    Margin = new Thickness(155, 182, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // Right member of the TD row, right of the Cmp2_2 picture.
                grid.Children.Add(this.Tab2_Out_TD2[outline]);
                this.Tab2_Out_TD2_Name.Add(new Label());

                Binding Tab2_Out_TD2_Name_Bind = new Binding();
                Tab2_Out_TD2_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TD2_Name_Bind.Path = new PropertyPath("TD2_Name");
                Tab2_Out_TD2_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TD2_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TD2_Name_Bind);

                this.Tab2_Out_TD2_Num.Add(new Label());

                Binding Tab2_Out_TD2_Num_Bind = new Binding();
                Tab2_Out_TD2_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TD2_Num_Bind.Path = new PropertyPath("TD2_Num");
                Tab2_Out_TD2_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TD2_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TD2_Num_Bind);
                this.Tab2_Out_TD2[outline].Content = this.Tab2_Out_TD2_Num[outline].Content;


                //SV41_1
                this.Tab2_Out_SV41_1.Add(new Label()
                {
                    Margin = new Thickness(134.0, 194.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // The SV41/SV42 readings share y 194: SV41_1 at x 134, SV41_2 at x 54 and SV42_2
                // at x 160. Each is offset from its compressor picture in the same direction as
                // the TD row above.
                grid.Children.Add(this.Tab2_Out_SV41_1[outline]);
                this.Tab2_Out_SV41_1_Name.Add(new Label());

                Binding Tab2_Out_SV41_1_Name_Bind = new Binding();
                Tab2_Out_SV41_1_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_SV41_1_Name_Bind.Path = new PropertyPath("SV41_1_Name");
                Tab2_Out_SV41_1_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_SV41_1_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_SV41_1_Name_Bind);

                this.Tab2_Out_SV41_1_Num.Add(new Label());

                Binding Tab2_Out_SV41_1_Num_Bind = new Binding();
                Tab2_Out_SV41_1_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_SV41_1_Num_Bind.Path = new PropertyPath("SV41_1_Num");
                Tab2_Out_SV41_1_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_SV41_1_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_SV41_1_Num_Bind);
                this.Tab2_Out_SV41_1[outline].Content = this.Tab2_Out_SV41_1_Num[outline].Content;


                //SV41_2
                this.Tab2_Out_SV41_2.Add(new Label()
                {
                    Margin = new Thickness(54, 194, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // Left member of the y 194 row.
                grid.Children.Add(this.Tab2_Out_SV41_2[outline]);
                this.Tab2_Out_SV41_2_Name.Add(new Label());

                Binding Tab2_Out_SV41_2_Name_Bind = new Binding();
                Tab2_Out_SV41_2_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_SV41_2_Name_Bind.Path = new PropertyPath("SV41_2_Name");
                Tab2_Out_SV41_2_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_SV41_2_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_SV41_2_Name_Bind);

                this.Tab2_Out_SV41_2_Num.Add(new Label());

                Binding Tab2_Out_SV41_2_Num_Bind = new Binding();
                Tab2_Out_SV41_2_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_SV41_2_Num_Bind.Path = new PropertyPath("SV41_2_Num");
                Tab2_Out_SV41_2_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_SV41_2_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_SV41_2_Num_Bind);
                this.Tab2_Out_SV41_2[outline].Content = this.Tab2_Out_SV41_2_Num[outline].Content;

                //SV42_2
                this.Tab2_Out_SV42_2.Add(new Label()
                {
                    Margin = new Thickness(160, 194, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // Right member of the y 194 row.
                grid.Children.Add(this.Tab2_Out_SV42_2[outline]);
                this.Tab2_Out_SV42_2_Name.Add(new Label());

                Binding Tab2_Out_SV42_2_Name_Bind = new Binding();
                Tab2_Out_SV42_2_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_SV42_2_Name_Bind.Path = new PropertyPath("SV42_2_Name");
                Tab2_Out_SV42_2_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_SV42_2_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_SV42_2_Name_Bind);

                this.Tab2_Out_SV42_2_Num.Add(new Label());

                Binding Tab2_Out_SV42_2_Num_Bind = new Binding();
                Tab2_Out_SV42_2_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_SV42_2_Num_Bind.Path = new PropertyPath("SV42_2_Num");
                Tab2_Out_SV42_2_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_SV42_2_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_SV42_2_Num_Bind);
                this.Tab2_Out_SV42_2[outline].Content = this.Tab2_Out_SV42_2_Num[outline].Content;


                //TK1_1
                this.Tab2_Out_TK1_1.Add(new Label()
                {
                    Margin = new Thickness(111, 246, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // The TK readings sit at y 246, below the compressor number labels at y 219. Each
                // one is 2 px right of the compressor picture with the same suffix: TK1_1 at 111
                // beside Cmp1_1 at 109, TK1_2 at 84 beside Cmp1_2 at 82, TK2_2 at 137 beside
                // Cmp2_2 at 135.
                grid.Children.Add(this.Tab2_Out_TK1_1[outline]);
                this.Tab2_Out_TK1_1_Name.Add(new Label());

                Binding Tab2_Out_TK1_1_Name_Bind = new Binding();
                Tab2_Out_TK1_1_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TK1_1_Name_Bind.Path = new PropertyPath("TK1_1_Name");
                Tab2_Out_TK1_1_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TK1_1_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TK1_1_Name_Bind);

                this.Tab2_Out_TK1_1_Num.Add(new Label());

                Binding Tab2_Out_TK1_1_Num_Bind = new Binding();
                Tab2_Out_TK1_1_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TK1_1_Num_Bind.Path = new PropertyPath("TK1_1_Num");
                Tab2_Out_TK1_1_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TK1_1_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TK1_1_Num_Bind);
                this.Tab2_Out_TK1_1[outline].Content = this.Tab2_Out_TK1_1_Num[outline].Content;


                //TK1_2
                this.Tab2_Out_TK1_2.Add(new Label()
                {
                    Margin = new Thickness(84, 246, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // Under the mirrored Cmp1_2 picture.
                grid.Children.Add(this.Tab2_Out_TK1_2[outline]);
                this.Tab2_Out_TK1_2_Name.Add(new Label());

                Binding Tab2_Out_TK1_2_Name_Bind = new Binding();
                Tab2_Out_TK1_2_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TK1_2_Name_Bind.Path = new PropertyPath("TK1_2_Name");
                Tab2_Out_TK1_2_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TK1_2_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TK1_2_Name_Bind);

                this.Tab2_Out_TK1_2_Num.Add(new Label());

                Binding Tab2_Out_TK1_2_Num_Bind = new Binding();
                Tab2_Out_TK1_2_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TK1_2_Num_Bind.Path = new PropertyPath("TK1_2_Num");
                Tab2_Out_TK1_2_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TK1_2_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TK1_2_Num_Bind);
                this.Tab2_Out_TK1_2[outline].Content = this.Tab2_Out_TK1_2_Num[outline].Content;

                //TK2_2
                this.Tab2_Out_TK2_2.Add(new Label()
                {
                    Margin = new Thickness(137, 246, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // Under the Cmp2_2 picture.
                grid.Children.Add(this.Tab2_Out_TK2_2[outline]);
                this.Tab2_Out_TK2_2_Name.Add(new Label());

                Binding Tab2_Out_TK2_2_Name_Bind = new Binding();
                Tab2_Out_TK2_2_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TK2_2_Name_Bind.Path = new PropertyPath("TK2_2_Name");
                Tab2_Out_TK2_2_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TK2_2_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_TK2_2_Name_Bind);

                this.Tab2_Out_TK2_2_Num.Add(new Label());

                Binding Tab2_Out_TK2_2_Num_Bind = new Binding();
                Tab2_Out_TK2_2_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_TK2_2_Num_Bind.Path = new PropertyPath("TK2_2_Num");
                Tab2_Out_TK2_2_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_TK2_2_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_TK2_2_Num_Bind);
                this.Tab2_Out_TK2_2[outline].Content = this.Tab2_Out_TK2_2_Num[outline].Content;


                //SV3F
                this.Tab2_Out_SV3F.Add(new Label()
                {
                    Margin = new Thickness(211, 298, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // The lowest and right-most reading in the panel, at (211,298). It lies below
                // every picture placed here.
                grid.Children.Add(this.Tab2_Out_SV3F[outline]);
                this.Tab2_Out_SV3F_Name.Add(new Label());

                Binding Tab2_Out_SV3F_Name_Bind = new Binding();
                Tab2_Out_SV3F_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_SV3F_Name_Bind.Path = new PropertyPath("SV3F_Name");
                Tab2_Out_SV3F_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_SV3F_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_SV3F_Name_Bind);

                this.Tab2_Out_SV3F_Num.Add(new Label());

                Binding Tab2_Out_SV3F_Num_Bind = new Binding();
                Tab2_Out_SV3F_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_SV3F_Num_Bind.Path = new PropertyPath("SV3F_Num");
                Tab2_Out_SV3F_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_SV3F_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_SV3F_Num_Bind);
                this.Tab2_Out_SV3F[outline].Content = this.Tab2_Out_SV3F_Num[outline].Content;


                //SV5B
                this.Tab2_Out_SV5B.Add(new Label()
                {
                    Margin = new Thickness(84, 90, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // Placed at (84,90), left of centre, level with TS3 on the right. This is the last
                // reading before the panel is wrapped.
                grid.Children.Add(this.Tab2_Out_SV5B[outline]);
                this.Tab2_Out_SV5B_Name.Add(new Label());

                Binding Tab2_Out_SV5B_Name_Bind = new Binding();
                Tab2_Out_SV5B_Name_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_SV5B_Name_Bind.Path = new PropertyPath("SV5B_Name");
                Tab2_Out_SV5B_Name_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_SV5B_Name[outline].SetBinding(Label.ContentProperty, Tab2_Out_SV5B_Name_Bind);

                this.Tab2_Out_SV5B_Num.Add(new Label());

                Binding Tab2_Out_SV5B_Num_Bind = new Binding();
                Tab2_Out_SV5B_Num_Bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_SV5B_Num_Bind.Path = new PropertyPath("SV5B_Num");
                Tab2_Out_SV5B_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_Out_SV5B_Num[outline].SetBinding(Label.ContentProperty, Tab2_Out_SV5B_Num_Bind);
                this.Tab2_Out_SV5B[outline].Content = this.Tab2_Out_SV5B_Num[outline].Content;

                #endregion


                //impl_k_ow.bmp impl_k_onલ̃zZZbgi~60݉OEGCAEgj
                this.Tab2_Out_Grid.Add(new Grid() { Focusable = true });
                //impl_k_ok impl_k_onʃzZZbgi102X90݉O110~90EGCAEgj
                this.Tab2_Out_Grid[outline].Children.Add(grid);

                // The finished panel goes into a new outer Grid (Tab2_Out_Grid) together with a
                // ToggleButton. The button's Style is looked up by key with FindResource, which
                // throws if no resource of that key can be found. The "as" cast gives null if the
                // resource is not a Style. The Tag holds the zero-based panel index as text.
                this.Tab2_Out_Button.Add(new ToggleButton()
                {
                    Background = Brushes.Transparent,
                    Style = this.FindResource("Cycle_Button") as System.Windows.Style,
                    Tag = outline.ToString()
                });

                // OutUnitClick handles all five buttons; the Tag is what tells them apart.
                this.Tab2_Out_Button[outline].Click += OutUnitClick;
                // Added after the inner panel, so the button is drawn above every image and label
                // in the shared cell and receives the clicks on them.
                this.Tab2_Out_Grid[outline].Children.Add(this.Tab2_Out_Button[outline]);

                Binding Tab2_Out_Button_bind = new Binding();
                Tab2_Out_Button_bind.Source = this.BindOutUnitCycleInfoList[outline];
                Tab2_Out_Button_bind.Path = new PropertyPath("OUTUNITNUM");
                Tab2_Out_Button_bind.Mode = BindingMode.OneWay;
                // Despite the variable name, this binding drives the outer grid's Visibility.
                // Hiding a unit therefore hides its pictures, labels and button together, while
                // the panel and its list entries still exist.
                this.Tab2_Out_Grid[outline].SetBinding(Grid.VisibilityProperty, Tab2_Out_Button_bind);

                // Panels are appended in outline order, so the vertical order in Stack_out matches
                // unit numbers 1 to 5.
                this.Stack_out.Children.Add(this.Tab2_Out_Grid[outline]);

                #endregion


            }
            #endregion

            #region UTṯK\z
            // The top pipe piece above the indoor section always reads from the first outdoor info
            // object, independent of how many outdoor units are shown.
            Binding in_bind2 = new Binding();
            in_bind2.Source = this.BindOutUnitCycleInfoList[0];
            in_bind2.Path = new PropertyPath("TAB2_PIPE_TOP_Image");
            in_bind2.Converter = new SycleImageConverter();
            in_bind2.Mode = BindingMode.OneWay;
            // Cycle_Top_Pipe is not created in this method and is only bound here, so it has to
            // exist on the page already.
            this.Cycle_Top_Pipe.SetBinding(Image.SourceProperty, in_bind2);

            // list1 holds one cell per indoor unit and exists only for this call. stackPanelList
            // holds one horizontal row per five units.
            List<Grid> list1 = new List<Grid>();
            List<StackPanel> stackPanelList = new List<StackPanel>();
            // Clears previous rows so a rebuild does not add a second set. As with the outdoor
            // side, the Tab2_In_* lists are not cleared here.
            this.CycleOutUnit128_V.Children.Clear();

            // Exactly 128 indoor cells are built, indices 0 to 127, whatever number of indoor
            // units is actually present. Empty units are handled only through the visibility
            // bindings below.
            for (int index = 0; index < 128; ++index)
            {
                // A -1 px left margin pulls each cell one pixel over its left neighbour, so
                // adjacent pictures join without a visible gap.
                list1.Add(new Grid()
                {
                    Height = 150.0,
                    Margin = new Thickness(-1.0, 0.0, 0.0, 0.0)
                });

                // A new row starts on every fifth index (0, 5, ..., 125). That gives 26 rows: 25
                // full rows and a last row holding only indices 125, 126 and 127.
                if (index % 5 == 0)
                {
                    stackPanelList.Add(new StackPanel()
                    {
                        Orientation = Orientation.Horizontal,
                        Background = Brushes.Transparent,
                        HorizontalAlignment = HorizontalAlignment.Left
                    });
                    // The new row is attached to CycleOutUnit128_V at once. Count - 1 is the row
                    // just added, which at this moment equals index / 5.
                    this.CycleOutUnit128_V.Children.Add(stackPanelList[stackPanelList.Count - 1]);
                    // Each row begins with an extra grid that holds only the branch pipe. It has a
                    // 5 px left margin and is not stored in list1 or any page list.
                    Grid element1 = new Grid()
                    {
                        Height = 150.0,
                        Margin = new Thickness(5.0, 0.0, 0.0, 0.0)
                    };
                    // index is a multiple of 5 here, so index / 5 is exactly the row just created.
                    // For example, index 35 gives row 7.
                    stackPanelList[index / 5].Children.Add(element1);
                    Image element2 = new Image()
                    {
                        Height = 150.0,
                        Stretch = Stretch.None,
                        VerticalAlignment = VerticalAlignment.Top,
                        HorizontalAlignment = HorizontalAlignment.Left,
                        Margin = new Thickness(0.0, 0.0, 0.0, 0.0)
                    };

                    Binding in_bind3 = new Binding();
                    // The row's pipe binds to the info object of the row's first unit, so that
                    // unit's data decides the pipe picture for the whole row.
                    in_bind3.Source = this.BindInUnitCycleInfoList[index];
                    in_bind3.Converter = new SycleImageConverter();
                    in_bind3.Mode = BindingMode.OneWay;
                    // ؑւp̓dǂ@\Lɂ
                    if (index + 5 < 128)
                    {
                        in_bind3.Path = new PropertyPath("TAB2_PIPE_T_Image");
                    }
                    else
                    {
                        in_bind3.Path = new PropertyPath("TAB2_PIPE_L_Image");
                    }
                    // The pipe image is the only child of the row's leading grid, so it sits to
                    // the left of the five unit cells.
                    element2.SetBinding(Image.SourceProperty, in_bind3);
                    element1.Children.Add(element2);
                }
                // Integer division maps each unit to its row: index 7 goes to row 1, after the
                // pipe grid and cells 5 and 6. The cell is placed in the row before its contents
                // are added.
                stackPanelList[index / 5].Children.Add(list1[index]);
                // Base picture for the indoor cell, 150 px high to match the cell, added first so
                // everything else draws above it.
                this.Tab2_In_Base_Image.Add(new Image()
                {
                    Height = 150.0,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    Margin = new Thickness(0.0, 0.0, 0.0, 0.0)
                });

                Binding tab2_in_base_image_bind = new Binding();
                tab2_in_base_image_bind.Source = this.BindInUnitCycleInfoList[index];
                tab2_in_base_image_bind.Converter = new SycleImageConverter();
                tab2_in_base_image_bind.Mode = BindingMode.OneWay;
                tab2_in_base_image_bind.Path = new PropertyPath("TAB2_BASE_Image");
                // Bound to this indoor unit's own info object; every binding in the cell uses
                // BindInUnitCycleInfoList[index] as its source.
                this.Tab2_In_Base_Image[index].SetBinding(Image.SourceProperty, tab2_in_base_image_bind);
                list1[index].Children.Add(this.Tab2_In_Base_Image[index]);
                // The unit picture is layered on the base picture at the same origin.
                this.Tab2_In_Unit_Image.Add(new Image()
                {
                    Height = 150.0,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    Margin = new Thickness(0.0, 0.0, 0.0, 0.0)
                });
                Binding tab2_in_unit_image_bind = new Binding();
                tab2_in_unit_image_bind.Source = this.BindInUnitCycleInfoList[index];
                tab2_in_unit_image_bind.Converter = new SycleImageConverter();
                tab2_in_unit_image_bind.Mode = BindingMode.OneWay;
                // Reads a separate property from the base picture, so the unit drawing can change
                // independently of the background.
                tab2_in_unit_image_bind.Path = new PropertyPath("TAB2_InUnit_Image");
                this.Tab2_In_Unit_Image[index].SetBinding(Image.SourceProperty, tab2_in_unit_image_bind);
                list1[index].Children.Add(this.Tab2_In_Unit_Image[index]);

                // The number label sits near the bottom of the 150 px cell at (4,135), on the same
                // line as the mode/request label at x 50.
                this.Tab2_In_No.Add(new Label()
                {
                    Margin = new Thickness(4.0, 135.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                list1[index].Children.Add(this.Tab2_In_No[index]);
                Binding tab2_In_No_bind = new Binding();
                tab2_In_No_bind.Source = this.BindInUnitCycleInfoList[index];
                tab2_In_No_bind.Path = new PropertyPath("INUNITNUM");
                tab2_In_No_bind.Mode = BindingMode.OneWay;
                // Visibility follows INUNITNUM. The same Binding object is reused below for the
                // visibility of each other indoor label. A Binding can be applied to several
                // targets, and each SetBinding call creates its own expression.
                this.Tab2_In_No[index].SetBinding(Label.VisibilityProperty, tab2_In_No_bind);
                // The number text is built once from InDoorData_get(index + 1), using a 1-based
                // unit number: cell 0 shows unit 1's No, prefixed with "No.".
                this.Tab2_In_No_Num.Add(new Label()
                {
                    Content = "No." + UnitDataSet[SelectedId].InDoorData_get(index + 1).No.ToString()

                });
                // Copies the fixed number text into the visible label. Nothing here is bound to
                // the unit number itself.
                this.Tab2_In_No[index].Content = this.Tab2_In_No_Num[index].Content;

                // Two text lines near the top-left of the cell: kind at (6,15) and type at (6,25),
                // 10 px apart.
                this.Tab2_In_KindInfo.Add(new Label()
                {
                    Margin = new Thickness(6.0, 15.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                list1[index].Children.Add(this.Tab2_In_KindInfo[index]);
                this.Tab2_In_KindInfo[index].SetBinding(Label.VisibilityProperty, tab2_In_No_bind);
                this.Tab2_In_KindInfo_Num.Add(new Label());

                Binding Tab2_In_KindInfo_Num_Bind = new Binding();
                Tab2_In_KindInfo_Num_Bind.Source = this.BindInUnitCycleInfoList[index];
                Tab2_In_KindInfo_Num_Bind.Path = new PropertyPath("KIND_Num");
                Tab2_In_KindInfo_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_In_KindInfo_Num[index].SetBinding(Label.ContentProperty, Tab2_In_KindInfo_Num_Bind);
                // One-time copy of KIND_Num's current value.
                this.Tab2_In_KindInfo[index].Content = this.Tab2_In_KindInfo_Num[index].Content;

                this.Tab2_In_TypeInfo.Add(new Label()
                {
                    Margin = new Thickness(6.0, 25, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                list1[index].Children.Add(this.Tab2_In_TypeInfo[index]);
                this.Tab2_In_TypeInfo[index].SetBinding(Label.VisibilityProperty, tab2_In_No_bind);
                this.Tab2_In_TypeInfo_Num.Add(new Label());

                Binding Tab2_In_TypeInfo_Num_Bind = new Binding();
                Tab2_In_TypeInfo_Num_Bind.Source = this.BindInUnitCycleInfoList[index];
                Tab2_In_TypeInfo_Num_Bind.Path = new PropertyPath("TYPE_Num");
                Tab2_In_TypeInfo_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_In_TypeInfo_Num[index].SetBinding(Label.ContentProperty, Tab2_In_TypeInfo_Num_Bind);
                // One-time copy of TYPE_Num's current value.
                this.Tab2_In_TypeInfo[index].Content = this.Tab2_In_TypeInfo_Num[index].Content;

                // The label stretches across the cell up to 97 px from the right edge.
                // Right-aligned content makes the text end at that point, so values of any length
                // line up on the right.
                this.Tab2_In_PMV.Add(new Label()
                {
                    Margin = new Thickness(0.0, 56.0, 97, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold,
                    HorizontalContentAlignment = HorizontalAlignment.Right
                });
                list1[index].Children.Add(this.Tab2_In_PMV[index]);
                this.Tab2_In_PMV[index].SetBinding(Label.VisibilityProperty, tab2_In_No_bind);
                this.Tab2_In_PMV_Num.Add(new Label());

                Binding Tab2_In_PMV_Num_Bind = new Binding();
                Tab2_In_PMV_Num_Bind.Source = this.BindInUnitCycleInfoList[index];
                Tab2_In_PMV_Num_Bind.Path = new PropertyPath("PMV_Num");
                Tab2_In_PMV_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_In_PMV_Num[index].SetBinding(Label.ContentProperty, Tab2_In_PMV_Num_Bind);
                // One-time copy of PMV_Num.
                this.Tab2_In_PMV[index].Content = this.Tab2_In_PMV_Num[index].Content;

                // TC1,TC2,TCJ,TA,TF,HP,Fan
                this.Tab2_In_TC1.Add(new Label()
                {
                    Margin = new Thickness(97.0, 83.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // Left-anchored at (97,83). TC2 and TCJ below are right-anchored at almost the
                // same distance from the right edge.
                list1[index].Children.Add(this.Tab2_In_TC1[index]);
                this.Tab2_In_TC1[index].SetBinding(Label.VisibilityProperty, tab2_In_No_bind);
                this.Tab2_In_TC1_Num.Add(new Label());

                Binding Tab2_In_TC1_Num_Bind = new Binding();
                Tab2_In_TC1_Num_Bind.Source = this.BindInUnitCycleInfoList[index];
                Tab2_In_TC1_Num_Bind.Path = new PropertyPath("TC1_Num");
                Tab2_In_TC1_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_In_TC1_Num[index].SetBinding(Label.ContentProperty, Tab2_In_TC1_Num_Bind);
                // One-time copy of TC1_Num.
                this.Tab2_In_TC1[index].Content = this.Tab2_In_TC1_Num[index].Content;

                // Right-aligned content ending 96 px from the cell's right edge at y 77. TCJ uses
                // the same anchor 12 px lower.
                this.Tab2_In_TC2.Add(new Label()
                {
                    Margin = new Thickness(0.0, 77.0, 96, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold,
                    HorizontalContentAlignment = HorizontalAlignment.Right
                });
                list1[index].Children.Add(this.Tab2_In_TC2[index]);
                this.Tab2_In_TC2[index].SetBinding(Label.VisibilityProperty, tab2_In_No_bind);
                this.Tab2_In_TC2_Num.Add(new Label());

                Binding Tab2_In_TC2_Num_Bind = new Binding();
                Tab2_In_TC2_Num_Bind.Source = this.BindInUnitCycleInfoList[index];
                Tab2_In_TC2_Num_Bind.Path = new PropertyPath("TC2_Num");
                Tab2_In_TC2_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_In_TC2_Num[index].SetBinding(Label.ContentProperty, Tab2_In_TC2_Num_Bind);
                // One-time copy of TC2_Num.
                this.Tab2_In_TC2[index].Content = this.Tab2_In_TC2_Num[index].Content;

                this.Tab2_In_TCJ.Add(new Label()
                {
                    Margin = new Thickness(0.0, 89.0, 96, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold,
                    HorizontalContentAlignment = HorizontalAlignment.Right
                });
                // Same right anchor as TC2, one 12 px row lower at y 89.
                list1[index].Children.Add(this.Tab2_In_TCJ[index]);
                this.Tab2_In_TCJ[index].SetBinding(Label.VisibilityProperty, tab2_In_No_bind);
                this.Tab2_In_TCJ_Num.Add(new Label());

                Binding Tab2_In_TCJ_Num_Bind = new Binding();
                Tab2_In_TCJ_Num_Bind.Source = this.BindInUnitCycleInfoList[index];
                Tab2_In_TCJ_Num_Bind.Path = new PropertyPath("TCJ_Num");
                Tab2_In_TCJ_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_In_TCJ_Num[index].SetBinding(Label.ContentProperty, Tab2_In_TCJ_Num_Bind);
                // One-time copy of TCJ_Num.
                this.Tab2_In_TCJ[index].Content = this.Tab2_In_TCJ_Num[index].Content;

                this.Tab2_In_TA.Add(new Label()
                {
                    Margin = new Thickness(102.0, 110.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // TA and TF form a pair at x 102, y 110 and 120. HP and Fan form a matching pair
                // at x 34.
                list1[index].Children.Add(this.Tab2_In_TA[index]);
                this.Tab2_In_TA[index].SetBinding(Label.VisibilityProperty, tab2_In_No_bind);
                this.Tab2_In_TA_Num.Add(new Label());

                Binding Tab2_In_TA_Num_Bind = new Binding();
                Tab2_In_TA_Num_Bind.Source = this.BindInUnitCycleInfoList[index];
                Tab2_In_TA_Num_Bind.Path = new PropertyPath("TA_Num");
                Tab2_In_TA_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_In_TA_Num[index].SetBinding(Label.ContentProperty, Tab2_In_TA_Num_Bind);
                // One-time copy of TA_Num.
                this.Tab2_In_TA[index].Content = this.Tab2_In_TA_Num[index].Content;

                this.Tab2_In_TF.Add(new Label()
                {
                    Margin = new Thickness(102.0, 120.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // Second line of the x 102 pair, 10 px under TA.
                list1[index].Children.Add(this.Tab2_In_TF[index]);
                this.Tab2_In_TF[index].SetBinding(Label.VisibilityProperty, tab2_In_No_bind);
                this.Tab2_In_TF_Num.Add(new Label());

                Binding Tab2_In_TF_Num_Bind = new Binding();
                Tab2_In_TF_Num_Bind.Source = this.BindInUnitCycleInfoList[index];
                Tab2_In_TF_Num_Bind.Path = new PropertyPath("TF_Num");
                Tab2_In_TF_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_In_TF_Num[index].SetBinding(Label.ContentProperty, Tab2_In_TF_Num_Bind);
                // One-time copy of TF_Num.
                this.Tab2_In_TF[index].Content = this.Tab2_In_TF_Num[index].Content;

                this.Tab2_In_HP.Add(new Label()
                {
                    Margin = new Thickness(34.0, 110.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // Left pair at x 34, level with TA.
                list1[index].Children.Add(this.Tab2_In_HP[index]);
                this.Tab2_In_HP[index].SetBinding(Label.VisibilityProperty, tab2_In_No_bind);
                this.Tab2_In_HP_Num.Add(new Label());

                Binding Tab2_In_HP_Num_Bind = new Binding();
                Tab2_In_HP_Num_Bind.Source = this.BindInUnitCycleInfoList[index];
                Tab2_In_HP_Num_Bind.Path = new PropertyPath("HP_Num");
                Tab2_In_HP_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_In_HP_Num[index].SetBinding(Label.ContentProperty, Tab2_In_HP_Num_Bind);
                // One-time copy of the indoor HP_Num value. It is the same property name as on the
                // outdoor side but read from the indoor info object.
                this.Tab2_In_HP[index].Content = this.Tab2_In_HP_Num[index].Content;

                this.Tab2_In_Fan.Add(new Label()
                {
                    Margin = new Thickness(34.0, 120.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // Second line of the x 34 pair, level with TF.
                list1[index].Children.Add(this.Tab2_In_Fan[index]);
                this.Tab2_In_Fan[index].SetBinding(Label.VisibilityProperty, tab2_In_No_bind);
                this.Tab2_In_Fan_Num.Add(new Label());

                Binding Tab2_In_Fan_Num_Bind = new Binding();
                Tab2_In_Fan_Num_Bind.Source = this.BindInUnitCycleInfoList[index];
                Tab2_In_Fan_Num_Bind.Path = new PropertyPath("FAN_Num");
                Tab2_In_Fan_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_In_Fan_Num[index].SetBinding(Label.ContentProperty, Tab2_In_Fan_Num_Bind);
                // One-time copy of FAN_Num.
                this.Tab2_In_Fan[index].Content = this.Tab2_In_Fan_Num[index].Content;

                this.Tab2_In_OpeReq.Add(new Label()
                {
                    Margin = new Thickness(50.0, 135.0, 0.0, 0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 10.0,
                    FontWeight = FontWeights.Bold
                });
                // One label shows two values, so it has two helper labels, one bound to MODE_Num
                // and one to REQ_Num.
                list1[index].Children.Add(this.Tab2_In_OpeReq[index]);
                this.Tab2_In_OpeReq[index].SetBinding(Label.VisibilityProperty, tab2_In_No_bind);
                this.Tab2_In_Ope_Num.Add(new Label());

                Binding Tab2_In_Ope_Num_Bind = new Binding();
                Tab2_In_Ope_Num_Bind.Source = this.BindInUnitCycleInfoList[index];
                Tab2_In_Ope_Num_Bind.Path = new PropertyPath("MODE_Num");
                Tab2_In_Ope_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_In_Ope_Num[index].SetBinding(Label.ContentProperty, Tab2_In_Ope_Num_Bind);
                this.Tab2_In_Req_Num.Add(new Label());

                Binding Tab2_In_Req_Num_Bind = new Binding();
                Tab2_In_Req_Num_Bind.Source = this.BindInUnitCycleInfoList[index];
                Tab2_In_Req_Num_Bind.Path = new PropertyPath("REQ_Num");
                Tab2_In_Req_Num_Bind.Mode = BindingMode.OneWay;
                this.Tab2_In_Req_Num[index].SetBinding(Label.ContentProperty, Tab2_In_Req_Num_Bind);

                // Joins the two helper contents with a space. ?. turns a null Content into a null
                // string, and concatenation treats null as empty. So contents 1 and 0 give "1 0",
                // a null request gives "1 ", and both null give " ". The result is fixed at build
                // time like the other copies.
                this.Tab2_In_OpeReq[index].Content = this.Tab2_In_Ope_Num[index].Content?.ToString() + " " + this.Tab2_In_Req_Num[index].Content?.ToString();

                // One button per indoor cell, with the same style lookup as the outdoor buttons;
                // FindResource throws if the key cannot be found. The Tag holds the zero-based
                // cell index as text. The cell itself has no visibility binding, so the button and
                // pictures stay in place even when the labels are hidden.
                this.Tab2_In_Button.Add(new ToggleButton()
                {
                    Background = Brushes.Transparent,
                    Style = this.FindResource("Cycle_Button") as System.Windows.Style,
                    Tag = index.ToString()
                });

                // Added last, so the button lies above the pictures and labels of the cell and
                // receives clicks on them.
                list1[index].Children.Add(this.Tab2_In_Button[index]);
                // InUnitClick is shared by all 128 buttons and tells them apart by Tag.
                this.Tab2_In_Button[index].Click += InUnitClick;
            }
            #endregion
        }
    }
}
