/*
 * Maps an outdoor unit's type code and its current operating state to the file name of a base
 * picture. The read-only C_BASE_Image property passes TypeCode through CheckTypeCode and then
 * picks a heat, cool or stop variant for that code. DRIVE_MODE_DRIVE_strval decides between
 * running and stopped, and FourWay decides between heating and cooling. When TypeCode is null, or
 * the checked code has no case, the name "No_Image.png" is returned.
 */
namespace DataFrames
{
    public   partial class OutDoorUnitClass : global::DataFrames.Frame
    {
        

        /// <summary>
        /// Returns a file name only. The case labels are hexadecimal but the names use the decimal
        /// value, so 0x0E and 0x0F both give names built on "14_15", and 0x81 gives "129".
        /// </summary>
        public string C_BASE_Image
        {
            // Nothing is cached. Each read calls CheckTypeCode again, so the name follows whatever
            // TypeCode, DRIVE_MODE_DRIVE_strval and FourWay hold at the moment of the read.
            get
            {
                // This default is kept when TypeCode is null, or when CheckTypeCode returns a
                // value with no case below, such as 0x1E or 0x20.
                var img = "No_Image.png";
                // The null check guards only the CheckTypeCode call. The switch is the sole
                // statement under this if, so the return below runs on both branches.
                if (TypeCode != null)
                    switch (CheckTypeCode(TypeCode))
                    {
                        // Codes 0x00, 0x01 and 0x04 are stacked labels on one section, so all
                        // three share the base_code1_4 picture set.
                        case 0x00:
                        case 0x01:
                        case 0x04:
                            // The nested ifs rely on C# binding each else to the nearest open if:
                            // the first else picks cool inside the running branch, and the second
                            // picks stop. The match with "ON" is exact and case-sensitive, so
                            // null, "on" or any other text selects the stop image. For example,
                            // running with FourWay 2 gives base_code1_4_heat.png, while running
                            // with FourWay 0 or null gives base_code1_4_cool.png.
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code1_4_heat.png";
                                else img = "base_code1_4_cool.png";
                            else img = "base_code1_4_stop.png";
                            // C# requires every non-empty section to end in break, so stacked
                            // labels are the only way several codes can share one set of
                            // assignments.
                            break;
                        // 0x02 and 0x06 share the base_code2_6 images under the same heat, cool
                        // and stop rule.
                        case 0x02:
                        case 0x06:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code2_6_heat.png";
                                else img = "base_code2_6_cool.png";
                            else img = "base_code2_6_stop.png";
                            break;
                        // From here on, single-code cases follow the same three-way pattern, with
                        // the file name carrying the code in decimal.
                        case 0x03:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code3_heat.png";
                                else img = "base_code3_cool.png";
                            else img = "base_code3_stop.png";
                            break;
                        case 0x05:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code5_heat.png";
                                else img = "base_code5_cool.png";
                            else img = "base_code5_stop.png";
                            break;
                        // 0x1B (27) is grouped with 0x07 and reuses the base_code7 images instead
                        // of having its own set.
                        case 0x07:
                        case 0x1B:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code7_heat.png";
                                else img = "base_code7_cool.png";
                            else img = "base_code7_stop.png";
                            break;
                        case 0x08:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code8_heat.png";
                                else img = "base_code8_cool.png";
                            else img = "base_code8_stop.png";
                            break;
                        // In the same way, 0x1C (28) reuses the base_code9 images.
                        case 0x09:
                        case 0x1C:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code9_heat.png";
                                else img = "base_code9_cool.png";
                            else img = "base_code9_stop.png";
                            break;
                        // For 0x0A, 0x0B and 0x0C, FourWay is never read. A running unit of these
                        // codes therefore shows the cool image, for example base_code10_cool.png,
                        // whatever FourWay holds.
                        case 0x0A:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                img = "base_code10_cool.png";
                            else img = "base_code10_stop.png";
                            break;
                        case 0x0B:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                img = "base_code11_cool.png";
                            else img = "base_code11_stop.png";
                            break;
                        case 0x0C:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                img = "base_code12_cool.png";
                            else img = "base_code12_stop.png";
                            break;
                        // 0x0D (13) goes back to the full heat, cool and stop pattern after the
                        // three cool-only codes.
                        case 0x0D:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code13_heat.png";
                                else img = "base_code13_cool.png";
                            else img = "base_code13_stop.png";
                            break;
                        // 0x0E (14) and 0x0F (15) share the base_code14_15 images.
                        case 0x0E:
                        case 0x0F:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code14_15_heat.png";
                                else img = "base_code14_15_cool.png";
                            else img = "base_code14_15_stop.png";
                            break;
                        // 0x10 through 0x1A each have their own set, numbered 16 through 26 in the
                        // file names.
                        case 0x10:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code16_heat.png";
                                else img = "base_code16_cool.png";
                            else img = "base_code16_stop.png";
                            break;
                        case 0x11:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code17_heat.png";
                                else img = "base_code17_cool.png";
                            else img = "base_code17_stop.png";
                            break;
                        case 0x12:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code18_heat.png";
                                else img = "base_code18_cool.png";
                            else img = "base_code18_stop.png";
                            break;
                        case 0x13:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code19_heat.png";
                                else img = "base_code19_cool.png";
                            else img = "base_code19_stop.png";
                            break;
                        case 0x14:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code20_heat.png";
                                else img = "base_code20_cool.png";
                            else img = "base_code20_stop.png";
                            break;
                        case 0x15:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code21_heat.png";
                                else img = "base_code21_cool.png";
                            else img = "base_code21_stop.png";
                            break;
                        case 0x16:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code22_heat.png";
                                else img = "base_code22_cool.png";
                            else img = "base_code22_stop.png";
                            break;
                        case 0x17:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code23_heat.png";
                                else img = "base_code23_cool.png";
                            else img = "base_code23_stop.png";
                            break;
                        case 0x18:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code24_heat.png";
                                else img = "base_code24_cool.png";
                            else img = "base_code24_stop.png";
                            break;
                        case 0x19:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code25_heat.png";
                                else img = "base_code25_cool.png";
                            else img = "base_code25_stop.png";
                            break;
                        case 0x1A:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code26_heat.png";
                                else img = "base_code26_cool.png";
                            else img = "base_code26_stop.png";
                            break;
                        // The codes jump from 0x1D (29) to 0x23 (35). Values 0x1E through 0x22
                        // have no case and keep the default name.
                        case 0x1D:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code29_heat.png";
                                else img = "base_code29_cool.png";
                            else img = "base_code29_stop.png";
                            break;
                        case 0x23:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code35_heat.png";
                                else img = "base_code35_cool.png";
                            else img = "base_code35_stop.png";
                            break;
                        case 0x24:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code36_heat.png";
                                else img = "base_code36_cool.png";
                            else img = "base_code36_stop.png";
                            break;
                        case 0x25:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code37_heat.png";
                                else img = "base_code37_cool.png";
                            else img = "base_code37_stop.png";
                            break;
                        // 0x81 and 0x82 both map to the base_code129 images, 129 being the decimal
                        // form of 0x81.
                        case 0x81:
                        case 0x82:
                            if (DRIVE_MODE_DRIVE_strval == "ON")
                                if (FourWay != null && 0 < FourWay) img = "base_code129_heat.png";
                                else img = "base_code129_cool.png";
                            else img = "base_code129_stop.png";
                            break;
                        // Any other value from CheckTypeCode leaves img as "No_Image.png".
                        default:
                            break;
                    }
                    // Every path reaches this return, including a null TypeCode. Since img only
                    // ever holds string literals, the property never returns null.
                    return img;
            }
        }

    }
}
