/*
 * Builds the grid of 128 indoor-unit toggle buttons and handles selecting indoor and outdoor
 * units, keeping the tab 1 buttons and the tab 2 cycle-diagram buttons in step. Each button's
 * icons and texts bind to its entry in BindInUnitButtonInfoList. A button's Tag holds its 0-based
 * index; the click handlers turn that into the 1-based SelectedInUnitId or SelectedOutUnitId. The
 * detail updates then read that id from UnitDataSet[SelectedId] and pass the values to the view
 * model. ControlInit2 enables only the units marked valid in the chosen data set, and
 * CapaWeight_Change writes the capacity unit into three labels.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using DataFrames;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_shrm_u：室内機エリアの作成、ユニットの選択と詳細情報、能力の単位
    /// </summary>
    public partial class SystemConfigPage_shrm_u : Page, ISystemConfigPage
    {
        /// <summary>
        /// 室内機128台のボタンを InUnitHorizontalCount 台ずつ並べる（表示は BindInUnitButtonInfoList）
        /// </summary>
        private void CreateInUnitArea()
        {
            IconUriConverter iconConverter = new IconUriConverter();
            for (int i = 0; i < 128; i++)
            {
                // A new horizontal row starts every InUnitHorizontalCount buttons; with a count of
                // 16, buttons 0–15 fill the first row, 16 opens the second, and the 128 buttons
                // make 8 rows.
                if (i % InUnitHorizontalCount == 0)
                {
                    InUnitListStack.Add(new StackPanel() { Orientation = Orientation.Horizontal });
                    // The last StackPanel in InUnitListStack is always the current row, which is
                    // where the button is added at the end of the loop.
                    InUnitPanel.Children.Add(InUnitListStack[InUnitListStack.Count - 1]);
                }

                // 左：運転モード・通知・チェックのアイコン
                InUnitModeIcon.Add(new Image() { Height = 14 });
                // These bindings have no source, so they resolve against the button's DataContext,
                // BindInUnitButtonInfoList[i], which is set further down.
                InUnitModeIcon[i].SetBinding(Image.SourceProperty, new Binding("ModeIcon") { Converter = iconConverter });
                InUnitNoticeIcon.Add(new Image() { Height = 14 });
                InUnitNoticeIcon[i].SetBinding(Image.SourceProperty, new Binding("NoticeIcon") { Converter = iconConverter });
                InUnitCheckIcon.Add(new Image() { Height = 14 });
                InUnitCheckIcon[i].SetBinding(Image.SourceProperty, new Binding("CheckIcon") { Converter = iconConverter });
                InUnitLeftGrid.Add(new Grid());
                InUnitLeftGrid[i].RowDefinitions.Add(new RowDefinition());
                InUnitLeftGrid[i].RowDefinitions.Add(new RowDefinition());
                InUnitLeftGrid[i].RowDefinitions.Add(new RowDefinition());
                // The mode icon stays in row 0, the default, so the three icons stack from top to
                // bottom.
                Grid.SetRow(InUnitNoticeIcon[i], 1);
                Grid.SetRow(InUnitCheckIcon[i], 2);
                InUnitLeftGrid[i].Children.Add(InUnitModeIcon[i]);
                InUnitLeftGrid[i].Children.Add(InUnitNoticeIcon[i]);
                InUnitLeftGrid[i].Children.Add(InUnitCheckIcon[i]);
                DockPanel.SetDock(InUnitLeftGrid[i], Dock.Left);

                // 下：能力と形態番号
                InUnitHPText.Add(new TextBlock() { HorizontalAlignment = HorizontalAlignment.Left });
                InUnitHPText[i].SetBinding(TextBlock.TextProperty, new Binding("HP"));
                InUnitKindNum.Add(new Label() { Padding = new Thickness(0), HorizontalAlignment = HorizontalAlignment.Right });
                InUnitKindNum[i].SetBinding(ContentControl.ContentProperty, new Binding("TypeNum"));
                InUnitBottomGrid.Add(new Grid());
                // Both texts share the grid's single cell; their Left and Right alignments put the
                // capacity and the type number at opposite ends.
                InUnitBottomGrid[i].Children.Add(InUnitHPText[i]);
                InUnitBottomGrid[i].Children.Add(InUnitKindNum[i]);
                DockPanel.SetDock(InUnitBottomGrid[i], Dock.Bottom);

                // 中央：形態の画像、外気処理、リークディテクタ
                InUnitKindImage.Add(new Image());
                InUnitKindImage[i].SetBinding(Image.SourceProperty, new Binding("TypeImage") { Converter = iconConverter });
                InUnitIsSpecialImage.Add(new Image() { Height = 14, HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Top });
                InUnitIsSpecialImage[i].SetBinding(Image.SourceProperty, new Binding("SpIcon") { Converter = iconConverter });
                LeakDetectorImage.Add(new Image());
                // Unlike the other images, this binding uses no IconUriConverter, so
                // Leak_DetectorImage must already be a usable image source.
                LeakDetectorImage[i].SetBinding(Image.SourceProperty, new Binding("Leak_DetectorImage"));
                // The three images overlap in one cell, and later children are drawn on top, so
                // the special-unit icon and the leak image lie over the type image.
                Grid center = new Grid();
                center.Children.Add(InUnitKindImage[i]);
                center.Children.Add(InUnitIsSpecialImage[i]);
                center.Children.Add(LeakDetectorImage[i]);

                // The docked left and bottom parts are added before center, so center, added last,
                // fills what space remains.
                InUnitDock.Add(new DockPanel() { Width = InUnitBottunWidth, Height = BaseInUnitBottunHeight });
                InUnitDock[i].Children.Add(InUnitLeftGrid[i]);
                InUnitDock[i].Children.Add(InUnitBottomGrid[i]);
                InUnitDock[i].Children.Add(center);
                // Exist hides only the button's content; the button itself stays in the grid, so
                // positions do not shift.
                InUnitDock[i].SetBinding(UIElement.VisibilityProperty, new Binding("Exist") { Converter = new VisibilityConverter() });
                // The dock keeps its base size and the Viewbox scales it. The button width below
                // keeps the same aspect ratio: with a width of 60, a base height of 60 and a
                // height of 45, the button is 45 wide.
                InUnitViewbox.Add(new Viewbox() { Child = InUnitDock[i] });

                InUnitTextBlock.Add(new TextBlock());
                InUnitTextBlock[i].SetBinding(TextBlock.TextProperty, new Binding("ToolTip"));

                // ボタン：テンプレートは InUnitButtonInfo.Template（運転状態）で切り替わる
                InUnits.Add(new ToggleButton()
                {
                    Tag = i.ToString(),
                    Width = InUnitBottunWidth * InUnitBottunHeight / BaseInUnitBottunHeight,
                    Height = InUnitBottunHeight,
                    Margin = new Thickness(2),
                    DataContext = BindInUnitButtonInfoList[i],
                    Style = FindResource("InUnitButtonStyle") as Style,
                    Content = InUnitViewbox[i],
                    ToolTip = InUnitTextBlock[i],
                });
                // The Tag string set above is parsed back into the index by InUnitClick.
                InUnits[i].Click += InUnitClick;
                InUnitListStack[InUnitListStack.Count - 1].Children.Add(InUnits[i]);
            }
        }

        /// <summary>
        /// システムデータの入力可否状態の切替：その時刻に接続されているユニットだけ選べる
        /// </summary>
        private void ControlInit2(int selectedId)
        {
            for (int i = 0; i < OutUnits.Count; i++)
            {
                // The data accessors take 1-based unit numbers, so button i maps to unit i+1; any
                // result other than true disables the button.
                OutUnits[i].IsEnabled = UnitDataSet[selectedId].OutDoorData_get(i + 1).IsValid == true;
            }
            for (int i = 0; i < Tab2_Out_Button.Count; i++)
            {
                Tab2_Out_Button[i].IsEnabled = UnitDataSet[selectedId].OutDoorData_get(i + 1).IsValid == true;
            }
            for (int i = 0; i < InUnits.Count; i++)
            {
                InUnits[i].IsEnabled = UnitDataSet[selectedId].InDoorData_get(i + 1).IsValid == true;
            }
            for (int i = 0; i < Tab2_In_Button.Count; i++)
            {
                Tab2_In_Button[i].IsEnabled = UnitDataSet[selectedId].InDoorData_get(i + 1).IsValid == true;
            }
        }

        /// <summary>
        /// 北米：能力の単位（HP）の表示を Ton / kBtu（m_cmnInfo.capacityWeightUnit）にする
        /// </summary>
        private void CapaWeight_Change()
        {
            string unit = m_cmnInfo.capacityWeightUnit.ToString();
            TotalHPLabel.Content = unit;
            InUnit_TotalHP_Name_Label.Content = unit;
            OutUnit_TotalHP_Name_Label.Content = unit;
        }

        /// <summary>
        /// 室内機ボタンの選択を検出
        /// </summary>
        private bool InUnitSelectedCheck()
        {
            // IsChecked is nullable, so only an explicit true counts as selected; an empty list
            // gives false.
            bool returnValue = false;

            for (int i = 0; i < InUnits.Count; i++)
            {
                if (InUnits[i].IsChecked == true)
                {
                    returnValue = true;
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 室外機の選択（タブ1の室外機ボタン、タブ2の室外機サイクル図。Tag は室外機の番号-1）
        /// </summary>
        private void OutUnitClick(object sender, RoutedEventArgs e)
        {
            // Tag must be a string holding an integer, or the cast or the parse throws; Tag "3"
            // selects unit 4.
            int index = int.Parse((string)((FrameworkElement)sender).Tag);
            for (int i = 0; i < OutUnits.Count; i++)
            {
                // Each checked flag is set explicitly, so clicking the selected button again keeps
                // it checked and only one unit stays selected on both tabs.
                OutUnits[i].IsChecked = (i == index);
            }
            for (int i = 0; i < Tab2_Out_Button.Count; i++)
            {
                Tab2_Out_Button[i].IsChecked = (i == index);
            }
            // This id must be set before OutUnitDetailUpdate, which reads it.
            SelectedOutUnitId = index + 1;
            OutUnitDetailUpdate();
        }

        /// <summary>
        /// 室内機の選択（タブ1の室内機ボタン、タブ2の室内機サイクル図。Tag は室内機の番号-1）
        /// </summary>
        private void InUnitClick(object sender, RoutedEventArgs e)
        {
            int index = int.Parse((string)((FrameworkElement)sender).Tag);
            for (int i = 0; i < InUnits.Count; i++)
            {
                InUnits[i].IsChecked = (i == index);
            }
            for (int i = 0; i < Tab2_In_Button.Count; i++)
            {
                Tab2_In_Button[i].IsChecked = (i == index);
            }
            SelectedInUnitId = index + 1;
            InUnitDetailUpdate();
            // InUnitUpdate runs after the detail values have been refreshed.
            InUnitUpdate();
        }

        /// <summary>
        /// 選択中の室外機の詳細情報（メイン画面の室外機情報）：DetailInfomationKindSetting の項目の値
        /// </summary>
        private void OutUnitDetailUpdate()
        {
            // With no selection (id 0) the list stays empty, but the item kinds are still sent, so
            // the view model receives empty values.
            ViewValue_O.Clear();
            if (SelectedOutUnitId > 0)
            {
                // Reads from the data set at SelectedId, not from the id passed to ControlInit2.
                ViewValue_O.AddRange(global::ViewModel.DetailValues(UnitDataSet[SelectedId].OutDoorData_get(SelectedOutUnitId)));
            }
            m_cmnInfo._ViewModel.OutDoorInfo_set(ViewKind_O, ViewValue_O);
        }

        /// <summary>
        /// 選択中の室内機の詳細情報（メイン画面の室内機情報）：DetailInfomationKindSetting の項目の値
        /// </summary>
        private void InUnitDetailUpdate()
        {
            ViewValue_I.Clear();
            if (SelectedInUnitId > 0)
            {
                ViewValue_I.AddRange(global::ViewModel.DetailValues(UnitDataSet[SelectedId].InDoorData_get(SelectedInUnitId)));
            }
            m_cmnInfo._ViewModel.InDoorInfo_set(ViewKind_I, ViewValue_I);
        }
    }
}
