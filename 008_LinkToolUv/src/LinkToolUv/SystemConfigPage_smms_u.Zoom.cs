/*
 * Resizes the indoor unit placement grid. Ctrl+wheel, the step buttons and the fit button all
 * change ZoomSlider's value. ZoomSlider_ValueChanged and ZoomSlider_Remember turn that value into
 * the button height, keeping the width in proportion to InUnitBottunHeight over
 * BaseInUnitBottunHeight, and apply it to every unit button and room label. The value is saved in
 * m_cmnInfo.SystemConfigPageZoomValue so it can be restored later.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Net.Sockets;
using System.Windows.Controls.Primitives;

namespace LinkToolUv
{
	/// <summary>
	/// 画面中央の室内配置タブ画面。
	/// </summary>
	public partial class SystemConfigPage_smms_u : Page, ISystemConfigPage
	{
		/// <summary>
		/// ズーム機能
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void InUnitPanel_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
		{

			if ((Keyboard.Modifiers & ModifierKeys.Control) != 0)
			{
				if (e.Delta > 0)
				{
					// Zooming in stops once the button height reaches InUnitBottunHeightMax, so
					// the slider is not raised past the size limit.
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
				m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
				e.Handled = true;
			}

			// The base wheel handling still runs even after Ctrl+wheel has been marked handled.
			base.OnMouseWheel(e);
		}

		private void CycleDataPanel_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
		{

			if ((Keyboard.Modifiers & ModifierKeys.Control) != 0)
			{
				if (e.Delta > 0)
				{
					// Each Ctrl+wheel step scales the panel by 1%. Growing then shrinking does not
					// restore the exact size: 1.01 × 0.99 = 0.9999.
					CycleDataPanel.Width *= 1.01;
					CycleDataPanel.Height *= 1.01;
				}
				else
				{
					CycleDataPanel.Width *= 0.99;
					CycleDataPanel.Height *= 0.99;
				}

				e.Handled = true;
			}

			base.OnMouseWheel(e);
		}

		private void InUnitScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			var horOffset = e.HorizontalOffset;
			var vertOffset = e.VerticalOffset;

			// Scrolls the horizontal and vertical scales by the same offsets, so they stay aligned
			// with the scrolled unit grid.
			InUnitHorizontalcalScale.ScrollToHorizontalOffset(horOffset);
			InUnitVerticalScale.ScrollToVerticalOffset(vertOffset);
		}

		private void ZoomBottunUpDown(object sender, RoutedEventArgs e)
		{
			if (sender == ZoomDown)
			{
				// ZoomDown only subtracts 10 when the value is already a multiple of 10; any other
				// value is just truncated by the next step. For example, 47 becomes 40, and 40
				// becomes 30.
				if (ZoomSlider.Value % 10 == 0)
				{
					ZoomSlider.Value -= 10;
				}
			}
			else if (sender == ZoomUp)
			{
				ZoomSlider.Value += 10;
			}

			// Snaps the value to a multiple of 10. For example, ZoomUp from 47 gives 57, which
			// becomes 50.
			ZoomSlider.Value = (int)(ZoomSlider.Value / 10) * 10;

			m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
		}

		private void ZoomSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// A slider value equal to InUnitSliderCenterOffset gives BaseInUnitBottunHeight, shown
			// as 100%.
			InUnitBottunHeight = BaseInUnitBottunHeight * (ZoomSlider.Value / InUnitSliderCenterOffset);

			// Below a slider value of 10 the height is fixed at 10.
			if (10 > ZoomSlider.Value)
			{
				InUnitBottunHeight = 10;
			}

			// 室番ラベルのサイズ変更
			// 幅
			for (int i = 0; i < InUnitLabelHorizontal.Count; i++)
			{
				InUnitLabelHorizontal[i].Width = InUnitBottunWidth * InUnitBottunHeight / BaseInUnitBottunHeight;
			}
			// 高さ
			for (int i = 0; i < InUnitLabelVertical.Count; i++)
			{
				InUnitLabelVertical[i].Height = InUnitBottunHeight;
			}

			// 室内機ボタンのサイズ変更				
			for (int i = 0; i < InUnits.Count; i++)
			{
				InUnits[i].Height = InUnitBottunHeight;
				InUnits[i].Width = InUnitBottunWidth * InUnitBottunHeight / BaseInUnitBottunHeight;
			}

			ZoomRate.Content = ((int)((ZoomSlider.Value / InUnitSliderCenterOffset) * 100)).ToString() + "%";

			// The value is saved here only when ZoomRemember is set; the buttons and wheel handler
			// save it themselves.
			if (true == m_cmnInfo.ZoomRemember)
			{
				m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
			}
		}

		/// <summary>
		/// 起動時にスライダーが保持している値を画面に反映する。
		/// </summary>
		private void ZoomSlider_Remember()
		{
			ZoomSlider.Value = m_cmnInfo.SystemConfigPageZoomValue;

			// When the stored value equals the center offset, no resizing happens.
			if (InUnitSliderCenterOffset != m_cmnInfo.SystemConfigPageZoomValue)
			{
				InUnitBottunHeight = BaseInUnitBottunHeight * (ZoomSlider.Value / InUnitSliderCenterOffset);

				// This path uses a floor of 2, while ZoomSlider_ValueChanged uses 10.
				if (2 > ZoomSlider.Value)
				{
					InUnitBottunHeight = 2;
				}

				// 室番ラベルのサイズ変更
				// 幅
				for (int i = 0; i < InUnitLabelHorizontal.Count; i++)
				{
					InUnitLabelHorizontal[i].Width = InUnitBottunWidth * InUnitBottunHeight / BaseInUnitBottunHeight;
				}
				// 高さ
				for (int i = 0; i < InUnitLabelVertical.Count; i++)
				{
					InUnitLabelVertical[i].Height = InUnitBottunHeight;
				}

				// 室内機ボタンのサイズ変更				
				for (int i = 0; i < InUnits.Count; i++)
				{
					InUnits[i].Height = InUnitBottunHeight;
					InUnits[i].Width = InUnitBottunWidth * InUnitBottunHeight / BaseInUnitBottunHeight;
				}

				ZoomRate.Content = ((int)((ZoomSlider.Value / InUnitSliderCenterOffset) * 100)).ToString() + "%";
			}
		}

		private void ZoomFit_Click(object sender, RoutedEventArgs e)
		{
			ZoomFitExecute();
		}

		private void ZoomFitExecute()
		{
			// Takes a tenth of the width left after subtracting 72 and 50, as a percentage of
			// InUnitBottunWidth. For example, an ActualWidth of 1122 and a button width of 50 give
			// (1000/10)/50×100 = 200.
			int iWidthRate = (int)(((IndoorUnitPlacementArea.ActualWidth - 72 - 50) / 10) / InUnitBottunWidth * 100);
			double dWidth = (InUnitBottunWidth) * iWidthRate / 100;
			InUnitBottunHeight = BaseInUnitBottunHeight * iWidthRate / 100d;

			// 室番ラベルのサイズ変更
			// 幅
			for (int i = 0; i < InUnitLabelHorizontal.Count; i++)
			{
				InUnitLabelHorizontal[i].Width = dWidth;
			}
			// 高さ
			for (int i = 0; i < InUnitLabelVertical.Count; i++)
			{
				InUnitLabelVertical[i].Height = InUnitBottunHeight;
			}

			// 室内機ボタンのサイズ変更				
			for (int i = 0; i < InUnits.Count; i++)
			{
				InUnits[i].Height = InUnitBottunHeight;
				InUnits[i].Width = dWidth;
			}

			ZoomSlider.Value = iWidthRate;

			ZoomRate.Content = ((int)((ZoomSlider.Value / InUnitSliderCenterOffset) * 100)).ToString() + "%";

			m_cmnInfo.SystemConfigPageZoomValue = ZoomSlider.Value;
		}
	}
}
