/*
 * Shows one of two WPF images at a time by setting their Visibility; toggleSW holds which one,
 * Toggle flips it on each call and Off returns to the first image.
 */
using System.Windows;
using System.Windows.Controls;

namespace LinkToolUv
{
    /// <summary>
    /// 2枚の画像を交互に表示してファンの回転を見せます。
    /// </summary>
    public class ToggleImage
    {
        private readonly Image image1;
        private readonly Image image2;
        private bool _toggleSW;

        /// <summary>
        /// Without images the setter only stores the flag, because both null checks skip.
        /// </summary>
        public ToggleImage()
        {
        }

        public ToggleImage(Image image1, Image image2)
        {
            this.image1 = image1;
            this.image2 = image2;
            // Calling Off here makes the first image visible and the second hidden from the start.
            Off();
        }

        /// <summary>false: 1枚目を表示、true: 2枚目を表示</summary>
        public bool toggleSW
        {
            get { return _toggleSW; }
            set
            {
                _toggleSW = value;
                if (image1 != null)
                {
                    // Hidden rather than Collapsed keeps each image's layout space, so the layout
                    // does not shift when the two swap.
                    image1.Visibility = value ? Visibility.Hidden : Visibility.Visible;
                }
                if (image2 != null)
                {
                    image2.Visibility = value ? Visibility.Visible : Visibility.Hidden;
                }
            }
        }

        /// <summary>表示する画像を切り替えます。</summary>
        public void Toggle()
        {
            toggleSW = !toggleSW;
        }

        /// <summary>停止：1枚目を表示します。</summary>
        public void Off()
        {
            toggleSW = false;
        }
    }
}
