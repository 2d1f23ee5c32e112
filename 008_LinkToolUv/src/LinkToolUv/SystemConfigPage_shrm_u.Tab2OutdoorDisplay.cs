/*
 * Builds the outdoor-unit cycle diagram in code. For each of five outdoor units it layers pipe,
 * exchanger, four-way, PmvDS and compressor images and about forty small labels into one grid,
 * then lays a transparent toggle button over it. Every image and every label value is read from
 * the matching entry of BindOutUnitCycleInfoList, so entries 0 to 4 must exist. Each created
 * control is appended to a per-part list field, so index i in every list belongs to unit i+1. The
 * unit grids go into Stack_out in unit order, and a final binding to entry 0 feeds the shared top
 * pipe image.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using DataFrames;
using System.IO;
using System.Timers;
using ScriptProcess;
using System.Linq.Expressions;
using System.Security.Cryptography;
using CreateData;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_shrm_u.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_shrm_u : Page, ISystemConfigPage
    {
        /// <summary>
        /// Rebuilds the whole outdoor display each time it is called: Stack_out is emptied, then
        /// five unit grids are created from scratch. The per-part list fields are only ever
        /// appended to, yet each control is read back with [i] straight after its Add. Every list
        /// must therefore hold exactly i items when unit i is built, which means all of them have
        /// to be empty on entry. The only event wiring in this method is the Click handler on each
        /// unit's toggle button.
        /// </summary>
        private void Tab2_Disp_Outdoor()
        {
            // Emptying the panel first means that, once the loop finishes, the panel holds exactly
            // the five unit grids added below plus nothing from an earlier build.
            Stack_out.Children.Clear();

            // The count of five is fixed here and again in the inner pipe loop, and
            // OutDoorData_get is called with the 1-based number i+1. So i = 0 builds outdoor unit
            // 1 and i = 4 builds unit 5. Changing the unit count means changing both loop limits
            // and making sure BindOutUnitCycleInfoList and the outdoor data hold enough entries.
            for (int i = 0; i < 5; i++)
            {
                // Holds every picture and label of one unit. The grid has no rows or columns, so
                // all children share one cell and each child's Margin works as an x/y offset from
                // the top-left corner. Children added later are drawn over earlier ones, which is
                // why the images come first and the labels after them. The margins of -20 at the
                // top and +20 at the bottom sum to zero, so the content is drawn 20 px higher
                // while taking the same height in the stack.
                Grid Tab2_Out_TmpGrid = new Grid { Focusable = true, Margin = new Thickness(0, -20, 0, 20) };

                // The base picture is added first, so every other element is drawn on top of it.
                // Stretch None keeps the bitmap at its own pixel size. The Top/Left alignment
                // stops the grid from centring the image, which would move it away from the fixed
                // label offsets used below.
                Tab2_Out_Base_Image.Add(new Image
                {
                    Margin = new Thickness(0, 0, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                });
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_Base_Image[i]);

                // Setting Source explicitly makes the binding read entry i directly instead of
                // using DataContext. Path is a plain string that is resolved at run time, so the
                // compiler does not catch a renamed property. In that case WPF leaves the target
                // at its default value and writes a binding error to the trace output. Every image
                // and value binding in this method follows the same pattern.
                Binding bind_Tab2_Out0 = new Binding();
                bind_Tab2_Out0.Source = BindOutUnitCycleInfoList[i];
                bind_Tab2_Out0.Path = new PropertyPath("TAB2_BASE_Image");
                // Each image binding gets its own SycleImageConverter, which converts the raw
                // property value into the value that Image.Source receives. The text bindings
                // further down have no converter and pass their values to Label.Content unchanged.
                bind_Tab2_Out0.Converter = new SycleImageConverter();
                // OneWay means that changes reported by the source entry update the image, but
                // nothing is ever written back to the source. The bound entry is the only thing
                // that decides what this element shows.
                bind_Tab2_Out0.Mode = BindingMode.OneWay;
                Tab2_Out_Base_Image[i].SetBinding(Image.SourceProperty, bind_Tab2_Out0);

                #region パイプの描画
                // The pipe image sits above the base at the same origin. Which pipe picture it
                // shows depends on the path chosen below, so only one of the two pipe properties
                // is ever read for a given unit.
                Tab2_Out_Pipe_Image.Add(new Image
                {
                    Margin = new Thickness(0, 0, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                });
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_Pipe_Image[i]);
                Binding bind_Tab2_Out_Pipe_List = new Binding();
                bind_Tab2_Out_Pipe_List.Source = BindOutUnitCycleInfoList[i];
                // bLeft becomes true when at least one unit after this one is valid. It then
                // selects the T-shaped pipe property instead of the L-shaped one.
                bool bLeft = false;
                // j covers only the slots after i. OutDoorData_get takes a 1-based number, so for
                // i = 1 (unit 2) the loop checks units 3, 4 and 5. For i = 4 the loop body never
                // runs, so the last unit keeps bLeft false and always gets the L path.
                for (int j = i + 1; j < 5; j++)
                {

                    // Validity is read once from UnitDataSet[SelectedId] while the grid is built,
                    // so SelectedId must address an existing entry. The result only fixes the path
                    // string. If a unit becomes valid or invalid later, the pipe shape does not
                    // change until this method runs again. The loop does not stop at the first
                    // hit, but stopping early would give the same result.
                    if (UnitDataSet[SelectedId].OutDoorData_get(j+1).IsValid == true)
                    {
                        bLeft = true;
                    }
                }
                // Example with units 1, 2 and 4 valid. For unit 1, later unit 2 is valid, so it
                // gets TAB2_PIPE_T_Image. For unit 2, unit 4 is valid, so it also gets T. For unit
                // 3, unit 4 again gives T. For unit 4 only unit 5 is checked, and it is invalid,
                // so it gets TAB2_PIPE_L_Image. A unit's own validity plays no part in the choice.
                if (bLeft == true)
                {
                    bind_Tab2_Out_Pipe_List.Path = new PropertyPath("TAB2_PIPE_T_Image");
                }
                else
                {
                    bind_Tab2_Out_Pipe_List.Path = new PropertyPath("TAB2_PIPE_L_Image");
                }
                bind_Tab2_Out_Pipe_List.Converter = new SycleImageConverter();
                bind_Tab2_Out_Pipe_List.Mode = BindingMode.OneWay;
                Tab2_Out_Pipe_Image[i].SetBinding(Image.SourceProperty, bind_Tab2_Out_Pipe_List);

                #endregion

                #region 熱源側熱交換器の描画
                // The first exchanger image is placed 9 px in and 41 px down. Its Width is fixed
                // at 221, so its layout width stays 221 whatever size the bound bitmap has. It is
                // the only image in the unit with an explicit width.
                Tab2_Out_H_Changer1_Image.Add(new Image
                {
                    Margin = new Thickness(9, 41 + 0, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    Width = 221
                });

                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_H_Changer1_Image[i]);

                Binding bind_TAB2_EXCHANGER1_Image_Tab2_Out = new Binding();
                bind_TAB2_EXCHANGER1_Image_Tab2_Out.Source = BindOutUnitCycleInfoList[i];
                bind_TAB2_EXCHANGER1_Image_Tab2_Out.Path = new PropertyPath("TAB2_EXCHANGER1_Image");
                bind_TAB2_EXCHANGER1_Image_Tab2_Out.Converter = new SycleImageConverter();
                bind_TAB2_EXCHANGER1_Image_Tab2_Out.Mode = BindingMode.OneWay;
                Tab2_Out_H_Changer1_Image[i].SetBinding(Image.SourceProperty, bind_TAB2_EXCHANGER1_Image_Tab2_Out);

                // The second and third exchanger images use the same offset (5, 59), so they cover
                // the same spot. The third is added later and is drawn over the second wherever
                // both have opaque pixels, so the order of these two Adds matters.
                Tab2_Out_H_Changer2_Image.Add(new Image
                {
                    Margin = new Thickness(5, 59, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                });
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_H_Changer2_Image[i]);
                Binding bind_TAB2_EXCHANGER2_Image_Tab2_Out = new Binding();
                bind_TAB2_EXCHANGER2_Image_Tab2_Out.Source = BindOutUnitCycleInfoList[i];
                bind_TAB2_EXCHANGER2_Image_Tab2_Out.Path = new PropertyPath("TAB2_EXCHANGER2_Image");
                bind_TAB2_EXCHANGER2_Image_Tab2_Out.Converter = new SycleImageConverter();
                bind_TAB2_EXCHANGER2_Image_Tab2_Out.Mode = BindingMode.OneWay;
                Tab2_Out_H_Changer2_Image[i].SetBinding(Image.SourceProperty, bind_TAB2_EXCHANGER2_Image_Tab2_Out);

                Tab2_Out_H_Changer3_Image.Add(new Image
                {
                    Margin = new Thickness(5, 59, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                });
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_H_Changer3_Image[i]);

                Binding bind_TAB2_EXCHANGER3_Image_Tab2_Out = new Binding();
                bind_TAB2_EXCHANGER3_Image_Tab2_Out.Source = BindOutUnitCycleInfoList[i];
                bind_TAB2_EXCHANGER3_Image_Tab2_Out.Path = new PropertyPath("TAB2_EXCHANGER3_Image");
                bind_TAB2_EXCHANGER3_Image_Tab2_Out.Converter = new SycleImageConverter();
                bind_TAB2_EXCHANGER3_Image_Tab2_Out.Mode = BindingMode.OneWay;
                Tab2_Out_H_Changer3_Image[i].SetBinding(Image.SourceProperty, bind_TAB2_EXCHANGER3_Image_Tab2_Out);
                #endregion

                #region 4way描画
                // There are three four-way images, at (196, 118), (162, 98) and (49, 97). Their
                // text labels are added much later, at (158, 130), (142, 94) and (83, 94). Those
                // labels are drawn over all images, including these.
                Tab2_Out_4wv_Image.Add(new Image
                {
                    Margin = new Thickness(196, 118, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                });
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_4wv_Image[i]);

                Binding bind_TAB2_FOURWAY_Tab2_Out = new Binding();
                bind_TAB2_FOURWAY_Tab2_Out.Source = BindOutUnitCycleInfoList[i];
                bind_TAB2_FOURWAY_Tab2_Out.Path = new PropertyPath("TAB2_FOURWAY_Image");
                bind_TAB2_FOURWAY_Tab2_Out.Converter = new SycleImageConverter();
                bind_TAB2_FOURWAY_Tab2_Out.Mode = BindingMode.OneWay;
                Tab2_Out_4wv_Image[i].SetBinding(Image.SourceProperty, bind_TAB2_FOURWAY_Tab2_Out);

                Tab2_Out_4wv2_Image.Add(new Image
                {
                    Margin = new Thickness(162, 98, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                });
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_4wv2_Image[i]);
                Binding bind_TAB2_FOURWAY2_Tab2_Out = new Binding();
                bind_TAB2_FOURWAY2_Tab2_Out.Source = BindOutUnitCycleInfoList[i];
                bind_TAB2_FOURWAY2_Tab2_Out.Path = new PropertyPath("TAB2_FOURWAY2_Image");
                bind_TAB2_FOURWAY2_Tab2_Out.Converter = new SycleImageConverter();
                bind_TAB2_FOURWAY2_Tab2_Out.Mode = BindingMode.OneWay;
                Tab2_Out_4wv2_Image[i].SetBinding(Image.SourceProperty, bind_TAB2_FOURWAY2_Tab2_Out);


                Tab2_Out_4wv3_Image.Add(new Image
                {
                    Margin = new Thickness(49, 97, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                });
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_4wv3_Image[i]);

                Binding bind_TAB2_FOURWAY3_Tab2_Out = new Binding();
                bind_TAB2_FOURWAY3_Tab2_Out.Source = BindOutUnitCycleInfoList[i];
                bind_TAB2_FOURWAY3_Tab2_Out.Path = new PropertyPath("TAB2_FOURWAY3_Image");
                bind_TAB2_FOURWAY3_Tab2_Out.Converter = new SycleImageConverter();
                bind_TAB2_FOURWAY3_Tab2_Out.Mode = BindingMode.OneWay;
                Tab2_Out_4wv3_Image[i].SetBinding(Image.SourceProperty, bind_TAB2_FOURWAY3_Tab2_Out);
                #endregion

                #region PmvDSの描画
                // The PmvDS image is placed at (21, 106) and reads TAB2_PMVD_PMVS_Image. The PMV3
                // and PMV4 value labels, at (42, 90) and (20, 124), are positioned around it.
                Tab2_Out_PmvDS_Image.Add(new Image
                {
                    Margin = new Thickness(21, 106, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                });
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_PmvDS_Image[i]);


                Binding bind_TAB2_PMVD_PMVS_Image_Tab2_Out = new Binding();
                bind_TAB2_PMVD_PMVS_Image_Tab2_Out.Source = BindOutUnitCycleInfoList[i];
                bind_TAB2_PMVD_PMVS_Image_Tab2_Out.Path = new PropertyPath("TAB2_PMVD_PMVS_Image");
                bind_TAB2_PMVD_PMVS_Image_Tab2_Out.Converter = new SycleImageConverter();
                bind_TAB2_PMVD_PMVS_Image_Tab2_Out.Mode = BindingMode.OneWay;
                Tab2_Out_PmvDS_Image[i].SetBinding(Image.SourceProperty, bind_TAB2_PMVD_PMVS_Image_Tab2_Out);
                #endregion

                #region COMPの描画
                // The three compressor images sit on one row at y 204: 1_1 at x 109, 1_2 at x 83
                // and 2_2 at x 136. Each has a number label 7 px to the right and 35 px lower, at
                // y 239. For example, the image at x 109 pairs with the label at x 116.
                Tab2_Out_Cmp1_1_Image.Add(new Image
                {
                    Margin = new Thickness(109, 204, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                });
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_Cmp1_1_Image[i]);


                Binding bind_TAB2_CMP1_1_Image_Tab2_Out = new Binding();
                bind_TAB2_CMP1_1_Image_Tab2_Out.Source = BindOutUnitCycleInfoList[i];
                bind_TAB2_CMP1_1_Image_Tab2_Out.Path = new PropertyPath("TAB2_CMP1_1_Image");
                bind_TAB2_CMP1_1_Image_Tab2_Out.Converter = new SycleImageConverter();
                bind_TAB2_CMP1_1_Image_Tab2_Out.Mode = BindingMode.OneWay;
                Tab2_Out_Cmp1_1_Image[i].SetBinding(Image.SourceProperty, bind_TAB2_CMP1_1_Image_Tab2_Out);

                // Unlike the value labels further down, the compressor number labels carry their
                // binding on the visible label itself, so they follow source changes with no copy
                // step. Padding 0 removes the Label's default 5 px padding, so the Margin places
                // the text itself. All labels in this method do the same.
                Tab2_Out_Cmp1_1_No.Add(new Label
                {
                    Margin = new Thickness(116, 239, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_Cmp1_1_No[i]);

                Binding bind_TAB2_CMP1_1_No_Tab2_Out = new Binding();
                bind_TAB2_CMP1_1_No_Tab2_Out.Source = BindOutUnitCycleInfoList[i];
                bind_TAB2_CMP1_1_No_Tab2_Out.Path = new PropertyPath("TAB2_CMP1_1_No");
                bind_TAB2_CMP1_1_No_Tab2_Out.Mode = BindingMode.OneWay;
                Tab2_Out_Cmp1_1_No[i].SetBinding(Label.ContentProperty, bind_TAB2_CMP1_1_No_Tab2_Out);

                // RenderTransformOrigin (0.5, 0.5) makes the mirror transform applied a few lines
                // below pivot on the centre of this image instead of its top-left corner.
                Tab2_Out_Cmp1_2_Image.Add(new Image
                {
                    Margin = new Thickness(83, 204, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    RenderTransformOrigin = new Point(0.5, 0.5),
                });
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_Cmp1_2_Image[i]);

                Binding bind_TAB2_CMP1_2_Image_Tab2_Out = new Binding();
                bind_TAB2_CMP1_2_Image_Tab2_Out.Source = BindOutUnitCycleInfoList[i];
                bind_TAB2_CMP1_2_Image_Tab2_Out.Path = new PropertyPath("TAB2_CMP1_2_Image");
                bind_TAB2_CMP1_2_Image_Tab2_Out.Converter = new SycleImageConverter();
                bind_TAB2_CMP1_2_Image_Tab2_Out.Mode = BindingMode.OneWay;
                Tab2_Out_Cmp1_2_Image[i].SetBinding(Image.SourceProperty, bind_TAB2_CMP1_2_Image_Tab2_Out);

                Tab2_Out_Cmp1_2_No.Add(new Label
                {
                    Margin = new Thickness(90, 239, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,

                });
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_Cmp1_2_No[i]);

                Binding bind_TAB2_CMP1_2_No_Tab2_Out = new Binding();
                bind_TAB2_CMP1_2_No_Tab2_Out.Source = BindOutUnitCycleInfoList[i];
                bind_TAB2_CMP1_2_No_Tab2_Out.Path = new PropertyPath("TAB2_CMP1_2_No");
                bind_TAB2_CMP1_2_No_Tab2_Out.Mode = BindingMode.OneWay;
                Tab2_Out_Cmp1_2_No[i].SetBinding(Label.ContentProperty, bind_TAB2_CMP1_2_No_Tab2_Out);


                // ScaleX -1 mirrors this compressor picture left to right. Because the origin is
                // the centre, the image stays in its slot at x 83. With the default origin (0, 0)
                // it would flip about its left edge and be drawn to the left of x 83, away from
                // its number label at x 90. A render transform leaves the layout size unchanged.
                ScaleTransform sct = new ScaleTransform { ScaleX = -1 };
                Tab2_Out_Cmp1_2_Image[i].RenderTransform = sct;

                Tab2_Out_Cmp2_2_Image.Add(new Image
                {
                    Margin = new Thickness(136, 204, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                });
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_Cmp2_2_Image[i]);

                Binding bind_TAB2_CMP2_2_Image_Tab2_Out = new Binding();
                bind_TAB2_CMP2_2_Image_Tab2_Out.Source = BindOutUnitCycleInfoList[i];
                bind_TAB2_CMP2_2_Image_Tab2_Out.Path = new PropertyPath("TAB2_CMP2_2_Image");
                bind_TAB2_CMP2_2_Image_Tab2_Out.Converter = new SycleImageConverter();
                bind_TAB2_CMP2_2_Image_Tab2_Out.Mode = BindingMode.OneWay;
                Tab2_Out_Cmp2_2_Image[i].SetBinding(Image.SourceProperty, bind_TAB2_CMP2_2_Image_Tab2_Out);

                Tab2_Out_Cmp2_2_No.Add(new Label
                {
                    Margin = new Thickness(143, 239, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,

                });
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_Cmp2_2_No[i]);

                Binding bind_TAB2_CMP2_2_No_Tab2_Out = new Binding();
                bind_TAB2_CMP2_2_No_Tab2_Out.Source = BindOutUnitCycleInfoList[i];
                bind_TAB2_CMP2_2_No_Tab2_Out.Path = new PropertyPath("TAB2_CMP2_2_No");
                bind_TAB2_CMP2_2_No_Tab2_Out.Mode = BindingMode.OneWay;
                Tab2_Out_Cmp2_2_No[i].SetBinding(Label.ContentProperty, bind_TAB2_CMP2_2_No_Tab2_Out);
                #endregion

                #region 室外機番号表示
                // The unit number label is placed at (6, 24) in the top-left corner of the unit.
                // It is drawn over all the images because it is added after them.
                Tab2_Out_No.Add(new Label
                {
                    Margin = new Thickness(6, 24, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // The number is copied once from OutDoorData_get(i+1).No. The Content has no
                // binding, so a changed number appears only after a rebuild. Only this label's
                // Visibility is bound.
                Tab2_Out_No[i].Content = UnitDataSet[SelectedId].OutDoorData_get(i+1).No;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_No[i]);

                Binding bind_OUTUNITNUM_157 = new Binding();
                bind_OUTUNITNUM_157.Source = BindOutUnitCycleInfoList[i];
                bind_OUTUNITNUM_157.Path = new PropertyPath("OUTUNITNUM");
                bind_OUTUNITNUM_157.Mode = BindingMode.OneWay;
                // No converter is set, so OUTUNITNUM must already be a Visibility value, or a
                // value that WPF's default conversion turns into one. The same property also
                // drives the Visibility of the whole unit grid at the end of the loop, so the two
                // always agree.
                Tab2_Out_No[i].SetBinding(Label.VisibilityProperty, bind_OUTUNITNUM_157);


                // This label is right-aligned, so its right Margin of 26 is the gap from the
                // grid's right edge. Its top of 25 puts it roughly level with the unit number at y
                // 24 on the opposite side.
                Tab2_Out_To.Add(new Label
                {
                    Margin = new Thickness(0, 25, 26, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                    HorizontalAlignment = HorizontalAlignment.Right
                });
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_To[i]);

                // Tab2_Out_To_Num stays only in its list and is never added to any grid. It exists
                // to hold the TO_Num binding, so its Content can be read from code.
                Tab2_Out_To_Num.Add(new Label());
                
                Binding 外TO番号 = new Binding();
                外TO番号.Source = BindOutUnitCycleInfoList[i];
                外TO番号.Path = new PropertyPath("TO_Num");
                外TO番号.Mode = BindingMode.OneWay;
                Tab2_Out_To_Num[i].SetBinding(Label.ContentProperty, 外TO番号);

                // This copies the hidden label's Content once. The visible label has no binding of
                // its own, so it shows whatever Tab2_Out_To_Num holds at this moment and does not
                // follow later changes to TO_Num. Every value label below uses the same copy step.
                Tab2_Out_To[i].Content = Tab2_Out_To_Num[i].Content;

                #endregion

                #region 室外機ファン1_1

                // The fan label is placed at (80, 27), in the top strip of the unit between the
                // unit number at x 6 and the right-aligned label.
                Tab2_Out_Fan1_1.Add(new Label
                {
                    Margin = new Thickness(80, 27, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // Name and Num labels follow the same off-screen pattern. Each gets its own
                // binding, is stored in a list at index i, and is never placed in a grid. Of the
                // pair, only the Num content is copied to the visible label.
                Tab2_Out_Fan1_1_Name.Add(new Label());
                Binding 外FAN1_1名前 = new Binding();
                外FAN1_1名前.Source = BindOutUnitCycleInfoList[i];
                外FAN1_1名前.Path = new PropertyPath("TAB2_OUT_FAN1_1_Name");
                外FAN1_1名前.Mode = BindingMode.OneWay;
                Tab2_Out_Fan1_1_Name[i].SetBinding(Label.ContentProperty, 外FAN1_1名前);

                Tab2_Out_Fan1_1_Num.Add(new Label());
                Binding 外FAN1_1番号 = new Binding();
                外FAN1_1番号.Source = BindOutUnitCycleInfoList[i];
                外FAN1_1番号.Path = new PropertyPath("TAB2_OUT_FAN1_1_Num");
                外FAN1_1番号.Mode = BindingMode.OneWay;
                Tab2_Out_Fan1_1_Num[i].SetBinding(Label.ContentProperty, 外FAN1_1番号);

                // Content is assigned before the label joins the grid. The order does not matter
                // here, because the value is a plain copy and not a binding that needs the visual
                // tree.
                Tab2_Out_Fan1_1[i].Content = Tab2_Out_Fan1_1_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_Fan1_1[i]);
                #endregion

                #region 室外機TL1

                // TL1 is placed at (8, 38), 14 px below the unit number at (6, 24). It shares the
                // y of 38 with TG1 on the right side at x 174, so the two read as one row.
                Tab2_Out_TL1.Add(new Label
                {
                    Margin = new Thickness(8, 38, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_TL1_Name.Add(new Label());
                Binding TL1_Name = new Binding();
                TL1_Name.Source = BindOutUnitCycleInfoList[i];
                TL1_Name.Path = new PropertyPath("TL1_Name");
                TL1_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TL1_Name[i].SetBinding(Label.ContentProperty, TL1_Name);

                // 値
                Tab2_Out_TL1_Num.Add(new Label());
                Binding TL1_Num = new Binding();
                TL1_Num.Source = BindOutUnitCycleInfoList[i];
                TL1_Num.Path = new PropertyPath("TL1_Num");
                TL1_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TL1_Num[i].SetBinding(Label.ContentProperty, TL1_Num);

                // As with every value label here, the visible TL1 label takes a one-time copy of
                // the hidden Num label. For the visible text to follow TL1_Num later, the binding
                // would have to be set on Tab2_Out_TL1 itself.
                Tab2_Out_TL1[i].Content = Tab2_Out_TL1_Num[i].Content;

                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TL1[i]);

                #endregion

                #region 室外機TL2

                // TL2 is placed at (26, 98). TL2_2 uses the same x of 26 and sits 18 px higher at
                // y 80, so the pair forms a short column.
                Tab2_Out_TL2.Add(new Label
                {
                    Margin = new Thickness(26, 98, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_TL2_Name.Add(new Label());
                Binding TL2_Name = new Binding();
                TL2_Name.Source = BindOutUnitCycleInfoList[i];
                TL2_Name.Path = new PropertyPath("TL2_Name");
                TL2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TL2_Name[i].SetBinding(Label.ContentProperty, TL2_Name);

                // 値
                Tab2_Out_TL2_Num.Add(new Label());
                Binding TL2_Num = new Binding();
                TL2_Num.Source = BindOutUnitCycleInfoList[i];
                TL2_Num.Path = new PropertyPath("TL2_Num");
                TL2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TL2_Num[i].SetBinding(Label.ContentProperty, TL2_Num);

                Tab2_Out_TL2[i].Content = Tab2_Out_TL2_Num[i].Content;

                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TL2[i]);

                #endregion

                #region 室外機TL2_2
                // This TL2_2 block has no name/value marker comments, but it builds the same
                // hidden Name/Num pair as the neighbouring blocks. Its display label is at (26,
                // 80).
                Tab2_Out_TL2_2.Add(new Label
                {
                    Margin = new Thickness(26, 80, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                Tab2_Out_TL2_2_Name.Add(new Label());
                Binding TL2_2_Name = new Binding();
                TL2_2_Name.Source = BindOutUnitCycleInfoList[i];
                TL2_2_Name.Path = new PropertyPath("TL2_2_Name");
                TL2_2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TL2_2_Name[i].SetBinding(Label.ContentProperty, TL2_2_Name);

                Tab2_Out_TL2_2_Num.Add(new Label());
                Binding TL2_2_Num = new Binding();
                TL2_2_Num.Source = BindOutUnitCycleInfoList[i];
                TL2_2_Num.Path = new PropertyPath("TL2_2_Num");
                TL2_2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TL2_2_Num[i].SetBinding(Label.ContentProperty, TL2_2_Num);

                Tab2_Out_TL2_2[i].Content = Tab2_Out_TL2_2_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TL2_2[i]);
                #endregion

                #region 室外機TL3

                // TL3 is placed at (20, 154), just under the PMV4 label at (20, 124) and above SV7
                // at (20, 177). All three share the same left edge.
                Tab2_Out_TL3.Add(new Label
                {
                    Margin = new Thickness(20, 154, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_TL3_Name.Add(new Label());
                Binding TL3_Name = new Binding();
                TL3_Name.Source = BindOutUnitCycleInfoList[i];
                TL3_Name.Path = new PropertyPath("TL3_Name");
                TL3_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TL3_Name[i].SetBinding(Label.ContentProperty, TL3_Name);

                // 値
                Tab2_Out_TL3_Num.Add(new Label());
                Binding TL3_Num = new Binding();
                TL3_Num.Source = BindOutUnitCycleInfoList[i];
                TL3_Num.Path = new PropertyPath("TL3_Num");
                TL3_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TL3_Num[i].SetBinding(Label.ContentProperty, TL3_Num);

                Tab2_Out_TL3[i].Content = Tab2_Out_TL3_Num[i].Content;

                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TL3[i]);

                #endregion

                #region 室外機TE1

                // The TE labels form a small column: TE1 at (60, 40), TE2 16 px lower at (60, 56),
                // and TE3 offset right to (95, 73).
                Tab2_Out_TE1.Add(new Label
                {
                    Margin = new Thickness(60, 40, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_TE1_Name.Add(new Label());
                Binding TE1_Name = new Binding();
                TE1_Name.Source = BindOutUnitCycleInfoList[i];
                TE1_Name.Path = new PropertyPath("TE1_Name");
                TE1_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TE1_Name[i].SetBinding(Label.ContentProperty, TE1_Name);

                // 値
                Tab2_Out_TE1_Num.Add(new Label());
                Binding TE1_Num = new Binding();
                TE1_Num.Source = BindOutUnitCycleInfoList[i];
                TE1_Num.Path = new PropertyPath("TE1_Num");
                TE1_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TE1_Num[i].SetBinding(Label.ContentProperty, TE1_Num);

                Tab2_Out_TE1[i].Content = Tab2_Out_TE1_Num[i].Content;

                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TE1[i]);

                #endregion

                #region 室外機TE2

                // TE2 keeps TE1's x of 60, so the two values line up. Moving one label's Margin
                // without the other breaks the column.
                Tab2_Out_TE2.Add(new Label
                {
                    Margin = new Thickness(60, 56, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_TE2_Name.Add(new Label());
                Binding TE2_Name = new Binding();
                TE2_Name.Source = BindOutUnitCycleInfoList[i];
                TE2_Name.Path = new PropertyPath("TE2_Name");
                TE2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TE2_Name[i].SetBinding(Label.ContentProperty, TE2_Name);

                // 値
                Tab2_Out_TE2_Num.Add(new Label());
                Binding TE2_Num = new Binding();
                TE2_Num.Source = BindOutUnitCycleInfoList[i];
                TE2_Num.Path = new PropertyPath("TE2_Num");
                TE2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TE2_Num[i].SetBinding(Label.ContentProperty, TE2_Num);

                Tab2_Out_TE2[i].Content = Tab2_Out_TE2_Num[i].Content;

                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TE2[i]);

                #endregion

                #region 室外機TE3

                // TE3 is placed at (95, 73), right of and below the TE1/TE2 column.
                Tab2_Out_TE3.Add(new Label
                {
                    Margin = new Thickness(95, 73, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_TE3_Name.Add(new Label());
                Binding TE3_Name = new Binding();
                TE3_Name.Source = BindOutUnitCycleInfoList[i];
                TE3_Name.Path = new PropertyPath("TE3_Name");
                TE3_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TE3_Name[i].SetBinding(Label.ContentProperty, TE3_Name);

                // 値
                Tab2_Out_TE3_Num.Add(new Label());
                Binding TE3_Num = new Binding();
                TE3_Num.Source = BindOutUnitCycleInfoList[i];
                TE3_Num.Path = new PropertyPath("TE3_Num");
                TE3_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TE3_Num[i].SetBinding(Label.ContentProperty, TE3_Num);

                Tab2_Out_TE3[i].Content = Tab2_Out_TE3_Num[i].Content;

                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TE3[i]);

                #endregion

                #region 室外機TG1

                // The TG labels stack at x 174 with tops at 38, 56 and 72, a step of 18 then 16.
                // TG1 is level with TL1 at y 38 on the left side.
                Tab2_Out_TG1.Add(new Label
                {
                    Margin = new Thickness(174, 38, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_TG1_Name.Add(new Label());
                Binding TG1_Name = new Binding();
                TG1_Name.Source = BindOutUnitCycleInfoList[i];
                TG1_Name.Path = new PropertyPath("TG1_Name");
                TG1_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TG1_Name[i].SetBinding(Label.ContentProperty, TG1_Name);

                // 値
                Tab2_Out_TG1_Num.Add(new Label());
                Binding TG1_Num = new Binding();
                TG1_Num.Source = BindOutUnitCycleInfoList[i];
                TG1_Num.Path = new PropertyPath("TG1_Num");
                TG1_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TG1_Num[i].SetBinding(Label.ContentProperty, TG1_Num);

                Tab2_Out_TG1[i].Content = Tab2_Out_TG1_Num[i].Content;

                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TG1[i]);

                #endregion

                #region 室外機TG2

                // TG2 is placed at (174, 56), the same y as TE2's top at 56, so the two form a row
                // across the unit.
                Tab2_Out_TG2.Add(new Label
                {
                    Margin = new Thickness(174, 56, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_TG2_Name.Add(new Label());
                Binding TG2_Name = new Binding();
                TG2_Name.Source = BindOutUnitCycleInfoList[i];
                TG2_Name.Path = new PropertyPath("TG2_Name");
                TG2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TG2_Name[i].SetBinding(Label.ContentProperty, TG2_Name);

                // 値
                Tab2_Out_TG2_Num.Add(new Label());
                Binding TG2_Num = new Binding();
                TG2_Num.Source = BindOutUnitCycleInfoList[i];
                TG2_Num.Path = new PropertyPath("TG2_Num");
                TG2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TG2_Num[i].SetBinding(Label.ContentProperty, TG2_Num);

                Tab2_Out_TG2[i].Content = Tab2_Out_TG2_Num[i].Content;

                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TG2[i]);

                #endregion

                #region 室外機TG3

                // TG3 is placed at (174, 72), one pixel above TE3's row at 73.
                Tab2_Out_TG3.Add(new Label
                {
                    Margin = new Thickness(174, 72, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_TG3_Name.Add(new Label());
                Binding TG3_Name = new Binding();
                TG3_Name.Source = BindOutUnitCycleInfoList[i];
                TG3_Name.Path = new PropertyPath("TG3_Name");
                TG3_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TG3_Name[i].SetBinding(Label.ContentProperty, TG3_Name);

                // 値
                Tab2_Out_TG3_Num.Add(new Label());
                Binding TG3_Num = new Binding();
                TG3_Num.Source = BindOutUnitCycleInfoList[i];
                TG3_Num.Path = new PropertyPath("TG3_Num");
                TG3_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TG3_Num[i].SetBinding(Label.ContentProperty, TG3_Num);

                Tab2_Out_TG3[i].Content = Tab2_Out_TG3_Num[i].Content;

                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TG3[i]);

                #endregion

                #region 室外機HP

                // The HP label is centred with a fixed width of 40 and a right Margin of 24. The
                // margin shrinks the slot it is centred in, so the label's centre moves 12 px left
                // of the grid's centre. For a grid W px wide, the slot is W-24 wide and the
                // label's left edge is at (W-24)/2-20. HorizontalContentAlignment Center keeps
                // short values centred inside the 40 px.
                Tab2_Out_HP.Add(new Label
                {
                    Margin = new Thickness(0, 46, 24, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    HorizontalContentAlignment = HorizontalAlignment.Center,
                    Width = 40,
                });

                // 名称
                Tab2_Out_HP_Name.Add(new Label());
                Binding HP_Name = new Binding();
                HP_Name.Source = BindOutUnitCycleInfoList[i];
                HP_Name.Path = new PropertyPath("HP_Name");
                HP_Name.Mode = BindingMode.OneWay;
                Tab2_Out_HP_Name[i].SetBinding(Label.ContentProperty, HP_Name);

                // 値
                Tab2_Out_HP_Num.Add(new Label());
                Binding HP_Num = new Binding();
                HP_Num.Source = BindOutUnitCycleInfoList[i];
                HP_Num.Path = new PropertyPath("HP_Num");
                HP_Num.Mode = BindingMode.OneWay;
                Tab2_Out_HP_Num[i].SetBinding(Label.ContentProperty, HP_Num);

                // The HP value is shown through the same one-time copy as the other labels. The
                // fixed width of 40 px clips longer text rather than widening the label.
                Tab2_Out_HP[i].Content = Tab2_Out_HP_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_HP[i]);

                #endregion

                #region 室外機PMV

                // PMV1 is right-aligned, so its right Margin of 217 positions its right edge 217
                // px from the grid's right edge. The text therefore grows leftward as it gets
                // longer.
                Tab2_Out_PMV1.Add(new Label
                {
                    Margin = new Thickness(0, 53, 217, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                    HorizontalAlignment = HorizontalAlignment.Right
                });

                // 名称
                Tab2_Out_PMV1_Name.Add(new Label());
                Binding PMV1_Name = new Binding();
                PMV1_Name.Source = BindOutUnitCycleInfoList[i];
                PMV1_Name.Path = new PropertyPath("TAB2_PMV1_Name");
                PMV1_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PMV1_Name[i].SetBinding(Label.ContentProperty, PMV1_Name);

                // 値
                Tab2_Out_PMV1_Num.Add(new Label());
                Binding PMV1_Num = new Binding();
                PMV1_Num.Source = BindOutUnitCycleInfoList[i];
                PMV1_Num.Path = new PropertyPath("TAB2_PMV1_Num");
                PMV1_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PMV1_Num[i].SetBinding(Label.ContentProperty, PMV1_Num);

                Tab2_Out_PMV1[i].Content = Tab2_Out_PMV1_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_PMV1[i]);
                #endregion

                #region 室外機PMV2

                // PMV2 is also right-aligned, with its right edge 193 px from the grid's right
                // edge and its top at 75. It ends 24 px further right than PMV1 and PMV2_2.
                Tab2_Out_PMV2.Add(new Label
                {
                    Margin = new Thickness(0, 75, 193, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                    HorizontalAlignment = HorizontalAlignment.Right
                });

                // 名称
                Tab2_Out_PMV2_Name.Add(new Label());
                Binding PMV2_Name = new Binding();
                PMV2_Name.Source = BindOutUnitCycleInfoList[i];
                PMV2_Name.Path = new PropertyPath("TAB2_PMV2_Name");
                PMV2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PMV2_Name[i].SetBinding(Label.ContentProperty, PMV2_Name);

                // 値
                Tab2_Out_PMV2_Num.Add(new Label());
                Binding PMV2_Num = new Binding();
                PMV2_Num.Source = BindOutUnitCycleInfoList[i];
                PMV2_Num.Path = new PropertyPath("TAB2_PMV2_Num");
                PMV2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PMV2_Num[i].SetBinding(Label.ContentProperty, PMV2_Num);

                Tab2_Out_PMV2[i].Content = Tab2_Out_PMV2_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_PMV2[i]);
                #endregion

                #region 室外機PMV2_2

                // PMV2_2 shares PMV1's right margin of 217, so their right edges line up. It sits
                // 17 px lower, at top 70.
                Tab2_Out_PMV2_2.Add(new Label
                {
                    Margin = new Thickness(0, 70, 217, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                    HorizontalAlignment = HorizontalAlignment.Right
                });

                Tab2_Out_PMV2_2_Name.Add(new Label());
                Binding PMV2_2_Name = new Binding();
                PMV2_2_Name.Source = BindOutUnitCycleInfoList[i];
                PMV2_2_Name.Path = new PropertyPath("TAB2_PMV2_2_Name");
                PMV2_2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PMV2_2_Name[i].SetBinding(Label.ContentProperty, PMV2_2_Name);

                Tab2_Out_PMV2_2_Num.Add(new Label());
                Binding PMV2_2_Num = new Binding();
                PMV2_2_Num.Source = BindOutUnitCycleInfoList[i];
                PMV2_2_Num.Path = new PropertyPath("TAB2_PMV2_2_Num");
                PMV2_2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PMV2_2_Num[i].SetBinding(Label.ContentProperty, PMV2_2_Num);

                Tab2_Out_PMV2_2[i].Content = Tab2_Out_PMV2_2_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_PMV2_2[i]);
                #endregion

                #region 室外機PMV3

                // PMV3 is left-aligned at (42, 90), just above and to the right of the PmvDS image
                // at (21, 106).
                Tab2_Out_PMV3.Add(new Label
                {
                    Margin = new Thickness(42, 90, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_PMV3_Name.Add(new Label());
                Binding PMV3_Name = new Binding();
                PMV3_Name.Source = BindOutUnitCycleInfoList[i];
                PMV3_Name.Path = new PropertyPath("TAB2_PMV3_Name");
                PMV3_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PMV3_Name[i].SetBinding(Label.ContentProperty, PMV3_Name);

                // 値
                Tab2_Out_PMV3_Num.Add(new Label());
                Binding PMV3_Num = new Binding();
                PMV3_Num.Source = BindOutUnitCycleInfoList[i];
                PMV3_Num.Path = new PropertyPath("TAB2_PMV3_Num");
                PMV3_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PMV3_Num[i].SetBinding(Label.ContentProperty, PMV3_Num);

                Tab2_Out_PMV3[i].Content = Tab2_Out_PMV3_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_PMV3[i]);

                #endregion

                #region 室外機PMV4

                // PMV4 is placed at (20, 124), below the PmvDS image. It shares the left edge of
                // 20 with TL3 and SV7.
                Tab2_Out_PMV4.Add(new Label
                {
                    Margin = new Thickness(20, 124, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_PMV4_Name.Add(new Label());
                Binding PMV4_Name = new Binding();
                PMV4_Name.Source = BindOutUnitCycleInfoList[i];
                PMV4_Name.Path = new PropertyPath("TAB2_PMV4_Name");
                PMV4_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PMV4_Name[i].SetBinding(Label.ContentProperty, PMV4_Name);

                // 値
                Tab2_Out_PMV4_Num.Add(new Label());
                Binding PMV4_Num = new Binding();
                PMV4_Num.Source = BindOutUnitCycleInfoList[i];
                PMV4_Num.Path = new PropertyPath("TAB2_PMV4_Num");
                PMV4_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PMV4_Num[i].SetBinding(Label.ContentProperty, PMV4_Num);

                Tab2_Out_PMV4[i].Content = Tab2_Out_PMV4_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_PMV4[i]);

                #endregion

                #region 室外機PMV5

                // PMV5 is placed at (68, 152). PMV5_2 at (84, 171) and PMV6 at (84, 156) share an
                // x of 84, 15 px apart, so keep them moving together.
                Tab2_Out_PMV5.Add(new Label
                {
                    Margin = new Thickness(68, 152, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_PMV5_Name.Add(new Label());
                Binding PMV5_Name = new Binding();
                PMV5_Name.Source = BindOutUnitCycleInfoList[i];
                PMV5_Name.Path = new PropertyPath("TAB2_PMV5_Name");
                PMV5_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PMV5_Name[i].SetBinding(Label.ContentProperty, PMV5_Name);

                // 値
                Tab2_Out_PMV5_Num.Add(new Label());
                Binding PMV5_Num = new Binding();
                PMV5_Num.Source = BindOutUnitCycleInfoList[i];
                PMV5_Num.Path = new PropertyPath("TAB2_PMV5_Num");
                PMV5_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PMV5_Num[i].SetBinding(Label.ContentProperty, PMV5_Num);

                Tab2_Out_PMV5[i].Content = Tab2_Out_PMV5_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_PMV5[i]);

                #endregion

                #region 室外機PMV5_2

                // PMV5_2 is placed at (84, 171), 15 px under PMV6. Its source properties carry the
                // TAB2_ prefix, like all the PMV bindings.
                Tab2_Out_PMV5_2.Add(new Label
                {
                    Margin = new Thickness(84, 171, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_PMV5_2_Name.Add(new Label());
                Binding PMV5_2_Name = new Binding();
                PMV5_2_Name.Source = BindOutUnitCycleInfoList[i];
                PMV5_2_Name.Path = new PropertyPath("TAB2_PMV5_2_Name");
                PMV5_2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PMV5_2_Name[i].SetBinding(Label.ContentProperty, PMV5_2_Name);

                // 値
                Tab2_Out_PMV5_2_Num.Add(new Label());
                Binding PMV5_2_Num = new Binding();
                PMV5_2_Num.Source = BindOutUnitCycleInfoList[i];
                PMV5_2_Num.Path = new PropertyPath("TAB2_PMV5_2_Num");
                PMV5_2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PMV5_2_Num[i].SetBinding(Label.ContentProperty, PMV5_2_Num);

                Tab2_Out_PMV5_2[i].Content = Tab2_Out_PMV5_2_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_PMV5_2[i]);

                #endregion

                #region 室外機PMV6

                // PMV6 is placed at (84, 156), the upper label of the pair that shares x 84.
                Tab2_Out_PMV6.Add(new Label
                {
                    Margin = new Thickness(84, 156, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_PMV6_Name.Add(new Label());
                Binding PMV6_Name = new Binding();
                PMV6_Name.Source = BindOutUnitCycleInfoList[i];
                PMV6_Name.Path = new PropertyPath("TAB2_PMV6_Name");
                PMV6_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PMV6_Name[i].SetBinding(Label.ContentProperty, PMV6_Name);

                // 値
                Tab2_Out_PMV6_Num.Add(new Label());
                Binding PMV6_Num = new Binding();
                PMV6_Num.Source = BindOutUnitCycleInfoList[i];
                PMV6_Num.Path = new PropertyPath("TAB2_PMV6_Num");
                PMV6_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PMV6_Num[i].SetBinding(Label.ContentProperty, PMV6_Num);

                Tab2_Out_PMV6[i].Content = Tab2_Out_PMV6_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_PMV6[i]);
                #endregion

                #region 室外機PD
                // PD is placed at (123, 147). TS3 at (127, 110) and SV3D at (125, 160) are nearby,
                // forming a loose column between x 123 and 127.
                Tab2_Out_PD.Add(new Label
                {
                    Margin = new Thickness(123, 147, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_PD_Name.Add(new Label());
                Binding PD_Name = new Binding();
                PD_Name.Source = BindOutUnitCycleInfoList[i];
                PD_Name.Path = new PropertyPath("PD_Name");
                PD_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PD_Name[i].SetBinding(Label.ContentProperty, PD_Name);

                // 値
                Tab2_Out_PD_Num.Add(new Label());
                Binding PD_Num = new Binding();
                PD_Num.Source = BindOutUnitCycleInfoList[i];
                PD_Num.Path = new PropertyPath("PD_Num");
                PD_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PD_Num[i].SetBinding(Label.ContentProperty, PD_Num);

                Tab2_Out_PD[i].Content = Tab2_Out_PD_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_PD[i]);

                #endregion

                #region 室外機4WV

                // The four-way value label is placed at (158, 130), 12 px below the first four-way
                // image's top at 118. It is drawn over that image because labels are added after
                // all images.
                Tab2_Out_4WV.Add(new Label
                {
                    Margin = new Thickness(158, 130, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_4WV_Name.Add(new Label());
                Binding FOURWAY_Name = new Binding();
                FOURWAY_Name.Source = BindOutUnitCycleInfoList[i];
                FOURWAY_Name.Path = new PropertyPath("FOURWAY_Name");
                FOURWAY_Name.Mode = BindingMode.OneWay;
                Tab2_Out_4WV_Name[i].SetBinding(Label.ContentProperty, FOURWAY_Name);

                // 値
                Tab2_Out_4WV_Num.Add(new Label());
                Binding FOURWAY_Num = new Binding();
                FOURWAY_Num.Source = BindOutUnitCycleInfoList[i];
                FOURWAY_Num.Path = new PropertyPath("FOURWAY_Num");
                FOURWAY_Num.Mode = BindingMode.OneWay;
                Tab2_Out_4WV_Num[i].SetBinding(Label.ContentProperty, FOURWAY_Num);

                Tab2_Out_4WV[i].Content = Tab2_Out_4WV_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_4WV[i]);

                #endregion

                #region 室外機4WV2

                // FOURWAY2's label is placed at (142, 94), just left of and above the second
                // four-way image at (162, 98).
                Tab2_Out_4WV2.Add(new Label
                {
                    Margin = new Thickness(142, 94, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_4WV2_Name.Add(new Label());
                Binding FOURWAY2_Name = new Binding();
                FOURWAY2_Name.Source = BindOutUnitCycleInfoList[i];
                FOURWAY2_Name.Path = new PropertyPath("FOURWAY2_Name");
                FOURWAY2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_4WV2_Name[i].SetBinding(Label.ContentProperty, FOURWAY2_Name);

                // 値
                Tab2_Out_4WV2_Num.Add(new Label());
                Binding FOURWAY2_Num = new Binding();
                FOURWAY2_Num.Source = BindOutUnitCycleInfoList[i];
                FOURWAY2_Num.Path = new PropertyPath("FOURWAY2_Num");
                FOURWAY2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_4WV2_Num[i].SetBinding(Label.ContentProperty, FOURWAY2_Num);

                Tab2_Out_4WV2[i].Content = Tab2_Out_4WV2_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_4WV2[i]);
                #endregion

                #region 室外機4WV3

                // FOURWAY3's label is placed at (83, 94), to the right of the third four-way image
                // at (49, 97).
                Tab2_Out_4WV3.Add(new Label
                {
                    Margin = new Thickness(83, 94, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_4WV3_Name.Add(new Label());
                Binding FOURWAY3_Name = new Binding();
                FOURWAY3_Name.Source = BindOutUnitCycleInfoList[i];
                FOURWAY3_Name.Path = new PropertyPath("FOURWAY3_Name");
                FOURWAY3_Name.Mode = BindingMode.OneWay;
                Tab2_Out_4WV3_Name[i].SetBinding(Label.ContentProperty, FOURWAY3_Name);

                // 値
                Tab2_Out_4WV3_Num.Add(new Label());
                Binding FOURWAY3_Num = new Binding();
                FOURWAY3_Num.Source = BindOutUnitCycleInfoList[i];
                FOURWAY3_Num.Path = new PropertyPath("FOURWAY3_Num");
                FOURWAY3_Num.Mode = BindingMode.OneWay;
                Tab2_Out_4WV3_Num[i].SetBinding(Label.ContentProperty, FOURWAY3_Num);

                Tab2_Out_4WV3[i].Content = Tab2_Out_4WV3_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_4WV3[i]);

                #endregion

                #region 室外機TS1

                // TS1 is placed at (192, 147). PS sits 14 px below at (188, 161), 4 px further
                // left.
                Tab2_Out_TS1.Add(new Label
                {
                    Margin = new Thickness(192, 147, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_TS1_Name.Add(new Label());
                Binding TS1_Name = new Binding();
                TS1_Name.Source = BindOutUnitCycleInfoList[i];
                TS1_Name.Path = new PropertyPath("TS1_Name");
                TS1_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TS1_Name[i].SetBinding(Label.ContentProperty, TS1_Name);

                // 値
                Tab2_Out_TS1_Num.Add(new Label());
                Binding TS1_Num = new Binding();
                TS1_Num.Source = BindOutUnitCycleInfoList[i];
                TS1_Num.Path = new PropertyPath("TS1_Num");
                TS1_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TS1_Num[i].SetBinding(Label.ContentProperty, TS1_Num);

                Tab2_Out_TS1[i].Content = Tab2_Out_TS1_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TS1[i]);
                #endregion

                #region 室外機TS2

                // TS2 is placed at (175, 316). It shares the lowest label row, y 316, with SV3F at
                // x 203, far below the compressor numbers at y 239.
                Tab2_Out_TS2.Add(new Label
                {
                    Margin = new Thickness(175, 316, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_TS2_Name.Add(new Label());
                Binding TS2_Name = new Binding();
                TS2_Name.Source = BindOutUnitCycleInfoList[i];
                TS2_Name.Path = new PropertyPath("TS2_Name");
                TS2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TS2_Name[i].SetBinding(Label.ContentProperty, TS2_Name);

                // 値
                Tab2_Out_TS2_Num.Add(new Label());
                Binding TS2_Num = new Binding();
                TS2_Num.Source = BindOutUnitCycleInfoList[i];
                TS2_Num.Path = new PropertyPath("TS2_Num");
                TS2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TS2_Num[i].SetBinding(Label.ContentProperty, TS2_Num);

                Tab2_Out_TS2[i].Content = Tab2_Out_TS2_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TS2[i]);
                #endregion

                #region 室外機TS3

                // TS3 is placed at (127, 110), between the second four-way image at (162, 98) and
                // the PD label at (123, 147).
                Tab2_Out_TS3.Add(new Label
                {
                    Margin = new Thickness(127, 110, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_TS3_Name.Add(new Label());
                Binding TS3_Name = new Binding();
                TS3_Name.Source = BindOutUnitCycleInfoList[i];
                TS3_Name.Path = new PropertyPath("TS3_Name");
                TS3_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TS3_Name[i].SetBinding(Label.ContentProperty, TS3_Name);

                // 値
                Tab2_Out_TS3_Num.Add(new Label());
                Binding TS3_Num = new Binding();
                TS3_Num.Source = BindOutUnitCycleInfoList[i];
                TS3_Num.Path = new PropertyPath("TS3_Num");
                TS3_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TS3_Num[i].SetBinding(Label.ContentProperty, TS3_Num);

                Tab2_Out_TS3[i].Content = Tab2_Out_TS3_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TS3[i]);

                #endregion

                #region 室外機PS

                // PS is placed at (188, 161), directly under TS1. Both bind names without the
                // TAB2_ prefix.
                Tab2_Out_PS.Add(new Label
                {
                    Margin = new Thickness(188, 161, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_PS_Name.Add(new Label());
                Binding PS_Name = new Binding();
                PS_Name.Source = BindOutUnitCycleInfoList[i];
                PS_Name.Path = new PropertyPath("PS_Name");
                PS_Name.Mode = BindingMode.OneWay;
                Tab2_Out_PS_Name[i].SetBinding(Label.ContentProperty, PS_Name);

                // 値
                Tab2_Out_PS_Num.Add(new Label());
                Binding PS_Num = new Binding();
                PS_Num.Source = BindOutUnitCycleInfoList[i];
                PS_Num.Path = new PropertyPath("PS_Num");
                PS_Num.Mode = BindingMode.OneWay;
                Tab2_Out_PS_Num[i].SetBinding(Label.ContentProperty, PS_Num);

                Tab2_Out_PS[i].Content = Tab2_Out_PS_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_PS[i]);

                #endregion

                #region 室外機SV3D

                // SV3D is placed at (125, 160), 13 px below PD at (123, 147).
                Tab2_Out_SV3D.Add(new Label
                {
                    Margin = new Thickness(125, 160, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_SV3D_Name.Add(new Label());
                Binding SV3D_Name = new Binding();
                SV3D_Name.Source = BindOutUnitCycleInfoList[i];
                SV3D_Name.Path = new PropertyPath("SV3D_Name");
                SV3D_Name.Mode = BindingMode.OneWay;
                Tab2_Out_SV3D_Name[i].SetBinding(Label.ContentProperty, SV3D_Name);

                // 値
                Tab2_Out_SV3D_Num.Add(new Label());
                Binding SV3D_Num = new Binding();
                SV3D_Num.Source = BindOutUnitCycleInfoList[i];
                SV3D_Num.Path = new PropertyPath("SV3D_Num");
                SV3D_Num.Mode = BindingMode.OneWay;
                Tab2_Out_SV3D_Num[i].SetBinding(Label.ContentProperty, SV3D_Num);

                Tab2_Out_SV3D[i].Content = Tab2_Out_SV3D_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_SV3D[i]);

                #endregion

                #region 室外機SV2

                // SV2 is placed at (77, 136), to the left of the four-way label at (158, 130).
                Tab2_Out_SV2.Add(new Label
                {
                    Margin = new Thickness(77, 136, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_SV2_Name.Add(new Label());
                Binding SV2_Name = new Binding();
                SV2_Name.Source = BindOutUnitCycleInfoList[i];
                SV2_Name.Path = new PropertyPath("SV2_Name");
                SV2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_SV2_Name[i].SetBinding(Label.ContentProperty, SV2_Name);

                // 値
                Tab2_Out_SV2_Num.Add(new Label());
                Binding SV2_Num = new Binding();
                SV2_Num.Source = BindOutUnitCycleInfoList[i];
                SV2_Num.Path = new PropertyPath("SV2_Num");
                SV2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_SV2_Num[i].SetBinding(Label.ContentProperty, SV2_Num);

                Tab2_Out_SV2[i].Content = Tab2_Out_SV2_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_SV2[i]);

                #endregion

                #region 室外機SV7

                // SV7 is placed at (20, 177), the lowest of the labels sharing the left edge of
                // 20.
                Tab2_Out_SV7.Add(new Label
                {
                    Margin = new Thickness(20, 177, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_SV7_Name.Add(new Label());
                Binding SV7_Name = new Binding();
                SV7_Name.Source = BindOutUnitCycleInfoList[i];
                SV7_Name.Path = new PropertyPath("SV7_Name");
                SV7_Name.Mode = BindingMode.OneWay;
                Tab2_Out_SV7_Name[i].SetBinding(Label.ContentProperty, SV7_Name);

                // 値
                Tab2_Out_SV7_Num.Add(new Label());
                Binding SV7_Num = new Binding();
                SV7_Num.Source = BindOutUnitCycleInfoList[i];
                SV7_Num.Path = new PropertyPath("SV7_Num");
                SV7_Num.Mode = BindingMode.OneWay;
                Tab2_Out_SV7_Num[i].SetBinding(Label.ContentProperty, SV7_Num);

                Tab2_Out_SV7[i].Content = Tab2_Out_SV7_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_SV7[i]);

                #endregion

                #region 室外機TD1_1

                // The TD labels sit on one row at y 192, 12 px above the compressor images at 204:
                // TD1_1 at x 128, TD1_2 at x 65 and TD2 at x 155. The TD1 paths carry a TAB2_OUT_
                // prefix but TD2's do not, so each path string must match its own source property
                // exactly.
                Tab2_Out_TD1_1.Add(new Label
                {
                    Margin = new Thickness(128, 192, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                Tab2_Out_TD1_1_Name.Add(new Label());
                Binding TD1_1_Name = new Binding();
                TD1_1_Name.Source = BindOutUnitCycleInfoList[i];
                TD1_1_Name.Path = new PropertyPath("TAB2_OUT_TD1_1_Name");
                TD1_1_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TD1_1_Name[i].SetBinding(Label.ContentProperty, TD1_1_Name);

                Tab2_Out_TD1_1_Num.Add(new Label());
                Binding TD1_1_Num = new Binding();
                TD1_1_Num.Source = BindOutUnitCycleInfoList[i];
                TD1_1_Num.Path = new PropertyPath("TAB2_OUT_TD1_1_Num");
                TD1_1_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TD1_1_Num[i].SetBinding(Label.ContentProperty, TD1_1_Num);

                Tab2_Out_TD1_1[i].Content = Tab2_Out_TD1_1_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TD1_1[i]);
                #endregion

                #region 室外機TD1_2

                // TD1_2 is placed at (65, 192), on the left of the TD row, near the mirrored
                // compressor image at x 83.
                Tab2_Out_TD1_2.Add(new Label
                {
                    Margin = new Thickness(65, 192, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                Tab2_Out_TD1_2_Name.Add(new Label());
                Binding TD1_2_Name = new Binding();
                TD1_2_Name.Source = BindOutUnitCycleInfoList[i];
                TD1_2_Name.Path = new PropertyPath("TAB2_OUT_TD1_2_Name");
                TD1_2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TD1_2_Name[i].SetBinding(Label.ContentProperty, TD1_2_Name);

                Tab2_Out_TD1_2_Num.Add(new Label());
                Binding TD1_2_Num = new Binding();
                TD1_2_Num.Source = BindOutUnitCycleInfoList[i];
                TD1_2_Num.Path = new PropertyPath("TAB2_OUT_TD1_2_Num");
                TD1_2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TD1_2_Num[i].SetBinding(Label.ContentProperty, TD1_2_Num);

                Tab2_Out_TD1_2[i].Content = Tab2_Out_TD1_2_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TD1_2[i]);
                #endregion

                #region 室外機TD2

                // TD2 is placed at (155, 192), the rightmost label of the TD row.
                Tab2_Out_TD2.Add(new Label
                {
                    Margin = new Thickness(155, 192, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_TD2_Name.Add(new Label());
                Binding TD2_Name = new Binding();
                TD2_Name.Source = BindOutUnitCycleInfoList[i];
                TD2_Name.Path = new PropertyPath("TD2_Name");
                TD2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TD2_Name[i].SetBinding(Label.ContentProperty, TD2_Name);

                // 値
                Tab2_Out_TD2_Num.Add(new Label());
                Binding TD2_Num = new Binding();
                TD2_Num.Source = BindOutUnitCycleInfoList[i];
                TD2_Num.Path = new PropertyPath("TD2_Num");
                TD2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TD2_Num[i].SetBinding(Label.ContentProperty, TD2_Num);

                Tab2_Out_TD2[i].Content = Tab2_Out_TD2_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TD2[i]);

                #endregion

                #region 室外機SV41_1

                // The SV41/SV42 labels share y 204 with the compressor images: SV41_1 at x 134,
                // SV41_2 at x 61 and SV42_2 at x 155. They are added after the images, so their
                // text is drawn over the pictures wherever they overlap.
                Tab2_Out_SV41_1.Add(new Label
                {
                    Margin = new Thickness(134, 204, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_SV41_1_Name.Add(new Label());
                Binding SV41_1_Name = new Binding();
                SV41_1_Name.Source = BindOutUnitCycleInfoList[i];
                SV41_1_Name.Path = new PropertyPath("SV41_1_Name");
                SV41_1_Name.Mode = BindingMode.OneWay;
                Tab2_Out_SV41_1_Name[i].SetBinding(Label.ContentProperty, SV41_1_Name);

                // 値
                Tab2_Out_SV41_1_Num.Add(new Label());
                Binding SV41_1_Num = new Binding();
                SV41_1_Num.Source = BindOutUnitCycleInfoList[i];
                SV41_1_Num.Path = new PropertyPath("SV41_1_Num");
                SV41_1_Num.Mode = BindingMode.OneWay;
                Tab2_Out_SV41_1_Num[i].SetBinding(Label.ContentProperty, SV41_1_Num);

                Tab2_Out_SV41_1[i].Content = Tab2_Out_SV41_1_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_SV41_1[i]);
                #endregion

                #region 室外機SV41_2

                // SV41_2 is placed at (61, 204), left of the mirrored compressor image at x 83.
                Tab2_Out_SV41_2.Add(new Label
                {
                    Margin = new Thickness(61, 204, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_SV41_2_Name.Add(new Label());
                Binding SV41_2_Name = new Binding();
                SV41_2_Name.Source = BindOutUnitCycleInfoList[i];
                SV41_2_Name.Path = new PropertyPath("SV41_2_Name");
                SV41_2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_SV41_2_Name[i].SetBinding(Label.ContentProperty, SV41_2_Name);

                // 値
                Tab2_Out_SV41_2_Num.Add(new Label());
                Binding SV41_2_Num = new Binding();
                SV41_2_Num.Source = BindOutUnitCycleInfoList[i];
                SV41_2_Num.Path = new PropertyPath("SV41_2_Num");
                SV41_2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_SV41_2_Num[i].SetBinding(Label.ContentProperty, SV41_2_Num);

                Tab2_Out_SV41_2[i].Content = Tab2_Out_SV41_2_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_SV41_2[i]);

                #endregion

                #region 室外機SV42_2

                // SV42_2 is placed at (155, 204), right of the 2_2 compressor image at x 136.
                Tab2_Out_SV42_2.Add(new Label
                {
                    Margin = new Thickness(155, 204, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_SV42_2_Name.Add(new Label());
                Binding SV42_2_Name = new Binding();
                SV42_2_Name.Source = BindOutUnitCycleInfoList[i];
                SV42_2_Name.Path = new PropertyPath("SV42_2_Name");
                SV42_2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_SV42_2_Name[i].SetBinding(Label.ContentProperty, SV42_2_Name);

                // 値
                Tab2_Out_SV42_2_Num.Add(new Label());
                Binding SV42_2_Num = new Binding();
                SV42_2_Num.Source = BindOutUnitCycleInfoList[i];
                SV42_2_Num.Path = new PropertyPath("SV42_2_Num");
                SV42_2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_SV42_2_Num[i].SetBinding(Label.ContentProperty, SV42_2_Num);

                Tab2_Out_SV42_2[i].Content = Tab2_Out_SV42_2_Num[i].Content;
                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_SV42_2[i]);

                #endregion

                #region 室外機TK1_1

                // The TK labels sit on y 266, 27 px below the compressor numbers at 239. TK1_1 is
                // at x 111, TK1_2 at x 84 and TK2_2 at x 137. Each is 1 to 2 px right of its
                // compressor image (109, 83, 136), so they line up under them.
                Tab2_Out_TK1_1.Add(new Label
                {
                    Margin = new Thickness(111, 266, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_TK1_1_Name.Add(new Label());
                Binding TK1_1_Name = new Binding();
                TK1_1_Name.Source = BindOutUnitCycleInfoList[i];
                TK1_1_Name.Path = new PropertyPath("TK1_1_Name");
                TK1_1_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TK1_1_Name[i].SetBinding(Label.ContentProperty, TK1_1_Name);
                // 値
                Tab2_Out_TK1_1_Num.Add(new Label());
                Binding TK1_1_Num = new Binding();
                TK1_1_Num.Source = BindOutUnitCycleInfoList[i];
                TK1_1_Num.Path = new PropertyPath("TK1_1_Num");
                TK1_1_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TK1_1_Num[i].SetBinding(Label.ContentProperty, TK1_1_Num);

                Tab2_Out_TK1_1[i].Content = Tab2_Out_TK1_1_Num[i].Content;

                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TK1_1[i]);
                #endregion

                #region 室外機TK1_2

                // TK1_2 is placed at (84, 266), under the mirrored compressor 1_2 image at x 83.
                Tab2_Out_TK1_2.Add(new Label
                {
                    Margin = new Thickness(84, 266, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_TK1_2_Name.Add(new Label());
                Binding TK1_2_Name = new Binding();
                TK1_2_Name.Source = BindOutUnitCycleInfoList[i];
                TK1_2_Name.Path = new PropertyPath("TK1_2_Name");
                TK1_2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TK1_2_Name[i].SetBinding(Label.ContentProperty, TK1_2_Name);

                // 値
                Tab2_Out_TK1_2_Num.Add(new Label());
                Binding TK1_2_Num = new Binding();
                TK1_2_Num.Source = BindOutUnitCycleInfoList[i];
                TK1_2_Num.Path = new PropertyPath("TK1_2_Num");
                TK1_2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TK1_2_Num[i].SetBinding(Label.ContentProperty, TK1_2_Num);

                Tab2_Out_TK1_2[i].Content = Tab2_Out_TK1_2_Num[i].Content;

                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TK1_2[i]);
                #endregion

                #region 室外機TK2_2

                // TK2_2 is placed at (137, 266), under the compressor 2_2 image at x 136.
                Tab2_Out_TK2_2.Add(new Label
                {
                    Margin = new Thickness(137, 266, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });


                // 名称
                Tab2_Out_TK2_2_Name.Add(new Label());
                Binding TK2_2_Name = new Binding();
                TK2_2_Name.Source = BindOutUnitCycleInfoList[i];
                TK2_2_Name.Path = new PropertyPath("TK2_2_Name");
                TK2_2_Name.Mode = BindingMode.OneWay;
                Tab2_Out_TK2_2_Name[i].SetBinding(Label.ContentProperty, TK2_2_Name);

                // 値
                Tab2_Out_TK2_2_Num.Add(new Label());
                Binding TK2_2_Num = new Binding();
                TK2_2_Num.Source = BindOutUnitCycleInfoList[i];
                TK2_2_Num.Path = new PropertyPath("TK2_2_Num");
                TK2_2_Num.Mode = BindingMode.OneWay;
                Tab2_Out_TK2_2_Num[i].SetBinding(Label.ContentProperty, TK2_2_Num);

                Tab2_Out_TK2_2[i].Content = Tab2_Out_TK2_2_Num[i].Content;

                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_TK2_2[i]);
                #endregion

                #region 室外機SV3F

                // SV3F is placed at (203, 316), 28 px right of TS2 on the bottom label row.
                Tab2_Out_SV3F.Add(new Label
                {
                    Margin = new Thickness(203, 316, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });



                // 名称
                Tab2_Out_SV3F_Name.Add(new Label());
                Binding SV3F_Name = new Binding();
                SV3F_Name.Source = BindOutUnitCycleInfoList[i];
                SV3F_Name.Path = new PropertyPath("SV3F_Name");
                SV3F_Name.Mode = BindingMode.OneWay;
                Tab2_Out_SV3F_Name[i].SetBinding(Label.ContentProperty, SV3F_Name);

                // 値
                Tab2_Out_SV3F_Num.Add(new Label());
                Binding SV3F_Num = new Binding();
                SV3F_Num.Source = BindOutUnitCycleInfoList[i];
                SV3F_Num.Path = new PropertyPath("SV3F_Num");
                SV3F_Num.Mode = BindingMode.OneWay;
                Tab2_Out_SV3F_Num[i].SetBinding(Label.ContentProperty, SV3F_Num);

                Tab2_Out_SV3F[i].Content = Tab2_Out_SV3F_Num[i].Content;

                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_SV3F[i]);
                #endregion

                #region 室外機SV5B

                // SV5B is placed at (201, 55), near the top right, just right of the TG2 label at
                // (174, 56).
                Tab2_Out_SV5B.Add(new Label
                {
                    Margin = new Thickness(201, 55, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                });

                // 名称
                Tab2_Out_SV5B_Name.Add(new Label());
                Binding SV5B_Name = new Binding();
                SV5B_Name.Source = BindOutUnitCycleInfoList[i];
                SV5B_Name.Path = new PropertyPath("SV5B_Name");
                SV5B_Name.Mode = BindingMode.OneWay;
                Tab2_Out_SV5B_Name[i].SetBinding(Label.ContentProperty, SV5B_Name);

                // 値
                Tab2_Out_SV5B_Num.Add(new Label());
                Binding SV5B_Num = new Binding();
                SV5B_Num.Source = BindOutUnitCycleInfoList[i];
                SV5B_Num.Path = new PropertyPath("SV5B_Num");
                SV5B_Num.Mode = BindingMode.OneWay;
                Tab2_Out_SV5B_Num[i].SetBinding(Label.ContentProperty, SV5B_Num);

                Tab2_Out_SV5B[i].Content = Tab2_Out_SV5B_Num[i].Content;

                Tab2_Out_TmpGrid.Children.Add(Tab2_Out_SV5B[i]);
                #endregion

                #region Tab2_Out_Grid

                // The outer grid wraps the drawing grid and the click button. Its Visibility is
                // bound below, so hiding it hides both at once.
                Tab2_Out_Grid.Add(new Grid()
                {
                    Focusable = true
                }
                );

                // The drawing grid goes in first and the button second, so the button is drawn
                // over every image and label and takes clicks anywhere over the unit.
                Tab2_Out_Grid[i].Children.Add(Tab2_Out_TmpGrid);

                // A Transparent background, unlike a null one, makes the whole button area respond
                // to the mouse while the diagram stays visible through it. FindResource throws if
                // no resource named Cycle_Button is in scope, and the as-cast gives null if the
                // resource is not a Style. Tag holds the loop index as text, "0" to "4", not the
                // 1-based unit number.
                Tab2_Out_Button.Add(new ToggleButton()
                {
                    Background = System.Windows.Media.Brushes.Transparent,
                    Style = this.FindResource("Cycle_Button") as System.Windows.Style,
                    Tag = i.ToString()
                });

                // All five buttons share OutUnitClick, so the handler tells them apart by the
                // sender's Tag. Each build creates fresh buttons, so every button gets exactly one
                // subscription.
                Tab2_Out_Button[i].Click += OutUnitClick;

                Tab2_Out_Grid[i].Children.Add(Tab2_Out_Button[i]);

                // This reuses OUTUNITNUM, the property that drives the unit-number label's
                // Visibility. The number label and its whole unit therefore show and hide
                // together.
                Binding bind_OUTUNITNUM = new Binding();
                bind_OUTUNITNUM.Source = BindOutUnitCycleInfoList[i];
                bind_OUTUNITNUM.Path = new PropertyPath("OUTUNITNUM");
                bind_OUTUNITNUM.Mode = BindingMode.OneWay;
                // Hiding the outer grid also hides its button, so a hidden unit cannot be clicked.
                // A Collapsed value also frees the unit's height in Stack_out, while Hidden keeps
                // an empty gap.
                Tab2_Out_Grid[i].SetBinding(Grid.VisibilityProperty, bind_OUTUNITNUM);

                // Units are appended in loop order, so Stack_out child k is unit k+1 and lines up
                // with index k in every list field.
                Stack_out.Children.Add(Tab2_Out_Grid[i]);

            #endregion

            }

            // This binding is set outside the loop and reads only entry 0. The shared top pipe
            // image therefore follows unit 1's TAB2_PIPE_TOP_Image, and the TOP properties of
            // entries 1 to 4 are not read here.
            Binding bind_TAB2_PIPE_TOP_Image = new Binding();
            bind_TAB2_PIPE_TOP_Image.Source = BindOutUnitCycleInfoList[0];
            bind_TAB2_PIPE_TOP_Image.Path = new PropertyPath("TAB2_PIPE_TOP_Image");
            bind_TAB2_PIPE_TOP_Image.Converter = new SycleImageConverter();
            bind_TAB2_PIPE_TOP_Image.Mode = BindingMode.OneWay;
            // SetBinding replaces any earlier binding on Cycle_Top_Pipe's Source. Calling the
            // method again leaves one binding in place instead of adding another.
            Cycle_Top_Pipe.SetBinding(Image.SourceProperty, bind_TAB2_PIPE_TOP_Image);
        }
    }
}
