/*
 * Turns batches of outdoor and indoor unit frames into UnitStatusClass snapshots held in
 * unitDataSet. addToUnitDataSet replays time-stamped frames in list order and appends one snapshot
 * per displaySpan window. Each snapshot is cloned from the one before and then patched with the
 * frames that fall before its end time. updateUnitDataSet instead patches the newest snapshot in
 * place, rechecks validity against the current clock, and then refreshes the open graph windows
 * through UpdateGraphCOM. Both apply outdoor frames before indoor ones, because indoor records
 * copy check codes from whichever outdoor units 1 to 5 are valid at that point.
 */
using DataFrames;
namespace LinkToolUv
{
    public partial class SystemConfigPage_shrm_u : System.Windows.Controls.Page, ISystemConfigPage, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// CreateDataで使用されるコレクションを保持する。
        /// </summary>
        public partial class CreateDataViewModel : LinkToolUv.Common.ViewModelBase
        {
            /// <summary>
            /// 室外室内ユニットフレームリストのリストをunitDataSetに書き込む。
            /// </summary>
            /// <param name="outDoorUnitFrameList">室外ユニットフレームリスト。</param>
            /// <param name="inDoorUnitFrameList">室内ユニットフレームリスト。</param>
            public void addToUnitDataSet(DataFrames.FrameList outDoorUnitFrameList, DataFrames.FrameList inDoorUnitFrameList)
            {
                // now becomes the start of the current display window. MinValue is only a
                // placeholder, since every branch that later reads now assigns it first.
                System.DateTime now = System.DateTime.MinValue;
                System.DateTime outDoorUnitStartTime = System.DateTime.MaxValue;
                System.DateTime inDoorUnitStartTime = System.DateTime.MaxValue;
                // Width in minutes of each snapshot window; each pass of the main loop moves now
                // forward by this amount.
                double displaySpan = this.m_cmnInfo.DisplaySpan;
                System.DateTime? outLastDTime = null;
                System.DateTime? inLastDTime = null;

                // Number of minutes after a unit's LastDTime during which its data still counts as
                // valid; it is used by every validity check below.
                double validCheckMinutes = this.m_cmnInfo.ValidCheckMinutes;
                // Two-bit flag: 1 means outdoor frames exist, 2 means indoor frames exist, 3 means
                // both exist and 0 means neither.
                int specifyTime = 0;
                int outDoorUnitCount = outDoorUnitFrameList.@get().Count;
                if (outDoorUnitCount > 0)
                {
                    // DTime.Value throws if the frame has no DTime, so every frame is expected to
                    // carry one; the cast also requires this list to hold OutDoorUnitClass frames
                    // only.
                    outDoorUnitStartTime = ((DataFrames.OutDoorUnitClass)outDoorUnitFrameList.@get()[0]).DTime.Value;
                    specifyTime = 1;
                }
                else
                {
                    System.Console.WriteLine("OutDoorUnit ZERO");
                }
                int inDoorUnitCount = inDoorUnitFrameList.@get().Count;
                if (inDoorUnitCount > 0)
                {
                    inDoorUnitStartTime = ((DataFrames.InDoorUnitClass)inDoorUnitFrameList.@get()[0]).DTime.Value;
                    specifyTime += 2;
                }
                else
                {
                    System.Console.WriteLine("InDoorUnit ZERO");
                }

                // With no frames, only seed an empty snapshot when the set is empty, so the set
                // has at least one entry after every call.
                if (specifyTime == 0)
                {
                    if (this.unitDataSet.Count == 0)
                    {
                        this.unitDataSet.Add(SystemConfigPage_shrm_u.createEmptyUnitStatusClass(this.bindOutUnitButtonInfoList, this.bindInUnitButtonInfoList, this.bindOutUnitCycleInfoList, this.bindInUnitCycleInfoList));
                    }
                }
                else
                {
                    // Picks the minute at which replay starts, with seconds and milliseconds
                    // dropped, e.g. a first frame at 10:00:45.300 gives 10:00:00. With both lists
                    // present the earlier start wins; on a tie the indoor time is used, which is
                    // the same minute.
                    switch (specifyTime)
                    {
                        case 1:
                            {
                                now = new System.DateTime(outDoorUnitStartTime.Year, outDoorUnitStartTime.Month, outDoorUnitStartTime.Day, outDoorUnitStartTime.Hour, outDoorUnitStartTime.Minute, 0);
                                break;
                            }
                        case 2:
                            {
                                now = new System.DateTime(inDoorUnitStartTime.Year, inDoorUnitStartTime.Month, inDoorUnitStartTime.Day, inDoorUnitStartTime.Hour, inDoorUnitStartTime.Minute, 0);
                                break;
                            }
                        default:
                            {
                                if (System.DateTime.Compare(outDoorUnitStartTime, inDoorUnitStartTime) < 0)
                                {
                                    now = new System.DateTime(outDoorUnitStartTime.Year, outDoorUnitStartTime.Month, outDoorUnitStartTime.Day, outDoorUnitStartTime.Hour, outDoorUnitStartTime.Minute, 0);
                                }
                                else
                                {
                                    now = new System.DateTime(inDoorUnitStartTime.Year, inDoorUnitStartTime.Month, inDoorUnitStartTime.Day, inDoorUnitStartTime.Hour, inDoorUnitStartTime.Minute, 0);
                                }
                                break;
                            }
                    }
                    // These indexes persist across passes, so each frame is applied to exactly one
                    // snapshot.
                    int od_index = 0;
                    int id_index = 0;
                    // Each pass appends one snapshot. Example with displaySpan 1 and outdoor
                    // frames at 10:00:30, 10:00:50 and 10:02:10: pass 1 (Time 10:01) takes the
                    // first two, pass 2 (Time 10:02) takes none, and pass 3 (Time 10:03) takes the
                    // third. A window without frames still gets its own snapshot.
                    while (true)
                    {
                        int valid_count;
                        if (this.unitDataSet.Count == 0)
                        {
                            this.unitDataSet.Add(SystemConfigPage_shrm_u.createEmptyUnitStatusClass(this.bindOutUnitButtonInfoList, this.bindInUnitButtonInfoList, this.bindOutUnitCycleInfoList, this.bindInUnitCycleInfoList));
                        }
                        else
                        {
                            // The new window starts from a clone of the last snapshot, so unit
                            // state carries forward and only the units named in this window's
                            // frames change.
                            this.unitDataSet.Add(this.unitDataSet[this.unitDataSet.Count - 1].DeepClone());
                        }
                        UnitStatusClass preDataUnit = this.unitDataSet[this.unitDataSet.Count - 1];
                        // Time marks the end of the window, e.g. now 10:00 with a span of 1 gives
                        // 10:01; now is then advanced so that the next pass covers the following
                        // window.
                        preDataUnit.Time = now.AddMinutes(displaySpan);
                        System.DateTime nextTime = now.AddMinutes(displaySpan);
                        now = nextTime;
                        // Frames are consumed in list order while their DTime is before the window
                        // end. The first later frame stops consumption, so the list is expected to
                        // be sorted by DTime.
                        while (od_index < outDoorUnitCount)
                        {
                            int? no = ((DataFrames.OutDoorUnitClass)outDoorUnitFrameList.@get()[od_index]).No;
                            outDoorUnitStartTime = ((DataFrames.OutDoorUnitClass)outDoorUnitFrameList.@get()[od_index]).DTime.Value;
                            outLastDTime = ((DataFrames.OutDoorUnitClass)outDoorUnitFrameList.@get()[od_index]).LastDTime;

                            // The comparison is strict, so a frame stamped exactly at the window
                            // end goes into the next snapshot.
                            if (System.DateTime.Compare(outDoorUnitStartTime, nextTime) < 0)
                            {
                                // A frame that carries its own LastDTime is valid outright.
                                // Otherwise validity depends on how long ago the stored unit's
                                // LastDTime was. If neither time exists, IsValid is left
                                // unchanged.
                                if (outLastDTime.HasValue)
                                {
                                    ((DataFrames.OutDoorUnitClass)outDoorUnitFrameList.@get()[od_index]).IsValid = new bool?(true);
                                }
                                else if (no.HasValue && preDataUnit.OutDoorData_get(no.Value).LastDTime.HasValue)
                                {
                                    System.DateTime last_time = preDataUnit.OutDoorData_get(no.Value).LastDTime.Value;
                                    // Example with validCheckMinutes 5 and stored LastDTime 10:00:
                                    // a frame at 10:04 is within 10:05 and is valid, while a frame
                                    // at 10:06 is not.
                                    if (System.DateTime.Compare(outDoorUnitStartTime, last_time.AddMinutes(validCheckMinutes)) <= 0)
                                    {
                                        ((DataFrames.OutDoorUnitClass)outDoorUnitFrameList.@get()[od_index]).IsValid = new bool?(true);
                                    }
                                    else
                                    {
                                        ((DataFrames.OutDoorUnitClass)outDoorUnitFrameList.@get()[od_index]).IsValid = new bool?(false);
                                    }
                                }

                                // A frame without a unit number only has its validity set; it is
                                // never merged into the snapshot.
                                if (no.HasValue)
                                {
                                    // The flag set above is written on the list frame before it is
                                    // cloned, so the merged frame carries this window's validity
                                    // into UpdateOutDoorUnit.
                                    DataFrames.OutDoorUnitClass outDoorData = preDataUnit.OutDoorData_get(no.Value).DeepClone();
                                    DataFrames.OutDoorUnitClass frame = outDoorUnitFrameList.@get()[od_index].DeepClone() as DataFrames.OutDoorUnitClass;
                                    UpdateOutDoorUnit(outDoorData, frame);
                                    // Unit 1 is read from the snapshot as it stands, so a unit-1
                                    // frame applied earlier in this same window is already
                                    // reflected in what other units copy.
                                    if (no.Value != 1)
                                    {
                                        outDoorData.DriveMode = preDataUnit.OutDoorData_get(1).DriveMode;
                                        outDoorData.StarPrio = preDataUnit.OutDoorData_get(1).StarPrio;
                                        outDoorData.DefrostGr = preDataUnit.OutDoorData_get(1).DefrostGr;
                                    }
                                    preDataUnit.OutDoorData_set(outDoorData);
                                }
                                ++od_index;
                            }
                            else
                            {
                                // Runs when the window closes: outdoor units 1 to 5 that are valid
                                // and have a LastDTime are rechecked against the window end. For
                                // example, Time 10:07 with last 10:01 and 5 minutes gives false. A
                                // unit can only lose validity here; it regains it only through a
                                // new frame.
                                for (valid_count = 1; valid_count < 6; ++valid_count)
                                {
                                    if (preDataUnit.OutDoorData_get(valid_count).IsValid == true &&
                                        preDataUnit.OutDoorData_get(valid_count).LastDTime.HasValue)
                                    {
                                        System.DateTime last_time = preDataUnit.OutDoorData_get(valid_count).LastDTime.Value;
                                        if (System.DateTime.Compare(preDataUnit.Time, last_time.AddMinutes(validCheckMinutes)) <= 0)
                                        {
                                            preDataUnit.OutDoorData_get(valid_count).IsValid = new bool?(true);
                                        }
                                        else
                                        {
                                            preDataUnit.OutDoorData_get(valid_count).IsValid = new bool?(false);
                                        }
                                    }
                                }
                                // The stopping frame stays unconsumed and is handled by a later
                                // pass. This revalidation is skipped on a pass where the list
                                // simply runs out.
                                break;
                            }
                        }

                        // Indoor frames are handled after the outdoor pass, so the exclusion codes
                        // below see outdoor validity after this window's updates and revalidation.
                        while (id_index < inDoorUnitCount)
                        {
                            int? no2 = ((DataFrames.InDoorUnitClass)inDoorUnitFrameList.@get()[id_index]).No;
                            inDoorUnitStartTime = ((DataFrames.InDoorUnitClass)inDoorUnitFrameList.@get()[id_index]).DTime.Value;
                            inLastDTime = ((DataFrames.InDoorUnitClass)inDoorUnitFrameList.@get()[id_index]).LastDTime;

                            if (System.DateTime.Compare(inDoorUnitStartTime, nextTime) < 0)
                            {
                                if (inLastDTime.HasValue)
                                {
                                    ((DataFrames.InDoorUnitClass)inDoorUnitFrameList.@get()[id_index]).IsValid = new bool?(true);
                                }
                                else if (no2.HasValue && preDataUnit.InDoorData_get(no2.Value).LastDTime.HasValue)
                                {
                                    System.DateTime last_time = preDataUnit.InDoorData_get(no2.Value).LastDTime.Value;
                                    if (System.DateTime.Compare(inDoorUnitStartTime, last_time.AddMinutes(validCheckMinutes)) <= 0)
                                    {
                                        ((DataFrames.InDoorUnitClass)inDoorUnitFrameList.@get()[id_index]).IsValid = new bool?(true);
                                    }
                                    else
                                    {
                                        ((DataFrames.InDoorUnitClass)inDoorUnitFrameList.@get()[id_index]).IsValid = new bool?(false);
                                    }
                                }

                                if (no2.HasValue)
                                {
                                    DataFrames.InDoorUnitClass inDoorData = preDataUnit.InDoorData_get(no2.Value).DeepClone();
                                    DataFrames.InDoorUnitClass frame2 = inDoorUnitFrameList.@get()[id_index].DeepClone() as DataFrames.InDoorUnitClass;
                                    UpdateInDoorUnit(inDoorData, frame2);

                                    // Each outdoor unit 1 to 5 that is currently valid supplies
                                    // its CHECK_CODE to the matching ExclusionCheckCode field. For
                                    // an invalid unit the field keeps the value carried over from
                                    // the previous snapshot.
                                    if (preDataUnit.OutDoorData_get(1).IsValid == true)
                                    {
                                        inDoorData.ExclusionCheckCode = preDataUnit.OutDoorData_get(1).CHECK_CODE;
                                    }
                                    if (preDataUnit.OutDoorData_get(2).IsValid == true)
                                    {
                                        inDoorData.ExclusionCheckCode2 = preDataUnit.OutDoorData_get(2).CHECK_CODE;
                                    }
                                    if (preDataUnit.OutDoorData_get(3).IsValid == true)
                                    {
                                        inDoorData.ExclusionCheckCode3 = preDataUnit.OutDoorData_get(3).CHECK_CODE;
                                    }
                                    if (preDataUnit.OutDoorData_get(4).IsValid == true)
                                    {
                                        inDoorData.ExclusionCheckCode4 = preDataUnit.OutDoorData_get(4).CHECK_CODE;
                                    }
                                    if (preDataUnit.OutDoorData_get(5).IsValid == true)
                                    {
                                        inDoorData.ExclusionCheckCode5 = preDataUnit.OutDoorData_get(5).CHECK_CODE;
                                    }
                                    preDataUnit.InDoorData_set(inDoorData);
                                }
                                ++id_index;
                            }
                            else
                            {
                                // Rechecks indoor units 1 to 128; now already equals
                                // preDataUnit.Time here, so the same window end is used as for
                                // outdoor units.
                                for (valid_count = 1; valid_count < 129; ++valid_count)
                                {
                                    if (preDataUnit.InDoorData_get(valid_count).IsValid == true &&
                                        preDataUnit.InDoorData_get(valid_count).LastDTime.HasValue)
                                    {
                                        System.DateTime last_time = preDataUnit.InDoorData_get(valid_count).LastDTime.Value;
                                        if (System.DateTime.Compare(now, last_time.AddMinutes(validCheckMinutes)) <= 0)
                                        {
                                            preDataUnit.InDoorData_get(valid_count).IsValid = new bool?(true);
                                        }
                                        else
                                        {
                                            preDataUnit.InDoorData_get(valid_count).IsValid = new bool?(false);
                                        }
                                    }
                                }
                                break;
                            }
                        }

                        // The replay ends only when both lists are used up; while either list
                        // still has frames, another window snapshot is appended.
                        if (od_index >= outDoorUnitCount && id_index >= inDoorUnitCount)
                        {
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// 室外室内ユニットフレームリストのリストをunitDataSetに更新
            /// </summary>
            /// <param name="outDoorUnitFrameList">室外ユニットフレームリスト</param>
            /// <param name="inDoorUnitFrameList">室内ユニットフレームリスト</param>
            public void updateUnitDataSet(DataFrames.FrameList outDoorUnitFrameList, DataFrames.FrameList inDoorUnitFrameList)
            {
                // Unlike addToUnitDataSet, this method never reads the first frame times; it only
                // checks which lists have frames.
                int specifyTime = 0;
                System.DateTime outDoorUnitStartTime = System.DateTime.MaxValue;
                System.DateTime inDoorUnitStartTime = System.DateTime.MaxValue;
                System.DateTime? outLastDTime = null;
                System.DateTime? inLastDTime = null;

                double validCheckMinutes = this.m_cmnInfo.ValidCheckMinutes;
                int outDoorUnitCount = outDoorUnitFrameList.@get().Count;
                if (outDoorUnitCount > 0)
                {
                    specifyTime = 1;
                }
                else
                {
                    System.Console.WriteLine("OutDoorUnit ZERO");
                }
                int inDoorUnitCount = inDoorUnitFrameList.@get().Count;
                if (inDoorUnitCount > 0)
                {
                    specifyTime += 2;
                }
                else
                {
                    System.Console.WriteLine("InDoorUnit ZERO");
                }

                if (specifyTime == 0)
                {
                    if (this.unitDataSet.Count == 0)
                    {
                        this.unitDataSet.Add(SystemConfigPage_shrm_u.createEmptyUnitStatusClass(this.bindOutUnitButtonInfoList, this.bindInUnitButtonInfoList, this.bindOutUnitCycleInfoList, this.bindInUnitCycleInfoList));
                    }
                }
                else
                {
                    // StartTime is recorded only when this call creates the first snapshot.
                    if (this.unitDataSet.Count == 0)
                    {
                        this.unitDataSet.Add(SystemConfigPage_shrm_u.createEmptyUnitStatusClass(this.bindOutUnitButtonInfoList, this.bindInUnitButtonInfoList, this.bindOutUnitCycleInfoList, this.bindInUnitCycleInfoList));
                        this.m_cmnInfo.StartTime = System.DateTime.Now;
                    }
                    // Frames are applied to the newest snapshot in place; no snapshot is added and
                    // its Time is not changed.
                    UnitStatusClass preDataUnit = this.unitDataSet[this.unitDataSet.Count - 1];
                    int od_index;
                    // Every frame is applied regardless of its DTime; there is no windowing here.
                    for (od_index = 0; od_index < outDoorUnitCount; ++od_index)
                    {
                        int? no = ((DataFrames.OutDoorUnitClass)outDoorUnitFrameList.@get()[od_index]).No;
                        outDoorUnitStartTime = ((DataFrames.OutDoorUnitClass)outDoorUnitFrameList.@get()[od_index]).DTime.Value;
                        outLastDTime = ((DataFrames.OutDoorUnitClass)outDoorUnitFrameList.@get()[od_index]).LastDTime;

                        if (outLastDTime.HasValue)
                        {
                            ((DataFrames.OutDoorUnitClass)outDoorUnitFrameList.@get()[od_index]).IsValid = new bool?(true);
                        }
                        else
                        {
                            // A unit number of -1 is treated the same as no unit number.
                            if (no == -1)
                            {
                                no = null;
                            }
                            if (no.HasValue)
                            {
                                outLastDTime = preDataUnit.OutDoorData_get(no.Value).LastDTime;
                                // Same rule as in addToUnitDataSet: valid only while the frame's
                                // DTime is within validCheckMinutes of the stored LastDTime.
                                if (outLastDTime.HasValue)
                                {
                                    outLastDTime = preDataUnit.OutDoorData_get(no.Value).LastDTime;
                                    System.DateTime last_time = outLastDTime.Value;
                                    if (System.DateTime.Compare(outDoorUnitStartTime, last_time.AddMinutes(validCheckMinutes)) <= 0)
                                    {
                                        ((DataFrames.OutDoorUnitClass)outDoorUnitFrameList.@get()[od_index]).IsValid = new bool?(true);
                                    }
                                    else
                                    {
                                        ((DataFrames.OutDoorUnitClass)outDoorUnitFrameList.@get()[od_index]).IsValid = new bool?(false);
                                    }
                                }
                            }
                        }

                        // UpdateOutDoorUnit merges the cloned frame into a clone of the stored
                        // unit, and the result replaces the stored unit.
                        if (no.HasValue)
                        {
                            DataFrames.OutDoorUnitClass outDoorData = preDataUnit.OutDoorData_get(no.Value).DeepClone();
                            DataFrames.OutDoorUnitClass frame = outDoorUnitFrameList.@get()[od_index].DeepClone() as DataFrames.OutDoorUnitClass;
                            UpdateOutDoorUnit(outDoorData, frame); //室外情報更新
                            if (no.Value != 1)
                            {
                                // No.1以外は2次系でなく、ドライブモードや優先スターやデフロストグループ情報を持たなくため、No.1から情報をコピー
                                outDoorData.DriveMode = preDataUnit.OutDoorData_get(1).DriveMode;
                                outDoorData.StarPrio = preDataUnit.OutDoorData_get(1).StarPrio;
                                outDoorData.DefrostGr = preDataUnit.OutDoorData_get(1).DefrostGr;
                            }
                            preDataUnit.OutDoorData_set(outDoorData);
                        }
                        else
                        {
                            // A frame without a usable unit number only passes its Connect value,
                            // onto a clone of unit 1 that is then written back.
                            DataFrames.OutDoorUnitClass connectData = preDataUnit.OutDoorData_get(1).DeepClone();
                            DataFrames.OutDoorUnitClass frame2 = outDoorUnitFrameList.@get()[od_index].DeepClone() as DataFrames.OutDoorUnitClass;
                            connectData.Connect = frame2.Connect;
                            preDataUnit.OutDoorData_set(connectData);
                        }
                    }

                    int valid_count;
                    // After all outdoor frames are applied, valid units 1 to 5 are rechecked
                    // against the wall clock instead of a frame time. For example, with Now at
                    // 10:10, last 10:04 and 5 minutes, 10:10 is later than 10:09, so the unit
                    // becomes invalid. This happens before the indoor loop so the exclusion codes
                    // use the result.
                    for (valid_count = 1; valid_count < 6; ++valid_count)
                    {
                        if (preDataUnit.OutDoorData_get(valid_count).IsValid == true)
                        {
                            outLastDTime = preDataUnit.OutDoorData_get(valid_count).LastDTime;
                            if (outLastDTime.HasValue)
                            {
                                outLastDTime = preDataUnit.OutDoorData_get(valid_count).LastDTime;
                                System.DateTime last_time = outLastDTime.Value;
                                if (System.DateTime.Compare(System.DateTime.Now, last_time.AddMinutes(validCheckMinutes)) <= 0)
                                {
                                    preDataUnit.OutDoorData_get(valid_count).IsValid = new bool?(true);
                                }
                                else
                                {
                                    preDataUnit.OutDoorData_get(valid_count).IsValid = new bool?(false);
                                }
                            }
                        }
                    }

                    int id_index;
                    for (id_index = 0; id_index < inDoorUnitCount; ++id_index)
                    {
                        int? no2 = ((DataFrames.InDoorUnitClass)inDoorUnitFrameList.@get()[id_index]).No;
                        inDoorUnitStartTime = ((DataFrames.InDoorUnitClass)inDoorUnitFrameList.@get()[id_index]).DTime.Value;
                        inLastDTime = ((DataFrames.InDoorUnitClass)inDoorUnitFrameList.@get()[id_index]).LastDTime;

                        // For indoor frames, -1 is excluded in both checks. A frame whose number
                        // is null or -1 gets no validity from the stored unit and is not merged.
                        if (inLastDTime.HasValue)
                        {
                            ((DataFrames.InDoorUnitClass)inDoorUnitFrameList.@get()[id_index]).IsValid = new bool?(true);
                        }
                        else if (no2.HasValue && no2.Value != -1)
                        {
                            inLastDTime = preDataUnit.InDoorData_get(no2.Value).LastDTime;
                            if (inLastDTime.HasValue)
                            {
                                inLastDTime = preDataUnit.InDoorData_get(no2.Value).LastDTime;
                                System.DateTime last_time = inLastDTime.Value;
                                if (System.DateTime.Compare(inDoorUnitStartTime, last_time.AddMinutes(validCheckMinutes)) <= 0)
                                {
                                    ((DataFrames.InDoorUnitClass)inDoorUnitFrameList.@get()[id_index]).IsValid = new bool?(true);
                                }
                                else
                                {
                                    ((DataFrames.InDoorUnitClass)inDoorUnitFrameList.@get()[id_index]).IsValid = new bool?(false);
                                }
                            }
                        }

                        if (no2.HasValue && no2.Value != -1)
                        {
                            DataFrames.InDoorUnitClass inDoorData = preDataUnit.InDoorData_get(no2.Value).DeepClone();
                            DataFrames.InDoorUnitClass frame = inDoorUnitFrameList.@get()[id_index].DeepClone() as DataFrames.InDoorUnitClass;
                            UpdateInDoorUnit(inDoorData, frame); //室内情報更新

                            // Copies the check code of each currently valid outdoor unit, as in
                            // addToUnitDataSet.
                            if (preDataUnit.OutDoorData_get(1).IsValid == true)
                            {
                                inDoorData.ExclusionCheckCode = preDataUnit.OutDoorData_get(1).CHECK_CODE;
                            }
                            if (preDataUnit.OutDoorData_get(2).IsValid == true)
                            {
                                inDoorData.ExclusionCheckCode2 = preDataUnit.OutDoorData_get(2).CHECK_CODE;
                            }
                            if (preDataUnit.OutDoorData_get(3).IsValid == true)
                            {
                                inDoorData.ExclusionCheckCode3 = preDataUnit.OutDoorData_get(3).CHECK_CODE;
                            }
                            if (preDataUnit.OutDoorData_get(4).IsValid == true)
                            {
                                inDoorData.ExclusionCheckCode4 = preDataUnit.OutDoorData_get(4).CHECK_CODE;
                            }
                            if (preDataUnit.OutDoorData_get(5).IsValid == true)
                            {
                                inDoorData.ExclusionCheckCode5 = preDataUnit.OutDoorData_get(5).CHECK_CODE;
                            }
                            preDataUnit.InDoorData_set(inDoorData);
                        }
                    }

                    // Indoor units 1 to 128 are rechecked against DateTime.Now, in the same way as
                    // the outdoor units above.
                    for (valid_count = 1; valid_count < 129; ++valid_count)
                    {
                        if (preDataUnit.InDoorData_get(valid_count).IsValid == true)
                        {
                            inLastDTime = preDataUnit.InDoorData_get(valid_count).LastDTime;
                            if (inLastDTime.HasValue)
                            {
                                inLastDTime = preDataUnit.InDoorData_get(valid_count).LastDTime;
                                System.DateTime last_time = inLastDTime.Value;
                                if (System.DateTime.Compare(System.DateTime.Now, last_time.AddMinutes(validCheckMinutes)) <= 0)
                                {
                                    preDataUnit.InDoorData_get(valid_count).IsValid = new bool?(true);
                                }
                                else
                                {
                                    preDataUnit.InDoorData_get(valid_count).IsValid = new bool?(false);
                                }
                            }
                        }
                    }
                }
                // The graphs are refreshed on every call, including calls that had no frames.
                this.UpdateGraphCOM();
            }
            /// <summary>
            /// 外部制御情報グラフ用情報更新。
            /// </summary>
            private void UpdateGraphCOM()
            {
                // Each graph type exposes a static flag telling whether its window is being
                // viewed, while the instance to refresh is held on m_cmnInfo. Only graphs whose
                // flag is set get SetPlotCOM.
                if (OutDoorWindowGraph.f_OutDoorGraphViewing)
                {
                    this.m_cmnInfo._OutDoorGraph.SetPlotCOM();
                }
                if (InDoorCycleDataGraph.f_InDoorCycleDataGraphViewing)
                {
                    this.m_cmnInfo._InDoorCycleDataGraph.SetPlotCOM();
                }
                if (InDoorControlDataGraph.f_InDoorControlDataGraphViewing)
                {
                    this.m_cmnInfo._InDoorControlDataGraph.SetPlotCOM();
                }
                if (InDoorCompression1Graph.f_InDoorCompression1GraphViewing)
                {
                    this.m_cmnInfo._InDoorCompression1Graph.SetPlotCOM();
                }
                if (InDoorCompression2Graph.f_InDoorCompression2GraphViewing)
                {
                    this.m_cmnInfo._InDoorCompression2Graph.SetPlotCOM();
                }
                if (InDoorHwmGraph.f_InDoorHwmGraphGraphViewing)
                {
                    this.m_cmnInfo._InDoorHwmGraph.SetPlotCOM();
                }
            }
        }
    }
}
