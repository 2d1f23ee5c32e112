/*
 * Zoom control for the indoor-unit placement area, plus Ctrl+wheel resizing of the cycle data
 * panel and keeping the rulers in line with scrolling. The Ctrl+wheel handler and the up/down
 * buttons only move ZoomSlider. ZoomSlider_ValueChanged then turns the slider value into
 * InUnitBottunHeight and resizes every unit button and ruler label from it. ZoomSlider_Remember
 * and ZoomFitExecute set the same sizes directly. The current slider value is kept in
 * m_cmnInfo.SystemConfigPageZoomValue so it can be restored later.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq.Expressions;
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Media.Animation;
using static LinkToolUv.CmnInfo;
using System.Windows.Media.Media3D;
using OxyPlot.Wpf;
using System.Windows.Media.Effects;
using Communication;

namespace LinkToolUv
{
    /// <summary>
    /// システム構成(共有室専用)ページ
    /// </summary>
    public partial class SystemConfigPage_shrm_a : ISystemConfigPage
    {
        //-------------------------------------------------------
        // 関数
        //-------------------------------------------------------

        /// <summary>
        /// 室内機配置エリアのマウスホイール
        /// </summary>
        private void InUnitPanel_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Ctrlキーが押されたとき
            if (((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
            {
                // 拡大
                if (e.Delta > 0)
                {
                    // 室内機ボタンが、最大高さより小さいとき
                    if (InUnitBottunHeight < InUnitBottunHeightMax)
                    {
                        // Raising the slider fires ZoomSlider_ValueChanged, which recomputes
                        // InUnitBottunHeight, so the height check above always sees the result of
                        // the previous step.
                        ZoomSlider.Value += 1;
                    }
                }

                // 縮小
                else
                {
                    // ズーム率0%でないとき
                    if (ZoomSlider.Value > 0)
                    {
                        // Each wheel notch moves the slider by 1, and the check above keeps it
                        // from going below 0.
                        ZoomSlider.Value -= 1;
                    }
                }

                // ズーム値を保存
                m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
                // The event is marked handled only while Ctrl is held, so a plain wheel turn is
                // still left unhandled.
                e.Handled = true;
            }

            // The page's own OnMouseWheel is called in both cases, with or without Ctrl.
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// サイクルデータ表示パネルのマウスホイール
        /// </summary>
        private void CycleDataPanel_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Ctrlキーが押されたとき
            if (((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
            {
                // 拡大
                if (e.Delta > 0)
                {
                    // Scaling compounds per notch, so ten notches up give about 1.105 times the
                    // size. One notch up and one down give 1.01 × 0.99 = 0.9999, not exactly the
                    // start size. An unset (NaN) size stays NaN.
                    CycleDataPanel.Width *= 1.01;
                    CycleDataPanel.Height *= 1.01;
                }

                // 縮小
                else
                {
                    CycleDataPanel.Width *= 0.99;
                    CycleDataPanel.Height *= 0.99;
                }
                e.Handled = true;
            }

            base.OnMouseWheel(e);
        }

        /// <summary>
        /// スクロールビュー変更
        /// </summary>
        private void InUnitScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // The offsets of the placement scroll viewer are copied to the two ruler viewers so
            // the rulers follow the content.
            double scale_h, scale_v;
            scale_h = e.HorizontalOffset;
            scale_v = e.VerticalOffset;

            InUnitHorizontalcalScale.ScrollToHorizontalOffset(scale_h);
            InUnitVerticalScale.ScrollToVerticalOffset(scale_v);
        }

        /// <summary>
        /// スライダー上下ボタンクリック
        /// </summary>
        private void ZoomBottunUpDown(object sender, RoutedEventArgs e)
        {
            // スライダーを10減らす
            if (sender == ZoomDown)
            {
                // 10の倍数のとき
                if (ZoomSlider.Value % 10 == 0)
                {
                    // Down subtracts 10 only from an exact multiple, because the snap below
                    // already truncates any other value down. For example, 37 becomes 30 and 40
                    // becomes 30.
                    ZoomSlider.Value -= 10;
                }
            }

            // スライダーを10増やす
            if (sender == ZoomUp)
            {
                // With the snap below, Up always lands on the next multiple of 10, for example 37
                // → 47 → 40.
                ZoomSlider.Value += 10;
            }

            // 10の倍数にする
            ZoomSlider.Value = (int)(ZoomSlider.Value / 10) * 10;

            // ズーム値を保存
            m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
        }

        /// <summary>
        /// ズームスライダー値変更
        /// </summary>
        private void ZoomSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // 室内機ボタンの高さを設定
            InUnitBottunHeight = BaseInUnitBottunHeight * (ZoomSlider.Value / InUnitSliderCenterOffset);

            // 室内機ボタンの高さの最小値
            if (ZoomSlider.Value < 10)
            {
                // The floor is applied to the height, and the label and button widths are derived
                // from that height, so the widths are floored as well.
                InUnitBottunHeight = 10;
            }

            // 室内機ラベル
            // 幅を設定
            for (int i = 0; i < InUnitLabelHorizontal.Count; i++)
            {
                // The width uses the same ratio as the height (InUnitBottunHeight /
                // BaseInUnitBottunHeight), which keeps the base aspect ratio.
                InUnitLabelHorizontal[i].Width = InUnitBottunWidth * InUnitBottunHeight / BaseInUnitBottunHeight;
            }
            // 高さを設定
            for (int i = 0; i < InUnitLabelVertical.Count; i++)
            {
                InUnitLabelVertical[i].Height = InUnitBottunHeight;
            }

            // 室内機ボタン
            for (int i = 0; i < InUnits.Count; i++)
            {
                InUnits[i].Height = InUnitBottunHeight;
                InUnits[i].Width = InUnitBottunWidth * InUnitBottunHeight / BaseInUnitBottunHeight;
            }

            // The percentage is truncated. A slider value equal to InUnitSliderCenterOffset shows
            // 100%, and half of it shows 50%.
            ZoomRate.Content = (int)(ZoomSlider.Value / InUnitSliderCenterOffset * 100) + "%";

            // ズーム値を保存
            if (m_cmnInfo.ZoomRemember)
            {
                // Here the value is saved only when ZoomRemember is set, while the wheel, the
                // buttons and the fit always save it.
                m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
            }
        }

        /// <summary>
        /// ズームスライダー値記憶
        /// </summary>
        private void ZoomSlider_Remember()
        {
            // Assigning a new value fires ZoomSlider_ValueChanged. The block below then overwrites
            // its sizes, so a restored value from 2 up to 10 keeps its proportional height instead
            // of the floor of 10.
            ZoomSlider.Value = m_cmnInfo.SystemConfigPageZoomValue;

            // システム構成ページのズーム値が等倍でない場合
            if (m_cmnInfo.SystemConfigPageZoomValue != InUnitSliderCenterOffset)
            {
                // 室内機ボタンの高さを設定
                InUnitBottunHeight = BaseInUnitBottunHeight * (ZoomSlider.Value / InUnitSliderCenterOffset);

                // 室内機ボタンの高さの最小値
                if (ZoomSlider.Value < 2)
                {
                    // The floor on this path is 2, lower than the 10 used in
                    // ZoomSlider_ValueChanged.
                    InUnitBottunHeight = 2;
                }

                // 室内機ラベル
                // 幅を設定
                for (int i = 0; i < InUnitLabelHorizontal.Count; i++)
                {
                    InUnitLabelHorizontal[i].Width = InUnitBottunWidth * InUnitBottunHeight / BaseInUnitBottunHeight;
                }
                // 高さを設定
                for (int i = 0; i < InUnitLabelVertical.Count; i++)
                {
                    InUnitLabelVertical[i].Height = InUnitBottunHeight;
                }

                // 室内機ボタン
                for (int i = 0; i < InUnits.Count; i++)
                {
                    InUnits[i].Height = InUnitBottunHeight;
                    InUnits[i].Width = InUnitBottunWidth * InUnitBottunHeight / BaseInUnitBottunHeight;
                }

                ZoomRate.Content = (int)(ZoomSlider.Value / InUnitSliderCenterOffset * 100) + "%";
            }
        }

        /// <summary>
        /// ズームフィットボタン
        /// </summary>
        private void ZoomFit_Click(object sender, RoutedEventArgs e)
        {
            // All of the fit logic is in ZoomFitExecute.
            ZoomFitExecute();
        }

        /// <summary>
        /// 配置エリアの幅に合わせてズーム
        /// </summary>
        private void ZoomFitExecute()
        {
            // 配置エリアの幅からズーム率を算出
            int zoomfit_tmp = (int)((IndoorUnitPlacementArea.ActualWidth - 72- 50) / 10 / InUnitBottunWidth * 100);
            // The zoom percentage is (ActualWidth − 122) / 10 as a share of InUnitBottunWidth,
            // truncated. For example, a width of 1122 and an InUnitBottunWidth of 50 give 200, so
            // zoomfit is 100 per button.
            double zoomfit = InUnitBottunWidth * zoomfit_tmp / 100;

            // 室内機ボタンの高さを設定
            InUnitBottunHeight = BaseInUnitBottunHeight * zoomfit_tmp / 100;

            // 室内機ラベルの幅、高さを設定
            for (int i = 0; i < InUnitLabelHorizontal.Count; i++)
            {
                // The fit widths are set straight from zoomfit rather than derived from the height
                // ratio.
                InUnitLabelHorizontal[i].Width = zoomfit;
            }
            for (int i = 0; i < InUnitLabelVertical.Count; i++)
            {
                InUnitLabelVertical[i].Height = InUnitBottunHeight;
            }

            // ボタンの高さ、幅を都度設定
            for (int i = 0; i < InUnits.Count; i++)
            {
                InUnits[i].Height = InUnitBottunHeight;
                InUnits[i].Width = zoomfit;
            }

            // The slider takes the fit percentage itself. If the value changes,
            // ZoomSlider_ValueChanged fires and resizes again from ZoomSlider.Value /
            // InUnitSliderCenterOffset.
            ZoomSlider.Value = zoomfit_tmp;
            ZoomRate.Content = (int)(ZoomSlider.Value / InUnitSliderCenterOffset * 100) + "%";
            // The fit is saved whether or not ZoomRemember is set.
            m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
        }
    }
}
