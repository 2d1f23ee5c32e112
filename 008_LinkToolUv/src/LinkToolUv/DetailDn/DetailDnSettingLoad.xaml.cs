/*
 * A wait window that takes the given position and size so it covers the main window, and shows a
 * reading or writing message; any Language other than "ja" gets the English text.
 */
using System.Windows;

namespace LinkToolUv
{
    /// <summary>
    /// DN の読み出し・書き込み中にメイン画面を覆って操作を止める待ち画面です。
    /// </summary>
    public partial class DetailDnSettingLoad : Window
    {
        /// <param name="top">覆う画面の位置・大きさ</param>
        /// <param name="reading">true:読み出し中 false:書き込み中</param>
        public DetailDnSettingLoad(double top, double left, double width, double height, bool reading)
        {
            InitializeComponent();
            Top = top;
            Left = left;
            Width = width;
            Height = height;
            bool ja = CmnInfo.GetInstance().Language == "ja";
            if (reading)
            {
                MessageText.Text = ja ? "DN を読み出しています…" : "Reading DN codes...";
            }
            else
            {
                MessageText.Text = ja ? "DN を書き込んでいます…" : "Writing DN codes...";
            }
        }
    }
}
