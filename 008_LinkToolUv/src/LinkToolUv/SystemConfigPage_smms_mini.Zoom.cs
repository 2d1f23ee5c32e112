/*
 * Zooms and scrolls the indoor-unit placement area and resizes the cycle-data panel on the system
 * configuration page. ZoomSlider holds the placement-area zoom. Ctrl+wheel, the up/down buttons
 * and the fit button all move the slider. Its ValueChanged handler then resizes every indoor-unit
 * button and both rows of scale labels from that value. The value is saved to
 * m_cmnInfo.SystemConfigPageZoomValue, and ZoomSlider_Remember reapplies it. Scrolling the
 * placement area keeps both scales aligned with it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using CommLog;


namespace LinkToolUv
{
    /// <summary>
    /// システム設定ページSMMS(mini)対応ページ
    /// </summary>
    public partial class SystemConfigPage_smms_mini : Page, ISystemConfigPage
    {
        /// <summary>
        /// 室内機設置エリアマウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InUnitPanel_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Only Ctrl+wheel zooms. A plain wheel leaves the event unhandled, so normal scrolling
            // still happens.
            if ((Keyboard.Modifiers & ModifierKeys.Control) != 0)
            {
                if (e.Delta > 0) // 方向 前
                {
                    // Each notch moves the slider by one, which raises ZoomSlider_ValueChanged to
                    // resize. Zooming in stops once the button height reaches
                    // InUnitBottunHeightMax, and zooming out stops at a slider value of zero.
                    if (InUnitBottunHeight < InUnitBottunHeightMax)
                    {
                        ZoomSlider.Value++;
                    }
                }
                else // 方向 後
                {
                    if (ZoomSlider.Value > 0)
                    {
                        ZoomSlider.Value--;
                    }
                }

                // The value is saved here on every zoom. ZoomSlider_ValueChanged saves it only
                // when ZoomRemember is on.
                m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
                e.Handled = true;
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// サイクルデータ表示枠 マウスホイールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CycleDataPanel_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if ((Keyboard.Modifiers & ModifierKeys.Control) != 0)
            {
                if (e.Delta > 0) // 方向 前
                {
                    // Each notch scales the panel by 1%, and zooming out does not exactly undo it.
                    // For example, a width of 100 goes to 101 on zoom in, then to 99.99 on zoom
                    // out.
                    CycleDataPanel.Width = CycleDataPanel.Width * 1.01;

                    CycleDataPanel.Height = CycleDataPanel.Height * 1.01;
                }
                else // 方向 後
                {
                    CycleDataPanel.Width = CycleDataPanel.Width * 0.99;

                    CycleDataPanel.Height = CycleDataPanel.Height * 0.99;
                }

                e.Handled = true;
            }
            base.OnMouseWheel(e);
        }
        /// <summary>
        /// 室内機設置エリアスクロールイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InUnitScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            double s = e.HorizontalOffset;
            double t = e.VerticalOffset;

            // The scale controls follow the placement area's scroll offsets, so the ruler labels
            // stay lined up with the scrolled buttons.
            InUnitHorizontalcalScale.ScrollToHorizontalOffset(s);
            InUnitVerticalScale.ScrollToVerticalOffset(t);
        }

        /// <summary>
        /// 倍率Down/Up ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoomBottunUpDown(object sender, RoutedEventArgs e)
        {
            // Down subtracts 10 only when the value is already a multiple of 10. Otherwise the
            // truncation below is enough to reach the lower multiple. For example, 47 with Down
            // gives 40, and 40 with Down gives 30.
            if ((sender == ZoomDown) && (ZoomSlider.Value % 10) == 0)
            {
                ZoomSlider.Value -= 10;
            }

            if (sender == ZoomUp)
            {
                ZoomSlider.Value += 10;
            }

            // Truncates to a multiple of 10. For example, 47 with Up gives 57, which becomes 50.
            ZoomSlider.Value = (int)(ZoomSlider.Value / 10) * 10;

            m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
        }

        /// <summary>
        /// 室内機設置エリア倍率スライダー変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoomSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Height grows linearly with the slider, and a slider value equal to
            // InUnitSliderCenterOffset gives the base height. Slider values below 10 pin the
            // height at 10.
            InUnitBottunHeight = (BaseInUnitBottunHeight) * (ZoomSlider.Value / InUnitSliderCenterOffset);

            if (ZoomSlider.Value < 10)
            {
                InUnitBottunHeight = 10;
            }

            for (int c = 0; c < InUnitLabelHorizontal.Count; c++)
            {
                // Widths use the same ratio as heights, so buttons keep their proportions.
                InUnitLabelHorizontal[c].Width = InUnitBottunWidth * InUnitBottunHeight / BaseInUnitBottunHeight;
            }

            for (int c = 0; c < InUnitLabelVertical.Count; c++)
            {
                InUnitLabelVertical[c].Height = InUnitBottunHeight;
            }

            for (int c = 0; c < InUnits.Count; c++)
            {
                InUnits[c].Height = InUnitBottunHeight;
                InUnits[c].Width = InUnitBottunWidth * InUnitBottunHeight / BaseInUnitBottunHeight;
            }

            // The percentage label is truncated to a whole number.
            ZoomRate.Content = ((int)(ZoomSlider.Value / InUnitSliderCenterOffset * 100)).ToString() + "%";

            if (m_cmnInfo.ZoomRemember == true)
            {
                m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
            }
        }

        /// <summary>
        /// 倍率のスライダー値記憶オンの場合
        /// </summary>
        private void ZoomSlider_Remember()
        {
            // Setting Value raises ValueChanged when the value changes. The block below repeats
            // the resizing with a floor of 2 and is skipped when the stored value is the centre
            // offset.
            ZoomSlider.Value = m_cmnInfo.SystemConfigPageZoomValue;

            if (m_cmnInfo.SystemConfigPageZoomValue != InUnitSliderCenterOffset)
            {
                InUnitBottunHeight = (BaseInUnitBottunHeight) * (ZoomSlider.Value / InUnitSliderCenterOffset);

                if (ZoomSlider.Value < 2)
                {
                    InUnitBottunHeight = 2;
                }

                for (int c = 0; c < InUnitLabelHorizontal.Count; c++)
                {
                    InUnitLabelHorizontal[c].Width = InUnitBottunWidth * InUnitBottunHeight / BaseInUnitBottunHeight;
                }

                for (int c = 0; c < InUnitLabelVertical.Count; c++)
                {
                    InUnitLabelVertical[c].Height = InUnitBottunHeight;
                }

                for (int c = 0; c < InUnits.Count; c++)
                {
                    InUnits[c].Height = InUnitBottunHeight;
                    InUnits[c].Width = InUnitBottunWidth * InUnitBottunHeight / BaseInUnitBottunHeight;
                }

                ZoomRate.Content = ((int)(ZoomSlider.Value / InUnitSliderCenterOffset * 100)).ToString() + "%";
            }
        }
        private void ZoomFit_Click(object sender, RoutedEventArgs e)
        {
            ZoomFitExecute();
        }

        /// <summary>
        /// フィットボタン処理
        /// </summary>
        private void ZoomFitExecute()
        {
            // Gives the zoom as an integer percentage. For example, an ActualWidth of 1122 and an
            // InUnitBottunWidth of 50 give (1122-72-50)/10/50*100 = 200. The button width then
            // becomes 50*200/100 = 100.
            int zoom = (int)(((IndoorUnitPlacementArea.ActualWidth - 72 - 50) / 10 / InUnitBottunWidth) * 100);

            double width = InUnitBottunWidth * zoom / 100;
            InUnitBottunHeight = (BaseInUnitBottunHeight) * zoom / 100;
            for (int c = 0; c < InUnitLabelHorizontal.Count; c++)
            {
                InUnitLabelHorizontal[c].Width = width;
            }

            for (int c = 0; c < InUnitLabelVertical.Count; c++)
            {
                InUnitLabelVertical[c].Height = InUnitBottunHeight;
            }

            for (int c = 0; c < InUnits.Count; c++)
            {
                InUnits[c].Height = InUnitBottunHeight;
                InUnits[c].Width = width;
            }

            // Assigning the slider raises ZoomSlider_ValueChanged when the value changes, and that
            // handler recomputes the sizes from the slider. The explicit sizing above is what
            // takes effect when the value does not change.
            ZoomSlider.Value = zoom;

            ZoomRate.Content = ((int)(ZoomSlider.Value / InUnitSliderCenterOffset * 100)).ToString() + "%";

            m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
        }
    }
}
