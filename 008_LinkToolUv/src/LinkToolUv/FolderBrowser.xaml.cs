/*
 * Folder picker built around the SelectedPath dependency property. Any change to it, whether from
 * a binding, a double-click or Enter, lists that folder's subfolders again through ShowFolders,
 * and it raises the bubbling SelectedPathChanged event only when the new path exists. An empty or
 * missing path shows the drive list instead of a folder.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LinkToolUv
{
    /// <summary>
    /// FolderBrowser.xaml の相互作用ロジック
    /// フォルダを選ぶコントロール: 一覧のフォルダ ("..": 上のフォルダ) をダブルクリックするか、パスを入力して Enter で移る。
    /// 選んだフォルダは SelectedPath、変わったことは SelectedPathChanged で知らせる。
    /// </summary>
    public partial class FolderBrowser : UserControl
    {
        /// <summary>
        /// Listed first inside a folder; double-clicking it moves to the parent.
        /// </summary>
        private const string ParentFolder = "..";

        /// <summary>
        /// The empty default makes the control start at the drive list.
        /// </summary>
        public static readonly DependencyProperty SelectedPathProperty = DependencyProperty.Register(
            "SelectedPath", typeof(string), typeof(FolderBrowser), new PropertyMetadata("", OnSelectedPathChanged));

        public static readonly RoutedEvent SelectedPathChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectedPathChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<string>), typeof(FolderBrowser));

        public FolderBrowser()
        {
            InitializeComponent();
            ShowFolders();
        }

        /// <summary>選択しているフォルダ</summary>
        public string SelectedPath
        {
            get { return (string)GetValue(SelectedPathProperty); }
            set { SetValue(SelectedPathProperty, value); }
        }

        /// <summary>選択しているフォルダが変わった時</summary>
        public event RoutedPropertyChangedEventHandler<string> SelectedPathChanged
        {
            add { AddHandler(SelectedPathChangedEvent, value); }
            remove { RemoveHandler(SelectedPathChangedEvent, value); }
        }

        private static void OnSelectedPathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var browser = (FolderBrowser)d;
            // The list and text box are refreshed on every change, including values set through a
            // binding.
            browser.ShowFolders();
            // ドライブの一覧 (フォルダ未選択) のときは知らせない
            if (Directory.Exists((string)e.NewValue))
            {
                browser.RaiseEvent(new RoutedPropertyChangedEventArgs<string>((string)e.OldValue, (string)e.NewValue, SelectedPathChangedEvent));
            }
        }

        /// <summary>選択しているフォルダの下のフォルダを一覧する (最上位ではドライブ)</summary>
        private void ShowFolders()
        {
            PathTextBox.Text = SelectedPath;
            var names = new List<string>();
            try
            {
                // An existing folder lists ".." and its subfolders sorted by name; anything else
                // lists the drive roots.
                if (Directory.Exists(SelectedPath))
                {
                    names.Add(ParentFolder);
                    names.AddRange(Directory.GetDirectories(SelectedPath).Select(Path.GetFileName).OrderBy(name => name));
                }
                else
                {
                    names.AddRange(DriveInfo.GetDrives().Select(drive => drive.Name));
                }
            }
            catch (IOException)
            {
            }
            catch (System.UnauthorizedAccessException)
            {
            }
            FolderListBox.ItemsSource = names;
        }

        private void FolderListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            string name = FolderListBox.SelectedItem as string;
            if (name == null)
            {
                return;
            }
            // Without a valid current folder the list holds drive roots, so the clicked name is
            // itself a full path such as "C:\".
            if (!Directory.Exists(SelectedPath))
            {
                SelectedPath = name;
            }
            else if (name == ParentFolder)
            {
                // GetDirectoryName returns null for a root, so "C:\Data" moves to "C:\" and "C:\"
                // moves back to the drive list.
                SelectedPath = Path.GetDirectoryName(SelectedPath) ?? "";
            }
            else
            {
                SelectedPath = Path.Combine(SelectedPath, name);
            }
        }

        private void PathTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Text naming a folder that does not exist is ignored; the typed text stays and
            // SelectedPath does not change.
            if (e.Key == Key.Enter && Directory.Exists(PathTextBox.Text))
            {
                SelectedPath = PathTextBox.Text;
            }
        }
    }
}
