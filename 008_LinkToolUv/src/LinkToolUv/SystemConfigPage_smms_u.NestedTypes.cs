/*
 * Nested helper types and the view model for a system configuration page. Two small classes record
 * where a StackPanel or Image sat on its Canvas when they were built, and enums give fan speed
 * levels and the unit number ranges of UnitStatusClass. The view model keeps the page's shared
 * unit and button collections, reads its settings from the CmnInfo singleton and registers for
 * change notifications from the MainModel singleton. In communication mode its constructor waits
 * on the model's FrameMutex before it finishes.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using OxyPlot;
using areaTriple = System.Tuple<int, int, int>;

namespace LinkToolUv
{
    /// <summary> SystemConfigPage_smms_u.xaml の相互作用ロジック </summary>
    public partial class SystemConfigPage_smms_u : Page, ISystemConfigPage
    {
        /// <summary>
        /// The explicit interface member sends the lookup to the page's own WPF FindResource, so
        /// callers that only see ISystemConfigPage get the same resource search, which throws when
        /// the key is not found.
        /// </summary>
        object ISystemConfigPage.FindResource(object x)
        {
            return this.FindResource(x);
        }

        #region 図面設定構成図 冷媒系統

        /// <summary>
        /// Top_org and Left_org are read once, in the constructor. Later Canvas.SetTop or SetLeft
        /// calls on the control do not change them, and Canvas.GetTop or GetLeft gives NaN if the
        /// control had no position set.
        /// </summary>
        private class Tab3_OutUnitPos
        {
            public StackPanel control;
            public double Top_org;
            public double Left_org;

            public Tab3_OutUnitPos(
                StackPanel _control)
            {
                this.control = _control;
                Top_org = Canvas.GetTop(_control);
                Left_org = Canvas.GetLeft(_control);
            }
        }

        /// <summary>
        /// Works like Tab3_OutUnitPos but for an Image: the position is read once, and an unset
        /// position is stored as NaN.
        /// </summary>
        private class Tab3_OutUnitPosImage
        {
            public Image control;
            public double Top_org;
            public double Left_org;

            public Tab3_OutUnitPosImage(
                Image _control)
            {
                this.control = _control;
                Top_org = Canvas.GetTop(_control);
                Left_org = Canvas.GetLeft(_control);
            }

        }

        // 症状表示情報（タブ3で選択中の室外機。項目は OutUnitCycleInfo と同じ）
        public class CycleSystemDataDispInfo : OutUnitCycleInfo
        {
        }

        // FAN速度区分
        private enum FanSpeed
        {
            Stop = 0,       // 停止
            UltraLow = 1,   // 極弱
            Low = 2,        // 弱
            Mid = 3,        // 中
            High = 4        // 強
        }

        // UnitStatusClass の室外機・室内機番号の範囲（HEAD 以上 MAX 未満）
        private enum OutDoorDataSetIndex
        {
            OutDoorDataSetIndex_HEAD = 1,
            /// <summary>
            /// MAX is one past OutDoorUnitMax, so a loop that starts at HEAD and runs while the
            /// index is below MAX covers 1 to OutDoorUnitMax. For example, a maximum of 4 gives
            /// indices 1, 2, 3 and 4.
            /// </summary>
            OutDoorDataSetIndex_MAX = UnitStatusClass.OutDoorUnitMax + 1
        }

        private enum InDoorDataSetIndex
        {
            InDoorDataSetIndex_HEAD = 1,
            /// <summary>
            /// Same half-open range as the outdoor one, for indoor unit numbers 1 to InDoorUnitMax.
            /// </summary>
            InDoorDataSetIndex_MAX = UnitStatusClass.InDoorUnitMax + 1
        }

        #endregion
        #region ViewModel

        /// <summary>
        /// ViewModel。
        /// </summary>
        public partial class CreateDataViewModel : LinkToolUv.Common.ViewModelBase
        {

            public ObservableCollection<UnitStatusClass> unitDataSet;

            private ObservableCollection<OutUnitButtonInfo> bindOutUnitButtonInfoList;
            private ObservableCollection<InUnitButtonInfo> bindInUnitButtonInfoList;
            private ObservableCollection<OutUnitCycleInfo> bindOutUnitCycleInfoList;
            private ObservableCollection<InUnitCycleInfo> bindInUnitCycleInfoList;

            /// <summary>
            /// Becomes true only after FrameMutex.WaitOne has returned in the constructor, so it
            /// shows whether this instance took the mutex.
            /// </summary>
            private bool isLock = false;
            /// <summary>
            /// データ定義DBパス割り当て
            /// </summary>
            private string _dataDefinitionDb;
            /// <summary>
            /// MainModel.Instance is shared by every view model, so its FrameMutex and its change
            /// events are shared by all of them as well.
            /// </summary>
            private readonly Model.MainModel model = Model.MainModel.Instance;

            /// <summary>
            /// 表示周期[ms] 
            /// </summary>
            private double _timeSpan;

            private CmnInfo m_cmnInfo = CmnInfo.GetInstance();


            // 変更時の挙動を見やすくするために使用
            private bool _clearFlag;

            /// <summary>
            /// 更新周期[回]
            /// </summary>
            private int _updateSpan;

            /// <summary>
            /// 更新回数
            /// </summary>
            private long _updateCount;

            /// <summary>
            /// 出力側設定情報
            /// </summary>
            private CreateData.ConfigInfo _outConfigInfo;

            /// <summary>
            /// 入力側設定情報
            /// </summary>
            private CreateData.ConfigInfo _infonfigInfo;

            private long _startSeqNo;

            private System.Windows.Input.ICommand _createDataCommand;


            /// <summary>
            /// コンストラクタ。
            /// </summary>
            public CreateDataViewModel(
                FrameworkElement view,
                ObservableCollection<UnitStatusClass> unitDataSet,
                ObservableCollection<OutUnitButtonInfo> bindOutUnitButtonInfoList,
                ObservableCollection<InUnitButtonInfo> bindInUnitButtonInfoList,
                ObservableCollection<OutUnitCycleInfo> bindOutUnitCycleInfoList,
                ObservableCollection<InUnitCycleInfo> bindInUnitCycleInfoList) : base(view)
            {
                // The fields keep the caller's collection objects, so the page and this view model
                // work on the same instances.
                this.unitDataSet = unitDataSet;

                this.bindOutUnitButtonInfoList = bindOutUnitButtonInfoList;
                this.bindInUnitButtonInfoList = bindInUnitButtonInfoList;
                this.bindOutUnitCycleInfoList = bindOutUnitCycleInfoList;
                this.bindInUnitCycleInfoList = bindInUnitCycleInfoList;

                // These settings are read from CmnInfo once, here, through the property setters,
                // and StartSeqNo starts at 0.
                DataDefinitionDb = m_cmnInfo.DataDefinitionDBPath;
                DisplaySpan = m_cmnInfo.DisplaySpan;
                StartSeqNo = 0;

                // 通常モニタ時
                if (CmnInfo.ToolActionTypes.ComCommunication == m_cmnInfo.ActionType && isLock == false)
                {
                    // マルチページ画面共用データが更新中の場合はブロック トレンドデータ画面
                    model.FrameMutex.WaitOne();

                    isLock = true;
                }
                // モデル変更通知の登録
                setModelChangedEventListener(model, new LinkToolUv.Common.PropertyAndCollectionChangedEventHandler(modelPropertyChanged));
            }
        }
        #endregion
    }
}
