using System.Windows;

namespace LinkToolUv
{
    /// <summary>
    /// WaitingWindow.xaml の相互作用ロジック
    /// 通信・読み込み中の待機表示 (MainLinkToolUvWindow.SetLoadingUI が表示・非表示を切り替える)
    /// </summary>
    public partial class WaitingWindow : Window
    {
        public WaitingWindow()
        {
            InitializeComponent();
        }
    }
}
