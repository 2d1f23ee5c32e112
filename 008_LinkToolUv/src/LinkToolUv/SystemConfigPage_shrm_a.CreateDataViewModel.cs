/*
 * A view model nested in the system configuration page takes the page's shared observable
 * collections and listens for changes on the main model. When the model reports "CreatedData", it
 * rebuilds unitDataSet while holding the model's FrameMutex, then refreshes the outdoor totals,
 * the history bar slider and its time text. CreateDataCommand asks the model to produce that data,
 * but only while communication logging is on. The isLock field links the constructor and the
 * handler: in COM mode the constructor takes the mutex, and the next "CreatedData" handling
 * releases it in its finally block.
 */
#define LittleMon

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

using System.Windows.Controls.Primitives;

using CreateData;
using LinkToolUv.Common;
using LinkToolUv.Model;
using System.Windows.Threading;
using System.Windows.Shell;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using Microsoft.Win32;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Interop;

using Microsoft;

using ServiceTool.WebActivation;
using System.Diagnostics.Eventing.Reader;

using System.Windows.Controls.Ribbon;
using OxyPlot.Wpf;
using static System.Formats.Asn1.AsnWriter;

using System.Windows.Media.Animation;//Lockedボタン用
using System.Net.Http.Json;

using System.Text.Encodings.Web;
using System.Text.Unicode;
using System.Net.Http;
using System.Net.Http.Headers;



namespace LinkToolUv
{
    /// <summary>
    /// Page_shrm_a.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_shrm_a : Page, IComponentConnector, ISystemConfigPage
    {




        /// <summary>
        /// Explicit ISystemConfigPage member that forwards to the page's own resource lookup, so
        /// code holding only the interface can reach the page's resources.
        /// </summary>
        object ISystemConfigPage.FindResource(object x)
        {
            return this.FindResource(x);
        }

        public partial class CreateDataViewModel : ViewModelBase
        {
            /// <summary>
            /// Shared with the page rather than copied. The "CreatedData" handler clears and
            /// refills it, and its Count sets the history slider's range.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<UnitStatusClass> unitDataSet;

            private System.Collections.ObjectModel.ObservableCollection<OutUnitButtonInfo> bindOutUnitButtonInfoList;

            private System.Collections.ObjectModel.ObservableCollection<InUnitButtonInfo> bindInUnitButtonInfoList;

            private System.Collections.ObjectModel.ObservableCollection<OutUnitCycleInfo> bindOutUnitCycleInfoList;

            private System.Collections.ObjectModel.ObservableCollection<InUnitCycleInfo> bindInUnitCycleInfoList;



            /// <summary>
            /// True while this view model holds model.FrameMutex. It is checked before WaitOne so
            /// that one acquisition is matched by the single ReleaseMutex in the handler's finally
            /// block.
            /// </summary>
            private bool isLock = false;

            private string _dataDefinitionDb;

            private double _timeSpan;
            // フラグの追加
            private bool _clearFlag;

            private int _updateSpan;

            private long _updateCount;

            private ConfigInfo _outConfigInfo;

            private ConfigInfo _infonfigInfo;

            private long _startSeqNo;

            /// <summary>
            /// Supplies the mode, the window and page references, and the history bar that the
            /// handler reads and creates.
            /// </summary>
            private CmnInfo m_cmnInfo = CmnInfo.GetInstance();

            private readonly MainModel model = MainModel.Instance;

            public CreateDataViewModel(FrameworkElement view, ObservableCollection<UnitStatusClass> unitDataSet, ObservableCollection<OutUnitButtonInfo> bindOutUnitButtonInfoList, ObservableCollection<InUnitButtonInfo> bindInUnitButtonInfoList, ObservableCollection<OutUnitCycleInfo> bindOutUnitCycleInfoList, ObservableCollection<InUnitCycleInfo> bindInUnitCycleInfoList) :
base(view)
            {
                this.unitDataSet = unitDataSet;
                this.bindOutUnitButtonInfoList = bindOutUnitButtonInfoList;
                this.bindInUnitButtonInfoList = bindInUnitButtonInfoList;
                this.bindOutUnitCycleInfoList = bindOutUnitCycleInfoList;
                this.bindInUnitCycleInfoList = bindInUnitCycleInfoList;

                DataDefinitionDb = m_cmnInfo.DataDefinitionDBPath;
                DisplaySpan = m_cmnInfo.DisplaySpan;
                StartSeqNo = 0;

                // In COM communication mode the mutex is taken here and stays held until the first
                // "CreatedData" notification is processed and releases it.
                if ((m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication) && (!isLock))
                {
                    model.FrameMutex.WaitOne();
                    isLock = true;
                }

                // Registers modelPropertyChanged for model notifications; the handler dispatches
                // on PropertyName.
                setModelChangedEventListener(model, modelPropertyChanged);
            }

            private void modelPropertyChanged(object sender, PropertyChangedEventArgs pe, System.Collections.Specialized.NotifyCollectionChangedEventArgs ce)
            {
                int sliderValue;
                switch (pe.PropertyName)
                {
                    case "CreatedData":
                        try
                        {
                            // ClearFlag is a one-shot request. It empties the accumulated records
                            // before this update and then resets itself, so later updates append
                            // again.
                            if (ClearFlag)
                            {
                                unitDataSet.Clear();
                                ClearFlag = false;
                            }

                            // Skipped when the constructor already holds the mutex, so the lock is
                            // never taken twice for the one release below.
                            if (!isLock)
                            {
                                model.FrameMutex.WaitOne();
                                isLock = true;
                            }

                            Console.WriteLine("◆  ◆updateUnitDataSet Call\n");

                            updateUnitDataSet(model.CreatedData.OutDoorUnitList, model.CreatedData.InDoorUnitList);

                            // Reached only if updateUnitDataSet returns normally. An exception
                            // skips this, the rest of this block and the history bar section,
                            // though the finally block still runs.
                            model.FrameClearEnable = true;

                            if (m_cmnInfo._MainLinkToolUvWindow != null)
                            {
                                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(false);
                            }

                            // リアルタイムモードのみ、COM接続状態により動作を変化する部分
                            // 特にCOM接続完了時*に*動作しなくてはならない部分
                            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
                            {
                                // Checked again because this reference is null during file link
                                // operation, and only real-time COM mode switches the buttons to
                                // their connected state.
                                if (m_cmnInfo._MainLinkToolUvWindow != null)    // ファイルリンクの動作時nullになる
                                {
                                    // nullでなければ、リアルタイムモード
                                    m_cmnInfo._MainLinkToolUvWindow.ButtonActivateChange_COM_Connect();
                                }
                            }
                        }
                        finally
                        {
                            // Runs even on failure, so the mutex and isLock are always reset and
                            // the next "CreatedData" can acquire the lock again.
                            model.FrameMutex.ReleaseMutex();
                            isLock = false;
                        }

                        //---------------履歴TOOLBAR--------------------
                        if (m_cmnInfo._HistoryBar == null)
                        {

                            // Created lazily on first use and stored in CmnInfo, so later updates
                            // reuse the same owned, topmost bar.
                            m_cmnInfo._HistoryBar = new HistoryBar();
                            m_cmnInfo._HistoryBar.Owner = m_cmnInfo._TopWindow;
                            m_cmnInfo._HistoryBar.Topmost = true;
                        }

                        // The slider value becomes a record index. Convert.ToInt32 rounds to the
                        // nearest integer, with ties going to even: 2.5 gives 2 and 3.5 gives 4.
                        sliderValue = System.Convert.ToInt32(m_cmnInfo._HistoryBar.TimeSlider.Value);

                        if(m_cmnInfo._SystemConfigPage != null)
                        {
                            // Fills totals only when the index is inside the set and that record
                            // has outdoor units. For example, with Count 3 and slider 3 this is
                            // skipped and the previous totals stay.
                            if ((unitDataSet.Count > sliderValue) && unitDataSet[sliderValue].OutDoorCount > 0)
                            {
                                try
                                {
                                    // Each total has its own try block, so one failing value
                                    // blanks only its own field and the other two still update.
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalHp = unitDataSet[sliderValue].OutDoorData_get(1).SystemHP.ToString();
                                }
                                catch (Exception)
                                {
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalHp = "";
                                }

                                try
                                {
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalOutUnit = unitDataSet[sliderValue].OutDoorData_get(1).OduConnect.ToString();
                                }
                                catch (Exception)
                                {
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalOutUnit = "";
                                }

                                try
                                {
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.LineAddr = unitDataSet[sliderValue].OutDoorData_get(1).LINEADDRESS_strval;
                                }
                                catch (Exception)
                                {
                                    m_cmnInfo._SystemConfigPage.OutUnitTotal.LineAddr = "";
                                }
                            }

                            // The text uses the page's SelectedId rather than sliderValue. "d"
                            // gives the culture's short date, followed by 24-hour time such as "
                            // 14:05:09".
                            m_cmnInfo._HistoryBar.TimeTextBox.Text = m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("d") + " "
                                                                   + m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("HH:mm:ss");

                            // Keeps slider positions equal to valid indices; 10 records give a
                            // range of 0 to 9.
                            m_cmnInfo._HistoryBar.TimeSlider.Maximum = unitDataSet.Count - 1;
                            // Called after the maximum is set, so the page refreshes against the
                            // updated range.
                            m_cmnInfo._SystemConfigPage.TimeSlider_Changed();

                            // The bar is shown only in file reference mode. In other modes it is
                            // created and updated here but not shown.
                            if ((m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference))
                            {
                                m_cmnInfo._HistoryBar.Show();
                            }
                        }
                        //---------------------------------------------
                        break;


                    case "IsCommLogging":
                        // Re-raises the model's logging change under this view model's IsLogging
                        // name, so bindings to IsLogging refresh.
                        OnPropertyChanged("IsLogging");
                        break;




                    default:
                        break;
                }
            }

            public bool IsLogging
            {
                get
                {
                    // Read-through with no backing field, so the value always reflects the model.
                    return model.IsCommLogging;
                }
            }

            public string DataDefinitionDb
            {
                get
                {
                    return _dataDefinitionDb;
                }
                set
                {
                    // Starts as the CmnInfo definition DB path and is passed to CreateDataAsync as
                    // the definition source.
                    _dataDefinitionDb = value;
                    OnPropertyChanged("DataDefinitionDb");
                }
            }

            public double DisplaySpan
            {
                get
                {
                    return _timeSpan;
                }
                set
                {
                    // Stored in the _timeSpan field. It starts from CmnInfo.DisplaySpan and is
                    // passed to CreateDataAsync.
                    _timeSpan = value;
                    OnPropertyChanged("DisplaySpan");
                }
            }

            // フラグの追加
            public bool ClearFlag
            {
                get
                {
                    return _clearFlag;
                }
                set
                {
                    _clearFlag = value;
                }
            }

            // 時系列データのために追加
            public int UpdateSpan
            {
                get
                {
                    return _updateSpan;
                }
                set
                {
                    // This and the setters that follow raise no change notification, so bound
                    // controls do not refresh when code changes these values.
                    _updateSpan = value;
                }
            }

            public long UpdateCount
            {
                get
                {
                    return _updateCount;
                }
                set
                {
                    _updateCount = value;
                }
            }

            public ConfigInfo OutConfigInfo
            {
                get
                {
                    return _outConfigInfo;
                }
                set
                {
                    // Out and in configuration are passed through unchanged to CreateDataAsync,
                    // after UpdateCount.
                    _outConfigInfo = value;
                }
            }

            public ConfigInfo InConfigInfo
            {
                get
                {
                    return _infonfigInfo;
                }
                set
                {
                    _infonfigInfo = value;
                }
            }


            public long StartSeqNo
            {
                get
                {
                    return _startSeqNo;
                }
                set
                {
                    // Reset to 0 in the constructor and passed to CreateDataAsync as the starting
                    // sequence number.
                    _startSeqNo = value;
                    OnPropertyChanged("StartSeqNo");
                }
            }

            private ICommand _createDataCommand;
            public ICommand CreateDataCommand
            {
                get
                {
                    // Built once and cached, so every binding sees the same command instance.
                    if (_createDataCommand == null)
                    {
                        _createDataCommand = new DelegateCommand
                        {
                            ExecuteHandler = async (param) =>
                            {
                                // While logging is off, executing the command does nothing.
                                // CanExecute is always true, so the command never reports itself
                                // disabled.
                                if (model.IsCommLogging == true)
                                {
                                    // Reads the logging DB path from the model and every other
                                    // argument from this view model's current property values.
                                    await model.CreateDataAsync(model.LoggingDbPath, DataDefinitionDb, DisplaySpan, StartSeqNo, UpdateSpan, UpdateCount, OutConfigInfo, InConfigInfo);
                                }
                            },
                            CanExecuteHandler = (param) =>
                            {
                                return true;
                            }
                        };
                    }
                    return _createDataCommand;
                }
            }
        }
    }
}
