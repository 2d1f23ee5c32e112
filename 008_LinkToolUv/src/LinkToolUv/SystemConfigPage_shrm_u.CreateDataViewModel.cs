/*
 * Feeds the system configuration page: a nested view model copies settings from the CmnInfo
 * singleton, listens for MainModel property changes and starts data creation through a command.
 * When the model reports CreatedData, the handler holds model.FrameMutex while rebuilding the
 * bound unit collections, then refreshes the outdoor-unit totals and the history bar slider. In
 * ComCommunication mode the constructor takes the frame mutex and keeps it until the next
 * CreatedData event releases it, so construction and that event must come in that order. The page
 * itself only forwards FindResource for its ISystemConfigPage interface.
 */
using LinkToolUv.Common;
using LinkToolUv.Model;
using System;
using System.Windows;
using System.Windows.Controls;
using LinkToolUv;
using CreateData;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Threading;
using System.ComponentModel;
using static LinkToolUv.CmnInfo;
using ServiceTool.WebActivation;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_shrm_u : Page, ISystemConfigPage
    {
        /// <summary>
        /// Explicit interface implementation, so callers holding only ISystemConfigPage still reach
        /// the page's resource lookup.
        /// </summary>
        object ISystemConfigPage.FindResource(object x)
        {
            return this.FindResource(x);
        }

        #region ツール画面表示用

        public partial class CreateDataViewModel : ViewModelBase
        {
            /// <summary>
            /// These collections are passed in by the page and only referenced here, so clearing or
            /// updating them changes what the page's bindings show.
            /// </summary>
            public ObservableCollection<UnitStatusClass> unitDataSet;
            private ObservableCollection<OutUnitButtonInfo> bindOutUnitButtonInfoList;
            private ObservableCollection<InUnitButtonInfo> bindInUnitButtonInfoList;
            private ObservableCollection<OutUnitCycleInfo> bindOutUnitCycleInfoList;
            private ObservableCollection<InUnitCycleInfo> bindInUnitCycleInfoList;
            /// <summary>
            /// Records whether this instance holds FrameMutex; it is set after WaitOne and cleared
            /// after ReleaseMutex, so the handler does not wait a second time on a mutex it already
            /// holds.
            /// </summary>
            private bool isLock;
            private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

            private readonly MainModel model = MainModel.Instance;

            public CreateDataViewModel(FrameworkElement view,
                ObservableCollection<UnitStatusClass> unitDataSet,
                ObservableCollection<OutUnitButtonInfo> bindOutUnitButtonInfoList,
                ObservableCollection<InUnitButtonInfo> bindInUnitButtonInfoList,
                ObservableCollection<OutUnitCycleInfo> bindOutUnitCycleInfoList,
                ObservableCollection<InUnitCycleInfo> bindInUnitCycleInfoList) : base(view)
            {
                this.unitDataSet = unitDataSet;
                this.bindOutUnitButtonInfoList = bindOutUnitButtonInfoList;
                this.bindInUnitButtonInfoList = bindInUnitButtonInfoList;
                this.bindOutUnitCycleInfoList = bindOutUnitCycleInfoList;
                this.bindInUnitCycleInfoList = bindInUnitCycleInfoList;

                // Start values come from CmnInfo and the sequence number starts at 0; these
                // setters raise change notifications, so bound controls show the values at once.
                DataDefinitionDb = m_cmnInfo.DataDefinitionDBPath;
                DisplaySpan = m_cmnInfo.DisplaySpan;
                StartSeqNo = 0;

                // In ComCommunication mode the mutex is taken here and held after the constructor
                // returns; only the finally block of the CreatedData branch releases it.
                if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
                {
                    if (!isLock)
                    {
                        model.FrameMutex.WaitOne();
                        isLock = true;
                    }
                }

                // Registration comes last, so no model event reaches this instance before its
                // fields and lock state are set.
                setModelChangedEventListener(model, this.modelPropertyChanged);
            }


            /// <summary>
            /// モデルからのイベント受信
            /// （削除されないイベント登録はこのクラスが破棄されるまで残ってしまうので
            /// イベント通信するメソッドの処理は慎重に行うこと）
            /// </summary>
            /// <param name="sender">通信主体</param>
            /// <param name="pe">プロパティ変更情報</param>
            /// <param name="ce">イベント変更情報</param>
            private void modelPropertyChanged(Object sender, PropertyChangedEventArgs pe, System.Collections.Specialized.NotifyCollectionChangedEventArgs ce)
            {

                // Only CreatedData and IsCommLogging are acted on; every other property name is
                // ignored.
                switch (pe.PropertyName)
                {
                    case "CreatedData":

                        try
                        {
                            // ClearFlag is set from outside this class: the accumulated unit data
                            // is dropped once before this update, and the flag is reset so later
                            // events add to the data again.
                            if (ClearFlag == true)
                            {
                                unitDataSet.Clear();
                                ClearFlag = false;
                            }

                            // Takes the mutex only when the constructor did not already hold it.
                            if (!isLock)
                            {
                                model.FrameMutex.WaitOne();
                                isLock = true;
                            }

                            Console.WriteLine("◆  ◆updateUnitDataSet Call\n");
                            updateUnitDataSet(model.CreatedData.OutDoorUnitList, model.CreatedData.InDoorUnitList);
                            model.FrameClearEnable = true;
                            if (m_cmnInfo._MainLinkToolUvWindow != null)
                            {
                                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(false);
                            }
                            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
                            {
                                if (m_cmnInfo._MainLinkToolUvWindow != null)
                                {
                                    m_cmnInfo._MainLinkToolUvWindow.ButtonActivateChange_COM_Connect();
                                }
                            }
                        }
                        finally
                        {
                            // Runs even if the update throws, so the mutex is released and isLock
                            // reset, and the next event can take the mutex again.
                            model.FrameMutex.ReleaseMutex();
                            isLock = false;
                        }
                        // The history bar is created once, owned by the top window and kept
                        // topmost; it is stored on CmnInfo so later events reuse the same window.
                        if (m_cmnInfo._HistoryBar == null)
                        {
                            m_cmnInfo._HistoryBar = new HistoryBar();
                            m_cmnInfo._HistoryBar.Owner = m_cmnInfo._TopWindow;
                            m_cmnInfo._HistoryBar.Topmost = true;
                        }
                        // Convert.ToInt32 rounds the slider's double to the nearest index, with
                        // ties to even: 3.6 gives 4, 2.5 gives 2.
                        int value = Convert.ToInt32(m_cmnInfo._HistoryBar.TimeSlider.Value);
                        if (m_cmnInfo._SystemConfigPage != null)
                        {
                            // Guards the index: with 3 entries and slider value 3 the block is
                            // skipped, and the totals keep their previous text.
                            if (unitDataSet.Count > value && unitDataSet[value].OutDoorCount > 0)
                            {
                                try
                                {
                                    // Each total has its own try, so one failed lookup blanks only
                                    // that field and leaves the others set.
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalHp = unitDataSet[value].OutDoorData_get(1).SystemHP.ToString();
                                }
                                catch (Exception)
                                {
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalHp = "";
                                }
                                try
                                {
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalOutUnit = unitDataSet[value].OutDoorData_get(1).OduConnect.ToString();
                                }
                                catch (Exception)
                                {
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalOutUnit = "";
                                }
                                try
                                {
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.LineAddr = unitDataSet[value].OutDoorData_get(1).LINEADDRESS_strval;
                                }
                                catch (Exception)
                                {
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.LineAddr = "";
                                }
                            }

                            // Shows the time of the page's selected entry, as the short date plus
                            // a 24-hour time.
                            m_cmnInfo._HistoryBar.TimeTextBox.Text = m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("d") + " " + m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("HH:mm:ss");

                            // The slider range ends at the last index: with 10 entries it runs
                            // from 0 to 9.
                            m_cmnInfo._HistoryBar.TimeSlider.Maximum = unitDataSet.Count - 1;

                            // Refreshes the page for the current slider position after the data
                            // and range change.
                            m_cmnInfo._SystemConfigPage.TimeSlider_Changed();

                            // The history bar is shown from here only in FileReference mode; in
                            // other modes it is created but not shown by this code.
                            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
                            {
                                m_cmnInfo._HistoryBar.Show();
                            }
                        }

                        break;

                    case "IsCommLogging":
                        // Forwards the model's IsCommLogging change under this view model's name,
                        // so bindings to IsLogging read the new value.
                        OnPropertyChanged("IsLogging");
                        break;
                    default:
                        break;
                }
            }


            #region#入力データ

            public bool IsLogging
            {
                get { return model.IsCommLogging; }
            }

            private string _dataDefinitionDb;
            public string DataDefinitionDb
            {
                get { return _dataDefinitionDb; }
                set
                {
                    _dataDefinitionDb = value;
                    OnPropertyChanged("DataDefinitionDb");
                }
            }

            private double _timeSpan;
            public double DisplaySpan
            {
                get { return _timeSpan; }
                set
                {
                    _timeSpan = value;
                    OnPropertyChanged("DisplaySpan");
                }
            }

            /// <summary>
            /// This setter and the ones below it raise no change notification, so bound controls do
            /// not see changes made from code.
            /// </summary>
            private bool _clearFlag;
            public bool ClearFlag
            {
                get { return _clearFlag; }
                set
                {
                    _clearFlag = value;
                }
            }

            private int _updateSpan;
            public int UpdateSpan
            {
                get { return _updateSpan; }
                set
                {
                    _updateSpan = value;
                }
            }

            private long _updateCount;
            public long UpdateCount
            {
                get { return _updateCount; }
                set
                {
                    _updateCount = value;
                }
            }

            private ConfigInfo _outConfigInfo;
            public ConfigInfo OutConfigInfo
            {
                get { return _outConfigInfo; }
                set
                {
                    _outConfigInfo = value;
                }
            }

            private ConfigInfo _infonfigInfo;
            public ConfigInfo InConfigInfo
            {
                get { return _infonfigInfo; }
                set
                {
                    _infonfigInfo = value;
                }
            }

            private long _startSeqNo;
            public long StartSeqNo
            {
                get { return _startSeqNo; }
                set
                {
                    _startSeqNo = value;
                    OnPropertyChanged("StartSeqNo");
                }
            }
            #endregion

            #region ボタン活性制御処理
            private ICommand _createDataCommand;
            public ICommand CreateDataCommand
            {
                get
                {
                    // The command is created on first access and cached, so every binding gets the
                    // same instance.
                    if (_createDataCommand == null)
                    {
                        _createDataCommand = new DelegateCommand()
                        {
                            ExecuteHandler = async param =>
                            {
                                // Does nothing unless the model is logging; CanExecute always
                                // returns true, so the bound control stays enabled either way.
                                if (IsLogging == false)
                                {
                                    return;
                                }
                                // Property values are read when the command runs, so value
                                // settings changed afterwards do not affect a run already started.
                                await model.CreateDataAsync(model.LoggingDbPath, DataDefinitionDb, DisplaySpan, StartSeqNo, UpdateSpan, UpdateCount, OutConfigInfo, InConfigInfo);
                            },
                            CanExecuteHandler = _ => true
                        };
                    }
                    return _createDataCommand;
                }
            }
            #endregion
        }
        #endregion ツール画面表示用

    }
}
