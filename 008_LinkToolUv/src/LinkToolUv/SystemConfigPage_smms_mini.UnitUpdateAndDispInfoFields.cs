/*
 * Merges partly filled outdoor and indoor unit records into existing ones, and holds string values
 * for a display object that reports its own changes. UpdateOutDoorUnit and UpdateInDoorUnit read
 * each property of an update object and copy it onto the original only when it is not null, so an
 * update that carries only some fields changes only those fields. CycleSystemDataDispInfo stores
 * its values in private string fields behind properties whose setters raise PropertyChanged only
 * when the stored text actually changes. Both merge methods change org in place and return
 * nothing, and neither touches the display object.
 */
using DataFrames;
using LinkToolUv.Common;
using Newtonsoft.Json;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.Wpf;
using System;
using System.ComponentModel;
using System.IO.Compression;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_smms_mini.xaml 的交互逻辑
    /// </summary>
    public partial class SystemConfigPage_smms_mini : Page, ISystemConfigPage
    {
        public partial class CreateDataViewModel : ViewModelBase
        {
            /// <summary>
            /// 非空赋值
            /// </summary>
            /// <param name="org"></param>
            /// <param name="update"></param>
            private void UpdateOutDoorUnit(OutDoorUnitClass org, OutDoorUnitClass update)
            {
                // Each property is tested and copied on its own, with no early exit, so the result
                // is a field-by-field merge: org ends with update's value wherever update had one
                // and keeps its own value everywhere else. For example, if org.Hp holds 10 and
                // update.Hp is null, org.Hp stays 10; if update.Hp holds 12, org.Hp becomes 12. No
                // property on org can be set back to null through this method. Neither org nor
                // update is checked for null before the first read.
                if (update.IsValid != null)
                {
                    org.IsValid = update.IsValid;
                }
                // LastDTime and DTime are copied separately. An update that carries only DTime
                // therefore leaves the LastDTime already on org in place, and the two values may
                // come from different updates.
                if (update.LastDTime != null)
                {
                    org.LastDTime = update.LastDTime;
                }
                // No and Addr are merged like every other field. An update without them keeps
                // org's existing No and Addr, so any lookup that depends on these values is
                // unaffected by such an update.
                if (update.No != null)
                {
                    org.No = update.No;
                }
                if (update.Addr != null)
                {
                    org.Addr = update.Addr;
                }
                if (update.DTime != null)
                {
                    org.DTime = update.DTime;
                }
                // ModelName, TypeCode, SerialNumber and Version are copied one at a time. An
                // update that holds only Version replaces the version but keeps the model name and
                // serial number org already had.
                if (update.ModelName != null)
                {
                    org.ModelName = update.ModelName;
                }
                if (update.TypeCode != null)
                {
                    org.TypeCode = update.TypeCode;
                }
                if (update.SerialNumber != null)
                {
                    org.SerialNumber = update.SerialNumber;
                }
                if (update.Version != null)
                {
                    org.Version = update.Version;
                }
                // Hp is copied here only when update supplies it; a zero is not null, so it is
                // still copied and overwrites the old value.
                if (update.Hp != null)
                {
                    org.Hp = update.Hp;
                }
                // Cmp1, Cmp2 and Fan each have their own check. A message that reports one
                // compressor leaves the other compressor's last stored value on org.
                if (update.Cmp1 != null)
                {
                    org.Cmp1 = update.Cmp1;
                }
                if (update.Cmp2 != null)
                {
                    org.Cmp2 = update.Cmp2;
                }
                if (update.Fan != null)
                {
                    org.Fan = update.Fan;
                }
                // Pd and Ps, then the Td, Te, Tl, Ts, To and Tk values that follow, are copied
                // only where update has them. A missing reading keeps the previous one rather than
                // clearing it, so org can mix fresh and older readings.
                if (update.Pd != null)
                {
                    org.Pd = update.Pd;
                }
                if (update.Ps != null)
                {
                    org.Ps = update.Ps;
                }
                if (update.Td1 != null)
                {
                    org.Td1 = update.Td1;
                }
                if (update.Td2 != null)
                {
                    org.Td2 = update.Td2;
                }
                if (update.Te1 != null)
                {
                    org.Te1 = update.Te1;
                }
                if (update.Tl1 != null)
                {
                    org.Tl1 = update.Tl1;
                }
                if (update.Tl3 != null)
                {
                    org.Tl3 = update.Tl3;
                }
                if (update.Ts1 != null)
                {
                    org.Ts1 = update.Ts1;
                }
                if (update.Ts3 != null)
                {
                    org.Ts3 = update.Ts3;
                }
                if (update.To != null)
                {
                    org.To = update.To;
                }
                if (update.Tk1 != null)
                {
                    org.Tk1 = update.Tk1;
                }
                if (update.Tk2 != null)
                {
                    org.Tk2 = update.Tk2;
                }
                // i1 and i2 follow the same rule as the other fields: each one is written only
                // when update's value is not null.
                if (update.i1 != null)
                {
                    org.i1 = update.i1;
                }
                if (update.i2 != null)
                {
                    org.i2 = update.i2;
                }
                // Only Pmv1 and Pmv4 are handled here; Pmv2 and Pmv3 are handled further down,
                // after UnitStopSignal. Each property is written at most once per call, except
                // where the same block appears twice, so this ordering does not change any final
                // value.
                if (update.Pmv1 != null)
                {
                    org.Pmv1 = update.Pmv1;
                }
                if (update.Pmv4 != null)
                {
                    org.Pmv4 = update.Pmv4;
                }
                // The Sv41 to Sv6 group is copied one property at a time. Where two updates each
                // carry a different subset, applying both in turn leaves org holding the union of
                // the two subsets.
                if (update.Sv41 != null)
                {
                    org.Sv41 = update.Sv41;
                }
                if (update.Sv42 != null)
                {
                    org.Sv42 = update.Sv42;
                }
                if (update.Sv2 != null)
                {
                    org.Sv2 = update.Sv2;
                }
                if (update.Sv3D != null)
                {
                    org.Sv3D = update.Sv3D;
                }
                if (update.Sv51 != null)
                {
                    org.Sv51 = update.Sv51;
                }
                if (update.Sv52 != null)
                {
                    org.Sv52 = update.Sv52;
                }
                if (update.Sv6 != null)
                {
                    org.Sv6 = update.Sv6;
                }
                // CheckCode and NoticeCode are replaced only by non-null values. A value that is
                // present but empty is not null, so it still overwrites the stored code.
                if (update.CheckCode != null)
                {
                    org.CheckCode = update.CheckCode;
                }
                if (update.NoticeCode != null)
                {
                    org.NoticeCode = update.NoticeCode;
                }
                // BackUp, StarPrio, DefrostGr and LineAddress are independent of each other here,
                // so any subset of them can be updated in one call.
                if (update.BackUp != null)
                {
                    org.BackUp = update.BackUp;
                }
                if (update.StarPrio != null)
                {
                    org.StarPrio = update.StarPrio;
                }
                if (update.DefrostGr != null)
                {
                    org.DefrostGr = update.DefrostGr;
                }
                if (update.LineAddress != null)
                {
                    org.LineAddress = update.LineAddress;
                }
                // Tg, Tu, the Te2 and Te3 pair and the Tg1 to Tg3 group are merged separately from
                // Te1 and the other readings copied earlier, with the same keep-if-null rule.
                if (update.Tg != null)
                {
                    org.Tg = update.Tg;
                }
                if (update.Tu != null)
                {
                    org.Tu = update.Tu;
                }
                if (update.Te2 != null)
                {
                    org.Te2 = update.Te2;
                }
                if (update.Te3 != null)
                {
                    org.Te3 = update.Te3;
                }
                if (update.Tg1 != null)
                {
                    org.Tg1 = update.Tg1;
                }
                if (update.Tg2 != null)
                {
                    org.Tg2 = update.Tg2;
                }
                if (update.Tg3 != null)
                {
                    org.Tg3 = update.Tg3;
                }
                if (update.Tl2 != null)
                {
                    org.Tl2 = update.Tl2;
                }
                // Th1, Th2, Thf1 and Thf2 are copied in pairs only in appearance; each one has its
                // own null check and can change alone.
                if (update.Th1 != null)
                {
                    org.Th1 = update.Th1;
                }
                if (update.Th2 != null)
                {
                    org.Th2 = update.Th2;
                }
                if (update.Thf1 != null)
                {
                    org.Thf1 = update.Thf1;
                }
                if (update.Thf2 != null)
                {
                    org.Thf2 = update.Thf2;
                }
                // OilLvChk, CmpForceStop and CmpBackup follow the same rule. A status value that
                // is present but false or zero is still copied, because only null is skipped.
                if (update.OilLvChk != null)
                {
                    org.OilLvChk = update.OilLvChk;
                }
                if (update.CmpForceStop != null)
                {
                    org.CmpForceStop = update.CmpForceStop;
                }
                if (update.CmpBackup != null)
                {
                    org.CmpBackup = update.CmpBackup;
                }
                // The Uc0, Sh0, Ucact and Shact values are kept per pmv number, and each one is
                // copied individually, so one update can change the actual value of one pmv
                // without touching its Uc0 or Sh0.
                if (update.Uc0_pmv1 != null)
                {
                    org.Uc0_pmv1 = update.Uc0_pmv1;
                }
                if (update.Sh0_pmv1 != null)
                {
                    org.Sh0_pmv1 = update.Sh0_pmv1;
                }
                if (update.Ucact_pmv1 != null)
                {
                    org.Ucact_pmv1 = update.Ucact_pmv1;
                }
                if (update.Shact_pmv1 != null)
                {
                    org.Shact_pmv1 = update.Shact_pmv1;
                }
                if (update.Uc0_pmv2 != null)
                {
                    org.Uc0_pmv2 = update.Uc0_pmv2;
                }
                if (update.Sh0_pmv2 != null)
                {
                    org.Sh0_pmv2 = update.Sh0_pmv2;
                }
                if (update.Ucact_pmv2 != null)
                {
                    org.Ucact_pmv2 = update.Ucact_pmv2;
                }
                if (update.Shact_pmv2 != null)
                {
                    org.Shact_pmv2 = update.Shact_pmv2;
                }
                if (update.Uc0_pmv3 != null)
                {
                    org.Uc0_pmv3 = update.Uc0_pmv3;
                }
                if (update.Sh0_pmv3 != null)
                {
                    org.Sh0_pmv3 = update.Sh0_pmv3;
                }
                if (update.Ucact_pmv3 != null)
                {
                    org.Ucact_pmv3 = update.Ucact_pmv3;
                }
                if (update.Shact_pmv3 != null)
                {
                    org.Shact_pmv3 = update.Shact_pmv3;
                }
                // The pmv4 group copies Uc0_pmv4, Ucact_pmv4 and Shact_pmv4, each under its own
                // null check.
                if (update.Uc0_pmv4 != null)
                {
                    org.Uc0_pmv4 = update.Uc0_pmv4;
                }
                if (update.Ucact_pmv4 != null)
                {
                    org.Ucact_pmv4 = update.Ucact_pmv4;
                }
                if (update.Shact_pmv4 != null)
                {
                    org.Shact_pmv4 = update.Shact_pmv4;
                }
                // SystemStopSignal and UnitStopSignal are merged independently, so a stop signal
                // stays on org until an update supplies a different non-null value.
                if (update.SystemStopSignal != null)
                {
                    org.SystemStopSignal = update.SystemStopSignal;
                }
                if (update.UnitStopSignal != null)
                {
                    org.UnitStopSignal = update.UnitStopSignal;
                }
                if (update.Pmv2 != null)
                {
                    org.Pmv2 = update.Pmv2;
                }
                if (update.Pmv3 != null)
                {
                    org.Pmv3 = update.Pmv3;
                }
                // FourWay, Sv3F and Sv5B are copied here rather than with the other Sv values
                // above; only the order of the writes differs.
                if (update.FourWay != null)
                {
                    org.FourWay = update.FourWay;
                }
                if (update.Sv3F != null)
                {
                    org.Sv3F = update.Sv3F;
                }
                if (update.Sv5B != null)
                {
                    org.Sv5B = update.Sv5B;
                }
                // EstimatedCapacity and Eer are taken from update as they are; this method does no
                // range check or recalculation on them.
                if (update.EstimatedCapacity != null)
                {
                    org.EstimatedCapacity = update.EstimatedCapacity;
                }
                if (update.Eer != null)
                {
                    org.Eer = update.Eer;
                }
                // The six DipSW values are copied one by one. An update that holds only DipSW103
                // changes that one setting and keeps the other five as org had them.
                if (update.DipSW101 != null)
                {
                    org.DipSW101 = update.DipSW101;
                }
                if (update.DipSW102 != null)
                {
                    org.DipSW102 = update.DipSW102;
                }
                if (update.DipSW103 != null)
                {
                    org.DipSW103 = update.DipSW103;
                }
                if (update.DipSW104 != null)
                {
                    org.DipSW104 = update.DipSW104;
                }
                if (update.DipSW105 != null)
                {
                    org.DipSW105 = update.DipSW105;
                }
                if (update.DipSW106 != null)
                {
                    org.DipSW106 = update.DipSW106;
                }
                // The three heater values each have their own null check, so one heater's state
                // can change without affecting the others.
                if (update.Cmp1Heater != null)
                {
                    org.Cmp1Heater = update.Cmp1Heater;
                }
                if (update.Cmp2Heater != null)
                {
                    org.Cmp2Heater = update.Cmp2Heater;
                }
                if (update.AccumHeater != null)
                {
                    org.AccumHeater = update.AccumHeater;
                }
                // PwrOnTime and PreCheckCode are overwritten whenever update holds any non-null
                // value, including a smaller timer value than org already had.
                if (update.PwrOnTime != null)
                {
                    org.PwrOnTime = update.PwrOnTime;
                }
                if (update.PreCheckCode != null)
                {
                    org.PreCheckCode = update.PreCheckCode;
                }
                // The stop-reason fields from ProtectStop to PdHeatHPStop are merged separately. A
                // reason that update does not mention stays as it was on org, so a reason set by
                // an earlier update persists until a later update supplies a new value for it.
                if (update.ProtectStop != null)
                {
                    org.ProtectStop = update.ProtectStop;
                }
                if (update.CtrlStop != null)
                {
                    org.CtrlStop = update.CtrlStop;
                }
                if (update.ModeChgStop != null)
                {
                    org.ModeChgStop = update.ModeChgStop;
                }
                if (update.ThermoOffOrIduFPStop != null)
                {
                    org.ThermoOffOrIduFPStop = update.ThermoOffOrIduFPStop;
                }
                if (update.PdHPStop != null)
                {
                    org.PdHPStop = update.PdHPStop;
                }
                if (update.HeatHighHeatExTempStop != null)
                {
                    org.HeatHighHeatExTempStop = update.HeatHighHeatExTempStop;
                }
                if (update.PdHeatHPStop != null)
                {
                    org.PdHeatHPStop = update.PdHeatHPStop;
                }
                // PDHPRelease, CtrlPressure, DischargeTempRel and INVCurrentRel follow the same
                // rule as the fields above.
                if (update.PDHPRelease != null)
                {
                    org.PDHPRelease = update.PDHPRelease;
                }
                if (update.CtrlPressure != null)
                {
                    org.CtrlPressure = update.CtrlPressure;
                }
                if (update.DischargeTempRel != null)
                {
                    org.DischargeTempRel = update.DischargeTempRel;
                }
                if (update.INVCurrentRel != null)
                {
                    org.INVCurrentRel = update.INVCurrentRel;
                }
                // The current values for INV1 and INV2 are copied without comparison or limit
                // checks; whatever non-null value update carries becomes org's value.
                if (update.CtrlCurrentINV1 != null)
                {
                    org.CtrlCurrentINV1 = update.CtrlCurrentINV1;
                }
                if (update.OpeCurrentINV1 != null)
                {
                    org.OpeCurrentINV1 = update.OpeCurrentINV1;
                }
                if (update.OpeCurrentINV2 != null)
                {
                    org.OpeCurrentINV2 = update.OpeCurrentINV2;
                }
                // HeatSinkOverheatRel and the two heat sink temperatures are merged independently
                // of each other.
                if (update.HeatSinkOverheatRel != null)
                {
                    org.HeatSinkOverheatRel = update.HeatSinkOverheatRel;
                }
                if (update.HeatSinkTempTH1 != null)
                {
                    org.HeatSinkTempTH1 = update.HeatSinkTempTH1;
                }
                if (update.HeatSinkTempTH2 != null)
                {
                    org.HeatSinkTempTH2 = update.HeatSinkTempTH2;
                }
                // The defrost fields and the start-control fields that follow are copied only
                // where update has them, so a stage flag stays set on org until an update supplies
                // a replacement value.
                if (update.DefPreparation != null)
                {
                    org.DefPreparation = update.DefPreparation;
                }
                if (update.DuringDefControl != null)
                {
                    org.DuringDefControl = update.DuringDefControl;
                }
                if (update.DefFinishAction != null)
                {
                    org.DefFinishAction = update.DefFinishAction;
                }
                if (update.CoolStartCtrl != null)
                {
                    org.CoolStartCtrl = update.CoolStartCtrl;
                }
                if (update.HeatStartCtrl != null)
                {
                    org.HeatStartCtrl = update.HeatStartCtrl;
                }
                // The oil recovery and oil equalizing fields follow the same rule, one check per
                // field.
                if (update.OilRecoveryCool != null)
                {
                    org.OilRecoveryCool = update.OilRecoveryCool;
                }
                if (update.OilRecoveryHeat != null)
                {
                    org.OilRecoveryHeat = update.OilRecoveryHeat;
                }
                if (update.OilEqualizingCtrl != null)
                {
                    org.OilEqualizingCtrl = update.OilEqualizingCtrl;
                }
                // OduCapaCorrect, UpControl, DownControl, TotalControlStep and
                // IduCapaCorrectFactor are replaced as they are, with no check that the step
                // values agree with each other.
                if (update.OduCapaCorrect != null)
                {
                    org.OduCapaCorrect = update.OduCapaCorrect;
                }
                if (update.UpControl != null)
                {
                    org.UpControl = update.UpControl;
                }
                if (update.DownControl != null)
                {
                    org.DownControl = update.DownControl;
                }
                if (update.TotalControlStep != null)
                {
                    org.TotalControlStep = update.TotalControlStep;
                }
                if (update.IduCapaCorrectFactor != null)
                {
                    org.IduCapaCorrectFactor = update.IduCapaCorrectFactor;
                }
                // DemandRelease and DemandReleaseRatio are separate, so a ratio can be updated
                // while the release flag keeps its older value, or the other way round.
                if (update.DemandRelease != null)
                {
                    org.DemandRelease = update.DemandRelease;
                }
                if (update.DemandReleaseRatio != null)
                {
                    org.DemandReleaseRatio = update.DemandReleaseRatio;
                }
                // SoundReductionCtrl and SnowfallFanCtrl are merged with the same keep-if-null
                // rule.
                if (update.SoundReductionCtrl != null)
                {
                    org.SoundReductionCtrl = update.SoundReductionCtrl;
                }
                if (update.SnowfallFanCtrl != null)
                {
                    org.SnowfallFanCtrl = update.SnowfallFanCtrl;
                }
                // IduTotalHP, ConnectIduNum and OperationIduNum are copied independently. After
                // two partial updates org can hold a connected count from one message and an
                // operating count from another.
                if (update.IduTotalHP != null)
                {
                    org.IduTotalHP = update.IduTotalHP;
                }
                if (update.ConnectIduNum != null)
                {
                    org.ConnectIduNum = update.ConnectIduNum;
                }
                if (update.OperationIduNum != null)
                {
                    org.OperationIduNum = update.OperationIduNum;
                }
                // The three timer values are overwritten directly when present; the method does
                // not accumulate or compare them.
                if (update.UnitStopKeepTimer != null)
                {
                    org.UnitStopKeepTimer = update.UnitStopKeepTimer;
                }
                if (update.SysStopKeepTimer != null)
                {
                    org.SysStopKeepTimer = update.SysStopKeepTimer;
                }
                if (update.UnitOnTimeFromStart != null)
                {
                    org.UnitOnTimeFromStart = update.UnitOnTimeFromStart;
                }
                // Rsw1 to Rsw3 are each copied under their own check.
                if (update.Rsw1 != null)
                {
                    org.Rsw1 = update.Rsw1;
                }
                if (update.Rsw2 != null)
                {
                    org.Rsw2 = update.Rsw2;
                }
                if (update.Rsw3 != null)
                {
                    org.Rsw3 = update.Rsw3;
                }
                // SevenSegmentDisplay and SevenSegmentExist are handled separately, so the display
                // value can change while the other flag keeps its previous value.
                if (update.SevenSegmentDisplay != null)
                {
                    org.SevenSegmentDisplay = update.SevenSegmentDisplay;
                }
                if (update.SevenSegmentExist != null)
                {
                    org.SevenSegmentExist = update.SevenSegmentExist;
                }
                if (update.UpControl != null)
                {
                    org.UpControl = update.UpControl;
                }
                // IduAddrWithTerminator, CommProtocol and CommSpeedAtUvLine are merged one by one
                // under the same rule.
                if (update.IduAddrWithTerminator != null)
                {
                    org.IduAddrWithTerminator = update.IduAddrWithTerminator;
                }
                if (update.CommProtocol != null)
                {
                    org.CommProtocol = update.CommProtocol;
                }
                if (update.CommSpeedAtUvLine != null)
                {
                    org.CommSpeedAtUvLine = update.CommSpeedAtUvLine;
                }
                // OduConnect, IduConnect, SystemHP and Connect are copied only when present, so a
                // connection flag keeps its last reported value when an update leaves it null.
                if (update.OduConnect != null)
                {
                    org.OduConnect = update.OduConnect;
                }
                if (update.IduConnect != null)
                {
                    org.IduConnect = update.IduConnect;
                }
                if (update.SystemHP != null)
                {
                    org.SystemHP = update.SystemHP;
                }
                if (update.Connect != null)
                {
                    org.Connect = update.Connect;
                }
                // The six version values for the MCUs, compressors and fans are copied separately.
                // An update carrying only MainMcuVersion leaves the other five as they were.
                if (update.MainMcuVersion != null)
                {
                    org.MainMcuVersion = update.MainMcuVersion;
                }
                if (update.SubMcuVersion != null)
                {
                    org.SubMcuVersion = update.SubMcuVersion;
                }
                if (update.Comp1softVersion != null)
                {
                    org.Comp1softVersion = update.Comp1softVersion;
                }
                if (update.Comp2softVersion != null)
                {
                    org.Comp2softVersion = update.Comp2softVersion;
                }
                if (update.Fan1softVersion != null)
                {
                    org.Fan1softVersion = update.Fan1softVersion;
                }
                if (update.Fan2softVersion != null)
                {
                    org.Fan2softVersion = update.Fan2softVersion;
                }
                // HeatRecovery, Refrigerant, FlowSelector, ShutOFFffValve and LeakDetectorCnt
                // follow the same per-field rule.
                if (update.HeatRecovery != null)
                {
                    org.HeatRecovery = update.HeatRecovery;
                }
                if (update.Refrigerant != null)
                {
                    org.Refrigerant = update.Refrigerant;
                }
                if (update.FlowSelector != null)
                {
                    org.FlowSelector = update.FlowSelector;
                }
                if (update.ShutOFFffValve != null)
                {
                    org.ShutOFFffValve = update.ShutOFFffValve;
                }
                if (update.LeakDetectorCnt != null)
                {
                    org.LeakDetectorCnt = update.LeakDetectorCnt;
                }
                // DriveMode, Sys_Max and Real_FA are the last fields merged; after this block org
                // holds the combined result of its old values and update's non-null ones.
                if (update.DriveMode != null)
                {
                    org.DriveMode = update.DriveMode;
                }
                if (update.Sys_Max != null)
                {
                    org.Sys_Max = update.Sys_Max;
                }
                if (update.Real_FA != null)
                {
                    org.Real_FA = update.Real_FA;
                }
            }
            /// <summary>
            /// 非空赋值
            /// </summary>
            /// <param name="org"></param>
            /// <param name="update"></param>
            private void UpdateInDoorUnit(InDoorUnitClass org, InDoorUnitClass update)
            {
                // This method applies the same merge rule as UpdateOutDoorUnit to indoor records:
                // each non-null property of update replaces org's value, and a null one keeps it.
                // For example, if org.TempSetting holds 24 and update has TempSetting 26 but a
                // null Fan, org ends with TempSetting 26 and its old Fan value. Like the outdoor
                // version, it cannot clear a field on org, and it does no null check on either
                // argument.
                if (update.IsValid != null)
                {
                    org.IsValid = update.IsValid;
                }
                if (update.LastDTime != null)
                {
                    org.LastDTime = update.LastDTime;
                }
                // Addr and DTime are merged separately from IsValid and LastDTime, so any of these
                // four can change without the others.
                if (update.Addr != null)
                {
                    org.Addr = update.Addr;
                }
                if (update.DTime != null)
                {
                    org.DTime = update.DTime;
                }
                // ModelName, SerialNumber and Version are copied individually, so a partial
                // identity update keeps whatever values org already held.
                if (update.ModelName != null)
                {
                    org.ModelName = update.ModelName;
                }
                if (update.SerialNumber != null)
                {
                    org.SerialNumber = update.SerialNumber;
                }
                if (update.Version != null)
                {
                    org.Version = update.Version;
                }
                // RealRun, Run and TestRun are three separate values with their own checks.
                // Setting one does not reset the other two.
                if (update.RealRun != null)
                {
                    org.RealRun = update.RealRun;
                }
                if (update.Run != null)
                {
                    org.Run = update.Run;
                }
                if (update.TestRun != null)
                {
                    org.TestRun = update.TestRun;
                }
                // Type, RealTher and Ability are replaced only when update supplies them.
                if (update.Type != null)
                {
                    org.Type = update.Type;
                }
                if (update.RealTher != null)
                {
                    org.RealTher = update.RealTher;
                }
                if (update.Ability != null)
                {
                    org.Ability = update.Ability;
                }
                // TempSetting, Fan and FanShift are merged independently, so a setpoint change
                // alone keeps the stored fan values.
                if (update.TempSetting != null)
                {
                    org.TempSetting = update.TempSetting;
                }
                if (update.Fan != null)
                {
                    org.Fan = update.Fan;
                }
                if (update.FanShift != null)
                {
                    org.FanShift = update.FanShift;
                }
                // Pmv is copied here; PmvL, PmvD and PmvS are handled near the end of the method
                // with the same rule.
                if (update.Pmv != null)
                {
                    org.Pmv = update.Pmv;
                }
                // The temperature values from Controltemp to TCJ2temp each have their own null
                // check. A missing reading keeps the last value org received.
                if (update.Controltemp != null)
                {
                    org.Controltemp = update.Controltemp;
                }
                if (update.TC2temp != null)
                {
                    org.TC2temp = update.TC2temp;
                }
                if (update.TWOtemp != null)
                {
                    org.TWOtemp = update.TWOtemp;
                }
                if (update.TCJtemp != null)
                {
                    org.TCJtemp = update.TCJtemp;
                }
                if (update.TC1temp != null)
                {
                    org.TC1temp = update.TC1temp;
                }
                if (update.TAtemp != null)
                {
                    org.TAtemp = update.TAtemp;
                }
                if (update.TOAtemp != null)
                {
                    org.TOAtemp = update.TOAtemp;
                }
                if (update.THOtemp != null)
                {
                    org.THOtemp = update.THOtemp;
                }
                if (update.TSAtemp != null)
                {
                    org.TSAtemp = update.TSAtemp;
                }
                if (update.Tf != null)
                {
                    org.Tf = update.Tf;
                }
                if (update.TCJ2temp != null)
                {
                    org.TCJ2temp = update.TCJ2temp;
                }
                // Hp, NoticeCode and CheckCode follow the same rule. A code that is present but
                // empty still replaces the old one, because only null is skipped.
                if (update.Hp != null)
                {
                    org.Hp = update.Hp;
                }
                if (update.NoticeCode != null)
                {
                    org.NoticeCode = update.NoticeCode;
                }
                if (update.CheckCode != null)
                {
                    org.CheckCode = update.CheckCode;
                }
                // OutAirProcess and Kind are merged one at a time.
                if (update.OutAirProcess != null)
                {
                    org.OutAirProcess = update.OutAirProcess;
                }
                if (update.Kind != null)
                {
                    org.Kind = update.Kind;
                }
                // The RC values for mode, setpoint, fan mode, fan shift and flap position are
                // copied independently, so an update that changes only the flap position keeps the
                // rest.
                if (update.RCMode != null)
                {
                    org.RCMode = update.RCMode;
                }
                if (update.RCSetPoint != null)
                {
                    org.RCSetPoint = update.RCSetPoint;
                }
                if (update.RCFanMode != null)
                {
                    org.RCFanMode = update.RCFanMode;
                }
                if (update.RCFanShift != null)
                {
                    org.RCFanShift = update.RCFanShift;
                }
                if (update.RCFlapPosition != null)
                {
                    org.RCFlapPosition = update.RCFlapPosition;
                }
                // DuringIduFPCtrl, RequirementCapa, TempControl and TASensorValue are taken from
                // update as they are, with no range checks.
                if (update.DuringIduFPCtrl != null)
                {
                    org.DuringIduFPCtrl = update.DuringIduFPCtrl;
                }
                if (update.RequirementCapa != null)
                {
                    org.RequirementCapa = update.RequirementCapa;
                }
                if (update.TempControl != null)
                {
                    org.TempControl = update.TempControl;
                }
                if (update.TASensorValue != null)
                {
                    org.TASensorValue = update.TASensorValue;
                }
                // TWItemp and the three HWM values are merged with the same keep-if-null rule.
                if (update.TWItemp != null)
                {
                    org.TWItemp = update.TWItemp;
                }
                if (update.HWMPump != null)
                {
                    org.HWMPump = update.HWMPump;
                }
                if (update.HWMHeater != null)
                {
                    org.HWMHeater = update.HWMHeater;
                }
                if (update.HWMValve != null)
                {
                    org.HWMValve = update.HWMValve;
                }
                // The lower and upper parts of the central control address are copied separately.
                // An update that carries only one part leaves org with one new part and one older
                // part.
                if (update.CentralControlAddr_L != null)
                {
                    org.CentralControlAddr_L = update.CentralControlAddr_L;
                }
                if (update.CentralControlAddr_U != null)
                {
                    org.CentralControlAddr_U = update.CentralControlAddr_U;
                }
                // GroupControl and FSorSV are copied only when non-null.
                if (update.GroupControl != null)
                {
                    org.GroupControl = update.GroupControl;
                }
                if (update.FSorSV != null)
                {
                    org.FSorSV = update.FSorSV;
                }
                // PmvL, PmvD and PmvS each have their own check and are independent of the Pmv
                // value copied earlier.
                if (update.PmvL != null)
                {
                    org.PmvL = update.PmvL;
                }
                if (update.PmvD != null)
                {
                    org.PmvD = update.PmvD;
                }
                if (update.PmvS != null)
                {
                    org.PmvS = update.PmvS;
                }
                // Leak_Detector and Refrigerant_sensor are the last fields merged; after this
                // block org holds the combined indoor record.
                if (update.Leak_Detector != null)
                {
                    org.Leak_Detector = update.Leak_Detector;
                }
                if (update.Refrigerant_sensor != null)
                {
                    org.Refrigerant_sensor = update.Refrigerant_sensor;
                }
            }
        }
        public partial class CycleSystemDataDispInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// Every value here is stored as a string, so numbers are already text when they are
            /// set. Each property shown below reads and writes one of these fields, and its setter
            /// raises the event under the property's own name, such as BASE_Image for _Base_Image,
            /// not under the field's name.
            /// </summary>
            private string _Base_Image;
            private string _Outunit_Hp_Name;
            private string _Outunit_Hp_Num;
            private string _Outunit_Checkcode_Name;
            private string _Outunit_Checkcode_Num;
            private string _Outunit_Norticecode_Name;
            private string _Outunit_Norticecode_Num;
            private string _EXCHANGER_FanOut1_Image;
            private string _EXCHANGER_FanOut2_Image;
            private string _Exchanger2_1_Image;
            private string _Exchanger2_2_Image;
            private string _Exchanger4_1_Image;
            private string _Exchanger4_2_Image;
            private string _Exchanger4_3_Image;
            private string _Cmp1_1_Image;
            private string _Cmp1_2_Image;
            private string _Cmp2_2_Image;
            private string _Fourway_Image;
            private string _Exchanger_SD_Line_Image;
            private string _To_Name;
            private string _To_Num;
            private string _Tl3_Name;
            private string _Tl3_Num;
            private string _Pmv4_Name;
            private string _Pmv4_Num;
            private string _Ts3_Name;
            private string _Ts3_Num;
            private string _Tl1_Name;
            private string _Tl1_Num;
            private string _Tl2_Name;
            private string _Tl2_Num;
            private string _Tl2_2_Name;
            private string _Tl2_2_Num;
            private string _Pmv1_Name;
            private string _Pmv1_Num;
            private string _Pmv2_Name;
            private string _Pmv2_Num;
            private string _Pmv3_Name;
            private string _Pmv3_Num;
            private string _Fan_Name;
            private string _Fan1_Num;
            private string _Te1_Name;
            private string _Te1_Num;
            private string _Te2_Name;
            private string _Te2_Num;
            private string _Te3_Name;
            private string _Te3_Num;
            private string _Tg1_Name;
            private string _Tg1_Num;
            private string _Tg2_Name;
            private string _Tg2_Num;
            private string _Tg3_Name;
            private string _Tg3_Num;
            private string _Ts1_Name;
            private string _Ts1_Num;
            private string _FOURWAY_Name;
            private string _FOURWAY_Num;
            private string _Ps_Name;
            private string _Ps_Num;
            private string _Pd_Name;
            private string _Pd_Num;
            private string _Sv2_Name;
            private string _Sv2_Num;
            private string _Sv6_Name;
            private string _Sv6_Num;
            private string _Hp1_Name;
            private string _Hp1_Num;
            private string _Hp2_Name;
            private string _Hp2_Num;
            private string _Td1_Name;
            private string _Td1_Num;
            private string _Td2_Name;
            private string _Td2_Num;
            private string _Sv41_1_Name;
            private string _Sv41_1_Num;
            private string _Sv41_2_Name;
            private string _Sv41_2_Num;
            private string _Sv42_2_Name;
            private string _Sv42_2_Num;
            private string _Cmp1_1_Name;
            private string _Cmp1_1_Num;
            private string _Cmp1_2_Name;
            private string _Cmp1_2_Num;
            private string _Cmp2_2_Name;
            private string _Cmp2_2_Num;
            private string _Tk1_1_Name;
            private string _Tk1_1_Num;
            private string _Tk1_2_Name;
            private string _Tk1_2_Num;
            private string _Tk2_2_Name;
            private string _Tk2_2_Num;
            /// <summary>
            /// _Outunitnum is the only field that holds a Visibility rather than a string.
            /// </summary>
            private Visibility _Outunitnum;
            /// <summary>
            /// PropertyChanged stays null until something subscribes. The helper below checks for
            /// that before raising the event.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Every setter below calls this helper with its own property name. A listener looking
            /// for a property receives the event only if this string matches that property's name
            /// exactly, including case.
            /// </summary>
            protected void OutUnitButtonDataChanged(string propertyName)
            {
                // With no subscriber attached, the call does nothing and the setter simply stores
                // the value.
                if (PropertyChanged != null)
                {
                    PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            /// <summary>
            /// All properties in this class follow the same pattern: the getter returns the backing
            /// field, and the setter stores the new value and raises PropertyChanged only when it
            /// differs from the stored one.
            /// </summary>
            public string BASE_Image
            {
                get => _Base_Image;
                set
                {
                    // String == compares the text, not the reference. Assigning "A" when "A" is
                    // already stored returns at once and raises nothing. null to null also
                    // returns, but null to an empty string counts as a change.
                    if (_Base_Image == value)
                        return;
                    // The field is updated before the event is raised, so a handler that reads
                    // BASE_Image while the event runs gets the new value.
                    _Base_Image = value;
                    OutUnitButtonDataChanged("BASE_Image");
                }
            }
            /// <summary>
            /// The HP, check code and notice code properties come in Name and Num pairs, and each
            /// property of a pair raises its own event. Setting both therefore raises two
            /// notifications.
            /// </summary>
            public string OUTUNIT_HP_Name
            {
                get => _Outunit_Hp_Name;
                set
                {
                    if (_Outunit_Hp_Name == value)
                        return;
                    _Outunit_Hp_Name = value;
                    OutUnitButtonDataChanged("OUTUNIT_HP_Name");
                }
            }
            public string OUTUNIT_HP_Num
            {
                get => _Outunit_Hp_Num;
                set
                {
                    if (_Outunit_Hp_Num == value)
                        return;
                    _Outunit_Hp_Num = value;
                    OutUnitButtonDataChanged("OUTUNIT_HP_Num");
                }
            }
            public string OUTUNIT_CHECKCODE_Name
            {
                get => _Outunit_Checkcode_Name;
                set
                {
                    if (_Outunit_Checkcode_Name == value)
                        return;
                    _Outunit_Checkcode_Name = value;
                    // The string passed here must stay the same as the property name
                    // OUTUNIT_CHECKCODE_Name; if it differs, a listener waiting for that property
                    // is not told of the change.
                    OutUnitButtonDataChanged("OUTUNIT_CHECKCODE_Name");
                }
            }
            public string OUTUNIT_CHECKCODE_Num
            {
                get => _Outunit_Checkcode_Num;
                set
                {
                    if (_Outunit_Checkcode_Num == value)
                        return;
                    _Outunit_Checkcode_Num = value;
                    OutUnitButtonDataChanged("OUTUNIT_CHECKCODE_Num");
                }
            }
            public string OUTUNIT_NORTICECODE_Name
            {
                get => _Outunit_Norticecode_Name;
                set
                {
                    if (_Outunit_Norticecode_Name == value)
                        return;
                    _Outunit_Norticecode_Name = value;
                    // The Norticecode spelling appears both in the field and in the property name;
                    // the event name matches the property, not any other spelling.
                    OutUnitButtonDataChanged("OUTUNIT_NORTICECODE_Name");
                }
            }
            public string OUTUNIT_NORTICECODE_Num
            {
                get => _Outunit_Norticecode_Num;
                set
                {
                    if (_Outunit_Norticecode_Num == value)
                        return;
                    _Outunit_Norticecode_Num = value;
                    OutUnitButtonDataChanged("OUTUNIT_NORTICECODE_Num");
                }
            }
            /// <summary>
            /// TO_Name and TO_Num hold independent strings. Changing only the number raises only
            /// TO_Num.
            /// </summary>
            public string TO_Name
            {
                get => _To_Name;
                set
                {
                    if (_To_Name == value)
                        return;
                    _To_Name = value;
                    OutUnitButtonDataChanged("TO_Name");
                }
            }
            public string TO_Num
            {
                get => _To_Num;
                set
                {
                    if (_To_Num == value)
                        return;
                    _To_Num = value;
                    OutUnitButtonDataChanged("TO_Num");
                }
            }
            /// <summary>
            /// TL3, PMV4 and TS3 follow the same paired pattern. Assigning the same text again, for
            /// example during a repeated refresh, raises no event.
            /// </summary>
            public string TL3_Name
            {
                get => _Tl3_Name;
                set
                {
                    if (_Tl3_Name == value)
                        return;
                    _Tl3_Name = value;
                    OutUnitButtonDataChanged("TL3_Name");
                }
            }
            public string TL3_Num
            {
                get => _Tl3_Num;
                set
                {
                    if (_Tl3_Num == value)
                        return;
                    _Tl3_Num = value;
                    OutUnitButtonDataChanged("TL3_Num");
                }
            }
            /// <summary>
            /// PMV4_Name wraps _Pmv4_Name; the property name is upper case, and that upper-case
            /// name is the one sent with the event.
            /// </summary>
            public string PMV4_Name
            {
                get => _Pmv4_Name;
                set
                {
                    if (_Pmv4_Name == value)
                        return;
                    _Pmv4_Name = value;
                    OutUnitButtonDataChanged("PMV4_Name");
                }
            }
            public string PMV4_Num
            {
                get => _Pmv4_Num;
                set
                {
                    if (_Pmv4_Num == value)
                        return;
                    _Pmv4_Num = value;
                    OutUnitButtonDataChanged("PMV4_Num");
                }
            }
            public string TS3_Name
            {
                get => _Ts3_Name;
                set
                {
                    if (_Ts3_Name == value)
                        return;
                    _Ts3_Name = value;
                    OutUnitButtonDataChanged("TS3_Name");
                }
            }
            public string TS3_Num
            {
                get => _Ts3_Num;
                set
                {
                    if (_Ts3_Num == value)
                        return;
                    _Ts3_Num = value;
                    OutUnitButtonDataChanged("TS3_Num");
                }
            }
            /// <summary>
            /// TL1_Name and TL1_Num behave like the other pairs: the equality check runs first,
            /// then the store, then the notification.
            /// </summary>
            public string TL1_Name
            {
                get => _Tl1_Name;
                set
                {
                    if (_Tl1_Name == value)
                        return;
                    _Tl1_Name = value;
                    OutUnitButtonDataChanged("TL1_Name");
                }
            }
            public string TL1_Num
            {
                get => _Tl1_Num;
                set
                {
                    if (_Tl1_Num == value)
                        return;
                    _Tl1_Num = value;
                    OutUnitButtonDataChanged("TL1_Num");
                }
            }
            /// <summary>
            /// TL2_Name wraps _Tl2_Name. The separate _Tl2_2_Name field is not read or written by
            /// this property.
            /// </summary>
            public string TL2_Name
            {
                get => _Tl2_Name;
                set
                {
                    if (_Tl2_Name == value)
                        return;
                    _Tl2_Name = value;
                    OutUnitButtonDataChanged("TL2_Name");
                }
            }
            /// <summary>
            /// TL2_Num is the last property here. It raises TL2_Num only when the new text differs
            /// from _Tl2_Num, and it leaves _Tl2_2_Num untouched.
            /// </summary>
            public string TL2_Num
            {
                get => _Tl2_Num;
                set
                {
                    if (_Tl2_Num == value)
                        return;
                    _Tl2_Num = value;
                    OutUnitButtonDataChanged("TL2_Num");
                }
            }
        }    
    }
}
