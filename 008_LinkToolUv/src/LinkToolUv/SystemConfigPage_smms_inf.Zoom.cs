/*
 * Handles zooming of the indoor-unit layout on this page through Ctrl+mouse wheel, zoom buttons, a
 * slider, a saved value and a fit-to-width command. Wheel and button handlers only change
 * ZoomSlider.Value; ZoomSlider_ValueChanged turns that value into button and label sizes. Button
 * height is BaseInUnitBottunHeight scaled by Value / InUnitSliderCenterOffset, so a value equal to
 * InUnitSliderCenterOffset gives base size and "100%". Width keeps the InUnitBottunWidth to
 * BaseInUnitBottunHeight ratio. m_cmnInfo.SystemConfigPageZoomValue holds the value that
 * ZoomSlider_Remember restores later.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_smms_inf.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_smms_inf : Page, ISystemConfigPage
    {
        /// <summary>
        /// 室内機配置マウスホイール
        /// </summary>
        /// <param name="sender">センダ</param>
        /// <param name="e">イベントデータ</param>
        private void InUnitPanel_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Only a wheel turn with Ctrl held zooms; without Ctrl the event is left unhandled so
            // normal scrolling can take it.
            if ((Keyboard.Modifiers & ModifierKeys.Control) != 0) // ヘッダ部の有無関係なく有効
            {
                // A Delta of zero takes the zoom-out branch.
                if (e.Delta > 0)
                {
                    // Zoom-in stops once the current button height reaches InUnitBottunHeightMax,
                    // and zoom-out stops at a slider value of 0, so each wheel event moves the
                    // slider by at most one step.
                    if (InUnitBottunHeight < InUnitBottunHeightMax)
                    {
                        ZoomSlider.Value++;
                    }
                }
                else
                {
                    if (ZoomSlider.Value > 0)
                    {
                        ZoomSlider.Value--;
                    }
                }
                // ズーム記憶用
                m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
                // Marking the event handled keeps ancestors that ignore handled events from also
                // acting on this wheel turn.
                e.Handled = true;
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// Ctrl+wheel resizes CycleDataPanel by 1% per event with no limit. The steps do not cancel
        /// out: 100 grows to 101, then shrinks to 99.99.
        /// </summary>
        private void CycleDataPanel_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if ((Keyboard.Modifiers & ModifierKeys.Control) != 0) // ヘッダ部の有無関係なく有効
            {
                if (e.Delta > 0)
                {
                    CycleDataPanel.Width *= 1.01; // 移動ユニットパネルの拡大
                    CycleDataPanel.Height *= 1.01;
                }
                else
                {
                    CycleDataPanel.Width *= 0.99; // 移動ユニットパネルの縮小
                    CycleDataPanel.Height *= 0.99;
                }
                e.Handled = true;
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// 室内機配置スクロールビュアーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InUnitScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Scrolls the horizontal and vertical scale strips to the layout's offsets so the
            // rulers stay lined up with the units.
            double HOffset = e.HorizontalOffset;
            double VOffset = e.VerticalOffset;
            InUnitHorizontalcalScale.ScrollToHorizontalOffset(HOffset);
            InUnitVerticalScale.ScrollToVerticalOffset(VOffset);
        }

        /// <summary>
        /// ズーム押下時
        /// </summary>
        /// <param name="sender">センダ</param>
        /// <param name="e">イベントデータ</param>
        private void ZoomBottunUpDown(object sender, RoutedEventArgs e)
        {
            // Zoom-down subtracts 10 only from a value already on a multiple of 10. Otherwise the
            // truncation below just drops it to the lower multiple: 37 becomes 30, and 40 becomes
            // 30.
            if (sender == ZoomDown)
            {
                if (ZoomSlider.Value % 10 == 0) ZoomSlider.Value -= 10;
            }
            if (sender == ZoomUp)
            {
                // Zoom-up then truncates, so 37 becomes 47 and then 40.
                ZoomSlider.Value += 10;
            }
            ZoomSlider.Value = (int)(ZoomSlider.Value / 10) * 10;
            m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
        }

        /// <summary>
        /// ズームスライダー値変更
        /// </summary>
        /// <param name="sender">センダ</param>
        /// <param name="e">イベントデータ</param>
        private void ZoomSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // With Value at half of InUnitSliderCenterOffset, height is half the base height and
            // the label reads "50%".
            InUnitBottunHeight = BaseInUnitBottunHeight * (ZoomSlider.Value / InUnitSliderCenterOffset);
            // Slider values below 10 pin the height at 10.
            if (ZoomSlider.Value < 10)
            {
                InUnitBottunHeight = 10;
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
            ZoomRate.Content = ((int)(ZoomSlider.Value / InUnitSliderCenterOffset * 100)).ToString() + "%";
            // Unlike the wheel, button and fit paths, a slider change is saved only when
            // ZoomRemember is set.
            if (m_cmnInfo.ZoomRemember == true)
            {
                m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
            }
        }

        /// <summary>
        /// Restores the saved slider value and redoes the sizing. It returns early when the saved
        /// value equals InUnitSliderCenterOffset, leaving sizes untouched. Here the height floor is
        /// 2 below a value of 2.
        /// </summary>
        private void ZoomSlider_Remember()
        {
            ZoomSlider.Value = m_cmnInfo.SystemConfigPageZoomValue;
            double dtmp = m_cmnInfo.SystemConfigPageZoomValue;
            if (dtmp == InUnitSliderCenterOffset) return;
            InUnitBottunHeight = BaseInUnitBottunHeight * (ZoomSlider.Value / InUnitSliderCenterOffset);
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
            ZoomRate.Content = ((int)(ZoomSlider.Value / InUnitSliderCenterOffset * 100)).ToString() + "%";
        }

        /// <summary>
        /// ズームフィット押下
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">イベントデータ</param>
        private void ZoomFit_Click(object sender, RoutedEventArgs e)
        {
            ZoomFitExecute();
        }

        /// <summary>
        /// ズームフィット処理
        /// </summary>
        private void ZoomFitExecute()
        {
            // For ActualWidth 1122 and InUnitBottunWidth 50: (1122 - 72 - 50) / 10 = 100, and 100
            // / 50 * 100 gives 200. Each unit then becomes 100 wide and twice the base height.
            int iTmp = (int)((IndoorUnitPlacementArea.ActualWidth - 72d - 50d) / 10d / InUnitBottunWidth * 100d); // スクロールバー幅やラベルの幅を考慮
            double dTmp = InUnitBottunWidth * iTmp / 100d;
            InUnitBottunHeight = BaseInUnitBottunHeight * iTmp / 100d;

            for (int i = 0; i < InUnitLabelHorizontal.Count; i++)
            {
                InUnitLabelHorizontal[i].Width = dTmp;
            }
            for (int i = 0; i < InUnitLabelVertical.Count; i++)
            {
                InUnitLabelVertical[i].Height = InUnitBottunHeight;
            }
            for (int i = 0; i < InUnits.Count; i++)
            {
                InUnits[i].Height = InUnitBottunHeight;
                InUnits[i].Width = dTmp;
            }
            // The percentage of button width is written directly as the slider value and saved for
            // later restore.
            ZoomSlider.Value = iTmp;
            ZoomRate.Content = ((int)(ZoomSlider.Value / InUnitSliderCenterOffset * 100)).ToString() + "%";
            m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
        }
    }
}
