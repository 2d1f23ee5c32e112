/*
 * Turns the frame lists built by the shared model into time-stamped UnitStatusClass snapshots that
 * the system configuration page, the history bar and the graph windows display. The constructor
 * keeps the bound collections, seeds its settings from the CmnInfo singleton, takes the model's
 * FrameMutex when running in COM communication mode, and then subscribes to model changes.
 * CreateDataCommand starts the model's asynchronous data build, but only while logging is active.
 * When the model reports "CreatedData", the handler merges the new frames through
 * updateUnitDataSet while holding the mutex, releases the mutex, and refreshes the totals, the
 * time text and the slider. addToUnitDataSet instead builds one snapshot per display-span step
 * from time-ordered frames.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using CreateData;

using DataFrames;

using LinkToolUv.Common;
using LinkToolUv.Model;

using Newtonsoft.Json;
using OxyPlot;
using System.Windows.Threading;
using OxyPlot.Axes;
using System.Timers;
using ServiceTool.WebActivation;
using System.Linq;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_smms_mini.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_smms_mini : Page, ISystemConfigPage
    {
        public partial class CreateDataViewModel : ViewModelBase
        {
            #region // Constructor
            /// <summary>
            /// Shared MainModel singleton. The frame lists, CreatedData, FrameMutex, the logging
            /// state and the data-build call all come from this one instance.
            /// </summary>
            readonly MainModel model = MainModel.Instance;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="view">FrameworkElement</param>
            /// <param name="unitDataSet">ObservableCollection UnitStatusClass unitDataSet</param>
            /// <param name="bindOutUnitButtonInfoList">ObservableCollection OutUnitButtonInfo bindOutUnitButtonInfoList</param>
            /// <param name="bindInUnitButtonInfoList">ObservableCollection InUnitButtonInfo bindInUnitButtonInfoList</param>
            /// <param name="bindOutUnitCycleInfoList">ObservableCollection OutUnitCycleInfo bindOutUnitCycleInfoList</param>
            /// <param name="bindInUnitCycleInfoList">ObservableCollection InUnitCycleInfo bindInUnitCycleInfoList</param>
            public CreateDataViewModel(FrameworkElement view, ObservableCollection<UnitStatusClass> unitDataSet, ObservableCollection<OutUnitButtonInfo> bindOutUnitButtonInfoList, ObservableCollection<InUnitButtonInfo> bindInUnitButtonInfoList, ObservableCollection<OutUnitCycleInfo> bindOutUnitCycleInfoList, ObservableCollection<InUnitCycleInfo> bindInUnitCycleInfoList) : base(view)
            {
                // The collections are kept by reference. Every Clear and Add made below changes
                // the same collection objects the caller passed in.
                this.unitDataSet = unitDataSet;
                this.bindOutUnitButtonInfoList = bindOutUnitButtonInfoList;
                this.bindInUnitButtonInfoList = bindInUnitButtonInfoList;
                this.bindOutUnitCycleInfoList = bindOutUnitCycleInfoList;
                this.bindInUnitCycleInfoList = bindInUnitCycleInfoList;
                
                // Both setters raise PropertyChanged, so bound controls pick up the CmnInfo values
                // at construction time.
                DataDefinitionDb = m_cmnInfo.DataDefinitionDBPath;              // from CmnInfo
                DisplaySpan = m_cmnInfo.DisplaySpan;                            // from CmnInfo

                // Resets the replay start sequence number to 0 through the setter, which also
                // notifies the view.
                StartSeqNo = 0;
                // In COM communication mode the constructor blocks until FrameMutex is free and
                // records that it holds it in isLock. The lock is released only in the finally
                // block of the first "CreatedData" notification. The isLock check stops this
                // instance from acquiring the mutex a second time without a matching release.
                if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication && !isLock)
                {
                    model.FrameMutex.WaitOne();
                    isLock = true;

                }
                // The listener is registered after every field is assigned, so a model
                // notification cannot reach modelPropertyChanged before the collections are set.
                setModelChangedEventListener(model, modelPropertyChanged);

            }
            #endregion

            // ------------------------------------
            // --- Model直結Property 
            // ------------------------------------
            #region // property:IsLogging
            public bool IsLogging
            {
                // Reads straight through to the model and has no backing field. Its change
                // notification is raised from the "IsCommLogging" case of modelPropertyChanged.
                get { return model.IsCommLogging; }
            }

            #endregion

            // ----------------------------------------------------
            // --- View表示制御Property＆ViewModel側の主要Property
            // ---  (View側とBinding用）
            // ----------------------------------------------------
            #region // property:DataDefinitionDb :: DATA定義DB パス
            /// <summary>
            /// DataDefinitionDb
            /// </summary>
            public string DataDefinitionDb
            {
                get
                {
                    return (_dataDefinitionDb);
                }
                set
                {
                    _dataDefinitionDb = value;
                    // Notifies on every assignment, even when the value is the same.
                    OnPropertyChanged("DataDefinitionDb");
                }
            }
            #endregion

            #region // property:DisplaySpan :: 時間刻みの分数
            /// <summary>
            /// 時間刻み=履歴間隔（Minutes）
            /// </summary>
            public double DisplaySpan
            {
                get
                {
                    // Minutes between generated snapshots. This value is passed to
                    // CreateDataAsync. addToUnitDataSet reads m_cmnInfo.DisplaySpan directly, so
                    // setting this property alone does not change that method's step.
                    return (_timeSpan);
                }
                set
                {
                    _timeSpan = value;
                    OnPropertyChanged("DisplaySpan");
                }
            }
            #endregion

            #region // property:ClearFlag
            /// <summary>
            /// CreatedDataのコピー完了の際にunitDataSet.Clearを実施する為のフラグ
            /// </summary>
            public bool ClearFlag
            {
                get
                {
                    // Set by other code and used once per "CreatedData" notification. When it is
                    // true, unitDataSet is emptied and the flag is reset before the merge, so the
                    // next merge starts again from a single empty snapshot.
                    return (_clearFlag);
                }
                set
                {
                    _clearFlag = value;
                }
            }
            #endregion

            #region // property:UpdateSpan :: 更新スパン(timer-interval)
            public int UpdateSpan
            {
                get
                {
                    // Raises no change notification. The value is only passed through to
                    // model.CreateDataAsync.
                    return (_updateSpan);
                }
                set
                {
                    _updateSpan = value;
                }
            }
            #endregion

            #region // property:UpdateCount :: 更新Count(10ms)
            public long UpdateCount
            {
                get
                {
                    // Raises no change notification. Like UpdateSpan, it is only passed through to
                    // model.CreateDataAsync.
                    return (_updateCount);
                }
                set
                {
                    _updateCount = value;
                }
            }
            #endregion

            /// <summary>
            /// CmnInfo singleton. It supplies the display span, the validity window, the action
            /// type, and the shared references to the main window, history bar, page and graphs.
            /// Field initializers run before the constructor body, so the instance already exists
            /// when the constructor reads it.
            /// </summary>
            private CmnInfo m_cmnInfo = CmnInfo.GetInstance();            // for Singleton

            #region // property:OutConfigInfo :: 室外パラメータ コンフィグ情報
            /// <summary>
            /// 室外パラメータ コンフィグ情報
            /// </summary>
            public CreateData.ConfigInfo OutConfigInfo
            {
                get
                {
                    // Outdoor configuration handed to CreateDataAsync. It has no change
                    // notification, so the view is not told when it is replaced.
                    return (_outConfigInfo);
                }
                set
                {
                    _outConfigInfo = value;
                }
            }
            #endregion

            #region // property:InConfigInfo :: 室内パラメータ コンフィグ情報
            /// <summary>
            /// 室内パラメータ コンフィグ情報
            /// </summary>
            public CreateData.ConfigInfo InConfigInfo
            {
                get
                {
                    // Indoor counterpart of OutConfigInfo, also passed unchanged to
                    // CreateDataAsync.
                    return (_infonfigInfo);
                }
                set
                {
                    _infonfigInfo = value;
                }
            }
            #endregion

            #region // property:StartSeqNo :: 再生開始SeqNo（通信ログチェック割り込み処理のみ)
            /// <summary>
            /// 再生開始SeqNo
            /// </summary>
            public long StartSeqNo
            {
                get
                {
                    return (_startSeqNo);
                }
                set
                {
                    _startSeqNo = value;
                    // Notifies the view, because the constructor resets this value and the view
                    // may display it.
                    OnPropertyChanged("StartSeqNo");
                }
            }
            #endregion


        // ----------------------------------------------------
        // --- View-Model処理Property（ハンドラは、ViewModel-Processの制御メソッドで実装） 
        // ----------------------------------------------------
            #region // property: CreateDataCommand  :: "DataCreate" Control by ICommand
            public ICommand CreateDataCommand
            {
                get
                {
                    // The command is created on the first get and cached, so every binding shares
                    // one instance and its handlers.
                    if (_createDataCommand == null)
                    {
                        _createDataCommand = new DelegateCommand
                        {
                            ExecuteHandler = async (param) =>
                            {
                                // CanExecute always returns true, so the button stays enabled.
                                // This check is the only gate, and it silently does nothing while
                                // the model is not logging.
                                if (model.IsCommLogging == false) return;

                                // Property values are read when the command runs. No result is
                                // returned here; once the build completes, the "CreatedData"
                                // notification is handled in modelPropertyChanged.
                                await model.CreateDataAsync(model.LoggingDbPath, this.DataDefinitionDb, this.DisplaySpan, this.StartSeqNo,
                                                                 this.UpdateSpan, this.UpdateCount, this.OutConfigInfo, this.InConfigInfo);  // to ModelProcess
                            },
                            CanExecuteHandler = (param) => true,
                        };
                    }
                    return _createDataCommand;
                }
            }
            #endregion

            #region Etc-Functions

            #region //--- modelPropertyChanged:: Modelからの変更通知でViewModelの通知報告を実施するイベントハンドラ  
            /// <summary>
            /// Modelから通知要求あった際にViewModelから情報通知をViewに発信する制御メソッド
            /// </summary>
            /// <param name="sender">通知元</param>
            /// <param name="pe">Prperty型の変更通知内容。e.PropertyNameで変更通知Name取得可能</param>
            /// <param name="ce">collection型の通知内容</param>
            private void modelPropertyChanged(object sender, PropertyChangedEventArgs pe, System.Collections.Specialized.NotifyCollectionChangedEventArgs ce)
            {
                // Only "CreatedData" and "IsCommLogging" are acted on. The collection-change
                // argument ce is not read.
                switch (pe.PropertyName)
                {
                    case "CreatedData":  //  Modelでデータ生成が完了〆したらModelから連絡がくるので、それでグラフを再描画する。 
                        try
                        {
                            // Clearing happens before the lock is taken. After a clear,
                            // updateUnitDataSet finds the collection empty and seeds one fresh
                            // snapshot.
                            if (ClearFlag)
                            {
                                unitDataSet.Clear();
                                ClearFlag = false;
                            }

                            // Takes the mutex only if the constructor did not already take it. The
                            // finally block below then releases it exactly once.
                            if (!isLock)
                            {
                                model.FrameMutex.WaitOne();
                                isLock = true;
                            }
                            Console.WriteLine("◆  ◆updateUnitDataSet Call\n");

                            // Merges the model's outdoor and indoor frame lists into the last
                            // snapshot. Afterwards unitDataSet holds at least one entry, because
                            // updateUnitDataSet adds an empty snapshot whenever the collection is
                            // empty.
                            updateUnitDataSet(model.CreatedData.OutDoorUnitList, model.CreatedData.InDoorUnitList);

                            // Tells the model that frame clearing may now be offered.
                            model.FrameClearEnable = true;  // ribbon button change

                            // The main window reference can be null, so the loading indicator is
                            // turned off only when the window exists.
                            if(m_cmnInfo._MainLinkToolUvWindow != null)
                                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(false);

                            // The connect button state is updated only in COM communication mode,
                            // and only when the main window exists.
                            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
                            {
                                if (m_cmnInfo._MainLinkToolUvWindow != null)
                                {
                                    m_cmnInfo._MainLinkToolUvWindow.ButtonActivateChange_COM_Connect();//WebActivation
                                }
                            }
                        }
                        finally
                        {
                            // Runs even if the merge throws, so the mutex is always released and
                            // isLock cleared. An exception still propagates and skips the history
                            // bar refresh below.
                            model.FrameMutex.ReleaseMutex();
                            isLock = false;
                        }

                        // The history bar is created on first use, owned by the top window and
                        // kept on top. Later notifications reuse the same instance.
                        if (m_cmnInfo._HistoryBar == null)
                        {
                            m_cmnInfo._HistoryBar = new HistoryBar();
                            m_cmnInfo._HistoryBar.Owner = m_cmnInfo._TopWindow;
                            m_cmnInfo._HistoryBar.Topmost = true;
                        }

                        // Convert.ToInt32 rounds to the nearest integer, with halves going to the
                        // even number, so a slider value of 2.5 becomes index 2 and 3.5 becomes 4.
                        int slider_value = Convert.ToInt32(m_cmnInfo._HistoryBar.TimeSlider.Value);
                        if (m_cmnInfo._SystemConfigPage != null)
                        {
                            // Reads outdoor unit 1 of the selected snapshot only when the index is
                            // in range and at least one outdoor unit is present.
                            if (unitDataSet.Count > slider_value && unitDataSet[slider_value].OutDoorCount > 0)
                            {
                                try{ 
                                    // Each total is read in its own try block. A failure blanks
                                    // only that one field and leaves the other two untouched.
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalHp = 
                                        unitDataSet[slider_value].OutDoorData_get(1).SystemHP.ToString();
                                }
                                catch (Exception e){
                                    // NaN
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalHp = "";
                                }

                                try{   
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalOutUnit = 
                                        unitDataSet[slider_value].OutDoorData_get(1).OduConnect.ToString();                                       
                                }
                                catch (Exception e){
                                    // NaN
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalOutUnit = "";
                                }

                                try                                    {
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.LineAddr =
                                        unitDataSet[slider_value].OutDoorData_get(1).LINEADDRESS_strval;
                                }
                                catch (Exception e)
                                {
                                    // NaN
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.LineAddr = "";
                                }
                            }


                            // Uses the page's UnitDataSet at SelectedId, not the slider index. "d"
                            // gives the culture's short date, and "HH:mm:ss" a 24-hour time such
                            // as 14:05:09.
                            m_cmnInfo._HistoryBar.TimeTextBox.Text =
                                m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("d")
                               + " " + m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("HH:mm:ss");

                            // With 10 snapshots the maximum is 9, so every slider position maps to
                            // an index from 0 to 9. Because the merge keeps at least one snapshot,
                            // the maximum is never negative here.
                            m_cmnInfo._HistoryBar.TimeSlider.Maximum = unitDataSet.Count - 1;
                            // Redraws the page for the current slider position against the updated
                            // data.
                            m_cmnInfo._SystemConfigPage.TimeSlider_Changed();

                            // The history bar is shown only when viewing from a file. In COM mode
                            // it is created and updated but not shown here.
                            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
                            {
                                m_cmnInfo._HistoryBar.Show();
                            }

                        }

                        break;

                    case "IsCommLogging":  // 通信ログ中（＝ServiceToolでのLogging操作中状態）
                        // Re-raises the model's logging flag under the view model's IsLogging
                        // name, so bindings to IsLogging refresh.
                        OnPropertyChanged("IsLogging"); // ② ModelのLogging状態の変更通知は、ViewModel内のLoggingと同一とみなす。
                        break;
                    default:
                        break;
                }
            }
            #endregion

            #region // CreateFrame 

            /// <summary>
            /// addToUnitDataSet 
            /// </summary>
            /// <param name="outDoorUnitFrameList">FrameList outDoorUnitFrameList</param>
            /// <param name="inDoorUnitFrameList">FrameList inDoorUnitFrameList</param>
            public void addToUnitDataSet(FrameList outDoorUnitFrameList, FrameList inDoorUnitFrameList)
            {
                // 走査時刻
                DateTime startTime = DateTime.MinValue;
                // MaxValue marks a list that has no frames. flag records which lists have frames:
                // 1 for outdoor only, 2 for indoor only, 3 for both.
                DateTime outTime = DateTime.MaxValue;
                DateTime inTime = DateTime.MaxValue;
                double span = m_cmnInfo.DisplaySpan;
                DateTime? lastTime = DateTime.MinValue;
                DateTime? lastTime2 = DateTime.MinValue;
                // Validity window in minutes. A unit counts as valid while the time being checked
                // is at most LastDTime plus this window.
                double valid_minutes = m_cmnInfo.ValidCheckMinutes;

                int flag = 0;

                // Counts are captured once. The loops below assume the lists do not change size
                // while they run.
                int outCount = outDoorUnitFrameList.get().Count;
                if (outCount > 0)
                {
                    // The first frame is taken as the earliest, so each list must be sorted by
                    // time. Its DTime must have a value, otherwise .Value throws.
                    outTime = ((OutDoorUnitClass)outDoorUnitFrameList.get()[0]).DTime.Value;
                    flag = 1;
                }
                else
                {
                    Console.WriteLine("OutDoorUnit ZERO");
                }

                int inCount = inDoorUnitFrameList.get().Count;
                if (inCount > 0)
                {
                    inTime = ((InDoorUnitClass)inDoorUnitFrameList.get()[0]).DTime.Value;
                    flag += 2;
                }
                else
                {
                    Console.WriteLine("InDoorUnit ZERO");
                }

                // With no frames at all, the method only makes sure one empty snapshot exists, so
                // consumers can always index entry 0.
                if (flag == 0)
                {
                    if (unitDataSet.Count == 0)
                    {
                        unitDataSet.Add(createEmptyUnitStatusClass(bindOutUnitButtonInfoList, bindInUnitButtonInfoList, bindOutUnitCycleInfoList, bindInUnitCycleInfoList));
                    }
                    return;
                }

                if (flag == 1)
                {
                    // The start time is truncated to the whole minute. For example, a first frame
                    // at 10:03:45 gives a start of 10:03:00.
                    startTime = new DateTime(outTime.Year, outTime.Month, outTime.Day, outTime.Hour, outTime.Minute, 0);
                }
                else if (flag == 2)
                {
                    startTime = new DateTime(inTime.Year, inTime.Month, inTime.Day, inTime.Hour, inTime.Minute, 0);
                }
                else
                {
                    // Uses the earlier of the two first frames. Out 10:03:45 and in 10:05:10 gives
                    // 10:03:00. On a tie the indoor time is used, which falls in the same minute.
                    if (DateTime.Compare(outTime, inTime) < 0)
                    {
                        startTime = new DateTime(outTime.Year, outTime.Month, outTime.Day, outTime.Hour, outTime.Minute, 0);
                    }
                    else
                    {
                        startTime = new DateTime(inTime.Year, inTime.Month, inTime.Day, inTime.Hour, inTime.Minute, 0);
                    }
                }

                int outLoop = 0;
                int inLoop = 0;

                // Each pass appends exactly one snapshot. The loop ends once both lists are fully
                // consumed, so a gap in the frames still yields one carried-forward snapshot per
                // span.
                for (int i = 0; outLoop < outCount || inLoop < inCount; ++i)
                {
                    // 時間単位に一つのデータを生成する
                    if (unitDataSet.Count == 0)
                    {
                        // Only the first snapshot starts empty. Each later one is a clone of the
                        // previous, so units with no new frame carry their last state forward.
                        unitDataSet.Add(createEmptyUnitStatusClass(bindOutUnitButtonInfoList, bindInUnitButtonInfoList, bindOutUnitCycleInfoList, bindInUnitCycleInfoList));
                    }
                    else
                    {
                        unitDataSet.Add(unitDataSet[unitDataSet.Count - 1].DeepClone());
                    }

                    UnitStatusClass unitStatusClass = unitDataSet[unitDataSet.Count - 1];
                    // A snapshot is stamped with the end of its interval. With a start of 10:03:00
                    // and a span of 5, it is stamped 10:08:00 and collects frames earlier than
                    // 10:08:00.
                    unitStatusClass.Time = startTime.AddMinutes(span);

                    DateTime cTime = startTime.AddMinutes(span);
                    // Moves the window forward for the next pass. The span must be positive; with
                    // 0 the boundary never moves, and a frame at or after it is never consumed.
                    startTime = startTime.AddMinutes(span);

                    // outLoop is not reset, so each pass resumes at the first frame not yet taken.
                    for (; outLoop < outCount; ++outLoop)
                    {
                        int? no = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outLoop]).No;
                        outTime = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outLoop]).DTime.Value;
                        lastTime = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outLoop]).LastDTime;
                        // The first frame at or past the boundary closes the interval. Before
                        // breaking, each outdoor slot from 1 to 5 that is currently valid is
                        // checked again against the snapshot's Time. For example, LastDTime 10:00
                        // with a 3-minute window is invalid at a Time of 10:08.
                        if (DateTime.Compare(outTime, cTime) >= 0)
                        {
                            for (int j = 1; j < 6; ++j)
                            {
                                bool? isValid = unitStatusClass.OutDoorData_get(j).IsValid;
                                if (isValid == true)
                                {
                                    if (unitStatusClass.OutDoorData_get(j).LastDTime.HasValue == true)
                                    {
                                        DateTime outTime2 = unitStatusClass.OutDoorData_get(j).LastDTime.Value;

                                        if (DateTime.Compare(unitStatusClass.Time, outTime2.AddMinutes(valid_minutes)) <= 0)
                                        {
                                            unitStatusClass.OutDoorData_get(j).IsValid = true;
                                        }
                                        else
                                        {
                                            unitStatusClass.OutDoorData_get(j).IsValid = false;
                                        }
                                    }
                                }
                            }
                            break;
                        }

                        // Sets the frame's own validity. A frame with LastDTime is valid.
                        // Otherwise it is compared with the stored unit's LastDTime plus the
                        // window. If neither has a LastDTime, IsValid is left unchanged.
                        if (lastTime.HasValue)
                        {
                            ((OutDoorUnitClass)outDoorUnitFrameList.get()[outLoop]).IsValid = true;
                        }
                        else if (no.HasValue)
                        {
                            if (unitStatusClass.OutDoorData_get(no.Value).LastDTime.HasValue == true)
                            {
                                DateTime outTime2 = unitStatusClass.OutDoorData_get(no.Value).LastDTime.Value;

                                if (DateTime.Compare(outTime, outTime2.AddMinutes(valid_minutes)) <= 0)
                                {
                                    ((OutDoorUnitClass)outDoorUnitFrameList.get()[outLoop]).IsValid = true;
                                }
                                else
                                {
                                    ((OutDoorUnitClass)outDoorUnitFrameList.get()[outLoop]).IsValid = false;
                                }
                            }
                        }

                        // Frames without a No are skipped for merging. The unit is copied from the
                        // snapshot, the frame is merged into it with UpdateOutDoorUnit, and the
                        // result is stored back with OutDoorData_set.
                        if (no.HasValue)
                        {
                            OutDoorUnitClass outDoorUnitClass = unitStatusClass.OutDoorData_get(no.Value).DeepClone();
                            OutDoorUnitClass outDoorUnit = (OutDoorUnitClass)outDoorUnitFrameList.get()[outLoop].DeepClone();
                            UpdateOutDoorUnit(outDoorUnitClass, outDoorUnit);

                            // Units other than 1 take DriveMode, StarPrio and DefrostGr from unit
                            // 1 of the same snapshot, so these settings stay uniform across the
                            // system.
                            if (no != 1)
                            {
                                // 空気調和機出力タブの表示 
                                // クーラー名、フィルターランプ表示可否、一次冷媒弁表示可否、駆動・充填表示可否、スターター比率、デフロストグループ
                                outDoorUnitClass.DriveMode = unitStatusClass.OutDoorData_get(1).DriveMode;
                                outDoorUnitClass.StarPrio = unitStatusClass.OutDoorData_get(1).StarPrio;
                                outDoorUnitClass.DefrostGr = unitStatusClass.OutDoorData_get(1).DefrostGr;
                            }
                            unitStatusClass.OutDoorData_set(outDoorUnitClass);
                        }
                    }

                    // The indoor walk mirrors the outdoor one, using its own inLoop cursor and
                    // indoor slots 1 to 128.
                    for (; inLoop < inCount; ++inLoop)
                    {
                        int? no = ((InDoorUnitClass)inDoorUnitFrameList.get()[inLoop]).No;
                        inTime = ((InDoorUnitClass)inDoorUnitFrameList.get()[inLoop]).DTime.Value;
                        lastTime2 = ((InDoorUnitClass)inDoorUnitFrameList.get()[inLoop]).LastDTime;
                        if (DateTime.Compare(inTime, cTime) >= 0)
                        {
                            for (int j = 1; j < 129; ++j)
                            {
                                bool? isValid = unitStatusClass.InDoorData_get(j).IsValid;
                                if (isValid == true)
                                {
                                    if (unitStatusClass.InDoorData_get(j).LastDTime.HasValue == true)
                                    {
                                        DateTime inTime2 = unitStatusClass.InDoorData_get(j).LastDTime.Value;

                                        // startTime was already moved forward to cTime, so it
                                        // equals unitStatusClass.Time here, matching the outdoor
                                        // check.
                                        if (DateTime.Compare(startTime, inTime2.AddMinutes(valid_minutes)) <= 0)
                                        {
                                            unitStatusClass.InDoorData_get(j).IsValid = true;
                                        }
                                        else
                                        {
                                            unitStatusClass.InDoorData_get(j).IsValid = false;
                                        }
                                    }
                                }
                            }
                            break;
                        }

                        if (lastTime2.HasValue)
                        {
                            ((InDoorUnitClass)inDoorUnitFrameList.get()[inLoop]).IsValid = true;
                        }
                        else if (no.HasValue)
                        {
                            if (unitStatusClass.InDoorData_get(no.Value).LastDTime.HasValue == true)
                            {
                                DateTime inTime2 = unitStatusClass.InDoorData_get(no.Value).LastDTime.Value;

                                if (DateTime.Compare(inTime, inTime2.AddMinutes(valid_minutes)) <= 0)
                                {
                                    ((InDoorUnitClass)inDoorUnitFrameList.get()[inLoop]).IsValid = true;
                                }
                                else
                                {
                                    ((InDoorUnitClass)inDoorUnitFrameList.get()[inLoop]).IsValid = false;
                                }
                            }
                        }

                        if (no.HasValue)
                        {
                            InDoorUnitClass inDoorUnitClass = unitStatusClass.InDoorData_get(no.Value).DeepClone();
                            InDoorUnitClass inDoorUnit = (InDoorUnitClass)inDoorUnitFrameList.get()[inLoop].DeepClone();
                            UpdateInDoorUnit(inDoorUnitClass, inDoorUnit);
                            // Each outdoor unit from 1 to 5 that is valid passes its CHECK_CODE
                            // into the matching ExclusionCheckCode field. For an invalid unit, the
                            // indoor unit's previous value is kept.
                            if (unitStatusClass.OutDoorData_get(1).IsValid == true)
                            {
                                inDoorUnitClass.ExclusionCheckCode = unitStatusClass.OutDoorData_get(1).CHECK_CODE;
                            }

                            if (unitStatusClass.OutDoorData_get(2).IsValid == true)
                            {
                                inDoorUnitClass.ExclusionCheckCode2 = unitStatusClass.OutDoorData_get(2).CHECK_CODE;
                            }

                            if (unitStatusClass.OutDoorData_get(3).IsValid == true)
                            {
                                inDoorUnitClass.ExclusionCheckCode3 = unitStatusClass.OutDoorData_get(3).CHECK_CODE;
                            }

                            if (unitStatusClass.OutDoorData_get(4).IsValid == true)
                            {
                                inDoorUnitClass.ExclusionCheckCode4 = unitStatusClass.OutDoorData_get(4).CHECK_CODE;
                            }

                            if (unitStatusClass.OutDoorData_get(5).IsValid == true)
                            {
                                inDoorUnitClass.ExclusionCheckCode5 = unitStatusClass.OutDoorData_get(5).CHECK_CODE;
                            }

                            unitStatusClass.InDoorData_set(inDoorUnitClass);
                        }
                    }
                }
            }

            /// <summary>
            /// updateUnitDataSet 
            /// </summary>
            /// <param name="outDoorUnitFrameList">FrameList outDoorUnitFrameList</param>
            /// <param name="inDoorUnitFrameList">FrameList inDoorUnitFrameList</param>
            public void updateUnitDataSet(FrameList outDoorUnitFrameList, FrameList inDoorUnitFrameList)
            {
                // 走査時刻
                int flag = 0;
                // Unlike addToUnitDataSet, this method appends no snapshots. All frames are merged
                // into the last snapshot, and validity is judged against the current clock.
                DateTime outTime = DateTime.MaxValue;
                DateTime inTime = DateTime.MaxValue;
                DateTime? lastTime = DateTime.MinValue;
                DateTime? lastTime2 = DateTime.MinValue;
                DateTime curTime;
                double valid_minutes = m_cmnInfo.ValidCheckMinutes;

                int outCount = outDoorUnitFrameList.get().Count;
                if (outCount > 0)
                {
                    flag = 1;
                }
                else
                {
                    Console.WriteLine("OutDoorUnit ZERO");
                }

                int inCount = inDoorUnitFrameList.get().Count;
                if (inCount > 0)
                {
                    flag += 2;
                }
                else
                {
                    Console.WriteLine("InDoorUnit ZERO");
                }

                if (flag == 0)
                {
                    if (unitDataSet.Count == 0)
                    {
                        unitDataSet.Add(createEmptyUnitStatusClass(bindOutUnitButtonInfoList, bindInUnitButtonInfoList, bindOutUnitCycleInfoList, bindInUnitCycleInfoList));
                    }
                    return;
                }
                // On first use an empty snapshot is created and CmnInfo.StartTime is set to now.
                // After this, the collection's count does not change in this method.
                if (unitDataSet.Count == 0)
                {
                    unitDataSet.Add(createEmptyUnitStatusClass(bindOutUnitButtonInfoList, bindInUnitButtonInfoList, bindOutUnitCycleInfoList, bindInUnitCycleInfoList));
                    m_cmnInfo.StartTime = DateTime.Now;
                }
                // Every frame in this call updates this one snapshot in place, through the get and
                // set accessors.
                UnitStatusClass unitStatusClass = unitDataSet[unitDataSet.Count - 1];

                for (int outLoop = 0; outLoop < outCount; ++outLoop)
                {
                    int? no = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outLoop]).No;
                    outTime = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outLoop]).DTime.Value;
                    lastTime = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outLoop]).LastDTime;
                    // A frame that carries LastDTime is marked valid outright.
                    if (!(lastTime == null))//WebActivation
                    {
                        ((OutDoorUnitClass)outDoorUnitFrameList.get()[outLoop]).IsValid = true;
                    }
                    else
                    {
                        // A No of -1 means the unit is not connected. It is turned into null, so
                        // the frame takes the fallback branch below.
                        if (no == -1) // not connect という信号
                        {
                            no = null;
                        }

                        if (no.HasValue)
                        {
                            if (unitStatusClass.OutDoorData_get(no.Value).LastDTime.HasValue == true)
                            {
                                DateTime outTime2 = unitStatusClass.OutDoorData_get(no.Value).LastDTime.Value;

                                if (DateTime.Compare(outTime, outTime2.AddMinutes(valid_minutes)) <= 0)
                                {
                                    ((OutDoorUnitClass)outDoorUnitFrameList.get()[outLoop]).IsValid = true;
                                }
                                else
                                {
                                    ((OutDoorUnitClass)outDoorUnitFrameList.get()[outLoop]).IsValid = false;
                                }
                            }
                        }
                    }

                    // Numbered frames are merged into their slot. Frames with no number, or with
                    // -1, only copy their Connect value into unit 1.
                    if (no.HasValue) //WebActivation
                    {
                        OutDoorUnitClass outDoorUnitClass = unitStatusClass.OutDoorData_get(no.Value).DeepClone();
                        OutDoorUnitClass outDoorUnit = (OutDoorUnitClass)outDoorUnitFrameList.get()[outLoop].DeepClone();
                        UpdateOutDoorUnit(outDoorUnitClass, outDoorUnit);

                        if (no != 1)
                        {
                            // 空気調和機出力タブの表示 
                            // クーラー名、フィルターランプ表示可否、一次冷媒弁表示可否、駆動・充填表示可否、スターター比率、デフロストグループ
                            outDoorUnitClass.DriveMode = unitStatusClass.OutDoorData_get(1).DriveMode;
                            outDoorUnitClass.StarPrio = unitStatusClass.OutDoorData_get(1).StarPrio;
                            outDoorUnitClass.DefrostGr = unitStatusClass.OutDoorData_get(1).DefrostGr;
                        }
                        unitStatusClass.OutDoorData_set(outDoorUnitClass);
                    }
                    else
                    {
                        //WebActivation
                        OutDoorUnitClass dstunit = unitStatusClass.OutDoorData_get(1).DeepClone();
                        OutDoorUnitClass srcunit = (OutDoorUnitClass)outDoorUnitFrameList.get()[outLoop].DeepClone();

                        dstunit.Connect = srcunit.Connect;

                        unitStatusClass.OutDoorData_set(dstunit);
                    }

                }
                // After all outdoor frames, each valid slot from 1 to 5 is checked again against
                // DateTime.Now. For example, LastDTime 12:00 with a 5-minute window becomes
                // invalid at 12:06.
                for (int j = 1; j < 6; ++j)
                {
                    bool? isValid = unitStatusClass.OutDoorData_get(j).IsValid;
                    if (isValid == true)
                    {
                        if (unitStatusClass.OutDoorData_get(j).LastDTime.HasValue == true)
                        {
                            DateTime outTime2 = unitStatusClass.OutDoorData_get(j).LastDTime.Value;

                            // The clock is read again for each slot, so slots checked later in the
                            // loop use a slightly later time.
                            curTime = DateTime.Now;
                            if (DateTime.Compare(curTime, outTime2.AddMinutes(valid_minutes)) <= 0)
                            {
                                unitStatusClass.OutDoorData_get(j).IsValid = true;
                            }
                            else
                            {
                                unitStatusClass.OutDoorData_get(j).IsValid = false;
                            }
                        }
                    }
                }

                // Unlike the outdoor loop, indoor frames with No -1 or no number are not merged at
                // all, and there is no Connect fallback.
                for (int inLoop = 0; inLoop < inCount; ++inLoop)
                {
                    int? no = ((InDoorUnitClass)inDoorUnitFrameList.get()[inLoop]).No;
                    inTime = ((InDoorUnitClass)inDoorUnitFrameList.get()[inLoop]).DTime.Value;
                    lastTime2 = ((InDoorUnitClass)inDoorUnitFrameList.get()[inLoop]).LastDTime;
                    // Frames with LastDTime are marked valid even when their No is -1.
                    if (lastTime2.HasValue)
                    {
                        ((InDoorUnitClass)inDoorUnitFrameList.get()[inLoop]).IsValid = true;
                    }
                    else if (no.HasValue)
                    {
                        if (no != -1)
                        {
                            if (unitStatusClass.InDoorData_get(no.Value).LastDTime.HasValue == true)
                            {
                                DateTime inTime2 = unitStatusClass.InDoorData_get(no.Value).LastDTime.Value;

                                if (DateTime.Compare(inTime, inTime2.AddMinutes(valid_minutes)) <= 0)
                                {
                                    ((InDoorUnitClass)inDoorUnitFrameList.get()[inLoop]).IsValid = true;
                                }
                                else
                                {
                                    ((InDoorUnitClass)inDoorUnitFrameList.get()[inLoop]).IsValid = false;
                                }
                            }
                        }
                    }

                    if (no.HasValue && no != -1)
                    {
                        InDoorUnitClass inDoorUnitClass = unitStatusClass.InDoorData_get(no.Value).DeepClone();
                        InDoorUnitClass inDoorUnit = (InDoorUnitClass)inDoorUnitFrameList.get()[inLoop].DeepClone();
                        UpdateInDoorUnit(inDoorUnitClass, inDoorUnit);
                        // The outdoor loop and its recheck have already run, so the exclusion
                        // codes reflect this call's merged outdoor data and its validity against
                        // the current time.
                        if (unitStatusClass.OutDoorData_get(1).IsValid == true)
                        {
                            inDoorUnitClass.ExclusionCheckCode = unitStatusClass.OutDoorData_get(1).CHECK_CODE;
                        }

                        if (unitStatusClass.OutDoorData_get(2).IsValid == true)
                        {
                            inDoorUnitClass.ExclusionCheckCode2 = unitStatusClass.OutDoorData_get(2).CHECK_CODE;
                        }

                        if (unitStatusClass.OutDoorData_get(3).IsValid == true)
                        {
                            inDoorUnitClass.ExclusionCheckCode3 = unitStatusClass.OutDoorData_get(3).CHECK_CODE;
                        }

                        if (unitStatusClass.OutDoorData_get(4).IsValid == true)
                        {
                            inDoorUnitClass.ExclusionCheckCode4 = unitStatusClass.OutDoorData_get(4).CHECK_CODE;
                        }

                        if (unitStatusClass.OutDoorData_get(5).IsValid == true)
                        {
                            inDoorUnitClass.ExclusionCheckCode5 = unitStatusClass.OutDoorData_get(5).CHECK_CODE;
                        }

                        unitStatusClass.InDoorData_set(inDoorUnitClass);

                    }
                }

                // Each valid indoor slot from 1 to 128 is checked again against the current time,
                // in the same way as the outdoor slots.
                for (int j = 1; j < 129; ++j)  //WebActivation
                {
                    bool? isValid = unitStatusClass.InDoorData_get(j).IsValid;
                    if (isValid == true)
                    {
                        if (unitStatusClass.InDoorData_get(j).LastDTime.HasValue == true)
                        {
                            DateTime inTime2 = unitStatusClass.InDoorData_get(j).LastDTime.Value;

                            curTime = DateTime.Now;
                            if (DateTime.Compare(curTime, inTime2.AddMinutes(valid_minutes)) <= 0)
                            {
                                unitStatusClass.InDoorData_get(j).IsValid = true;
                            }
                            else
                            {
                                unitStatusClass.InDoorData_get(j).IsValid = false;
                            }
                        }
                    }
                }

                // Redraws only after both unit sets and their validity are final, so open graphs
                // see a consistent snapshot.
                UpdateGraphCOM();
            }

            #region // CreateFrame() 内で呼び出しているsub関数/method
            /// <summary>
            /// UpdateGraphCOM 
            /// </summary>
            private void UpdateGraphCOM()
            {
                // Each graph type has a static flag that is true while its window is open. Only
                // those windows are redrawn, through the instances held in CmnInfo.
                if (OutDoorWindowGraph.f_OutDoorGraphViewing == true)
                {
                    m_cmnInfo._OutDoorGraph.SetPlotCOM();
                }

                if (InDoorCycleDataGraph.f_InDoorCycleDataGraphViewing == true)
                {
                    m_cmnInfo._InDoorCycleDataGraph.SetPlotCOM();
                }

                if (InDoorControlDataGraph.f_InDoorControlDataGraphViewing == true)
                {
                    m_cmnInfo._InDoorControlDataGraph.SetPlotCOM();
                }

                if (InDoorCompression1Graph.f_InDoorCompression1GraphViewing == true)
                {
                    m_cmnInfo._InDoorCompression1Graph.SetPlotCOM();
                }
                if (InDoorCompression2Graph.f_InDoorCompression2GraphViewing == true)
                {
                    m_cmnInfo._InDoorCompression2Graph.SetPlotCOM();
                }

                if (InDoorHwmGraph.f_InDoorHwmGraphGraphViewing == true)
                {
                    m_cmnInfo._InDoorHwmGraph.SetPlotCOM();
                }
            }

            #endregion

            #endregion
        }

        #endregion
     }
}
