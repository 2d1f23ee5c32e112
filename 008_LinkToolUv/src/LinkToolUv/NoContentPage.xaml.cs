/*
 * Blank page whose code-behind only loads its XAML, with no state or handlers.
 */
using System.Windows.Controls;

namespace LinkToolUv
{
    /// <summary>
    /// NoContentPage.xaml の相互作用ロジック
    /// 接続前・ファイルを開く前に表示する空のページ
    /// </summary>
    public partial class NoContentPage : Page
    {
        public NoContentPage()
        {
            InitializeComponent();
        }
    }
}
