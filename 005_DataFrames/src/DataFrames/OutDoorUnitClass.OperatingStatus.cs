/*
 * Turns the raw operating-status fields of an outdoor unit into display strings and icon file
 * names, with one read-only property per field. Each getter reads fields and helpers of the
 * partial class, such as TypeCode, CheckTypeCode, ModelSeriesType.Info, CheckCodeCategory,
 * GetCultureType, temperatureUnit and modelType, and builds its result in a local variable. No
 * getter assigns any field, so the properties can be read in any order. Valve flags are gated by
 * the model series: an item the series lacks shows "----", and a supported item that has not been
 * read shows an empty string. Fault and stop codes are unpacked from bit fields into head,
 * category and number, notice codes split each byte into a two-bit group and a six-bit number, and
 * temperatures follow the selected unit.
 */
using System;

namespace DataFrames
{
    /// <summary>
    /// Represents outdoor unit
    /// </summary>
    public partial class OutDoorUnitClass : Frame
    {
        /// <summary>
        /// PMV6を文字に変換して返却する
        /// </summary>
        public string PMV6_strval
        {
            // Returns the raw Pmv6 value through ToString when the model series supports PMV6 and
            // "----" when it does not. The result is an empty string when TypeCode or Pmv6 is
            // null, so an empty cell means the value is not yet known rather than not fitted.
            get
            {
                // Starting from an empty string makes every unhandled path, such as a null
                // TypeCode or a null value, return "" instead of null.
                string val = "";

                if (this.TypeCode != null)
                {
                    // CheckTypeCode turns TypeCode into the value that ModelSeriesType.Info uses
                    // to look up the per-series flags. The PMV6 flag of that record decides
                    // whether this unit has the item at all.
                    if (ModelSeriesType.Info(CheckTypeCode(this.TypeCode)).PMV6)
                    {
                        if (Pmv6 != null)
                        {
                            val = Pmv6.ToString();
                        }
                    }
                    else
                    {
                        // Four dashes mark an item the series does not have, which keeps it
                        // distinct from the empty string used for missing data.
                        val = "----";
                    }
                }
                return val;
            }
        }

        /// <summary>
        /// SV41を文字に変換して返却する
        /// </summary>
        public string SV41_strval
        {
            // Has the same three outcomes as the other valve properties. It is empty when TypeCode
            // is null or Sv41 is unread, "----" when the series has no SV41, and otherwise ON or
            // OFF.
            get
            {
                string val = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(this.TypeCode)).SV41)
                    {
                        if (Sv41 != null)
                        {
                            // Only exactly 1 counts as ON. A value of 0, or any other value such
                            // as 2, gives OFF.
                            if (Sv41 == 1)
                            {
                                val = "ON";

                            }
                            else
                            {
                                val = "OFF";
                            }
                        }
                    }
                    else
                    {
                        val = "----";
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// SV42を文字に変換して返却する
        /// </summary>
        public string SV42_strval
        {
            // Follows the SV41 pattern, using the SV42 series flag and the Sv42 value.
            get
            {
                string val = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(this.TypeCode)).SV42)
                    {
                        if (Sv42 != null)
                        {
                            if (Sv42 == 1)
                            {
                                val = "ON";

                            }
                            else
                            {
                                val = "OFF";
                            }
                        }
                    }
                    else
                    {
                        val = "----";
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// SV3Dを文字に変換して返却する
        /// </summary>
        public string SV3D_strval
        {
            // Gated by the SV3D series flag. When the series has the item, the text depends on the
            // Sv3D value.
            get
            {
                string val = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(this.TypeCode)).SV3D)
                    {
                        if (Sv42 != null)
                        {
                            if (Sv3D != null)
                            {
                                // A value of 1 gives ON, and any other non-null value gives OFF.
                                if (Sv3D == 1)
                                {
                                    val = "ON";

                                }
                                else
                                {
                                    val = "OFF";
                                }
                            }
                        }
                    }
                    else
                    {
                        val = "----";
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// SV3Fを文字に変換して返却する
        /// </summary>
        public string SV3F_strval
        {
            // Uses the SV3F series flag and the Sv3F value, with the same ON/OFF/"----"/empty
            // outcomes as the other valve properties.
            get
            {
                string val = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(this.TypeCode)).SV3F)
                    {
                        if (Sv3F != null)
                        {
                            if (Sv3F == 1)
                            {
                                val = "ON";

                            }
                            else
                            {
                                val = "OFF";
                            }
                        }
                    }
                    else
                    {
                        val = "----";
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// SV5Bを文字に変換して返却する
        /// </summary>
        public string SV5B_strval
        {
            // Uses the SV5B series flag and the Sv5B value. A value of 1 reads ON, and 0 or any
            // other value reads OFF.
            get
            {
                string val = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(this.TypeCode)).SV5B)
                    {
                        if (Sv5B != null)
                        {
                            if (Sv5B == 1)
                            {
                                val = "ON";

                            }
                            else
                            {
                                val = "OFF";
                            }
                        }
                    }
                    else
                    {
                        val = "----";
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// SV2を文字に変換して返却する
        /// </summary>
        public string SV2_strval
        {
            // Uses the SV2 series flag and the Sv2 value, with the same rules as the other valve
            // properties.
            get
            {
                string val = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(this.TypeCode)).SV2)
                    {
                        if (Sv2 != null)
                        {
                            if (Sv2 == 1)
                            {
                                val = "ON";

                            }
                            else
                            {
                                val = "OFF";
                            }
                        }
                    }
                    else
                    {
                        val = "----";
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// SV6を文字に変換して返却する
        /// </summary>
        public string SV6_strval
        {
            // Uses the SV6 series flag and the Sv6 value, with the same rules as the other valve
            // properties.
            get
            {
                string val = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(this.TypeCode)).SV6)
                    {
                        if (Sv6 != null)
                        {
                            if (Sv6 == 1)
                            {
                                val = "ON";

                            }
                            else
                            {
                                val = "OFF";
                            }
                        }
                    }
                    else
                    {
                        val = "----";
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// SV7を文字に変換して返却する
        /// </summary>
        public string SV7_strval
        {
            // Uses the SV7 series flag and the Sv7 value, with the same rules as the other valve
            // properties.
            get
            {
                string val = "";

                if (TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(this.TypeCode)).SV7)
                    {
                        if (Sv7 != null)
                        {
                            if (Sv7 == 1)
                            {
                                val = "ON";

                            }
                            else
                            {
                                val = "OFF";
                            }
                        }
                    }
                    else
                    {
                        val = "----";
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// CHECKCODEを文字に変換して返却する
        /// </summary>
        public string CHECK_CODE
        {
            // Decodes the first two bytes of CheckCode into the short fault text. Both byte 0 and
            // byte 1 are indexed, so a non-null array shorter than two bytes throws
            // IndexOutOfRangeException.
            get
            {
                string val = "";

                if (this.CheckCode != null)
                {
                    // Both bytes being zero yields "---". A set backup bit on its own (0x80, 0x00)
                    // does not take this branch: it decodes as head 0, category index 0 and number
                    // 0, followed by the backup suffix.
                    if (this.CheckCode[0] == 0x00 && this.CheckCode[1] == 0x00)
                    {
                        val = "---";
                    }
                    else
                    {
                        byte code_head = 0;
                        byte code_no = 0;
                        byte code_category = 0;
                        int code_backup = 0;

                        // Bits 6-4 of byte 0 form the head digit, from 0 to 7. Bit 7 is the backup
                        // flag, and bits 3-2 take no part in the text.
                        code_head = (byte)((this.CheckCode[0] & 0b01110000) >> 4);
                        // The number has seven bits: bits 1-0 of byte 0 sit above bits 4-0 of byte
                        // 1, so it ranges from 0 to 127. For example, byte 0 = 0x12 and byte 1 =
                        // 0x2C give (0x02 << 5) | 0x0C = 64 + 12 = 76.
                        code_no = (byte)(((this.CheckCode[0] & 0b00000011) << 5) |
                                          (this.CheckCode[1] & 0b00011111));
                        // Bits 7-5 of byte 1 give the category index, from 0 to 7, into
                        // CheckCodeCategory. For byte 1 = 0x2C (0010 1100) the index is 1.
                        code_category = (byte)((this.CheckCode[1] & 0b11100000) >> 5);

                        // Bit 7 of byte 0 only controls the suffix added at the end. It does not
                        // change the head, number or category.
                        if ((this.CheckCode[0] & 0b10000000) != 0)
                        {
                            code_backup = 1;
                        }
                        else
                        {
                            code_backup = 0;
                        }

                        // A head of 0 is not printed, so the text begins with the category string.
                        // A non-zero head is written in front as a single digit.
                        if (code_head == 0)
                        {
                            // D2 pads the number to two digits, so 5 becomes "05". Numbers from
                            // 100 to 127 do not fit in two digits and are shown as "--" instead.
                            if (code_no < 100)
                            {
                                val = CheckCodeCategory[code_category] +
                                      code_no.ToString("D2");
                            }
                            else
                            {
                                val = CheckCodeCategory[code_category] + "--";
                            }
                        }
                        else
                        {
                            if (code_no < 100)
                            {
                                // In the example above, head 1, category index 1 and number 76
                                // give "1" followed by CheckCodeCategory[1] and then "76".
                                val = code_head.ToString() + CheckCodeCategory[code_category] +
                                      code_no.ToString("D2");
                            }
                            else
                            {
                                val = code_head.ToString() + CheckCodeCategory[code_category] + "--";
                            }
                        }

                        // The suffix is localized. The Japanese text is used when GetCultureType
                        // returns "ja", and "{Backup}" is used for any other culture.
                        if (code_backup != 0)
                        {
                            if (GetCultureType() == "ja")
                            {
                                val = val + "{ﾊﾞｯｸｱｯﾌﾟ}";
                            }
                            else
                            {
                                val = val + "{Backup}";
                            }
                        }
                    }
                }

                return val;
            }
        }
        /// <summary>
        /// CHECKCODEを文字に変換して返却する(フルサイズ)
        /// </summary>
        public string CHECK_CODE_full
        {
            // Long form of the check code, which also shows byte 2 as two uppercase hex digits
            // after " -". It reads three bytes. Unlike CHECK_CODE, it has no all-zero test and
            // does not look at the backup bit.
            get
            {
                string val = "";

                if (this.CheckCode != null)
                {
                    byte code_head = 0;
                    byte code_no = 0;
                    byte code_category = 0;

                    code_head = (byte)((this.CheckCode[0] & 0b01110000) >> 4);
                    code_no = (byte)(((this.CheckCode[0] & 0b00000011) << 5) |
                                      (this.CheckCode[1] & 0b00011111));
                    code_category = (byte)((this.CheckCode[1] & 0b11100000) >> 5);

                    if (code_head == 0)
                    {
                        // When the category string is "A" and the number is 0, dashes are printed
                        // in place of the code, followed by the detail byte. For example, byte 2 =
                        // 0x0B gives "--- -0B".
                        if ((CheckCodeCategory[code_category] == "A") && (code_no == 0))
                        {
                            val = "--- -" + this.CheckCode[2].ToString("X2");
                        }
                        else if (code_no < 100)
                        {
                            // With number 7 and byte 2 = 0xA0, this gives the category string,
                            // then "07", then " -A0".
                            val = CheckCodeCategory[code_category] +
                                  code_no.ToString("D2") + " -" + this.CheckCode[2].ToString("X2");
                        }
                        else
                        {
                            // Numbers from 100 to 127 again become "--", and the hex detail byte
                            // is still appended.
                            val = CheckCodeCategory[code_category] + "-- -" + this.CheckCode[2].ToString("X2");
                        }
                    }
                    else
                    {
                        if ((CheckCodeCategory[code_category] == "A") && (code_no == 0))
                        {
                            // A non-zero head keeps its prefix even in the dashed form, so head 2
                            // with byte 2 = 0x0B gives "2--- -0B".
                            val = code_head.ToString() + "--- -" + this.CheckCode[2].ToString("X2");
                        }
                        else if (code_no < 100)
                        {
                            val = code_head.ToString() + CheckCodeCategory[code_category] +
                                  code_no.ToString("D2") + " -" + this.CheckCode[2].ToString("X2");
                        }
                        else
                        {
                            val = code_head.ToString() + CheckCodeCategory[code_category] +
                                  "-- -" + this.CheckCode[2].ToString("X2");
                        }
                    }
                }

                return val;
            }
        }
        /// <summary>
        /// NOTICECODEを文字に変換して返却する
        /// </summary>
        public string NOTICE_CODE
        {
            // Formats only the first notice byte. Zero prints "---"; any other value prints its
            // top two bits as one digit, followed by its low six bits as two digits.
            get
            {
                string val = "";

                if (this.NoticeCode != null)
                {

                    if (this.NoticeCode[0] == 0)
                    {
                        val = val + "---";
                    }
                    else
                    {
                        // For example, 0x45 (0100 0101) gives (0x40 >> 6) = 1 and 0x05 = 5, which
                        // prints "105". The value 0xFF gives 3 and 63, which prints "363".
                        val = ((this.NoticeCode[0] & 0xC0) >> 6).ToString() +
                              ((byte)(this.NoticeCode[0] & 0x3F)).ToString("D2");
                    }

                }
                return val;
            }
        }
        /// <summary>
        /// NOTICECODE  No1を文字に変換して返却する
        /// </summary>
        public string NOTICE_CODE_no1
        {
            // Produces the same text as NOTICE_CODE from byte 0. The no2 to no5 properties apply
            // the same rule to bytes 1 to 4.
            get
            {
                string val = "";

                if (this.NoticeCode != null)
                {

                    if (this.NoticeCode[0] == 0)
                    {
                        val = val + "---";
                    }
                    else
                    {
                        val = ((this.NoticeCode[0] & 0xC0) >> 6).ToString() +
                              ((byte)(this.NoticeCode[0] & 0x3F)).ToString("D2");
                    }

                }
                return val;
            }
        }
        /// <summary>
        /// NOTICECODE  No2を文字に変換して返却する
        /// </summary>
        public string NOTICE_CODE_no2
        {
            // Reads index 1, so a non-null NoticeCode shorter than two bytes throws
            // IndexOutOfRangeException.
            get
            {
                string val = "";

                if (this.NoticeCode != null)
                {

                    if (this.NoticeCode[1] == 0)
                    {
                        val = val + "---";
                    }
                    else
                    {
                        val = ((this.NoticeCode[1] & 0xC0) >> 6).ToString() +
                              ((byte)(this.NoticeCode[1] & 0x3F)).ToString("D2");
                    }

                }
                return val;
            }
        }
        /// <summary>
        /// NOTICECODE  No3を文字に変換して返却する
        /// </summary>
        public string NOTICE_CODE_no3
        {
            // Applies the notice rule to index 2. For example, 0x81 gives 2 and 1, which prints
            // "201".
            get
            {
                string val = "";

                if (this.NoticeCode != null)
                {

                    if (this.NoticeCode[2] == 0)
                    {
                        val = val + "---";
                    }
                    else
                    {
                        val = ((this.NoticeCode[2] & 0xC0) >> 6).ToString() +
                              ((byte)(this.NoticeCode[2] & 0x3F)).ToString("D2");
                    }

                }
                return val;
            }
        }
        /// <summary>
        /// NOTICECODE  No4を文字に変換して返却する
        /// </summary>
        public string NOTICE_CODE_no4
        {
            // Applies the notice rule to index 3. A zero byte prints "---".
            get
            {
                string val = "";

                if (this.NoticeCode != null)
                {

                    if (this.NoticeCode[3] == 0)
                    {
                        val = val + "---";
                    }
                    else
                    {
                        val = ((this.NoticeCode[3] & 0xC0) >> 6).ToString() +
                              ((byte)(this.NoticeCode[3] & 0x3F)).ToString("D2");
                    }

                }
                return val;
            }
        }
        /// <summary>
        /// NOTICECODE No5を文字に変換して返却する
        /// </summary>
        public string NOTICE_CODE_no5
        {
            // Reads index 4, the last of the five bytes that NOTICE_CODE_full joins together.
            get
            {
                string val = "";

                if (this.NoticeCode != null)
                {

                    if (this.NoticeCode[4] == 0)
                    {
                        val = val + "---";
                    }
                    else
                    {
                        val = ((this.NoticeCode[4] & 0xC0) >> 6).ToString() +
                              ((byte)(this.NoticeCode[4] & 0x3F)).ToString("D2");
                    }

                }
                return val;

            }
        }
        /// <summary>
        /// DRIVEMODEを文字に変換して返却する
        /// </summary>
        public string DRIVE_MODE_DRIVE_strval
        {
            // Bit 0x80 of DriveMode is the run flag. The text is ON when the bit is set, OFF when
            // it is clear, and empty when DriveMode is null. For example, 0x88 gives ON.
            get
            {
                string val = "";

                if (this.DriveMode != null)
                {
                    if ((this.DriveMode & 0x80) != 0)
                    {
                        val = "ON";
                    }
                    else
                    {
                        val = "OFF";
                    }
                }

                return val;
            }
        }
        /// <summary>
        /// DRIVEMODEを文字に変換して返却する
        /// </summary>
        public string DRIVE_MODE_HEAT_strval
        {
            // Tests bit 0x08 only, without looking at the run bit. So 0x08 on its own reads ON
            // here, while DRIVE_MODE_DRIVE_strval reads OFF for the same value.
            get
            {
                string val = "";

                if (this.DriveMode != null)
                {
                    if ((this.DriveMode & 0x08) != 0)
                    {
                        val = "ON";
                    }
                    else
                    {
                        val = "OFF";
                    }
                }


                return val;
            }
        }
        /// <summary>
        /// DRIVEMODEを文字に変換して返却する
        /// </summary>
        public string DRIVE_MODE_COOL_strval
        {
            // Tests bit 0x04 only. The value 0x84 reads ON, and 0x80 reads OFF.
            get
            {
                string val = "";

                if (this.DriveMode != null)
                {
                    if ((this.DriveMode & 0x04) != 0)
                    {
                        val = "ON";
                    }
                    else
                    {
                        val = "OFF";
                    }
                }

                return val;
            }
        }
        /// <summary>
        /// DRIVEMODEを文字に変換して返却する
        /// </summary>
        public string DRIVE_MODE_All_strval
        {
            // Combines the three bits into one localized word: stop when 0x80 is clear, otherwise
            // heating or cooling. The Japanese words are chosen when GetCultureType returns "ja".
            get
            {
                string val = "";

                if (this.DriveMode != null)
                {
                    if ((this.DriveMode & 0x80) != 0)
                    {
                        // Heating is tested first, so a value with both 0x08 and 0x04 set, such as
                        // 0x8C, reads as heating. A running value with neither bit set, such as
                        // 0x80, leaves the text empty.
                        if ((this.DriveMode & 0x08) != 0)
                        {
                            if (GetCultureType() == "ja")
                            {
                                val = val + "暖房";
                            }
                            else
                            {
                                val = val + "Heating";
                            }

                        }
                        else if ((this.DriveMode & 0x04) != 0)
                        {
                            if (GetCultureType() == "ja")
                            {
                                val = val + "冷房";
                            }
                            else
                            {
                                val = val + "Cooling";
                            }

                        }
                    }
                    else
                    {
                        // Any value without bit 0x80 reads as stop, whatever the heat and cool
                        // bits hold. For example, 0x08 reads as stop.
                        if (GetCultureType() == "ja")
                        {
                            val = val + "停止";
                        }
                        else
                        {
                            val = val + "Stop";
                        }

                    }
                }

                return val;
            }
        }
        /// <summary>
        /// NOTICECODE_fullを文字に変換して返却する(フルサイズ)
        /// </summary>
        public string NOTICE_CODE_full
        {
            // Joins all five notice bytes with " / ", using the same per-byte rule as NOTICE_CODE.
            // Any array length other than exactly five returns an empty string, which also avoids
            // indexing past a short array.
            get
            {
                string val = "";

                if (this.NoticeCode != null)
                {
                    if (NoticeCode.Length == 5)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            // A zero byte prints "---" in its slot, so the five positions stay in
                            // a fixed order.
                            if (this.NoticeCode[i] == 0)
                            {
                                val = val + "---";
                            }
                            else
                            {
                                val = val + ((this.NoticeCode[i] & 0xC0) >> 6).ToString() +
                                      ((byte)(this.NoticeCode[i] & 0x3F)).ToString("D2");
                            }
                            // The separator is added only after slots 0 to 3, so the text has no
                            // trailing " / ". For example, the bytes 0x45, 0, 0, 0, 0 give "105 /
                            // --- / --- / --- / ---".
                            if (i < 4)
                            {
                                val = val + " / ";
                            }
                        }
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// BackUpを文字に変換して返却する
        /// </summary>
        public string BACKUP_strval
        {
            // Passes BackUp through unchanged and maps null to an empty string, so callers never
            // receive null.
            get
            {
                string val = "";

                if (this.BackUp != null)
                {

                    val = this.BackUp;

                }
                return val;
            }
        }
        /// <summary>
        /// NOTICE_CODEから表示するアイコンを取得
        /// </summary>
        public string NOTICECODE_Icon
        {
            // Picks notice2.png when the first notice byte is non-zero and notice0.png otherwise,
            // including when NoticeCode is null. Only byte 0 is tested, so codes that appear only
            // in bytes 1 to 4 keep notice0.png.
            get
            {
                string imgname = "notice0.png";

                if (this.NoticeCode != null)
                {
                    if (this.NoticeCode[0] != 0)
                    {
                        imgname = "notice2.png";
                    }
                    else
                    {
                        imgname = "notice0.png";
                    }
                }
                else
                {
                    imgname = "notice0.png";
                }
                return imgname;
            }
        }
        /// <summary>
        /// C-CODEから表示するアイコンを取得
        /// </summary>
        public string CHECKCODE_Icon
        {
            // Chooses notice1.png when any check-code bit other than the backup bit (bit 7 of byte
            // 0) is set, and notice0.png otherwise, including when CheckCode is null.
            get
            {
                string imgname = "notice0.png";

                if (this.CheckCode != null)
                {
                    // Masking byte 0 with 0x7F drops the backup flag. As a result, 0x80, 0x00
                    // shows notice0.png, even though CHECK_CODE prints a code with the backup
                    // suffix for those bytes.
                    if (((this.CheckCode[0] & 0x7f) == 0) &&
                        (this.CheckCode[1] == 0))
                    {
                        imgname = "notice0.png";
                    }
                    else
                    {
                        imgname = "notice1.png";
                    }
                }
                else
                {
                    imgname = "notice0.png";
                }
                return imgname;
            }
        }
        /// <summary>
        /// AddrをLINENOに変換して返却する
        /// </summary>
        public string LINEADDRESS_strval
        {
            // Derives a line number from Addr only for the unit whose No is 1. Every other unit,
            // and a null Addr, gives an empty string.
            get
            {
                string val = "";

                if (this.Addr != null)
                {
                    if (No == 1)
                    {
                        // Subtracts 128 and adds 1, so Addr 128 gives "1" and Addr 135 gives "8".
                        val = (this.Addr - 128 + 1).ToString();
                    }
                }

                return val;
            }
        }
        /// <summary>
        /// OILLVCHKを文字に変換して返却する
        /// </summary>
        public string OILLVCHK_strval
        {
            // Treats OilLvChk as two flags, with a set bit shown as NG. Bit 0 controls the first
            // bracket and bit 1 the second. Values outside 0 to 3 fall to default and give an
            // empty string.
            get
            {
                string val = "";

                if (this.OilLvChk != null)
                {
                    switch (this.OilLvChk)
                    {
                        case 0:
                            val = "[OK][OK]";
                            break;
                        case 1:
                            // A value of 1 sets only bit 0, so only the first position reads NG.
                            val = "[NG][OK]";
                            break;
                        case 2:
                            val = "[OK][NG]";
                            break;
                        case 3:
                            val = "[NG][NG]";
                            break;
                        default:
                            break;
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// CMPFORCESTOPを文字に変換して返却する
        /// </summary>
        public string CMPFORCESTOP_strval
        {
            // Shows CmpForceStop as two bracketed bits, with bit 1 first and bit 0 second, so 2
            // gives "[1][0]". Values outside 0 to 3 give an empty string.
            get
            {
                string val = "";

                if (this.CmpBackup != null)
                {
                    switch (this.CmpForceStop)
                    {
                        case 0:
                            val = "[0][0]";
                            break;
                        case 1:
                            val = "[0][1]";
                            break;
                        case 2:
                            val = "[1][0]";
                            break;
                        case 3:
                            val = "[1][1]";
                            break;
                        default:
                            break;
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// CMPBACKUPを文字に変換して返却する
        /// </summary>
        public string CMPBACKUP_strval
        {
            // Shows CmpBackup with bit 0 in the first bracket and bit 1 in the second, the reverse
            // order of CMPFORCESTOP_strval. So 1 gives "[1][0]" and 2 gives "[0][1]".
            get
            {
                string val = "";

                if (this.CmpBackup != null)
                {
                    switch (this.CmpBackup)
                    {
                        case 0:
                            val = "[0][0]";
                            break;
                        case 1:
                            val = "[1][0]";
                            break;
                        case 2:
                            val = "[0][1]";
                            break;
                        case 3:
                            val = "[1][1]";
                            break;
                        default:
                            break;
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// UC0 SH0 PMV1を文字に変換して返却する
        /// </summary>
        public string UC0SH0PMV1_strval
        {
            // Shows the PMV1 values for UC and SH as "UC / SH", or UC alone for type codes 10 to
            // 12. When the unit setting is not Celsius, each value goes through
            // TemperatureConverter.CelsiusToFahrenheit and is printed with one decimal.
            get
            {
                string val = "";

                if (this.TypeCode != null)
                {
                    // CheckTypeCode may return null. That case takes the outer else branch below,
                    // which shows the same two-value form.
                    byte? type_code = CheckTypeCode(this.TypeCode);

                    if(type_code != null)
                    {
                        byte code = (byte)type_code;
                        // Codes 10 through 12 inclusive show Uc0_pmv1 on its own, and there
                        // Sh0_pmv1 may be null without blanking the text.
                        if (code >= 10 && code <= 12)
                        {
                            // 室外機単品の場合は、単独で表示する
                            if (this.Uc0_pmv1 != null)
                            {
                                // In Celsius the value's own ToString is used, so the digits shown
                                // depend on the stored value. The Fahrenheit branch fixes exactly
                                // one decimal with F1.
                                if (temperatureUnit == TemperatureUnit.CELCIUS)
                                {
                                    val = this.Uc0_pmv1.ToString();
                                }
                                else // Units.Fahrenheit.
                                {
                                    val = TemperatureConverter.CelsiusToFahrenheit((decimal)Uc0_pmv1).ToString("F1");
                                }
                            }
                        }
                        else
                        {
                            if (this.Uc0_pmv1 != null)
                            {
                                // Both values must be present. If either is null, the text stays
                                // empty instead of showing half a pair.
                                if (this.Sh0_pmv1 != null)
                                {
                                    if (temperatureUnit == TemperatureUnit.CELCIUS)
                                    {
                                        val = this.Uc0_pmv1.ToString() + " / " + this.Sh0_pmv1.ToString();
                                    }
                                    else // Units.Fahrenheit.
                                    {
                                        decimal uc0_pmv1 = TemperatureConverter.CelsiusToFahrenheit((decimal)Uc0_pmv1);
                                        decimal sh0_pmv1 = TemperatureConverter.CelsiusToFahrenheit((decimal)Sh0_pmv1);
                                        val = uc0_pmv1.ToString("F1") + " / " + sh0_pmv1.ToString("F1");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Gives the same two-value output as the other branch, for a type code
                        // that CheckTypeCode could not resolve.
                        if (this.Uc0_pmv1 != null)
                        {
                            if (this.Sh0_pmv1 != null)
                            {
                                if (temperatureUnit == TemperatureUnit.CELCIUS)
                                {
                                    val = this.Uc0_pmv1.ToString() + " / " + this.Sh0_pmv1.ToString();
                                }
                                else // Units.Fahrenheit.
                                {
                                    var uc0_pmv1 = TemperatureConverter.CelsiusToFahrenheit((decimal)Uc0_pmv1);
                                    var sh0_pmv1 = TemperatureConverter.CelsiusToFahrenheit((decimal)Sh0_pmv1);
                                    val = uc0_pmv1.ToString("F1") + " / " + sh0_pmv1.ToString("F1");
                                }
                            }
                        }
                    }
                }

                return val;
            }
        }
        /// <summary>
        /// UC0 SH0 PMV1を文字に変換して返却する
        /// </summary>
        public string UCSHactPMV1_strval
        {
            // Mirrors UC0SH0PMV1_strval for the Ucact_pmv1 and Shact_pmv1 values. It has the same
            // single-value case for type codes 10 to 12 and the same pair rule otherwise.
            get
            {
                string val = "";

                if (this.TypeCode != null)
                {
                    byte? type_code = CheckTypeCode(this.TypeCode);

                    if (type_code != null)
                    {
                        byte code = (byte)type_code;
                        // Codes 10 to 12 need only Ucact_pmv1. Every other code, and an unresolved
                        // one, needs both values.
                        if (code >= 10 && code <= 12)
                        {
                            // 室外機単品の場合は、単独で表示する
                            if (this.Ucact_pmv1 != null)
                            {
                                if (temperatureUnit == TemperatureUnit.CELCIUS)
                                {
                                    val = this.Ucact_pmv1.ToString();
                                }
                                else // Units.Fahrenheit.
                                {
                                    val = TemperatureConverter.CelsiusToFahrenheit((decimal)Ucact_pmv1).ToString("F1");
                                }
                            }
                        }
                        else
                        {
                            if (this.Ucact_pmv1 != null)
                            {
                                if (this.Shact_pmv1 != null)
                                {
                                    if (temperatureUnit == TemperatureUnit.CELCIUS)
                                    {
                                        val = this.Ucact_pmv1.ToString() + " / " + this.Shact_pmv1.ToString();
                                    }
                                    else // Units.Fahrenheit.
                                    {
                                        decimal ucact_pmv1 = TemperatureConverter.CelsiusToFahrenheit((decimal)Ucact_pmv1);
                                        decimal shact_pmv1 = TemperatureConverter.CelsiusToFahrenheit((decimal)Shact_pmv1);
                                        val = ucact_pmv1.ToString("F1") + " / " + shact_pmv1.ToString("F1");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (this.Ucact_pmv1 != null)
                        {
                            if (this.Shact_pmv1 != null)
                            {
                                if (temperatureUnit == TemperatureUnit.CELCIUS)
                                {
                                    val = this.Ucact_pmv1.ToString() + " / " + this.Shact_pmv1.ToString();
                                }
                                else // Units.Fahrenheit.
                                {
                                    var ucact_pmv1 = TemperatureConverter.CelsiusToFahrenheit((decimal)Ucact_pmv1);
                                    var shact_pmv1 = TemperatureConverter.CelsiusToFahrenheit((decimal)Shact_pmv1);
                                    val = ucact_pmv1.ToString("F1") + " / " + shact_pmv1.ToString("F1");
                                }
                            }
                        }
                    }
                }

                return val;
            }
        }
        /// <summary>
        /// UC0 SH0 PMV2を文字に変換して返却する
        /// </summary>
        public string UC0SH0PMV2_strval
        {
            // Unlike PMV1, there is no type-code check here. The pair is shown whenever both
            // Uc0_pmv2 and Sh0_pmv2 are non-null, even when TypeCode is null.
            get
            {
                string val = "";

                if (this.Uc0_pmv2 != null)
                {
                    if (this.Sh0_pmv2 != null)
                    {
                        if (temperatureUnit == TemperatureUnit.CELCIUS)
                        {
                            val = this.Uc0_pmv2.ToString() + " / " + this.Sh0_pmv2.ToString();
                        }
                        else // Units.Fahrenheit.
                        {
                            var uc0_pmv2 = TemperatureConverter.CelsiusToFahrenheit((decimal)Uc0_pmv2);
                            var sh0_pmv2 = TemperatureConverter.CelsiusToFahrenheit((decimal)Sh0_pmv2);
                            val = uc0_pmv2.ToString("F1") + " / " + sh0_pmv2.ToString("F1");
                        }
                    }
                }

                return val;
            }
        }
        /// <summary>
        /// UCSH PMV2 actPMVを文字に変換して返却する
        /// </summary>
        public string UCSHactPMV2_strval
        {
            // Pairs Ucact_pmv2 and Shact_pmv2 under the same rules as UC0SH0PMV2_strval: both must
            // be non-null, and the unit setting picks Celsius or one-decimal Fahrenheit.
            get
            {
                string val = "";

                if (this.Ucact_pmv2 != null)
                {
                    if (this.Shact_pmv2 != null)
                    {
                        if (temperatureUnit == TemperatureUnit.CELCIUS)
                        {
                            val = this.Ucact_pmv2.ToString() + " / " + this.Shact_pmv2.ToString();
                        }
                        else // Units.Fahrenheit.
                        {
                            var ucact_pmv2 = TemperatureConverter.CelsiusToFahrenheit((decimal)Ucact_pmv2);
                            var shact_pmv2 = TemperatureConverter.CelsiusToFahrenheit((decimal)Shact_pmv2);
                            val = ucact_pmv2.ToString("F1") + " / " + shact_pmv2.ToString("F1");
                        }
                    }
                }

                return val;
            }
        }
        /// <summary>
        /// UC0 SH0 PMV3を文字に変換して返却する
        /// </summary>
        public string UC0SH0PMV3_strval
        {
            // Applies the same pair rule as PMV2 to Uc0_pmv3 and Sh0_pmv3, with no type-code
            // check.
            get
            {
                string val = "";

                if (this.Uc0_pmv3 != null)
                {
                    if (this.Sh0_pmv3 != null)
                    {
                        if (temperatureUnit == TemperatureUnit.CELCIUS)
                        {
                            val = this.Uc0_pmv3.ToString() + " / " + this.Sh0_pmv3.ToString();
                        }
                        else // Units.Fahrenheit.
                        {
                            var uc0_pmv3 = TemperatureConverter.CelsiusToFahrenheit((decimal)Uc0_pmv3);
                            var sh0_pmv3 = TemperatureConverter.CelsiusToFahrenheit((decimal)Sh0_pmv3);
                            val = uc0_pmv3.ToString("F1") + " / " + sh0_pmv3.ToString("F1");
                        }
                    }
                }

                return val;
            }
        }
        /// <summary>
        /// UCSH PMV3 actPMVを文字に変換して返却する
        /// </summary>
        public string UCSHactPMV3_strval
        {
            // Pairs Ucact_pmv3 and Shact_pmv3. The text is empty unless both are non-null.
            get
            {
                string val = "";

                if (this.Ucact_pmv3 != null)
                {
                    if (this.Shact_pmv3 != null)
                    {
                        if (temperatureUnit == TemperatureUnit.CELCIUS)
                        {
                            val = this.Ucact_pmv3.ToString() + " / " + this.Shact_pmv3.ToString();
                        }
                        else // Units.Fahrenheit.
                        {
                            var ucact_pmv3 = TemperatureConverter.CelsiusToFahrenheit((decimal)Ucact_pmv3);
                            var shact_pmv3 = TemperatureConverter.CelsiusToFahrenheit((decimal)Shact_pmv3);
                            val = ucact_pmv3.ToString("F1") + " / " + shact_pmv3.ToString("F1");
                        }
                    }
                }

                return val;
            }
        }
        /// <summary>
        /// UC0 PMV4を文字に変換して返却する
        /// </summary>
        public string UC0PMV4_strval
        {
            // Shows a single value with no SH counterpart and no type-code check. It is empty when
            // Uc0_pmv4 is null.
            get
            {
                string val = "";

                if (this.Uc0_pmv4 != null)
                {
                    if (temperatureUnit == TemperatureUnit.CELCIUS)
                    {
                        val = this.Uc0_pmv4.ToString();
                    }
                    else // Units.Fahrenheit.
                    {
                        val = TemperatureConverter.CelsiusToFahrenheit((decimal)Uc0_pmv4).ToString("F1");
                    }
                }


                return val;
            }
        }
        /// <summary>
        /// UCSH PMV4 actPMVを文字に変換して返却する
        /// </summary>
        public string UCSHactPMV4_strval
        {
            // Requires a non-null TypeCode, but chooses the layout from the modelType field rather
            // than from the type code's value.
            get
            {
                string val = "";
                if (this.TypeCode != null)
                {
                    // ModelType.SMMS_INF shows UC alone and needs only Ucact_pmv4. Every other
                    // model type needs both values for the "UC / SH" form.
                    switch (modelType)
                    {
                        case ModelType.SMMS_INF:
                            // SMMSの場合でも、INFの場合は、UCの情報を表示
                            if (this.Ucact_pmv4 != null)
                            {
                                if (temperatureUnit == TemperatureUnit.CELCIUS)
                                {
                                    val = this.Ucact_pmv4.ToString();
                                }
                                else // Units.Fahrenheit.
                                {
                                    var ucact_pmv4 = TemperatureConverter.CelsiusToFahrenheit((decimal)Ucact_pmv4);
                                    val = ucact_pmv4.ToString("F1");
                                }
                            }
                            break;
                        default:
                            // それ以外は、UC/SHで2項目
                            if (this.Ucact_pmv4 != null)
                            {
                                if (this.Shact_pmv4 != null)
                                {
                                    if (temperatureUnit == TemperatureUnit.CELCIUS)
                                    {
                                        val = this.Ucact_pmv4.ToString() + " / " + this.Shact_pmv4.ToString();
                                    }
                                    else // Units.Fahrenheit.
                                    {
                                        decimal ucact_pmv4 = TemperatureConverter.CelsiusToFahrenheit((decimal)Ucact_pmv4);
                                        decimal shact_pmv4 = TemperatureConverter.CelsiusToFahrenheit((decimal)Shact_pmv4);
                                        val = ucact_pmv4.ToString("F1") + " / " + shact_pmv4.ToString("F1");
                                    }
                                }
                            }
                            break;
                    }
                }

                return val;
            }
        }
        /// <summary>
        /// システム停止信号を文字に変換して返却する
        /// </summary>
        public string SYSTEMSTOPSIGNAL_strval
        {
            // Decodes SystemStopSignal with the same bit layout as CheckCode: head, seven-bit
            // number and category. It appends byte 2 after "-" and byte 4 in parentheses, both as
            // two uppercase hex digits. It reads indices 0, 1, 2 and 4, so the array must hold at
            // least five bytes, and byte 3 is not shown.
            get
            {
                string val = "";

                if (this.SystemStopSignal != null)
                {
                    byte code_head = 0;
                    byte code_no = 0;
                    byte code_category = 0;

                    code_head = (byte)((this.SystemStopSignal[0] & 0b01110000) >> 4);
                    code_no = (byte)(((this.SystemStopSignal[0] & 0b00000011) << 5) |
                                      (this.SystemStopSignal[1] & 0b00011111));
                    code_category = (byte)((this.SystemStopSignal[1] & 0b11100000) >> 5);

                    if (code_head == 0)
                    {
                        // When the category string is "A" and the number is 0, dashes are printed.
                        // For example, byte 2 = 0x1A and byte 4 = 0x05 give "--- -1A(05)".
                        if ((CheckCodeCategory[code_category] == "A") && (code_no == 0))
                        {
                            val = "--- -" + this.SystemStopSignal[2].ToString("X2") +
                                  "(" + this.SystemStopSignal[4].ToString("X2") + ")";
                        }
                        else
                        {
                            // Numbers from 100 to 127 are not replaced with "--" here; D2 prints
                            // them with three digits, so 120 gives "120". The separator is "-"
                            // without the space that CHECK_CODE_full uses.
                            val = CheckCodeCategory[code_category] +
                                  code_no.ToString("D2") + "-" + this.SystemStopSignal[2].ToString("X2")
                                  + "(" + this.SystemStopSignal[4].ToString("X2") + ")";
                        }
                    }
                    else
                    {
                        if ((CheckCodeCategory[code_category] == "A") && (code_no == 0))
                        {
                            // With a non-zero head such as 3, the dashed form becomes "3---
                            // -1A(05)".
                            val = code_head.ToString() + "--- -" + this.SystemStopSignal[2].ToString("X2") +
                                  "(" + this.SystemStopSignal[4].ToString("X2") + ")";
                        }
                        else
                        {
                            val = code_head.ToString() + CheckCodeCategory[code_category] +
                                  code_no.ToString("D2") + "-" + this.SystemStopSignal[2].ToString("X2")
                                  + "(" + this.SystemStopSignal[4].ToString("X2") + ")";
                        }
                    }
                }

                return val;
            }
        }
        /// <summary>
        /// ユニット停止信号を文字に変換して返却する
        /// </summary>
        public string UNITSTOPSIGNAL_strval
        {
            // Uses the same formatting rules as SYSTEMSTOPSIGNAL_strval, applied to
            // UnitStopSignal. It also reads indices 0, 1, 2 and 4, so the array needs at least
            // five bytes.
            get
            {
                string val = "";

                if (this.UnitStopSignal != null)
                {
                    byte code_head = 0;
                    byte code_no = 0;
                    byte code_category = 0;

                    code_head = (byte)((this.UnitStopSignal[0] & 0b01110000) >> 4);
                    code_no = (byte)(((this.UnitStopSignal[0] & 0b00000011) << 5) |
                                      (this.UnitStopSignal[1] & 0b00011111));
                    code_category = (byte)((this.UnitStopSignal[1] & 0b11100000) >> 5);

                    if (code_head == 0)
                    {
                        // When the category string is "A" and the number is 0, dashes are printed
                        // in place of the code, and the hex values of bytes 2 and 4 still follow.
                        if ((CheckCodeCategory[code_category] == "A") && (code_no == 0))
                        {
                            val = "--- -" + this.UnitStopSignal[2].ToString("X2") +
                                  "(" + this.UnitStopSignal[4].ToString("X2") + ")";
                        }
                        else
                        {
                            val = CheckCodeCategory[code_category] +
                                  code_no.ToString("D2") + "-" + this.UnitStopSignal[2].ToString("X2")
                                  + "(" + this.UnitStopSignal[4].ToString("X2") + ")";
                        }
                    }
                    else
                    {
                        if ((CheckCodeCategory[code_category] == "A") && (code_no == 0))
                        {
                            val = code_head.ToString() + "--- -" + this.UnitStopSignal[2].ToString("X2") +
                                  "(" + this.UnitStopSignal[4].ToString("X2") + ")";
                        }
                        else
                        {
                            val = code_head.ToString() + CheckCodeCategory[code_category] +
                                  code_no.ToString("D2") + "-" + this.UnitStopSignal[2].ToString("X2")
                                  + "(" + this.UnitStopSignal[4].ToString("X2") + ")";
                        }
                    }
                }

                return val;
            }
        }
        /// <summary>
        /// 四方弁PMVを文字に変換して返却する
        /// </summary>
        public string FOURWAY_strval
        {
            // Uses the same gate as the SV properties with the FourWay series flag. The text is
            // "----" when the series lacks the flag, ON for a value of 1, OFF for any other
            // non-null value, and empty when the value or TypeCode is null.
            get
            {
                string val = "";

                if (this.TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(this.TypeCode)).FourWay)
                    {
                        if (this.FourWay != null)
                        {
                            if (this.FourWay == 1)
                            {
                                val = "ON";

                            }
                            else
                            {
                                val = "OFF";
                            }
                        }
                    }
                    else
                    {
                        val = "----";
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// 四方弁2PMVを文字に変換して返却する
        /// </summary>
        public string FOURWAY2_strval
        {
            // Same rules as FOURWAY_strval, using the FourWay2 series flag and the FourWay2 value.
            get
            {
                string val = "";

                if (this.TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(this.TypeCode)).FourWay2)
                    {
                        if (this.FourWay2 != null)
                        {
                            if (this.FourWay2 == 1)
                            {
                                val = "ON";

                            }
                            else
                            {
                                val = "OFF";
                            }
                        }
                    }
                    else
                    {
                        val = "----";
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// 四方弁3PMVを文字に変換して返却する
        /// </summary>
        public string FOURWAY3_strval
        {
            // Same rules as FOURWAY_strval, using the FourWay3 series flag and the FourWay3 value.
            get
            {
                string val = "";

                if (this.TypeCode != null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(this.TypeCode)).FourWay3)
                    {
                        if (this.FourWay3 != null)
                        {
                            if (this.FourWay3 == 1)
                            {
                                val = "ON";

                            }
                            else
                            {
                                val = "OFF";
                            }
                        }
                    }
                    else
                    {
                        val = "----";
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// 推定冷暖房能力を文字に変換して返却する
        /// </summary>
        public string EstimatedCapacity_strval
        {
            // Interprets EstimatedCapacity as a 32-bit value stored in the opposite byte order. It
            // swaps the bytes, divides by 1000, and prints one decimal. A null value gives an
            // empty string.
            get
            {
                string val = "";

                if (EstimatedCapacity != null)
                {
                    // Working on a uint makes the right shift of the top byte fill with zeros, so
                    // the swapped result carries no sign bits.
                    uint bigEndian = (uint)EstimatedCapacity;

                    // Reverses the four bytes. For example, 0x10270000 becomes 0x00002710, which
                    // is 10000.
                    bigEndian =
                        ((bigEndian & 0xff) << 24) |
                        ((bigEndian & 0xff00) << 8) |
                        ((bigEndian & 0xff0000) >> 8) |
                        ((bigEndian & 0xff000000) >> 24);

                    // 10000 / 1000.0 = 10.0, which prints as "10.0", and 12300 prints as "12.3".
                    // F1 uses the current culture's decimal separator.
                    double estCapa = bigEndian / 1000.0;

                    val = estCapa.ToString("F1");
                }

                return val;
            }
        }
        /// <summary>
        /// EERを文字に変換して返却する
        /// </summary>
        public string EER_strval
        {
            get
            {
                string val = "";

                if (Eer != null)
                {
                    // Eer holds tenths, so 35 becomes 3.5 and prints as "3.5", with the decimal
                    // separator taken from the current culture.
                    double eer = (int)Eer / 10.0;
                    val = eer.ToString("F1");
                }

                return val;
            }
        }
    }
}
