/*
 * Turns the raw coded pressure readings Pd, Ps and Pl of an outdoor unit into display strings.
 * Every formatter decodes its reading with the same piecewise scale. Codes 0 and 255 become
 * sensor-status texts. Code 1 becomes the lowest value plus a below-range marker. Codes 2 to 253
 * become kg/cm²G in bands with steps of 0.1, 0.2 and 0.5, and any other code gets an above-range
 * marker. PS_strval and PL_strval first ask the model definition looked up from TypeCode whether
 * the sensor exists, then pick the kg/cm²G, MPa or psi formatter from the presureureUnit field.
 */
using System;
using System.Xml.Serialization;
using DataFrames.Properties;

namespace DataFrames
{
    public partial class OutDoorUnitClass: Frame
    {
        /// <summary>
        /// Discharge-pressure code shown in psi: the kg/cm²G value from the shared scale is
        /// multiplied by 14.2233, the psi per kg/cm², and formatted with one decimal in the current
        /// culture.
        /// </summary>
        private String PD_strval_Psi
        {
            get
            {
                // A null Pd leaves the empty string, so the caller gets "" rather than a status
                // text.
                string val = "";
                if (Pd != null)
                {
                    // Codes 0 and 255 are status markers, not pressures, so they are tested before
                    // any arithmetic.
                    if (Pd == 0)
                    {
                        val = Resources.NoSensor;
                    }
                    else if (Pd == 255)
                    {
                        val = Resources.SonsorError;
                    }
                    else if ((1 == Pd))
                    {
                        // Code 1 is the floor of the scale: 0.1 kg/cm²G gives 1.4 psi, with the
                        // below-range marker appended.
                        val = (Pd * 0.1 * 14.2233).Value.ToString("F1") + Resources.PressureLower;
                    }
                    else if ((Pd > 1 && Pd <= 60))
                    {
                        val = (Pd * 0.1 * 14.2233).Value.ToString("F1");
                    }
                    else if ((Pd > 60 && Pd <= 210))
                    {
                        // The middle band starts at 6.0 kg/cm²G, where the first band ends. For
                        // example, code 100 gives (40 * 0.2 + 6) = 14.0 kg/cm²G, which is 199.1
                        // psi.
                        val = (((Pd - 60) * 0.2 + 6) * 14.2233).Value.ToString("F1");
                    }
                    else if ((Pd > 210 && Pd < 254))
                    {
                        // The top band starts at 36.0, where the middle band ends. For example,
                        // code 211 gives 36.5 kg/cm²G and code 253 gives 57.5.
                        val = (((Pd - 210) * 0.5 + 36) * 14.2233).Value.ToString("F1");
                    }
                    else
                    {
                        // Reached by 254 and by any code the earlier tests did not catch. Code 254
                        // decodes to 58.0 kg/cm²G, about 825.0 psi, and the text is marked as
                        // above range.
                        val = (((Pd - 210) * 0.5 + 36) * 14.2233).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }
                return val;
            }
        }
        
        
        /// <summary>
        /// Returns "" when TypeCode is null, "----" when the model has no Ps sensor, and otherwise
        /// the reading in the selected unit.
        /// </summary>
        public string PS_strval
        {
            get
            {
                string val = "";
                if (TypeCode != null)
                {
                    // The model definition decides whether a suction sensor exists, so a zero code
                    // on a model without one shows "----" rather than the no-sensor text.
                    ModelDefClass cmd = ModelSeriesType.Info(CheckTypeCode(TypeCode));
                    if (cmd.Ps) {
                        switch (presureureUnit)
                        {
                            case PresureureUnit.KGPCM2G:
                                val = PS_strval_kgpcm2G;
                                break;
                            case PresureureUnit.MPA:
                                val = PS_strval_MPa;
                                break;
                            // Any unit value other than KGPCM2G and MPA falls back to psi.
                            default:
                                val = PS_strval_Psi;
                                break;
                        }
                    } else {
                        val ="----";
                    }
                }
                
                
                return val;
            }
        }

        /// <summary>
        /// Public, so callers can get kg/cm²G directly whatever presureureUnit holds. It skips the
        /// model check that PS_strval makes.
        /// </summary>
        public string PS_strval_kgpcm2G
        {
            get
            {
                string val = "";
                if (Ps != null)
                {
                    if (Ps == 0)
                    {
                        val = Resources.NoSensor;
                    } else if (Ps == 255)
                    {
                        val = Resources.SonsorError;
                    }else if ((1 == Ps))
                    {
                         // Nullable arithmetic yields a double?, and .Value cannot throw here
                         // because Ps was checked for null above.
                         val = (Ps * 0.1).Value.ToString("F1") + Resources.PressureLower;
                    }else if((Ps > 1 && Ps <= 60)){
                        val = (Ps * 0.1).Value.ToString("F1");
                    }else if((Ps > 60 && Ps <= 210)) {
                        // Codes 61 to 210 step by 0.2 from 6.0. Code 61 gives 6.2 and code 210
                        // gives 36.0, so the scale has no gap at the band edge.
                        val = ((Ps - 60) * 0.2 + 6).Value.ToString("F1");
                    }else if((Ps > 210 && Ps < 254)) {
                        val = ((Ps - 210) * 0.5 + 36).Value.ToString("F1");
                    } else {
                        // Code 254 gives (44 * 0.5 + 36) = 58.0, followed by the above-range
                        // marker.
                        val = ((Ps - 210) * 0.5 + 36).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// Same decoding as the kg/cm²G form, scaled by 0.09806652 MPa per kg/cm² and shown with
        /// two decimals, because the MPa values are about ten times smaller.
        /// </summary>
        private String PS_strval_MPa
        {
            get
            {
                string val = "";
                if (Ps != null)
                {
                    if (Ps == 0)
                    {
                        val = Resources.NoSensor;
                    }
                    else if (Ps == 255)
                    {
                        val = Resources.SonsorError;
                    }
                    else if ((1 == Ps))
                    {
                        // Code 1 gives 0.1 * 0.09806652 ≈ 0.0098, which rounds to "0.01" before
                        // the below-range marker is appended.
                        val = (Ps * 0.1 * 0.09806652).Value.ToString("F2") + Resources.PressureLower;
                    }
                    else if ((Ps > 1 && Ps <= 60))
                    {
                        val = (Ps * 0.1 * 0.09806652).Value.ToString("F2");
                    }
                    else if ((Ps > 60 && Ps <= 210))
                    {
                        // For example, code 100 gives 14.0 kg/cm²G * 0.09806652 ≈ 1.3729, shown as
                        // "1.37".
                        val = (((Ps - 60) * 0.2 + 6) * 0.09806652).Value.ToString("F2");
                    }
                    else if ((Ps > 210 && Ps < 254))
                    {
                        val = (((Ps - 210) * 0.5 + 36) * 0.09806652).Value.ToString("F2");
                    }
                    else
                    {
                        val = (((Ps - 210) * 0.5 + 36) * 0.09806652).Value.ToString("F2") + Resources.PressureUpper;
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// Suction-pressure counterpart of the psi formatter for Pd, with the same bands, factor
        /// and status texts.
        /// </summary>
        private String PS_strval_Psi
        {
            get
            {
                string val = "";
                if (Ps != null)
                {
                    if (Ps == 0)
                    {
                        val = Resources.NoSensor;
                    }
                    else if (Ps == 255)
                    {
                        val = Resources.SonsorError;
                    }
                    else if ((1 == Ps))
                    {
                        val = (Ps * 0.1 * 14.2233).Value.ToString("F1") + Resources.PressureLower;
                    }
                    else if ((Ps > 1 && Ps <= 60))
                    {
                        val = (Ps * 0.1 * 14.2233).Value.ToString("F1");
                    }
                    else if ((Ps > 60 && Ps <= 210))
                    {
                        // Code 150 gives (90 * 0.2 + 6) = 24.0 kg/cm²G, and 24.0 * 14.2233 =
                        // 341.3592, shown as "341.4".
                        val = (((Ps - 60) * 0.2 + 6) * 14.2233).Value.ToString("F1");
                    }
                    else if ((Ps > 210 && Ps < 254))
                    {
                        val = (((Ps - 210) * 0.5 + 36) * 14.2233).Value.ToString("F1");
                    }
                    else
                    {
                        val = (((Ps - 210) * 0.5 + 36) * 14.2233).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }
                return val;
            }
        }

        /// <summary>
        /// Mirrors PS_strval for the Pl reading. It is gated on the model's PL flag instead of Ps.
        /// </summary>
        public string PL_strval
        {
            get
            {
                string val = "";
                if(TypeCode != null)
                {
                    ModelDefClass cmd = ModelSeriesType.Info(CheckTypeCode(TypeCode));
                    // Both the TypeCode check and the model lookup run on every get, so the result
                    // follows any change to TypeCode or presureureUnit.
                    if (cmd.PL) {
                        switch (presureureUnit)
                        {
                            case PresureureUnit.KGPCM2G:
                                val = PL_strval_kgpcm2G;
                                break;
                            case PresureureUnit.MPA:
                                val = PL_strval_MPa;
                                break;
                            default:
                                val = PL_strval_Psi;
                                break;
                        }
                    } else {
                        // A model without the PL sensor always shows this placeholder, whatever Pl
                        // holds.
                        val =  "----";
                    }
                }
                
                
                
                return val;
            }
        }

        /// <summary>
        /// Same bands as PS_strval_kgpcm2G, applied to Pl.
        /// </summary>
        public string PL_strval_kgpcm2G
        {
            get
            {
                string val = "";
                if (Pl != null)
                {
                    if (Pl == 0)
                    {
                        val = Resources.NoSensor;
                    } else if (Pl == 255)
                    {
                        val = Resources.SonsorError;
                    }else if ((1 == Pl))
                    {
                         val = (Pl * 0.1).Value.ToString("F1") + Resources.PressureLower;
                    }else if((Pl > 1 && Pl <= 60)){
                        val = (Pl * 0.1).Value.ToString("F1");
                    }else if((Pl > 60 && Pl <= 210)) {
                        // Code 200 gives (140 * 0.2 + 6) = 34.0 kg/cm²G.
                        val = ((Pl - 60) * 0.2 + 6).Value.ToString("F1");
                    }else if((Pl > 210 && Pl < 254)) {
                        val = ((Pl - 210) * 0.5 + 36).Value.ToString("F1");
                    } else {
                        // Any code not matched by the earlier branches, for example 254, lands
                        // here and is labelled above range.
                        val = ((Pl - 210) * 0.5 + 36).Value.ToString("F1") + Resources.PressureUpper;
                    }
                }
                return val;
            }
        }
        /// <summary>
        /// Decodes Pl to kg/cm²G, then converts it to MPa with two decimals, as the Ps MPa
        /// formatter does.
        /// </summary>
        private String PL_strval_MPa
        {
            get
            {
                string val = "";
                if (Pl != null)
                {
                    if (Pl == 0)
                    {
                        val = Resources.NoSensor;
                    }
                    else if (Pl == 255)
                    {
                        val = Resources.SonsorError;
                    }
                    else if ((1 == Pl))
                    {
                        val = (Pl * 0.1 * 0.09806652).Value.ToString("F2") + Resources.PressureLower;
                    }
                    else if ((Pl > 1 && Pl <= 60))
                    {
                        val = (Pl * 0.1 * 0.09806652).Value.ToString("F2");
                    }
                    else if ((Pl > 60 && Pl <= 210))
                    {
                        // Code 60 belongs to the lower band; code 61 enters this band at 6.2
                        // kg/cm²G, which is about 0.61 MPa.
                        val = (((Pl - 60) * 0.2 + 6) * 0.09806652).Value.ToString("F2");
                    }
                    else if ((Pl > 210 && Pl < 254))
                    {
                        val = (((Pl - 210) * 0.5 + 36) * 0.09806652).Value.ToString("F2");
                    }
                    else
                    {
                        // Code 254 gives 58.0 kg/cm²G * 0.09806652 ≈ 5.688, shown as "5.69" with
                        // the above-range marker.
                        val = (((Pl - 210) * 0.5 + 36) * 0.09806652).Value.ToString("F2") + Resources.PressureUpper;
                    }
                }
                return val;
            }
        }
    }
}
