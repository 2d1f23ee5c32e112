/*
 * Turns the raw system-information fields of an outdoor unit frame into display strings, and also
 * computes the total requested capacity as a percentage. Most getters start from an empty string
 * and fill it only when the backing nullable field has a value, so a field missing from the frame
 * shows as blank instead of throwing. Values are mapped through switch tables, scaled by ten,
 * offset by one, split into hexadecimal nibbles or looked up in the seven-segment table. The
 * getters only read fields set elsewhere in the partial class, so they can be called in any order
 * and as often as needed.
 */
using System;
using System.Linq;
using System.Text;

namespace DataFrames
{
    public partial class OutDoorUnitClass : Frame
    {
        //======================================
        // 認識機能: SNOWFALLFANCTRL		積雪防止
        //======================================
        public string SNOWFALLFANCTRL_strval
        {
            get
            {
                // Stays empty when the field is null or holds any code other than 1 or 0, because
                // the switch has no default branch.
                string ret = "";

                if (SnowfallFanCtrl != null)
                {

					switch (SnowfallFanCtrl)
					{
					    // Code 1 maps to ON and 0 to OFF, matching HEATRECOVERY_strval below.
					    case 1:
					        ret = "ON";
					        break;
					    case 0:
					        ret = "OFF";
					        break;
					}
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: CONNECTIDUNUM		接続内機数
        //======================================
        public string CONNECTIDUNUM_strval
        {
            get
            {
                string ret = "";
                if (ConnectIduNum != null)
                {
                    // Prints the plain count, so a stored 8 reads "8"; unlike the timers below, no
                    // scaling is applied.
                    ret = ConnectIduNum.ToString();
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: OPERATIONIDUNUM		運転する内機の最大台数
        //======================================
        public string OPERATIONIDUNUM_strval
        {
            get
            {
                string ret = "";
                if (OperationIduNum != null)
                {
                    ret = OperationIduNum.ToString();
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: UNITSTOPKEEPTIMER		UNIT停止持続タイマ
        //======================================
        public string UNITSTOPKEEPTIMER_strval
        {
            get
            {
                string ret = "";
                if (UnitStopKeepTimer != null)
                {
                    // The raw count is multiplied by ten before formatting, so a stored 6 displays
                    // as "60". The null check above ensures the lifted nullable product has a
                    // value.
                    ret = string.Format("{0}", (UnitStopKeepTimer * 10));
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: SYSSTOPKEEPTIMER		システム停止持続タイマ
        //======================================
        public string SYSSTOPKEEPTIMER_strval
        {
            get
            {
                string ret = "";
                if (SysStopKeepTimer != null)
                {
                    // Uses the same ×10 scaling as the unit stop timer, so the two timers stay
                    // comparable on screen.
                    ret = string.Format("{0}", (SysStopKeepTimer * 10));
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: UNITONTIMEFROMSTART		起動からUV運転までの経過時間
        //======================================
        public string UNITONTIMEFROMSTART_strval
        {
            get
            {
                string ret = "";
                if (UnitOnTimeFromStart != null)
                {
                    // Index 0 is printed as is and index 1 is padded to two digits, so {3, 5}
                    // shows as "3:05". The array must hold at least two elements or the indexing
                    // throws.
                    ret = UnitOnTimeFromStart[0].ToString() + ":" +
                          UnitOnTimeFromStart[1].ToString("00");
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: RSW		回路ブレーカ
        //======================================
        public string RSW_strval
        {
            get
            {
                string ret = "";
                // All three switches must be present; a single null leaves the whole string blank.
                if (Rsw1 != null && Rsw2 != null && Rsw3 != null)
                {
                    // Each raw position is shown one higher, so raw values 0, 4 and 9 read
                    // "[1][5][10]".
                    ret = string.Format("[{0}][{1}][{2}]",
                                                (Rsw1 + 1),
                                                (Rsw2 + 1),
                                                (Rsw3 + 1));
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: SEVENSEGMENTDISPLAY		７セグメント表示
        //======================================
        public string SEVENSEGMENTDISPLAY_strval
        {
            get
            {
                string ret = "";
                var sb = new StringBuilder();
                // SevenSegmentExist is checked only for null here; its contents do not affect the
                // output.
                if (SevenSegmentDisplay != null && SevenSegmentExist != null)
                {
                    // Exactly five digits are rendered. SevenSegmentDisplay therefore needs at
                    // least five entries, and each entry is used as an index into SevenSegTable,
                    // so it must fall within that table's range.
                    for (int i = 0; i < 5; i++)
                    {
                        // Each looked-up table entry is appended in order, so display position 0
                        // becomes the leftmost character of the result.
                        sb.Append(SevenSegTable[SevenSegmentDisplay[i]].ToString());
                    }
                    ret = sb.ToString();
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: IDUADDR_TERMINATER		複合機内機アドレス
        //======================================
        public string IDUADDRTARMINATER_strval
        {
            get
            {
                string ret = "";
                // Raw addresses 0 through 127 are shown one-based, so 0 shows as "1" and 127 as
                // "128". Anything outside that range, including negative values, falls to the else
                // branch.
                if (0 <= IduAddrWithTerminator && IduAddrWithTerminator < 128)
                {
                    ret = string.Format("{0}", IduAddrWithTerminator + 1);
                }
                else
                {
                    ret = "255"; //終端抵抗付きの場合
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: COMMPROTOCOL		通信プロトコル
        //======================================
        public string COMMPROTOCOL_strval
        {
            get
            {
                string ret = "";
                if (CommProtocol != null)
                {
                    // The protocol value is shown as its raw text, with no mapping to names.
                    ret = CommProtocol.ToString();
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: COMMSPEEDATUV		UV通信伝送速度
        //======================================
        public string COMMSPEEDATUVLINE_strval
        {
            get
            {
                string ret = "";
                if (CommSpeedAtUvLine != null)
                {
                    // The line speed is shown as its raw text, with no scaling or unit appended.
                    ret = CommSpeedAtUvLine.ToString();
                }

                return ret;
            }
        }
        //======================================
        // 認識機能: MAINMCUVER		機種情報(ROM)メインソフトVERSION
        //======================================
        public string MAINMCUVER_strval
        {
            get
            {
                string ret = "";
                if (MainMcuVersion != null)
                {

                    // Each of the four nibbles of the 16-bit version becomes one hex digit, with a
                    // dot after the first. For example, 0x1A2F reads "1.A2F" and 0x0103 reads
                    // "0.103".
                    ret = string.Format("{0:X}.{1:X}{2:X}{3:X}",
                                    (((MainMcuVersion) & 0xF000) >> 12),
                                    (((MainMcuVersion) & 0x0F00) >> 8),
                                    (((MainMcuVersion) & 0x00F0) >> 4),
                                    (((MainMcuVersion) & 0x000F)));
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: SUBMCUVER		機種情報(ROM)サブソフトVERSION
        //======================================
        public string SUBMCUVER_strval
        {
            get
            {
                string ret = "";
                if (SubMcuVersion != null)
                {

                    // Uses the same nibble split as the main version, so the two strings can be
                    // compared digit for digit.
                    ret = string.Format("{0:X}.{1:X}{2:X}{3:X}",
                                    (((SubMcuVersion) & 0xF000) >> 12),
                                    (((SubMcuVersion) & 0x0F00) >> 8),
                                    (((SubMcuVersion) & 0x00F0) >> 4),
                                    (((SubMcuVersion) & 0x000F)));
                }

                return ret;
            }
        }
        //======================================
        // 認識機能: COMP1SWVER		機種情報(ROM)コンプリモートユニットソフトVERSION
        //======================================
        public string COMP1SWVER_strval
        {
            get
            {
                String ret = "";
                if (Comp1softVersion != null)
                {
                    // A zero version is shown as "---", which keeps it distinct from the empty
                    // string returned for a null field.
                    if (Comp1softVersion != 0)
                    {
                        // Only the top nibble goes before the dot; the low twelve bits print as a
                        // single unpadded hex number. So 0x2045 reads "2.45", while 0x2005 reads
                        // "2.5", not "2.005".
                        ret = string.Format("{0:X}.{1:X}",
                                                (((Comp1softVersion) & 0xF000) >> 12),
                                                (((Comp1softVersion) & 0x0FFF)));
                    }
                    else
                    {
                        ret = "---";
                    }
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: COMP2SWVER		機種情報(ROM)コンプリモートユニットソフトVERSION
        //======================================
        public string COMP2SWVER_strval
        {
            get
            {
                String ret = "";
                if (Comp2softVersion != null)
                {
                    if (Comp2softVersion != 0)
                    {
                        // Uses the same top-nibble and low-twelve-bit layout as COMP1SWVER_strval,
                        // with zero again shown as "---".
                        ret = string.Format("{0:X}.{1:X}",
                                                (((Comp2softVersion) & 0xF000) >> 12),
                                                (((Comp2softVersion) & 0x0FFF)));
                    }
                    else
                    {
                        ret = "---";
                    }
                }

                return ret;
            }
        }
        //======================================
        // 認識機能: FAN1SWVER		機種情報(ROM)ファンリモートユニットソフトVERSION
        //======================================
        public string FAN1SWVER_strval
        {
            get
            {
                string ret = "";
                if (Fan1softVersion != null)
                {
                    if (Fan1softVersion != 0)
                    {
                        // Uses the same layout as the compressor versions, so 0x1010 reads "1.10".
                        ret = string.Format("{0:X}.{1:X}", (((Fan1softVersion) & 0xF000) >> 12),
                                                            (((Fan1softVersion) & 0x0FFF)));
                    }
                    else
                    {

                        // Zero means no version reported, shown as "---" rather than "0.0".
                        ret = "---";
                    }
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: FAN2SWVER		機種情報(ROM)ファンリモートユニットソフトVERSION
        //======================================
        public string FAN2SWVER_strval
        {
            get
            {
                string ret = "";
                if (Fan2softVersion != null)
                {
                    if (Fan2softVersion != 0)
                    {
                        ret = string.Format("{0:X}.{1:X}", (((Fan2softVersion) & 0xF000) >> 12),
                                                            (((Fan2softVersion) & 0x0FFF)));
                    }
                    else
                    {

                        ret = "---";
                    }
                }
                return ret;
            }
        }

        //======================================
        // 認識機能: TOTALREQCAPA		FA
        //======================================
        public double TotalReqCapa_val
        {
            get
            {
                // Returns 0 when any needed input is missing, so a missing value cannot be told
                // apart from a real zero load.
                double ret = 0;

                if (Sys_Max != null)
                {
                    // A nonzero Sys_Max serves as the capacity denominator. The zero case must
                    // branch away, or the division would fail or give an infinite result.
                    if (Sys_Max != 0)
                    {
                        if (Real_FA != null)
                        {
                             // The cast makes the division floating point, so Real_FA 150 over
                             // Sys_Max 600 yields 25.0 instead of being truncated. A cast is not
                             // needed in the SystemHP branches, because 290.0 already makes them
                             // floating point.
                             ret = (double)Real_FA.Value / Sys_Max.Value * 100.0;
                        }
                    }
                    else
                    {
                        // When Sys_Max is zero, capacity is estimated as SystemHP × 290. So 10 HP
                        // gives 2900, and Real_FA 725 gives 25.0.
                        if ((SystemHP) != null)
                        {
                            if (Real_FA != null)
                            {
                                ret = Real_FA.Value / (SystemHP.Value*290.0) * 100.0;
                            }
                        }
                    }
                }
                else  //古い基板の通信フレームは、外機認識フレーム02のみSYS_MAXが存在しない。
                {
                    // Applies the same SystemHP × 290 estimate as the zero-Sys_Max branch.
                    if ((SystemHP) != null)
                    {
                        if (Real_FA != null)
                        {
                            ret = (Real_FA.Value / (SystemHP.Value * 290.0)) * 100.0;
                        }
                    }
                }
                return ret;
            }
        }
        public string TotalReqCapa_strval
        {
            get
            {
                // Repeats the branch logic of TotalReqCapa_val, but leaves the string empty
                // instead of 0 when inputs are missing. The two properties must be changed
                // together to stay consistent.
                string ret = "";
                
                double tmp = 0.0;
                if (Sys_Max != null)
                {
                    if (Sys_Max != 0)
                    {
                        if (Real_FA != null)
                        {
                            tmp = (double)Real_FA.Value / Sys_Max.Value * 100.0;
                            // The F1 format keeps one decimal before the percent sign, so 25
                            // becomes "25.0%" and 33.333 becomes "33.3%"; the decimal separator
                            // follows the current culture.
                            ret = tmp.ToString("F1")+"%";
                        }
                    }
                    else
                    {
                        if ((SystemHP) != null)
                        {
                            if (Real_FA != null)
                            {
                                tmp = Real_FA.Value / (SystemHP.Value * 290.0) * 100.0;
                                // Formats the SystemHP estimate the same way, so both branches
                                // look identical on screen.
                                ret = tmp.ToString("F1") + "%";
                            }
                        }
                    }
                }
                else  //古い基板の通信フレームは、外機認識フレーム02のみSYS_MAXが存在しない。
                {
                    if ((SystemHP) != null)
                    {
                        if (Real_FA != null)
                        {
                            tmp = (Real_FA.Value / (SystemHP.Value * 290.0)) * 100.0;
                            ret = tmp.ToString("F1") + "%";
                        }
                    }
                }

                return ret;
            }
        }
        //======================================
        // 認識機能: ACTFA		実FA
        //======================================
        public string ActFA_strval
        {
            get
            {
                string ret = "";
                if (Real_FA != null)
                {
                    // Shows the raw actual value that feeds the percentage above, without scaling.
                    ret = Real_FA.ToString();
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: HEATRECOVERY		内機制御情報制御用機能選択HPコード
        //======================================
        public string HEATPUMP_strval
        {
            get
            {
                string ret = "";
                if (HeatRecovery != null)
                {
                    // Reads the same HeatRecovery field as HEATRECOVERY_strval, but with the
                    // mapping inverted: 0 shows ON and 1 shows OFF. Other codes stay blank.
                    switch (HeatRecovery)
                    {
                        case 0:
                            ret = "ON";
                            break;
                        case 1:
                            ret = "OFF";
                            break;
                    }
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: HEATRECOVERY		内機制御情報制御用機能選択HEATRECOVERY
        //======================================
        public string HEATRECOVERY_strval
        {
            get
            {
                string ret = "";
                if (HeatRecovery != null)
                {

                    // Code 1 shows ON and 0 shows OFF, so for a given frame this property and
                    // HEATPUMP_strval always show opposite values.
                    switch (HeatRecovery)
                    {
                        case 1:
                            ret = "ON";
                            break;
                        case 0:
                            ret = "OFF";
                            break;
                    }
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: REFRIGERANT		内機制御情報制御用機能選択REFRIGERANT
        //======================================
        public string REFRIGERANT_strval
        {
            get
            {
                string ret = "";
                if (Refrigerant != null)
                {
                    // Codes 0 and 1 map to a refrigerant name in every region. Any unlisted code
                    // leaves the string blank.
                    switch (Refrigerant)
                    {
                        case 1:
                            ret = "R32";
                            break;
                        case 0:
                            ret = "R410A";
                            break;
                        case 2:
                            // Code 2 is named only when Region is exactly "NA" under ordinal,
                            // case-sensitive string equality. In any other region, or when Region
                            // is null, the result stays blank.
                            if (Region == "NA")
                            {
                                ret = "R454B";
                            }
                            break;
                    }
                }
                return ret;
            }
        }

        //======================================
        // 認識機能: FLOWSELECTOR		内機制御情報制御用機能選択流量セレクター
        //======================================
        public string FLOWSELECTOR_strval
        {
            get
            {
                string ret = "";
                if (FlowSelector != null)
                {
                    //SMART MINIの場合認識しない
                    if(modelType == ModelType.SMMS_MINI)
                    {
                        // The placeholder is used only when FlowSelector is non-null; a null field
                        // still returns the empty string even for this model type.
                        ret = "----";
                    }
                    else
                    {
                        // For all other model types, the raw selector value is printed as text.
                        ret = FlowSelector.ToString();
                    }
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: SHUTOFFFFVALVE		機種情報(ROM)制御用機種情報型式：リキッドシャットオフバルブ1～3台
        //======================================
        public string SHUTOFFFFVALVE_strval
        {
            get
            {
                string ret = "";
                if (ShutOFFffValve != null)
                {
                    // Prints the raw valve value as text, with no mapping applied.
                    ret = ShutOFFffValve.ToString();
                }
                return ret;
            }
        }
        //======================================
        // 認識機能: LEAKDETECTOR		冷媒リーク検知
        //======================================
        public string LEAKDETECTOR_strval
        {
            get
            {
                string ret = "";
                if (LeakDetectorCnt != null)
                {
                    // Prints the raw detector count as text; a count of 0 shows as "0", not blank.
                    ret = LeakDetectorCnt.ToString();
                }
                return ret;
            }
        }
    }
}
