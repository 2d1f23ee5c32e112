/*
 * Downloads the update archive from WebLicenseActivator.GetUpdateFileResponse to a .zip beside
 * installFolder in the temp directory. It then replaces installFolder with the archive's contents
 * and closes with DialogResult true. Any failure is logged, shown and closes with false.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Windows;
using LinkToolUv.Common;
using ServiceTool.WebActivation;

namespace LinkToolUv
{
    /// <summary>
    /// WebUpdater.xaml の相互作用ロジック
    /// 新しいバージョンの更新ファイル (zip) をダウンロードして installFolder に展開する。
    /// DialogResult = true なら、呼び出し元 (TopWindow) が installFolder の Install_*.bat を実行してツールを終了する。
    /// </summary>
    public partial class WebUpdater : Window
    {
        /// <summary>更新ファイルを展開したフォルダ</summary>
        public string installFolder = Path.Combine(Path.GetTempPath(), App.ApplicationName + "_Update");

        public WebUpdater()
        {
            InitializeComponent();

            MessageTextBlock.Text = "A new version (" + WebLicenseActivator.UpdateSetupInfo.version + ") is available. Update now?";
        }

        private async void UpdateButton_Click(object sender, RoutedEventArgs e)
        {
            UpdateButton.IsEnabled = false;
            DownloadProgress.Visibility = Visibility.Visible;
            // The archive path is installFolder plus .zip, so it stays outside the folder that is
            // deleted and extracted again.
            string zipPath = installFolder + ".zip";
            try
            {
                using (HttpResponseMessage response = await WebLicenseActivator.GetUpdateFileResponse())
                {
                    // A non-success status throws here, before any file is written, and is handled
                    // by the catch.
                    response.EnsureSuccessStatusCode();
                    using (FileStream file = File.Create(zipPath))
                    {
                        await response.Content.CopyToAsync(file);
                    }
                }
                // ExtractToDirectory throws when a target file already exists, so a folder left
                // from a previous run is removed first.
                if (Directory.Exists(installFolder))
                {
                    Directory.Delete(installFolder, true);
                }
                ZipFile.ExtractToDirectory(zipPath, installFolder);
                DialogResult = true;
            }
            catch (Exception ex)
            {
                Tracer.Write(ex);
                MessageBox.Show(ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                DialogResult = false;
            }
        }
    }
}
