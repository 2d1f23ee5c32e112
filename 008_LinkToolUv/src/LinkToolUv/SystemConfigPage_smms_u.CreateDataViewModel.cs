/*
 * Keeps the page's list of unit status snapshots in step with the outdoor and indoor unit frames
 * the model produces, and drives the history bar and graphs from that list. When the model reports
 * new created data, the handler takes the model's frame mutex and merges the frames. It then
 * updates the totals, the time label and the slider range on the page. addToUnitDataSet turns
 * time-ordered frame lists into one appended snapshot per display span, each a deep clone of the
 * previous one with newer frames merged in. updateUnitDataSet instead merges frames into the
 * newest snapshot in place and refreshes the open graphs. In both, a frame only overwrites the
 * properties it actually carries, and each unit slot is kept valid or invalid by how long ago it
 * was last heard from.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Specialized;
using DataFrames;
using LinkToolUv.Common;
using LinkToolUv.Model;

namespace LinkToolUv
{
    /// <summary>
    /// システム構成表示 のサマリ
    /// </summary>
    public partial class SystemConfigPage_smms_u : Page, ISystemConfigPage
    {

        public partial class CreateDataViewModel : ViewModelBase
        {
            /// <summary>
            /// Modelのイベントハンドラです。
            /// </summary>
            /// <param name="sender">イベント発生元</param>
            /// <param name="pe">プロパティ情報</param>
            /// <param name="ce">コレクション情報</param>
            private void modelPropertyChanged(object sender, PropertyChangedEventArgs pe, NotifyCollectionChangedEventArgs ce)
            {
                // Model property names are matched as strings, so a model property renamed on the
                // model side no longer reaches this handler.
                switch (pe.PropertyName)
                {
                    case "IsCommLogging":
                        // IsLogging has no backing field and only reads model.IsCommLogging, so
                        // its change notice is raised here whenever that model value changes.
                        OnPropertyChanged("IsLogging");
                        break;

                    case "CreatedData":
                        try
                        {
                            // ClearFlag makes the next batch start a fresh history: the snapshot
                            // list is emptied once and the flag reset, so later batches build on
                            // the list again.
                            if (ClearFlag == true)
                            {
                                unitDataSet.Clear();
                                ClearFlag = false;
                            }

                            // isLock stops a second WaitOne on the same mutex, and the finally
                            // below releases the mutex and clears the flag whether or not the
                            // merge throws.
                            if (isLock == false)
                            {
                                model.FrameMutex.WaitOne();
                                isLock = true;
                            }
                            System.Console.WriteLine("◆  ◆updateUnitDataSet Call\n");
                            // The merge runs while holding the frame mutex, so the model's frame
                            // lists are read and cloned under it.
                            updateUnitDataSet(model.CreatedData.OutDoorUnitList, model.CreatedData.InDoorUnitList);
                            // FrameClearEnable is set only after the merge returns normally; an
                            // exception skips it and the UI updates that follow.
                            model.FrameClearEnable = true;
                            if (m_cmnInfo._MainLinkToolUvWindow != null)
                            {
                                m_cmnInfo._MainLinkToolUvWindow.SetLoadingUI(false);
                            }
                             // Only in COM communication mode is the connect button state
                             // refreshed after a merge; other action types skip it.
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
                            model.FrameMutex.ReleaseMutex();
                            isLock = false;
                        }
                        // The history bar is created on first use, owned by the top window and
                        // kept topmost, so the slider and time box reads below always have an
                        // instance.
                        if (m_cmnInfo._HistoryBar == null)
                        {
                            m_cmnInfo._HistoryBar = new HistoryBar();
                            m_cmnInfo._HistoryBar.Owner = m_cmnInfo._TopWindow;
                            m_cmnInfo._HistoryBar.Topmost = true;
                        }
                        // Convert.ToInt32 rounds the slider's double to the nearest integer with
                        // halves going to even, so 2.5 selects snapshot 2 and 3.5 selects snapshot
                        // 4.
                        Int32 convertDataSetIndex = Convert.ToInt32(m_cmnInfo._HistoryBar.TimeSlider.Value);
                        if (m_cmnInfo._SystemConfigPage != null)
                        {
                            // The range check skips the totals when the slider points past the end
                            // of the list, for example right after ClearFlag emptied it.
                            if (unitDataSet.Count > convertDataSetIndex)
                            {
                                if (unitDataSet[convertDataSetIndex].OutDoorCount > 0)
                                {
                                    // Totals are read from outdoor unit 1 of the selected
                                    // snapshot, and each field has its own try so a failure blanks
                                    // only that field and leaves the others set.
                                    try
                                    {
                                        m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalHp = unitDataSet[convertDataSetIndex].OutDoorData_get(1).SystemHP_strval;
                                    }
                                    catch (Exception e)
                                    {
                                        m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalHp = "";
                                    }
                                    try
                                    {
                                        m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalOutUnit = unitDataSet[convertDataSetIndex].OutDoorData_get(1).OduConnect.ToString();
                                    }
                                    catch (Exception e)
                                    {
                                        m_cmnInfo._SystemConfigPage.OutUnitTotal.TotalOutUnit = "";
                                    }
                                    try
                                    {
                                        m_cmnInfo._SystemConfigPage.OutUnitTotal.LineAddr = unitDataSet[convertDataSetIndex].OutDoorData_get(1).LINEADDRESS_strval;
                                    }
                                    catch (Exception e)
                                    {
                                        m_cmnInfo._SystemConfigPage.OutUnitTotal.LineAddr = "";
                                    }
                                }
                            }

                            // The label joins the current culture's short date with a 24-hour
                            // time, taken from the page's snapshot at SelectedId rather than from
                            // the slider index.
                            m_cmnInfo._HistoryBar.TimeTextBox.Text = m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("d") + " " +
                                                                       m_cmnInfo._SystemConfigPage.UnitDataSet[m_cmnInfo._SystemConfigPage.SelectedId].Time.ToString("HH:mm:ss");
                            // The maximum is the last valid index: with 5 snapshots it becomes 4.
                            m_cmnInfo._HistoryBar.TimeSlider.Maximum = unitDataSet.Count - 1;
                            // Called directly so the page redraws for the current position even
                            // when the slider value itself did not move.
                            m_cmnInfo._SystemConfigPage.TimeSlider_Changed();

                            // In file reference mode the history bar is shown so the loaded
                            // history can be stepped through; in other modes its visibility is
                            // left as it is.
                            if (m_cmnInfo.ActionType == CmnInfo.ToolActionTypes.FileReference)
                            {
                                m_cmnInfo._HistoryBar.Show();
                            }
                        }
                        break;

                }
            }

            #region プロパティ

            /// <summary>
            /// Read-only mirror of the model's logging state; its change notice comes from the
            /// model handler above, not from a setter.
            /// </summary>
            public Boolean IsLogging
            {
                get { return model.IsCommLogging; }
            }


            /// <summary>
            /// DataDefinitionDb and DisplaySpan raise change notices for bindings, while ClearFlag
            /// and the plain properties after it do not notify.
            /// </summary>
            public string DataDefinitionDb
            {
                get { return _dataDefinitionDb; }
                set
                {
                    _dataDefinitionDb = value;
                    OnPropertyChanged("DataDefinitionDb");
                }
            }

            /// <summary>
            /// This value is passed to CreateDataAsync; the bucketing in addToUnitDataSet reads its
            /// span from m_cmnInfo.DisplaySpan instead.
            /// </summary>
            public Double DisplaySpan
            {
                get { return _timeSpan; }
                set
                {
                    _timeSpan = value;
                    OnPropertyChanged("DisplaySpan");
                }
            }
            /// <summary>
            /// Read and reset by the CreatedData handler: setting it true empties the snapshot list
            /// before the next merge.
            /// </summary>
            public Boolean ClearFlag
            {
                get { return _clearFlag; }
                set { _clearFlag = value; }
            }
            /// <summary>
            /// UpdateSpan, UpdateCount, OutConfigInfo, InConfigInfo and StartSeqNo are only carried
            /// through to CreateDataAsync by the command below.
            /// </summary>
            public Int32 UpdateSpan
            {
                get { return _updateSpan; }
                set { _updateSpan = value; }
            }

            public Int64 UpdateCount
            {
                get { return _updateCount; }
                set { _updateCount = value; }
            }

            public CreateData.ConfigInfo OutConfigInfo
            {
                get { return _outConfigInfo; }
                set { _outConfigInfo = value; }
            }

            public CreateData.ConfigInfo InConfigInfo
            {
                get { return _infonfigInfo; }
                set { _infonfigInfo = value; }
            }

            public Int64 StartSeqNo
            {
                get { return _startSeqNo; }
                set
                {
                    _startSeqNo = value;
                    OnPropertyChanged("StartSeqNo");
                }
            }

            #endregion

            #region コマンド

            /// <summary>
            /// The command is built on the first read, and the same instance is returned on every
            /// later read.
            /// </summary>
            public ICommand CreateDataCommand
            {
                get
                {
                    if (_createDataCommand == null)
                    {
                        this._createDataCommand = new DelegateCommand
                        {
                            // Executeの処理
                            ExecuteHandler = async (param) =>

                            {
                                // With logging off the command returns without calling the model,
                                // yet CanExecute stays true, so the bound control stays enabled
                                // and a press does nothing.
                                if (!this.model.IsCommLogging)
                                {
                                    return;
                                }
                                // The logging database path comes from the model; every other
                                // argument is this view model's property value at the moment the
                                // command runs.
                                await this.model.CreateDataAsync(this.model.LoggingDbPath, DataDefinitionDb, DisplaySpan, StartSeqNo, UpdateSpan, UpdateCount, OutConfigInfo, InConfigInfo);
                            },
                            // CanExecuteの処理
                            CanExecuteHandler = (param) =>
                            {
                                return true;
                            }
                        };
                    }
                    return _createDataCommand;
                }
            }

            #endregion

            /// <summary>
            /// Expects each frame list in ascending DTime order and a DTime on every frame, since
            /// .Value is read. It appends one snapshot per display span from the minute of the
            /// earliest first frame, each span taking the frames dated before its end.
            /// </summary>
            public void addToUnitDataSet(FrameList outDoorUnitFrameList, FrameList inDoorUnitFrameList)
            {
                DateTime index_time = DateTime.MinValue;
                DateTime out_time = DateTime.MaxValue;
                DateTime in_time = DateTime.MaxValue;
                Double displaySpan = m_cmnInfo.DisplaySpan;

                DateTime? out_last = DateTime.MinValue;
                DateTime? in_last = DateTime.MinValue;
                Double validCheckMinute = m_cmnInfo.ValidCheckMinutes;
                // ctrl is a bit set: 1 means outdoor frames exist, 2 means indoor frames exist, 3
                // means both.
                Int32 ctrl = 0;
                Int32 outMaxIndex = outDoorUnitFrameList.get().Count;
                if (outMaxIndex > 0)
                {
                    out_time = ((OutDoorUnitClass)outDoorUnitFrameList.get()[0]).DTime.Value;
                    ctrl = 1;
                }
                else
                {
                    System.Console.WriteLine("OutDoorUnit ZERO");
                }
                Int32 inMaxIndex = inDoorUnitFrameList.get().Count;
                if (inMaxIndex > 0)
                {
                    in_time = ((InDoorUnitClass)inDoorUnitFrameList.get()[0]).DTime.Value;
                    ctrl |= 2;
                }
                else
                {
                    System.Console.WriteLine("InDoorUnit ZERO");
                }
                switch (ctrl)
                {
                    // With no frames at all only an empty starting snapshot is ensured; existing
                    // snapshots are kept and nothing is appended.
                    case 0:
                        if (unitDataSet.Count == 0)
                        {
                            unitDataSet.Add(SystemConfigPage_smms_u.createEmptyUnitStatusClass(bindOutUnitButtonInfoList, bindInUnitButtonInfoList, bindOutUnitCycleInfoList, bindInUnitCycleInfoList));
                        }
                        return;
                    case 1:
                        // The start is cut down to the whole minute: an outdoor first frame at
                        // 10:03:45 gives 10:03:00.
                        index_time = new DateTime(out_time.Year, out_time.Month, out_time.Day, out_time.Hour, out_time.Minute, 0);
                        break;
                    case 2:
                        index_time = new DateTime(in_time.Year, in_time.Month, in_time.Day, in_time.Hour, in_time.Minute, 0);
                        break;
                    default:
                        // With both lists present the earlier first frame sets the start: outdoor
                        // 10:03:45 and indoor 10:02:10 give 10:02:00.
                        if (DateTime.Compare(out_time, in_time) < 0)
                        {
                            index_time = new DateTime(out_time.Year, out_time.Month, out_time.Day, out_time.Hour, out_time.Minute, 0);
                        }
                        else
                        {
                            index_time = new DateTime(in_time.Year, in_time.Month, in_time.Day, in_time.Hour, in_time.Minute, 0);
                        }
                        break;
                }

                // Both read positions survive across spans, so each frame is merged into one
                // snapshot only.
                Int32 outNowFrameIndx = 0;
                Int32 inNowFrameIndx = 0;

                // This loop has no condition of its own and ends only at the check at the bottom;
                // each pass appends one snapshot.
                for (Int32 idx = 0; true; ++idx)
                {
                    if (unitDataSet.Count == 0)
                    {
                        unitDataSet.Add(SystemConfigPage_smms_u.createEmptyUnitStatusClass(bindOutUnitButtonInfoList, bindInUnitButtonInfoList, bindOutUnitCycleInfoList, bindInUnitCycleInfoList));
                    }
                    else
                    {
                        // Each new snapshot starts as a deep clone of the previous one, so a unit
                        // without a frame in this span keeps its last known values.
                        unitDataSet.Add(unitDataSet[unitDataSet.Count - 1].DeepClone());
                    }

                    UnitStatusClass newUnit = unitDataSet[unitDataSet.Count - 1];
                    // The snapshot is stamped with the end of its span: a start of 10:02:00 with a
                    // 1-minute span gives a snapshot at 10:03:00 that takes frames before
                    // 10:03:00.
                    newUnit.Time = index_time.AddMinutes(displaySpan);
                    index_time = index_time.AddMinutes(displaySpan);

                    for (; outNowFrameIndx < outMaxIndex; ++outNowFrameIndx)
                    {
                        Int32? outIndex = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outNowFrameIndx]).No;
                        out_time = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outNowFrameIndx]).DTime.Value;
                        out_last = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outNowFrameIndx]).LastDTime;

                        // Frames before the span end are merged here; the first frame at or after
                        // it stays unread and ends the outdoor pass for this span.
                        if (DateTime.Compare(out_time, index_time) < 0)
                        {

                            // A frame carrying LastDTime is marked valid. Without it, the frame is
                            // valid only within validCheckMinute of its slot's LastDTime: with a
                            // slot at 10:00 and a 5-minute limit, a frame at 10:05 is accepted and
                            // one at 10:06 is not. A slot without LastDTime leaves the flag
                            // untouched.
                            if (out_last != null)
                            {
                                ((OutDoorUnitClass)outDoorUnitFrameList.get()[outNowFrameIndx]).IsValid = true;
                            }
                            else
                            {
                                if (outIndex != null)
                                {
                                    if (newUnit.OutDoorData_get(outIndex.Value).LastDTime != null)
                                    {
                                        DateTime dateTime = newUnit.OutDoorData_get(outIndex.Value).LastDTime.Value;
                                        if (DateTime.Compare(out_time, dateTime.AddMinutes(validCheckMinute)) <= 0)
                                        {
                                            ((OutDoorUnitClass)outDoorUnitFrameList.get()[outNowFrameIndx]).IsValid = true;
                                        }
                                        else
                                        {
                                            ((OutDoorUnitClass)outDoorUnitFrameList.get()[outNowFrameIndx]).IsValid = false;
                                        }
                                    }
                                }
                            }

                            // The frame's No selects the slot, and a frame without a number
                            // updates nothing.
                            if (outIndex != null)
                            {
                                // Both sides are cloned, so the merge does not touch the previous
                                // snapshot's slot or the caller's frame; the frame's validity set
                                // above travels in the clone.
                                OutDoorUnitClass setFrame = newUnit.OutDoorData_get(outIndex.Value).DeepClone();
                                OutDoorUnitClass outFrame = (OutDoorUnitClass)outDoorUnitFrameList.get()[outNowFrameIndx].DeepClone();
                                UpdateOutDoorUnit(setFrame, outFrame);

                                // Slots other than 1 take DriveMode, StarPrio and DefrostGr from
                                // unit 1 of the same snapshot, so these three follow unit 1
                                // whatever the frame carried.
                                if (outIndex != 1)
                                {
                                    setFrame.DriveMode = newUnit.OutDoorData_get(1).DriveMode;
                                    setFrame.StarPrio = newUnit.OutDoorData_get(1).StarPrio;
                                    setFrame.DefrostGr = newUnit.OutDoorData_get(1).DefrostGr;
                                }
                                newUnit.OutDoorData_set(setFrame);
                            }
                        }
                        else
                        {
                            // At the span end, each slot still marked valid turns invalid when the
                            // snapshot time is more than validCheckMinute past its LastDTime;
                            // slots without LastDTime keep their flag.
                            for (int idxOut = (int)OutDoorDataSetIndex.OutDoorDataSetIndex_HEAD; idxOut < (int)OutDoorDataSetIndex.OutDoorDataSetIndex_MAX; ++idxOut)
                            {
                                if (newUnit.OutDoorData_get(idxOut).IsValid == true)
                                {
                                    if (newUnit.OutDoorData_get(idxOut).LastDTime != null)
                                    {
                                        DateTime dateTime = newUnit.OutDoorData_get(idxOut).LastDTime.Value;
                                        if (DateTime.Compare(newUnit.Time, dateTime.AddMinutes(validCheckMinute)) <= 0)
                                        {
                                            newUnit.OutDoorData_get(idxOut).IsValid = true;
                                        }
                                        else
                                        {
                                            newUnit.OutDoorData_get(idxOut).IsValid = false;
                                        }
                                    }
                                }
                            }

                            break;
                        }
                    }

                    // Indoor frames are consumed the same way after the outdoor pass, so the
                    // outdoor validity they read below is already settled for this span.
                    for (; inNowFrameIndx < inMaxIndex; ++inNowFrameIndx)
                    {
                        Int32? inIndex = ((InDoorUnitClass)inDoorUnitFrameList.get()[inNowFrameIndx]).No;
                        in_time = ((InDoorUnitClass)inDoorUnitFrameList.get()[inNowFrameIndx]).DTime.Value;
                        in_last = ((InDoorUnitClass)inDoorUnitFrameList.get()[inNowFrameIndx]).LastDTime;

                        if (DateTime.Compare(in_time, index_time) < 0)
                        {
                            if (in_last != null)
                            {
                                ((InDoorUnitClass)inDoorUnitFrameList.get()[inNowFrameIndx]).IsValid = true;
                            }
                            else
                            {
                                if (inIndex != null)
                                {
                                    if (newUnit.InDoorData_get(inIndex.Value).LastDTime != null)
                                    {
                                        DateTime dateTime = newUnit.InDoorData_get(inIndex.Value).LastDTime.Value;
                                        if (DateTime.Compare(in_time, dateTime.AddMinutes(validCheckMinute)) <= 0)
                                        {
                                            ((InDoorUnitClass)inDoorUnitFrameList.get()[inNowFrameIndx]).IsValid = true;
                                        }
                                        else
                                        {
                                            ((InDoorUnitClass)inDoorUnitFrameList.get()[inNowFrameIndx]).IsValid = false;
                                        }
                                    }
                                }
                            }

                            if (inIndex != null)
                            {
                                InDoorUnitClass setFrame = newUnit.InDoorData_get(inIndex.Value).DeepClone();
                                InDoorUnitClass inFrame = (InDoorUnitClass)inDoorUnitFrameList.get()[inNowFrameIndx].DeepClone();

                                // After the merge, each valid outdoor unit 1 to 5 hands its
                                // CHECK_CODE to the matching ExclusionCheckCode field; an invalid
                                // unit leaves that field as the indoor slot held it.
                                UpdateInDoorUnit(setFrame, inFrame);

                                // 除外チェックコード取得
                                if (newUnit.OutDoorData_get(1).IsValid == true)
                                {
                                    setFrame.ExclusionCheckCode = newUnit.OutDoorData_get(1).CHECK_CODE;
                                }
                                if (newUnit.OutDoorData_get(2).IsValid == true)
                                {
                                    setFrame.ExclusionCheckCode2 = newUnit.OutDoorData_get(2).CHECK_CODE;
                                }
                                if (newUnit.OutDoorData_get(3).IsValid == true)
                                {
                                    setFrame.ExclusionCheckCode3 = newUnit.OutDoorData_get(3).CHECK_CODE;
                                }
                                if (newUnit.OutDoorData_get(4).IsValid == true)
                                {
                                    setFrame.ExclusionCheckCode4 = newUnit.OutDoorData_get(4).CHECK_CODE;
                                }
                                if (newUnit.OutDoorData_get(5).IsValid == true)
                                {
                                    setFrame.ExclusionCheckCode5 = newUnit.OutDoorData_get(5).CHECK_CODE;
                                }
                                newUnit.InDoorData_set(setFrame);
                            }
                        }
                        else
                        {
                            // Indoor expiry compares against index_time, which at this point
                            // equals the snapshot's Time.
                            for (int idxIn = (int)InDoorDataSetIndex.InDoorDataSetIndex_HEAD; idxIn < (int)InDoorDataSetIndex.InDoorDataSetIndex_MAX; ++idxIn)
                            {
                                if (newUnit.InDoorData_get(idxIn).IsValid == true)
                                {
                                    if (newUnit.InDoorData_get(idxIn).LastDTime != null)
                                    {
                                        DateTime dateTime = newUnit.InDoorData_get(idxIn).LastDTime.Value;
                                        if (DateTime.Compare(index_time, dateTime.AddMinutes(validCheckMinute)) <= 0)
                                        {
                                            newUnit.InDoorData_get(idxIn).IsValid = true;
                                        }
                                        else
                                        {
                                            newUnit.InDoorData_get(idxIn).IsValid = false;
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    }

                    // The loop stops only when both read positions have passed their last frame; a
                    // list that runs out first simply stops feeding later spans.
                    if (outNowFrameIndx >= outMaxIndex && inNowFrameIndx >= inMaxIndex)
                    {
                        break;
                    }
                }
            }


            /// <summary>
            /// Live counterpart of addToUnitDataSet: it merges all frames into the newest snapshot
            /// in place rather than one snapshot per span, judges expiry against the current clock,
            /// and then refreshes the open graphs.
            /// </summary>
            public void updateUnitDataSet(FrameList outDoorUnitFrameList, FrameList inDoorUnitFrameList)
            {
                Int32 ctrl = 0;
                DateTime out_time = DateTime.MaxValue;
                DateTime in_time = DateTime.MaxValue;
                DateTime? out_last = DateTime.MinValue;
                DateTime? in_last = DateTime.MinValue;
                Double validCheckMinute = m_cmnInfo.ValidCheckMinutes;
                Int32 outMaxIndex = outDoorUnitFrameList.get().Count;
                if (outMaxIndex > 0)
                {
                    ctrl = 1;
                }
                else
                {
                    System.Console.WriteLine("OutDoorUnit ZERO");
                }
                Int32 inMaxIndex = inDoorUnitFrameList.get().Count;
                if (inMaxIndex > 0)
                {
                    // Same bit encoding as in addToUnitDataSet: 1 for outdoor frames, 2 for
                    // indoor, 3 for both.
                    ctrl += 2;
                }
                else
                {
                    System.Console.WriteLine("InDoorUnit ZERO");
                }
                if (ctrl == 0)
                {
                    if (unitDataSet.Count == 0)
                    {
                        unitDataSet.Add(SystemConfigPage_smms_u.createEmptyUnitStatusClass(bindOutUnitButtonInfoList, bindInUnitButtonInfoList, bindOutUnitCycleInfoList, bindInUnitCycleInfoList));
                    }
                    return;
                }
                // Creating the very first snapshot also records the session start time in
                // m_cmnInfo.
                if (unitDataSet.Count == 0)
                {
                    unitDataSet.Add(SystemConfigPage_smms_u.createEmptyUnitStatusClass(bindOutUnitButtonInfoList, bindInUnitButtonInfoList, bindOutUnitCycleInfoList, bindInUnitCycleInfoList));
                    m_cmnInfo.StartTime = DateTime.Now;

                }

                // newUnit is the list entry itself, not a copy, so every set below changes the
                // snapshot already in the list.
                UnitStatusClass newUnit = unitDataSet[unitDataSet.Count - 1];

                for (Int32 outNowFrameIndx = 0; outNowFrameIndx < outMaxIndex; ++outNowFrameIndx)
                {
                    Int32? outIndex = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outNowFrameIndx]).No;
                    out_time = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outNowFrameIndx]).DTime.Value;
                    out_last = ((OutDoorUnitClass)outDoorUnitFrameList.get()[outNowFrameIndx]).LastDTime;


                    if (out_last != null)
                    {
                        ((OutDoorUnitClass)outDoorUnitFrameList.get()[outNowFrameIndx]).IsValid = true;
                    }
                    else
                    {
                        // When the frame has no LastDTime, a No of -1 is turned into no number,
                        // which sends the frame to the branch below that only copies Connect.
                        if (outIndex == -1)
                        {
                            outIndex = null;
                        }
                        if (outIndex != null)
                        {
                            if (newUnit.OutDoorData_get(outIndex.Value).LastDTime != null)
                            {
                                DateTime dateTime = newUnit.OutDoorData_get(outIndex.Value).LastDTime.Value;
                                if (DateTime.Compare(out_time, dateTime.AddMinutes(validCheckMinute)) <= 0)
                                {
                                    ((OutDoorUnitClass)outDoorUnitFrameList.get()[outNowFrameIndx]).IsValid = true;
                                }
                                else
                                {
                                    ((OutDoorUnitClass)outDoorUnitFrameList.get()[outNowFrameIndx]).IsValid = false;
                                }
                            }
                        }
                    }

                    if (outIndex != null)
                    {
                        OutDoorUnitClass setFrame = newUnit.OutDoorData_get(outIndex.Value).DeepClone();
                        OutDoorUnitClass outFrame = (OutDoorUnitClass)outDoorUnitFrameList.get()[outNowFrameIndx].DeepClone();
                        UpdateOutDoorUnit(setFrame, outFrame);

                        if (outIndex != 1)
                        {
                            setFrame.DriveMode = newUnit.OutDoorData_get(1).DriveMode;
                            setFrame.StarPrio = newUnit.OutDoorData_get(1).StarPrio;
                            setFrame.DefrostGr = newUnit.OutDoorData_get(1).DefrostGr;
                        }

                        newUnit.OutDoorData_set(setFrame);
                    }
                    else
                    {
                        // A frame without a number changes only Connect, written onto a clone of
                        // unit 1's slot; its other values are dropped.
                        OutDoorUnitClass setFrame = newUnit.OutDoorData_get(1).DeepClone();
                        OutDoorUnitClass outFrame = (OutDoorUnitClass)outDoorUnitFrameList.get()[outNowFrameIndx].DeepClone();
                        setFrame.Connect = outFrame.Connect;
                        newUnit.OutDoorData_set(setFrame);
                    }
                }

                // Expiry here uses the PC clock: a slot last heard at 10:00 with a 5-minute limit
                // turns invalid on the first update after 10:05.
                for (Int32 idxOut = (Int32)OutDoorDataSetIndex.OutDoorDataSetIndex_HEAD; idxOut < (Int32)OutDoorDataSetIndex.OutDoorDataSetIndex_MAX; ++idxOut)
                {
                    if (newUnit.OutDoorData_get(idxOut).IsValid == true)
                    {
                        if (newUnit.OutDoorData_get(idxOut).LastDTime != null)
                        {
                            DateTime dateTime = newUnit.OutDoorData_get(idxOut).LastDTime.Value;
                            if (DateTime.Compare(DateTime.Now, dateTime.AddMinutes(validCheckMinute)) <= 0)
                            {
                                newUnit.OutDoorData_get(idxOut).IsValid = true;
                            }
                            else
                            {
                                newUnit.OutDoorData_get(idxOut).IsValid = false;
                            }
                        }
                    }
                }
                // Indoor frames with No null or -1 are not merged; the only effect such a frame
                // can have is its own validity flag when it carries LastDTime.
                for (Int32 inNowFrameIndx = 0; inNowFrameIndx < inMaxIndex; ++inNowFrameIndx)
                {
                    Int32? inIndex = ((InDoorUnitClass)inDoorUnitFrameList.get()[inNowFrameIndx]).No;
                    in_time = ((InDoorUnitClass)inDoorUnitFrameList.get()[inNowFrameIndx]).DTime.Value;
                    in_last = ((InDoorUnitClass)inDoorUnitFrameList.get()[inNowFrameIndx]).LastDTime;


                    if (in_last != null)
                    {
                        ((InDoorUnitClass)inDoorUnitFrameList.get()[inNowFrameIndx]).IsValid = true;
                    }
                    else if (inIndex != null)
                    {
                        if (inIndex != -1)
                        {
                            if (newUnit.InDoorData_get(inIndex.Value).LastDTime != null)
                            {
                                DateTime dateTime = newUnit.InDoorData_get(inIndex.Value).LastDTime.Value;
                                if (DateTime.Compare(in_time, dateTime.AddMinutes(validCheckMinute)) <= 0)
                                {
                                    ((InDoorUnitClass)inDoorUnitFrameList.get()[inNowFrameIndx]).IsValid = true;
                                }
                                else
                                {
                                    ((InDoorUnitClass)inDoorUnitFrameList.get()[inNowFrameIndx]).IsValid = false;
                                }
                            }
                        }
                    }

                    if (inIndex != null && inIndex != -1)
                    {
                        InDoorUnitClass setFrame = newUnit.InDoorData_get(inIndex.Value).DeepClone();
                        InDoorUnitClass inFrame = (InDoorUnitClass)inDoorUnitFrameList.get()[inNowFrameIndx].DeepClone();

                        UpdateInDoorUnit(setFrame, inFrame);

                        // 除外チェックコード取得
                        if (newUnit.OutDoorData_get(1).IsValid == true)
                        {
                            setFrame.ExclusionCheckCode = newUnit.OutDoorData_get(1).CHECK_CODE;
                        }
                        if (newUnit.OutDoorData_get(2).IsValid == true)
                        {
                            setFrame.ExclusionCheckCode2 = newUnit.OutDoorData_get(2).CHECK_CODE;
                        }
                        if (newUnit.OutDoorData_get(3).IsValid == true)
                        {
                            setFrame.ExclusionCheckCode3 = newUnit.OutDoorData_get(3).CHECK_CODE;
                        }
                        if (newUnit.OutDoorData_get(4).IsValid == true)
                        {
                            setFrame.ExclusionCheckCode4 = newUnit.OutDoorData_get(4).CHECK_CODE;
                        }
                        if (newUnit.OutDoorData_get(5).IsValid == true)
                        {
                            setFrame.ExclusionCheckCode5 = newUnit.OutDoorData_get(5).CHECK_CODE;
                        }
                        newUnit.InDoorData_set(setFrame);
                    }
                }
                // Indoor slots expire against the PC clock in the same way as the outdoor slots
                // above.
                for (Int32 idxIn = (Int32)InDoorDataSetIndex.InDoorDataSetIndex_HEAD; idxIn < (Int32)InDoorDataSetIndex.InDoorDataSetIndex_MAX; ++idxIn)
                {
                    if (newUnit.InDoorData_get(idxIn).IsValid == true)
                    {
                        if (newUnit.InDoorData_get(idxIn).LastDTime != null)
                        {
                            DateTime dateTime = newUnit.InDoorData_get(idxIn).LastDTime.Value;
                            if (DateTime.Compare(DateTime.Now, dateTime.AddMinutes(validCheckMinute)) <= 0)
                            {
                                newUnit.InDoorData_get(idxIn).IsValid = true;
                            }
                            else
                            {
                                newUnit.InDoorData_get(idxIn).IsValid = false;
                            }
                        }
                    }
                }
                // The graphs are refreshed only after both unit kinds and their validity are
                // settled.
                UpdateGraphCOM();
            }
            /// <summary>
            /// Calls SetPlotCOM only on graph windows whose static viewing flag is set, each
            /// through the instance kept in m_cmnInfo.
            /// </summary>
            private void UpdateGraphCOM()
            {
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

            /// <summary>
            /// These wrappers fix T to the concrete unit class, so UpdateUnit walks that class's
            /// properties.
            /// </summary>
            private void UpdateOutDoorUnit(OutDoorUnitClass org, OutDoorUnitClass update)
            {
                UpdateUnit(org, update);
            }

            private void UpdateInDoorUnit(InDoorUnitClass org, InDoorUnitClass update)
            {
                UpdateUnit(org, update);
            }

            /// <summary>
            /// 受信したユニットの値のうち、値のあるもの（null でないもの）だけを反映します。
            /// </summary>
            private static void UpdateUnit<T>(T org, T update)
            {
                // Properties are taken from T, the declared type, so a property found only on a
                // derived runtime type is not copied.
                foreach (System.Reflection.PropertyInfo property in typeof(T).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
                {
                    // Only readable, writable, non-indexed properties with a non-null value in
                    // update are copied. A Nullable without a value reads as null and keeps org's
                    // value, while a plain value type always overwrites it.
                    if (property.GetGetMethod() != null && property.GetSetMethod() != null && property.GetIndexParameters().Length == 0 && property.GetValue(update) != null)
                    {
                        // Values are assigned, not cloned, so reference-type properties end up
                        // shared between org and update.
                        property.SetValue(org, property.GetValue(update));
                    }
                }
            }


        }
    }
}
