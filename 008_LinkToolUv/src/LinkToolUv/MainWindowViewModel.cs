/*
 * Binds the main window to the MainModel singleton. It holds the port name and the log save
 * period, and exposes four commands that start and stop communication and logging. It also relays
 * two model property changes to callbacks set by the view. The serial settings object is built
 * once in the constructor and reused for every connection, with only the port name replaced on
 * each connect.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Input;
using Communication;
using LinkToolUv.Common;
using LinkToolUv.Model;
using static LinkToolUv.Model.MainModel;

namespace LinkToolUv {
    class MainWindowViewModel : ViewModelBase {
        /// <summary>
        /// Invoked with the model's LogDbList whenever the model reports that property changed;
        /// when left null, nothing is called.
        /// </summary>
        public Action<List<string>> ReloadedLogDbListCallback;
        /// <summary>
        /// Invoked with the model's UvCmdInitSeqResult when that property changes.
        /// </summary>
        public Action<UvCommand.InitSeqResult> InitSeqResultCallback;
        private readonly MainModel model = MainModel.Instance;
        private readonly CmnInfo cmnInfo = CmnInfo.GetInstance();
        private string _portName;
        private int _logDbSavePeriod;
        CommPortConfig config = new CommPortConfig();
        private ICommand _startCommCommand;
        private ICommand _endCommCommand;
        private ICommand _startLoggingCommand;
        private ICommand _endLoggingCommand;

        public MainWindowViewModel(System.Windows.FrameworkElement view)
            : base(view) {
            // Fixed line settings for every connection: 115200 baud, no parity.
            config.BaudRate = 115200;
            config.Parity = Parity.None;
            setModelChangedEventListener(model, this.modelPropertyChanged);

        }
        /// <summary>
        /// Only "LogDbList" and "UvCmdInitSeqResult" are forwarded; other property names are
        /// ignored.
        /// </summary>
        private void modelPropertyChanged(object sender, PropertyChangedEventArgs pe, NotifyCollectionChangedEventArgs ce) {
            switch (pe.PropertyName) {
                case "LogDbList":
                    ReloadedLogDbListCallback?.Invoke(model.LogDbList);
                    break;
                case "UvCmdInitSeqResult":
                    InitSeqResultCallback?.Invoke(model.UvCmdInitSeqResult);
                    break;
            }
        }
        public string PortName {
            get {
                return _portName;
            }

            set {
                _portName = value;
                OnPropertyChanged("PortName");
            }
        }

        /// <summary>
        /// Passed to StartCommLogging when logging starts.
        /// </summary>
        public int LogDbSavePriod {
            get {
                return _logDbSavePeriod;
            }

            set {
                _logDbSavePeriod = value;
                OnPropertyChanged("LogDbSavePriod");
            }
        }

        /// <summary>
        /// Each command is created on first read and cached, so bindings share one instance;
        /// CanExecute always returns true.
        /// </summary>
        public ICommand StartCommCommand {
            get {
                if (this._startCommCommand == null) {
                    this._startCommCommand = new DelegateCommand {
                        ExecuteHandler = param => {
                            // A null or empty port name makes the command do nothing.
                            if (!String.IsNullOrEmpty(this.PortName)) {
                                config.PortName = this.PortName;
                                model.Connect(config);
                            }

                        },
                        CanExecuteHandler = param => true
                    };
                }
                return this._startCommCommand;
            }
        }

        public ICommand EndAllCommCommand {
            get {
                if (this._endCommCommand == null) {
                    this._endCommCommand = new DelegateCommand {
                        ExecuteHandler = param => {
                            model.Disconnect(null);
                        },
                        CanExecuteHandler = param => true
                    };
                }
                return this._endCommCommand;
            }
        }

        public ICommand StartLoggingCommand {
            get {
                if (this._startLoggingCommand == null) {
                    this._startLoggingCommand = new DelegateCommand {
                        ExecuteHandler = param => {
                            // Uses the save period current at the moment the command runs.
                            model.StartCommLogging(this.LogDbSavePriod, null, null);
                        },
                        CanExecuteHandler = param => true
                    };
                }
                return this._startLoggingCommand;
            }
        }

        public ICommand EndLoggingCommand {
            get {
                if (this._endLoggingCommand == null) {
                    this._endLoggingCommand = new DelegateCommand {
                        ExecuteHandler = param => {
                            model.StopCommLogging();
                        },
                        CanExecuteHandler = param => true
                    };
                }
                return this._endLoggingCommand;
            }
        }
    }
}
