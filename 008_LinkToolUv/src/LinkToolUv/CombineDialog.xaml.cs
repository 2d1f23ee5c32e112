/*
 * Lets the user pick data files from a folder and put them into an ordered output list, then
 * merges them into one output file. The folder view lists only files with the allowed extensions,
 * in Explorer's logical name order, and leaves out files already in the output list. Files move
 * between the two ObservableCollections when the user adds or removes them. The up and down
 * buttons reorder a contiguous selected block. ChangeUpDownEnabled re-evaluates those buttons
 * after every change. A ".db" output goes through CreateData.MergeData. Any other output is a raw
 * byte concatenation of the inputs in list order, run on background tasks with a progress bar.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;


namespace LinkToolUv
{
    /// <summary>
    /// CombineDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class CombineDialog : Window
    {
        /// <summary>
        /// ファイル名文字列比較のためのメソッド(エクスプローラーと同じ順番に表示)
        /// </summary>
        /// <param name="psz1"></param>
        /// <param name="psz2"></param>
        /// <returns></returns>
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
        public static extern int StrCmpLogicalW(String psz1, String psz2);


        /// <summary>
        /// Candidate files from the current folder, bound to FileListView; CombfileList, bound to
        /// CombineListView, holds the files to merge, and its order is the merge order.
        /// </summary>
        public ObservableCollection<DispFileInfo> fileList = new ObservableCollection<DispFileInfo>();
        public ObservableCollection<DispFileInfo> CombfileList = new ObservableCollection<DispFileInfo>();
        private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

        /// <summary>
        /// The constructor overwrites this with the same value and adds ".dsm" before ".dtm", so
        /// UseExtensions[0] is ".dsm" and becomes the save dialog's default extension.
        /// </summary>
        public string UseFileFilter { get; set; } = "ServiceTool Data Files (*.dtm;*.dsm)|*.dtm;*.dsm";
        public List<string> UseExtensions = new List<string>();

        public CombineDialog()
        {
            InitializeComponent();

            string s = m_cmnInfo.InitialPath;
            // An empty stored path falls back to the user's profile folder.
            if (s == "")
            {
                s = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            }

            MergeProgress.Visibility = Visibility.Hidden;

            folderBrowser.SelectedPath = s;

            FileListView.DataContext = fileList;
            CombineListView.DataContext = CombfileList;


            switch (m_cmnInfo.Model) 
            {
                default:
                    {
                        UseFileFilter = "ServiceTool Data Files (*.dtm;*.dsm)|*.dtm;*.dsm";
                        UseExtensions.Add(".dsm");
                    }
                    break;
            }

            UseExtensions.Add(".dtm");
            ChangeUpDownEnabled();

            RoutedPropertyChangedEventArgs<String> arg =
                new RoutedPropertyChangedEventArgs<string>("", s);
            // Calls the folder-change handler directly with a synthetic argument whose new value
            // is the start folder, so the file list is filled when the dialog opens.
            folderBrowser_SelectedPathChanged(null, arg);
        }

        /// <summary>
        /// 指定した拡張子のファイルかどうかを判定する
        /// </summary>
        /// <returns></returns>
        private bool IsTargetExtension(string filePath)
        {
            // Path.GetExtension keeps the leading dot, and the comparison ignores case, so "A.DTM"
            // matches ".dtm".
            string ext = Path.GetExtension(filePath);
            foreach (string filterExt in UseExtensions)
            {
                if (string.Equals(ext, filterExt, StringComparison.InvariantCultureIgnoreCase))
                {
                    // 拡張子が一致した。
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// ファイルの期間を調査する
        /// </summary>
        /// <param name="path">対象のファイルパス</param>
        /// <param name="startDate">開始（未設定時はMinValue）</param>
        /// <param name="finalDate">終了（未設定時はMaxValue）</param>
        /// <returns>チェック状態が正常：true、異常：false</returns>
        private bool GetRange(string path, out DateTime startDate, out DateTime finalDate)
        {
            // Reads the data file's header and returns its first and last tuple times. The wait
            // cursor is shown around the check because it blocks the UI thread.
            CreateData.CheckData checkData = new CreateData.CheckData(path);
            WaitCursor(true);

            int rtn = checkData.checkInfo();

            WaitCursor(false);

            if (rtn < 0)
            {
                // On failure both outputs become default(DateTime), which replaces the MinValue
                // and MaxValue defaults the caller set beforehand.
                startDate = default(DateTime);
                finalDate = default(DateTime);
                return false;
            }

            startDate = checkData.StartTupleDateTime;
            finalDate = checkData.EndTupleDateTime;

            return true;
        }


        /// <summary>
        /// 出力リストに追加する。
        /// 選択アイテムを出力リストに追加する。出力リストはファイル名でソートされるように挿入する。
        /// </summary>
        private void AppendFile()
        {
            // ファイル入力リストの選択状態を記録
            List<DispFileInfo> item = new List<DispFileInfo>();
            // The selection is copied first because removing items from fileList would also change
            // SelectedItems, so removal is deferred until after the insert loop.
            foreach (var it in FileListView.SelectedItems)
            {
                item.Add((DispFileInfo)it);
            }
            foreach (DispFileInfo combineFileinf in FileListView.SelectedItems)
            {
                DispFileInfo dispFileinf = combineFileinf;
                int insertPos = 0;
                //　選択中アイテムを出力リストに追加   順番変更後適正位置に挿入されるようにする。
                foreach (DispFileInfo infoFile in CombfileList)
                {
                    // StrCmpLogicalW is negative when the new name sorts first and compares digit
                    // runs as numbers. For example, "f2" goes before "f10", so each file is
                    // inserted at the first position whose name sorts after it.
                    if (0 > StrCmpLogicalW(combineFileinf.Name, infoFile.Name))
                    {
                        break;
                    }
                    insertPos++;
                }
                // The moved item is added deselected, so the up/down state computed from
                // IsSelected does not count it.
                dispFileinf.IsSelected = false;    // 選択中にできない。
                CombfileList.Insert(insertPos, dispFileinf);

            }
            // 入力リストから消去
            for (int i = 0; i < item.Count; i++)
            {
                fileList.Remove(item[i]);
            }
            ChangeUpDownEnabled();
        }



        /// <summary>
        /// 出力リストから削除する。
        /// 選択アイテムを出力リストから削除する。
        /// </summary>
        private void RemoveFile()
        {
            String dir = folderBrowser.SelectedPath;

            // 出力リストの選択状態を記録
            List<DispFileInfo> item = new List<DispFileInfo>();
            foreach (var it in CombineListView.SelectedItems)
            {
                item.Add((DispFileInfo)it);
            }

            foreach (DispFileInfo info in CombineListView.SelectedItems)
            {
                string path = info.FilePath;
                int insertPos = 0;
                //　結合リストから削除したファイルが現在の入力フォルダ中にあるなら入力リストに追加   順番変更後適正位置に挿入されるようにする。
                if (String.Equals(Path.GetDirectoryName(path), dir))
                {
                    foreach (DispFileInfo infoFile in fileList)
                    {
                        if (0 > StrCmpLogicalW(info.Name, infoFile.Name))
                        {
                            break;
                        }
                        insertPos++;
                    }
                    fileList.Insert(insertPos, info);
                }
            }
            // 選択アイテムを出力リストから消去
            for (int i = 0; i < item.Count; i++)
            {
                CombfileList.Remove(item[i]);
            }
            ChangeUpDownEnabled();
        }



        /// <summary>
        /// 出力リストの上下ボタン有効無効を変更する
        /// </summary>
        private void ChangeUpDownEnabled()
        {
            // Both buttons are disabled when the list is empty or nothing is selected; the
            // indexing of CombfileList[0] and the last item below relies on this check.
            if ((CombineListView.Items.Count != 0) && (CombineListView.SelectedItems.Count != 0))
            {
                int iLastSelected = -1;
                bool bIsSequential = true;
                bool bIsFirstSelected = false;
                bool bIsLastSelected = false;

                // アイテムが連続選択されているか調べる。
                for (int i = 0; i < CombineListView.Items.Count; i++)
                {

                    if (CombfileList[i].IsSelected == true)
                    {
                        // A gap between selected indices ends the scan. For example, with indices
                        // 1 and 3 selected, the difference is 2, so both buttons are disabled.
                        if ((iLastSelected != -1) && ((i - iLastSelected) != 1))
                        {
                            bIsSequential = false;
                            break;
                        }
                        iLastSelected = i;
                    }
                }
                // 先頭アイテムが選択されているか調べる。
                if (CombfileList[0].IsSelected == true)
                {
                    bIsFirstSelected = true;
                }
                // 末尾アイテムが選択されているか調べる。
                if (CombfileList[CombfileList.Count - 1].IsSelected == true)
                {
                    bIsLastSelected = true;
                }


                // Up needs a contiguous block that does not include the first item, and Down needs
                // one that does not include the last item.
                UpToolStripButton.IsEnabled = bIsSequential && (!bIsFirstSelected);
                DownToolStripButton.IsEnabled = bIsSequential && (!bIsLastSelected);
            }
            else
            {
                UpToolStripButton.IsEnabled = DownToolStripButton.IsEnabled = false;
            }
        }




        /// <summary>
        /// 出力リストの選択アイテムを1つ上に移動する
        /// </summary>
        private void UpListItem()
        {
            // Moves the item just above the block to just below it. Example: A B C D with C and D
            // selected gives SelectedIndex 2, cut 1, paste 1+2=3; removing B leaves A C D, and
            // inserting at 3 gives A C D B.
            int iSelectedPosition = CombineListView.SelectedIndex;            // 現在の選択アイテムの位置
            int iCutPosition = iSelectedPosition - 1;                       // 切り取り位置
            int iPastePosition = iCutPosition + CombineListView.SelectedItems.Count;   // 切り取りアイテムの貼り付け位置
            // 切り取ってペースト
            DispFileInfo fileInfo = CombfileList[iCutPosition];
            CombfileList.RemoveAt(iCutPosition);
            CombfileList.Insert(iPastePosition, fileInfo);

            ChangeUpDownEnabled();
        }

        /// <summary>
        /// 出力リストの選択アイテムを1つ下に移動する
        /// </summary>
        private void DownListItem()
        {
            // Moves the item just below the block to the block's top. Example: A B C D with B and
            // C selected gives cut 1+2=3, paste 1; removing D leaves A B C, and inserting at 1
            // gives A D B C.
            int iSelectedPosition = CombineListView.SelectedIndex;            // 現在の選択アイテムの位置
            int iCutPosition = iSelectedPosition + CombineListView.SelectedItems.Count;     // 切り取り位置
            int iPastePosition = iSelectedPosition;                         // 切り取りアイテムの貼り付け位置
            // 切り取ってペースト
            DispFileInfo fileInfo = CombfileList[iCutPosition];
            CombfileList.RemoveAt(iCutPosition);
            CombfileList.Insert(iPastePosition, fileInfo);

            ChangeUpDownEnabled();
        }



        /// <summary>
        /// チェック
        /// </summary>
        /// <returns></returns>
        private bool Check()
        {
            // Validation order: output name present, at least one input, the output is not one of
            // the inputs, and all extensions match the output's. The first failure shows a message
            // and stops.
            if (string.IsNullOrEmpty(FileNameTextBox.Text))
            {
                FileNameTextBox.Focus();
                MessageBox.Show(NotSpecifiedMessage.Text, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            if (CombineListView.Items.Count == 0)
            {
                MessageBox.Show(NotSelectedMessage.Text, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            // 出力ファイル名が結合ファイルリストに存在していないか
            if (IsExistCombineFileList(FileNameTextBox.Text))
            {
                MessageBox.Show(DuplicateFilesMessage.Text, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            // 出力ファイル名と結合ファイルリストのファイルの拡張子が一致しているか
            if (IsNotSameTypeCombineFileList())
            {
                MessageBox.Show(NotSameTypeMessage.Text, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            return true;
        }


        /// <summary>
        /// 待機カーソル表示
        /// </summary>
        /// <param name="flag">表示状態をtrueで切り替える</param>
        public void WaitCursor(bool flag)
        {
            // WaitCursor sets the cursor and then pumps the dispatcher, so the new cursor is drawn
            // before the blocking work that follows.
            if (flag)
            {
                // 待機カーソル表示開始
                this.Cursor = Cursors.Wait;
            }
            else
            {
                this.Cursor = Cursors.Arrow;    // カーソルを矢印に戻す
            }
            // DoEventsを使いウィンドウを更新する。
            DoEvents();
        }


        /// <summary>
        /// Pushes a nested dispatcher frame that ends when a Background-priority callback runs.
        /// Every queued item of higher priority, such as layout and rendering, is processed first.
        /// </summary>
        public void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();   // dispatcher フレーム生成
            Dispatcher.CurrentDispatcher.BeginInvoke(        // ディスパッチャキュー Background 処理に行う
                DispatcherPriority.Background, new DispatcherOperationCallback(ExitFrames), frame        // イベントの優先度Background Callbackを登録
            );
            Dispatcher.PushFrame(frame);                     // ディスパッチャフレーム起動　ディスパッチャは中止をまつ。
        }

        // 終了処理
        public object ExitFrames(object frames)
        {
            ((DispatcherFrame)frames).Continue = false;
            return null;
        }

        /// <summary>
        /// Each entry pairs an input's full path with its file name. The list order is the merge
        /// order.
        /// </summary>
        private async Task Execute()
        {
            int rtn = -1;

            string fileName = FileNameTextBox.Text;
            List<string[]> infList = new List<string[]>();
            WaitCursor(true);
            foreach (DispFileInfo combineFileinf in CombfileList)
            {
                infList.Add(new string[] { combineFileinf.FilePath, Path.GetFileName(combineFileinf.Name) });
            }

            // The extension match is ordinal and case-sensitive, so only a lowercase ".db" takes
            // the database merge, which runs synchronously on the UI thread.
            if (Path.GetExtension(fileName).Equals(".db"))
            {
                rtn = new CreateData.MergeData(infList, fileName).merge();
            }
            else
            {
                rtn = await MergeServiceData(infList, fileName);
            }

            WaitCursor(false);

            // A negative result from either merge path is reported as a failure; exceptions are
            // handled by the menu handler instead.
            if (rtn < 0)
            {
                MessageBox.Show(CombineErrorMessage.Text, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Error);
                Console.WriteLine("Execute error " + rtn.ToString());
            }
            else
            {
                MessageBox.Show(CompletedMessage.Text, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.None);
            }
        }

        /// <summary>
        /// 引数で指定したファイルパスがリストにあるかどうかを判定する
        /// </summary>
        /// <param name="targetpath"></param>
        /// <returns></returns>
        private bool IsExistCombineFileList(string targetpath)
        {
            for (int i = 0; i < CombfileList.Count; i++)
            {
                // Compares the output text with each input's full path, ignoring case, so a merge
                // cannot write into one of its own inputs.
                if (String.Equals(targetpath, CombfileList[i].FilePath, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 出力ファイル名と結合ファイルリストのファイルの拡張子が一致しているか
        /// </summary>
        /// <returns></returns>
        private bool IsNotSameTypeCombineFileList()
        {
            string fileExt = System.IO.Path.GetExtension(FileNameTextBox.Text);
            foreach (DispFileInfo combineFileinf in CombfileList)
            {
                // The != comparison is case-sensitive, so ".DTM" and ".dtm" count as different
                // types here, unlike in IsTargetExtension.
                if (fileExt != System.IO.Path.GetExtension(combineFileinf.Name))
                {
                    return true;
                }
            }
            return false;
        }

        // サービスツールのデータ結合用
        private async Task<int> MergeServiceData(List<string[]> inputFileList, string outputFile)
        {
            int rtn = 0;
            int mergeCnt = inputFileList.Count;

            // 出力ファイル削除
            System.IO.File.Delete(outputFile);

            MergeProgress.Minimum = 0;
            MergeProgress.Maximum = mergeCnt;
            MergeProgress.Visibility = Visibility.Visible;
            foreach (string[] sAry in inputFileList)
            {
                string tmpFullPath = sAry[0];
                // Each copy runs on the thread pool but is awaited before the next one starts, so
                // inputs are appended strictly in list order. The progress bar is updated back on
                // the UI thread after each await.
                await Task.Run(() => AddFileData(outputFile, tmpFullPath));

                MergeProgress.Value++;
            }
            MergeProgress.Visibility = Visibility.Hidden;

            // This path always returns 0; failures here surface as exceptions.
            return rtn;
        }

        /// <summary>
        /// 結合ファイルの末尾にファイルの内容を追記する
        /// </summary>
        /// <param name="outputFile">結合ファイルパス</param>
        /// <param name="tmpFullPath">結合ファイルに追加するファイルパス</param>
        private void AddFileData(string outputFile, string tmpFullPath)
        {
            // Copies in chunks of up to 1 MiB, never asking for more than remains. For example, a
            // 2.5 MiB input is read as 1 MiB, 1 MiB and then 0.5 MiB.
            const int bufSize = 1024 * 1024;

            byte[] buf = new byte[bufSize];
            int readSize = 0;
            long length = 0;

            // FileMode.Append creates the output if it does not exist and positions writes at its
            // end.
            using (FileStream outStream = new FileStream(outputFile, FileMode.Append, FileAccess.Write))
            {
                using (FileStream inStream = new FileStream(tmpFullPath, FileMode.Open, FileAccess.Read))
                {
                    length = inStream.Length;
                    while (length > 0)
                    {
                        readSize = inStream.Read(buf, 0, (int)Math.Min(buf.Length, length));
                        outStream.Write(buf, 0, readSize);
                        length -= readSize;
                    }
                }
            }
        }





        /// <summary>
        /// [ファイル]メニュー[閉じる]が実行されたときの処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void FileCloseMenuItem_Click(object sender, RoutedEventArgs e)
        {
            //ウィンドウを閉じる
            this.Close();
        }

        /// <summary>
        /// [結合]メニューが実行されたときの処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private async void ToolCombineMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (Check())
            {
                // 結合実行確認
                if (MessageBox.Show(ConfirmMessage.Text, MessageBoxTitle.Text, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    // Execute is awaited inside the try because this handler is async void. The
                    // catch restores the progress bar and cursor that an exception mid-merge would
                    // otherwise leave in their busy state.
                    try
                    {
                        await Execute();
                    }
                    catch (Exception ex)
                    {
                        MergeProgress.Visibility = Visibility.Hidden;
                        WaitCursor(false);
                        MessageBox.Show(ex.Message, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
        }

        /// <summary>
        /// [バージョン情報]メニューが実行されたときの処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void HelpVersionMenuItem_Click(object sender, RoutedEventArgs e)
        {
            VersionInfoWindow verDlg = new VersionInfoWindow();
            // Disables SeacretButton on the version window before showing it modally with this
            // dialog as owner.
            verDlg.SeacretButton.IsEnabled = false;
            verDlg.Owner = this;
            verDlg.ShowDialog();
        }

        /// <summary>
        /// [ファイル参照]ボタンが実行されたときの処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BrowseButton_Click(object sender, RoutedEventArgs e)
        {
            // SaveFileDialogクラスのインスタンスを作成
            using (System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog())
            {
                sfd.AddExtension = true;
                // With UseExtensions[0] being ".dsm", the save dialog defaults to "*.dsm".
                sfd.DefaultExt = "*" + UseExtensions[0];
                sfd.Filter = UseFileFilter;

                if (!string.IsNullOrEmpty(FileNameTextBox.Text))
                {
                    sfd.FileName = FileNameTextBox.Text;
                }

                // ダイアログを表示する
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //OKボタンがクリックされたとき、選択されたファイル名を表示する
                    FileNameTextBox.Text = sfd.FileName;
                }
            }
        }



        /// <summary>
        /// 参照フォルダが変更された時
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void folderBrowser_SelectedPathChanged(object sender, RoutedPropertyChangedEventArgs<string> e)
        {
            string selectedDir = e.NewValue;

            // Writes the folder back to the shared CmnInfo so the next dialog opens in the same
            // place.
            m_cmnInfo.InitialPath = selectedDir;

            DirectoryInfo info = new DirectoryInfo(selectedDir);

            try
            {
                IEnumerator<FileInfo> file = info.EnumerateFiles().GetEnumerator();

                // The list is rebuilt from scratch for each folder change.
                fileList.Clear(); // 最初に空にする。

                while (file.MoveNext())
                {
                    // ファイルの時
                    if (IsTargetExtension(file.Current.Name) && (!IsExistCombineFileList(file.Current.FullName)))
                    {
                        // アイテムにファイルサイズ表示を追加する（単位はＫバイトだが、切り上げはしない。1000バイト未満のファイルは1Kバイトと表示する。）
                        DateTime startDate = DateTime.MinValue;
                        DateTime finalDate = DateTime.MaxValue;

                        // Hidden files are not listed.
                        if ((file.Current.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                        {
                            int i = 0;
                            // The bool result is not checked, so a file whose header check fails
                            // is still listed, with default dates.
                            GetRange(file.Current.FullName, out startDate, out finalDate);

                            // Size is in units of 1000 bytes, truncated, with a floor of 1. For
                            // example, 0 or 999 bytes shows 1, and 2500 bytes shows 2.
                            long size = file.Current.Length < 1000 ? 1 : file.Current.Length / 1000;
                            //　結合リストにもファイルリストにもないファイルのみ表示リストに追加   順番変更後適正位置に挿入されるようにする。
                            foreach (DispFileInfo infoFile in fileList)
                            {
                                if (0 > StrCmpLogicalW(file.Current.Name, infoFile.Name))
                                {
                                    break;
                                }
                                i++;
                            }
                            fileList.Insert(i,
                                new DispFileInfo()
                                {
                                    Name = file.Current.Name,
                                    LastWriteTime = file.Current.LastWriteTime,
                                    startDate = startDate,
                                    finalDate = finalDate,
                                    Length = size,
                                    FilePath = file.Current.FullName
                                });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while listing, such as an unreadable folder, is shown as a message
                // and leaves whatever was already in the list.
                MessageBox.Show(ex.Message, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// 結合リストへ追加ボタンが実行されたときの処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void AppendButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AppendFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// 結合リストから削除ボタンが実行されたときの処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void RemoveButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RemoveFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// ↑(上へ移動)ボタンが実行されたときの処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void UpToolStripButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UpListItem();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// ↓(下へ移動)ボタンが実行されたときの処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void DownToolStripButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DownListItem();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// 結合リストで選択アイテムが変わったときの処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void CombineListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                ChangeUpDownEnabled();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageBoxTitle.Text, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }




        /// <summary>
        /// One row in either list view. Length is in the 1000-byte units computed when the folder
        /// is listed. startDate and finalDate come from GetRange. FilePath is the full path used
        /// for duplicate checks and merging. IsSelected is what ChangeUpDownEnabled reads to find
        /// the selected block.
        /// </summary>
        public class DispFileInfo
        {
            public bool? IsSelected { get; set; }
            public string Name { get; set; }
            public long Length { get; set; }
            public DateTime LastWriteTime { get; set; }
            public DateTime startDate { get; set; }
            public DateTime finalDate { get; set; }
            public string FilePath { get; set; }
        }
    }
}
