/*
 * Exposes, for one outdoor unit, read-only string pairs per sensor or valve: a Name getter
 * returning a fixed label and a Num getter returning a preformatted value or a fixed switch
 * identifier. Every getter starts from an empty string and fills it only when TypeCode is set and
 * a gate passes. Most gates are a flag on the capability record that ModelSeriesType.Info returns
 * for CheckTypeCode(TypeCode); a few test a compressor count or a raw type-code range. The getter
 * also needs the backing reading to be non-null. Nothing is cached, so each read re-runs the
 * lookup against current state.
 */
using DataFrames;
using System;

namespace DataFrames
{
public partial class OutDoorUnitClass : Frame
{
    /// <summary>
    /// Returns TE1_strval only when the series record's TE1 flag is set and Te1 holds a reading; a
    /// null TypeCode, a series without TE1 or a null Te1 each yield an empty string rather than
    /// null.
    /// </summary>
    public string C_TE1_Num
    {
        get
        {
            string rtn = "";
            // The null test runs before CheckTypeCode is given TypeCode, so the capability lookup
            // is reached only for a unit whose type code is set; every getter below keeps this
            // same order.
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TE1)
                {
                    // A series can support TE1 yet have no current reading, and this check keeps
                    // that case at an empty string instead of returning TE1_strval.
                    if (Te1 != null)
                        rtn = TE1_strval;
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// Label half of the TE2 pair; it tests the same TypeCode, TE2 flag and Te2 conditions as
    /// C_TE2_Num, so "TE2" is returned exactly when a value is returned beside it.
    /// </summary>
    public string C_TE2_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TE2)
                {
                    if (Te2 != null)
                        rtn = "TE2";
                }
            }
            return rtn;
        }
    }

    public string C_TE2_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TE2)
                {
                    if (Te2 != null)
                        rtn = TE2_strval;
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// TE3 repeats the TE2 pattern with its own flag and field; a label and its value can only
    /// diverge if one getter of the pair is edited without the other.
    /// </summary>
    public string C_TE3_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TE3)
                {
                    if (Te3 != null)
                        rtn = "TE3";
                }
            }
            return rtn;
        }
    }

    public string C_TE3_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TE3)
                {
                    if (Te3 != null)
                        rtn = TE3_strval;
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// TG1 through TG3 follow the TE pattern, each reading its own flag on the series record and
    /// its own nullable field. Adding a sensor means copying a pair and changing the flag, the
    /// field and the string value consistently in both getters.
    /// </summary>
    public string C_TG1_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TG1)
                {
                    if (Tg1 != null)
                        rtn = "TG1";
                }
            }
            return rtn;
        }
    }

    public string C_TG1_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TG1)
                {
                    if (Tg1 != null)
                        rtn = TG1_strval;
                }
            }
            return rtn;
        }
    }

    public string C_TG2_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TG2)
                {
                    if (this.TypeCode != null)
                    {
                        if (Tg2 != null)
                            rtn = "TG2";
                    }
                }
            }
            return rtn;
        }
    }

    public string C_TG2_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TG2)
                {
                    if (Tg2 != null)
                        rtn = TG2_strval;
                }
            }
            return rtn;
        }
    }

    public string C_TG3_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TG3)
                {
                    if (Tg3 != null)
                        rtn = "TG3";
                }
            }
            return rtn;
        }
    }

    public string C_TG3_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TG3)
                {
                    if (Tg3 != null)
                        rtn = TG3_strval;
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// TS1 pair uses the TS1 flag and the Ts1 field, with the same empty-string result whenever any
    /// of the three conditions fails.
    /// </summary>
    public string C_TS1_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TS1)
                {
                    if (Ts1 != null)
                        rtn = "TS1";
                }
            }
            return rtn;
        }
    }

    public string C_TS1_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TS1)
                {
                    if (Ts1 != null)
                        rtn = TS1_strval;
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// The label depends on modelType. SHRM_A and SHRM_U units report "4WV1", matching the numbered
    /// "4WV2" and "4WV3" labels below, while every other model gets "4WV". For example, an SHRM_U
    /// unit with FourWay set returns "4WV1", and the same unit with FourWay null returns "".
    /// </summary>
    public string C_FOURWAY_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).FourWay)
                {
                    if (FourWay != null)
                    {
                        if (modelType == ModelType.SHRM_A || modelType == ModelType.SHRM_U)
                            rtn = "4WV1";
                        else
                            rtn = "4WV";
                    }
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// Only the label varies by modelType. FOURWAY_strval is returned under the same gate for every
    /// model.
    /// </summary>
    public string C_FOURWAY_Num
    {
        get
        {
            string rtn = "";

            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).FourWay)
                {
                    if (FourWay != null)
                        rtn = FOURWAY_strval;
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// The second and third valves carry fixed numbered labels regardless of modelType, each gated
    /// by its own FourWay2 or FourWay3 flag and field.
    /// </summary>
    public string C_FOURWAY2_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).FourWay2)
                {
                    if (FourWay2 != null)
                        rtn = "4WV2";
                }
            }
            return rtn;
        }
    }

    public string C_FOURWAY2_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).FourWay2)
                {
                    if (FourWay2 != null)
                        rtn = FOURWAY2_strval;
                }
            }
            return rtn;

        }
    }

    public string C_FOURWAY3_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).FourWay3)
                {
                    if (FourWay3 != null)
                        rtn = "4WV3";
                }
            }
            return rtn;
        }
    }

    public string C_FOURWAY3_Num
    {
        get
        {
            string rtn = "";

            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).FourWay3)
                {
                    if (FourWay3 != null)
                        rtn = FOURWAY3_strval;
                }
            }
            return rtn;

        }
    }

    /// <summary>
    /// PS, PD and PL pairs follow the same three gates, using the Ps, Pd and PL flags on the series
    /// record and the Ps, Pd and Pl fields respectively.
    /// </summary>
    public string C_PS_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Ps)
                {
                    if (Ps != null)
                        rtn = "PS";
                }
            }
            return rtn;
        }
    }

    public string C_PS_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Ps)
                {
                    if (Ps != null)
                        rtn = PS_strval;
                }
            }
            return rtn;
        }
    }

    public string C_PD_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Pd)
                {
                    if (Pd != null)
                        rtn = "PD";
                }
            }
            return rtn;
        }
    }

    public string C_PD_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Pd)
                {
                    if (Pd != null)
                        rtn = PD_strval;
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// The flag is named PL while the backing field is Pl; both spellings are needed when copying
    /// this pair.
    /// </summary>
    public string C_PL_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PL)
                {
                    if (Pl != null)
                        rtn = "PL";
                }
            }
            return rtn;
        }
    }

    public string C_PL_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PL)
                {
                    if (Pl != null)
                        rtn = PL_strval;
                }
            }
            return rtn;

        }
    }
    /// <summary>
    /// SV3D and SV3F each have a dedicated flag and field, so a series may enable one without the
    /// other.
    /// </summary>
    public string C_SV3D_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).SV3D)
                {
                    if (Sv3D != null)
                        rtn = "SV3D";
                }
            }
            return rtn;
        }
    }

    public string C_SV3D_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).SV3D)
                {
                    if (Sv3D != null)
                        rtn = SV3D_strval;
                }
            }
            return rtn;
        }
    }

    public string C_SV3F_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).SV3F)
                {
                    if (Sv3F != null)
                        rtn = "SV3F";
                }
            }
            return rtn;
        }
    }

    public string C_SV3F_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).SV3F)
                {
                    if (Sv3F != null)
                        rtn = SV3F_strval;
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// Gated on Comp_NUM rather than a dedicated flag. Any non-zero count, including values above
    /// 2, enables the first HP slot, and the label is "HP" whenever Hp is non-null.
    /// </summary>
    public string C_HP1_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM != 0)
                {
                    if (Hp != null)
                        rtn = "HP";
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// Unlike most Num getters, this returns the fixed text "SW1" rather than a formatted reading.
    /// The explicit else branch only restates the empty default.
    /// </summary>
    public string C_HP1_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM != 0)
                {
                    if (Hp != null)
                        rtn = "SW1";
                    else
                        rtn = "";
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// This pair requires exactly two compressors. With Comp_NUM of 1, the HP1 pair is filled while
    /// this pair stays empty. With 2, both HP1 and HP2 return "HP".
    /// </summary>
    public string C_HP2_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                {
                    if (Hp != null)
                        rtn = "HP";
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// Every HP slot tests the same Hp field. The slots differ only in which gate admits them and
    /// which SW text they return.
    /// </summary>
    public string C_HP2_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                {
                    if (Hp != null)
                        rtn = "SW2";
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// Gated by a direct range test on CheckTypeCode's result instead of the series record. Values
    /// 23 through 26 inclusive qualify, so 23 and 26 return "HP" when Hp is set, while 22 or 27
    /// return "".
    /// </summary>
    public string C_HP4_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                // CheckTypeCode is evaluated once for each bound, both times on the same TypeCode.
                if (CheckTypeCode(TypeCode) >= 23 && CheckTypeCode(TypeCode) <= 26)
                {
                    if (Hp != null)
                        rtn = "HP";
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// Returns "SW4" under the same 23 to 26 range as its label, independent of Comp_NUM.
    /// </summary>
    public string C_HP4_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (CheckTypeCode(TypeCode) >= 23 && CheckTypeCode(TypeCode) <= 26)
                {
                    if (Hp != null)
                        rtn = "SW4";
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// This uses the same range and the same Hp field as HP4. The two slots are therefore filled or
    /// empty together and differ only in "SW4" versus "SW5".
    /// </summary>
    public string C_HP5_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (CheckTypeCode(TypeCode) >= 23 && CheckTypeCode(TypeCode) <= 26)
                {
                    if (Hp != null)
                        rtn = "HP";
                }
            }
            return rtn;
        }
    }

    public string C_HP5_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (CheckTypeCode(TypeCode) >= 23 && CheckTypeCode(TypeCode) <= 26)
                {
                    if (Hp != null)
                        rtn = "SW5";
                }
            }
            return rtn;
        }
    }
    /// <summary>
    /// SMMS_MINI units get the label "TD" and every other model "TD1". The Num getter below returns
    /// TD1_strval under the same flag and field test for all models.
    /// </summary>
    public string C_TD1_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TD1)
                {
                    if (Td1 != null)
                    {
                        if (modelType == ModelType.SMMS_MINI)
                            rtn = "TD";
                        else
                            rtn = "TD1";
                    }
                }
            }
            return rtn;
        }
    }

    public string C_TD1_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TD1)
                {
                    if (Td1 != null)
                        rtn = TD1_strval;
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// This branches on compressor count. With Comp_NUM of 2, the label is "TD1" regardless of
    /// modelType. With 1, it follows the SMMS_MINI rule of C_TD1_Name. Any other count leaves it
    /// empty. Unlike C_TD1_Name, it ignores the series TD1 flag.
    /// </summary>
    public string C_TAB2_OUT_TD1_1_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                {
                    if (Td1 != null)
                        rtn = "TD1";
                }
                else
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 1)
                    {
                        if (Td1 != null)
                        {
                            if (modelType == ModelType.SMMS_MINI)
                                rtn = "TD";
                            else
                                rtn = "TD1";
                        }
                    }
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// Only a single-compressor unit gets TD1_strval here. Traced for Comp_NUM 2 with Td1 set: the
    /// first-slot name gives "TD1", this gives "", and the second-slot name and value give "TD1"
    /// and TD1_strval.
    /// </summary>
    public string C_TAB2_OUT_TD1_1_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 1)
                {
                    if (Td1 != null)
                        rtn = TD1_strval;
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// The second slot is used only when Comp_NUM is 2. Its label is always "TD1", with no
    /// SMMS_MINI variant.
    /// </summary>
    public string C_TAB2_OUT_TD1_2_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                {
                    if (Td1 != null)
                        rtn = "TD1";
                }
            }
            return rtn;
        }
    }

    public string C_TAB2_OUT_TD1_2_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                {
                    if (Td1 != null)
                        rtn = TD1_strval;
                }
            }
            return rtn;

        }
    }

    /// <summary>
    /// TD2 is tied to a Comp_NUM of 2 rather than a TD2 flag. On two-compressor units, it sits
    /// alongside the second-slot TD1 reading, while single-compressor units get "" from both TD2
    /// getters.
    /// </summary>
    public string C_TD2_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                {
                    if (Td2 != null)
                        rtn = "TD2";
                }
            }
            return rtn;
        }
    }

    public string C_TD2_Num
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                {
                    if (Td2 != null)
                        rtn = TD2_strval;
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// Only single-compressor units qualify. SMMS_MINI units get "SV4" and others "SV41", the same
    /// model split used for the TD and TD1 labels.
    /// </summary>
    public string C_SV41_1_Name
    {
        get
        {
            string rtn = "";
            if (this.TypeCode != null)
            {
                if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 1)
                {
                    if (Sv41 != null)
                    {
                        if (modelType == ModelType.SMMS_MINI)
                            rtn = "SV4";
                        else
                            rtn = "SV41";
                    }
                }
            }
            return rtn;
        }
    }
}
}
