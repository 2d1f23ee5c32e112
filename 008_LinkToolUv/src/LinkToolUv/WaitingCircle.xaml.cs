/*
 * Code-behind for an animated waiting indicator; it only loads its XAML.
 */
using System.Windows.Controls;

namespace LinkToolUv
{
    /// <summary>
    /// 通信中に回り続ける待ち表示です。
    /// </summary>
    public partial class WaitingCircle : UserControl
    {
        public WaitingCircle()
        {
            InitializeComponent();
        }
    }
}
