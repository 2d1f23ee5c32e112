/*
 * Shows update information in a grid once the window loads, fetched in Japanese only when the
 * shared language setting is "ja".
 */
using System.Windows;

namespace LinkToolUv
{

    public partial class UpdateInfo : Window
    {
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        public UpdateInfo()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var list = ServiceTool.WebActivation.WebLicenseActivator.GetUpdateInformations(m_cmnInfo.Language == "ja");
            DataGrid_UpdateInfo.ItemsSource = list;
        }
    }
}
