/*
 * Builds the label and value strings that report cells show for an outdoor unit's valve, fan and
 * sensor readings. Every property uses the same chain of checks: it starts from an empty string
 * and needs TypeCode to be set. It then reads the series record through
 * ModelSeriesType.Info(CheckTypeCode(TypeCode)) and checks that record's flag or count for the
 * item, then checks that the reading is present. Properties without TAB2_OUT give a two-line label
 * with a bracketed maximum and a value with a pls suffix; TAB2_OUT properties give the bare label
 * and value. HeatExc_NUM picks which cell of a pair is filled, and modelType and the culture
 * change some wording.
 */
using System;

namespace DataFrames
{
    public partial class OutDoorUnitClass : Frame
    {
        //=====================================================================
        //Prop statement - Report Output value
        //=====================================================================

        public string C_TL2_2_Num
        {
            // Returns TL2_strval only when the series record has a HeatExc_NUM of exactly 2 and
            // Tl2 holds a reading. A HeatExc_NUM of 3 or 4, a null Tl2 or an unset TypeCode all
            // give an empty cell.
            get
            {
                // The default is an empty string, not null, so a bound report cell shows blank
                // whenever any check below fails.
                string tl_2 = "";
                // TypeCode is tested before the Info call because there is no series to look up
                // without it.
                if (TypeCode != null)
                {                   
                    // The series record is looked up again from the current TypeCode on each read,
                    // so a changed TypeCode affects the next read of every property here.
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 2)
                    { 
                        // Presence is tested on the raw Tl2 value, while the text returned comes
                        // from TL2_strval.
                        if (Tl2 != null)
                            tl_2 = TL2_strval;
                    }                    
                }
                // Only one return point: every failed check falls through to here with the empty
                // default.
                return tl_2;
            }            
        }

        public string C_PMV1_Name
        {
            // Builds a two-line header for the first valve cell: the label, a CRLF break, then the
            // maximum in brackets. This header and C_PMV1_Num test PMV1_strval for presence,
            // whereas C_TAB2_OUT_PMV1_Name tests Pmv1.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    // Both the series PMV1 flag and a non-null PMV1_strval are needed; a series
                    // without the flag gives an empty header even if a value was stored.
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV1 && PMV1_strval != null)
                    {
                        ret = "PMV1" + "\r\n" + "(Max3000)";
                    }
                }
                return ret;
            }

        }

        public string C_PMV1_Num
        {
            // Uses the same checks as C_PMV1_Name, so the header and its value appear or stay
            // blank together.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {                   
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV1 && PMV1_strval != null)
                    {
                        // The pls unit is appended with no space, so a PMV1_strval of 1500 is
                        // shown as 1500pls.
                        ret = PMV1_strval + "pls";
                    }
                }
                return ret;
            }

        }

        public string C_TAB2_OUT_PMV1_Name
        {
            // Builds the bare valve label for the TAB2_OUT table, which has no line break and no
            // maximum.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {                    
                    if(ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV1)
                    {
                        // Presence here is taken from Pmv1, not PMV1_strval as in the neighbouring
                        // PMV1 properties.
                        if(Pmv1 !=null)
                        {
                            // An SMMS_MINI unit gets the single label PMV, and every other model
                            // type gets PMV1.
                            if (modelType == ModelType.SMMS_MINI)
                                ret = "PMV";
                            else
                                ret = "PMV1";
                        }

                    }                    
                }
                return ret;
            }
        }

        public string C_TAB2_OUT_PMV1_Num
        {
            // Returns the value for the TAB2_OUT table with the same checks as C_PMV1_Num, but
            // without the pls suffix.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {                    
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV1 && PMV1_strval != null)
                    {
                        ret = PMV1_strval;
                    }                    
                }
                return ret;
            }
        }


        public string C_PMV2_Name
        {
            // Builds the second valve header; its bracketed maximum is 500, against 3000 for the
            // first valve.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    // Presence for PMV2 is tested on Pmv2, while the shown text comes from
                    // PMV2_strval in C_PMV2_Num.
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV2 && Pmv2 != null)
                    {
                        ret = "PMV2" + "\r\n" + "(Max500)";
                    }
                }
                return ret;
            }

        }

        public string C_PMV2_Num
        {
            // Uses the same checks as C_PMV2_Name, so the header and its value stay in step.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV2 && Pmv2 != null)
                    {
                        // Appends pls directly, so a PMV2_strval of 480 is shown as 480pls. Only
                        // Pmv2 is tested; a null PMV2_strval concatenates as empty under C# string
                        // rules.
                        ret = PMV2_strval + "pls";
                    }
                }
                return ret;
            }

        }

        public string C_TAB2_OUT_PMV2_Name
        {
            // This plain TAB2_OUT label ignores HeatExc_NUM, unlike the _1 and _2 variants that
            // follow.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV2)
                    {
                        if (Pmv2 != null)
                        {
                            ret = "PMV2";
                        }
                    }                    
                }
                return ret;
            }
        }

        public string C_TAB2_OUT_PMV2_Num
        {
            // Returns the value twin of C_TAB2_OUT_PMV2_Name, with the same two nested checks.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {                    
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV2)
                    {
                        if (Pmv2 != null)
                        {
                            ret = PMV2_strval;
                        }
                    }                        
                }
                return ret;
            }
        }

        public string C_TAB2_OUT_PMV2_1_Name
        {
            // The _1 cell is filled only when HeatExc_NUM is 2, and the _2 cell only when it is 3
            // or 4. At most one of the pair shows PMV2 for a given series, and any other count
            // leaves both blank.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {                    
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV2)
                    {
                        // The record is fetched a second time for this count check instead of
                        // reusing the earlier result.
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 2)
                        {
                            if (Pmv2 != null)
                            {
                                ret = "PMV2";
                            }
                        }
                    }                    
                }
                return ret;
            }
        }

        public string C_TAB2_OUT_PMV2_1_Num
        {
            // Uses the same conditions as C_TAB2_OUT_PMV2_1_Name, so the label and value of the _1
            // cell appear or disappear together.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV2)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 2)
                        {
                            if (Pmv2 != null)
                            {
                                ret = PMV2_strval;
                            }
                        }
                    }                    
                }
                return ret;
            }
        }

        public string C_TAB2_OUT_PMV2_2_Name
        {
            // For example, HeatExc_NUM 3 with Pmv2 set gives PMV2 here, while
            // C_TAB2_OUT_PMV2_1_Name stays empty.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV2)
                    {
                        // Counts 3 and 4 share the _2 cell. A count of 2 goes to the _1 cell, and
                        // any other count to neither.
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 4 ||
                            ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 3)
                        {
                            if (Pmv2 != null)
                            {
                                ret = "PMV2";
                            }
                        }
                    }                    
                }
                return ret;
            }
        }

        public string C_TAB2_OUT_PMV2_2_Num
        {
            // Returns the value for the _2 cell; its checks match C_TAB2_OUT_PMV2_2_Name exactly.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV2)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 4 ||
                            ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 3)
                        {
                            if (Pmv2 != null)
                            {
                                ret = PMV2_strval;
                            }
                        }
                    }                    
                }
                return ret;
            }
        }
        //==========================================================================
        

        public string C_PMV3_Name
        {
            // Builds the third valve header with the same 500 maximum as PMV2. It is gated by the
            // series PMV3 flag and a non-null Pmv3, with no HeatExc_NUM split.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV3)
                    {
                        if (Pmv3 != null)
                        {
                            ret = "PMV3" + "\r\n" + "(Max500)";
                        }
                    }                    
                }
                return ret;
            }

        }

        public string C_PMV3_Num
        {
            // Gives PMV3_strval with pls appended, for example 120pls, under the same checks as
            // the header.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV3)
                    {
                        if (Pmv3 != null)
                        {
                            ret = PMV3_strval + "pls";
                        }
                    }                    
                }
                return ret;
            }

        }

        public string C_TAB2_OUT_PMV3_Name
        {
            // Builds the bare PMV3 label for the TAB2_OUT table, shown whenever the series has
            // PMV3 and Pmv3 is present.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV3)
                    {
                        if (Pmv3 != null)
                        {
                            ret = "PMV3";
                        }
                    }                    
                }
                return ret;
            }
        }

        public string C_TAB2_OUT_PMV3_Num
        {
            // Returns the bare PMV3_strval paired with C_TAB2_OUT_PMV3_Name.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV3)
                    {
                        if (Pmv3 != null)
                        {
                            ret = PMV3_strval;
                        }
                    }
                }
                return ret;
            }
        }


        public string C_PMV4_Name
        {
            // Builds the fourth valve header, following the PMV3 pattern: the flag and reading are
            // checked, and HeatExc_NUM plays no part.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV4)
                    {
                        if (Pmv4 != null)
                        {
                            ret = "PMV4" + "\r\n" + "(Max500)";
                        }
                    }                    
                }
                return ret;
            }

        }

        public string C_PMV4_Num
        {
            // Gives PMV4_strval with pls appended, under the same checks as C_PMV4_Name.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV4)
                    {
                        if (Pmv4 != null)
                        {
                            ret = PMV4_strval + "pls";
                        }
                    }                    
                }
                return ret;
            }

        }

        public string C_TAB2_OUT_PMV4_Name
        {
            // Builds the bare PMV4 label for the TAB2_OUT table.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV4)
                    {
                        if (Pmv4 != null)
                        {
                            ret = "PMV4";
                        }
                    }                    
                }
                return ret;
            }
        }

        public string C_TAB2_OUT_PMV4_Num
        {
            // Returns the bare PMV4_strval with no unit, matching the TAB2_OUT label's checks.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV4)
                    {
                        if (Pmv4 != null)
                        {
                            ret = PMV4_strval;
                        }
                    }
                }
                return ret;
            }
        }
        //=====================================================
        //PMV5
        //=====================================================
        public string C_PMV5_Name
        {
            // PMV5 output is split by HeatExc_NUM even in the two-line header. This property fills
            // for a count of 2, and C_PMV5_2_Name fills for 3 or 4 with identical text.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV5)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 2)
                        {
                            if (Pmv5 != null)
                            {
                                ret = "PMV5" + "\r\n" + "(Max500)";
                            }
                        }
                    }                    
                }
                return ret;
            }

        }

        public string C_PMV5_Num
        {
            // Gives the pls value for the count-of-2 PMV5 cell; for example, 300 becomes 300pls.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV5)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 2)
                        {
                            if (Pmv5 != null)
                            {
                                ret = PMV5_strval + "pls";
                            }
                        }
                    }                    
                }
                return ret;
            }

        }

        public string C_PMV5_2_Name
        {
            // Shows the same header text as C_PMV5_Name, but only when HeatExc_NUM is 3 or 4. A
            // report can therefore place it in a different cell without both ever showing.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV5)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 4 ||
                            ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 3)
                        {
                            if (Pmv5 != null)
                            {
                                ret = "PMV5" + "\r\n" + "(Max500)";
                            }
                        }
                    }                    
                }
                return ret;
            }

        }

        public string C_PMV5_2_Num
        {
            // Gives the pls value for the count-of-3-or-4 PMV5 cell, paired with C_PMV5_2_Name.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV5)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 4 ||
                            ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 3)
                        {
                            if (Pmv5 != null)
                            {
                                ret = PMV5_strval + "pls";
                            }
                        }
                    }                    
                }
                return ret;
            }

        }

        public string C_TAB2_OUT_PMV5_Name
        {
            // Builds the bare PMV5 label for the TAB2_OUT table when HeatExc_NUM is 2.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV5)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 2)
                        {
                            if (Pmv5 != null)
                            {
                                ret = "PMV5";
                            }
                        }
                    }                    
                }
                return ret;
            }
        }

        public string C_TAB2_OUT_PMV5_Num
        {
            // Returns the bare PMV5_strval for the count-of-2 TAB2_OUT cell.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV5)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 2)
                        {
                            if (Pmv5 != null)
                            {
                                ret = PMV5_strval;
                            }
                        }
                    }                    
                }
                return ret;
            }
        }

        public string C_TAB2_OUT_PMV5_2_Name
        {
            // Builds the bare PMV5 label for the TAB2_OUT cell used when HeatExc_NUM is 3 or 4.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {                    
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV5)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 4 ||
                            ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 3)
                        {
                            if (Pmv5 != null)
                            {
                                ret = "PMV5";
                            }
                        }
                    }                    
                }
                return ret;
            }
        }

        public string C_TAB2_OUT_PMV5_2_Num
        {
            // Returns the bare PMV5_strval for the count-of-3-or-4 TAB2_OUT cell. With a count of
            // 2 this is empty and C_TAB2_OUT_PMV5_Num carries the value.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {                    
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV5)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 4 ||
                            ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 3)
                        {
                            if (Pmv5 != null)
                            {
                                ret = PMV5_strval;
                            }
                        }
                    }                    
                }
                return ret;
            }
        }
        //=================================================================================

        public string C_PMV6_Name
        {
            // Builds the sixth valve header with a 500 maximum, gated only by the series PMV6 flag
            // and a non-null Pmv6.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV6)
                    {
                        if (Pmv6 != null)
                        {
                            ret = "PMV6" + "\r\n" + "(Max500)";
                        }
                    }
                }
                return ret;
            }

        }

        public string C_PMV6_Num
        {
            // Gives PMV6_strval with pls appended, under the same checks as C_PMV6_Name.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {                    
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV6)
                    {
                        if (Pmv6 != null)
                        {
                            ret = PMV6_strval + "pls";
                        }
                    }                    
                }
                return ret;
            }

        }

        public string C_TAB2_OUT_PMV6_Name
        {
            // Builds the bare PMV6 label for the TAB2_OUT table.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV6)
                    {
                        if (Pmv6 != null)
                        {
                            ret = "PMV6";
                        }
                    }                    
                }
                return ret;
            }
        }

        public string C_TAB2_OUT_PMV6_Num
        {
            // Returns the bare PMV6_strval paired with C_TAB2_OUT_PMV6_Name.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).PMV6)
                    {
                        if (Pmv6 != null)
                        {
                            ret = PMV6_strval;
                        }
                    }
                }
                return ret;
            }
        }
        //=======================================================================
        public string C_FAN_Name
        {
            // The fan header depends on a count rather than a flag. Any nonzero Fan_NUM passes,
            // while zero leaves the header empty even if Fan holds a reading.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {                  
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Fan_NUM != 0)
                    {
                        if (Fan != null)
                        {
                            ret = "FAN Mode";
                        }
                    }
                }
                return ret;
            }

        }

        public string C_FAN1_Num
        {
            // Shows the fan value when the fan is running, otherwise a localized stop word. It
            // needs a nonzero Fan_NUM and a non-null Fan.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {                    
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Fan_NUM != 0)
                    {
                        if (Fan != null)
                        {
                            // Fan is cast to double and compared with 0. A reading of 3 shows
                            // FAN_strval, while 0 or any negative reading shows the stop word, for
                            // example Stop for 0.
                            if (0 < (double)Fan && Fan != null)
                            {
                                ret = FAN_strval;
                            }
                            else
                            {
                                // Only a GetCultureType result of exactly ja selects the Japanese
                                // stop word; every other culture gets Stop.
                                if (GetCultureType() == "ja")
                                    ret = "停止";
                                else
                                    ret = "Stop";
                            }
                        }
                    }                    
                }
                return ret;
            }
        }


        public string C_TAB2_OUT_FAN1_1_Name
        {
            // Builds the fan label for the TAB2_OUT table, with wording that depends on the model
            // type.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Fan_NUM != 0)
                    {
                        if (Fan != null)
                        {
                            // SMMS_MINI stacks Fan over Mode on two lines. Other models use one
                            // line with Mode padded by spaces before Fan, the same prefix that
                            // C_TAB2_OUT_FAN1_1_Num puts before a running value.
                            if (modelType == ModelType.SMMS_MINI)
                                ret = "Fan" + "\r\n" + "Mode";
                            else
                                ret = "Mode           " + "Fan";
                        }
                    }                                        
                }
                return ret;
            }
        }

        public string C_TAB2_OUT_FAN1_1_Num
        {
            // Uses the same checks as C_FAN1_Num, but the running value is prefixed on
            // non-SMMS_MINI models.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Fan_NUM != 0)
                    {
                        if (Fan != null)
                        {
                            if (0 < (double)Fan && Fan != null)
                            {
                                // For models other than SMMS_MINI, a running value gets the padded
                                // Mode prefix, while the stop word below is returned without it.
                                if (modelType == ModelType.SMMS_MINI)
                                    ret = FAN_strval;
                                else
                                    ret = "Mode           " + FAN_strval;
                            }
                            else
                            {
                                // Uses the same culture rule as C_FAN1_Num: ja gives the Japanese
                                // word, and anything else gives Stop.
                                if (GetCultureType() == "ja")
                                    ret = "停止";
                                else
                                    ret = "Stop";
                            }
                        }
                    }                       
                }
                return ret;
            }
        }

        public string C_TE1_Name
        {
            // Builds the first temperature sensor label; it needs the series TE1 flag and a
            // non-null Te1.
            get
            {
                string ret = "";
                if (TypeCode != null)
                {                   
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TE1)
                    {
                        if (Te1 != null)
                        {
                            // SMMS_MINI gets the label TE, and every other model type gets TE1,
                            // mirroring the PMV versus PMV1 choice in C_TAB2_OUT_PMV1_Name.
                            if (modelType == ModelType.SMMS_MINI)
                                ret = "TE";
                            else
                                ret = "TE1";
                        }
                    }
                }
                return ret;
            }
        }
    }
}
