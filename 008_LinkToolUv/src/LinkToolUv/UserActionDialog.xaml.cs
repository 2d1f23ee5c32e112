/*
 * Records which of three buttons was clicked in a public field and then closes, so the caller
 * reads selectMode after the window returns.
 */
using System.Windows;
using System.Windows.Controls;

namespace LinkToolUv
{
    /// <summary>
    /// UserActionDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class UserActionDialog : Window
    {
        /// <summary>
        /// If the window closes any other way, this keeps its default value, SM_RETURN.
        /// </summary>
        public SelectMode selectMode;

        public UserActionDialog()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if(sender == ReturnButton)
            {
                selectMode = SelectMode.SM_RETURN;
            }
            else if(sender == LoadButton)
            {
                selectMode = SelectMode.SM_LOAD;
            }
            else if(sender == SettingButton)
            {
                selectMode = SelectMode.SM_SETTING;
            }
            Close();
        }
    }
}
