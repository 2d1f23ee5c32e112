/*
 * Chooses the picture file for each drawn heat-exchanger section of an outdoor unit from its type
 * code, the series data that ModelSeriesType.Info returns for CheckTypeCode(TypeCode), valve
 * openings, compressor readings and four-way valve state. Every getter starts from "No_Image.png"
 * and changes it only when TypeCode is set, the series has the exchanger count that section needs,
 * the matching Pmv value is at least 1 and a compressor reading is above zero. The heat or cool
 * variant then follows whether FourWay or FourWay2 is above zero. The getters only read the
 * frame's state and don't depend on each other, so they can be read in any order.
 */
using System;

namespace DataFrames
{
    public partial class OutDoorUnitClass : Frame
    {
        /// <summary>
        /// Serves series with four exchangers. Type codes 14/15 and 31/32/34 get their own pictures
        /// keyed on FourWay2, and other codes key on FourWay, using the code8 pictures when the
        /// series has the SV5B flag. Example: code 32, Pmv2 = 2, Cmp1 = 0, Cmp2 = 5, FourWay2 = 0
        /// gives "Img02_4_2_cool_31_32.png".
        /// </summary>
        public string C_EXCHANGER4_2_Image
        {
            get
            {
                // This default is what callers get when any gate below fails, including a null
                // TypeCode, so the getter returns a file name and never null.
                string result = "No_Image.png"; 
                if (TypeCode !=null)
                {         
                  // The series lookup always uses the code normalized by CheckTypeCode, not the
                  // raw TypeCode.
                  if ( ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 4)
                    {
                        // The compressor tests are in parentheses, so Pmv2 must be at least 1
                        // whichever compressor is running.
                        if (Pmv2 !=null && 1 <= Pmv2 && (Cmp1 !=null && 0 < Cmp1 || Cmp2 !=null && 0 < Cmp2))
                        {
                          switch (CheckTypeCode(TypeCode))
                             {
                                case 14 : case 15 :                               
                                    // This group reads the second four-way valve (FourWay2), while
                                    // the default group below reads FourWay.
                                    if (FourWay2 != null && 0 < FourWay2) result = "Img02_4_2_heat_14_15.png"; else result = "Img02_4_2_cool_14_15.png";
                                break;
                           
                           case 31 : case 32 :  case 34 : 
                                    if (FourWay2 != null && 0 < FourWay2)  result = "Img02_4_2_heat_31_32.png"; else result = "Img02_4_2_cool_31_32.png";
                                break;
                                
                           default :
                                    // Codes not listed above land here, and the SV5B flag of their
                                    // series picks between the code8 and the generic 4_2 picture
                                    // pairs.
                                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).SV5B)
                                    {
                                        if (FourWay != null && 0 < FourWay) result = "Img02_code8_hexchg2_heat.png"; else result = "Img02_code8_hexchg2_cool.png";
                                    }
                                    else
                                    {
                                        if (FourWay != null && 0 < FourWay) result = "Img02_4_2_heat.png"; else result = "Img02_4_2_cool.png";    
                                    }
                                break;
                           }                                  

                        }
                    }
                }
                return result;
            }
        }
        
        
        /// <summary>
        /// Unlike the 4_2 picture, this one is chosen by the SV5B flag and the modelType field
        /// instead of by type code. SV5B with SHRM_U and non-SV5B with SHRM_A switch on FourWay2,
        /// and every other case switches on FourWay. Example: non-SV5B, SHRM_A, Pmv3 = 1, Cmp1 = 3,
        /// FourWay2 = 1 gives "Img02_4_3_heat_14_15.png".
        /// </summary>
        public string C_EXCHANGER4_3_Image
        {
            get
            {
                string result = "No_Image.png";
            
                if (TypeCode !=null)
                {
                    if ( ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 4)
                    {
                        if (Pmv3 !=null && 1 <= Pmv3 && (Cmp1 !=null && 0 < Cmp1 || Cmp2 !=null && 0 < Cmp2))
                        {
                            if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).SV5B)
                            {
                                if (modelType == ModelType.SHRM_U)
                                {
                                    if (FourWay2 != null && 0 < FourWay2) result = "Img02_4_3_heat_31_32.png"; else result = "Img02_4_3_cool_31_32.png"; 
                                }
                                else
                                {
                                    if (FourWay != null && 0 < FourWay) result = "Img02_code9_hexchg3_heat.png"; else result = "Img02_code9_hexchg3_cool.png"; 
                               }
                            }
                            else 
                            {
                                if (modelType == ModelType.SHRM_A)
                                {
                                    if (FourWay2 != null && 0 < FourWay2) result = "Img02_4_3_heat_14_15.png"; else result = "Img02_4_3_cool_14_15.png"; 
                                }
                                else
                                { 
                                    if (FourWay != null && 0 < FourWay) result = "Img02_4_3_heat.png"; else result = "Img02_4_3_cool.png"; 
                               }
                            }
                            
                        }
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// Needs a three-exchanger series and a modelType of SHRM_A or SHRM_U. Any other model type
        /// keeps "No_Image.png" even with Pmv1 open and a compressor running.
        /// </summary>
        public string C_EXCHANGER3_1_Image
        {
            get
            {
                string result = "No_Image.png";
                
                if (TypeCode !=null)
                {
                    if ( ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 3)
                    {
                        if (Pmv1 !=null && 1 <= Pmv1 && (Cmp1 !=null && 0 < Cmp1 || Cmp2 !=null && 0 < Cmp2))
                        {
                            if (modelType == ModelType.SHRM_A || modelType == ModelType.SHRM_U)
                            {
                                if (FourWay != null && 0 < FourWay) result = "Img02_3_1_heat.png"; else result = "Img02_3_1_cool.png"; 
                            }
                        }
                    }
                }
                
                return result;
            }
        }
        
        /// <summary>
        /// Only type codes 36 and 37 get a picture. The switch has no default, so every other
        /// three-exchanger code leaves the result at "No_Image.png".
        /// </summary>
        public string C_EXCHANGER3_2_Image
        {
            get
            {
               string result = "No_Image.png";
               
                if (TypeCode !=null)
                {
                    if ( ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 3)
                    {
                        if (Pmv2 !=null && 1 <= Pmv2 && (Cmp1 !=null && 0 < Cmp1 || Cmp2 !=null && 0 < Cmp2))
                        {
                            switch (CheckTypeCode(TypeCode))
                            {
                                case 36 : case 37 :
                                    if (FourWay != null && 0 < FourWay) result = "Img02_3_2_heat.png"; else result = "Img02_3_2_cool.png";
                                break;
                            }                  
                        }
                    }
                }
                
                return result;
            }
        }
        
        /// <summary>
        /// Follows the same gates as C_EXCHANGER3_1_Image, but opens on Pmv3 instead of Pmv1 and
        /// uses the 3_3 pictures.
        /// </summary>
        public string C_EXCHANGER3_3_Image
        {
            get
            {
                string result = "No_Image.png";
                
                if (TypeCode !=null)
                {
                    if ( ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 3)
                    {
                        if (Pmv3 !=null && 1 <= Pmv3 && (Cmp1 !=null && 0 < Cmp1 || Cmp2 !=null && 0 < Cmp2))
                        {
                            if (modelType == ModelType.SHRM_A || modelType == ModelType.SHRM_U)
                            {
                                if (FourWay != null && 0 < FourWay) result = "Img02_3_3_heat.png"; else result = "Img02_3_3_cool.png"; 
                            }
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Pmv1 is tested before the series. A two-exchanger series needs only Cmp1 above zero and
        /// gets the fins2 pictures. A three- or four-exchanger series accepts either compressor and
        /// ends with the fins4 pictures. Example: four exchangers, Pmv1 = 1, Cmp1 = 0, Cmp2 = 4,
        /// FourWay = 0 gives "Tab2_OutUnit_H_changer_1_cool_fins4.png".
        /// </summary>
        public string C_TAB2_EXCHANGER_1_Image
        {
            get
            {
                string result = "No_Image.png";
                
                if (TypeCode !=null)
                {
                  if (Pmv1 != null && 1 <= Pmv1)
                       {
                         if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 2 && Cmp1 != null && Cmp1 != null && 0 < Cmp1)
                          {                         
                           // On two-exchanger series Cmp2 is ignored, so a unit running only its
                           // second compressor keeps "No_Image.png" here.
                           if (FourWay != null && 0 < FourWay) result = "Tab2_OutUnit_H_changer_1_heat_fins2.png"; else result = "Tab2_OutUnit_H_changer_1_cool_fins2.png";
                          }
                          else if ( (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 4 || ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 3) && (Cmp1 !=null && 0 < Cmp1 || Cmp2 !=null && 0 < Cmp2))
                          {   
                              if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 2)
                               {
                                if (FourWay != null && 0 < FourWay) result = "Tab2_OutUnit_H_changer_1_heat_fins2.png"; else result = "Tab2_OutUnit_H_changer_1_cool_fins2.png";
                               }
                              else
                               {
                                 if (FourWay != null && 0 < FourWay) result = "Tab2_OutUnit_H_changer_1_heat_fins4.png"; else result = "Tab2_OutUnit_H_changer_1_cool_fins4.png";
                               } 
                           }
                       }
                }
                return result;
            }
        }
         
        /// <summary>
        /// Two-exchanger series with Cmp1 above zero get the PMV2 pictures. Three- and
        /// four-exchanger series with either compressor running get the PMV3 pictures. Example:
        /// three exchangers, Pmv2 = 1, Cmp1 = 2, FourWay = 1 gives
        /// "Tab2_OutUnit_H_changer_2_heat_PMV3.png".
        /// </summary>
        public string C_TAB2_EXCHANGER_2_Image
        {
            get
            {
                string result = "No_Image.png";
                
                
                if (TypeCode !=null)
                {
                  if (Pmv2 != null && 1 <= Pmv2)
                   {
                      if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 2 && Cmp1 !=null && 0 < Cmp1)
                        {
                           if (FourWay !=null && 0 < FourWay) result = "Tab2_OutUnit_H_changer_2_heat_PMV2.png"; else result = "Tab2_OutUnit_H_changer_2_cool_PMV2.png"; 
                        }
                      else if ((ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 4 || ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 3) && (Cmp1 !=null && 0 < Cmp1 || Cmp2 !=null && 0 < Cmp2))
                      {
                            if (FourWay !=null && 0 < FourWay) result = "Tab2_OutUnit_H_changer_2_heat_PMV3.png"; else result = "Tab2_OutUnit_H_changer_2_cool_PMV3.png";
                      }
                   }
                }
                
                return result;
            }
        }
                
        /// <summary>
        /// There is no two-exchanger branch, so this third section is only pictured for three- or
        /// four-exchanger series, gated on Pmv3.
        /// </summary>
        public string C_TAB2_EXCHANGER_3_Image
        {
            get
            {
                string result = "No_Image.png";
                if (TypeCode !=null)
                {
                    if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 4 || ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 3 )
                    {
                        if (Pmv3 !=null && 1 <= Pmv3 && (Cmp1 !=null && 0 < Cmp1 || Cmp2 !=null && 0 < Cmp2))
                        {
                            if (FourWay !=null && 0 < FourWay) result = "Tab2_OutUnit_H_changer_3_heat.png"; else result = "Tab2_OutUnit_H_changer_3_cool.png";
                        }
                    }
                }

                return result;
            }
        }
        
        /// <summary>
        /// The HR variant of the first section. Two-exchanger series need Cmp1 and get the 13
        /// pictures. Four-exchanger series accept either compressor and get the 14_15 pictures.
        /// Three-exchanger series keep "No_Image.png", unlike C_TAB2_EXCHANGER_1_Image.
        /// </summary>
        public string C_TAB2_EXCHANGER_1_Image_HR
        {
            get
            {
                string result = "No_Image.png";
                
                if (TypeCode !=null)
                {
                  if (Pmv1 != null && 1 <= Pmv1)
                   {
                     if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 2 && Cmp1 != null && 0 < Cmp1)
                      {
                        if (FourWay !=null && 0 < FourWay) result = "Tab2_OutUnit_H_changer_13_heat.png"; else result = "Tab2_OutUnit_H_changer_13_cool.png";
                      }
                     else if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 4 && (Cmp1 !=null && 0 < Cmp1 || Cmp2 !=null && 0 < Cmp2))
                      {
                        if (FourWay !=null && 0 < FourWay) result = "Tab2_OutUnit_H_changer_14_15_heat.png"; else result = "Tab2_OutUnit_H_changer_14_15_cool.png";
                      }
                  }
                }
                
                return result;
            }
        }
    }
}
