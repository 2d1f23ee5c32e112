/*
 * Builds the second tab's cycle display in code. It creates one overlaid column of images and
 * labels for each of five outdoor units and stacks them into Stack_out. It then creates 128
 * indoor-unit cells in horizontal rows of five inside CycleOutUnit128_V. Every element gets a
 * one-way binding to the matching entry of BindOutUnitCycleInfoList or BindInUnitCycleInfoList,
 * and image properties pass through SycleImageConverter before becoming Image.Source. Each control
 * is appended to a page-level list so other code can reach it by unit index, and a transparent
 * ToggleButton over each cell stores that index in its Tag and routes clicks to OutUnitClick or
 * InUnitClick. UnitDataSet[SelectedId] must answer OutDoorData_get for 1 to 5 and InDoorData_get
 * for 1 to 128, and the page lists must be empty on entry.
 */
#pragma warning disable CS1591

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace LinkToolUv
{
    /// <summary>
    /// AG画面
    /// </summary>
    public partial class SystemConfigPage_smms_u : Page, ISystemConfigPage
    {
		/// <summary>
		/// マルチ接続室内外リスト取得
		/// </summary>
        private void Tab2_Disp()
        {
			// HVRTOOL-364
            Stack_out.Children.Clear();
            // Builds the outdoor-unit columns with u running from 0 to 4, so
            // BindOutUnitCycleInfoList needs at least five entries. Each Tab2_Out_* list below is
            // read back with [u] right after Add. That returns the element just added only if the
            // list held exactly u items before. Nothing in this method clears those lists, so they
            // must start empty for every index to line up with its column.
            for (int u = 0; u < 5; u++)
            {
				// 室外機Grid生成
                Grid gridca = new Grid
                {
                    Focusable = true
                };

				// 室外機Base
                Tab2_Out_Base_Image.Add(new Image {
                    Margin = new Thickness(0, 0, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left
                });
                // Children of a Grid with no row or column definitions all share one cell, so
                // every picture and label of this unit is overlaid and placed only by its Margin
                // from the top-left corner. The order of the Add calls is the drawing order, with
                // later children on top. The base image is added first, so everything else draws
                // over it.
                gridca.Children.Add(Tab2_Out_Base_Image[u]);

                // The base picture comes from the TAB2_BASE_Image property of this unit's
                // cycle-info object. The value passes through SycleImageConverter, and the result
                // becomes the image source. OneWay lets changes that the source reports reach the
                // image, while nothing written to the image flows back.
                Binding CycleInfoList0Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_BASE_Image"),
                    Converter = new SycleImageConverter(),
                    Mode = BindingMode.OneWay
                };

                // SetBinding is called only after Path, Converter and Mode are all filled in. WPF
                // refuses any change to a Binding once it has been used, so every binding in this
                // method is completed before it is attached.
                Tab2_Out_Base_Image[u].SetBinding(Image.SourceProperty, CycleInfoList0Binding);

                // The pipe image is added second, so it draws over the base. Its source property
                // is not fixed yet: it depends on whether any outdoor unit after this one is
                // valid, which is worked out below.
                Tab2_Out_Pipe_Image.Add(new Image
                {
                    Margin = new Thickness(0, 0, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left
                });
                gridca.Children.Add(Tab2_Out_Pipe_Image[u]);

                // The binding starts with only its Source because the property it reads,
                // TAB2_PIPE_T_Image or TAB2_PIPE_L_Image, is chosen by the loop that follows.
                // Path, Converter and Mode must all be set before SetBinding further down.
                Binding CycleInfoList3Binding = new Binding
                {
				Source = BindOutUnitCycleInfoList[u]
            };

				// Becomes true when at least one outdoor unit after this one is valid, meaning the
				// pipe continues past this column.
				bool isLocalFlag = false;

				// n covers only the later positions. OutDoorData_get takes a 1-based number, so n
				// + 1 is passed. For u = 2 the loop checks units 4 and 5; for u = 4 the body never
				// runs and the flag stays false.
				for (int n = (u + 1); n < 5; n++)
				{
					// Reads IsValid of one later outdoor unit in the data set picked by
					// SelectedId. A single true among the later units is enough to pick the T
					// picture.
					if (UnitDataSet[SelectedId].OutDoorData_get(n + 1).IsValid == true)
					{
						// The flag is only ever raised, never lowered, so the loop can keep
						// running after the first hit without changing the result. Example: with
						// units 1, 2 and 3 valid and 4 and 5 not, u = 0 and u = 1 get true, while
						// u = 2, 3 and 4 get false.
						isLocalFlag = true;
					}
				}

				// 配管画像
				if (isLocalFlag == true)
				{
					// A later valid unit exists, so this column reads its pipe picture from
					// TAB2_PIPE_T_Image.
					CycleInfoList3Binding.Path = new PropertyPath("TAB2_PIPE_T_Image");
				}
				else
				{
					// No later unit is valid, so this column reads TAB2_PIPE_L_Image. The last
					// column, u = 4, always lands here because its loop above is empty.
					CycleInfoList3Binding.Path = new PropertyPath("TAB2_PIPE_L_Image");
				}

				// Converter and Mode are set only now, after the Path decision and still before
				// the binding is attached, because the binding cannot be changed afterwards.
				CycleInfoList3Binding.Converter = new SycleImageConverter();
                CycleInfoList3Binding.Mode = BindingMode.OneWay;

                // The choice between the two pipe properties is made once, while building. If the
                // validity of the outdoor units changes later, this image keeps reading the
                // property picked here until Tab2_Disp runs again.
                Tab2_Out_Pipe_Image[u].SetBinding(Image.SourceProperty, CycleInfoList3Binding);

                // The three Tab2_Out_H_Changer images sit near the top-left at (9, 21), (9, 29)
                // and (12, 32). Each reads its own TAB2_EXCHANGER property. They overlap one
                // another and draw in the order 1, 2, 3.
                Tab2_Out_H_Changer1_Image.Add(new Image
                {
                    Margin = new Thickness(9, 21, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left
                });
                // Every image binding in this method creates its own SycleImageConverter instance
                // rather than sharing one.
                gridca.Children.Add(Tab2_Out_H_Changer1_Image[u]);

                Binding CycleInfoList4Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_EXCHANGER1_Image"),
                    Converter = new SycleImageConverter(),
                    Mode = BindingMode.OneWay
                };

                // The first exchanger picture is attached here. Its neighbours use the same
                // pattern with a different property name and offset.
                Tab2_Out_H_Changer1_Image[u].SetBinding(Image.SourceProperty, CycleInfoList4Binding);

                // The second exchanger image is offset 8 units lower than the first, at (9, 29),
                // so the two overlap.
                Tab2_Out_H_Changer2_Image.Add(new Image
                {
                    Margin = new Thickness(9, 29, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left
                });
                gridca.Children.Add(Tab2_Out_H_Changer2_Image[u]);

                Binding CycleInfoList5Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_EXCHANGER2_Image"),
                    Converter = new SycleImageConverter(),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_H_Changer2_Image[u].SetBinding(Image.SourceProperty, CycleInfoList5Binding);

                // The third exchanger image moves 3 units right and 3 units down from the second,
                // to (12, 32), and draws on top of both.
                Tab2_Out_H_Changer3_Image.Add(new Image
                {
                    Margin = new Thickness(12, 32, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left
                });
                gridca.Children.Add(Tab2_Out_H_Changer3_Image[u]);

                Binding CycleInfoList6Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_EXCHANGER3_Image"),
                    Converter = new SycleImageConverter(),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_H_Changer3_Image[u].SetBinding(Image.SourceProperty, CycleInfoList6Binding);

                // The Tab2_Out_4wv image sits at (201, 98) and reads TAB2_FOURWAY_Image. It is
                // added after the exchanger images, so it draws above them wherever they overlap.
                Tab2_Out_4wv_Image.Add(new Image
                {
                    Margin = new Thickness(201, 98, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left
                });
                // Like every picture in the column, this one keeps its natural size
                // (Stretch.None), anchored top-left at its margin. Its footprint is therefore set
                // by the converted picture, not by the grid.
                gridca.Children.Add(Tab2_Out_4wv_Image[u]);

                Binding CycleInfoList7Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_FOURWAY_Image"),
                    Converter = new SycleImageConverter(),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_4wv_Image[u].SetBinding(Image.SourceProperty, CycleInfoList7Binding);

                // The Cmp images form one row at y = 184: Cmp1_2 at x = 82, Cmp1_1 at x = 109 and
                // Cmp2_2 at x = 135. Each has a number label 7 or 8 units to its right at y = 219.
                Tab2_Out_Cmp1_1_Image.Add(new Image
                {
                    Margin = new Thickness(109, 184, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left
                });
                gridca.Children.Add(Tab2_Out_Cmp1_1_Image[u]);

                Binding CycleInfoList8Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_CMP1_1_Image"),
                    Converter = new SycleImageConverter(),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_Cmp1_1_Image[u].SetBinding(Image.SourceProperty, CycleInfoList8Binding);

                // Number label for Cmp1_1. Text labels here use zero padding and 10-point bold
                // text, so the Margin alone decides where the text starts.
                Tab2_Out_Cmp1_1_No.Add(new Label
                {
                    Margin = new Thickness(116, 219, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_Cmp1_1_No[u]);

                // Text bindings have no converter, so Content receives the raw property value and
                // the label shows its string form.
                Binding CycleInfoList9Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_CMP1_1_No"),
                    Mode = BindingMode.OneWay
                };

                // This number label is bound directly, unlike most value labels further down, so
                // it follows later changes of TAB2_CMP1_1_No.
                Tab2_Out_Cmp1_1_No[u].SetBinding(ContentProperty, CycleInfoList9Binding);

                // RenderTransformOrigin (0.5, 0.5) puts the pivot of any render transform at the
                // image centre, which the mirror below relies on.
                Tab2_Out_Cmp1_2_Image.Add(new Image
                {
                    Margin = new Thickness(82, 184, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    RenderTransformOrigin = new Point(0.5, 0.5)
                });
                gridca.Children.Add(Tab2_Out_Cmp1_2_Image[u]);

                Binding CycleInfoList10Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_CMP1_2_Image"),
                    Converter = new SycleImageConverter(),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_Cmp1_2_Image[u].SetBinding(Image.SourceProperty, CycleInfoList10Binding);

                Tab2_Out_Cmp1_2_No.Add(new Label
                {
                    Margin = new Thickness(89, 219, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_Cmp1_2_No[u]);

                Binding CycleInfoList46Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_CMP1_2_No"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_Cmp1_2_No[u].SetBinding(ContentProperty, CycleInfoList46Binding);

                // ScaleX = -1 flips the picture left to right. Around the centre pivot, the
                // flipped picture still covers the same area: for a picture 20 wide at x = 82,
                // point 82 maps to 102 and 102 maps to 82, so it still spans 82 to 102.
                var CMPMirror1 = new ScaleTransform
                {
                    ScaleX = -1
                };
                // A RenderTransform changes only how the image is drawn, not its layout, so the
                // Margin keeps placing it like the other images. Only Cmp1_2 is mirrored; Cmp1_1
                // and Cmp2_2 are drawn as their pictures come.
                Tab2_Out_Cmp1_2_Image[u].RenderTransform = CMPMirror1;

                // Cmp2_2 reads TAB2_CMP2_2_Image and has no render transform, so its picture is
                // not mirrored.
                Tab2_Out_Cmp2_2_Image.Add(new Image
                {
                    Margin = new Thickness(135, 184, 0, 0),
                    Focusable = true,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left
                });
                gridca.Children.Add(Tab2_Out_Cmp2_2_Image[u]);

                Binding CycleInfoList11Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_CMP2_2_Image"),
                    Converter = new SycleImageConverter(),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_Cmp2_2_Image[u].SetBinding(Image.SourceProperty, CycleInfoList11Binding);

                Tab2_Out_Cmp2_2_No.Add(new Label
                {
                    Margin = new Thickness(143, 219, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_Cmp2_2_No[u]);

                Binding CycleInfoList47Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_CMP2_2_No"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_Cmp2_2_No[u].SetBinding(ContentProperty, CycleInfoList47Binding);

                // Unit number label in the top-left corner at (6, 4). Its Content is read once
                // from the data set with the 1-based number u + 1 rather than bound. It shows the
                // number present when the display is built.
                Tab2_Out_No.Add(new Label
                {
                    Margin = new Thickness(6, 4, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                    // 新規追加
                    Content = UnitDataSet[SelectedId].OutDoorData_get(u + 1).No
                });
                // Added after all the pictures, this label draws over them in the corner.
                gridca.Children.Add(Tab2_Out_No[u]);

                // Only this label's visibility follows the cycle info. OUTUNITNUM is bound to
                // Visibility with no converter, so that property must supply a value WPF accepts
                // as a Visibility.
                Binding CycleInfoList2Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("OUTUNITNUM"),
                    Mode = BindingMode.OneWay
                };

                // VisibilityProperty here resolves to UIElement.VisibilityProperty, inherited by
                // the page. It is the same property the label carries.
                Tab2_Out_No[u].SetBinding(VisibilityProperty, CycleInfoList2Binding);

                // HorizontalAlignment Right with a right margin of 26 anchors this label's right
                // edge 26 units from the right of the column, so longer text grows to the left.
                Tab2_Out_To.Add(new Label
                {
                    Margin = new Thickness(0, 5, 26, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                    HorizontalAlignment = HorizontalAlignment.Right
                });
                // The visible label goes into the column now. Its text is filled from a helper
                // label a few steps below.
                gridca.Children.Add(Tab2_Out_To[u]);

                // Most labels below repeat this pattern: a helper label in a *_Num list takes the
                // binding, and the visible label copies its Content. The helpers are not added to
                // any panel in this method.
                Tab2_Out_To_Num.Add(new Label());
                Binding CycleInfoList12Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TO_Num"),
                    Mode = BindingMode.OneWay
                };

                // The helper label must be bound before its Content is read on the next line.
                // Reading it earlier would see the helper's unset Content.
                Tab2_Out_To_Num[u].SetBinding(ContentProperty, CycleInfoList12Binding);
                // This assignment copies the helper's Content as it stands at this moment. It is a
                // one-time copy, not a binding, so later changes of TO_Num do not reach the
                // visible label through this line.
                Tab2_Out_To[u].Content = Tab2_Out_To_Num[u].Content;

                Tab2_Out_Fan1_1.Add(new Label
                {
                    Margin = new Thickness(80, 4, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_Fan1_1[u]);

                // The *_Name helpers are bound like the *_Num ones, but within this method their
                // Content is never copied to a visible label. They are only kept in their lists.
                Tab2_Out_Fan1_1_Name.Add(new Label());
                Binding CycleInfoList13Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_OUT_FAN1_1_Name"),
                    Mode = BindingMode.OneWay
                };

                // The name binding is complete and attached before the number helper is created,
                // so each helper pair is independent of the other.
                Tab2_Out_Fan1_1_Name[u].SetBinding(ContentProperty, CycleInfoList13Binding);

                Tab2_Out_Fan1_1_Num.Add(new Label());
                Binding CycleInfoList14Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_OUT_FAN1_1_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_Fan1_1_Num[u].SetBinding(ContentProperty, CycleInfoList14Binding);
                // Fan1_1 shows only the copied number value, at (80, 4) on the top line beside the
                // unit number.
                Tab2_Out_Fan1_1[u].Content = Tab2_Out_Fan1_1_Num[u].Content;

                // TL1 sits at (8, 18), just under the unit number, and like the labels after it
                // shows only its *_Num value copied once.
                Tab2_Out_TL1.Add(new Label
                {
                    Margin = new Thickness(8, 18, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TL1[u]);

                Tab2_Out_TL1_Name.Add(new Label());
                Binding CycleInfoList15Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TL1_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TL1_Name[u].SetBinding(ContentProperty, CycleInfoList15Binding);

                Tab2_Out_TL1_Num.Add(new Label());
                Binding CycleInfoList16Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TL1_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TL1_Num[u].SetBinding(ContentProperty, CycleInfoList16Binding);
                // Same one-time copy as above: TL1 shows TL1_Num's value from build time.
                Tab2_Out_TL1[u].Content = Tab2_Out_TL1_Num[u].Content;

                // TL2 and TL2_2 are given the same margin, (26, 80), so they occupy one spot.
                // TL2_2 is added later and draws over TL2 wherever both have text.
                Tab2_Out_TL2.Add(new Label
                {
                    Margin = new Thickness(26, 80, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TL2[u]);

                Tab2_Out_TL2_Name.Add(new Label());
                Binding CycleInfoList17Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TL2_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TL2_Name[u].SetBinding(ContentProperty, CycleInfoList17Binding);

                Tab2_Out_TL2_Num.Add(new Label());
                Binding CycleInfoList18Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TL2_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TL2_Num[u].SetBinding(ContentProperty, CycleInfoList18Binding);
                Tab2_Out_TL2[u].Content = Tab2_Out_TL2_Num[u].Content;

                // TL2_2 repeats TL2's layout exactly, differing only in the properties it reads.
                Tab2_Out_TL2_2.Add(new Label
                {
                    Margin = new Thickness(26, 80, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TL2_2[u]);

                Tab2_Out_TL2_2_Name.Add(new Label());
                Binding CycleInfoList19Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TL2_2_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TL2_2_Name[u].SetBinding(ContentProperty, CycleInfoList19Binding);

                Tab2_Out_TL2_2_Num.Add(new Label());
                Binding CycleInfoList20Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TL2_2_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TL2_2_Num[u].SetBinding(ContentProperty, CycleInfoList20Binding);
                // The copy for TL2_2 runs after TL2's own copy, but the two labels hold separate
                // values. Each keeps what its helper held at build time.
                Tab2_Out_TL2_2[u].Content = Tab2_Out_TL2_2_Num[u].Content;

                Tab2_Out_TL3.Add(new Label
                {
                    Margin = new Thickness(25, 137, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TL3[u]);

                Tab2_Out_TL3_Name.Add(new Label());
                Binding CycleInfoList21Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TL3_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TL3_Name[u].SetBinding(ContentProperty, CycleInfoList21Binding);

                Tab2_Out_TL3_Num.Add(new Label());
                Binding CycleInfoList22Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TL3_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TL3_Num[u].SetBinding(ContentProperty, CycleInfoList22Binding);
                Tab2_Out_TL3[u].Content = Tab2_Out_TL3_Num[u].Content;

                // TE1 and TE2 form a column at x = 58, at y = 18 and 38. TE3 sits apart at (90,
                // 58).
                Tab2_Out_TE1.Add(new Label
                {
                    Margin = new Thickness(58, 18, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TE1[u]);

                Tab2_Out_TE1_Name.Add(new Label());
                Binding CycleInfoList23Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TE1_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TE1_Name[u].SetBinding(ContentProperty, CycleInfoList23Binding);

                Tab2_Out_TE1_Num.Add(new Label());
                Binding CycleInfoList24Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TE1_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TE1_Num[u].SetBinding(ContentProperty, CycleInfoList24Binding);
                // TE1 takes the build-time value of TE1_Num. The same holds for TE2 and TE3 below.
                Tab2_Out_TE1[u].Content = Tab2_Out_TE1_Num[u].Content;

                Tab2_Out_TE2.Add(new Label
                {
                    Margin = new Thickness(58, 38, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TE2[u]);

                Tab2_Out_TE2_Name.Add(new Label());
                Binding CycleInfoList25Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TE2_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TE2_Name[u].SetBinding(ContentProperty, CycleInfoList25Binding);

                Tab2_Out_TE2_Num.Add(new Label());
                Binding CycleInfoList26Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TE2_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TE2_Num[u].SetBinding(ContentProperty, CycleInfoList26Binding);
                Tab2_Out_TE2[u].Content = Tab2_Out_TE2_Num[u].Content;

                Tab2_Out_TE3.Add(new Label
                {
                    Margin = new Thickness(90, 58, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TE3[u]);

                Tab2_Out_TE3_Name.Add(new Label());
                Binding CycleInfoList27Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TE3_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TE3_Name[u].SetBinding(ContentProperty, CycleInfoList27Binding);

                Tab2_Out_TE3_Num.Add(new Label());
                Binding CycleInfoList28Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TE3_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TE3_Num[u].SetBinding(ContentProperty, CycleInfoList28Binding);
                Tab2_Out_TE3[u].Content = Tab2_Out_TE3_Num[u].Content;

                // TG1, TG2 and TG3 form a column at x = 174, at y = 18, 38 and 58, level with TE1,
                // TE2 and TE3.
                Tab2_Out_TG1.Add(new Label
                {
                    Margin = new Thickness(174, 18, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TG1[u]);

                Tab2_Out_TG1_Name.Add(new Label());
                Binding CycleInfoList29Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TG1_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TG1_Name[u].SetBinding(ContentProperty, CycleInfoList29Binding);

                Tab2_Out_TG1_Num.Add(new Label());
                Binding CycleInfoList30Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TG1_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TG1_Num[u].SetBinding(ContentProperty, CycleInfoList30Binding);
                // TG1 copies TG1_Num once, following the same helper-then-copy order as every
                // value label in the column.
                Tab2_Out_TG1[u].Content = Tab2_Out_TG1_Num[u].Content;

                Tab2_Out_TG2.Add(new Label
                {
                    Margin = new Thickness(174, 38, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TG2[u]);

                Tab2_Out_TG2_Name.Add(new Label());
                Binding CycleInfoList31Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TG2_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TG2_Name[u].SetBinding(ContentProperty, CycleInfoList31Binding);

                Tab2_Out_TG2_Num.Add(new Label());
                Binding CycleInfoList32Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TG2_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TG2_Num[u].SetBinding(ContentProperty, CycleInfoList32Binding);
                Tab2_Out_TG2[u].Content = Tab2_Out_TG2_Num[u].Content;

                Tab2_Out_TG3.Add(new Label
                {
                    Margin = new Thickness(174, 58, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TG3[u]);

                Tab2_Out_TG3_Name.Add(new Label());
                Binding CycleInfoList33Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TG3_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TG3_Name[u].SetBinding(ContentProperty, CycleInfoList33Binding);

                Tab2_Out_TG3_Num.Add(new Label());
                Binding CycleInfoList34Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TG3_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TG3_Num[u].SetBinding(ContentProperty, CycleInfoList34Binding);
                Tab2_Out_TG3[u].Content = Tab2_Out_TG3_Num[u].Content;

                // HP is centred in the column in a fixed 40-wide box with centred text. The right
                // margin of 24 shrinks the slot it is centred in, so the box centre moves 12 units
                // left of the column centre. In a column 300 wide it spans 118 to 158 instead of
                // 130 to 170.
                Tab2_Out_HP.Add(new Label
                {
                    Margin = new Thickness(0, 26, 24, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    HorizontalContentAlignment = HorizontalAlignment.Center,
                    Width = 40
                });
                gridca.Children.Add(Tab2_Out_HP[u]);

                Tab2_Out_HP_Name.Add(new Label());
                Binding CycleInfoList35Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("HP_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_HP_Name[u].SetBinding(ContentProperty, CycleInfoList35Binding);

                Tab2_Out_HP_Num.Add(new Label());
                Binding CycleInfoList36Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("HP_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_HP_Num[u].SetBinding(ContentProperty, CycleInfoList36Binding);
                // HP_Name is bound on the helper above, but only HP_Num reaches the visible label.
                Tab2_Out_HP[u].Content = Tab2_Out_HP_Num[u].Content;

                // PMV1 and PMV2 are right-anchored 217 units from the right edge, at y = 38 and
                // 58. Their text ends at a fixed point and grows leftward, unlike the
                // left-anchored PMV3 and PMV4.
                Tab2_Out_PMV1.Add(new Label
                {
                    Margin = new Thickness(0, 38, 217, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                    HorizontalAlignment = HorizontalAlignment.Right
                });
                gridca.Children.Add(Tab2_Out_PMV1[u]);

                Tab2_Out_PMV1_Name.Add(new Label());
                Binding CycleInfoList37Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_PMV1_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_PMV1_Name[u].SetBinding(ContentProperty, CycleInfoList37Binding);

                Tab2_Out_PMV1_Num.Add(new Label());
                Binding CycleInfoList38Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_PMV1_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_PMV1_Num[u].SetBinding(ContentProperty, CycleInfoList38Binding);
                // PMV1 takes the build-time value of TAB2_PMV1_Num.
                Tab2_Out_PMV1[u].Content = Tab2_Out_PMV1_Num[u].Content;

                Tab2_Out_PMV2.Add(new Label
                {
                    Margin = new Thickness(0, 58, 217, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                    HorizontalAlignment = HorizontalAlignment.Right
                });
                gridca.Children.Add(Tab2_Out_PMV2[u]);

                Tab2_Out_PMV2_Name.Add(new Label());
                Binding CycleInfoList39Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_PMV2_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_PMV2_Name[u].SetBinding(ContentProperty, CycleInfoList39Binding);

                Tab2_Out_PMV2_Num.Add(new Label());
                Binding CycleInfoList40Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_PMV2_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_PMV2_Num[u].SetBinding(ContentProperty, CycleInfoList40Binding);
                Tab2_Out_PMV2[u].Content = Tab2_Out_PMV2_Num[u].Content;

                // PMV3 at (56, 75) and PMV4 at (25, 119) return to left anchoring, so their text
                // starts at the margin and grows rightward.
                Tab2_Out_PMV3.Add(new Label
                {
                    Margin = new Thickness(56, 75, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_PMV3[u]);

                Tab2_Out_PMV3_Name.Add(new Label());
                Binding CycleInfoList41Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_PMV3_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_PMV3_Name[u].SetBinding(ContentProperty, CycleInfoList41Binding);

                Tab2_Out_PMV3_Num.Add(new Label());
                Binding CycleInfoList42Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_PMV3_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_PMV3_Num[u].SetBinding(ContentProperty, CycleInfoList42Binding);
                Tab2_Out_PMV3[u].Content = Tab2_Out_PMV3_Num[u].Content;

                Tab2_Out_PMV4.Add(new Label
                {
                    Margin = new Thickness(25, 119, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_PMV4[u]);

                Tab2_Out_PMV4_Name.Add(new Label());
                Binding CycleInfoList43Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_PMV4_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_PMV4_Name[u].SetBinding(ContentProperty, CycleInfoList43Binding);

                Tab2_Out_PMV4_Num.Add(new Label());
                Binding CycleInfoList44Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_PMV4_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_PMV4_Num[u].SetBinding(ContentProperty, CycleInfoList44Binding);
                Tab2_Out_PMV4[u].Content = Tab2_Out_PMV4_Num[u].Content;

                // PD sits at (76, 127), level with TS1 at (192, 127).
                Tab2_Out_PD.Add(new Label
                {
                    Margin = new Thickness(76, 127, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_PD[u]);

                Tab2_Out_PD_Name.Add(new Label());
                Binding CycleInfoList48Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("PD_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_PD_Name[u].SetBinding(ContentProperty, CycleInfoList48Binding);

                Tab2_Out_PD_Num.Add(new Label());
                Binding CycleInfoList58Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("PD_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_PD_Num[u].SetBinding(ContentProperty, CycleInfoList58Binding);
                Tab2_Out_PD[u].Content = Tab2_Out_PD_Num[u].Content;

                // The 4WV text label sits at (185, 88), up and left of the Tab2_Out_4wv image at
                // (201, 98). The two list names differ only in letter case.
                Tab2_Out_4WV.Add(new Label
                {
                    Margin = new Thickness(185, 88, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_4WV[u]);

                Tab2_Out_4WV_Name.Add(new Label());
                Binding CycleInfoList49Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("FOURWAY_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_4WV_Name[u].SetBinding(ContentProperty, CycleInfoList49Binding);

                Tab2_Out_4WV_Num.Add(new Label());
                Binding CycleInfoList59Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("FOURWAY_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_4WV_Num[u].SetBinding(ContentProperty, CycleInfoList59Binding);
                // The label shows FOURWAY_Num as copied here. FOURWAY_Name stays on its helper.
                Tab2_Out_4WV[u].Content = Tab2_Out_4WV_Num[u].Content;

                // TS1 at (192, 127), with PS just below it at (191, 141).
                Tab2_Out_TS1.Add(new Label
                {
                    Margin = new Thickness(192, 127, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TS1[u]);

                Tab2_Out_TS1_Name.Add(new Label());
                Binding CycleInfoList50Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TS1_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TS1_Name[u].SetBinding(ContentProperty, CycleInfoList50Binding);

                Tab2_Out_TS1_Num.Add(new Label());
                Binding CycleInfoList60Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TS1_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TS1_Num[u].SetBinding(ContentProperty, CycleInfoList60Binding);
                Tab2_Out_TS1[u].Content = Tab2_Out_TS1_Num[u].Content;

                // TS3 at (160, 90) shares its row with SV5B at (84, 90), which is added at the end
                // of the column.
                Tab2_Out_TS3.Add(new Label
                {
                    Margin = new Thickness(160, 90, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TS3[u]);

                Tab2_Out_TS3_Name.Add(new Label());
                Binding CycleInfoList51Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TS3_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TS3_Name[u].SetBinding(ContentProperty, CycleInfoList51Binding);

                Tab2_Out_TS3_Num.Add(new Label());
                Binding CycleInfoList61Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TS3_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TS3_Num[u].SetBinding(ContentProperty, CycleInfoList61Binding);
                Tab2_Out_TS3[u].Content = Tab2_Out_TS3_Num[u].Content;

                // PS is placed 14 units under TS1 and one unit further left.
                Tab2_Out_PS.Add(new Label
                {
                    Margin = new Thickness(191, 141, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_PS[u]);

                Tab2_Out_PS_Name.Add(new Label());
                Binding CycleInfoList52Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("PS_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_PS_Name[u].SetBinding(ContentProperty, CycleInfoList52Binding);

                Tab2_Out_PS_Num.Add(new Label());
                Binding CycleInfoList62Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("PS_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_PS_Num[u].SetBinding(ContentProperty, CycleInfoList62Binding);
                Tab2_Out_PS[u].Content = Tab2_Out_PS_Num[u].Content;

                // SV3D at (145, 152) sits between the PS row and the Cmp image row at 184.
                Tab2_Out_SV3D.Add(new Label
                {
                    Margin = new Thickness(145, 152, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_SV3D[u]);

                Tab2_Out_SV3D_Name.Add(new Label());
                Binding CycleInfoList53Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("SV3D_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_SV3D_Name[u].SetBinding(ContentProperty, CycleInfoList53Binding);

                Tab2_Out_SV3D_Num.Add(new Label());
                Binding CycleInfoList63Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("SV3D_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_SV3D_Num[u].SetBinding(ContentProperty, CycleInfoList63Binding);
                Tab2_Out_SV3D[u].Content = Tab2_Out_SV3D_Num[u].Content;

                // The TD labels share the Cmp row at y = 182. TD1_1 at 128 and TD2 at 155 sit
                // about 20 units right of the Cmp1_1 and Cmp2_2 images at 109 and 135. TD1_2 at 57
                // sits 25 units left of the mirrored Cmp1_2 image at 82.
                Tab2_Out_TD1_1.Add(new Label
                {
                    Margin = new Thickness(128, 182, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TD1_1[u]);

                Tab2_Out_TD1_1_Name.Add(new Label());
                Binding CycleInfoList54Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_OUT_TD1_1_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TD1_1_Name[u].SetBinding(ContentProperty, CycleInfoList54Binding);

                Tab2_Out_TD1_1_Num.Add(new Label());
                Binding CycleInfoList64Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_OUT_TD1_1_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TD1_1_Num[u].SetBinding(ContentProperty, CycleInfoList64Binding);
                Tab2_Out_TD1_1[u].Content = Tab2_Out_TD1_1_Num[u].Content;

                Tab2_Out_TD1_2.Add(new Label
                {
                    Margin = new Thickness(57, 182, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TD1_2[u]);

                Tab2_Out_TD1_2_Name.Add(new Label());
                Binding CycleInfoList55Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_OUT_TD1_2_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TD1_2_Name[u].SetBinding(ContentProperty, CycleInfoList55Binding);

                Tab2_Out_TD1_2_Num.Add(new Label());
                Binding CycleInfoList65Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TAB2_OUT_TD1_2_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TD1_2_Num[u].SetBinding(ContentProperty, CycleInfoList65Binding);
                Tab2_Out_TD1_2[u].Content = Tab2_Out_TD1_2_Num[u].Content;

                Tab2_Out_TD2.Add(new Label
                {
                    Margin = new Thickness(155, 182, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TD2[u]);

                Tab2_Out_TD2_Name.Add(new Label());
                Binding CycleInfoList56Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TD2_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TD2_Name[u].SetBinding(ContentProperty, CycleInfoList56Binding);

                Tab2_Out_TD2_Num.Add(new Label());
                Binding CycleInfoList66Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TD2_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TD2_Num[u].SetBinding(ContentProperty, CycleInfoList66Binding);
                Tab2_Out_TD2[u].Content = Tab2_Out_TD2_Num[u].Content;

                // SV41_2, SV41_1 and SV42_2 form a row at y = 194 at x = 54, 134 and 160, with the
                // same split as the TD labels. The label for the mirrored Cmp1_2 is on its left,
                // and the other two are to the right of their images.
                Tab2_Out_SV41_1.Add(new Label
                {
                    Margin = new Thickness(134, 194, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_SV41_1[u]);

                Tab2_Out_SV41_1_Name.Add(new Label());
                Binding CycleInfoList57Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("SV41_1_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_SV41_1_Name[u].SetBinding(ContentProperty, CycleInfoList57Binding);

                Tab2_Out_SV41_1_Num.Add(new Label());
                Binding CycleInfoList67Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("SV41_1_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_SV41_1_Num[u].SetBinding(ContentProperty, CycleInfoList67Binding);
                Tab2_Out_SV41_1[u].Content = Tab2_Out_SV41_1_Num[u].Content;

                Tab2_Out_SV41_2.Add(new Label
                {
                    Margin = new Thickness(54, 194, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_SV41_2[u]);

                Tab2_Out_SV41_2_Name.Add(new Label());
                Binding CycleInfoList68Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("SV41_2_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_SV41_2_Name[u].SetBinding(ContentProperty, CycleInfoList68Binding);

                Tab2_Out_SV41_2_Num.Add(new Label());
                Binding CycleInfoList69Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("SV41_2_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_SV41_2_Num[u].SetBinding(ContentProperty, CycleInfoList69Binding);
                Tab2_Out_SV41_2[u].Content = Tab2_Out_SV41_2_Num[u].Content;

                Tab2_Out_SV42_2.Add(new Label
                {
                    Margin = new Thickness(160, 194, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_SV42_2[u]);

                Tab2_Out_SV42_2_Name.Add(new Label());
                Binding CycleInfoList70Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("SV42_2_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_SV42_2_Name[u].SetBinding(ContentProperty, CycleInfoList70Binding);

                Tab2_Out_SV42_2_Num.Add(new Label());
                Binding CycleInfoList71Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("SV42_2_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_SV42_2_Num[u].SetBinding(ContentProperty, CycleInfoList71Binding);
                Tab2_Out_SV42_2[u].Content = Tab2_Out_SV42_2_Num[u].Content;

                // TK1_2, TK1_1 and TK2_2 form the row at y = 246, at x = 84, 111 and 137, each 2
                // units right of the matching Cmp image at 82, 109 and 135.
                Tab2_Out_TK1_1.Add(new Label
                {
                    Margin = new Thickness(111, 246, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TK1_1[u]);

                Tab2_Out_TK1_1_Name.Add(new Label());
                Binding CycleInfoList72Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TK1_1_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TK1_1_Name[u].SetBinding(ContentProperty, CycleInfoList72Binding);

                Tab2_Out_TK1_1_Num.Add(new Label());
                Binding CycleInfoList73Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TK1_1_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TK1_1_Num[u].SetBinding(ContentProperty, CycleInfoList73Binding);
                Tab2_Out_TK1_1[u].Content = Tab2_Out_TK1_1_Num[u].Content;

                Tab2_Out_TK1_2.Add(new Label
                {
                    Margin = new Thickness(84, 246, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TK1_2[u]);

                Tab2_Out_TK1_2_Name.Add(new Label());
                Binding CycleInfoList74Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TK1_2_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TK1_2_Name[u].SetBinding(ContentProperty, CycleInfoList74Binding);

                Tab2_Out_TK1_2_Num.Add(new Label());
                Binding CycleInfoList75Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TK1_2_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TK1_2_Num[u].SetBinding(ContentProperty, CycleInfoList75Binding);
                Tab2_Out_TK1_2[u].Content = Tab2_Out_TK1_2_Num[u].Content;

                Tab2_Out_TK2_2.Add(new Label
                {
                    Margin = new Thickness(137, 246, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_TK2_2[u]);

                Tab2_Out_TK2_2_Name.Add(new Label());
                Binding CycleInfoList76Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TK2_2_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TK2_2_Name[u].SetBinding(ContentProperty, CycleInfoList76Binding);

                Tab2_Out_TK2_2_Num.Add(new Label());
                Binding CycleInfoList77Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("TK2_2_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_TK2_2_Num[u].SetBinding(ContentProperty, CycleInfoList77Binding);
                Tab2_Out_TK2_2[u].Content = Tab2_Out_TK2_2_Num[u].Content;

                // SV3F at (211, 298) is the lowest element in the outdoor column.
                Tab2_Out_SV3F.Add(new Label
                {
                    Margin = new Thickness(211, 298, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_SV3F[u]);

                Tab2_Out_SV3F_Name.Add(new Label());
                Binding CycleInfoList78Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("SV3F_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_SV3F_Name[u].SetBinding(ContentProperty, CycleInfoList78Binding);

                Tab2_Out_SV3F_Num.Add(new Label());
                Binding CycleInfoList79Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("SV3F_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_SV3F_Num[u].SetBinding(ContentProperty, CycleInfoList79Binding);
                Tab2_Out_SV3F[u].Content = Tab2_Out_SV3F_Num[u].Content;

                // SV5B at (84, 90) is the last label added to gridca, so it draws above anything
                // placed earlier at that spot.
                Tab2_Out_SV5B.Add(new Label
                {
                    Margin = new Thickness(84, 90, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridca.Children.Add(Tab2_Out_SV5B[u]);

                Tab2_Out_SV5B_Name.Add(new Label());
                Binding CycleInfoList80Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("SV5B_Name"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_SV5B_Name[u].SetBinding(ContentProperty, CycleInfoList80Binding);

                Tab2_Out_SV5B_Num.Add(new Label());
                Binding CycleInfoList81Binding = new Binding
                {
                    Source = BindOutUnitCycleInfoList[u],
                    Path = new PropertyPath("SV5B_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_Out_SV5B_Num[u].SetBinding(ContentProperty, CycleInfoList81Binding);
                // After this copy, every picture and label of the unit is in gridca, and the
                // helper labels hold their bindings off screen.
                Tab2_Out_SV5B[u].Content = Tab2_Out_SV5B_Num[u].Content;

                // 室外機タブ選択時イベント
                Tab2_Out_Grid.Add(new Grid
                {
                    Focusable = true
                });

                // gridca becomes the first child of an outer Grid kept in Tab2_Out_Grid. The outer
                // grid receives the click button, the visibility binding and the slot in
                // Stack_out.
                Tab2_Out_Grid[u].Children.Add(gridca);

                // One ToggleButton per outdoor unit. FindResource throws when no resource with the
                // key Cycle_Button is found, and the as-cast leaves Style null if that resource is
                // not a Style. Tag stores u as a string, which ties the button to its column.
                Tab2_Out_Button.Add(new ToggleButton
                {
                    Background = Brushes.Transparent,
                    Style = FindResource("Cycle_Button") as Style,
                    Tag = u.ToString()
                });
                // OutUnitClick receives the button as sender, so the Tag string can tell which of
                // the five columns was clicked.
                Tab2_Out_Button[u].Click += OutUnitClick;
                // Added after gridca in the same cell, the button draws on top of the whole
                // drawing, so clicks inside the column land on it rather than on the images.
                Tab2_Out_Grid[u].Children.Add(Tab2_Out_Button[u]);

				// A second OUTUNITNUM binding, this time on the outer grid. When it yields a
				// hidden or collapsed value, the whole column disappears, button included, not
				// just the number label.
				Binding CycleInfoList1Binding = new Binding
				{
					Source = BindOutUnitCycleInfoList[u],
					// モード区分
					Path = new PropertyPath("OUTUNITNUM"),
					Mode = BindingMode.OneWay
				};
				Tab2_Out_Grid[u].SetBinding(VisibilityProperty, CycleInfoList1Binding);

                // Columns are appended in the order u = 0 to 4, so each column's place in
                // Stack_out matches its list index and its button Tag.
                Stack_out.Children.Add(Tab2_Out_Grid[u]);
            }

            // ------------------------------
            // 配管画像(室内機最上段の左折れ or T字を決める)
            // ------------------------------
            Binding topPipeBinding = new Binding
			{
				Source = BindOutUnitCycleInfoList[0],
                Path = new PropertyPath("TAB2_PIPE_TOP_Image"),
                Converter = new SycleImageConverter(),
                Mode = BindingMode.OneWay
            };
			// The picture above the indoor rows is read from the first outdoor unit's cycle info
			// only, through TAB2_PIPE_TOP_Image.
			Cycle_Top_Pipe.SetBinding(Image.SourceProperty, topPipeBinding);

            // ------------------------------
            // 室内機
            // ------------------------------
            List<Grid> gridSyukai = new List<Grid>();
            // gridSyukai holds the indoor cells and gridPanel the row panels, looked up by s and s
            // / 5. Both lists are local; after the method returns, their contents stay reachable
            // only through the visual tree and the page lists.
            List<StackPanel> gridPanel = new List<StackPanel>();

            // Clears the previous rows. The indoor page lists such as Tab2_In_Base_Image are read
            // with [s] right after Add, so like the outdoor lists they must be empty when the
            // method starts.
            CycleOutUnit128_V.Children.Clear();
            // Builds exactly 128 indoor cells, so BindInUnitCycleInfoList needs at least 128
            // entries and InDoorData_get must answer for 1 to 128.
            for (int s = 0; s < 128; s++)
            {
                // Each cell is 150 high. The -1 left margin makes it overlap the element before it
                // in the row by one unit.
                gridSyukai.Add(new Grid
                {
                    // 縦pitch
                    Height = 150,
                    Margin = new Thickness(-1, 0, 0, 0)
                });

                // 最上段の配管が左折れのものがある場合、左側に追加する
                if (s % 5 == 0)
                {
                    // A new horizontal row panel starts at every fifth cell (s = 0, 5, 10, ...),
                    // so each row holds five cells. 128 cells give 26 rows, and the last row holds
                    // only s = 125 to 127.
                    gridPanel.Add(new StackPanel
                    {
                        Orientation = Orientation.Horizontal,
                        Background = Brushes.Transparent,
                        HorizontalAlignment = HorizontalAlignment.Left
                    });
                    // The panel just added is the last in gridPanel. Because panels are added
                    // exactly when s is a multiple of 5, its index equals s / 5, and the later
                    // gridPanel[s / 5] lookups depend on that.
                    CycleOutUnit128_V.Children.Add(gridPanel[gridPanel.Count - 1]);

					// Each row begins with an extra 150-high column, 5 units from the left, that
					// carries only the row's pipe picture.
					Grid gridCol = new Grid
					{
						Height = 150,
						Margin = new Thickness(5, 0, 0, 0)
					};

					// It is added before the row's first cell, so it stays the leftmost element of
					// the row.
					gridPanel[s / 5].Children.Add(gridCol);

					// The pipe picture keeps its natural size inside a 150-high box, aligned
					// top-left.
					Image cycleImageToppipe = new Image
                    {
                        Height = 150,
                        Stretch = Stretch.None,
                        VerticalAlignment = VerticalAlignment.Top,
                        HorizontalAlignment = HorizontalAlignment.Left,
                        Margin = new Thickness(0, 0, 0, 0)
                    };

					// Bound to the first indoor unit of the row, s. As with the outdoor pipe, Path
					// is decided below and the binding is attached only afterwards.
					Binding cycleImageToppipeBinding = new Binding
					{
						Source = BindInUnitCycleInfoList[s],
						Converter = new SycleImageConverter(),
						Mode = BindingMode.OneWay
					};

					// s + 5 < 128 asks whether another row follows. For s = 120 the test is 125 <
					// 128, so the row gets TAB2_PIPE_T_Image. For s = 125, the last row, it is 130
					// < 128, false, so that row gets TAB2_PIPE_L_Image. Only the last row gets the
					// L picture.
					if (s + 5 < 128)
					{
						cycleImageToppipeBinding.Path = new PropertyPath("TAB2_PIPE_T_Image");
					}
					else
					{
						cycleImageToppipeBinding.Path = new PropertyPath("TAB2_PIPE_L_Image");
					}

                    // Path, Converter and Mode are now all set, so the binding can be attached.
                    cycleImageToppipe.SetBinding(Image.SourceProperty, cycleImageToppipeBinding);

					// The pipe image goes into the leading column, not into any indoor cell, so it
					// is not listed in any page list.
					gridCol.Children.Add(cycleImageToppipe);
				}
                // ------------------------------
                // 配管と室内機のくくり
                // ------------------------------
                gridPanel[s / 5].Children.Add(gridSyukai[s]);

                // 室内機Base
                Tab2_In_Base_Image.Add(new Image
                {
                    // 縦pitch
                    Height = 150,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    // 横pitch
                    Margin = new Thickness(0, 0, 0, 0)
                });

                // Base picture of the indoor cell, read from TAB2_BASE_Image of
                // BindInUnitCycleInfoList[s].
                Binding InUnitCycleInfoList0Binding = new Binding
                {
                    Source = BindInUnitCycleInfoList[s],
                    Converter = new SycleImageConverter(),
                    Mode = BindingMode.OneWay,
                    Path = new PropertyPath("TAB2_BASE_Image")
                };

                Tab2_In_Base_Image[s].SetBinding(Image.SourceProperty, InUnitCycleInfoList0Binding);
                // Added first to the cell, the base sits beneath the unit picture, labels and
                // button.
                gridSyukai[s].Children.Add(Tab2_In_Base_Image[s]);

                Tab2_In_Unit_Image.Add(new Image
                {
                    Height = 150,
                    Stretch = Stretch.None,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    Margin = new Thickness(0, 0, 0, 0)
                });

                // TAB2_InUnit_Image is layered directly over the base picture at the same top-left
                // position.
                Binding InUnitCycleInfoList1Binding = new Binding
                {
                    Source = BindInUnitCycleInfoList[s],
                    Converter = new SycleImageConverter(),
                    Mode = BindingMode.OneWay,
                    Path = new PropertyPath("TAB2_InUnit_Image")
                };

                Tab2_In_Unit_Image[s].SetBinding(Image.SourceProperty, InUnitCycleInfoList1Binding);
                gridSyukai[s].Children.Add(Tab2_In_Unit_Image[s]);

                // Number label at the bottom-left of the cell, (4, 135).
                Tab2_In_No.Add(new Label
                {
                    Margin = new Thickness(4, 135, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridSyukai[s].Children.Add(Tab2_In_No[s]);

                // INUNITNUM controls visibility for the cell's text labels. Like OUTUNITNUM, it is
                // bound without a converter and must supply a value usable as a Visibility. The
                // two images and the button do not get this binding.
                Binding InUnitCycleInfoList2Binding = new Binding
                {
                    Source = BindInUnitCycleInfoList[s],
                    Path = new PropertyPath("INUNITNUM"),
                    Mode = BindingMode.OneWay
                };

                // Hiding the labels leaves the cell's images and button in place, because the cell
                // grid itself is not bound to INUNITNUM.
                Tab2_In_No[s].SetBinding(VisibilityProperty, InUnitCycleInfoList2Binding);

                // ----室内機の番号は変化しない場合を考慮----
                Tab2_In_No_Num.Add(new Label
                {
                    Content = ("No." + UnitDataSet[SelectedId].InDoorData_get(s + 1).No.ToString())
                });
                // The number text is "No." followed by the No of 1-based unit s + 1, built once
                // from the data set and copied to the visible label. For s = 0 with No equal to 1,
                // the label shows "No.1".
                Tab2_In_No[s].Content = Tab2_In_No_Num[s].Content;
                // ---------------------------------------------------------------

                Tab2_In_KindInfo.Add(new Label
                {
                    Margin = new Thickness(6, 15, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridSyukai[s].Children.Add(Tab2_In_KindInfo[s]);
                // The same InUnitCycleInfoList2Binding object is attached again. A Binding can
                // serve several targets once in use as long as it is not modified, so each label
                // gets its own expression reading INUNITNUM.
                Tab2_In_KindInfo[s].SetBinding(VisibilityProperty, InUnitCycleInfoList2Binding);

                Tab2_In_KindInfo_Num.Add(new Label());
                // KIND_Num is copied once into the visible label at (6, 15) after this binding is
                // attached.
                Binding InUnitCycleInfoList3Binding = new Binding
                {
                    Source = BindInUnitCycleInfoList[s],
                    Path = new PropertyPath("KIND_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_In_KindInfo_Num[s].SetBinding(ContentProperty, InUnitCycleInfoList3Binding);
                Tab2_In_KindInfo[s].Content = Tab2_In_KindInfo_Num[s].Content;

                // TYPE_Num appears one line lower, at (6, 25).
                Tab2_In_TypeInfo.Add(new Label
                {
                    Margin = new Thickness(6, 25, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridSyukai[s].Children.Add(Tab2_In_TypeInfo[s]);
                Tab2_In_TypeInfo[s].SetBinding(VisibilityProperty, InUnitCycleInfoList2Binding);

                Tab2_In_TypeInfo_Num.Add(new Label());
                Binding InUnitCycleInfoList4Binding = new Binding
                {
                    Source = BindInUnitCycleInfoList[s],
                    Path = new PropertyPath("TYPE_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_In_TypeInfo_Num[s].SetBinding(ContentProperty, InUnitCycleInfoList4Binding);
                Tab2_In_TypeInfo[s].Content = Tab2_In_TypeInfo_Num[s].Content;

                // PMV, TC2 and TCJ are right-justified with right margins of 97, 96 and 96, at y =
                // 56, 77 and 89. Their text ends at almost the same distance from the cell's right
                // edge.
                Tab2_In_PMV.Add(new Label
                {
                    Margin = new Thickness(0, 56, 97, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                    HorizontalContentAlignment = HorizontalAlignment.Right
                });
                gridSyukai[s].Children.Add(Tab2_In_PMV[s]);
                Tab2_In_PMV[s].SetBinding(VisibilityProperty, InUnitCycleInfoList2Binding);

                Tab2_In_PMV_Num.Add(new Label());
                Binding InUnitCycleInfoList5Binding = new Binding
                {
                    Source = BindInUnitCycleInfoList[s],
                    Path = new PropertyPath("PMV_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_In_PMV_Num[s].SetBinding(ContentProperty, InUnitCycleInfoList5Binding);
                Tab2_In_PMV[s].Content = Tab2_In_PMV_Num[s].Content;

                // TC1 at (97, 83) is left-anchored and falls between TC2 and TCJ in height.
                Tab2_In_TC1.Add(new Label
                {
                    Margin = new Thickness(97, 83, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridSyukai[s].Children.Add(Tab2_In_TC1[s]);
                Tab2_In_TC1[s].SetBinding(VisibilityProperty, InUnitCycleInfoList2Binding);

                Tab2_In_TC1_Num.Add(new Label());
                Binding InUnitCycleInfoList6Binding = new Binding
                {
                    Source = BindInUnitCycleInfoList[s],
                    Path = new PropertyPath("TC1_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_In_TC1_Num[s].SetBinding(ContentProperty, InUnitCycleInfoList6Binding);
                Tab2_In_TC1[s].Content = Tab2_In_TC1_Num[s].Content;

                // TC2 sits 21 units below PMV and one unit further right.
                Tab2_In_TC2.Add(new Label
                {
                    Margin = new Thickness(0, 77, 96, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                    HorizontalContentAlignment = HorizontalAlignment.Right
                });
                gridSyukai[s].Children.Add(Tab2_In_TC2[s]);
                Tab2_In_TC2[s].SetBinding(VisibilityProperty, InUnitCycleInfoList2Binding);

                Tab2_In_TC2_Num.Add(new Label());
                Binding InUnitCycleInfoList7Binding = new Binding
                {
                    Source = BindInUnitCycleInfoList[s],
                    Path = new PropertyPath("TC2_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_In_TC2_Num[s].SetBinding(ContentProperty, InUnitCycleInfoList7Binding);
                Tab2_In_TC2[s].Content = Tab2_In_TC2_Num[s].Content;

                Tab2_In_TCJ.Add(new Label
                {
                    Margin = new Thickness(0, 89, 96, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold,
                    HorizontalContentAlignment = HorizontalAlignment.Right
                });
                gridSyukai[s].Children.Add(Tab2_In_TCJ[s]);
                Tab2_In_TCJ[s].SetBinding(VisibilityProperty, InUnitCycleInfoList2Binding);

                Tab2_In_TCJ_Num.Add(new Label());
                Binding InUnitCycleInfoList8Binding = new Binding
                {
                    Source = BindInUnitCycleInfoList[s],
                    Path = new PropertyPath("TCJ_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_In_TCJ_Num[s].SetBinding(ContentProperty, InUnitCycleInfoList8Binding);
                Tab2_In_TCJ[s].Content = Tab2_In_TCJ_Num[s].Content;

                // TA and TF form a column at x = 102, at y = 110 and 120. HP and Fan below form a
                // second column at x = 34 on the same two heights.
                Tab2_In_TA.Add(new Label
                {
                    Margin = new Thickness(102, 110, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridSyukai[s].Children.Add(Tab2_In_TA[s]);
                Tab2_In_TA[s].SetBinding(VisibilityProperty, InUnitCycleInfoList2Binding);

                Tab2_In_TA_Num.Add(new Label());
                Binding InUnitCycleInfoList9Binding = new Binding
                {
                    Source = BindInUnitCycleInfoList[s],
                    Path = new PropertyPath("TA_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_In_TA_Num[s].SetBinding(ContentProperty, InUnitCycleInfoList9Binding);
                Tab2_In_TA[s].Content = Tab2_In_TA_Num[s].Content;

                Tab2_In_TF.Add(new Label
                {
                    Margin = new Thickness(102, 120, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridSyukai[s].Children.Add(Tab2_In_TF[s]);
                Tab2_In_TF[s].SetBinding(VisibilityProperty, InUnitCycleInfoList2Binding);

                Tab2_In_TF_Num.Add(new Label());
                Binding InUnitCycleInfoList10Binding = new Binding
                {
                    Source = BindInUnitCycleInfoList[s],
                    Path = new PropertyPath("TF_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_In_TF_Num[s].SetBinding(ContentProperty, InUnitCycleInfoList10Binding);
                Tab2_In_TF[s].Content = Tab2_In_TF_Num[s].Content;

                // HP here reads the indoor HP_Num, separate from the outdoor HP label above.
                Tab2_In_HP.Add(new Label
                {
                    Margin = new Thickness(34, 110, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridSyukai[s].Children.Add(Tab2_In_HP[s]);
                Tab2_In_HP[s].SetBinding(VisibilityProperty, InUnitCycleInfoList2Binding);

                Tab2_In_HP_Num.Add(new Label());
                Binding InUnitCycleInfoList11Binding = new Binding
                {
                    Source = BindInUnitCycleInfoList[s],
                    Path = new PropertyPath("HP_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_In_HP_Num[s].SetBinding(ContentProperty, InUnitCycleInfoList11Binding);
                Tab2_In_HP[s].Content = Tab2_In_HP_Num[s].Content;

                Tab2_In_Fan.Add(new Label
                {
                    Margin = new Thickness(34, 120, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridSyukai[s].Children.Add(Tab2_In_Fan[s]);
                Tab2_In_Fan[s].SetBinding(VisibilityProperty, InUnitCycleInfoList2Binding);

                Tab2_In_Fan_Num.Add(new Label());
                Binding InUnitCycleInfoList12Binding = new Binding
                {
                    Source = BindInUnitCycleInfoList[s],
                    Path = new PropertyPath("FAN_Num"),
                    Mode = BindingMode.OneWay
                };

                Tab2_In_Fan_Num[s].SetBinding(ContentProperty, InUnitCycleInfoList12Binding);
                Tab2_In_Fan[s].Content = Tab2_In_Fan_Num[s].Content;

                // One label at (50, 135) shows two values, the mode and the lamp state, on the
                // same line as the unit number.
                Tab2_In_OpeReq.Add(new Label
                {
                    Margin = new Thickness(50, 135, 0, 0),
                    Padding = new Thickness(0),
                    FontSize = 10,
                    FontWeight = FontWeights.Bold
                });
                gridSyukai[s].Children.Add(Tab2_In_OpeReq[s]);
                Tab2_In_OpeReq[s].SetBinding(VisibilityProperty, InUnitCycleInfoList2Binding);

                // 室内機運転モード
                Tab2_In_Ope_Num.Add(new Label());
                // The mode value is bound on its helper only. It reaches the screen through the
                // joined text built below.
                Binding InUnitCycleInfoList13Binding = new Binding
                {
                    Source = BindInUnitCycleInfoList[s],
                    Path = new PropertyPath("MODE_Num"),
                    Mode = BindingMode.OneWay
                };
                Tab2_In_Ope_Num[s].SetBinding(ContentProperty, InUnitCycleInfoList13Binding);

                // 室内機運転ランプ
                Tab2_In_Req_Num.Add(new Label());
                // The lamp helper follows the same pattern. Both helpers must be bound before the
                // join reads them.
                Binding InUnitCycleInfoList14Binding = new Binding
                {
                    Source = BindInUnitCycleInfoList[s],
                    Path = new PropertyPath("REQ_Num"),
                    Mode = BindingMode.OneWay
                };
                Tab2_In_Req_Num[s].SetBinding(ContentProperty, InUnitCycleInfoList14Binding);

                // The two helper contents are joined with a space. The ?. operator turns a missing
                // Content into null, and string concatenation treats null as empty. With both
                // missing the label shows a single space; with only the mode set it shows the mode
                // followed by a space.
                Tab2_In_OpeReq[s].Content = Tab2_In_Ope_Num[s].Content?.ToString() + " " + Tab2_In_Req_Num[s].Content?.ToString();

                // 室内機タブ選択時イベント
                Tab2_In_Button.Add(new ToggleButton
                {
                    Background = Brushes.Transparent,
                    Style = FindResource("Cycle_Button") as Style,
                    Tag = s.ToString()
                });

                // Added last to the cell, the button lies above the images and labels. As with the
                // outdoor buttons, it needs the Cycle_Button resource, and its Tag stores s as a
                // string.
                gridSyukai[s].Children.Add(Tab2_In_Button[s]);
                // InUnitClick receives the button as sender, so the Tag tells which of the 128
                // cells was clicked.
                Tab2_In_Button[s].Click += InUnitClick;
            }
        }
    }
}
