/*
 * Lets the user pick a folder, lists its files with the accepted extensions in natural name order,
 * moves chosen files into a second list, reorders that list and writes its files into one zip
 * archive. fileList feeds FileListView and CompfileList feeds CompressionListView, and files move
 * between the two lists by reference. A folder refresh leaves out any file whose full path is
 * already in CompfileList. Every change to CompfileList or its selection ends by recomputing
 * whether Up and Down may be used. Compression first checks the file name and the list, asks for
 * confirmation, then builds the archive in the list's current order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using CreateData;
using DataFrames;

namespace LinkToolUv
{
	/// <summary>
	/// CompressionDialog.xaml の相互作用ロジック
	/// </summary>
	public partial class CompressionDialog : Window
	{
		/// <summary>
		/// ファイルフィルタを表すプロパティです。
		/// </summary>
		public string UseFileFilter { get; set; }

		/// <summary>
		/// ファイルの(FolderBrowserで指定された)ディレクトリから抜き出した, 出力可能なファイル一覧です。
		/// </summary>
		public ObservableCollection<DispFileInfo> fileList = new ObservableCollection<DispFileInfo>();

		/// <summary>
		/// 現在圧縮対象になっているファイルの一覧を外から参照するプロパティです。
		/// ListView にバインドしています。
		/// </summary>
		public ObservableCollection<DispFileInfo> CompfileList = new ObservableCollection<DispFileInfo>();

		/// <summary>
		/// Read for the model and the last folder; the folder path is written back on every folder
		/// change so the next dialog opens there.
		/// </summary>
		private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

		/// <summary>
		/// 対象としている拡張子の一覧を格納します。
		/// </summary>
		public List<string> UseExtensions = new List<string>();

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public CompressionDialog()
		{
			InitializeComponent();

			// 前回開いたフォルダ、未設定ならユーザフォルダを初期ディレクトリとする
			string initialPath = m_cmnInfo.InitialPath;
			// An empty remembered path means no folder was used yet, so the user profile folder is
			// used instead.
			if ("" == initialPath) {
				initialPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile);
			}
			folderBrowser.SelectedPath = initialPath;

			// DataSource
			FileListView.DataContext = fileList;
			CompressionListView.DataContext = CompfileList;

			// ファイルフィルタと対象拡張子の定義
			UseFileFilter = "ServiceTool Data Files (*.zip)|*.zip";
			// Only the default branch exists, so .dsm is always added first and UseExtensions[0]
			// is .dsm for every model.
			switch (m_cmnInfo.Model) {
				default:
					UseExtensions.Add(".dsm");
					break;
			}
			UseExtensions.Add(".db");
			UseExtensions.Add(".dtm");

			// With the compression list still empty this disables both Up and Down.
			ChangeUpDownEnabled();
			// 初期ディレクトリを対象にListViewを更新しておく
			var args = new RoutedPropertyChangedEventArgs<string>("", initialPath);
			// The handler is called directly with a built event so the file list is filled for the
			// initial folder before the user changes anything; sender is null and OldValue is
			// empty.
			folderBrowser_SelectedPathChanged(null, args);

		}

		/// <summary>
		/// 拡張子が指定形式のファイルかの判定を行うメソッドです。
		/// </summary>
		private bool IsTargetExtension(string filePath)
		{
			// The comparison ignores case, so "DATA.DB" matches ".db"; a path with no extension
			// gives an empty string and matches none.
			string ext = Path.GetExtension(filePath);
			foreach (string each in UseExtensions) {
				if (string.Equals(ext, each, StringComparison.InvariantCultureIgnoreCase)) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// DBの始点と終点が取得できるかを判定するメソッドです。
		/// </summary>
		private bool GetRange(string path, DateTime startDate, DateTime finalDate)
		{
			var checker = new CheckData(path);
			// A negative checkInfo result makes the method return false; otherwise it reads the
			// start and end tuple times and returns true.
			if (checker.checkInfo() < 0) {
				startDate = new DateTime();
				finalDate = new DateTime();
				return false;
			}
			startDate = checker.StartTupleDateTime;
			finalDate = checker.EndTupleDateTime;
			return true;
		}

		/// <summary>
		/// ファイルの追加動作を行うメソッドです。
		/// </summary>
		private void AppendFile()
		{
			// The selection is copied first because the items are removed from fileList only after
			// the loop over SelectedItems finishes; removing them inside that loop would change
			// the collection being enumerated.
			List<DispFileInfo> tempList = new List<DispFileInfo>();
			foreach (DispFileInfo item in FileListView.SelectedItems) {
				tempList.Add(item);
			}

			// 追加分
			foreach (DispFileInfo item in FileListView.SelectedItems) {
				DispFileInfo one = item;

				// cnt ends at the first entry whose name sorts after this one by StrCmpLogicalW,
				// so inserting there keeps natural order: adding "log10" to ["log2", "log20"]
				// gives cnt 1. Equal names go after the existing ones.
				int cnt = 0;
				foreach (DispFileInfo compFile in CompfileList) {
					if (StrCmpLogicalW(item.Name, compFile.Name) < 0) break;
					cnt += 1;
				}
				// Cleared so the moved item does not arrive in the compression list already
				// counted as selected by ChangeUpDownEnabled.
				one.IsSelected = false;
				CompfileList.Insert(cnt, one);
			}

			// 削除分
			for (int i = 0; i < tempList.Count; i++) {
				fileList.Remove(tempList[i]);
			}

			ChangeUpDownEnabled();
		}

		/// <summary>
		/// ファイルの追加動作を取り消すmethodです。
		/// </summary>
		private void RemoveFile()
		{
			string currentPath = folderBrowser.SelectedPath;

			List<DispFileInfo> tempList = new List<DispFileInfo>();
			foreach (DispFileInfo item in CompressionListView.SelectedItems) {
				tempList.Add(item);
			}

			// 表示に戻す分
			foreach (DispFileInfo item in CompressionListView.SelectedItems) {
				string filePath = item.FilePath;
				int cnt = 0;

				// Only files from the folder now shown go back to fileList, at their natural-order
				// position. A file from another folder is just dropped from CompfileList and shows
				// up again when its folder is next browsed, because the refresh no longer finds it
				// there. This path comparison is case-sensitive.
				if (string.Equals(Path.GetDirectoryName(filePath), currentPath)) {
					foreach (DispFileInfo f in fileList) {
						if (0 > StrCmpLogicalW(item.Name, f.Name)) break;
						cnt += 1;
					}
					fileList.Insert(cnt, item);
				}
			}

			// CompFile内の削除
			for (int i = 0; i < tempList.Count; i++) {
				CompfileList.Remove(tempList[i]);
			}

			ChangeUpDownEnabled();
		}

		/// <summary>
		/// Up Down ボタンの有効化を制御する処理を行います。
		/// </summary>
		private void ChangeUpDownEnabled()
		{
			// Both buttons are off when there is nothing to move or nothing selected.
			if ((0 == CompressionListView.Items.Count) || (0 == CompressionListView.SelectedItems.Count)) {
				UpToolStripButton.IsEnabled = false;
				DownToolStripButton.IsEnabled = false;
			} else {

				int firstIndex = -1;
				bool Order = true;
				bool Top = false;
				bool Bottom = false;

				// 選択項目が連続していることを確認
				for (int i = 0; i < CompressionListView.Items.Count; i++) {
					// firstIndex holds the last selected index seen, and any gap between two
					// selected items clears Order. Example: selections 1, 2 and 4 give 4 - 2 = 2,
					// so the block is not contiguous and both buttons are disabled. IsSelected is
					// read from CompfileList, indexed up to the view's item count.
					bool? selected = CompfileList[i].IsSelected;
					if ((true == selected)) {
						if ((firstIndex != -1) && (i - firstIndex != 1)) {
							Order = false;
							break;
						}
						firstIndex = i;
					}
				}

				// 最上位が仮に選択済みなら動かせない
				var topSelected = CompfileList[0].IsSelected;
				// A block touching the top cannot move up, and one touching the bottom cannot move
				// down; with five items and 0-1 selected, Up is off and Down is on.
				Top = (true == topSelected);
				var btmSelected = CompfileList[CompfileList.Count - 1].IsSelected;
				Bottom = (true == btmSelected);

				UpToolStripButton.IsEnabled = Order & (!Top);
				DownToolStripButton.IsEnabled = Order & (!Bottom);
			}
		}

		/// <summary>
		/// 圧縮対象ファイル一覧でのアイテム移動者(Up)処理を行います。
		/// </summary>
		private void UpListItem()
		{
			// 移動先から追加ポジションを割り出し
			int insertIdx = CompressionListView.SelectedIndex - 1;

			// 先頭にあるやつの位相をズラす
			int topI = insertIdx + CompressionListView.SelectedItems.Count;
			// The block moves by moving the single item just above it to just below it. Example: a
			// block at 2-3 (SelectedIndex 2, two selected) gives insertIdx 1 and topI 3; removing
			// index 1 shifts the block to 1-2, and reinserting at 3 puts that item after it. This
			// relies on Up being enabled only for a contiguous block not at the top.
			DispFileInfo moveItem = CompfileList[insertIdx];
			CompfileList.RemoveAt(insertIdx);
			CompfileList.Insert(topI, moveItem);

			// 上移動判定
			ChangeUpDownEnabled();
		}

		/// <summary>
		/// 圧縮対象ファイル一覧でのアイテム移動者(Down)処理を行います。
		/// </summary>
		private void DownListItem()
		{
			int firstSelectedIdx = CompressionListView.SelectedIndex;
			int insertIdx = firstSelectedIdx + CompressionListView.SelectedItems.Count;

			// 操作は先に消して後から足す
			DispFileInfo moveItem = CompfileList[insertIdx];
			CompfileList.RemoveAt(insertIdx);
			CompfileList.Insert(firstSelectedIdx, moveItem);

			ChangeUpDownEnabled();
		}

		/// <summary>
		/// 圧縮に必要なパラメータが入力されているかを調べるメソッドです。
		/// </summary>
		private bool Check()
		{
			// ファイル名称
			if (string.IsNullOrEmpty(FileNameTextBox.Text)) {
				// Focus goes to the empty box before the message so the user can type the name
				// once the message is closed.
				FileNameTextBox.Focus();
				MessageBox.Show(NotSpecifiedMessage.Text, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Exclamation);
				return false;
			}

			// 圧縮対象ファイル一覧
			if (0 == CompressionListView.Items.Count) {
				MessageBox.Show(NotSelectedMessage.Text, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Exclamation);
				return false;
			}

			return true;
		}

		/// <summary>
		/// カーソルを設定するメソッドです。
		/// </summary>
		/// <param name="flag">True = WaitCursor, False = DefaultCursor</param>
		public void WaitCursor(bool flag)
		{
			if (true == flag) {
				Cursor = Cursors.Wait;
			} else {
				Cursor = Cursors.Arrow;
			}
			// Pumping events lets the cursor change be drawn before the long-running work that
			// follows holds the UI thread.
			DoEvents();
		}

		/// <summary>
		/// イベントの送出を行うメソッドです。
		/// </summary>
		public void DoEvents()
		{
			// A nested dispatcher frame runs pending work. ExitFrames is queued at Background
			// priority, so it runs only after higher-priority operations such as rendering and
			// input are processed, then stops the frame and returns control here.
			var mainFrame = new System.Windows.Threading.DispatcherFrame();
			System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(
				System.Windows.Threading.DispatcherPriority.Background,
					new System.Windows.Threading.DispatcherOperationCallback(ExitFrames), mainFrame);
			System.Windows.Threading.Dispatcher.PushFrame(mainFrame);
		}

		/// <summary>
		/// イベントの終了を行うメソッドです。
		/// </summary>
		public object ExitFrames(object frames)
		{
			((System.Windows.Threading.DispatcherFrame)frames).Continue = false;
			return null;
		}

		/// <summary>
		/// ファイル圧縮処理を実行するメソッドです。
		/// </summary>
		private void Execute()
		{
			string archivePath = FileNameTextBox.Text;
			// ZipArchiveMode.Create cannot open an existing file, so any previous archive at that
			// path is deleted first; File.Delete does nothing when the file does not exist.
			File.Delete(archivePath);

			bool checkFlag = false;
			// Names are tracked ignoring case, so names that differ only in case also count as
			// clashes.
			var entryNames = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
			WaitCursor(true);
			using (var archive = ZipFile.Open(archivePath, ZipArchiveMode.Create)) {
				for (int i = 0; i < CompfileList.Count; i++) {
					// 別フォルダの同名ファイルは "名前 (2).拡張子" などで追加 (展開時に上書きされないように)
					string entryName = Path.GetFileName(CompfileList[i].Name);
					// Add returns false for a name already used, so n counts up until a free name
					// is found: a third "a.db" becomes "a (3).db" after "a.db" and "a (2).db".
					for (int n = 2; !entryNames.Add(entryName); n++) {
						entryName = Path.GetFileNameWithoutExtension(CompfileList[i].Name) + " (" + n + ")" + Path.GetExtension(CompfileList[i].Name);
					}
					// 圧縮対象ファイルの内容をzip圧縮ファイルに追加
					try {
						ZipFileExtensions.CreateEntryFromFile(archive, CompfileList[i].FilePath, entryName, CompressionLevel.Optimal);
					} catch (System.Exception ex) {
						// On the first failing file the loop stops. Entries already written stay
						// in the archive, which the using block still closes, and checkFlag
						// suppresses the completion message.
						WaitCursor(false);
						MessageBox.Show(CompressionErrorMessage.Text, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Warning);

						checkFlag = true;
						Console.WriteLine("Execute error 1\n" + ex.Message);
						break;
					}
				}
			}
			WaitCursor(false);
			if (checkFlag != true) {
				MessageBox.Show(CompletedMessage.Text, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.None);
			}
		}

		bool IsExistCompressionFileList(string targetpath)
		{
			for (int i = 0; i < CompfileList.Count; i++) {
				// Full paths are compared ignoring case; the folder refresh uses this to hide
				// files already queued.
				if (string.Equals(targetpath, CompfileList[i].FilePath, StringComparison.InvariantCultureIgnoreCase)) {
					return true;
				}
			}
			return false;
		}

		#region [//]
		/// <summary>
		/// 文字列を数値も考慮した自然順で比較するWin32API関数のラッパです。
		/// </summary>
		[DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
		public static extern int StrCmpLogicalW(string psz1, string psz2);
		#endregion

		#region ■[ UI動作 ]

		/// <summary>
		/// 閉じるボタンのイベント処理です。
		/// </summary>
		private void FileCloseMenuItem_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 圧縮ボタンのイベント処理です。
		/// </summary>
		private void ToolCompressionMenuItem_Click(object sender, RoutedEventArgs e)
		{
			// 入力内容のチェックを行います。
			if (false == Check()) {
				return;
			}

			if (MessageBoxResult.OK == MessageBox.Show(ConfirmMessage.Text, MessageBoxTitle.Text, MessageBoxButton.OKCancel, MessageBoxImage.Question)) {
				// Exceptions escaping Execute, such as a failing delete or archive creation, are
				// caught here and the wait cursor is reset before the error is shown.
				try {
					Execute();
				} catch (System.Exception ex) {
					WaitCursor(false);
					MessageBox.Show(ex.Message, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Error);
				}
			}
		}

		/// <summary>
		/// バージョン情報ボタンのイベント処理です。
		/// </summary>
		private void HelpVersionMenuItem_Click(object sender, RoutedEventArgs e)
		{
			VersionInfoWindow infoWindow = new VersionInfoWindow();
			infoWindow.SeacretButton.IsEnabled = false;
			infoWindow.Owner = this;
			// ShowDialog blocks until the version window is closed.
			infoWindow.ShowDialog();
		}

		/// <summary>
		/// 参照ボタンのイベント処理です。
		/// </summary>
		private void BrowseButton_Click(object sender, RoutedEventArgs e)
		{
			using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog()) {
				dialog.AddExtension = true;
				dialog.DefaultExt = "*" + UseExtensions[0];
				dialog.Filter = UseFileFilter;
				if (!string.IsNullOrEmpty(FileNameTextBox.Text)) {
					dialog.FileName = FileNameTextBox.Text;
				}

				// The chosen path goes into FileNameTextBox, which Execute uses as the archive
				// path.
				if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog()) {
					FileNameTextBox.Text = dialog.FileName;
				}
			}
		}

		/// <summary>
		/// FolderListパス変更時のイベント処理です。
		/// </summary>
		private void folderBrowser_SelectedPathChanged(object sender, RoutedPropertyChangedEventArgs<string> e)
		{
			string directory = e.NewValue;
			// Stored before listing, so even a folder that fails to list becomes the starting
			// folder next time.
			m_cmnInfo.InitialPath = directory;

			DirectoryInfo dirInfo = new DirectoryInfo(directory);
			try {
				var enumerator = dirInfo.EnumerateFiles().GetEnumerator();
				fileList.Clear();
				while (enumerator.MoveNext()) {
					// Hidden files, files with other extensions and files already in the
					// compression list are left out.
					if (this.IsTargetExtension(enumerator.Current.Name) &&
						!IsExistCompressionFileList(enumerator.Current.FullName) &&
						((enumerator.Current.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)) {
						int cnt = 0;
						// Sizes are in units of 1000 bytes with integer division, and anything
						// under 1000 bytes shows as 1: 500 bytes gives 1, 2500 gives 2.
						long length = enumerator.Current.Length < 1000 ? 1 : enumerator.Current.Length / 1000;
						foreach (DispFileInfo f in fileList) {
							if (0 > StrCmpLogicalW(enumerator.Current.Name, f.Name)) break;
							cnt += 1;
						}
						fileList.Insert(cnt, new DispFileInfo {
							Name = enumerator.Current.Name,
							LastWriteTime = enumerator.Current.LastWriteTime,
                            Length = length,
							FilePath = enumerator.Current.FullName,
						});
					}
				}
			} catch (Exception ex) {
				// Any exception while listing is shown, and entries already inserted stay in
				// fileList.
				MessageBox.Show(ex.Message, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}

		/// <summary>
		/// 追加ボタンのイベント処理です。
		/// </summary>
		private void AppendButton_Click(object sender, RoutedEventArgs e)
		{
			// Each button handler shows exceptions in a message box so they do not escape the
			// event.
			try {
				AppendFile();
			} catch (System.Exception ex) {
				MessageBox.Show(ex.Message, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}

		/// <summary>
		/// 追加を取り消すボタンのイベント処理です。
		/// </summary>
		private void RemoveButton_Click(object sender, RoutedEventArgs e)
		{
			try {
				RemoveFile();
			} catch (System.Exception ex) {
				MessageBox.Show(ex.Message, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}

		/// <summary>
		/// ファイル一覧 UPボタンのイベント処理です。
		/// </summary>
		private void UpToolStripButton_Click(object sender, RoutedEventArgs e)
		{
			try {
				UpListItem();
			} catch (System.Exception ex) {
				MessageBox.Show(ex.Message, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}

		/// <summary>
		/// ファイル一覧 DOWNボタンのイベント処理です。
		/// </summary>
		private void DownToolStripButton_Click(object sender, RoutedEventArgs e)
		{
			try {
				DownListItem();
			} catch (System.Exception ex) {
				MessageBox.Show(ex.Message, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}

		/// <summary>
		/// ファイル選択項目が切り替わったときに反応するイベント処理です。
		/// </summary>
		private void CompressionListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try {
				// Each selection change decides again whether the new selection can be moved.
				ChangeUpDownEnabled();
			} catch (System.Exception ex) {
				MessageBox.Show(ex.Message, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}

		#endregion

		#region [ Compression 処理用 ]

		/// <summary>
		/// 圧縮対象ファイル一覧に登載するためのアイテムの型を定義します。
		/// </summary>
		public class DispFileInfo
		{
			/// <summary>
			/// 選択状態のプロパティです。
			/// </summary>
			public bool? IsSelected { get; set; }
			/// <summary>
			/// 名称を表す文字列です。
			/// </summary>
			public string Name { get; set; }
			/// <summary>
			/// データサイズ(KB)
			/// </summary>
			public long Length { get; set; }
			/// <summary>
			/// 最終更新日時を格納するプロパティです。
			/// </summary>
			public DateTime LastWriteTime { get; set; }
			/// <summary>
			/// ファイルパスを表すプロパティです。
			/// 内部使用、画面には表示しません。
			/// </summary>
			public string FilePath { get; set; }
		}

		#endregion
	}
}
