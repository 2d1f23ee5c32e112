/*
 * A WPF page's nested view model that turns created unit data from the shared model into screen
 * contents. It keeps the page's bound collections, reads its starting settings from the CmnInfo
 * instance and subscribes to the model's property changes. When the model reports "CreatedData",
 * it rebuilds the unit list while holding the model's FrameMutex. It then updates the outdoor
 * totals and the history bar's time text and slider range. CreateDataCommand starts the model's
 * asynchronous data creation with the values currently bound in this view model, but only while
 * communication logging is on.
 */
using Communication;
using CreateData;
using Newtonsoft.Json;
using OxyPlot;
using OxyPlot.Series;
using ScriptProcess;
using ServiceTool;
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.SQLite;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_smms_inf : System.Windows.Controls.Page, ISystemConfigPage
    {

        /// <summary>
        /// Explicit ISystemConfigPage implementation that forwards to the page's own FindResource,
        /// so code holding only the interface can still look up this page's XAML resources.
        /// </summary>
        object ISystemConfigPage.FindResource(object x)
        {
            return this.FindResource(x);
        }

        #region << Binding ViewModel >>

        /// <summary>
        /// Binding ViewModel class
        /// </summary>
        public partial class CreateDataViewModel : Common.ViewModelBase
        {
            // LinkToolUV Model
            private readonly Model.MainModel model = Model.MainModel.Instance;

            // SystemConfigPage class
            public System.Collections.ObjectModel.ObservableCollection<UnitStatusClass> unitDataSet;   /// Collection of products to bind to the view

            // Variable for binding in the button of the indoor unit.
            // Binding variable for the IndoorUnitButton in the screen
            private System.Collections.ObjectModel.ObservableCollection<OutUnitButtonInfo> bindOutUnitButtonInfoList;
            /// <summary>
            /// These four collections are passed in by the owning page and stored by reference, so
            /// they are shared with the page rather than created here.
            /// </summary>
            private System.Collections.ObjectModel.ObservableCollection<InUnitButtonInfo> bindInUnitButtonInfoList;

            // Variable for binding in the cycle info of the outdoor and indoor unit.
            // Binding variable for the cycle info to display in the screen
            private System.Collections.ObjectModel.ObservableCollection<OutUnitCycleInfo> bindOutUnitCycleInfoList;
            private System.Collections.ObjectModel.ObservableCollection<InUnitCycleInfo> bindInUnitCycleInfoList;

            /// <summary>
            /// True while this view model holds model.FrameMutex; the CreatedData handler checks it
            /// so it does not wait again on a mutex that the constructor already took.
            /// </summary>
            private bool isLock = false;                                            // lock

            // Create Data Control Items
            private string _dataDefinitionDb;
            /// <summary>
            /// Backing field for DisplaySpan, despite its name.
            /// </summary>
            private double _timeSpan;
            private bool _clearFlag;
            private int _updateSpan;
            private long _updateCount;
            private ConfigInfo _outConfigInfo;
            /// <summary>
            /// Backing field for InConfigInfo.
            /// </summary>
            private ConfigInfo _infonfigInfo;
            private long _startSeqNo;
            /// <summary>
            /// CmnInfo instance through which the main window, history bar and SystemConfigPage
            /// references are reached.
            /// </summary>
            private CmnInfo m_cmnInfo = CmnInfo.GetInstance();
            private ICommand _createDataCommand;

            //---------------------------------
            // Constructor
            //---------------------------------
            public CreateDataViewModel(System.Windows.FrameworkElement view, System.Collections.ObjectModel.ObservableCollection<UnitStatusClass> unitDataSet,
                                        System.Collections.ObjectModel.ObservableCollection<OutUnitButtonInfo> bindOutUnitButtonInfoList, System.Collections.ObjectModel.ObservableCollection<InUnitButtonInfo> bindInUnitButtonInfoList,
                                        System.Collections.ObjectModel.ObservableCollection<OutUnitCycleInfo> bindOutUnitCycleInfoList, System.Collections.ObjectModel.ObservableCollection<InUnitCycleInfo> bindInUnitCycleInfoList)
                                        : base(view)
            {
                this.unitDataSet = unitDataSet;
                this.bindOutUnitButtonInfoList = bindOutUnitButtonInfoList;
                this.bindInUnitButtonInfoList = bindInUnitButtonInfoList;
                this.bindOutUnitCycleInfoList = bindOutUnitCycleInfoList;
                this.bindInUnitCycleInfoList = bindInUnitCycleInfoList;

                // Starting values come from CmnInfo; these setters raise PropertyChanged so bound
                // controls show them, and StartSeqNo always starts at 0.
                DataDefinitionDb = m_cmnInfo.DataDefinitionDBPath;
                DisplaySpan = m_cmnInfo.DisplaySpan;
                StartSeqNo = 0;

                // in case of interface log
                if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
                {
                    // In COM communication mode the mutex is taken here and left held; it is
                    // released at the end of the first CreatedData handling, which sees isLock
                    // already true and skips its own wait.
                    if (isLock == false)
                    {
                        model.FrameMutex.WaitOne();                                 // lock
                        isLock = true;
                    }
                }

                // Subscribed after the collections and settings are assigned, so a model change
                // handled later finds them in place.
                setModelChangedEventListener(model, modelPropertyChanged);
            }

            //---------------------------------
            // Event handler for PropertyChanged
            //---------------------------------
            /// <summary>
            /// Event of Monitor screen redisplay.
            /// </summary>
            private void modelPropertyChanged(object sender, PropertyChangedEventArgs pe, System.Collections.Specialized.NotifyCollectionChangedEventArgs ce)
            {
                // Only "CreatedData" and "IsCommLogging" are acted on; any other property name
                // falls through with no effect.
                var propertyName = pe.PropertyName;
                switch (propertyName)
                {
                    case "CreatedData":
                        try
                        {
                            // 自画面の内容クリア
                            if (ClearFlag)
                            {
                                // Empties the whole unit list so the new data replaces the old
                                // instead of being added after it; resetting the flag limits the
                                // clear to this one update.
                                this.unitDataSet.Clear();
                                ClearFlag = false;
                            }

                            // The wait is inside the try, so the finally below always releases the
                            // mutex and clears isLock, whether or not the update throws.
                            if (isLock == false)
                            {
                                model.FrameMutex.WaitOne();                         // lock
                                isLock = true;
                            }

                            Console.WriteLine("◆  ◆updateUnitDataSet Call\n");
                            updateUnitDataSet(model.CreatedData.OutDoorUnitList, model.CreatedData.InDoorUnitList);
                            // FrameClearEnable is set only after updateUnitDataSet returns without
                            // throwing.
                            model.FrameClearEnable = true;

                            if (m_cmnInfo._MainLinkToolUvWindow != null)
                                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(false);

                            // Only in COM communication mode is the main window told to change its
                            // COM connect button state.
                            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.ComCommunication)
                            {
                                if (m_cmnInfo._MainLinkToolUvWindow != null)
                                    m_cmnInfo._MainLinkToolUvWindow.ButtonActivateChange_COM_Connect();
                            }
                        }
                        finally
                        {
                            // The release runs whether the mutex was taken in this handler or
                            // earlier in the constructor.
                            model.FrameMutex.ReleaseMutex();                        // lock release    
                            isLock = false;
                        }


                        // 時間バーの更新対応
                        if (m_cmnInfo._HistoryBar == null)
                        {
                            m_cmnInfo._HistoryBar = new HistoryBar();
                            m_cmnInfo._HistoryBar.Owner = m_cmnInfo._TopWindow;
                            m_cmnInfo._HistoryBar.Topmost = true;
                        }


                        // The slider position is used as an index into unitDataSet;
                        // Convert.ToInt32 rounds half to even, so 2.5 gives 2 and 3.5 gives 4.
                        int width = Convert.ToInt32(m_cmnInfo._HistoryBar.TimeSlider.Value);

                        if (m_cmnInfo._SystemConfigPage != null)
                        {
                            // The bounds check keeps the index valid: with 5 entries, slider value
                            // 4 reads entry 4, while value 5 skips the totals update.
                            if ((unitDataSet.Count > width) && (unitDataSet[width].OutDoorCount > 0))
                            {
                                // Each total is read separately from OutDoorData_get(1); if a
                                // lookup throws, only that field falls back to an empty string.
                                try { m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalHp = unitDataSet[width].OutDoorData_get(1).SystemHP.ToString(); }
                                catch (Exception) { m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalHp = ""; }

                                try { m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalOutUnit = unitDataSet[width].OutDoorData_get(1).OduConnect.ToString(); }
                                catch (Exception) { m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalOutUnit = ""; }

                                try { m_cmnInfo._SystemConfigPage.OutUnitTotal.LineAddr = unitDataSet[width].OutDoorData_get(1).LINEADDRESS_strval; }
                                catch (Exception) { m_cmnInfo._SystemConfigPage.OutUnitTotal.LineAddr = ""; }
                            }

                            // The time text comes from the page's own UnitDataSet at its
                            // SelectedId rather than from the slider index above; "d" is the
                            // culture's short date, followed by a 24-hour time.
                            m_cmnInfo._HistoryBar.TimeTextBox.Text = m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("d") + " " + m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("HH:mm:ss");
                            // Setting the maximum to Count minus 1 keeps slider positions within
                            // the list's indices, so 5 entries give positions 0 to 4.
                            m_cmnInfo._HistoryBar.TimeSlider.Maximum = unitDataSet.Count - 1;

                            // Called after the range is updated so the page refreshes its view for
                            // the current slider position.
                            m_cmnInfo._SystemConfigPage.TimeSlider_Changed();
                            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
                            {
                                // The history bar is only shown in file reference mode.
                                m_cmnInfo._HistoryBar.Show();
                            }
                        }
                        break;

                    case "IsCommLogging":
                        // Raises IsLogging so bindings read model.IsCommLogging again, since
                        // IsLogging stores no value of its own.
                        OnPropertyChanged("IsLogging");
                        break;
                }
            }

            //----------------------------------------------
            // Binding variable.
            //----------------------------------------------
            /// <summary>
            /// isLogging flag in Model.
            /// </summary>
            public bool IsLogging
            {
                // Read-only pass-through; its change notice comes only from the IsCommLogging case
                // in modelPropertyChanged.
                get { return model.IsCommLogging; }
            }

            // Create Data Control Items
            // Definition DB file path
            public string DataDefinitionDb
            {
                get { return _dataDefinitionDb; }
                set
                {
                    _dataDefinitionDb = value;
                    OnPropertyChanged("DataDefinitionDb");
                }
            }

            // Display Span to clean MonitorScreen
            public double DisplaySpan
            {
                get { return _timeSpan; }
                set
                {
                    _timeSpan = value;
                    OnPropertyChanged("DisplaySpan");
                }
            }

            // Screen Clear Flag
            public bool ClearFlag
            {
                get { return _clearFlag; }
                set
                {
                    // This setter and the ones for UpdateSpan, UpdateCount, OutConfigInfo and
                    // InConfigInfo raise no PropertyChanged, so bound controls do not see changes
                    // made from code.
                    _clearFlag = value;
                }
            }

            // Data creation interval (sequence conversion)
            public int UpdateSpan
            {
                get { return _updateSpan; }
                set
                {
                    _updateSpan = value;
                }
            }

            // Data creation interval (that number of read source sequence carried out minute).
            public long UpdateCount
            {
                get { return _updateCount; }
                set
                {
                    _updateCount = value;
                }
            }

            // DataDefinition
            public ConfigInfo OutConfigInfo
            {
                get { return _outConfigInfo; }
                set
                {
                    _outConfigInfo = value;
                }
            }

            public ConfigInfo InConfigInfo
            {
                get { return _infonfigInfo; }
                set
                {
                    _infonfigInfo = value;
                }
            }

            // Start Seq No.
            public long StartSeqNo
            {
                get { return _startSeqNo; }
                set
                {
                    _startSeqNo = value;
                    OnPropertyChanged("StartSeqNo");
                }
            }


            //----------------------------------------------
            // Binding for output screen
            //----------------------------------------------
            /// <summary>
            /// Create Data Begining
            /// </summary>
            public ICommand CreateDataCommand
            {
                get
                {
                    // The command is built on first access and cached, so every binding gets the
                    // same instance.
                    if (_createDataCommand == null)
                    {
                        _createDataCommand = new Common.DelegateCommand
                        {
                            ExecuteHandler = async param => // Click Event
                            {
                                // If logging is off, a click does nothing and no data creation
                                // starts.
                                if (!model.IsCommLogging) return;

                                // The values are read from the properties at click time, so the
                                // settings bound at that moment are what the model receives.
                                await model.CreateDataAsync(
                                            model.LoggingDbPath,
                                            DataDefinitionDb,
                                            DisplaySpan,
                                            StartSeqNo,
                                            UpdateSpan,
                                            UpdateCount,
                                            OutConfigInfo,
                                            InConfigInfo);
                            },
                            CanExecuteHandler = param =>
                            {
                                // Always enabled; the IsCommLogging check in the execute handler
                                // is the only guard.
                                return true;
                            }
                        };
                    }
                    return _createDataCommand;
                }
            }
        }
        #endregion
    }
}
