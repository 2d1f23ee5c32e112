/*
 * Adds read-only display properties to OutDoorUnitClass that turn the unit's current readings into
 * label text and image file names. Every getter except the fan-out images and the 130 line picture
 * first needs a non-null TypeCode, passes it through CheckTypeCode and asks ModelSeriesType.Info
 * for the series record. Fields of that record, such as Comp_NUM, HeatExc_NUM or a flag, decide
 * whether a label or picture applies to this model at all. Name getters return a fixed tag and Num
 * getters return the matching *_strval text, with the same checks, so a name and its value appear
 * or vanish together. Image getters start from No_Image.png and otherwise pick a heat or cool
 * picture from modelType and a FourWay reading. Nothing is cached: every read recomputes from the
 * object's current state and calls Info again.
 */
using System;

namespace DataFrames
{
    public partial class OutDoorUnitClass : Frame
    {
        /// <summary>
        /// Value text for SV41 on series whose record has Comp_NUM 1; a series with Comp_NUM 2 gets
        /// its SV41 value from C_SV41_2_Num instead, so at most one of the two is non-empty for a
        /// given TypeCode.
        /// </summary>
        public string C_SV41_1_Num
        {
            get
            {
                // The empty string, not null, is what every failed check leaves behind, so callers
                // get text in all cases.
                var result = "";

                // TypeCode is tested first so that CheckTypeCode and Info are only ever called
                // with a non-null code.
                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode))
                        .Comp_NUM == 1)
                    {
                        // Sv41 is the reading itself and SV41_strval its display text; the text is
                        // only returned when the reading exists, so a null reading blanks the
                        // value even on a matching series.
                        if (Sv41 != null)
                        {
                            result = SV41_strval;
                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Fixed tag "SV41" for series with Comp_NUM 2, shown only when Sv41 has a reading; it uses
        /// the same three checks as C_SV41_2_Num so the tag and value blank together.
        /// </summary>
        public string C_SV41_2_Name
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        // Comp_NUM must be exactly 2; a series with 1 or any other count leaves
                        // this tag empty.
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                        {
                            if (Sv41 != null)
                            {
                                result = "SV41";
                            }
                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Value counterpart of C_SV41_2_Name, returning SV41_strval under the same TypeCode,
        /// Comp_NUM 2 and Sv41 checks.
        /// </summary>
        public string C_SV41_2_Num
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                        {
                            if (Sv41 != null)
                            {
                                result = SV41_strval;
                            }
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Tag "SV42", given only for series with Comp_NUM 2 and only while Sv42 has a reading.
        /// </summary>
        public string C_SV42_2_Name
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                        {
                            if (Sv42 != null)
                            {
                                result = "SV42";
                            }

                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Returns SV42_strval when the Comp_NUM 2 and Sv42 checks pass; for example, a Comp_NUM 1
        /// series with an Sv42 reading still gets the empty string.
        /// </summary>
        public string C_SV42_2_Num
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                        {
                            if (Sv42 != null)
                            {
                                result = SV42_strval;

                            }
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Gated by the series flag SV5B rather than by Comp_NUM, so the tag can appear for any
        /// Comp_NUM whose record sets the flag.
        /// </summary>
        public string C_SV5B_Name
        {
            get
            {
                var result = "";

                if (TypeCode != null)
                {
                    // The flag and the Sv5B reading must both hold; a flagged series with a null
                    // reading still blanks the tag.
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).SV5B)
                    {
                        if (Sv5B != null)
                        {
                            result = "SV5B";
                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Value counterpart of C_SV5B_Name, returning SV5B_strval under the same TypeCode, SV5B
        /// flag and Sv5B checks.
        /// </summary>
        public string C_SV5B_Num
        {
            get
            {
                var result = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).SV5B)
                    {
                        if (Sv5B != null)
                        {
                            result = SV5B_strval;
                        }
                    }
                }
                return result;
            }
        }


        /// <summary>
        /// Tag "SV2", shown when the series record's SV2 field equals true and Sv2 has a reading.
        /// </summary>
        public string C_SV2_Name
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).SV2 == true)
                        {
                            if (Sv2 != null)
                            {
                                result = "SV2";
                            }
                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Value counterpart of C_SV2_Name, returning SV2_strval under the same three checks.
        /// </summary>
        public string C_SV2_Num
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).SV2 == true)
                        {
                            if (Sv2 != null)
                            {
                                result = SV2_strval;
                            }
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Tag "SV6", shown when the series record sets SV6 and Sv6 has a reading.
        /// </summary>
        public string C_SV6_Name
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).SV6 == true)
                        {
                            if (Sv6 != null)
                            {
                                result = "SV6";
                            }
                        }
                    }
                }
                return result;
            }
        }
        public string C_SV6_Num
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        // C_SV6_Name compares SV6 with true while this getter tests it directly;
                        // since the direct test is accepted as an if condition, SV6 is a plain
                        // bool and both forms give the same answer.
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).SV6 )
                        {
                            if (Sv6 != null)
                            {
                                result = SV6_strval;
                            }
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Tag "SV7", shown when the series record sets SV7 and Sv7 has a reading.
        /// </summary>
        public string C_SV7_Name
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).SV7)
                        {
                            if (Sv7 != null)
                            {
                                result = "SV7";
                            }
                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Value counterpart of C_SV7_Name, returning SV7_strval under the same TypeCode, SV7 flag
        /// and Sv7 checks.
        /// </summary>
        public string C_SV7_Num
        {
            get
            {
                var result = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).SV7)
                    {
                        if (Sv7 != null)
                        {
                            result = SV7_strval;
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Tag for Cmp1 on series with Comp_NUM 1; unlike the other name getters it also reads
        /// modelType, so the text depends on both the series record and the model type.
        /// </summary>
        public string C_CMP1_1_Name
        {
            get
            {
                var result = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 1)
                    {
                        if (Cmp1 != null)
                        {
                            // For example, a Comp_NUM 1 SMMS_MINI unit with a Cmp1 reading yields
                            // "INV", while a Comp_NUM 1 unit of any other model type yields
                            // "INV1", the same tag C_CMP1_2_Name uses.
                            if (modelType == ModelType.SMMS_MINI)
                            {
                                result = "INV";
                            }
                            else
                            {
                                result = "INV1";
                            }
                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Value for Cmp1 on series with Comp_NUM 1, shown only while Cmp1 has a reading.
        /// </summary>
        public string C_CMP1_1_Num
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 1)
                        {
                            if (Cmp1 != null)
                            {
                                // The CR LF pair splits the text over two lines with the unit on
                                // the second; for example, CMP1_strval "45" becomes "45" with
                                // "rps" on the line below.
                                result = CMP1_strval + "\r\nrps";
                            }
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Tag "INV1" for Cmp1 on series with Comp_NUM 2; no modelType check applies here.
        /// </summary>
        public string C_CMP1_2_Name
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                        {
                            if (Cmp1 != null)
                            {
                                result = "INV1";
                            }
                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Same two-line "rps" form as C_CMP1_1_Num, but for series with Comp_NUM 2.
        /// </summary>
        public string C_CMP1_2_Num
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                        {
                            if (Cmp1 != null)
                            {
                                result = CMP1_strval + "\r\nrps";
                            }
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Tag "INV2" for Cmp2, given only for series with Comp_NUM 2 and only while Cmp2 has a
        /// reading.
        /// </summary>
        public string C_CMP2_2_Name
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                        {
                            if (Cmp2 != null)
                            {
                                result = "INV2";
                            }
                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Cmp2 value with the unit on a second line, e.g. CMP2_strval "30" gives "30" then "rps";
        /// empty unless Comp_NUM is 2 and Cmp2 has a reading.
        /// </summary>
        public string C_CMP2_2_Num
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                        {
                            if (Cmp2 != null)
                            {
                                result = CMP2_strval + "\r\nrps";
                            }
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Tag "TK1" for series with Comp_NUM 1; C_TK1_2_Name returns the same text for Comp_NUM 2,
        /// so the tag only changes which getter carries it.
        /// </summary>
        public string C_TK1_1_Name
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 1)
                        {
                            if (Tk1 != null)
                            {
                                result = "TK1";
                            }
                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// TK1_strval for Comp_NUM 1 series, empty when Tk1 has no reading.
        /// </summary>
        public string C_TK1_1_Num
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 1)
                        {
                            if (Tk1 != null)
                            {
                                result = TK1_strval;
                            }
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Tag "TK1" for the Comp_NUM 2 layout, under the same Tk1 check as C_TK1_2_Num.
        /// </summary>
        public string C_TK1_2_Name
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                        {
                            if (Tk1 != null)
                            {
                                result = "TK1";
                            }
                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// TK1_strval for Comp_NUM 2 series; exactly one of C_TK1_1_Num and this getter can be
        /// non-empty for a given series.
        /// </summary>
        public string C_TK1_2_Num
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                        {
                            if (Tk1 != null)
                            {
                                result = TK1_strval;
                            }
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Tag "TK2", given only for series with Comp_NUM 2 and only while Tk2 has a reading.
        /// </summary>
        public string C_TK2_2_Name
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                        {
                            if (Tk2 != null)
                            {
                                result = "TK2";
                            }
                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// TK2_strval under the same Comp_NUM 2 and Tk2 checks as C_TK2_2_Name.
        /// </summary>
        public string C_TK2_2_Num
        {
            get
            {
                var result = "";

                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                        {
                            if (Tk2 != null)
                            {
                                result = TK2_strval;
                            }
                        }
                    }
                }
                return result;
            }
        }

        //─────────────────────────
        // アニメーション用変数定義
        //─────────────────────────

        public string C_EXCHANGER_FanOut1_Image
        {
            get
            {
                // No_Image.png is the placeholder name returned whenever a picture does not apply.
                var result = "No_Image.png";

                // Both operands read the same property, so the result depends on IsValid alone:
                // TypeCode, the series record and the readings play no part in this picture.
                if ((IsValid == true) && (IsValid == true))
                {
                    result = "Fan1.png";
                }
                return result;
            }
        }

        /// <summary>
        /// Second fan picture: it needs IsValid as C_EXCHANGER_FanOut1_Image does, plus a non-null
        /// TypeCode whose series record has Fan_NUM 2; with any other Fan_NUM only the first fan
        /// picture shows.
        /// </summary>
        public string C_EXCHANGER_FanOut2_Image
        {
            get
            {
                var result = "No_Image.png";

                if ((IsValid == true) && (IsValid == true))
                {
                    if (TypeCode != null)
                    {
                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Fan_NUM == 2)
                        {
                            result = "Fan1.png";
                        }
                    }
                }
                return result;
            }
        }


        /// <summary>
        /// Line picture chosen by the checked code alone, with no series record or reading
        /// consulted.
        /// </summary>
        public string C_EXCHANGER_SD_Line_Image
        {
            get
            {
                var result = "No_Image.png";

                if (TypeCode != null)
                {
                    // A code for which CheckTypeCode returns 130 gives system_ex_SD.png; any other
                    // result, or a null TypeCode, keeps No_Image.png.
                    if (CheckTypeCode(TypeCode) == 130)
                    {
                        result = "system_ex_SD.png";
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Picture for the first unit on series with HeatExc_NUM 2. It passes a chain of gates
        /// (non-null TypeCode, HeatExc_NUM 2, Pmv1 present and at least 1, Cmp1 above 0), then
        /// picks a file by modelType and FourWay. For example, an SHRM_A unit with Pmv1 5, Cmp1 40
        /// and FourWay 1 gets Img02_2_1_heat_13.png; with FourWay 0 or null it gets
        /// Img02_2_1_cool_13.png.
        /// </summary>
        public string C_EXCHANGER2_1_Image
        {
            get
            {
                var result = "No_Image.png";


                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 2)
                    {
                        if (Pmv1 != null)
                        {
                            // Pmv1 of 0 keeps the placeholder; 1 or more lets the later checks
                            // run.
                            if (1 <= Pmv1)
                            {
                                // Cmp1 is compared with null elsewhere, so it is nullable; a null
                                // Cmp1 makes this lifted comparison false and keeps the
                                // placeholder just as a reading of 0 does.
                                if (0 < Cmp1)
                                {
                                    // SMMS_INF gets one fixed picture whatever FourWay reads, so
                                    // it has no heat variant.
                                    if (modelType == ModelType.SMMS_INF)
                                    {
                                        result = "Img02_code10-12_hexch_cool.png";
                                    }
                                    else if (modelType == ModelType.SHRM_A)
                                    {
                                        // A null FourWay falls to the cool picture, the same file
                                        // as a reading of 0 or below; only a positive reading
                                        // selects heat.
                                        if (FourWay != null)
                                        {
                                            if (0 < FourWay)
                                            {
                                                result = "Img02_2_1_heat_13.png";
                                            }
                                            else
                                            {
                                                result = "Img02_2_1_cool_13.png";
                                            }
                                        }
                                        else
                                        {
                                            result = "Img02_2_1_cool_13.png";
                                        }
                                    }
                                    else if (modelType == ModelType.SHRM_U)
                                    {
                                        // SHRM_U uses its own _30 file pair with the same heat or
                                        // cool rule as SHRM_A.
                                        if (FourWay != null)
                                        {
                                            if (0 < FourWay)
                                            {
                                                result = "Img02_2_1_heat_30.png";
                                            }
                                            else
                                            {
                                                result = "Img02_2_1_cool_30.png";
                                            }
                                        }
                                        else
                                        {
                                            result = "Img02_2_1_cool_30.png";
                                        }
                                    }
                                    else
                                    {
                                        // Every model type not matched above uses the plain 2_1
                                        // pair, again choosing cool for a null or non-positive
                                        // FourWay.
                                        if (FourWay != null)
                                        {
                                            if (0 < FourWay)
                                            {
                                                result = "Img02_2_1_heat.png";
                                            }
                                            else
                                            {
                                                result = "Img02_2_1_cool.png";
                                            }
                                        }
                                        else
                                        {
                                            result = "Img02_2_1_cool.png";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                return result;
            }
        }


        /// <summary>
        /// Picture for the second unit on series with HeatExc_NUM 2. It is gated on Pmv2 being
        /// present and at least 1, and on Cmp1 above 0, then chooses by modelType; for example,
        /// Pmv2 3 and Cmp1 20 on an SHRM_A unit with FourWay 2 gives Img02_2_2_heat_13.png.
        /// </summary>
        public string C_EXCHANGER2_2_Image
        {
            get
            {
                var result = "No_Image.png";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 2)
                    {
                        if (Pmv2 != null)
                        {
                            // Pmv2 of 0 keeps No_Image.png even when Pmv1 would let
                            // C_EXCHANGER2_1_Image show its picture.
                            if (1 <= Pmv2)
                            {
                                if (0 < Cmp1)
                                {
                                    // For SMMS_INF the result stays No_Image.png, so such a unit
                                    // shows a picture only through C_EXCHANGER2_1_Image.
                                    if (modelType == ModelType.SMMS_INF)
                                    {
                                    }
                                    else if (modelType == ModelType.SHRM_A)
                                    {
                                        if (FourWay != null)
                                        {
                                            if (0 < FourWay)
                                            {
                                                result = "Img02_2_2_heat_13.png";
                                            }
                                            else
                                            {
                                                result = "Img02_2_2_cool_13.png";
                                            }
                                        }
                                        else
                                        {
                                            result = "Img02_2_2_cool_13.png";
                                        }
                                    }
                                    else if (modelType == ModelType.SHRM_U)
                                    {
                                        // Unlike the other branches in this file, the SHRM_U
                                        // choice reads FourWay2, so the two SHRM_U pictures can
                                        // show different modes at once, e.g. FourWay 1 with
                                        // FourWay2 0 gives heat for the first and cool for the
                                        // second.
                                        if (FourWay2 != null)
                                        {
                                            if (0 < FourWay2)
                                            {
                                                result = "Img02_2_2_heat_30.png";
                                            }
                                            else
                                            {
                                                result = "Img02_2_2_cool_30.png";
                                            }
                                        }
                                        else
                                        {
                                            result = "Img02_2_2_cool_30.png";
                                        }
                                    }
                                    else  //上記以外
                                    {
                                        // Info is looked up again here; series whose record sets
                                        // SV5B get the code7 pair, all others the plain 2_2 pair,
                                        // both following the same heat or cool rule on FourWay.
                                        if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).SV5B)
                                        {
                                            if (FourWay != null)
                                            {
                                                if (0 < FourWay)
                                                {
                                                    result = "Img02_code7_hexchg2_heat.png";
                                                }
                                                else
                                                {
                                                    result = "Img02_code7_hexchg2_cool.png";
                                                }
                                            }
                                            else
                                            {
                                                // A null FourWay falls to the cool code7 picture,
                                                // matching a reading of 0 or below.
                                                result = "Img02_code7_hexchg2_cool.png";
                                            }

                                        }
                                        else
                                        {
                                            if (FourWay != null)
                                            {
                                                if (0 < FourWay)
                                                {
                                                    result = "Img02_2_2_heat.png";
                                                }
                                                else
                                                {
                                                    result = "Img02_2_2_cool.png";
                                                }
                                            }
                                            else
                                            {
                                                // A null FourWay gives the plain cool picture, as in
                                                // every other branch.
                                                result = "Img02_2_2_cool.png";
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Picture for the first unit on series with HeatExc_NUM 4. Gates are a non-null TypeCode,
        /// HeatExc_NUM 4, Pmv1 present and at least 1, and either Cmp1 or Cmp2 above 0. There is no
        /// SMMS_INF branch, so that type falls into the plain 4_1 pair.
        /// </summary>
        public string C_EXCHANGER4_1_Image
        {
            get
            {
                var result = "No_Image.png";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 4)
                    {
                        if (Pmv1 != null)
                        {
                            if (1 <= Pmv1)
                            {
                                // Either reading above 0 suffices; for example, Cmp1 0 with Cmp2
                                // 30 still shows a picture, and a null reading only makes its own
                                // side of the || false.
                                if ((0 < Cmp1) ||(0 < Cmp2))
                                {
                                    // SHRM_A takes the _14_15 pair; FourWay above 0 gives heat,
                                    // while 0, a negative value or null gives cool.
                                    if (modelType == ModelType.SHRM_A)
                                    {
                                        if (FourWay != null)
                                        {
                                            if (0 < FourWay)
                                            {
                                                result = "Img02_4_1_heat_14_15.png";
                                            }
                                            else
                                            {
                                                result = "Img02_4_1_cool_14_15.png";
                                            }
                                        }
                                        else
                                        {
                                            result = "Img02_4_1_cool_14_15.png";
                                        }
                                    }
                                    else if (modelType == ModelType.SHRM_U)
                                    {
                                        // SHRM_U takes the _31_32 pair under the same heat or cool
                                        // rule on FourWay.
                                        if (FourWay != null)
                                        {
                                            if (0 < FourWay)
                                            {
                                                result = "Img02_4_1_heat_31_32.png";
                                            }
                                            else
                                            {
                                                result = "Img02_4_1_cool_31_32.png";
                                            }
                                        }
                                        else
                                        {
                                            result = "Img02_4_1_cool_31_32.png";
                                        }
                                    }
                                    else
                                    {
                                        // All other model types take the plain 4_1 pair; for
                                        // example, FourWay 1 gives Img02_4_1_heat.png and a null
                                        // FourWay gives Img02_4_1_cool.png.
                                        if (FourWay != null)
                                        {
                                            if (0 < FourWay)
                                            {
                                                result = "Img02_4_1_heat.png";
                                            }
                                            else
                                            {
                                                result = "Img02_4_1_cool.png";
                                            }
                                        }
                                        else
                                        {
                                            result = "Img02_4_1_cool.png";
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
                return result;
            }
        }

    }
}
