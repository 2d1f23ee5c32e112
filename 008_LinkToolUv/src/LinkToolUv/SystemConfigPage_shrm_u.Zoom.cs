namespace LinkToolUv
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;

    /// <summary>
    /// SystemConfigPage.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_shrm_u : Page, ISystemConfigPage
    {
        /// <summary>
        /// callback process on MouseWheel
        /// change zoom ratio of IndoorUnitPanel, enlarge/reduce all the displayed elements
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">MouseWheelEventArgs data</param>
        private void InUnitPanel_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // determines whether ctrl key is pressed
            if ((Keyboard.Modifiers & ModifierKeys.Control) != 0)
            {
                if (e.Delta > 0)
                {
                    // If IU display magnification is not maximum, enlarge
                    if (InUnitBottunHeight < InUnitBottunHeightMax)
                    {
                        // The guard compares the button height with its maximum, not the slider
                        // value. The slider also clamps Value to its Maximum.
                        ++ZoomSlider.Value;
                    }
                }
                else
                {
                    // If IU display magnification is above zero, reduce
                    if (ZoomSlider.Value > 0)
                    {
                        --ZoomSlider.Value;
                    }
                }

                // This is stored even when ZoomRemember is false.
                m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
                e.Handled = true;
            }

            base.OnMouseWheel(e);
        }

        /// <summary>
        /// change zoom ratio of CycleDataPanel in MouseWheel
        /// enlarge/reduce cycle data contents
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">MouseWheelEventArgs data</param>
        private void CycleDataPanel_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // determines whether ctrl key is pressed
            if ((Keyboard.Modifiers & ModifierKeys.Control) != 0)
            {
                const double enlargeRatio = 1.01;
                const double reduceRatio = 0.99;

                // A zero Delta takes the reduce branch. Steps compound rather than cancel: one
                // step up and one down gives 1.01 * 0.99 = 0.9999 of the original size.
                double ratio = (e.Delta > 0) ? enlargeRatio : reduceRatio;
                // This needs an explicit Width and Height; an Auto (NaN) size stays NaN after
                // multiplying.
                CycleDataPanel.Width *= ratio;
                CycleDataPanel.Height *= ratio;

                e.Handled = true;
            }

            base.OnMouseWheel(e);
        }

        /// <summary>
        /// InUnitPanel syncronized scrollbar event
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">ScrollChangedEventArgs data</param>
        private void InUnitScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            double x = e.HorizontalOffset;
            double y = e.VerticalOffset;

            // This keeps both rulers aligned with the scrolled indoor unit area.
            InUnitHorizontalcalScale.ScrollToHorizontalOffset(x);
            InUnitVerticalScale.ScrollToVerticalOffset(y);
        }

        /// <summary>
        /// Zoom_Bottun click event
        /// change zoom ratio of IndoorUnitPanel, change all the displayed elements
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">RoutedEventArgs data</param>
        private void ZoomBottunUpDown(object sender, RoutedEventArgs e)
        {
            // When the slider is reduced by -, and the slider value is divisible by 10, 
            // follows the 10 % rule
            if (sender == ZoomDown && ZoomSlider.Value % 10 == 0)
            {
                // A value already on a multiple of 10 drops a full step (40 becomes 30). Any other
                // value is only truncated below (47 becomes 40).
                ZoomSlider.Value -= 10;
            }

            if (sender == ZoomUp)
            {
                // After the truncation below, 47 becomes 57 and then 50.
                ZoomSlider.Value += 10;
            }

            // match the zoom value to %
            ZoomSlider.Value = ((int)(ZoomSlider.Value / 10)) * 10;
            // This is stored even when ZoomRemember is false.
            m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
        }

        /// <summary>
        /// ZoomSlider value of changed event
        /// change zoom ratio according to value of slider
        /// change all the display elements and value of zoomrate
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">RoutedPropertyChangedEventArgs data</param>
        private void ZoomSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e)
        {
            // change InUnitBottunHeight by value of slider
            InUnitBottunHeight = BaseInUnitBottunHeight * (ZoomSlider.Value / InUnitSliderCenterOffset);

            // keep a minimum height when the slider value is small
            if (ZoomSlider.Value < 10)
            {
                // This is an absolute floor of 10 pixels, not scaled by BaseInUnitBottunHeight.
                InUnitBottunHeight = 10;
            }

            // Change the display elements of the IU, change their width and height
            for (int i = 0; i < InUnitLabelHorizontal.Count; i++)
            {
                // The width scales by the same factor as the height, so buttons keep the
                // InUnitBottunWidth to BaseInUnitBottunHeight aspect ratio.
                InUnitLabelHorizontal[i].Width = InUnitBottunWidth * InUnitBottunHeight / BaseInUnitBottunHeight;
            }

            for (int i = 0; i < InUnitLabelVertical.Count; i++)
            {
                InUnitLabelVertical[i].Height = InUnitBottunHeight;
            }

            for (int i = 0; i < InUnits.Count; i++)
            {
                InUnits[i].Height = InUnitBottunHeight;
                InUnits[i].Width = InUnitBottunWidth * InUnitBottunHeight / BaseInUnitBottunHeight;
            }

            // calculate and display in percentage values
            ZoomRate.Content = ((int)(ZoomSlider.Value / InUnitSliderCenterOffset * 100)).ToString() + "%";

            // Memory zoom rate
            if (m_cmnInfo.ZoomRemember != false)
            {
                // The zoom is stored only when ZoomRemember is set.
                m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
            }
        }

        /// <summary>
        /// Restore the stored zoom value, change the display element with m_cmnInfo setting value
        /// </summary>
        private void ZoomSlider_Remember()
        {
            // apply the stored zoom value
            ZoomSlider.Value = m_cmnInfo.SystemConfigPageZoomValue;

            // If the value is not 100%, change indoor unit
            if (m_cmnInfo.SystemConfigPageZoomValue != InUnitSliderCenterOffset)
            {
                // Similarly, changes the display magnification and values of the IU display element
                InUnitBottunHeight = BaseInUnitBottunHeight * (ZoomSlider.Value / InUnitSliderCenterOffset);

                // Here the floor is 2, while slider changes use 10.
                if (ZoomSlider.Value < 2)
                {
                    InUnitBottunHeight = 2;
                }

                for (int i = 0; i < InUnitLabelHorizontal.Count; i++)
                {
                    InUnitLabelHorizontal[i].Width = InUnitBottunWidth * InUnitBottunHeight / BaseInUnitBottunHeight;
                }

                for (int i = 0; i < InUnitLabelVertical.Count; i++)
                {
                    InUnitLabelVertical[i].Height = InUnitBottunHeight;
                }

                for (int i = 0; i < InUnits.Count; i++)
                {
                    InUnits[i].Height = InUnitBottunHeight;
                    InUnits[i].Width = InUnitBottunWidth * InUnitBottunHeight / BaseInUnitBottunHeight;
                }

                // The cast truncates toward zero. A Value equal to InUnitSliderCenterOffset shows
                // 100%.
                ZoomRate.Content = ((int)(ZoomSlider.Value / InUnitSliderCenterOffset * 100)).ToString() + "%";
            }
        }

        /// <summary>
        /// button click processing to adjust IU display section to the window size, call ZoomFitExecute
        /// </summary>
        /// <param name="sender">Ojbct sender</param>
        /// <param name="e">RoutedEventArgs data</param>
        private void ZoomFit_Click(object sender, RoutedEventArgs e)
        {
            ZoomFitExecute();
        }

        /// <summary>
        /// Adjust IndoorUnitPlacementArea display section to horizontal width
        /// </summary>
        private void ZoomFitExecute()
        {
            // leave a margin of 72 + 50 when adjusting to the window size
            int newPhaseValue = (int)((IndoorUnitPlacementArea.ActualWidth - 72 - 50) / 10 / InUnitBottunWidth * 100);
            double newInUnitBottunWidth = InUnitBottunWidth * newPhaseValue / 100;
            InUnitBottunHeight = BaseInUnitBottunHeight * newPhaseValue / 100;

            for (int i = 0; i < InUnitLabelHorizontal.Count; i++)
            {
                InUnitLabelHorizontal[i].Width = newInUnitBottunWidth;
            }

            for (int i = 0; i < InUnitLabelVertical.Count; i++)
            {
                InUnitLabelVertical[i].Height = InUnitBottunHeight;
            }

            for (int i = 0; i < InUnits.Count; i++)
            {
                InUnits[i].Height = InUnitBottunHeight;
                InUnits[i].Width = newInUnitBottunWidth;
            }

            // newPhaseValue is a percentage of InUnitBottunWidth, but the label below divides it
            // by InUnitSliderCenterOffset. Setting Value is also coerced into the slider's
            // Minimum..Maximum range.
            ZoomSlider.Value = newPhaseValue;
            ZoomRate.Content = ((int)(ZoomSlider.Value / InUnitSliderCenterOffset * 100)).ToString() + "%";

            // This is stored even when ZoomRemember is false.
            m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
        }
    }
}
