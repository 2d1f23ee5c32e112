/*
 * Holds a set of nullable readings and settings as properties, each left null until assigned, and
 * decides how the TypeCode value is treated for display. IsUndefinedTypeCode and DispTypeCode
 * share one branching scheme: both pick the accepted codes by modelType, then by Region,
 * OrgLanguageJP or GetCultureType(), and compare TypeCode against them. IsUndefinedTypeCode
 * reports whether the code falls outside the accepted codes. DispTypeCode returns the code
 * unchanged when it is accepted, or a fixed replacement from the same branch when it is not.
 * Neither method changes any state, so they can be called in any order.
 */
using System;

namespace DataFrames
{
    [Serializable]
    public partial class OutDoorUnitClass : Frame
    {
        #region メンバー
        /// <summary>
        /// Each value-type property here is nullable, so a value that was never assigned stays null
        /// and can be told apart from a real zero or false.
        /// </summary>
        public Boolean? IsValid { get; set; }
        public DateTime? LastDTime { get; set; }
        public Int32? No { get; set; }
        /// <summary>
        /// UInt16 limits this value to 0 through 65535; UInt32 properties such as LineAddress and
        /// EstimatedCapacity allow up to 4294967295.
        /// </summary>
        public UInt16? Addr { get; set; }
        public DateTime? DTime { get; set; }
        /// <summary>
        /// 11 ODU機種名
        /// </summary>
        public String ModelName { get; set; }
        /// <summary>
        /// 507 機種コード
        /// </summary>
        public Byte? TypeCode { get; set; }
        /// <summary>
        /// 508 シリアルナンバー
        /// </summary>
        public String SerialNumber { get; set; }
        /// <summary>
        /// 7 システムバージョン
        /// </summary>
        public UInt16? Version { get; set; }
        public Int32? Hp { get; set; }
        /// <summary>
        /// Double? properties take fractional values; the class sets no range on them, so any range
        /// checks belong to the code that fills or reads them.
        /// </summary>
        public Double? Cmp1 { get; set; }
        public Double? Cmp2 { get; set; }
        public Double? Fan { get; set; }
        public Double? Pd { get; set; }
        public Double? Ps { get; set; }
        public Double? Pl { get; set; }
        public Double? Td1 { get; set; }
        public Double? Td2 { get; set; }
        public Double? Te1 { get; set; }
        public Double? Tl1 { get; set; }
        public Double? Tl3 { get; set; }
        public Double? Ts1 { get; set; }
        public Double? Ts2 { get; set; }
        public Double? Ts3 { get; set; }
        public Double? To { get; set; }
        public Double? Tk1 { get; set; }
        public Double? Tk2 { get; set; }
        public Double? i1 { get; set; }
        public Double? i2 { get; set; }
        /// <summary>
        /// These Int32? values are signed, so negative numbers are representable, unlike the Byte?
        /// properties that follow.
        /// </summary>
        public Int32? Pmv1 { get; set; }
        public Int32? Pmv2 { get; set; }
        public Int32? Pmv3 { get; set; }
        public Int32? Pmv4 { get; set; }
        public Int32? Pmv5 { get; set; }
        public Int32? Pmv6 { get; set; }
        public Byte? Sv41 { get; set; }
        public Byte? Sv42 { get; set; }
        /// <summary>
        /// 506 Ver4SolSV閉鎖モード
        /// </summary>
        public Byte? Sv2 { get; set; }
        public Byte? Sv3D { get; set; }
        public Byte? Sv51 { get; set; }
        public Byte? Sv52 { get; set; }
        public Byte? Sv6 { get; set; }
        public Byte? Sv7 { get; set; }
        /// <summary>
        /// Byte[] properties start as null, and this class fixes no length for them, so callers
        /// must check for null and length before indexing.
        /// </summary>
        public Byte[] CheckCode { get; set; }
        public Byte[] NoticeCode { get; set; }
        public Byte[] StarPrio { get; set; }
        public Byte? DefrostGr { get; set; }
        public UInt32? LineAddress { get; set; }
        public Double? Tg { get; set; }
        public Double? Tu { get; set; }
        public Double? Te2 { get; set; }
        public Double? Te3 { get; set; }
        public Double? Tg1 { get; set; }
        public Double? Tg2 { get; set; }
        public Double? Tg3 { get; set; }
        public Double? Tl2 { get; set; }
        public Double? Th1 { get; set; }
        public Double? Th2 { get; set; }
        public Double? Thf1 { get; set; }
        public Double? Thf2 { get; set; }
        public Byte? OilLvChk { get; set; }
        public Byte? CmpForceStop { get; set; }
        public Byte? CmpBackup { get; set; }
        /// <summary>
        /// These SByte? properties are signed and hold -128 to 127, while the neighbouring Byte?
        /// properties hold 0 to 255.
        /// </summary>
        public SByte? Uc0_pmv1 { get; set; }
        public SByte? Sh0_pmv1 { get; set; }
        public SByte? Ucact_pmv1 { get; set; }
        public SByte? Shact_pmv1 { get; set; }
        public SByte? Uc0_pmv2 { get; set; }
        public SByte? Sh0_pmv2 { get; set; }
        public SByte? Ucact_pmv2 { get; set; }
        public SByte? Shact_pmv2 { get; set; }
        public SByte? Uc0_pmv3 { get; set; }
        public SByte? Sh0_pmv3 { get; set; }
        public SByte? Ucact_pmv3 { get; set; }
        public SByte? Shact_pmv3 { get; set; }
        public SByte? Uc0_pmv4 { get; set; }
        public SByte? Ucact_pmv4 { get; set; }
        public SByte? Shact_pmv4 { get; set; }
        public Byte[] SystemStopSignal { get; set; }
        public Byte[] UnitStopSignal { get; set; }
        public Byte? FourWay { get; set; }
        public Byte? FourWay2 { get; set; }
        public Byte? FourWay3 { get; set; }
        public Byte? FourWay4 { get; set; }
        public Byte? Sv3F { get; set; }
        public Byte? Sv5B { get; set; }
        public UInt32? EstimatedCapacity { get; set; }
        public Byte? Eer { get; set; }
        public Byte? DipSW101 { get; set; }
        public Byte? DipSW102 { get; set; }
        public Byte? DipSW103 { get; set; }
        public Byte? DipSW104 { get; set; }
        public Byte? DipSW105 { get; set; }
        public Byte? DipSW106 { get; set; }
        public Byte? Cmp1Heater { get; set; }
        public Byte? Cmp2Heater { get; set; }
        public Byte? AccumHeater { get; set; }
        public Double? PwrOnTime { get; set; }
        public Byte[] PreCheckCode { get; set; }
        public Byte? ProtectStop { get; set; }
        public Byte? CtrlStop { get; set; }
        public Byte? ModeChgStop { get; set; }
        public Byte? ThermoOffOrIduFPStop { get; set; }
        public Byte? PdHPStop { get; set; }
        public Byte? HeatHighHeatExTempStop { get; set; }
        public Byte? PdHeatHPStop { get; set; }
        public Byte? PDHPRelease { get; set; }
        public Byte? DischargeTempRel { get; set; }
        public Byte? INVCurrentRel { get; set; }
        /// <summary>
        /// 608 圧縮機1駆動電流
        /// </summary>
        public UInt16? CtrlCurrentINV1 { get; set; }
        public UInt16? OpeCurrentINV1 { get; set; }
        public UInt16? OpeCurrentINV2 { get; set; }
        public Byte? HeatSinkOverheatRel { get; set; }
        public Byte? HeatSinkTempTH1 { get; set; }
        public Byte? HeatSinkTempTH2 { get; set; }
        public Byte? DefPreparation { get; set; }
        public Byte? DuringDefControl { get; set; }
        public Byte? DefFinishAction { get; set; }
        public Byte? CoolStartCtrl { get; set; }
        public Byte? HeatStartCtrl { get; set; }
        public Byte? OilRecoveryCool { get; set; }
        public Byte? OilRecoveryHeat { get; set; }
        public Byte? OilEqualizingCtrl { get; set; }
        public Byte? OduCapaCorrect { get; set; }
        public Byte? UpControl { get; set; }
        public Byte? DownControl { get; set; }
        public Byte? TotalControlStep { get; set; }
        public Byte? IduCapaCorrectFactor { get; set; }
        public Byte? DemandRelease { get; set; }
        public Byte? DemandReleaseRatio { get; set; }
        public Byte? SoundReductionCtrl { get; set; }
        public Byte? SnowfallFanCtrl { get; set; }
        public Byte? IduTotalHP { get; set; }
        public Byte? ConnectIduNum { get; set; }
        public Byte? OperationIduNum { get; set; }
        public Byte? UnitStopKeepTimer { get; set; }
        public Byte? SysStopKeepTimer { get; set; }
        public Byte[] UnitOnTimeFromStart { get; set; }
        public Byte? Rsw1 { get; set; }
        public Byte? Rsw2 { get; set; }
        public Byte? Rsw3 { get; set; }
        public Byte[] SevenSegmentDisplay { get; set; }
        public Byte? SevenSegmentExist { get; set; }
        public Byte? IduAddrWithTerminator { get; set; }
        public Byte? CommProtocol { get; set; }
        public Byte? CommSpeedAtUvLine { get; set; }
        public Byte? OduConnect { get; set; }
        /// <summary>
        /// 877 IDU接続
        /// </summary>
        public Byte? IduConnect { get; set; }
        public Byte? SystemHP { get; set; }
        public UInt16? Real_FA { get; set; }
        public UInt16? Sys_Max { get; set; }
        public Byte? Connect { get; set; }
        /// <summary>
        /// Each of these version properties is a UInt16, so it holds a value from 0 to 65535.
        /// </summary>
        public UInt16? MainMcuVersion { get; set; }
        public UInt16? SubMcuVersion { get; set; }
        public UInt16? Comp1softVersion { get; set; }
        public UInt16? Comp2softVersion { get; set; }
        public UInt16? Fan1softVersion { get; set; }
        public UInt16? Fan2softVersion { get; set; }
        public Byte? DriveMode { get; set; }
        public Byte? FlexMode { get; set; }
        public Byte? HeatRecovery { get; set; }
        public Byte? Refrigerant { get; set; }
        public Byte? FlowSelector { get; set; }
        public Byte? ShutOFFffValve { get; set; }
        public Byte? LeakDetectorCnt { get; set; }
        #endregion

        #region 表示メソッド
        /// <summary>
        /// 未定義の機種コードか判定する
        /// </summary>
        /// <returns>
        /// true:未定義
        /// false:定義済
        /// </returns>
        public bool IsUndefinedTypeCode()
        {
            // Starts as false, so a null TypeCode, and any modelType not listed in the switch, are
            // both reported as defined.
            bool blnRet = false;

            // This guard matters for the single-code checks: a lifted comparison such as TypeCode
            // != 0x82 is true when TypeCode is null, so without it a null code would be flagged
            // under SMMS_MINI.
            if (TypeCode != null)
            {
                switch (modelType)
                {
                    case ModelType.SMMS_U:
                        // Compares string values; a null Region fails the test and falls through
                        // to the OrgLanguageJP branch.
                        if ("NA" == Region)
                        {　// 北米
                            // Accepted codes are 0x1B through 0x1D inclusive; for example 0x1C
                            // passes both tests and stays defined, while 0x1E is flagged.
                            if ((TypeCode < 0x1B) || (0x1D < TypeCode))
                            {   // 定義済みの機種コード以外
                                blnRet = true;
                            }
                        }
                        else if (!OrgLanguageJP)
                        {   // ヨーロッパ
                            // Two ranges are accepted, 0x01 to 0x09 and 0x23 to 0x25: the outer
                            // test lets the first range through and the inner test the second, so
                            // only a code outside both is flagged. For example, 0x24 fails the
                            // outer test but passes the inner one and stays defined; 0x0A fails
                            // both and is flagged.
                            if ((TypeCode < 0x01) || (0x09 < TypeCode))
                            {	// 定義済みの機種コードの最小値未満
                                if ((TypeCode < 0x23) || (0x25 < TypeCode))
                                {	// 定義済みの機種コードの最大値超過
                                    blnRet = true;
                                }
                            }
                        }
                        else
                        {   // 中国
                            // Same two-range scheme, but the second range is 0x10 to 0x1A; for
                            // example 0x15 stays defined and 0x1B is flagged.
                            if ((TypeCode < 0x01) || (0x09 < TypeCode))
                            {	// 定義済みの機種コードの最小値未満
                                if ((TypeCode < 0x10) || (0x1A < TypeCode))
                                {	// 定義済みの機種コードの最大値超過
                                    blnRet = true;
                                }
                            }
                        }
                        break;
                    case ModelType.SMMS_INF:
                        // Accepted codes are 0x0A through 0x0C; for example 0x09 is flagged.
                        if ((TypeCode < 0x0A) || (0x0C < TypeCode))
                        {   // 定義済みの機種コード以外
                            blnRet = true;
                        }
                        break;
                    case ModelType.SHRM_A:
                        // Accepted codes are 0x0D through 0x0F.
                        if ((TypeCode < 0x0D) || (0x0F < TypeCode))
                        {   // 定義済みの機種コード以外
                            blnRet = true;
                        }
                        break;
                    case ModelType.SMMS_MINI:
                        // Only one code is accepted per branch: 0x82 when Region is "NA", 0x81
                        // otherwise, including when Region is null.
                        if ("NA" == Region)
                        {　// 北米
                            if (TypeCode != 0x82)
                            {   // 定義済みの機種コード以外
                                blnRet = true;
                            }
                        }
                        else
                        {
                            if (TypeCode != 0x81)
                            {   // 定義済みの機種コード以外
                                blnRet = true;
                            }
                        }
                        break;
                    case ModelType.SHRM_U:
                        // This branch chooses by GetCultureType() rather than by Region or
                        // OrgLanguageJP: 0x21 to 0x22 are accepted for "ja", and 0x1E to 0x20 for
                        // any other result.
                        if (GetCultureType() == "ja")
                        {
                            if ((TypeCode < 0x21) || (0x22 < TypeCode))
                            {   // 定義済みの機種コード以外
                                blnRet = true;
                            }
                        }
                        else
                        {	// ヨーロッパ
                            if ((TypeCode < 0x1E) || (0x20 < TypeCode))
                            {	// 定義済みの機種コード以外
                                blnRet = true;
                            }
                        }
                        break;
                    // Leaves the result false, so for model types without a case every code is
                    // reported as defined.
                    default:
                        break;
                }
            }

            return blnRet;
        }

        /// <summary>
        /// 表示用機種コードを取得する
        /// </summary>
        /// <returns></returns>
        public Byte? DispTypeCode()
        {
            // Starts as TypeCode, so an accepted code, and a null code, are returned unchanged.
            Byte? type = TypeCode;

            if (TypeCode != null)
            {
                // For each listed case the tests mirror those in IsUndefinedTypeCode, so a code
                // that method flags is replaced here; the two switches must be changed together
                // when ranges are added.
                switch (modelType)
                {
                    case ModelType.SMMS_U:
                        if ("NA" == Region)
                        {　// 北米
                            if ((TypeCode < 0x1B) || (0x1D < TypeCode))
                            {   // 定義済みの機種コード以外
                                // The replacement is the top of the accepted range; for example a
                                // TypeCode of 0x40 is shown as 0x1D.
                                type = 0x1D;    // 対応する機種が無いために適当に設定
                            }
                        }
                        else if (!OrgLanguageJP)
                        {   // ヨーロッパ
                            if ((TypeCode < 0x01) || (0x09 < TypeCode))
                            {	// 定義済みの機種コードの最小値未満
                                if ((TypeCode < 0x23) || (0x25 < TypeCode))
                                {	// 定義済みの機種コードの最大値超過
                                    // An unaccepted code becomes 0x03, which lies inside the first
                                    // accepted range of 0x01 to 0x09; for example 0x30 is shown as
                                    // 0x03.
                                    type = 0x03;    // 対応する機種が無いために
                                }
                            }
                        }
                        else
                        {   // 中国
                            if ((TypeCode < 0x01) || (0x09 < TypeCode))
                            {	// 定義済みの機種コードの最小値未満
                                if ((TypeCode < 0x10) || (0x1A < TypeCode))
                                {	// 定義済みの機種コードの最大値超過
                                    // Same replacement as the other non-NA branch: an unaccepted
                                    // code such as 0x1B is shown as 0x03.
                                    type = 0x03;    // 対応する機種が無いために
                                }
                            }
                        }
                        break;
                    case ModelType.SMMS_INF:
                        if ((TypeCode < 0x0A) || (0x0C < TypeCode))
                        {   // 定義済みの機種コード以外
                            // The top of the accepted range is used, so 0x09 is shown as 0x0C.
                            type = 0x0C;    // 対応する機種が無いために
                        }
                        break;
                    case ModelType.SHRM_A:
                        if ((TypeCode < 0x0D) || (0x0F < TypeCode))
                        {   // 定義済みの機種コード以外
                            // The top of the accepted range is used, so 0x10 is shown as 0x0F.
                            type = 0x0F;    // 対応する機種が無いために
                        }
                        break;
                    case ModelType.SMMS_MINI:
                        if ("NA" == Region)
                        {　// 北米
                            if (TypeCode != 0x82)
                            {   // 定義済みの機種コード以外
                                // Only one code is accepted here, so any other code, such as 0x81,
                                // is shown as 0x82.
                                type = 0x82;    // 対応する機種が無いために
                            }
                        }
                        else
                        {
                            if (TypeCode != 0x81)
                            {   // 定義済みの機種コード以外
                                // Any code other than 0x81, such as 0x82, is shown as 0x81 when
                                // Region is not "NA".
                                type = 0x81;    // 対応する機種が無いために
                            }
                        }
                        break;
                    case ModelType.SHRM_U:
                        if (GetCultureType() == "ja")
                        {
                            if ((TypeCode < 0x21) || (0x22 < TypeCode))
                            {   // 定義済みの機種コード以外
                                // For "ja" the replacement is 0x22, the top of the accepted 0x21
                                // to 0x22 range.
                                type = 0x22;    // 対応する機種が無いために
                            }
                        }
                        else
                        {	// ヨーロッパ
                            if ((TypeCode < 0x1E) || (0x20 < TypeCode))
                            {	// 定義済みの機種コード以外
                                // The replacement is 0x20, the top of the accepted 0x1E to 0x20
                                // range.
                                type = 0x20;    // 対応する機種が無いために
                            }
                        }
                        break;
                    default:
                        // For any unlisted modelType, a non-null code is shown as 0x01 even though
                        // IsUndefinedTypeCode reports the same code as defined.
                        type = 0x01;
                        break;
                }
            }

            // The result is null only when TypeCode is null, because every replacement happens
            // inside the non-null guard.
            return type;
        }
        #endregion
    }
}
