/*
 * Turns the raw, nullable readings held by the outdoor-unit frame into display strings, one
 * read-only property per reading. Every getter returns an empty string when its source field is
 * null, so a missing reading shows as a blank rather than throwing. Otherwise a value is rendered
 * in one of a few ways: as a DIP-switch bit pattern, as ON/OFF, as a number scaled or decoded from
 * its raw form, or as its plain ToString. The getters read only the class's fields and the
 * CheckCodeCategory table and keep no state of their own. They can be read in any order, and each
 * read recomputes from the current fields.
 */
namespace DataFrames
{
    public partial class OutDoorUnitClass : Frame
    {
        public string DIPSW101_strval
        {
            get
            {
                // The null test comes first because the masks and shifts below are lifted over a
                // nullable value; without it a missing reading would be formatted as "[]" rather
                // than as an empty string.
                if (DipSW101 != null)
                {
                    // Each mask picks one switch and the shift brings it down to 0 or 1, printed
                    // most significant first: 0x0A (binary 1010) gives "[1010]". Bits above bit 3
                    // are masked off, so 0x1A gives the same string.
                    string dipswvalue = string.Format("[{0}{1}{2}{3}]", ((DipSW101 & 0x08) >> 3), ((DipSW101 & 0x04) >> 2),
                                                       ((DipSW101 & 0x02) >> 1), ((DipSW101 & 0x01)));
                    return dipswvalue;
                }
                else
                {
                    return "";
                }
            }
        }

        public string DIPSW102_strval
        {
            get
            {
                if (DipSW102 != null)
                {
                    // Same four-switch layout as DipSW101, bit 3 leftmost; 0x05 gives "[0101]".
                    string dipswvalue = string.Format("[{0}{1}{2}{3}]", ((DipSW102 & 0x08) >> 3), ((DipSW102 & 0x04) >> 2),
                                                       ((DipSW102 & 0x02) >> 1), ((DipSW102 & 0x01)));
                    return dipswvalue;
                }
                else
                {
                    return "";
                }
            }
        }

        public string DIPSW103_strval
        {
            get
            {
                if (DipSW103 != null)
                {
                    // Four positions again, from bit 3 down to bit 0; 0x0F gives "[1111]" and 0x00
                    // gives "[0000]".
                    string dipswvalue = string.Format("[{0}{1}{2}{3}]", ((DipSW103 & 0x08) >> 3),
                                                ((DipSW103 & 0x04) >> 2),
                                                ((DipSW103 & 0x02) >> 1),
                                                ((DipSW103 & 0x01)));
                    return dipswvalue;
                }
                else
                {
                    return "";
                }

            }
        }

        public string DIPSW104_strval
        {
            get
            {
                if (DipSW104 != null)
                {
                    // Same four-bit rendering; 0x08 gives "[1000]".
                    string dipswvalue = string.Format("[{0}{1}{2}{3}]", ((DipSW104 & 0x08) >> 3),
                                                ((DipSW104 & 0x04) >> 2),
                                                ((DipSW104 & 0x02) >> 1),
                                                ((DipSW104 & 0x01)));
                    return dipswvalue;
                }
                else
                {
                    return "";
                }

            }
        }

        public string DIPSW105_strval
        {
            get
            {
                if (DipSW105 != null)
                {
                    // Same four-bit rendering; 0x01 gives "[0001]".
                    string dipswvalue = string.Format("[{0}{1}{2}{3}]", ((DipSW105 & 0x08) >> 3),
                                                ((DipSW105 & 0x04) >> 2),
                                                ((DipSW105 & 0x02) >> 1),
                                                ((DipSW105 & 0x01)));
                    return dipswvalue;
                }
                else
                {
                    return "";
                }

            }
        }

        public string DIPSW106_strval
        {
            get
            {
                if (DipSW106 != null)
                {
                    // Only two positions are shown, taken from bits 3 and 2, so bits 1 and 0 never
                    // reach the string: 0x0C gives "[11]", 0x04 gives "[01]" and 0x03 gives
                    // "[00]".
                    string dipswvalue = string.Format("[{0}{1}]",
                                                      ((DipSW106 & 0x08) >> 3), ((DipSW106 & 0x04) >> 2));
                    return dipswvalue;
                }
                else
                {
                    return "";
                }
            }
        }

        public string CMP1HEATER_strval
        {
            get
            {
                if (Cmp1Heater != null)
                {
                    // Any nonzero value counts as ON here, unlike the flags further down that
                    // accept only exactly 1; a raw 2 still shows "ON".
                    if (Cmp1Heater == 0)
                    {
                        return "OFF";
                    }
                    else
                    {
                        return "ON";
                    }
                }
                else
                {
                    return "";
                }
            }
        }

        public string CMP2HEATER_strval
        {
            get
            {
                if (Cmp2Heater != null)
                {
                    // Same rule as the first compressor heater: zero is OFF and every other value
                    // is ON.
                    if (Cmp2Heater == 0)
                    {
                        return "OFF";
                    }
                    else
                    {
                        return "ON";
                    }
                }
                else
                {
                    return "";
                }
            }
        }

        public string ACCUMHEATER_strval
        {
            get
            {
                if (AccumHeater != null)
                {
                    // Zero is OFF and any other value is ON, matching the two compressor heater
                    // properties.
                    if (AccumHeater == 0)
                    {
                        return "OFF";
                    }
                    else
                    {
                        return "ON";
                    }
                }
                else
                {
                    return "";
                }
            }
        }
        public string PWRONTIME_strval
        {
            get
            {
                if (PwrOnTime != null)
                {
                    // The raw value is multiplied by 4 before display, so a raw 25 shows as "100".
                    double pwrontime = (double)(PwrOnTime * 4);
                    return pwrontime.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        public string PRECHECKCODE_strval
        {
            get
            {
                // Stays empty when PreCheckCode is null, and that empty string is what the caller
                // gets back.
                string prechkstr = "";

                if (PreCheckCode != null)
                {
                    byte cateInfo = 0;
                    byte errCdInfo = 0;
                    byte iduInfoNo = 0;
                    // The first two bytes pack three fields. Bits 6 to 4 of byte 0 give a category
                    // digit from 0 to 7; with byte 0 = 0x12 the category is 1.
                    cateInfo = (byte)((PreCheckCode[0] & 0x70) >> 4);
                    // The error number takes bits 1 and 0 of byte 0 as its top two bits and bits 4
                    // to 0 of byte 1 as the rest, giving 0 to 127. With bytes 0x12 and 0x45 that
                    // is (2 << 5) | 5 = 69.
                    errCdInfo = (byte)(((PreCheckCode[0] & 0x03) << 5) | (PreCheckCode[1] & 0x1F));
                    // Bits 7 to 5 of byte 1 give 0 to 7, used as an index into CheckCodeCategory,
                    // so that table needs an entry for every index that can appear; with byte 1 =
                    // 0x45 the index is 2. Bytes 2 and 4 are also read below, so the array must
                    // hold at least five bytes or indexing throws.
                    iduInfoNo = (byte)((PreCheckCode[1] & 0xE0) >> 5);
                    // Category 0 gets no leading digit, and any other category is printed in front
                    // of the code. Continuing the example with category 1, byte 2 = 0xAB and byte
                    // 4 = 0x07, the result is "1", then the entry at index 2, then "69 -AB(07)".
                    if (0 == cateInfo)
                    {
                        // Entry "A" with error number 0 is shown as a "---" placeholder instead of
                        // "A00", giving for example "--- -AB(07)".
                        if ((CheckCodeCategory[iduInfoNo] == "A") && (errCdInfo == 0))
                        {
                            prechkstr = "--- -" + PreCheckCode[2].ToString("X2") + "(" + PreCheckCode[4].ToString("X2") + ")";
                        }
                        else
                        {
                            // D2 pads the error number to at least two digits, so 5 becomes "05"
                            // while 100 stays "100"; bytes 2 and 4 follow as two-digit uppercase
                            // hex.
                            prechkstr = CheckCodeCategory[iduInfoNo] + errCdInfo.ToString("D2") + " -" + PreCheckCode[2].ToString("X2") + "(" + PreCheckCode[4].ToString("X2") + ")";
                        }

                    }
                    else
                    {
                        if ((CheckCodeCategory[iduInfoNo] == "A") && (errCdInfo == 0))
                        {
                            // Same placeholder as in the category-0 branch, with the category
                            // digit in front: "3--- -AB(07)" for category 3.
                            prechkstr = cateInfo.ToString() + "---" + " -" + PreCheckCode[2].ToString("X2") + "(" + PreCheckCode[4].ToString("X2") + ")";
                        }
                        else
                        {
                            prechkstr = cateInfo.ToString() + CheckCodeCategory[iduInfoNo] + errCdInfo.ToString("D2") + " -" + PreCheckCode[2].ToString("X2") + "(" + PreCheckCode[4].ToString("X2") + ")";
                        }
                    }
                }
                return prechkstr;
            }
        }

        public string PROTECTSTOP_strval
        {
            get
            {
                string protectstopstr = "";

                if (ProtectStop != null)
                {
                    // Printed with the value's own ToString and no scaling, as are the other stop
                    // fields below; a raw 3 shows "3".
                    protectstopstr = ProtectStop.ToString();
                }

                return protectstopstr;
            }
        }

        public string CTRLSTOP_strval
        {
            get
            {
                string ctrlstopstr = "";

                if (CtrlStop != null)
                {
                    ctrlstopstr = CtrlStop.ToString();
                }

                return ctrlstopstr;
            }
        }

        public string MODECHGSTOP_strval
        {
            get
            {
                string modechgstopstr = "";

                if (ModeChgStop != null)
                {
                    modechgstopstr = ModeChgStop.ToString();
                }

                return modechgstopstr;
            }
        }

        public string THERMOOFFORIDUFPSTOP_strval
        {
            get
            {
                string thermooffstopstr = "";

                if (ThermoOffOrIduFPStop != null)
                {
                    // Plain value with no mapping; null stays an empty string.
                    thermooffstopstr = ThermoOffOrIduFPStop.ToString();
                }

                return thermooffstopstr;
            }

        }
            

        public string PDHPSTOP_strval
        {
            get
            {
                string pdhpstopstr = "";

                if (PdHPStop != null)
                {
                    pdhpstopstr = PdHPStop.ToString();
                }

                return pdhpstopstr;
            }
        }

        public string HEATHIGHHEATEXTEMPSTOP_strval
        {
            get
            {
                string heathiphestopstr = "";

                if (HeatHighHeatExTempStop != null)
                {
                    // Like the other stop fields, the raw number is shown as is.
                    heathiphestopstr = HeatHighHeatExTempStop.ToString();
                }

                return heathiphestopstr;
            }
        }

        public string PDHEATHPSTOP_strval
        {
            get
            {
                string pdheathpstopstr = "";

                if (PdHeatHPStop != null)
                {
                    pdheathpstopstr = PdHeatHPStop.ToString();
                }

                return pdheathpstopstr;
            }
        }

        public string PDHPRELEASE_strval
        {
            get
            {
                string pdhpreleasestr = "";

                if(PDHPRelease != null)
                {
                    // Only exactly 1 is ON and exactly 0 is OFF. Any other value leaves the string
                    // empty, so an unexpected raw value shows as a blank, just like a missing one.
                    if ( PDHPRelease == 1)
                    {
                        pdhpreleasestr = "ON";
                    }
                    else if (PDHPRelease == 0)
                    {
                        pdhpreleasestr = "OFF";
                    }
                }

                return pdhpreleasestr;
            }
        }

        public string CTRLPRESSURE_strval
        {
            get
            {
                string ctrlpressurestr = "";

                if (CtrlPressure != null)
                {
                    // The pressure is shown as the raw number with no scaling.
                    ctrlpressurestr = CtrlPressure.ToString();
                }

                return ctrlpressurestr;
            }
        }

        public string DISCHARGETEMPREL_strval
        {
            get
            {
                string dischargetemprelstr = "";

                if (DischargeTempRel != null)
                {
                    // Same strict 1/0 test as PDHPRelease: values other than 0 and 1 give an empty
                    // string.
                    if (DischargeTempRel == 1)
                    {
                        dischargetemprelstr = "ON";
                    }
                    else if (DischargeTempRel == 0)
                    {
                        dischargetemprelstr = "OFF";
                    }
                }

                return dischargetemprelstr;
            }
        }

        public string CTRLCURRENTINV1_strval
        {
            get
            {
                string ctrlcurrentinv1str = "";

                if (CtrlCurrentINV1 != null)
                {
                    // The raw value holds four decimal digits, one per nibble, with the highest
                    // digit in the top nibble (binary-coded decimal).
                    int thousand = CtrlCurrentINV1.Value >> 12;
                    int nio = (CtrlCurrentINV1.Value >> 8) & 0x0F;
                    int tens = (CtrlCurrentINV1.Value >> 4) & 0x0F;
                    int tmillion = CtrlCurrentINV1.Value & 0x0F;
                    // The digits are recombined in base 10: 0x1234 gives 1*1000 + 2*100 + 3*10 + 4
                    // = 1234. Nibbles above 9 are not rejected, so 0x00A0 yields 10*10 = 100.
                    double fvalue = (thousand * 1000) + (nio * 100) + (tens * 10) + (tmillion);
                    // Dividing by 100 places two digits after the decimal point, so 1234 becomes
                    // 12.34; F1 then rounds to one place, giving "12.3", with the separator taken
                    // from the current culture.
                    fvalue = fvalue / 100;

                    ctrlcurrentinv1str = fvalue.ToString("F1");
                }

                return ctrlcurrentinv1str;
            }
        }

        public string OPECURRENTINV1_strval
        {
            get
            {
                string opecurrentinv1str = "";

                if (OpeCurrentINV1 != null)
                {
                    // Unlike CtrlCurrentINV1, this raw value is a plain binary number rather than
                    // one digit per nibble: 1234 (0x04D2) becomes 12.34 and shows "12.3". The cast
                    // to double comes before the division; otherwise integer division would yield
                    // 12.
                    double opecurrenrvalue = (double)OpeCurrentINV1.Value / 100;

                    opecurrentinv1str = opecurrenrvalue.ToString("F1");
                }

                return opecurrentinv1str;
            }
        }

        public string OPECURRENTINV2_strval
        {
            get
            {
                string opecurrentinv2str = "";

                if (OpeCurrentINV2 != null)
                {
                    // Same plain binary scaling by 100 as OpeCurrentINV1.
                    double opecurrenrvalue = (double)OpeCurrentINV2.Value / 100;

                    opecurrentinv2str = opecurrenrvalue.ToString("F1");
                }

                return opecurrentinv2str;
            }
        }

        public string HEATSINKOVERHEATREL_strval
        {
            get
            {
                string protectHeatSinkOverHeatRelstr = "";

                if (HeatSinkOverheatRel != null)
                {
                    // The raw value is shown unchanged and is empty when null.
                    protectHeatSinkOverHeatRelstr = HeatSinkOverheatRel.ToString();

                }

                return protectHeatSinkOverHeatRelstr;
            }
        }
        public string HEATSINKTEMPTH1_strval
        {
            get
            {
                string heatSinkTempTH1 = "";

                if(HeatSinkTempTH1 != null)
                {
                    // The TH1 reading is shown as the raw number with no scaling, and the same
                    // holds for TH2 below.
                    heatSinkTempTH1 = HeatSinkTempTH1.ToString();
                }
                return heatSinkTempTH1;
            }
        }

        public string HEATSINKTEMPTH2_strval
        {
            get
            {
                string heatSinkTempTH2 = "";

                if(HeatSinkTempTH2 != null)
                {
                    heatSinkTempTH2 = HeatSinkTempTH2.ToString();
                }

                return heatSinkTempTH2;
            }
        }

        public string DEFPREPARATION_strval
        {
            get
            {
                string defPreparation = "";

                if (DefPreparation != null)
                {
                    // Strict mapping: 1 is ON, 0 is OFF and anything else is empty.
                    if (DefPreparation == 1)
                    {
                        defPreparation = "ON";
                    }
                    else if(DefPreparation == 0)
                    {
                        defPreparation = "OFF";
                    }
                }
                return defPreparation;
            }
        }

        public string DURINGDEFCONTROL_strval
        {
            get
            {
                string duringDefControl = "";

                if (DuringDefControl != null)
                {
                    if (DuringDefControl == 1)
                    {
                        duringDefControl = "ON";
                    }
                    else if (DuringDefControl== 0)
                    {
                        duringDefControl = "OFF";
                    }
                }
                return duringDefControl;
            }
        }

        public string DEFFINISHACTION_strval
        {
            get
            {
                string defFinishAction = "";

                if (DefFinishAction != null)
                {
                    if (DefFinishAction == 1)
                    {
                        defFinishAction = "ON";
                    }
                    else if (DefFinishAction == 0)
                    {
                        defFinishAction = "OFF";
                    }
                }
                return defFinishAction;
            }
        }

        public string COOLSTARTCTRL_strval
        {
            get
            {
                string coolStartCtrl = "";

                if (CoolStartCtrl != null)
                {
                    // As with the flags above, only 0 and 1 map to text.
                    if (CoolStartCtrl == 1)
                    {
                        coolStartCtrl = "ON";
                    }
                    else if (CoolStartCtrl == 0)
                    {
                        coolStartCtrl = "OFF";
                    }
                }
                return coolStartCtrl;
            }
        }

        public string HEATSTARTCTRL_strval
        {
            get
            {
                string heatStartCtrl = "";

                if (HeatStartCtrl != null)
                {
                    if (HeatStartCtrl == 1)
                    {
                        heatStartCtrl = "ON";
                    }
                    else if (HeatStartCtrl== 0)
                    {
                        heatStartCtrl = "OFF";
                    }
                }
                return heatStartCtrl;
            }
        }

        public string OILRECOVERYCOOL_strval
        {
            get
            {
                string oilRecoveryCool = "";

                if (OilRecoveryCool != null)
                {
                    // Values other than 0 and 1 give the same empty result as a null reading.
                    if (OilRecoveryCool == 1)
                    {
                        oilRecoveryCool = "ON";
                    }
                    else if (OilRecoveryCool == 0)
                    {
                        oilRecoveryCool = "OFF";
                    }
                }
                return oilRecoveryCool;
            }
        }
        public string OILRECOVERYHEAT_strval
        {
            get
            {
                string oilRecoveryHeat = "";

                if (OilRecoveryHeat != null)
                {
                    if (OilRecoveryHeat == 1)
                    {
                        oilRecoveryHeat = "ON";
                    }
                    else if (OilRecoveryHeat == 0)
                    {
                        oilRecoveryHeat = "OFF";
                    }
                }
                return oilRecoveryHeat;
            }
        }

        public string OILEQUALIZINGCTRL_strval
        {
            get
            {
                string oilEqualizingCtrl = "";

                if (OilEqualizingCtrl != null)
                {
                    if (OilEqualizingCtrl == 1)
                    {
                        oilEqualizingCtrl = "ON";
                    }
                    else if (OilEqualizingCtrl == 0)
                    {
                        oilEqualizingCtrl = "OFF";
                    }
                }
                return oilEqualizingCtrl;
            }
        }

        public string ODUCAPACORRECT_strval
        {
            get
            {
                string oduCpacorrect = "";

                if(OduCapaCorrect != null)
                {
                    // The raw correction value is shown without a unit or percent sign, unlike the
                    // indoor correction factor below.
                    oduCpacorrect = OduCapaCorrect.ToString();
                }
                return oduCpacorrect;
            }
            
        }

        public string UPCONTROL_strval
        {
            get
            {
                string upControl = "";

                if (UpControl != null)
                {
                    // Strict 1/0 mapping, as for the other ON/OFF flags.
                    if (UpControl == 1)
                    {
                        upControl = "ON";
                    }
                    else if (UpControl == 0)
                    {
                        upControl = "OFF";
                    }
                }
                return upControl;
            }
        }

            

        public string DOWNCONTROL_strval
        {
            get
            {
                string downControl = "";
                if (DownControl != null)
                {
                    if (DownControl == 1)
                    {
                        downControl = "ON";
                    }
                    else if (DownControl == 0)
                    {
                        downControl = "OFF";
                    }
                }
                return downControl;
            }
        }

        public string IDUCAPACORRECTFACTOR_strval
        {
            get
            {
                string iduCapaCorrectFactor = "";

                if(IduCapaCorrectFactor != null)
                {
                    // Shown as a percentage by appending the sign with no scaling, so 95 becomes
                    // "95%".
                    iduCapaCorrectFactor = IduCapaCorrectFactor.ToString() + "%";
                }

                return iduCapaCorrectFactor;
            }
        }

        public string DEMANDRELEASE_strval
        {
            get
            {
                string demandRelease = "";

                if (DemandRelease != null)
                {
                    if (DemandRelease == 1)
                    {
                        demandRelease = "ON";
                    }
                    else if (DemandRelease == 0)
                    {
                        demandRelease = "OFF";
                    }
                }
                return demandRelease;
            }
        }

        public string DEMANDRELEASERATIO_strval
        {
            get
            {
                string demandReleaseRatio = "";

                if (DemandReleaseRatio != null)
                {
                    // Same percent formatting as the indoor factor: 80 becomes "80%".
                    demandReleaseRatio = DemandReleaseRatio.ToString() + "%";
                }
                return demandReleaseRatio;
            }
        }

        public string SOUNDREDUCTIONCTRL_strval
        {
            get
            {
                string soundReductionCtrl = "";

                if (SoundReductionCtrl != null)
                {
                    // The last flag follows the same rule: 1 is ON, 0 is OFF, and other values and
                    // null both give an empty string.
                    if (SoundReductionCtrl == 1)
                    {
                        soundReductionCtrl = "ON";
                    }
                    else if (SoundReductionCtrl == 0)
                    {
                        soundReductionCtrl = "OFF";
                    }
                }
                return soundReductionCtrl;

            }

        }


    }

}
