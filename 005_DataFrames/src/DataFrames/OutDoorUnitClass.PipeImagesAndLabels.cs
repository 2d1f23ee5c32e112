/*
 * Computes read-only display strings for an outdoor unit frame: image file names for a base
 * picture and three pipe pictures, and label/value text pairs for readings. The image getters read
 * the drive, heat and cool mode strings, plus FlexMode and FourWay for the HR variants, to choose
 * a heat, cool, cool-or-heat or off/stop picture, and fall back to "No_Image.png" otherwise. The
 * label getters return a Name and a Num string that stay empty unless TypeCode is set, the model's
 * capability from ModelSeriesType.Info(CheckTypeCode(TypeCode)) allows it, and the underlying
 * reading is non-null. Every getter recomputes from the current property values on each read and
 * stores nothing, so callers can read them in any order.
 */
namespace DataFrames
{
    public partial class OutDoorUnitClass : Frame
    {
        /// <summary>
        /// Picks the HR base image by first switching on the value CheckTypeCode returns for
        /// TypeCode, then on the operating state. Each group of codes owns one image family: 13,
        /// 14/15, 30/33, 31/34 and 32. Inside a family, a drive mode other than "ON" gives the stop
        /// image. FlexMode 2 or 5 gives cool_or_heat. Any other FlexMode, including null, gives
        /// heat when FourWay is above zero and cool otherwise. For example, if CheckTypeCode
        /// returns 31, the drive is "ON", FlexMode is 1 and FourWay is 1, the result is
        /// "Tab2_OutUnit_Base_Code31_heat_HR.png".
        /// </summary>
        public string C_TAB2_BASE_Image_HR
        {
            get
            {
                // This default survives when TypeCode has no value or when CheckTypeCode returns a
                // code that no case lists.
                string img_str = "No_Image.png";
                // Case labels must be compile-time constants, so these const locals act as labels
                // exactly like the literal 14, 15, 30, 31 and 33 cases beside them.
                const byte typeCheck = 13;
                const byte typeCheck4 = 32;
                const byte typeCheck5 = 34;


                // Without a TypeCode no switch runs, and the default image is returned.
                if (TypeCode.HasValue)
                {
                    // The switch uses the result of CheckTypeCode, not TypeCode itself, so a new
                    // code needs a case label that matches what CheckTypeCode returns.
                    switch (CheckTypeCode(TypeCode))
                    {
                        case typeCheck:
                            // This is an exact, case-sensitive comparison with "ON"; null, "on" or
                            // any other text falls through to the stop image.
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                            {
                                // Nullable comparisons are lifted, so a null FlexMode compares
                                // unequal to both 2 and 5 and takes this branch, choosing heat or
                                // cool by FourWay.
                                if (FlexMode != 2 && FlexMode != 5)
                                {
                                    // A null FourWay, or a value of zero or below, selects the
                                    // cool image; only a positive value selects heat.
                                    if (FourWay != null && 0 < FourWay)
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code13_heat_HR.png";
                                    }
                                    else
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code13_cool_HR.png";
                                    }
                                }
                                else
                                {
                                    if (FlexMode != null)
                                    {
                                        // FlexMode 2 or 5 chooses the combined picture whatever
                                        // FourWay holds.
                                        img_str = "Tab2_OutUnit_Base_Code13_cool_or_heat_HR.png";
                                    }
                                    else
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code13_stop_HR.png";
                                    }
                                }
                            }
                            else
                            {
                                // This stop image is the same file as the one used for the null
                                // FlexMode branch above, so the family has three distinct
                                // pictures.
                                img_str = "Tab2_OutUnit_Base_Code13_stop_HR.png";
                            }
                            break;
                        // Codes 14 and 15 fall through to one body and share the Code14_15 image
                        // family.
                        case 14:
                        case 15:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                            {
                                if (FlexMode != 2 && FlexMode != 5)
                                {
                                    if (FourWay != null && 0 < FourWay)
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code14_15_heat_HR.png";
                                    }
                                    else
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code14_15_cool_HR.png";
                                    }
                                }
                                else
                                {
                                    if (FlexMode != null)
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code14_15_cool_or_heat_HR.png";
                                    }
                                    else
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code14_15_stop_HR.png";
                                    }
                                }
                            }
                            else
                            {
                                img_str = "Tab2_OutUnit_Base_Code14_15_stop_HR.png";
                            }
                            break;
                        // Codes 30 and 33 both use the Code30 images.
                        case 30:
                        case 33:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                            {
                                if (FlexMode != 2 && FlexMode != 5)
                                {
                                    if (FourWay != null && 0 < FourWay)
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code30_heat_HR.png";
                                    }
                                    else
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code30_cool_HR.png";
                                    }
                                }
                                else
                                {
                                    if (FlexMode != null)
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code30_cool_or_heat_HR.png";
                                    }
                                    else
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code30_stop_HR.png";
                                    }
                                }
                            }
                            else
                            {
                                img_str = "Tab2_OutUnit_Base_Code30_stop_HR.png";
                            }
                            break;
                        // Code 31 and typeCheck5 (34) share the Code31 images.
                        case 31:
                        case typeCheck5:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                            {
                                if (FlexMode != 2 && FlexMode != 5)
                                {
                                    if (FourWay != null && 0 < FourWay)
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code31_heat_HR.png";
                                    }
                                    else
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code31_cool_HR.png";
                                    }
                                }
                                else
                                {
                                    if (FlexMode != null)
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code31_cool_or_heat_HR.png";
                                    }
                                    else
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code31_stop_HR.png";
                                    }
                                }
                            }
                            else
                            {
                                img_str = "Tab2_OutUnit_Base_Code31_stop_HR.png";
                            }
                            break;
                        // typeCheck4 (32) has its own Code32 image family.
                        case typeCheck4:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                            {
                                if (FlexMode != 2 && FlexMode != 5)
                                {
                                    if (FourWay != null && 0 < FourWay)
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code32_heat_HR.png";
                                    }
                                    else
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code32_cool_HR.png";
                                    }
                                }
                                else
                                {
                                    if (FlexMode != null)
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code32_cool_or_heat_HR.png";
                                    }
                                    else
                                    {
                                        img_str = "Tab2_OutUnit_Base_Code32_stop_HR.png";
                                    }
                                }
                            }
                            else
                            {
                                img_str = "Tab2_OutUnit_Base_Code32_stop_HR.png";
                            }
                            break;
                    }
                }

                return img_str;
            }
        }
        /// <summary>
        /// Chooses the L pipe image from the mode strings alone. When the drive is "ON", heat is
        /// tested before cool, so if both read "ON" the later cool assignment wins. If neither
        /// reads "ON", the result stays "No_Image.png" even though the unit is driving. Any drive
        /// value other than "ON" gives the off image.
        /// </summary>
        public string C_TAB2_PIPE_L_Image
        {
            get
            {
                string img_str = "No_Image.png";

                if (DRIVE_MODE_DRIVE_strval == "ON")
                {
                    // The heat and cool checks are separate if statements, not else-if, so their
                    // order decides the winner when both are set.
                    if (DRIVE_MODE_HEAT_strval == "ON")
                    {
                        img_str = "Tab2_OutUnit_Base_pipe_heat.png";
                    }
                    if (DRIVE_MODE_COOL_strval == "ON")
                    {
                        img_str = "Tab2_OutUnit_Base_pipe_cool.png";
                    }
                }
                else
                {
                    // The off image is chosen whatever the heat and cool strings say.
                    img_str = "Tab2_OutUnit_Base_pipe_off.png";
                }

                return img_str;
            }
        }
        /// <summary>
        /// Same rules as C_TAB2_PIPE_L_Image, but it returns the _HP file names. For example, drive
        /// "ON" with only heat "ON" gives "Tab2_OutUnit_Base_pipe_heat_HP.png".
        /// </summary>
        public string C_TAB2_PIPE_L_Image_HP
        {
            get
            {
                string img_str = "No_Image.png";

                if (DRIVE_MODE_DRIVE_strval == "ON")
                {
                    if (DRIVE_MODE_HEAT_strval == "ON")
                    {
                        img_str = "Tab2_OutUnit_Base_pipe_heat_HP.png";
                    }
                    if (DRIVE_MODE_COOL_strval == "ON")
                    {
                        img_str = "Tab2_OutUnit_Base_pipe_cool_HP.png";
                    }
                }
                else
                {
                    img_str = "Tab2_OutUnit_Base_pipe_off_HP.png";
                }

                return img_str;
            }
        }
        /// <summary>
        /// HR form of the L pipe image. With the drive "ON" and FlexMode 2 or 5, it returns the
        /// cool_or_heat picture without looking at the heat or cool strings. With any other
        /// FlexMode, including null, it uses the same heat-then-cool override as the plain variant.
        /// A drive value other than "ON" gives the off_HR image.
        /// </summary>
        public string C_TAB2_PIPE_L_Image_HR
        {
            get
            {
                string img_str = "No_Image.png";

                if (DRIVE_MODE_DRIVE_strval == "ON")
                {
                    // A null FlexMode passes this test through lifted comparison, so the heat and
                    // cool strings decide the image.
                    if (FlexMode != 2 && FlexMode != 5)
                    {
                        if (DRIVE_MODE_HEAT_strval == "ON")
                        {
                            img_str = "Tab2_OutUnit_Base_pipe_heat_HR.png";
                        }
                        if (DRIVE_MODE_COOL_strval == "ON")
                        {
                            img_str = "Tab2_OutUnit_Base_pipe_cool_HR.png";
                        }
                    }
                    else
                    {
                        if (FlexMode != null)
                        {
                            img_str = "Tab2_OutUnit_Base_pipe_cool_or_heat_HR.png";
                        }
                        else
                        {
                            img_str = "Tab2_OutUnit_Base_pipe_off_HR.png";
                        }
                    }
                }
                else
                {
                    img_str = "Tab2_OutUnit_Base_pipe_off_HR.png";
                }

                return img_str;
            }
        }
        /// <summary>
        /// T pipe image, using the "pipe2" file names with the same logic as the L pipe: cool
        /// overrides heat when both are "ON", neither gives "No_Image.png", and drive not "ON"
        /// gives off.
        /// </summary>
        public string C_TAB2_PIPE_T_Image
        {
            get
            {
                string img_str = "No_Image.png";

                if (DRIVE_MODE_DRIVE_strval == "ON")
                {
                    if (DRIVE_MODE_HEAT_strval == "ON")
                    {
                        img_str = "Tab2_OutUnit_Base_pipe2_heat.png";
                    }
                    if (DRIVE_MODE_COOL_strval == "ON")
                    {
                        img_str = "Tab2_OutUnit_Base_pipe2_cool.png";
                    }
                }
                else
                {
                    img_str = "Tab2_OutUnit_Base_pipe2_off.png";
                }

                return img_str;
            }
        }
        /// <summary>
        /// _HP version of the T pipe image; the conditions match C_TAB2_PIPE_T_Image, and only the
        /// file names differ.
        /// </summary>
        public string C_TAB2_PIPE_T_Image_HP
        {
            get
            {
                string img_str = "No_Image.png";

                if (DRIVE_MODE_DRIVE_strval == "ON")
                {
                    if (DRIVE_MODE_HEAT_strval == "ON")
                    {
                        img_str = "Tab2_OutUnit_Base_pipe2_heat_HP.png";
                    }
                    if (DRIVE_MODE_COOL_strval == "ON")
                    {
                        img_str = "Tab2_OutUnit_Base_pipe2_cool_HP.png";
                    }
                }
                else
                {
                    img_str = "Tab2_OutUnit_Base_pipe2_off_HP.png";
                }

                return img_str;
            }
        }
        /// <summary>
        /// HR version of the T pipe image. FlexMode 2 or 5 gives pipe2_cool_or_heat_HR while
        /// driving. Otherwise the heat and cool strings decide, with cool winning when both are
        /// "ON".
        /// </summary>
        public string C_TAB2_PIPE_T_Image_HR
        {
            get
            {
                string img_str = "No_Image.png";

                if (DRIVE_MODE_DRIVE_strval == "ON")
                {
                    if (FlexMode != 2 && FlexMode != 5)
                    {
                        if (DRIVE_MODE_HEAT_strval == "ON")
                        {
                            img_str = "Tab2_OutUnit_Base_pipe2_heat_HR.png";
                        }
                        if (DRIVE_MODE_COOL_strval == "ON")
                        {
                            img_str = "Tab2_OutUnit_Base_pipe2_cool_HR.png";
                        }
                    }
                    else
                    {
                        if (FlexMode != null)
                        {
                            img_str = "Tab2_OutUnit_Base_pipe2_cool_or_heat_HR.png";
                        }
                        else
                        {
                            img_str = "Tab2_OutUnit_Base_pipe2_off_HR.png";
                        }
                    }
                }
                else
                {
                    img_str = "Tab2_OutUnit_Base_pipe2_off_HR.png";
                }

                return img_str;
            }
        }
        /// <summary>
        /// Top pipe image, using the "top_pipe" names with the same drive, heat and cool rules as
        /// the L and T pipe getters.
        /// </summary>
        public string C_TAB2_PIPE_TOP_Image
        {
            get
            {
                string img_str = "No_Image.png";

                if (DRIVE_MODE_DRIVE_strval == "ON")
                {
                    if (DRIVE_MODE_HEAT_strval == "ON")
                    {
                        img_str = "Tab2_OutUnit_top_pipe_heat.png";
                    }
                    if (DRIVE_MODE_COOL_strval == "ON")
                    {
                        img_str = "Tab2_OutUnit_top_pipe_cool.png";
                    }
                }
                else
                {
                    img_str = "Tab2_OutUnit_top_pipe_off.png";
                }

                return img_str;
            }
        }
        /// <summary>
        /// _HP top pipe image; its branching is identical to C_TAB2_PIPE_TOP_Image.
        /// </summary>
        public string C_TAB2_PIPE_TOP_Image_HP
        {
            get
            {
                string img_str = "No_Image.png";

                if (DRIVE_MODE_DRIVE_strval == "ON")
                {
                    if (DRIVE_MODE_HEAT_strval == "ON")
                    {
                        img_str = "Tab2_OutUnit_top_pipe_heat_HP.png";
                    }
                    if (DRIVE_MODE_COOL_strval == "ON")
                    {
                        img_str = "Tab2_OutUnit_top_pipe_cool_HP.png";
                    }
                }
                else
                {
                    img_str = "Tab2_OutUnit_top_pipe_off_HP.png";
                }

                return img_str;
            }
        }
        /// <summary>
        /// HR top pipe image, including the FlexMode 2 or 5 cool_or_heat case that the non-HR
        /// getters lack.
        /// </summary>
        public string C_TAB2_PIPE_TOP_Image_HR
        {
            get
            {
                string img_str = "No_Image.png";

                if (DRIVE_MODE_DRIVE_strval == "ON")
                {
                    if (FlexMode != 2 && FlexMode != 5)
                    {
                        if (DRIVE_MODE_HEAT_strval == "ON")
                        {
                            img_str = "Tab2_OutUnit_top_pipe_heat_HR.png";
                        }
                        if (DRIVE_MODE_COOL_strval == "ON")
                        {
                            img_str = "Tab2_OutUnit_top_pipe_cool_HR.png";
                        }
                    }
                    else
                    {
                        if (FlexMode != null)
                        {
                            img_str = "Tab2_OutUnit_top_pipe_cool_or_heat_HR.png";
                        }
                        else
                        {
                            img_str = "Tab2_OutUnit_top_pipe_off_HR.png";
                        }
                    }
                }
                else
                {
                    img_str = "Tab2_OutUnit_top_pipe_off_HR.png";
                }

                return img_str;
            }
        }
        /// <summary>
        /// Unit label for the capacity value, empty unless both Hp and TypeCode are non-null.
        /// Region "NA" picks "Ton" when capacityWeightUnit is 0 and "kBtu" for any other value;
        /// every other region gives "HP". For example, Region "NA" with capacityWeightUnit 1 yields
        /// "kBtu".
        /// </summary>
        public string C_HP_Name
        {
            get
            {
                string str = "";

                if (Hp != null && TypeCode != null)
                {
                    // This is an exact string comparison, so a null or differently cased region
                    // gets "HP".
                    if (Region == "NA")
                    {
                        if (capacityWeightUnit == 0)
                        {
                            str = "Ton";
                        }
                        else
                        {
                            str = "kBtu";
                        }
                    }
                    else
                    {
                        str = "HP";
                    }
                }

                return str;
            }
        }
        /// <summary>
        /// Returns the HP member directly and, unlike C_HP_Name and C_OutUnit_SYSHP_Num, applies no
        /// TypeCode or Hp check.
        /// </summary>
        public string C_HP_Num
        {
            get
            {
                return HP;
            }
        }

        /// <summary>
        /// Returns the "INV" label based on the compressor count of the model. With one compressor,
        /// it needs Cmp1 to be non-null. With two, either Cmp1 or Cmp2 is enough. Any other count,
        /// or a null TypeCode, leaves it empty.
        /// </summary>
        public string C_OutUnit_INV_Name
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    // ModelSeriesType.Info is called again for each comparison, so the second
                    // branch repeats the lookup.
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 1)
                    {
                        if (Cmp1 != null)
                        {
                            str = "INV";
                        }
                    }
                    else if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                    {
                        if (Cmp1 != null || Cmp2 != null)
                        {
                            str = "INV";
                        }
                    }
                }

                return str;
            }
        }
        /// <summary>
        /// Value paired with C_OutUnit_INV_Name. A one-compressor model shows CMP1_strval when Cmp1
        /// is set, and a two-compressor model shows CMP2_strval only when Cmp2 is set. So a
        /// two-compressor unit with Cmp1 set and Cmp2 null gets the "INV" label and an empty value.
        /// </summary>
        public string C_OutUnit_INV_Num
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 1)
                    {
                        if (Cmp1 != null)
                        {
                            str = CMP1_strval;
                        }
                    }
                    else if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
                    {
                        if (Cmp2 != null)
                        {
                            str = CMP2_strval;
                        }
                    }
                }

                return str;
            }
        }

        /// <summary>
        /// Label for the system horsepower value. It needs TypeCode and Hp to be non-null, then
        /// returns a Japanese literal when GetCultureType() returns "ja" and HP_Name_EN for any
        /// other culture.
        /// </summary>
        public string C_OutUnit_SYSHP_Name
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (TypeCode != null)
                    {
                        if (Hp != null)
                        {
                            if (GetCultureType() == "ja")
                            {
                                str = "馬力";
                            }
                            else
                            {
                                str = HP_Name_EN;
                            }
                        }
                    }
                }

                return str;
            }
        }
        /// <summary>
        /// Value paired with C_OutUnit_SYSHP_Name; it returns HP under the same TypeCode and Hp
        /// checks, so the label and value appear together.
        /// </summary>
        public string C_OutUnit_SYSHP_Num
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (Hp != null)
                    {
                        str = HP;
                    }
                }

                return str;
            }
        }

        /// <summary>
        /// Check code label, shown only when TypeCode and CHECK_CODE are both non-null. Both
        /// language variants end in a space, so the label can be joined directly with
        /// C_OutUnit_CHECKCODE_Num.
        /// </summary>
        public string C_OutUnit_CHECKCODE_Name
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (CHECK_CODE != null)
                    {
                        if (GetCultureType() == "ja")
                        {
                            str = "点検ｺｰﾄﾞ ";
                        }
                        else
                        {
                            str = "Check Code ";
                        }
                    }
                }

                return str;
            }
        }

        /// <summary>
        /// Returns CHECK_CODE under the same two null checks as its label, so a set code with a
        /// null TypeCode still shows nothing.
        /// </summary>
        public string C_OutUnit_CHECKCODE_Num
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (CHECK_CODE != null)
                    {
                        str = CHECK_CODE;
                    }
                }

                return str;
            }
        }

        /// <summary>
        /// Notice code label, gated on TypeCode and NOTICE_CODE. It picks the Japanese text for
        /// culture "ja" and the English text otherwise, each with a trailing space for joining to
        /// the value.
        /// </summary>
        public string C_OutUnit_NORTICECODE_Name
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (NOTICE_CODE != null)
                    {
                        if (GetCultureType() == "ja")
                        {
                            str = "通知ｺｰﾄﾞ ";
                        }
                        else
                        {
                            str = "Nortice Code ";
                        }
                    }
                }

                return str;
            }
        }

        /// <summary>
        /// Returns NOTICE_CODE when TypeCode and NOTICE_CODE are non-null, and an empty string
        /// otherwise.
        /// </summary>
        public string C_OutUnit_NORTICECODE_Num
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (NOTICE_CODE != null)
                    {
                        str = NOTICE_CODE;
                    }
                }

                return str;
            }
        }

        /// <summary>
        /// "TO" label, shown only when the model's TO flag from ModelSeriesType.Info is true and
        /// the To reading is non-null; a model without the flag never shows it.
        /// </summary>
        public string C_TO_Name
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TO)
                    {
                        if (To != null)
                        {
                            str = "TO";
                        }
                    }
                }

                return str;
            }
        }
        /// <summary>
        /// Returns TO_strval under the same model flag and To check as C_TO_Name, so the label and
        /// value are empty or filled together.
        /// </summary>
        public string C_TO_Num
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TO)
                    {
                        if (To != null)
                        {
                            str = TO_strval;
                        }
                    }
                }

                return str;
            }
        }

        /// <summary>
        /// "TL3" label, gated on the model's TL3 flag and a non-null Tl3 reading.
        /// </summary>
        public string C_TL3_Name
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TL3)
                    {
                        if (Tl3 != null)
                        {
                            str = "TL3";
                        }
                    }
                }

                return str;
            }
        }
        /// <summary>
        /// Returns TL3_strval under the same TL3 flag and Tl3 checks as its label.
        /// </summary>
        public string C_TL3_Num
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TL3)
                    {
                        if (Tl3 != null)
                        {
                            str = TL3_strval;
                        }
                    }
                }

                return str;
            }
        }

        /// <summary>
        /// "TS2" label, needing the model's TS2 flag and a non-null Ts2.
        /// </summary>
        public string C_TS2_Name
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TS2)
                    {
                        if (Ts2 != null)
                        {
                            str = "TS2";
                        }
                    }
                }

                return str;
            }
        }
        /// <summary>
        /// Returns TS2_strval when the model's TS2 flag is set and Ts2 is non-null.
        /// </summary>
        public string C_TS2_Num
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TS2)
                    {
                        if (Ts2 != null)
                        {
                            str = TS2_strval;
                        }
                    }
                }

                return str;
            }
        }

        /// <summary>
        /// "TS3" label, needing both the model's TS3 flag and a non-null Ts3.
        /// </summary>
        public string C_TS3_Name
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TS3)
                    {
                        if (Ts3 != null)
                        {
                            str = "TS3";
                        }
                    }
                }

                return str;
            }
        }

        /// <summary>
        /// Returns TS3_strval under the same TS3 flag and Ts3 checks as C_TS3_Name.
        /// </summary>
        public string C_TS3_Num
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TS3)
                    {
                        if (Ts3 != null)
                        {
                            str = TS3_strval;
                        }
                    }
                }

                return str;
            }
        }

        /// <summary>
        /// "TL1" label, gated on the model's TL1 flag and a non-null Tl1.
        /// </summary>
        public string C_TL1_Name
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TL1)
                    {
                        if (Tl1 != null)
                        {
                            str = "TL1";
                        }
                    }
                }

                return str;
            }
        }
        /// <summary>
        /// Returns TL1_strval when the TL1 flag is set and Tl1 is non-null.
        /// </summary>
        public string C_TL1_Num
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TL1)
                    {
                        if (Tl1 != null)
                        {
                            str = TL1_strval;
                        }
                    }
                }

                return str;
            }
        }

        /// <summary>
        /// "TL2" label for models whose HeatExc_NUM is 3 or 4. Unlike the flag-based labels above,
        /// this one is decided by the heat exchanger count. For example, HeatExc_NUM 4 with Tl2 set
        /// yields "TL2", while HeatExc_NUM 2 yields an empty string here.
        /// </summary>
        public string C_TL2_Name
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 4 || ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 3)
                    {
                        if (Tl2 != null)
                        {
                            str = "TL2";
                        }
                    }
                }

                return str;
            }
        }
        /// <summary>
        /// Returns TL2_strval under the same HeatExc_NUM 3 or 4 and Tl2 checks as C_TL2_Name.
        /// </summary>
        public string C_TL2_Num
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 4 || ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 3)
                    {
                        if (Tl2 != null)
                        {
                            str = TL2_strval;
                        }
                    }
                }

                return str;
            }
        }


        /// <summary>
        /// Gives the same "TL2" text as C_TL2_Name, but only when HeatExc_NUM is 2. The two guards
        /// cover separate values, so for a given heat exchanger count at most one of the two TL2
        /// labels is filled. For example, HeatExc_NUM 2 with Tl2 set makes this "TL2" and
        /// C_TL2_Name empty.
        /// </summary>
        public string C_TL2_2_Name
        {
            get
            {
                string str = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 2)
                    {
                        if (Tl2 != null)
                        {
                            str = "TL2";
                        }
                    }
                }

                return str;
            }
        }
    }
}
