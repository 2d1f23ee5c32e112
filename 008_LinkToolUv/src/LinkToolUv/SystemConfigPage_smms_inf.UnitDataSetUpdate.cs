/*
 * Builds and refreshes the time-stamped snapshots of outdoor and indoor unit state that the view
 * model keeps in unitDataSet. addToUnitDataSet replays buffered outdoor and indoor frames in time
 * order. It appends one snapshot per DisplaySpan window, each a deep clone of the previous one
 * with the frames that fall before its end time merged in. updateUnitDataSet instead merges the
 * frames straight into the newest snapshot, then has the open graph windows redraw through
 * UpdateGraphCOM. Both use the same validity rule: a slot stays valid while the frame time or
 * reference time is no later than its stored LastDTime plus ValidCheckMinutes. Both copy the check
 * codes of valid outdoor slots 1 to 5 into the indoor slots.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DataFrames;
using LinkToolUv.Common;
using System.Runtime;
using OxyPlot.Series;
using OxyPlot;
using Communication;
using CommLog;
using ScriptProcess;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_smms_inf.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_smms_inf : Page, ISystemConfigPage
    {
        #region Nested Types

        /// <summary>
        /// ウィンドウ表示時に表示されるデータ値の表示用
        /// </summary>
        public partial class CreateDataViewModel : ViewModelBase
        {
            /// <summary>
            /// 新規データ追加
            /// </summary>
            /// <param name="outDoorUnitFrameList">[i] 室外機フレームリスト</param>
            /// <param name="inDoorUnitFrameList">[i] 室内機フレームリスト</param>
            public void addToUnitDataSet(FrameList outDoorUnitFrameList, FrameList inDoorUnitFrameList)
            {
                // oldDTime holds the DTime of the frame under test. lastDTime and lastDTime2 hold
                // that frame's own LastDTime for outdoor and indoor frames; when it is present,
                // that alone marks the frame valid.
                DateTime oldDTime = DateTime.MinValue;
                DateTime nextSaveTime = DateTime.MaxValue;
                DateTime nextInDoorTime = DateTime.MaxValue;
                // DisplaySpan and ValidCheckMinutes are both in minutes and are copied once, so
                // the whole replay uses the same values even if m_cmnInfo changes meanwhile.
                double displaySpanTime = m_cmnInfo.DisplaySpan;
                DateTime? lastDTime = DateTime.MinValue;
                DateTime? lastDTime2 = DateTime.MinValue;
                double validCheckMinutes = m_cmnInfo.ValidCheckMinutes;

                // checkMode is a two-bit flag: 1 when outdoor frames exist, plus 2 when indoor
                // frames exist, giving a value from 0 to 3.
                int checkMode = 0;

                int outDoorListCnt = outDoorUnitFrameList.Frames.Count;
                int outDoorIndex = 0;
                if (outDoorListCnt > 0)
                {
                    // The first frame's DTime seeds the start time. Frames are consumed in list
                    // order, and the first frame that is not older than the current window end
                    // stops consumption for that window. So an older frame placed after it lands
                    // in a later snapshot.
                    nextSaveTime = ((OutDoorUnitClass)outDoorUnitFrameList.Frames[0]).DTime.Value;
                    checkMode = 1;
                }
                else
                {
                    // An empty list is only logged to the console; processing continues with the
                    // other list.
                    Console.WriteLine("OutDoorUnit ZERO");
                }
                int inDoorListCnt = inDoorUnitFrameList.Frames.Count;
                int inDoorIndex = 0;
                if (inDoorListCnt > 0)
                {
                    nextInDoorTime = ((InDoorUnitClass)inDoorUnitFrameList.Frames[0]).DTime.Value;
                    checkMode += 2;
                }
                else
                {
                    Console.WriteLine("InDoorUnit ZERO");
                }
                // チェック番号が0の時は、データ無し
                if (checkMode == 0)
                {
                    // With no frames at all, the method only makes sure one empty snapshot exists,
                    // so the list is never left empty; an existing history is left untouched.
                    if (unitDataSet.Count == 0)
                    {
                        unitDataSet.Add(createEmptyUnitStatusClass(
                            bindOutUnitButtonInfoList, bindInUnitButtonInfoList, bindOutUnitCycleInfoList, bindInUnitCycleInfoList));
                    }
                    return;
                }
                else if (checkMode == 1)
                {
                    // The start time is cut to the whole minute, dropping seconds and fractions;
                    // for example, 10:03:27.5 becomes 10:03:00.
                    nextSaveTime = new DateTime(nextSaveTime.Year, nextSaveTime.Month, nextSaveTime.Day, nextSaveTime.Hour, nextSaveTime.Minute, 0);
                }
                else if (checkMode == 2)
                {
                    // With only indoor frames, the truncated indoor start time becomes the replay
                    // start.
                    nextInDoorTime = new DateTime(nextInDoorTime.Year, nextInDoorTime.Month, nextInDoorTime.Day, nextInDoorTime.Hour, nextInDoorTime.Minute, 0);
                    nextSaveTime = nextInDoorTime;
                }
                else
                {
                    // With both lists present, the earlier of the two first times starts the
                    // replay. On a tie the indoor branch runs, which yields the same minute.
                    if (DateTime.Compare(nextSaveTime, nextInDoorTime) < 0)
                    {
                        nextSaveTime = new DateTime(nextSaveTime.Year, nextSaveTime.Month, nextSaveTime.Day, nextSaveTime.Hour, nextSaveTime.Minute, 0);
                    }
                    else
                    {
                        nextInDoorTime = new DateTime(nextInDoorTime.Year, nextInDoorTime.Month, nextInDoorTime.Day, nextInDoorTime.Hour, nextInDoorTime.Minute, 0);
                        nextSaveTime = nextInDoorTime;
                    }
                }

                // Each pass appends one snapshot whose Time is the previous window end plus
                // DisplaySpan minutes, and absorbs every outdoor and indoor frame older than that
                // time. For example, a first frame at 10:03:27 with DisplaySpan 1 gives snapshots
                // at 10:04, 10:05 and so on, and a frame at 10:04:10 goes into the 10:05 snapshot.
                // A gap still yields one cloned snapshot per span: frames at 10:00 and 10:30 give
                // 31 snapshots, from 10:01 to 10:31.
                for (; ; )
                {
                    // The first snapshot starts from an empty status. Later ones deep clone the
                    // previous snapshot, so units with no new frame carry their last state
                    // forward.
                    if (unitDataSet.Count == 0)
                    {
                        unitDataSet.Add(createEmptyUnitStatusClass(
                            bindOutUnitButtonInfoList, bindInUnitButtonInfoList, bindOutUnitCycleInfoList, bindInUnitCycleInfoList));
                    }
                    else
                    {
                        unitDataSet.Add(unitDataSet[unitDataSet.Count - 1].DeepClone());
                    }
                    // unitStatus is the snapshot just added; every merge and validity change in
                    // this pass goes to it.
                    UnitStatusClass unitStatus = unitDataSet[unitDataSet.Count - 1];
                    // Time and currentTime hold the same window end, and the frames compared
                    // against currentTime are the ones that belong to this snapshot.
                    unitDataSet[unitDataSet.Count - 1].Time = nextSaveTime.AddMinutes(displaySpanTime);
                    DateTime currentTime = nextSaveTime.AddMinutes(displaySpanTime);
                    // Advancing nextSaveTime here makes the next pass start its window where this
                    // one ended.
                    nextSaveTime = currentTime;

                    // outDoorIndex is not reset between passes, so each frame is merged into
                    // exactly one snapshot: the first one whose end time is later than the frame's
                    // DTime.
                    for (; outDoorIndex < outDoorListCnt; outDoorIndex++)
                    {
                        // DTime.Value throws if a frame carries no DTime, whereas LastDTime may be
                        // null.
                        int? outDoorNo = ((OutDoorUnitClass)outDoorUnitFrameList.Frames[outDoorIndex]).No;
                        oldDTime = ((OutDoorUnitClass)outDoorUnitFrameList.Frames[outDoorIndex]).DTime.Value;
                        lastDTime = ((OutDoorUnitClass)outDoorUnitFrameList.Frames[outDoorIndex]).LastDTime;

                        // 今回取得データの方が古い
                        if (DateTime.Compare(oldDTime, currentTime) < 0)
                        {
                            // 保存対象で、発熱中継機の場合は有効にする
                            if (lastDTime.HasValue)
                            {
                                ((OutDoorUnitClass)outDoorUnitFrameList.Frames[outDoorIndex]).IsValid = true;
                            }
                            else if (outDoorNo.HasValue && (unitStatus.OutDoorData_get(outDoorNo.Value).LastDTime.HasValue == true))
                            {
                                // Without its own LastDTime, a frame is valid only if it arrived
                                // within ValidCheckMinutes of the slot's stored LastDTime,
                                // inclusive. For example, with a stored 10:00 and
                                // ValidCheckMinutes 5, a frame at 10:05 is valid and one at
                                // 10:05:01 is not. If the slot has no LastDTime either, the
                                // frame's IsValid stays as it arrived.
                                DateTime tmpDateTime = unitStatus.OutDoorData_get(outDoorNo.Value).LastDTime.Value;
                                // 最終データ取得時間#+時間チェック＞データ取得時間
                                // 取得データ存在チェック 2014/01/28
                                if (DateTime.Compare(oldDTime, tmpDateTime.AddMinutes(validCheckMinutes)) <= 0)
                                {
                                    ((OutDoorUnitClass)outDoorUnitFrameList.Frames[outDoorIndex]).IsValid = true;
                                }
                                else
                                {
                                    ((OutDoorUnitClass)outDoorUnitFrameList.Frames[outDoorIndex]).IsValid = false;
                                }
                            }

                            // A frame with no unit number gets its validity set but is never
                            // merged into the snapshot.
                            if (outDoorNo.HasValue)
                            {
                                // UpdateOutDoorUnit works on deep clones of the stored slot and
                                // the frame, and its result is stored back through
                                // OutDoorData_set.
                                OutDoorUnitClass OutDoorData = unitStatus.OutDoorData_get(outDoorNo.Value).DeepClone();
                                OutDoorUnitClass inputOutDoorData = (OutDoorUnitClass)outDoorUnitFrameList.Frames[outDoorIndex].DeepClone();
                                this.UpdateOutDoorUnit(OutDoorData, inputOutDoorData);
                                // Units other than 1 take DriveMode, StarPrio and DefrostGr from
                                // slot 1 of this snapshot after the merge, overriding whatever the
                                // frame carried.
                                if (outDoorNo != 1)
                                {
                                    OutDoorData.DriveMode = unitStatus.OutDoorData_get(1).DriveMode;
                                    OutDoorData.StarPrio = unitStatus.OutDoorData_get(1).StarPrio;
                                    OutDoorData.DefrostGr = unitStatus.OutDoorData_get(1).DefrostGr;
                                }
                                unitStatus.OutDoorData_set(OutDoorData);
                            }
                        }
                        else
                        {
                            // 室外機分ループ
                            // 時間チェック
                            for (int outDoorCheckNo = 1; outDoorCheckNo < 6; outDoorCheckNo++)
                            {
                                // This branch runs when the next frame is not older than the
                                // window end. Before leaving, slots 1 to 5 that are still valid
                                // are expired against the snapshot Time. A slot whose LastDTime
                                // plus ValidCheckMinutes is earlier than Time turns invalid. Slots
                                // that are already invalid are not revisited. No expiry runs for a
                                // snapshot once this list is used up.
                                if (unitStatus.OutDoorData_get(outDoorCheckNo).IsValid == true)
                                {
                                    if (unitStatus.OutDoorData_get(outDoorCheckNo).LastDTime.HasValue)
                                    {
                                        DateTime tmpDateTime = unitStatus.OutDoorData_get(outDoorCheckNo).LastDTime.Value;
                                        // 最終データ取得時間#+時間チェック＞データ取得時間
                                        // 取得データ存在チェック 2014/01/28
                                        if (DateTime.Compare(unitStatus.Time, tmpDateTime.AddMinutes(validCheckMinutes)) <= 0)
                                        {
                                            unitStatus.OutDoorData_get(outDoorCheckNo).IsValid = true;
                                        }
                                        else
                                        {
                                            unitStatus.OutDoorData_get(outDoorCheckNo).IsValid = false;
                                        }
                                    }
                                }
                            }
                            // 新規取得データが当該時間より過去のデータでない場合は、抜ける
                            break;
                        }
                    }

                    // Indoor frames follow the same window rule with their own index, so indoor
                    // and outdoor frames from the same window share one snapshot.
                    for (; inDoorIndex < inDoorListCnt; inDoorIndex++)
                    {
                        int? inDoorNo = ((InDoorUnitClass)inDoorUnitFrameList.Frames[inDoorIndex]).No;
                        oldDTime = ((InDoorUnitClass)inDoorUnitFrameList.Frames[inDoorIndex]).DTime.Value;
                        lastDTime2 = ((InDoorUnitClass)inDoorUnitFrameList.Frames[inDoorIndex]).LastDTime;

                        // 今回取得データの方が古い
                        if (DateTime.Compare(oldDTime, currentTime) < 0)
                        {
                            // 保存対象で、発熱中継機の場合は有効にする
                            if (lastDTime2.HasValue)
                            {
                                ((InDoorUnitClass)inDoorUnitFrameList.Frames[inDoorIndex]).IsValid = true;
                            }
                            else if (inDoorNo.HasValue && (unitStatus.InDoorData_get(inDoorNo.Value).LastDTime.HasValue == true))
                            {
                                DateTime tmpDateTime = unitStatus.InDoorData_get(inDoorNo.Value).LastDTime.Value;
                                // 最終データ取得時間#+時間チェック＞データ取得時間
                                // 取得データ存在チェック 2014/01/28
                                if (DateTime.Compare(oldDTime, tmpDateTime.AddMinutes(validCheckMinutes)) <= 0)
                                {
                                    ((InDoorUnitClass)inDoorUnitFrameList.Frames[inDoorIndex]).IsValid = true;
                                }
                                else
                                {
                                    ((InDoorUnitClass)inDoorUnitFrameList.Frames[inDoorIndex]).IsValid = false;
                                }
                            }

                            // An indoor frame with no unit number gets its validity set but is not
                            // merged.
                            if (inDoorNo.HasValue)
                            {
                                // The indoor merge runs on deep clones, as the outdoor one does,
                                // through UpdateInDoorUnit.
                                InDoorUnitClass InDoorData = unitStatus.InDoorData_get(inDoorNo.Value).DeepClone();
                                InDoorUnitClass inputInDoorData = (InDoorUnitClass)inDoorUnitFrameList.Frames[inDoorIndex].DeepClone();
                                this.UpdateInDoorUnit(InDoorData, inputInDoorData);
                                // Exclusion check codes 1 to 5 are copied from the CHECK_CODE of
                                // outdoor slots 1 to 5 of this snapshot, but only from valid
                                // slots. For an invalid slot, the field keeps whatever
                                // UpdateInDoorUnit left. Outdoor frames of the window are merged
                                // first, so these codes already reflect them.
                                if (unitStatus.OutDoorData_get(1).IsValid == true)
                                {
                                    InDoorData.ExclusionCheckCode = unitStatus.OutDoorData_get(1).CHECK_CODE;
                                }
                                if (unitStatus.OutDoorData_get(2).IsValid == true)
                                {
                                    InDoorData.ExclusionCheckCode2 = unitStatus.OutDoorData_get(2).CHECK_CODE;
                                }
                                if (unitStatus.OutDoorData_get(3).IsValid == true)
                                {
                                    InDoorData.ExclusionCheckCode3 = unitStatus.OutDoorData_get(3).CHECK_CODE;
                                }
                                if (unitStatus.OutDoorData_get(4).IsValid == true)
                                {
                                    InDoorData.ExclusionCheckCode4 = unitStatus.OutDoorData_get(4).CHECK_CODE;
                                }
                                if (unitStatus.OutDoorData_get(5).IsValid == true)
                                {
                                    InDoorData.ExclusionCheckCode5 = unitStatus.OutDoorData_get(5).CHECK_CODE;
                                }

                                unitStatus.InDoorData_set(InDoorData);
                            }
                        }
                        else
                        {
                            // 室内機分ループ
                            // 時間チェック
                            for (int inDoorCheckNo = 1; inDoorCheckNo < 129; inDoorCheckNo++)
                            {
                                // Indoor slots 1 to 128 are expired against the snapshot Time, in
                                // the same way as outdoor slots 1 to 5.
                                if (unitStatus.InDoorData_get(inDoorCheckNo).IsValid == true)
                                {
                                    if (unitStatus.InDoorData_get(inDoorCheckNo).LastDTime.HasValue)
                                    {
                                        DateTime tmpDateTime = unitStatus.InDoorData_get(inDoorCheckNo).LastDTime.Value;
                                        // 最終データ取得時間#+時間チェック＞データ取得時間
                                        // 取得データ存在チェック 2014/01/28
                                        if (DateTime.Compare(unitStatus.Time, tmpDateTime.AddMinutes(validCheckMinutes)) <= 0)
                                        {
                                            unitStatus.InDoorData_get(inDoorCheckNo).IsValid = true;
                                        }
                                        else
                                        {
                                            unitStatus.InDoorData_get(inDoorCheckNo).IsValid = false;
                                        }
                                    }
                                }
                            }
                            // 新規取得データが当該時間より過去のデータでない場合は、抜ける
                            break;
                        }
                    }

                    // The replay ends only when both lists are fully consumed. An empty list
                    // counts as consumed from the start, because its count is 0.
                    if ((outDoorIndex >= outDoorListCnt) && (inDoorIndex >= inDoorListCnt))
                    {
                        break;
                    }
                }
            }

            /// <summary>
            /// Redraws each of the six graph windows whose static viewing flag is set, by calling
            /// SetPlotCOM on the instance held in m_cmnInfo. Windows whose flag is clear are
            /// skipped.
            /// </summary>
            private void UpdateGraphCOM()
            {
                // グラフウィンドウ表示中の更新処理
                if (OutDoorWindowGraph.f_OutDoorGraphViewing)
                {
                    m_cmnInfo._OutDoorGraph.SetPlotCOM();
                }
                if (InDoorCycleDataGraph.f_InDoorCycleDataGraphViewing)
                {
                    m_cmnInfo._InDoorCycleDataGraph.SetPlotCOM();
                }
                if (InDoorControlDataGraph.f_InDoorControlDataGraphViewing)
                {
                    m_cmnInfo._InDoorControlDataGraph.SetPlotCOM();
                }
                if (InDoorCompression1Graph.f_InDoorCompression1GraphViewing)
                {
                    m_cmnInfo._InDoorCompression1Graph.SetPlotCOM();
                }
                if (InDoorCompression2Graph.f_InDoorCompression2GraphViewing)
                {
                    m_cmnInfo._InDoorCompression2Graph.SetPlotCOM();
                }
                if (InDoorHwmGraph.f_InDoorHwmGraphGraphViewing)
                {
                    m_cmnInfo._InDoorHwmGraph.SetPlotCOM();
                }
            }

            /// <summary>
            /// データ更新
            /// </summary>
            /// <param name="outDoorUnitFrameList">[i] 室外機フレームリスト</param>
            /// <param name="inDoorUnitFrameList">[i] 室内機フレームリスト</param>
            public void updateUnitDataSet(FrameList outDoorUnitFrameList, FrameList inDoorUnitFrameList)
            {

                // Unlike addToUnitDataSet, this method adds no snapshot per window. It merges
                // every frame into the newest snapshot in place and expires slots against the
                // current clock.
                int checkMode = 0;
                DateTime oldDTime = DateTime.MaxValue;
                DateTime oldDTime2 = DateTime.MaxValue;
                DateTime? lastDTime = DateTime.MinValue;
                DateTime? lastDTime2 = DateTime.MinValue;
                double validCheckMinutes = m_cmnInfo.ValidCheckMinutes;

                // checkMode uses the same bits as in addToUnitDataSet, 1 for outdoor and 2 for
                // indoor, but here only to detect the no-data case.
                int outDoorListCnt = outDoorUnitFrameList.Frames.Count;
                if (outDoorListCnt > 0)
                {
                    checkMode = 1;
                }
                else
                {
                    Console.WriteLine("OutDoorUnit ZERO");
                }
                int inDoorListCnt = inDoorUnitFrameList.Frames.Count;
                if (inDoorListCnt > 0)
                {
                    checkMode += 2;
                }
                else
                {
                    Console.WriteLine("InDoorUnit ZERO");
                }
                // チェック番号が0の時は、データ無し
                if (checkMode == 0)
                {
                    // With no frames, the method returns before any graph refresh, after only
                    // making sure one snapshot exists.
                    if (unitDataSet.Count == 0)
                    {
                        unitDataSet.Add(createEmptyUnitStatusClass(
                            bindOutUnitButtonInfoList, bindInUnitButtonInfoList, bindOutUnitCycleInfoList, bindInUnitCycleInfoList));
                    }
                    return;
                }
                // StartTime is set from the clock only when the first snapshot is created here;
                // later calls leave it unchanged.
                if (unitDataSet.Count == 0)
                {
                    unitDataSet.Add(createEmptyUnitStatusClass(
                        bindOutUnitButtonInfoList, bindInUnitButtonInfoList, bindOutUnitCycleInfoList, bindInUnitCycleInfoList));
                    //#590 20150327
                    //既存ソースで時間がずれているのでの対応、
                    //取得開始時間を複数回線で保持 1回線目
                    m_cmnInfo.StartTime = DateTime.Now;
                }

                // 最新のデータを更新
                UnitStatusClass unitStatus = unitDataSet[unitDataSet.Count - 1];
                int tmp_j;
                DataFrames.OutDoorUnitClass outDoorUnitClass;

                // All frames go into the same snapshot in list order, so when two frames carry the
                // same unit number, the later one is merged last.
                for (int i = 0; i < outDoorListCnt; i++)
                {
                    int? outDoorNo = ((OutDoorUnitClass)outDoorUnitFrameList.Frames[i]).No;
                    oldDTime = ((OutDoorUnitClass)outDoorUnitFrameList.Frames[i]).DTime.Value;
                    lastDTime = ((OutDoorUnitClass)outDoorUnitFrameList.Frames[i]).LastDTime;
                    // 保存対象で、発熱中継機の場合は有効にする
                    if (lastDTime.HasValue)
                    {
                        ((OutDoorUnitClass)outDoorUnitFrameList.Frames[i]).IsValid = true;
                    }
                    else
                    {
                        // 10RT以上もある空調機において管理番号により
                        // 管理番号の増幅を防止するため配列サイズを増やさず
                        // 1にセットする。ただし、接続台数が10未満の場合は、接続台数分到達した場合は
                        // 1番目のデータとして補正する



                        if (outDoorNo == -1)
                        {

                            // When the frame has no LastDTime, number -1 is treated as no number.
                            // This sends the frame to the branch that only copies Connect into
                            // slot 1.
                            outDoorNo = null;

                        }

                        // Validity follows the same inclusive LastDTime plus ValidCheckMinutes
                        // rule as in addToUnitDataSet, measured against the frame's DTime.
                        if (outDoorNo.HasValue && (unitStatus.OutDoorData_get(outDoorNo.Value).LastDTime.HasValue == true))
                        {
                            DateTime tmpDateTime = unitStatus.OutDoorData_get(outDoorNo.Value).LastDTime.Value;
                            // 最終データ取得時間#+時間チェック＞データ取得時間
                            // 取得データ存在チェック 2014/01/28
                            if (DateTime.Compare(oldDTime, tmpDateTime.AddMinutes(validCheckMinutes)) <= 0)
                            {
                                ((OutDoorUnitClass)outDoorUnitFrameList.Frames[i]).IsValid = true;
                            }
                            else
                            {
                                ((OutDoorUnitClass)outDoorUnitFrameList.Frames[i]).IsValid = false;
                            }
                        }
                    }

                    if (outDoorNo.HasValue)
                    {
                        // Numbered frames merge as in addToUnitDataSet: deep clones,
                        // UpdateOutDoorUnit, then DriveMode, StarPrio and DefrostGr copied from
                        // slot 1 for every other unit.
                        OutDoorUnitClass OutDoorData = unitStatus.OutDoorData_get(outDoorNo.Value).DeepClone();
                        OutDoorUnitClass inputOutDoorData = (OutDoorUnitClass)outDoorUnitFrameList.Frames[i].DeepClone();
                        this.UpdateOutDoorUnit(OutDoorData, inputOutDoorData);
                        if (outDoorNo != 1)
                        {
                            OutDoorData.DriveMode = unitStatus.OutDoorData_get(1).DriveMode;
                            OutDoorData.StarPrio = unitStatus.OutDoorData_get(1).StarPrio;
                            OutDoorData.DefrostGr = unitStatus.OutDoorData_get(1).DefrostGr;
                        }
                        unitStatus.OutDoorData_set(OutDoorData);
                    }
                    else
                    {
                        // A frame without a number changes only Connect: slot 1 is cloned, takes
                        // the frame's Connect and is written back, with its other fields as they
                        // were.
                        outDoorUnitClass = unitStatus.OutDoorData_get(1).DeepClone();
                        DataFrames.OutDoorUnitClass multiOutDoor = (OutDoorUnitClass)outDoorUnitFrameList.Frames[i].DeepClone();
                        outDoorUnitClass.Connect = multiOutDoor.Connect;
                        unitStatus.OutDoorData_set(outDoorUnitClass);
                    }
                }

                // 室外機分ループ
                // 時間チェック
                for (tmp_j = 1; tmp_j < 6; tmp_j++)
                {
                    // After all outdoor frames, valid slots 1 to 5 are expired against
                    // DateTime.Now instead of a snapshot Time. For example, LastDTime 10:00,
                    // ValidCheckMinutes 5 and a clock of 10:05:30 turn the slot invalid.
                    if (unitStatus.OutDoorData_get(tmp_j).IsValid == true)
                    {
                        if (unitStatus.OutDoorData_get(tmp_j).LastDTime.HasValue)
                        {
                            DateTime tmpDateTime = unitStatus.OutDoorData_get(tmp_j).LastDTime.Value;
                            // 最終データ取得時間#+時間チェック＞データ取得時間
                            // 取得データ存在チェック 2014/01/28
                            if (DateTime.Compare(DateTime.Now, tmpDateTime.AddMinutes(validCheckMinutes)) <= 0)
                            {
                                unitStatus.OutDoorData_get(tmp_j).IsValid = true;
                            }
                            else
                            {
                                unitStatus.OutDoorData_get(tmp_j).IsValid = false;
                            }
                        }
                    }
                }

                // Indoor frames are handled after the outdoor expiry, so ExclusionCheckCode fields
                // come only from outdoor slots still valid at this moment.
                for (int i = 0; i < inDoorListCnt; i++)
                {
                    int? inDoorNo = ((InDoorUnitClass)inDoorUnitFrameList.Frames[i]).No;
                    oldDTime = ((InDoorUnitClass)inDoorUnitFrameList.Frames[i]).DTime.Value;
                    lastDTime2 = ((InDoorUnitClass)inDoorUnitFrameList.Frames[i]).LastDTime;
                    // 保存対象で、発熱中継機の場合は有効にする
                    if (lastDTime2.HasValue)
                    {
                        ((InDoorUnitClass)inDoorUnitFrameList.Frames[i]).IsValid = true;
                    }
                    else
                    {
                        // Here -1 is excluded in the test itself rather than rewritten. An indoor
                        // frame numbered -1 without LastDTime is therefore not checked against any
                        // slot.
                        if (inDoorNo.HasValue && (inDoorNo != -1) && (unitStatus.InDoorData_get(inDoorNo.Value).LastDTime.HasValue == true))
                        {
                            DateTime tmpDateTime = unitStatus.InDoorData_get(inDoorNo.Value).LastDTime.Value;
                            // 最終データ取得時間#+時間チェック＞データ取得時間
                            // 取得データ存在チェック 2014/01/28
                            if (DateTime.Compare(oldDTime, tmpDateTime.AddMinutes(validCheckMinutes)) <= 0)
                            {
                                ((InDoorUnitClass)inDoorUnitFrameList.Frames[i]).IsValid = true;
                            }
                            else
                            {
                                ((InDoorUnitClass)inDoorUnitFrameList.Frames[i]).IsValid = false;
                            }
                        }
                    }

                    // An indoor frame numbered -1 is never merged, whatever its LastDTime; nor
                    // does it have a Connect-only branch like the outdoor one.
                    if (inDoorNo.HasValue && (inDoorNo != -1))
                    {
                        InDoorUnitClass InDoorData = unitStatus.InDoorData_get(inDoorNo.Value).DeepClone();
                        InDoorUnitClass inputInDoorData = (InDoorUnitClass)inDoorUnitFrameList.Frames[i].DeepClone();
                        this.UpdateInDoorUnit(InDoorData, inputInDoorData);
                        // As in addToUnitDataSet, only valid outdoor slots 1 to 5 supply the five
                        // exclusion check codes.
                        if (unitStatus.OutDoorData_get(1).IsValid == true)
                        {
                            InDoorData.ExclusionCheckCode = unitStatus.OutDoorData_get(1).CHECK_CODE;
                        }
                        if (unitStatus.OutDoorData_get(2).IsValid == true)
                        {
                            InDoorData.ExclusionCheckCode2 = unitStatus.OutDoorData_get(2).CHECK_CODE;
                        }
                        if (unitStatus.OutDoorData_get(3).IsValid == true)
                        {
                            InDoorData.ExclusionCheckCode3 = unitStatus.OutDoorData_get(3).CHECK_CODE;
                        }
                        if (unitStatus.OutDoorData_get(4).IsValid == true)
                        {
                            InDoorData.ExclusionCheckCode4 = unitStatus.OutDoorData_get(4).CHECK_CODE;
                        }
                        if (unitStatus.OutDoorData_get(5).IsValid == true)
                        {
                            InDoorData.ExclusionCheckCode5 = unitStatus.OutDoorData_get(5).CHECK_CODE;
                        }

                        unitStatus.InDoorData_set(InDoorData);
                    }
                }

                // 室内機分ループ
                // 時間チェック
                for (int i = 1; i < 129; i++)
                {
                    // Indoor slots 1 to 128 are expired against the clock in the same way as the
                    // outdoor slots.
                    if (unitStatus.InDoorData_get(i).IsValid == true)
                    {
                        if (unitStatus.InDoorData_get(i).LastDTime.HasValue)
                        {
                            DateTime tmpDateTime = unitStatus.InDoorData_get(i).LastDTime.Value;
                            // 最終データ取得時間#+時間チェック＞データ取得時間
                            // 取得データ存在チェック 2014/01/28
                            if (DateTime.Compare(DateTime.Now, tmpDateTime.AddMinutes(validCheckMinutes)) <= 0)
                            {
                                unitStatus.InDoorData_get(i).IsValid = true;
                            }
                            else
                            {
                                unitStatus.InDoorData_get(i).IsValid = false;
                            }
                        }
                    }
                }

                // Open graph windows are redrawn only after both unit groups are merged and
                // expired; the no-data return above skips this step.
                UpdateGraphCOM();

            }
        }
        #endregion
    }
}
