/*
 * A WPF window whose constructor hooks its Closed event to clear the window reference held by the
 * CmnInfo singleton, so that reference never points at a closed window.
 */
using ServiceTool;
using System.Windows;
using System.Windows.Controls;

namespace LinkToolUv
{
    /// <summary>
    /// UV装置（シリーズ装置）用のシステム制御ウィンドウです。
    /// UV装置（シリーズ装置）での機能要件が明確となるまではシステム制御機能はダミーです。
    /// ダイアログ外側をクリックするとTopmost機能によりダイアログの後ろに隠れてしまう場合
    /// がるので一時的にTopmost機能を使っていませんので、今後、機能の追加を行う必要がある場合
    /// ダイアログがダイアログの外側をクリックしてもアクティブのまま背面に隠れない様に
    /// 一時的にTopmost機能の使用が必要となる場合があるのでご留意ください。
    /// </summary>
    public partial class SystemControlWindow : Window
    {
        public SystemControlWindow()
        {
            // Builds the controls declared in the window's XAML.
            InitializeComponent();
            // 閉じたウインドウは再表示できないので、次回は作り直す
            Closed += (sender, e) => CmnInfo.GetInstance()._SystemControlWindow = null;
        }
    }
}
