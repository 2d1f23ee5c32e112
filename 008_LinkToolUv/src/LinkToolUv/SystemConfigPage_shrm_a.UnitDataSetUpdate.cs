/*
 * Merges received outdoor-unit and indoor-unit frames into unitDataSet, the list of
 * UnitStatusClass rows shown in the unit DataGrid, and then refreshes any open COM graphs.
 * addToUnitDataSet replays a batch in time order. It appends one row per DisplaySpan step, each a
 * deep clone of the previous row with the frames that fall before that step's end merged in.
 * updateUnitDataSet instead merges a whole batch into the last existing row and finishes by
 * calling UpdateGraphCOM. Both methods use the shared ViewModel state (unitDataSet, m_cmnInfo and
 * the bind*InfoList collections) and the same validity rule: a unit stays valid while its new time
 * is no later than its stored LastDTime plus ValidCheckMinutes.
 */
using DataFrames;
using LinkToolUv.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Schema;
using System;
using System.Drawing.Printing;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;

namespace LinkToolUv {
    /// <summary>
    /// SystemConfigPage.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_shrm_a : System.Windows.Controls.Page, ISystemConfigPage {
        public partial class CreateDataViewModel : ViewModelBase {
            //--------------------------------------------------
            //  CreateDataＴＰ用のDataGrid表示データセットへの登録処理
            //--------------------------------------------------
            public void addToUnitDataSet(FrameList outDoorUnitFrameList, FrameList inDoorUnitFrameList)
            {
                // Builds rows forward in time from the earlier of the two lists' first frames.
                // inMaxDateTime is the start of the current step and moves forward by DisplaySpan
                // minutes on each pass of the outer loop. Frames are merged strictly in list
                // order, so an entry with an earlier DTime that sits after a later one lands in a
                // later row. Every entry's DTime must have a value, because .Value is read without
                // a check.
                DateTime inMaxDateTime = DateTime.MinValue;         // 室外データ登録時刻の代表値
                // MaxValue stays in place for a list with no entries; it is never compared then,
                // because displaycode routes around an empty list.
                DateTime outDoorMaxDateTime = DateTime.MaxValue;    // 室外機データ登録最新値
                DateTime inDoorMaxDateTime = DateTime.MaxValue;     // 室内機データ登録時刻最新値
                double unitspan = m_cmnInfo.DisplaySpan;            // ユニット用画面表示 間隔(分単位)
                DateTime? lasttime = DateTime.MinValue;
                DateTime? lasttime2 = DateTime.MinValue;
                double validspan = m_cmnInfo.ValidCheckMinutes;      // データ有効チェックスパン(分単位)

                // displaycode is a two-bit flag: 1 when the outdoor list has entries, 2 when the
                // indoor list has, 3 when both do.
                int displaycode = 0;
                int outDoorListCount = outDoorUnitFrameList.get().Count;
                if (outDoorListCount > 0) {
                    // Only element 0 is read here, so the starting time comes from the first frame
                    // of each list.
                    outDoorMaxDateTime = ((OutDoorUnitClass)outDoorUnitFrameList.get()[0]).DTime.Value;
                    displaycode = 1;
                } else {
                    Console.WriteLine("OutDoorUnit ZERO");
                }
                // The indoor check adds 2, so both lists present give 3.
                int inDoorListCount = inDoorUnitFrameList.get().Count;
                if (inDoorListCount > 0) {
                    inDoorMaxDateTime = ((InDoorUnitClass)inDoorUnitFrameList.get()[0]).DTime.Value;
                    displaycode += 2;
                } else {
                    Console.WriteLine("InDoorUnit ZERO");
                }
                // With no frames at all, nothing is added beyond a single empty row when the
                // dataset is still empty; an existing dataset is left untouched.
                if (displaycode == 0) {
                    if (unitDataSet.Count == 0) {
                        unitDataSet.Add(SystemConfigPage_shrm_a.createEmptyUnitStatusClass(bindOutUnitButtonInfoList, bindInUnitButtonInfoList, bindOutUnitCycleInfoList, bindInUnitCycleInfoList));
                    }
                    return;     // どちらも登録データ無しならテーブルを初期化するだけでリターンする
                }

                // 先にテーブル登録するデータ時刻を調べる

                if (displaycode == 1) {             // 室外のみデータ登録
                    // Seconds and sub-second parts are dropped so steps fall on whole minutes: a
                    // first frame at 10:00:45 gives a start of 10:00:00.
                    inMaxDateTime = new DateTime(outDoorMaxDateTime.Year, outDoorMaxDateTime.Month, outDoorMaxDateTime.Day, outDoorMaxDateTime.Hour, outDoorMaxDateTime.Minute, 0);
                }
                else if (displaycode == 2) {        // 室内のみデータ登録
                    inMaxDateTime = new DateTime(inDoorMaxDateTime.Year, inDoorMaxDateTime.Month, inDoorMaxDateTime.Day, inDoorMaxDateTime.Hour, inDoorMaxDateTime.Minute, 0);
                }
                else if (DateTime.Compare(outDoorMaxDateTime, inDoorMaxDateTime) < 0) {
                    inMaxDateTime = new DateTime(outDoorMaxDateTime.Year, outDoorMaxDateTime.Month, outDoorMaxDateTime.Day, outDoorMaxDateTime.Hour, outDoorMaxDateTime.Minute, 0);
                }
                else {
                    inMaxDateTime = new DateTime(inDoorMaxDateTime.Year, inDoorMaxDateTime.Month, inDoorMaxDateTime.Day, inDoorMaxDateTime.Hour, inDoorMaxDateTime.Minute, 0);
                }

                // These indexes persist across passes of the outer loop, so each pass resumes with
                // the first frame not yet merged.
                int outDoorListIndex = 0;
                int inDoorListIndex = 0;

                int checkloopcount = 0;
                // Each pass appends one row, merges the frames of each list whose DTime is before
                // the row's end time, and stops once both lists are used up. A pass whose step
                // holds no frames still appends an unchanged copy of the previous row.
                for (;;) {
                    // unitDataSetにロードして挙動を確認する方法では、上手く行かないのであえて、unitDataSetからバックアップデータセットを作り、
                    // 時刻を捏造しながら書き足し１行ずつunitDataSetにロードすると画面が追従して表示してくれる。
                    if (unitDataSet.Count == 0) {
                        unitDataSet.Add(SystemConfigPage_shrm_a.createEmptyUnitStatusClass(bindOutUnitButtonInfoList, bindInUnitButtonInfoList, bindOutUnitCycleInfoList, bindInUnitCycleInfoList));
                    } else {
                        // Cloning the last row carries every unit's state forward, so units with
                        // no frame in this step keep their previous values in the new row.
                        unitDataSet.Add(unitDataSet[unitDataSet.Count-1].DeepClone<UnitStatusClass>());
                    }
                    UnitStatusClass unitStatus = unitDataSet[unitDataSet.Count - 1];
                    // Each row is stamped with the end of its step. Example: start 10:02:00 and
                    // DisplaySpan 1 give a first row at 10:03:00 holding the frames before
                    // 10:03:00, then a row at 10:04:00, and so on.
                    unitStatus.Time = inMaxDateTime.AddMinutes(unitspan);           // 表示項目の範囲生成
                    DateTime limitTime = inMaxDateTime.AddMinutes(unitspan);
                    inMaxDateTime = limitTime;

                    // The index is not reset, so this loop continues from where the previous pass
                    // stopped; a break leaves it pointing at the first frame that belongs to a
                    // later row.
                    for (; outDoorListIndex < outDoorListCount; outDoorListIndex++) {       // リストのデータ件数分でloop
                        int? outDoorUnitNo = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outDoorListIndex]).No;              // 室外機ユニットNoを取得
                        outDoorMaxDateTime = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outDoorListIndex]).DTime.Value;     // 最新の受信時刻を取得
                        lasttime = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outDoorListIndex]).LastDTime;
                        // Frames before limitTime belong to the current row and are merged; the
                        // first frame at or after it ends this list's share of the row.
                        if (DateTime.Compare(outDoorMaxDateTime, limitTime) < 0) {
                            // A frame carrying its own LastDTime is marked valid directly.
                            // Otherwise, with a known unit number, validity depends on the row's
                            // stored LastDTime for that unit. With no stored time, the frame's
                            // flag is left as it arrived.
                            if (lasttime.HasValue) {                                // 室内から最新日時を貰っていれば、室外自身は常に「有効」扱いにする。
                                ((OutDoorUnitClass)outDoorUnitFrameList.get()[outDoorListIndex]).IsValid = true;
                            } else if (outDoorUnitNo.HasValue) {
                                if (unitStatus.OutDoorData_get((int)outDoorUnitNo).LastDTime.HasValue) {     // 「以前のデータがあるなら」参加するか査定する
                                    DateTime prevTime = unitStatus.OutDoorData_get((int)outDoorUnitNo).LastDTime.Value;
                                    // The frame stays valid while its time is within validspan
                                    // minutes of the stored one, end inclusive: with validspan 5
                                    // and a stored 10:00, a frame at 10:05 is valid and one at
                                    // 10:05:01 is not.
                                    if (DateTime.Compare(outDoorMaxDateTime, prevTime.AddMinutes(validspan)) <= 0) {
                                        ((OutDoorUnitClass)outDoorUnitFrameList.get()[outDoorListIndex]).IsValid = true;    // 前回時刻と比較して、短いなら「可」
                                    } else {
                                        ((OutDoorUnitClass)outDoorUnitFrameList.get()[outDoorListIndex]).IsValid = false;
                                    }
                                }
                            }
                            // Frames without a unit number only take part in the validity step and
                            // are not merged into the row.
                            if (outDoorUnitNo.HasValue) {
                                // The validity flag is set on the frame before it is cloned.
                                // UpdateOutDoorUnit then works on the two clones, and the result
                                // replaces the stored unit through OutDoorData_set.
                                OutDoorUnitClass unitOutDoorBase = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outDoorListIndex]).DeepClone();
                                OutDoorUnitClass unitOutDoor = unitStatus.OutDoorData_get((int)outDoorUnitNo).DeepClone();
                                UpdateOutDoorUnit(unitOutDoor, unitOutDoorBase);
                                // These three settings are taken from unit 1 as it stands in the
                                // current row. If unit 1's frame comes later in the list than this
                                // unit's, the value from before that frame is used.
                                if ((int)outDoorUnitNo != 1) {
                     // 室外ユニット番号01以外は、DRIVE MODE/STAR PRIO/DEFROST GRDを今のとの値で上書きする
                                    unitOutDoor.DriveMode = unitStatus.OutDoorData_get(1).DriveMode;
                                    unitOutDoor.StarPrio = unitStatus.OutDoorData_get(1).StarPrio;
                                    unitOutDoor.DefrostGr = unitStatus.OutDoorData_get(1).DefrostGr;
                                }
                                unitStatus.OutDoorData_set(unitOutDoor);
                            }
                            // continue moves to the next frame of the same step; only the break
                            // further down leaves this loop early.
                            continue;
                        }

                        //////// 各室外機の有効判断チェック // 実機受信データを見て他室外機からデータが届かなかったら、無効判定させる動作を追加する
                        // 最大データ登録時刻 >= inMaxDateTime ? inMaxDateTime登録しない
                        for (int i = 1; i < 6; i++) {    // 0はヌルヌルなので対象外
                            // Reached only when a frame at or after limitTime is found, not when
                            // the list runs out. Outdoor slots 1 to 5 that are currently valid are
                            // rechecked against the row's Time: with validspan 5, a unit last seen
                            // at 10:00 becomes invalid in the 10:06 row.
                            if (unitStatus.OutDoorData_get(i).IsValid == true) {     // 現在のデータに有効フラグがついていたなら
                                if (unitStatus.OutDoorData_get(i).LastDTime.HasValue) {   // 「以前のデータがあるなら」参加するか査定する
                                    lasttime = unitStatus.OutDoorData_get(i).LastDTime.Value;
                                    if (DateTime.Compare(unitStatus.Time, lasttime.Value.AddMinutes(validspan)) <= 0) {
                                        unitStatus.OutDoorData_get(i).IsValid = true;    // 前回時刻と比較して、短いなら「可」
                                    } else {
                                        unitStatus.OutDoorData_get(i).IsValid = false;
                                    }
                                }
                            }
                        }

                        // ループを抜ける條件を判断し必要なら抜ける。
                        break;
                    }
                    // Indoor frames are handled after the outdoor ones for the same step, so the
                    // exclusion codes below read outdoor units already merged into this row.
                    for (; inDoorListIndex < inDoorListCount; inDoorListIndex++) {
                        //------------------------------
                        int? inDoorUnitNo = ((InDoorUnitClass)inDoorUnitFrameList.get()[inDoorListIndex]).No;              // 室内機ユニットNoを取得
                        inDoorMaxDateTime = ((InDoorUnitClass)inDoorUnitFrameList.get()[inDoorListIndex]).DTime.Value;
                        lasttime2 = ((InDoorUnitClass)inDoorUnitFrameList.get()[inDoorListIndex]).LastDTime;
                        if (DateTime.Compare(inDoorMaxDateTime, limitTime) < 0) {
                            if (lasttime2.HasValue) {                                // 自身からデータ受信しているも当然参加。
                                ((InDoorUnitClass)inDoorUnitFrameList.get()[inDoorListIndex]).IsValid = true;
                            } else if (inDoorUnitNo.HasValue) {
                                // Without a stored LastDTime for this unit, the frame's IsValid is
                                // left unchanged, as on the outdoor side.
                                if (unitStatus.InDoorData_get((int)inDoorUnitNo).LastDTime.HasValue) {     // 「以前のデータがあるなら」参加するか査定する
                                    DateTime prevTime = unitStatus.InDoorData_get((int)inDoorUnitNo).LastDTime.Value;
                                    if (DateTime.Compare(inDoorMaxDateTime, prevTime.AddMinutes(validspan)) <= 0) {
                                        ((InDoorUnitClass)inDoorUnitFrameList.get()[inDoorListIndex]).IsValid = true;    // 前回時刻と比較して、短いなら「可」
                                    } else {
                                        ((InDoorUnitClass)inDoorUnitFrameList.get()[inDoorListIndex]).IsValid = false;
                                    }
                                }
                            }
                            // Each ExclusionCheckCode field takes the CHECK_CODE of outdoor unit 1
                            // to 5 only when that outdoor unit is valid in this row. For an
                            // invalid outdoor unit, the indoor unit keeps the code it holds after
                            // UpdateInDoorUnit.
                            if (inDoorUnitNo.HasValue) {
                                InDoorUnitClass unitInDoorBase = ((InDoorUnitClass)inDoorUnitFrameList.get()[inDoorListIndex]).DeepClone();
                                InDoorUnitClass unitInDoor = unitStatus.InDoorData_get((int)inDoorUnitNo).DeepClone();
                                UpdateInDoorUnit(unitInDoor, unitInDoorBase);
                                if (unitStatus.OutDoorData_get(1).IsValid == true) {
                                    unitInDoor.ExclusionCheckCode = unitStatus.OutDoorData_get(1).CHECK_CODE;
                                }
                                if (unitStatus.OutDoorData_get(2).IsValid == true) {
                                    unitInDoor.ExclusionCheckCode2 = unitStatus.OutDoorData_get(2).CHECK_CODE;
                                }
                                if (unitStatus.OutDoorData_get(3).IsValid == true) {
                                    unitInDoor.ExclusionCheckCode3 = unitStatus.OutDoorData_get(3).CHECK_CODE;
                                }
                                if (unitStatus.OutDoorData_get(4).IsValid == true) {
                                    unitInDoor.ExclusionCheckCode4 = unitStatus.OutDoorData_get(4).CHECK_CODE;
                                }
                                if (unitStatus.OutDoorData_get(5).IsValid == true) {
                                    unitInDoor.ExclusionCheckCode5 = unitStatus.OutDoorData_get(5).CHECK_CODE;
                                }
                                unitStatus.InDoorData_set(unitInDoor);
                            }
                            continue;
                        }
                        //////// 各室内機の有効判断チェック // 実機受信データを見て他室外機からデータが届かなかったら、無効判定させる動作を追加する
                        for (int i = 1; i < 129; i++) {    // 0はヌルヌルなので対象外
                            // Indoor slots 1 to 128 are rechecked against inMaxDateTime, which at
                            // this point equals limitTime and the row's Time.
                            if (unitStatus.InDoorData_get(i).IsValid == true) {     // 現在のデータに有効フラグがついていたなら
                                if (unitStatus.InDoorData_get(i).LastDTime.HasValue) {   // 「以前のデータがあるなら」参加するか査定する
                                    lasttime = unitStatus.InDoorData_get(i).LastDTime.Value;
                                    if (DateTime.Compare(inMaxDateTime, lasttime.Value.AddMinutes(validspan)) <= 0) {
                                        unitStatus.InDoorData_get(i).IsValid = true;    // 前回時刻と比較して、短いなら「可」
                                    } else {
                                        unitStatus.InDoorData_get(i).IsValid = false;
                                    }
                                }
                            }
                        }
                        // break leaves inDoorListIndex on the first frame of a later step for the
                        // next pass.
                        break;
                    }
                    // ループ抜けたけど、outDoorList_indexもinDoorList_indexも、リストのサイズには満たされていないことが一方では有りえる 

                    // ループを抜ける條件を判断し必要なら抜ける。
                    if ((outDoorListIndex >= outDoorListCount) && (inDoorListIndex >= inDoorListCount)) {
                        break;
                    }
                    checkloopcount++;
                }
            }
            //--------------------------------------------------
            //  UpdateDataＴＰ用のDataGrid表示データセットへの登録処理 
            //--------------------------------------------------
            public void updateUnitDataSet(FrameList outDoorUnitFrameList, FrameList inDoorUnitFrameList) {
                // Never appends rows beyond a first empty one: every frame in both lists is merged
                // into the last existing row whatever its DTime. The end-of-list validity sweeps
                // compare against the wall clock instead of a row time.
                int displaycode = 0;
                DateTime outDoorMaxDateTime = DateTime.MaxValue;   // 室外機データ登録時刻最新値
                DateTime inDoorMaxDateTime = DateTime.MaxValue;    // 室内機データ登録時刻最新値
                DateTime? lasttime = DateTime.MinValue;
                DateTime? lasttime2 = DateTime.MinValue;
                double validspan = m_cmnInfo.ValidCheckMinutes;      // データ有効チェックスパン(分単位)

                // displaycode here only serves to detect that both lists are empty.
                int outDoorListCount = outDoorUnitFrameList.get().Count;
                if (outDoorListCount > 0) {
                    displaycode = 1;
                } else {
                    Console.WriteLine("OutDoorUnit ZERO");
                }
                int inDoorListCount = inDoorUnitFrameList.get().Count;
                if (inDoorListCount > 0) {
                    displaycode += 2;
                } else {
                    Console.WriteLine("InDoorUnit ZERO");
                }
                if (displaycode == 0) {
                    if (unitDataSet.Count == 0) {
                        unitDataSet.Add(SystemConfigPage_shrm_a.createEmptyUnitStatusClass(bindOutUnitButtonInfoList, bindInUnitButtonInfoList, bindOutUnitCycleInfoList, bindInUnitCycleInfoList));
                    }
                    return;     // どちらも登録データ無しならエンプティデータを導入しておく
                }

                // The first row created here also records m_cmnInfo.StartTime. Later calls reuse
                // the last row and leave StartTime alone; a call with both lists empty does not
                // set it.
                if (unitDataSet.Count == 0) {
                    unitDataSet.Add(SystemConfigPage_shrm_a.createEmptyUnitStatusClass(bindOutUnitButtonInfoList, bindInUnitButtonInfoList, bindOutUnitCycleInfoList, bindInUnitCycleInfoList));
                    m_cmnInfo.StartTime = DateTime.Now;
                }
                UnitStatusClass unitStatus = unitDataSet[unitDataSet.Count - 1];

                for (int outDoorListIndex = 0; outDoorListIndex < outDoorListCount; outDoorListIndex++) {
                    int? outDoorUnitNo = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outDoorListIndex]).No;              // 室外機ユニットNoを取得
                    outDoorMaxDateTime = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outDoorListIndex]).DTime.Value;
                    lasttime = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outDoorListIndex]).LastDTime;
                    // Same validity rule as in addToUnitDataSet, checked for every frame because
                    // no step boundary applies here.
                    if (lasttime.HasValue) {                                // 室内から最新日時を貰っていれば、室外自身は常に「有効」扱いにする。
                        ((OutDoorUnitClass)outDoorUnitFrameList.get()[outDoorListIndex]).IsValid = true;
                    } else {
                        // A unit number of -1 is treated like a missing one, so it skips the
                        // stored-time check and goes to the connect-only branch below.
                        if ((outDoorUnitNo != null) && (outDoorUnitNo == -1)) {
                            outDoorUnitNo = null;           // 特別処理後のため例外扱いなし
                        }
                        if (outDoorUnitNo.HasValue) {
                            if (unitStatus.OutDoorData_get((int)outDoorUnitNo).LastDTime.HasValue) {     // 「以前のデータがあるなら」参加するか査定する
                                DateTime prevTime = unitStatus.OutDoorData_get((int)outDoorUnitNo).LastDTime.Value;
                                if (DateTime.Compare(outDoorMaxDateTime, prevTime.AddMinutes(validspan)) <= 0) {
                                    ((OutDoorUnitClass)outDoorUnitFrameList.get()[outDoorListIndex]).IsValid = true;    // 前回時刻と比較して、短いなら「可」
                                } else {
                                    ((OutDoorUnitClass)outDoorUnitFrameList.get()[outDoorListIndex]).IsValid = false;
                                }
                            }
                        }
                    }
                    // The merge follows the same order as in addToUnitDataSet: clone the frame and
                    // the stored unit, merge them, take the three unit-1 settings for other units,
                    // then store the result.
                    if (outDoorUnitNo.HasValue) {
                        OutDoorUnitClass unitOutDoorBase = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outDoorListIndex]).DeepClone();
                        OutDoorUnitClass unitOutDoor = unitStatus.OutDoorData_get((int)outDoorUnitNo).DeepClone();
                        UpdateOutDoorUnit(unitOutDoor, unitOutDoorBase);
                        if ((int)outDoorUnitNo != 1) {
                            // 室外ユニット番号01以外は、DRIVE MODE/STAR PRIO/DEFROST GRDを今のとの値で上書きする
                            unitOutDoor.DriveMode = unitStatus.OutDoorData_get(1).DriveMode;
                            unitOutDoor.StarPrio = unitStatus.OutDoorData_get(1).StarPrio;
                            unitOutDoor.DefrostGr = unitStatus.OutDoorData_get(1).DefrostGr;
                        }
                        unitStatus.OutDoorData_set(unitOutDoor);
                    } else {
                        // Frames without a usable unit number, whether missing or -1, change only
                        // the Connect value of outdoor unit 1; all other fields of unit 1 are
                        // kept.
                        OutDoorUnitClass unitOutDoor_bef = unitStatus.OutDoorData_get(1).DeepClone();
                        OutDoorUnitClass unitBase = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outDoorListIndex]).DeepClone();
                        unitOutDoor_bef.Connect = unitBase.Connect;              // 室外ユニットのコネクト状況しか書き写さない
                        unitStatus.OutDoorData_set(unitOutDoor_bef);
                    }
                }
                for (int i = 1; i < 6; i++) {    // 0はヌルヌルなので対象外
                    // Rechecked against DateTime.Now: with validspan 5 and a stored LastDTime of
                    // 10:00, a unit stays valid up to 10:05:00 on the clock and turns invalid
                    // after that. This runs before the indoor loop, so the exclusion codes there
                    // use the rechecked flags.
                    if (unitStatus.OutDoorData_get(i).IsValid == true) {     // 現在のデータに有効フラグがついていたなら
                        if (unitStatus.OutDoorData_get(i).LastDTime.HasValue) {   // 「以前のデータがあるなら」参加するか査定する
                            DateTime prevTime = unitStatus.OutDoorData_get(i).LastDTime.Value;
                            if (DateTime.Compare(DateTime.Now, prevTime.AddMinutes(validspan)) <= 0) {
                                unitStatus.OutDoorData_get(i).IsValid = true;    // 前回時刻と比較して、短いなら「可」
                            } else {
                                unitStatus.OutDoorData_get(i).IsValid = false;
                            }
                        }
                    }
                }


                for (int inDoorListIndex = 0; inDoorListIndex < inDoorListCount; inDoorListIndex++) {
                    int? inDoorUnitNo = ((InDoorUnitClass)inDoorUnitFrameList.get()[inDoorListIndex]).No;              // 室内機ユニットNoを取得
                    inDoorMaxDateTime = ((InDoorUnitClass)inDoorUnitFrameList.get()[inDoorListIndex]).DTime.Value;
                    lasttime2 = ((InDoorUnitClass)inDoorUnitFrameList.get()[inDoorListIndex]).LastDTime;
                    if (lasttime2.HasValue) {      // 自身からデータ受信しているも当然参加。
                        ((InDoorUnitClass)inDoorUnitFrameList.get()[inDoorListIndex]).IsValid = true;
                    } else {
                        // Indoor frames numbered -1 or without a number are skipped entirely, with
                        // no connect-only fallback as on the outdoor side.
                        if (inDoorUnitNo.HasValue && inDoorUnitNo != -1) {
                            if (unitStatus.InDoorData_get((int)inDoorUnitNo).LastDTime.HasValue) {     // 「以前のデータがあるなら」参加するか査定する
                                DateTime prevTime = unitStatus.InDoorData_get((int)inDoorUnitNo).LastDTime.Value;
                                if (DateTime.Compare(inDoorMaxDateTime, prevTime.AddMinutes(validspan)) <= 0) {
                                    ((InDoorUnitClass)inDoorUnitFrameList.get()[inDoorListIndex]).IsValid = true;    // 前回時刻と比較して、短いなら「可」
                                } else {
                                    ((InDoorUnitClass)inDoorUnitFrameList.get()[inDoorListIndex]).IsValid = false;
                                }
                            }
                        }
                    }

                    if (inDoorUnitNo.HasValue && inDoorUnitNo != -1) {
                        InDoorUnitClass unitInDoor_bef = unitStatus.InDoorData_get((int)inDoorUnitNo).DeepClone();
                        InDoorUnitClass unitInDoorBase = (InDoorUnitClass)inDoorUnitFrameList.get()[inDoorListIndex].DeepClone();
                        UpdateInDoorUnit(unitInDoor_bef, unitInDoorBase);
                        // As in addToUnitDataSet, each exclusion code is refreshed only from
                        // outdoor units that are valid after the sweep above.
                        if (unitStatus.OutDoorData_get(1).IsValid == true) {
                            unitInDoor_bef.ExclusionCheckCode = unitStatus.OutDoorData_get(1).CHECK_CODE;
                        }
                        if (unitStatus.OutDoorData_get(2).IsValid == true) {
                            unitInDoor_bef.ExclusionCheckCode2 = unitStatus.OutDoorData_get(2).CHECK_CODE;
                        }
                        if (unitStatus.OutDoorData_get(3).IsValid == true) {
                            unitInDoor_bef.ExclusionCheckCode3 = unitStatus.OutDoorData_get(3).CHECK_CODE;
                        }
                        if (unitStatus.OutDoorData_get(4).IsValid == true) {
                            unitInDoor_bef.ExclusionCheckCode4 = unitStatus.OutDoorData_get(4).CHECK_CODE;
                        }
                        if (unitStatus.OutDoorData_get(5).IsValid == true) {
                            unitInDoor_bef.ExclusionCheckCode5 = unitStatus.OutDoorData_get(5).CHECK_CODE;
                        }
                        unitStatus.InDoorData_set(unitInDoor_bef);
                    }
                }
                // Indoor slots 1 to 128 are rechecked against the wall clock in the same way,
                // after all indoor frames are merged.
                for (int i = 1; i < 129; i++) {    // 0はヌルヌルなので対象外
                    if (unitStatus.InDoorData_get(i).IsValid == true) {     // 現在のデータに有効フラグがついていたなら
                        if (unitStatus.InDoorData_get(i).LastDTime.HasValue) {   // 「以前のデータがあるなら」参加するか査定する
                            DateTime prevTime = unitStatus.InDoorData_get(i).LastDTime.Value;
                            if (DateTime.Compare(DateTime.Now, prevTime.AddMinutes(validspan)) <= 0) {
                                unitStatus.InDoorData_get(i).IsValid = true;    // 前回時刻と比較して、短いなら「可」
                            } else {
                                unitStatus.InDoorData_get(i).IsValid = false;
                            }
                        }
                    }
                }
                // Graph windows are refreshed once per call, after both lists and both sweeps are
                // done; addToUnitDataSet does not make this call.
                UpdateGraphCOM();
            }

            //-------------------------------------------------------
            //　メモリマップ上置き換えのテスト
            // ＣＯＭデータ
            // キャッシュを無くし　read_com_mapの起動は毎秒でおこない結果だけもらう
            //-------------------------------------------------------
            private void UpdateGraphCOM() {
                // The six graph windows are checked in turn. SetPlotCOM is called through the
                // instance kept in m_cmnInfo, and only for a graph whose static viewing flag is
                // set, so graphs that are not open are not touched.
                if (OutDoorWindowGraph.f_OutDoorGraphViewing) {
                    m_cmnInfo._OutDoorGraph.SetPlotCOM();
                }

                if (InDoorCycleDataGraph.f_InDoorCycleDataGraphViewing) {
                    m_cmnInfo._InDoorCycleDataGraph.SetPlotCOM();
                }

                if (InDoorControlDataGraph.f_InDoorControlDataGraphViewing) {
                    m_cmnInfo._InDoorControlDataGraph.SetPlotCOM();
                }

                if (InDoorCompression1Graph.f_InDoorCompression1GraphViewing) {
                    m_cmnInfo._InDoorCompression1Graph.SetPlotCOM();
                }

                if (InDoorCompression2Graph.f_InDoorCompression2GraphViewing) {
                    m_cmnInfo._InDoorCompression2Graph.SetPlotCOM();
                }

                if (InDoorHwmGraph.f_InDoorHwmGraphGraphViewing) {
                    m_cmnInfo._InDoorHwmGraph.SetPlotCOM();
                }
            }
        }
    }
}
