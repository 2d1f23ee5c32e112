/*
 * Picks the file name of the base image to show for an outdoor unit, in two variants: a
 * high-resolution image for a small set of type codes, and a tab-2 image for a wider set. Both
 * getters read the same instance state. TypeCode, passed through CheckTypeCode, selects the image
 * family. DRIVE_MODE_DRIVE_strval chooses between a running image and a stop image, and FourWay
 * chooses heat or cool. FlexMode affects only the high-resolution getter, where it can select a
 * combined cool-or-heat image. Neither getter changes any state, so they can be read in any order
 * and any number of times, and each falls back to No_Image.png when the type code is absent or not
 * handled.
 */
using System;

namespace DataFrames
{
    public partial class OutDoorUnitClass : Frame
    {
        //グラフィック関連作業集合

        /// <summary>
        /// コード13用画像指示（コード34への流用も）
        /// </summary>
        public string C_BASE_Image_HR
        {
            // Builds the name in three steps: resolve the type code, pick the family by that
            // code's case, then decide running against stop. For a running unit, FlexMode is
            // tested before FourWay. Handled codes are 0x0D, 0x0E, 0x0F and 0x1E to 0x22. Each
            // family is named after the decimal value of its code, so 0x1E gives base_code30.
            // Every case repeats the same decision tree, so a change to the rules has to be made
            // in each case separately.
            get
            {
                //④通常
                //A-冷房-31:base_code31_cool_HR.png
                //A-暖房-31:base_code31_heat_HR.png
                //A-冷暖-31:base_code31_cool_or_heat_HR.png 
                //B-冷房-31:base_code31_cool_HR.png
                //B-暖房-31:base_code31_heat_HR.png
                //B-冷暖-31:base_code31_cool_or_heat_HR.png 
                //C-冷房-31:base_code31_cool_HR.png
                //C-暖房-31:base_code31_heat_HR.png
                //C-冷暖-:base_code31_cool_or_heat_HR.png 
                //D-冷房-31:base_code31_cool_HR.png
                //D-暖房-31:base_code31_heat_HR.png
                //D-冷暖-31:base_code31_cool_or_heat_HR.png 
                //A-停止-31:base_code31_stop_HR.png
                //B-停止-31:base_code31_stop_HR.png
                //C-停止-31:base_code31_stop_HR.png
                //D-停止-31:base_code31_stop_HR.png
                string image = "No_Image.png";
                // A null TypeCode skips both CheckTypeCode calls and leaves the fallback name
                // untouched.
                if (this.TypeCode != null)
                {
                    // CheckTypeCode can itself yield null for a non-null TypeCode; that result
                    // also leaves No_Image.png in place.
                    if (this.CheckTypeCode(this.TypeCode) != null)
                    {
                        // CheckTypeCode is called a second time here instead of reusing the tested
                        // result, so the switch relies on it returning the same value for the same
                        // TypeCode. Any result without a case below, such as 0x01 or 0x23, leaves
                        // the switch with No_Image.png.
                        switch (this.CheckTypeCode(this.TypeCode))
                        {
                            // Code 13. Example: drive ON, FlexMode 0x01 and FourWay 2 give
                            // base_code13_heat_HR.png. Drive ON with FlexMode 0x02 gives
                            // base_code13_cool_or_heat_HR.png whatever FourWay holds. Drive not ON
                            // gives base_code13_stop_HR.png whatever the other two fields hold.
                            case 0x0D:
                                // Only the exact string ON counts as running, because C# string
                                // equality is ordinal and case-sensitive. Any other value,
                                // including a null string, gives the stop image.
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    // FlexMode values 0x02 and 0x05 are the only ones that lead to
                                    // the combined cool-or-heat image. Every other value goes on
                                    // to the FourWay test.
                                    if ((FlexMode != 0x02) && (FlexMode != 0x05))
                                    {
                                        // A FourWay above zero means heat; zero or a negative
                                        // value means cool.
                                        if (FourWay > 0)
                                            image = "base_code13_heat_HR.png";
                                        else
                                            image = "base_code13_cool_HR.png";
                                    }
                                    else
                                    {
                                        if (FlexMode != null)
                                            image = "base_code13_cool_or_heat_HR.png";
                                        else
                                            image = "base_code13_stop_HR.png";
                                    }
                                }
                                else
                                    image = "base_code13_stop_HR.png";
                                // C# allows no fall-through between non-empty cases, so the name
                                // chosen in a case is final once break is reached.
                                break;

                            // Codes 14 and 15 are stacked labels over one body, so they always get
                            // the same code14_15 images. Giving them different images would mean
                            // splitting this case in two.
                            case 0x0E:
                            case 0x0F:
                                // Same drive, FlexMode and FourWay order as code 13. For example,
                                // drive ON with FlexMode 0x05 gives
                                // base_code14_15_cool_or_heat_HR.png.
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if ((FlexMode != 0x02) && (FlexMode != 0x05))
                                    {
                                        if (FourWay > 0)
                                            image = "base_code14_15_heat_HR.png";
                                        else
                                            image = "base_code14_15_cool_HR.png";
                                    }
                                    else
                                    {
                                        if (FlexMode != null)
                                            image = "base_code14_15_cool_or_heat_HR.png";
                                        else
                                            image = "base_code14_15_stop_HR.png";
                                    }
                                }
                                else
                                    image = "base_code14_15_stop_HR.png";
                                break;
                            // Code 30 uses the same tree as code 13; only the base_code30 prefix
                            // differs. Example: drive ON, FlexMode 0x03 and FourWay 0 give
                            // base_code30_cool_HR.png.
                            case 0x1E:
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if ((FlexMode != 0x02) && (FlexMode != 0x05))
                                    {
                                        if (FourWay > 0)
                                            image = "base_code30_heat_HR.png";
                                        else
                                            image = "base_code30_cool_HR.png";
                                    }
                                    else
                                    {
                                        if (FlexMode != null)
                                            image = "base_code30_cool_or_heat_HR.png";
                                        else
                                            image = "base_code30_stop_HR.png";
                                    }
                                }
                                else
                                    image = "base_code30_stop_HR.png";
                                break;
                            // Code 31, the code listed in the table comment above. Drive not ON
                            // gives base_code31_stop_HR.png, and drive ON with FourWay 1 and
                            // FlexMode 0x00 gives base_code31_heat_HR.png.
                            case 0x1F:
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if ((FlexMode != 0x02) && (FlexMode != 0x05))
                                    {
                                        if (FourWay > 0)
                                            image = "base_code31_heat_HR.png";
                                        else
                                            image = "base_code31_cool_HR.png";
                                    }
                                    else
                                    {
                                        if (FlexMode != null)
                                            image = "base_code31_cool_or_heat_HR.png";
                                        else
                                            image = "base_code31_stop_HR.png";
                                    }
                                }
                                else
                                    image = "base_code31_stop_HR.png";
                                break;
                            // Code 32 uses the same tree with the base_code32 prefix.
                            case 0x20:
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if ((FlexMode != 0x02) && (FlexMode != 0x05))
                                    {
                                        if (FourWay > 0)
                                            image = "base_code32_heat_HR.png";
                                        else
                                            image = "base_code32_cool_HR.png";
                                    }
                                    else
                                    {
                                        if (FlexMode != null)
                                            image = "base_code32_cool_or_heat_HR.png";
                                        else
                                            image = "base_code32_stop_HR.png";
                                    }
                                }
                                else
                                    image = "base_code32_stop_HR.png";
                                break;
                            // Code 33 uses the same tree with the base_code33 prefix. Example:
                            // drive ON and FlexMode 0x02 give base_code33_cool_or_heat_HR.png
                            // without FourWay being read.
                            case 0x21:
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if ((FlexMode != 0x02) && (FlexMode != 0x05))
                                    {
                                        if (FourWay > 0)
                                            image = "base_code33_heat_HR.png";
                                        else
                                            image = "base_code33_cool_HR.png";
                                    }
                                    else
                                    {
                                        if (FlexMode != null)
                                            image = "base_code33_cool_or_heat_HR.png";
                                        else
                                            image = "base_code33_stop_HR.png";
                                    }
                                }
                                else
                                    image = "base_code33_stop_HR.png";
                                break;
                            // Code 34 is given names with its own base_code34 prefix and follows
                            // the same tree as the other cases.
                            case 0x22:
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if ((FlexMode != 0x02) && (FlexMode != 0x05))
                                    {
                                        if (FourWay > 0)
                                            image = "base_code34_heat_HR.png";
                                        else
                                            image = "base_code34_cool_HR.png";
                                    }
                                    else
                                    {
                                        if (FlexMode != null)
                                            image = "base_code34_cool_or_heat_HR.png";
                                        else
                                            image = "base_code34_stop_HR.png";
                                    }
                                }
                                else
                                    image = "base_code34_stop_HR.png";
                                break;
                        }
                    }
                }
                // Returns the name set by the matched branch, or No_Image.png if nothing matched.
                // Every assignment is a string literal, so the result is never null.
                return image;
            }
        }


        /// <summary>
        /// 2応桁タブ用画像指示
        /// コード13-14-15は、画像用HRが欠落しておりアプリ作成時以外関与できないで、
        /// 手持ちの物でやむを得なく流用している
        /// </summary>
        public string C_TAB2_BASE_Image
        {
            // Builds the tab-2 name from drive state, FourWay and the type code. FlexMode is not
            // read, so only heat, cool and stop images exist here, with no combined image. Many
            // type codes share one family through stacked case labels; for example, Code7 serves
            // 0x07, 0x14, 0x17 and 0x1B, which are 7, 20, 23 and 27 in decimal. The codes
            // C_BASE_Image_HR handles from 0x1E to 0x22 have no case here.
            get
            {
                //④コードごとの画像
                //タブ2への展開後の旗配置に応じ、4方向吹出に合わせた画像を用意するものの	※アプリ作1.8.3.B1 現在
                //A-冷房-01:Tab2_OutUnit_Base_Code01_cool.png
                //A-暖房-01:Tab2_OutUnit_Base_Code01_heat.png
                //A-冷房-02:Tab2_OutUnit_Base_Code02_cool.png
                //A-暖房-02:Tab2_OutUnit_Base_Code02_heat.png
                //A-冷房-03:Tab2_OutUnit_Base_Code03_cool.png
                //A-暖房-03:Tab2_OutUnit_Base_Code03_heat.png
                //A-冷房-04:Tab2_OutUnit_Base_Code04_cool.png
                //A-暖房-04:Tab2_OutUnit_Base_Code04_heat.png
                //A-冷房-05:Tab2_OutUnit_Base_Code05_cool.png
                //A-暖房-05:Tab2_OutUnit_Base_Code05_heat.png
                //A-冷房-06:Tab2_OutUnit_Base_Code06_cool.png
                //A-暖房-06:Tab2_OutUnit_Base_Code06_heat.png
                //A-冷房-07:Tab2_OutUnit_Base_Code07_cool.png
                //A-暖房-07:Tab2_OutUnit_Base_Code07_heat.png
                //A-冷房-08:Tab2_OutUnit_Base_Code08_cool.png
                //A-暖房-08:Tab2_OutUnit_Base_Code08_heat.png
                //A-冷房-09:Tab2_OutUnit_Base_Code09_cool.png
                //A-暖房-09:Tab2_OutUnit_Base_Code09_heat.png
                //A-冷房-10:Tab2_OutUnit_Base_Code10_cool.png
                //A-冷房-11:Tab2_OutUnit_Base_Code11_cool.png
                //A-冷房-12:Tab2_OutUnit_Base_Code12_cool.png
                //A-冷房-13:Tab2_OutUnit_Base_Code13_cool.png
                //A-暖房-13:Tab2_OutUnit_Base_Code13_heat.png
                //	⑤冷暖つまり：stopに関わる画像のお知らせ
                //A-停止-01:Tab2_OutUnit_Base_Code1_4_stop.png
                //A-停止-02:Tab2_OutUnit_Base_Code2_6_stop.png
                //A-停止-03:Tab2_OutUnit_Base_Code3_stop.png
                //A-停止-04:Tab2_OutUnit_Base_Code1_4_stop.png
                //A-停止-05:Tab2_OutUnit_Base_Code5_stop.png
                //A-停止-06:Tab2_OutUnit_Base_Code2_6_stop.png
                //A-停止-07:Tab2_OutUnit_Base_Code7_stop.png
                //A-停止-08:Tab2_OutUnit_Base_Code8_stop.png
                //A-停止-09:Tab2_OutUnit_Base_Code9_stop.png
                //A-停止-10:Tab2_OutUnit_Base_Code10_stop.png
                //A-停止-11:Tab2_OutUnit_Base_Code11_stop.png
                //A-停止-12:Tab2_OutUnit_Base_Code12_stop.png
                //A-停止-13:Tab2_OutUnit_Base_Code13_stop.png
                //A-停止-14:Tab2_OutUnit_Base_Code14_15_stop.png
                //A-停止-15:Tab2_OutUnit_Base_Code14_15_stop.png
                //A-停止-16:Tab2_OutUnit_Base_Code1_4_stop.png
                //A-停止-17:Tab2_OutUnit_Base_Code5_stop.png
                //A-停止-18:Tab2_OutUnit_Base_Code3_stop.png
                //A-停止-19:Tab2_OutUnit_Base_Code2_6_stop.png
                //A-停止-20:Tab2_OutUnit_Base_Code7_stop.png
                //A-停止-21:Tab2_OutUnit_Base_Code8_stop.png
                //A-停止-22:Tab2_OutUnit_Base_Code9_stop.png
                //A-停止-23:Tab2_OutUnit_Base_Code7_stop.png
                //A-停止-24:Tab2_OutUnit_Base_Code8_stop.png
                //A-停止-25:Tab2_OutUnit_Base_Code25_stop.png
                //A-停止-26:Tab2_OutUnit_Base_Code9_stop.png
                //A-停止-27:Tab2_OutUnit_Base_Code7_stop.png
                //A-停止-28:Tab2_OutUnit_Base_Code9_stop.png
                //A-停止-29:Tab2_OutUnit_Base_Code29_stop.png //ここは、画像で、冷暖が作ってくれないので、逆4C的に作成している　ここから今回新規稼働させた
                //A-停止-35:Tab2_OutUnit_Base_Code35_stop.png
                //A-停止-36:Tab2_OutUnit_Base_Code36_stop.png
                //A-停止-37:Tab2_OutUnit_Base_Code37_stop.png
                //A-停止-129:Tab2_OutUnit_Base_Code129_stop.png
                //B-停止-35:Tab2_OutUnit_Base_Code35_stop.png
                //B-停止-36:Tab2_OutUnit_Base_Code36_stop.png
                //B-停止-37:Tab2_OutUnit_Base_Code37_stop.png
                //B-停止-129:Tab2_OutUnit_Base_Code129_stop.png
                string image = "No_Image.png";
                // As in the high-resolution getter, a null TypeCode leaves No_Image.png and skips
                // CheckTypeCode.
                if (this.TypeCode != null)
                {
                    // A null result from CheckTypeCode also keeps the fallback name.
                    if (this.CheckTypeCode(this.TypeCode) != null)
                    {
                        // The switch uses a second call's result, so it depends on CheckTypeCode
                        // being repeatable. Codes 0x1E to 0x22 and anything else without a case
                        // fall out with No_Image.png.
                        switch (this.CheckTypeCode(this.TypeCode))
                        {
                            // Codes 0, 1, 4 and 16 share the Code1_4 family. Example: 0x10, drive
                            // ON and FourWay 1 give Tab2_OutUnit_Base_Code1_4_heat.png.
                            case 0x00:
                            case 0x01:
                            case 0x04:
                            case 0x10:
                                // Only the exact string ON counts as running; any other value,
                                // null included, gives the stop image.
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    // FourWay above zero picks heat; zero or below picks cool.
                                    if (FourWay > 0)
                                        image = "Tab2_OutUnit_Base_Code1_4_heat.png";
                                    else
                                        image = "Tab2_OutUnit_Base_Code1_4_cool.png";
                                }
                                else
                                    image = "Tab2_OutUnit_Base_Code1_4_stop.png";
                                break;
                            // Codes 2, 6 and 19 share the Code2_6 family. For example, 0x13 with
                            // drive not ON gives Tab2_OutUnit_Base_Code2_6_stop.png.
                            case 0x02:
                            case 0x06:
                            case 0x13:
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if (FourWay > 0)
                                        image = "Tab2_OutUnit_Base_Code2_6_heat.png";
                                    else
                                        image = "Tab2_OutUnit_Base_Code2_6_cool.png";
                                }
                                else
                                    image = "Tab2_OutUnit_Base_Code2_6_stop.png";
                                break;
                            // Codes 3 and 18 share the Code3 family.
                            case 0x03:
                            case 0x12:
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if (FourWay > 0)
                                        image = "Tab2_OutUnit_Base_Code3_heat.png";
                                    else
                                        image = "Tab2_OutUnit_Base_Code3_cool.png";
                                }
                                else
                                    image = "Tab2_OutUnit_Base_Code3_stop.png";
                                break;
                            // Codes 5 and 17 share the Code5 family.
                            case 0x05:
                            case 0x11:
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if (FourWay > 0)
                                        image = "Tab2_OutUnit_Base_Code5_heat.png";
                                    else
                                        image = "Tab2_OutUnit_Base_Code5_cool.png";
                                }
                                else
                                    image = "Tab2_OutUnit_Base_Code5_stop.png";
                                break;
                            // Codes 7, 20, 23 and 27 share the Code7 family. Drive not ON for any
                            // of them gives Tab2_OutUnit_Base_Code7_stop.png.
                            case 0x07:
                            case 0x14:
                            case 0x17:
                            case 0x1B:
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if (FourWay > 0)
                                        image = "Tab2_OutUnit_Base_Code7_heat.png";
                                    else
                                        image = "Tab2_OutUnit_Base_Code7_cool.png";
                                }
                                else
                                    image = "Tab2_OutUnit_Base_Code7_stop.png";
                                break;
                            // Codes 8, 21 and 24 share the Code8 family.
                            case 0x08:
                            case 0x15:
                            case 0x18:
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if (FourWay > 0)
                                        image = "Tab2_OutUnit_Base_Code8_heat.png";
                                    else
                                        image = "Tab2_OutUnit_Base_Code8_cool.png";
                                }
                                else
                                    image = "Tab2_OutUnit_Base_Code8_stop.png";
                                break;
                            // Codes 9, 22, 26 and 28 share the Code9 family. Example: 0x1C, drive
                            // ON and FourWay 0 give Tab2_OutUnit_Base_Code9_cool.png.
                            case 0x09:
                            case 0x16:
                            case 0x1A:
                            case 0x1C:
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if (FourWay > 0)
                                        image = "Tab2_OutUnit_Base_Code9_heat.png";
                                    else
                                        image = "Tab2_OutUnit_Base_Code9_cool.png";
                                }
                                else
                                    image = "Tab2_OutUnit_Base_Code9_stop.png";
                                break;
                            // Codes 10, 11 and 12 have no heat image, and FourWay is not read. A
                            // running unit always gets the cool image: 0x0A with drive ON and
                            // FourWay 3 still gives Tab2_OutUnit_Base_Code10_cool.png.
                            case 0x0A:
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                    image = "Tab2_OutUnit_Base_Code10_cool.png";
                                else
                                    image = "Tab2_OutUnit_Base_Code10_stop.png";
                                break;
                            // Same cool-or-stop rule as code 10, using the Code11 family.
                            case 0x0B:
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                    image = "Tab2_OutUnit_Base_Code11_cool.png";
                                else
                                    image = "Tab2_OutUnit_Base_Code11_stop.png";
                                break;
                            // Same cool-or-stop rule as code 10, using the Code12 family.
                            case 0x0C:
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                    image = "Tab2_OutUnit_Base_Code12_cool.png";
                                else
                                    image = "Tab2_OutUnit_Base_Code12_stop.png";
                                break;
                            // Code 13 has a single-code family with heat, cool and stop images,
                            // unlike codes 10 to 12.
                            case 0x0D:
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if (FourWay > 0)
                                        image = "Tab2_OutUnit_Base_Code13_heat.png";
                                    else
                                        image = "Tab2_OutUnit_Base_Code13_cool.png";
                                }
                                else
                                    image = "Tab2_OutUnit_Base_Code13_stop.png";
                                break;
                            // Codes 14 and 15 share the Code14_15 family, as they do in
                            // C_BASE_Image_HR.
                            case 0x0E:
                            case 0x0F:
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if (FourWay > 0)
                                        image = "Tab2_OutUnit_Base_Code14_15_heat.png";
                                    else
                                        image = "Tab2_OutUnit_Base_Code14_15_cool.png";
                                }
                                else
                                    image = "Tab2_OutUnit_Base_Code14_15_stop.png";
                                break;
                            case 0x19://コード25
                                // Code 25 stands alone and uses the Code25 family with the usual
                                // heat, cool and stop split.
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if (FourWay > 0)
                                        image = "Tab2_OutUnit_Base_Code25_heat.png";
                                    else
                                        image = "Tab2_OutUnit_Base_Code25_cool.png";
                                }
                                else
                                    image = "Tab2_OutUnit_Base_Code25_stop.png";
                                break;
                            //ここは、画像で、冷暖が作ってくれないので、逆4C的に作成している
                            case 0x1D://コード29
                                // Code 29 follows the same heat, cool and stop split, naming its
                                // files Code29.
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if (FourWay > 0)
                                        image = "Tab2_OutUnit_Base_Code29_heat.png";
                                    else
                                        image = "Tab2_OutUnit_Base_Code29_cool.png";
                                }
                                else
                                    image = "Tab2_OutUnit_Base_Code29_stop.png";
                                break;
                            //ここから今回新規稼働させた
                            case 0x23:
                                // Codes 35, 36 and 37 (0x23 to 0x25) each have a family of their
                                // own, named after the decimal code. For example, 0x24 with drive
                                // ON and FourWay 2 gives Tab2_OutUnit_Base_Code36_heat.png.
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if (FourWay > 0)
                                        image = "Tab2_OutUnit_Base_Code35_heat.png";
                                    else
                                        image = "Tab2_OutUnit_Base_Code35_cool.png";
                                }
                                else
                                    image = "Tab2_OutUnit_Base_Code35_stop.png";
                                break;
                            case 0x24:
                                // Code 36 uses the same split with the Code36 prefix.
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if (FourWay > 0)
                                        image = "Tab2_OutUnit_Base_Code36_heat.png";
                                    else
                                        image = "Tab2_OutUnit_Base_Code36_cool.png";
                                }
                                else
                                    image = "Tab2_OutUnit_Base_Code36_stop.png";
                                break;
                            case 0x25:
                                // Code 37 uses the same split with the Code37 prefix.
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if (FourWay > 0)
                                        image = "Tab2_OutUnit_Base_Code37_heat.png";
                                    else
                                        image = "Tab2_OutUnit_Base_Code37_cool.png";
                                }
                                else
                                    image = "Tab2_OutUnit_Base_Code37_stop.png";
                                break;
                            // Codes 129 and 130 (0x81 and 0x82) share the Code129 family. Example:
                            // 0x82 with drive not ON gives Tab2_OutUnit_Base_Code129_stop.png.
                            case 0x81:
                            case 0x82:
                                if (DRIVE_MODE_DRIVE_strval == "ON")
                                {
                                    if (FourWay > 0)
                                        image = "Tab2_OutUnit_Base_Code129_heat.png";
                                    else
                                        image = "Tab2_OutUnit_Base_Code129_cool.png";
                                }
                                else
                                    image = "Tab2_OutUnit_Base_Code129_stop.png";
                                break;
                        }
                    }
                }
                // As with the high-resolution getter, the result is never null: either a matched
                // family name or No_Image.png.
                return image;
            }
        }
    }

}
