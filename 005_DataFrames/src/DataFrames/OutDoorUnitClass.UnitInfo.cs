/*
 * Turns the raw fields of an outdoor unit into display strings and flags: capacity, per-unit
 * priority and defrost group from packed bytes, model name, serial number, version, compressor and
 * fan values, connection state and the Pd pressure reading. CheckTypeCode maps the stored type
 * code to one valid for the current model type and region. The compressor, fan and Pd getters pass
 * that code to ModelSeriesType.Info to decide whether to show a value or "----". Region "NA"
 * switches capacity output to the Ton or kBtu tables, chosen by capacityWeightUnit. Most getters
 * return an empty string when their source field is null.
 */
namespace DataFrames
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Resources;
    public partial class OutDoorUnitClass : Frame
    {

        /// <summary>
        /// Returns null for a null argument; otherwise returns the stored code if it lies in the
        /// range allowed for modelType and Region, else a fixed fallback code for that case.
        /// Example for SMMS_U outside NA and without OrgLanguageJP: 36 is kept, 12 becomes 3. Any
        /// model type without its own case always yields 1.
        /// </summary>
        public byte? CheckTypeCode(byte? typecode) {
            byte? TypeCodeCheck = typecode;

            if(typecode!=null) { 
							switch (modelType) {
								case ModelType.SMMS_U: {
										// In NA only codes 27 to 29 are accepted, so for example
										// 30 becomes 29.
										if(Region == "NA") {
												int low = 27;
												int high = 29;

												if ((TypeCode < low) || (TypeCode > high)) {
														TypeCodeCheck = 29;
												}
										}
										else if (OrgLanguageJP) {
												// Two separate ranges are allowed here, 1 to 9 and
												// 16 to 26; a code must fall outside both to be
												// replaced, so 20 is kept and 12 becomes 3.
												if ((TypeCode < 1 || TypeCode > 9) && (TypeCode < 16 || TypeCode > 26)) {
														TypeCodeCheck = 3;
												}
										}
										else {
												if ((TypeCode < 1 || TypeCode > 9) && (TypeCode < 35 || TypeCode > 37)) {
														TypeCodeCheck = 3;
												}
										}

										break;
									}

								case ModelType.SMMS_INF : {

										// This test reads the argument, while the other cases read
										// the TypeCode member.
										if (typecode < 10 || typecode > 12) {
												TypeCodeCheck = 12;
										}
										
              			break;
									}

								case ModelType.SHRM_A : {
										if (TypeCode < 13 || TypeCode > 15) {
												TypeCodeCheck = 15;
										}
              
										break;
									}

								case ModelType.SMMS_MINI : {
										// SMMS_MINI allows exactly one code per region, 130 in NA
										// and 129 elsewhere.
										if(Region == "NA") {
												if(TypeCode != 130) {
														TypeCodeCheck = 130;
												}
										}
										else {
												if(TypeCode != 129) {
														TypeCodeCheck = 129;
												}
										}
										
										break;
									}

								case ModelType.SHRM_U : {
										// The Japanese culture has its own range, 33 to 34, while
										// all other cultures use 30 to 32.
										if(GetCultureType() == "ja"){
												if (TypeCode < 33 || TypeCode > 34) {
														TypeCodeCheck = 34;
												}
										}
										else {
												if (TypeCode < 30 || TypeCode > 32) {
														TypeCodeCheck = 32;
												}
										}

                		break;
									}

								default : {

										TypeCodeCheck =1;
              
										break;
            }
						}
					}

            return(TypeCodeCheck);
        }

        /// <summary>
        /// Outside NA the raw SystemHP number is shown as is; in NA it is used as an index into the
        /// Ton or kBtu capacity table, so it must lie within that table.
        /// </summary>
        public string SystemHP_strval
        {
            get
            {
                string ret = "";
                if (SystemHP != null)
                {
                  if (Region == "NA") {
                      if(capacityWeightUnit == CapacityWeightUnit.Ton) {

                      ret = capacity_table_Ton[(int)SystemHP].ToString();
                      }
                      else {
                        ret = capacity_table_kBtu[(int)SystemHP].ToString();
                      }
                  }
                  else {
                    ret = SystemHP.ToString();
                  }
                }
                return ret;
            }
        }

        /// <summary>
        /// Gives the unit label that matches the value chosen by SystemHP_strval and HP, so the
        /// label and the number depend on the same Region and capacityWeightUnit tests.
        /// </summary>
        public string HP_Name_EN {
            get
            {
                string ret = "";
                if(Region == "NA"){
                  if(capacityWeightUnit == CapacityWeightUnit.Ton) {
                    ret = "Ton";
                  }
                  else {
                    ret = "kBtu";
                  }
                }
                else
                {
                  ret = "HP";
                }
                return ret;
            }
        }

        public string NO
        {
            get
            {
                string ret = "";
                if (No != null)
                {
                    // The "D" format writes plain decimal digits, so No = 3 gives "3".
                    ret = ((Int32)No).ToString("D");
                }
                return ret;
            }
        }

        /// <summary>
        /// StarPrio変換
        /// </summary>
        public string STAR_PRIO
        {
            get
            {
                // StarPrio packs two 4-bit values per byte, low nibble first: units 1 and 2 use
                // byte 0, units 3 and 4 use byte 1, and unit 5 uses the low nibble of byte 2.
                // Example: StarPrio[0] = 0x52 gives "2" for No 1 and "5" for No 2. A No outside 1
                // to 5 returns "0".
                if (StarPrio != null && No != null)
                {
                    byte starprio = 0x00;
                    switch (No)
                    {
                        case 1:
                            starprio = (byte)((StarPrio[0]) & (0x0F));
                            break;
                        case 2:
                            starprio = (byte)((StarPrio[0] & (0xF0)) >> 4);
                            break;
                        case 3:
                            starprio = (byte)((StarPrio[1]) & (0x0F));
                            break;
                        case 4:
                            starprio = (byte)((StarPrio[1] & (0xF0)) >> 4);
                            break;
                        case 5:
                            starprio = (byte)((StarPrio[2]) & (0x0F));
                            break;
                        default:
                            break;
                    }
                    return starprio.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// DefrostGr変換
        /// </summary>
        public string DEFROST_GROUP
        {
            get
            {
                string ret = "";
                if (DefrostGr != null && No != null)
                {
                    // Unit No reads bit No−1 of DefrostGr: a clear bit means group "1" and a set
                    // bit means group "2". Example: DefrostGr = 0x05 gives "2" for No 1, "1" for
                    // No 2 and "2" for No 3. A No outside 1 to 5 returns "".
                    switch (No)
                    {
                        case 1:
                            ret = ((DefrostGr & 0x01) == 0x00) ? "1" : "2";
                            break;
                        case 2:
                            ret = ((DefrostGr & 0x02) == 0x00) ? "1" : "2";
                            break;
                        case 3:
                            ret = ((DefrostGr & 0x04) == 0x00) ? "1" : "2";
                            break;
                        case 4:
                            ret = ((DefrostGr & 0x08) == 0x00) ? "1" : "2";
                            break;
                        case 5:
                            ret = ((DefrostGr & 0x10) == 0x00) ? "1" : "2";
                            break;
                        default:
                            break;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// ModelName変換
        // スペースはDf_Serviceではバグってマルチバイトになっているので直す場合は連携確認を行うこと
        /// </summary>
        public string MODELNAME
        {
            get
            {
                if (ModelName != null)
                {
                    // The name is encoded as UTF-8 so that control bytes can be found and replaced
                    // one byte at a time.
                    byte[] a = System.Text.Encoding.UTF8.GetBytes(this.ModelName);
                    int i = 0;

                    foreach (byte val in a)
                    {
                        // Every byte from 0x00 to 0x1F, such as a tab or a NUL padding byte, is
                        // replaced by a space (0x20), which keeps the byte count unchanged.
                        if ((0x00 <= val) && (val <= 0x1F)) {
                            a[i] = 0x20;
                        }
                        i++;
                    }
                    // ASCII decoding turns each byte above 0x7F into '?', so any multibyte
                    // character in the name becomes several question marks.
                    return System.Text.Encoding.ASCII.GetString(a);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// SerialNumber変換
        /// </summary>
        public string SERIALNUMBER
        {
            get
            {
                string ret = "";
                if (SerialNumber != null)
                {
                    ret = SerialNumber;
                }
                return ret;
            }
        }

        /// <summary>
        /// Version変換
        /// </summary>
        public string VERSION_strval
        {
            get
            {


                string ret = "";
                if (Version != null)
                {
                    var a = (int)(Version);

                    // The version is shown in uppercase hexadecimal, so 26 becomes "1A".
                    ret = a.ToString("X");
                }
                return ret;
            }
        }

        public string HP
        {
            get
            {
                string ret = "";
                // Nothing is shown unless IsValid is true, so an invalid frame gives "" even when
                // Hp holds a value.
                if (IsValid == true)
                {
                    if (Hp != null)
                    {
                        if (Region == "NA") {
                            if(capacityWeightUnit == CapacityWeightUnit.Ton) {
                              // Ton and kBtu repeat the IsValid and null checks and also return ""
                              // when Hp is beyond the end of their table.
                              ret = Ton;
                            }
                            else {
                              ret = kBtu;
                            }
                        }
                        else
                        {
                            ret = Hp.ToString();
                        }
                    }
                }
                return ret;
            }
        }

        public string Ton
        {
            get
            {
                string ret = "";
                if (IsValid == true)
                {
                    if (Hp != null)
                    {
                        // Hp is an index into capacity_table_Ton, and the bound check keeps an
                        // index that is too large from being used.
                        if (Hp < capacity_table_Ton.Count<double>())
                            ret = capacity_table_Ton[(int)Hp].ToString();
                    }
                }
                return ret;
            }
        }

        public string kBtu
        {
            get
            {
                string ret = "";
                if (IsValid == true)
                {
                    if (Hp != null)
                    {
                        // The same bound check as in Ton, applied to the kBtu table.
                        if (Hp < capacity_table_kBtu.Count<double>())
                            ret = capacity_table_kBtu[(int)Hp].ToString();
                    }
                }
                return ret;
            }
        }


        public string CMP1_strval
        {
            get
            {
                string str = "";
                if (Cmp1 != null) {
                  if(TypeCode != null) {
                    // The type code is normalized first, so an out-of-range code still finds a
                    // valid ModelSeriesType entry; a model with no compressor shows "----" instead
                    // of the reading.
                    var fg = (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM > 0);
                    if(fg) {
                      // Cmp1 is held in tenths, so 123 becomes "12.3"; the decimal separator
                      // follows the current culture.
                      str = ((double)Cmp1 / 10).ToString("F1");
                    }
                    else str = "----";

                  }
                }

                return str;
            }
        }

        public string CMP2_strval
        {
            get
            {
                string str = "";
                if (Cmp2 != null) {
                  if(TypeCode != null) {
                    // The second compressor is shown only when the model has at least two
                    // compressors; this is the same test that CMP2_Exist uses.
                    var fg = (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM > 1);
                    if(fg) {
                      str = ((double)Cmp2 / 10).ToString("F1");
                    }
                    else str = "----";

                  }
                }
                return str;
            }
        }

        public bool CMP2_Exist
        {
            get
            {
                bool isExist = false;

                if (TypeCode != null)
                {
                    // False when TypeCode is null, so a frame with an unknown type code reports no
                    // second compressor.
                    var fg = (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM > 1);
                    if (fg) {
                        isExist = true;
                    }
                }

                return isExist;
            }
        }

        public string FAN_strval
        {
            get
            {
                string str = "";
                if (Fan != null) {
                  if(TypeCode != null) {
                    var fg = (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Fan_NUM > 0);
                    if(fg) {
                      // F0 rounds to a whole number, so a fan value of 45 gives "45".
                      str = ((double)Fan).ToString("F0");
                    }
                    else str = "----";

                  }
                }
                return str;
            }
        }

        public bool TwinFan_value
        {
            get
            {
                bool ret = false;
                if (TypeCode != null)
                {
                    // True only when the model has exactly two fans; a model with one fan or with
                    // none gives false.
                    var fg = (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Fan_NUM == 2);
                    if (fg)
                    {
                        ret = true;
                    }
                }
                return ret;
            }
        }


        public string CONNECT_strval
        {
            get
            {
                string str = "";
                if (Connect != null) {
                  // Only the value 0x01 produces text, in Japanese when the culture is "ja" and in
                  // English otherwise; every other value gives "".
                  switch((int)Connect){
                    case 0x01:{
                        if(GetCultureType() == "ja"){
                           str = "接続中";
                        }
                        else {
                           str = "Connected";
                        }
												break;
											}
										default:
                       str = "";
                       break;
									}

                }
                return str;
            }
        }


        public string PD_strval
        {
            get
            {
                string str = "";
                var fg =false;
                // When TypeCode is null the result is "" rather than "----". A model without a Pd
                // sensor shows "----" whatever Pd holds; otherwise the text comes from the
                // formatter for the selected pressure unit.
                if (TypeCode != null)
                {
                    fg = (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Pd);
                    if (fg) {
                      if(presureureUnit == PresureureUnit.KGPCM2G) {
                          str = PD_strval_kgpcm2G;
                      }
                      else if(presureureUnit == PresureureUnit.MPA) {
                          str = PD_strval_MPa;
                      }
                      else {
                          str = PD_strval_Psi;
                      }
                    }
                    else {
                          str = "----";
                    }
                }
                return str;
            }
        }

        public string PD_strval_kgpcm2G
        {
            get
            {
                string str = "";
                if (Pd != null)
                {
                   // The raw byte follows a piecewise scale whose pieces meet at 6.0 and at 36.0:
                   // 0 means no sensor, 255 a sensor error, 1 to 60 gives Pd × 0.1, 61 to 210
                   // gives 6 + (Pd − 60) × 0.2, and 211 up gives 36 + (Pd − 210) × 0.5. Examples:
                   // 45 gives "4.5", 110 gives "16.0", 230 gives "46.0".
                   if (Pd == 0)
                   {
                       str = DataFrames.Properties.Resources.NoSensor;
                   }
                   else if (Pd == 255)
                   {
                       str = DataFrames.Properties.Resources.SonsorError;
                   }
                   else if (Pd == 1)
                   {
                       var retval = (double)((Pd) * 0.1);
                       str = retval.ToString("F1") + DataFrames.Properties.Resources.PressureLower;
                   }
                   else if(Pd > 1 && Pd <= 60) {
                       var retval = (double)((Pd) * 0.1);
                       str = retval.ToString("F1");
                   }
                   else if(Pd > 60 && Pd <= 210) {
                       var tmp = 6 + (double)((Pd-60)*0.2);
                       var retval = (double)((tmp));
                       str = retval.ToString("F1");

                   }
                   else if(Pd > 210 && Pd < 254) {
                       var tmp = 36 + (double)((Pd-210)*0.5);
                       var retval = (double)((tmp));
                       str = retval.ToString("F1");
                   }
                   else {
                       var tmp = 36 + (double)((Pd-210)*0.5);
                       var retval = (double)((tmp));
                       str = retval.ToString("F1") + DataFrames.Properties.Resources.PressureUpper;
                   }
                }
                return str;
            }
        }

        /// <summary>
        /// Same piecewise scale and special values as PD_strval_kgpcm2G, with each result
        /// multiplied by 0.09806652 and shown with two decimals. Examples: 45 gives 4.5 ×
        /// 0.09806652 = 0.441, shown as "0.44"; 110 gives 16.0 × 0.09806652 = 1.569, shown as
        /// "1.57".
        /// </summary>
        private string PD_strval_MPa
        {
            get
            {
                string str = "";
                if (Pd != null)
                {
                   if (Pd == 0)
                   {
                       str = DataFrames.Properties.Resources.NoSensor;
                   }
                   else if (Pd == 255)
                   {
                       str = DataFrames.Properties.Resources.SonsorError;
                   }
                   else if (Pd == 1)
                   {
                       var retval = (double)((Pd) * 0.1 * 0.09806652);
                       str = retval.ToString("F2") + DataFrames.Properties.Resources.PressureLower;
                   }
                   else if(Pd > 1 && Pd <= 60) {
                       var retval = (double)((Pd) * 0.1 * 0.09806652);
                       str = retval.ToString("F2");
                   }
                   else if(Pd > 60 && Pd <= 210) {
                       var tmp = 6+(double)((Pd-60)*0.2);
                       var retval = (double)((tmp)*0.09806652);
                       str = retval.ToString("F2");

                   }
                   else if(Pd > 210 && Pd < 254) {
                       var tmp = 36+(double)((Pd-210)*0.5);
                       var retval = (double)((tmp)*0.09806652);
                       str = retval.ToString("F2");
                   }
                   else {
                       // As in the kgpcm2G scale, any value left after the earlier tests, such as
                       // 254, takes the top segment and gets the PressureUpper text appended.
                       var tmp = 36+(double)((Pd-210)*0.5);
                       var retval = (double)((tmp)*0.09806652);
                       str = retval.ToString("F2") + DataFrames.Properties.Resources.PressureUpper;
                   }
                }
                return str;

            }
        }


    }
}
