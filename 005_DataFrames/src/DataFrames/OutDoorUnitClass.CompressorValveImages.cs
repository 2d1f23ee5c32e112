/*
 * Maps the outdoor unit's current readings to image file names and label text for display. Each
 * read-only property first checks that TypeCode has a value. It then looks up the model series
 * through ModelSeriesType.Info(CheckTypeCode(TypeCode)) to decide whether the part exists at all,
 * using the exchanger count, compressor count or four-way valve flags. Finally it picks a picture
 * from compressor speeds, valve states, drive mode and heat-recovery settings. "No_Image.png" (or
 * an empty string for the number labels) is the fallback whenever no branch matches. Nothing is
 * cached, so every get re-reads whatever values the frame holds at that moment.
 */
namespace DataFrames
{
	public partial class OutDoorUnitClass : Frame
	{
		public string C_TAB2_EXCHANGER_2_Image_HR
		{
			get
			{
				// Stays "No_Image.png" when TypeCode is null, Pmv2 is below 1, the series has
				// neither 2 nor 4 exchangers, or the required compressor is not running.
				string result = "No_Image.png";
				if (TypeCode.HasValue && Pmv2 >= 1)
				{
					// With two exchangers only compressor 1 counts; with four, either compressor
					// running is enough. FourWay2 above zero selects the heat variant, anything
					// else the cool one. Example: HeatExc_NUM 4, Cmp1 0, Cmp2 35.5, FourWay2 0
					// gives "Tab2_OutUnit_H_changer_14_15_cool_PMV2.png".
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 2)
					{
						if (Cmp1 > 0.0)
						{
							if (FourWay2 > 0)
							{
								result = "Tab2_OutUnit_H_changer_13_heat_PMV2.png";
							}
							else
							{
								result = "Tab2_OutUnit_H_changer_13_cool_PMV2.png";
							}
						}
					}
					else if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 4)
					{
						// A null Cmp1 or Cmp2 makes its lifted comparison false, so a missing
						// reading counts as stopped.
						if (Cmp1 > 0.0 || Cmp2 > 0.0)
						{
							if (FourWay2 > 0)
							{
								result = "Tab2_OutUnit_H_changer_14_15_heat_PMV2.png";
							}
							else
							{
								result = "Tab2_OutUnit_H_changer_14_15_cool_PMV2.png";
							}
						}
					}
				}
				return result;
			}
		}

		public string C_TAB2_EXCHANGER_3_Image_HR
		{
			get
			{
				string result = "No_Image.png";
				if (TypeCode.HasValue)
				{
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).HeatExc_NUM == 4)
					{
						// Only four-exchanger series show this image. Here the Pmv3 threshold is
						// tested after the series lookup, together with the compressor check.
						if (Pmv3 >= 1 && (Cmp1 > 0.0 || Cmp2 > 0.0))
						{
							if (FourWay2 > 0)
							{
								result = "Tab2_OutUnit_H_changer_14_15_heat_PMV3.png";
							}
							else
							{
								result = "Tab2_OutUnit_H_changer_14_15_cool_PMV3.png";
							}
						}
					}
				}
				return result;
			}
		}

		public string C_TAB2_PMVD_PMVS_Image
		{
			get
			{
				string result = "No_Image.png";
				// The drive comparison is exact and case-sensitive, so any value other than "ON"
				// leaves no image; only HeatRecovery equal to 1 produces a picture.
				if (TypeCode.HasValue && DRIVE_MODE_DRIVE_strval == "ON")
				{
					if (HeatRecovery == 1)
					{
						// FlexMode 2 or 5 wins over the valve state. Otherwise FourWay above zero
						// means all heat, and anything else means all cool.
						if (FlexMode == 2 || FlexMode == 5)
						{
							result = "Tab2_OutUnit_PMVD_PMVS_mainly_cool_or_heat.png";
						}
						else if (FourWay > 0)
						{
							result = "Tab2_OutUnit_PMVD_PMVS_all_heat.png";
						}
						else
						{
							result = "Tab2_OutUnit_PMVD_PMVS_all_cool.png";
						}
					}
				}
				return result;
			}
		}

		public string C_CMP1_1_Image
		{
			get
			{
				string result = "No_Image.png";
				if (TypeCode.HasValue)
				{
					// Single-compressor series only. A stopped compressor shows no image rather
					// than an off image.
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 1)
					{
						if (Cmp1 > 0.0)
						{
							result = "img03_on.png";
						}
					}
				}
				return result;
			}
		}

		public string C_CMP1_2_Image
		{
			get
			{
				string result = "No_Image.png";
				if (TypeCode.HasValue)
				{
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
					{
						// In a two-compressor series, compressor 1 shows on while it runs and off
						// only while compressor 2 runs. Both stopped, or a null Cmp1, falls back
						// to "No_Image.png". Example: Cmp1 0, Cmp2 40 gives "img03_off.png".
						if (Cmp1.HasValue)
						{
							if (Cmp1 > 0.0)
							{
								result = "img03_on.png";
							}
							else if (Cmp2 > 0.0)
							{
								result = "img03_off.png";
							}
						}
					}
				}
				return result;
			}
		}

		public string C_CMP2_2_Image
		{
			get
			{
				string result = "No_Image.png";
				if (TypeCode.HasValue)
				{
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
					{
						// Mirror of C_CMP1_2_Image with the two compressors' roles swapped.
						if (Cmp2.HasValue)
						{
							if (Cmp2 > 0.0)
							{
								result = "img03_on.png";
							}
							else if (Cmp1 > 0.0)
							{
								result = "img03_off.png";
							}
						}
					}
				}
				return result;
			}
		}

		public string C_TAB2_CMP1_1_Image
		{
			get
			{
				string result = "No_Image.png";
				if (TypeCode.HasValue)
				{
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 1)
					{
						if (Cmp1 > 0.0)
						{
							result = "Tab2_OutUnit_Cmp_on.png";
						}
					}
				}
				return result;
			}
		}

		public string C_TAB2_CMP1_1_No
		{
			get
			{
				string result = "";
				if (TypeCode.HasValue)
				{
					// The label "1" depends only on the series having one compressor, not on
					// whether it runs. It therefore appears even while the matching image is
					// "No_Image.png".
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 1)
					{
						result = "1";
					}
				}
				return result;
			}
		}

		public string C_TAB2_CMP1_2_Image
		{
			get
			{
				string result = "No_Image.png";
				if (TypeCode.HasValue)
				{
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
					{
						// Without a HasValue guard, a null Cmp1 falls through to the Cmp2 test.
						// This can show the off image while compressor 2 runs, where
						// C_CMP1_2_Image would show none.
						if (Cmp1 > 0.0)
						{
							result = "Tab2_OutUnit_Cmp_on.png";
						}
						else if (Cmp2 > 0.0)
						{
							result = "Tab2_OutUnit_Cmp_off.png";
						}
					}
				}
				return result;
			}
		}

		public string C_TAB2_CMP1_2_No
		{
			get
			{
				string result = "";
				if (TypeCode.HasValue)
				{
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
					{
						result = "1";
					}
				}
				return result;
			}
		}

		public string C_TAB2_CMP2_2_Image
		{
			get
			{
				string result = "No_Image.png";
				if (TypeCode.HasValue)
				{
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
					{
						if (Cmp2.HasValue)
						{
							if (Cmp2 > 0.0)
							{
								result = "Tab2_OutUnit_Cmp_on.png";
							}
							else if (Cmp1 > 0.0)
							{
								result = "Tab2_OutUnit_Cmp_off.png";
							}
						}
					}
				}
				return result;
			}
		}

		public string C_TAB2_CMP2_2_No
		{
			get
			{
				string result = "";
				if (TypeCode.HasValue)
				{
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).Comp_NUM == 2)
					{
						// Two-compressor series get both labels, "1" from C_TAB2_CMP1_2_No and "2"
						// here; one-compressor series get only "1".
						result = "2";
					}
				}
				return result;
			}
		}

		public string C_FOURWAY_Image
		{
			get
			{
				string result = "No_Image.png";
				if (TypeCode.HasValue)
				{
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).FourWay)
					{
						// SHRM_A and SHRM_U use the _HR image set; other models use the plain set.
						// In each name, the first on/off follows FourWay above zero and the second
						// follows drive mode "ON". Example: FourWay 1 with drive not "ON" gives
						// "img04_on_off.png".
						if (modelType == ModelType.SHRM_A || modelType == ModelType.SHRM_U)
						{
							if (DRIVE_MODE_DRIVE_strval == "ON")
							{
								if (FourWay > 0)
								{
									// While running with the valve on, the SHRM set switches to a
									// PMV0 variant when Pmv1 is below 1 or neither compressor
									// runs. Example: Pmv1 0 gives "img04_on_on_HR_PMV0.png".
									if (Pmv1 >= 1 && (Cmp1 > 0.0 || Cmp2 > 0.0))
									{
										result = "img04_on_on_HR.png";
									}
									else
									{
										result = "img04_on_on_HR_PMV0.png";
									}
								}
								else
								{
									result = "img04_off_on_HR.png";
								}
							}
							else if (FourWay > 0)
							{
								result = "img04_on_off_HR.png";
							}
							else
							{
								result = "img04_off_off_HR.png";
							}
						}
						else if (DRIVE_MODE_DRIVE_strval == "ON")
						{
							if (FourWay > 0)
							{
								result = "img04_on_on.png";
							}
							else
							{
								result = "img04_off_on.png";
							}
						}
						else if (FourWay > 0)
						{
							result = "img04_on_off.png";
						}
						else
						{
							result = "img04_off_off.png";
						}
					}
				}
				return result;
			}
		}

		public string C_FOURWAY2_Image
		{
			get
			{
				string result = "No_Image.png";
				if (TypeCode.HasValue)
				{
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).FourWay)
					{
						// Same selection as C_FOURWAY_Image but driven by FourWay2, and without
						// the PMV0 variant.
						if (modelType == ModelType.SHRM_A || modelType == ModelType.SHRM_U)
						{
							if (DRIVE_MODE_DRIVE_strval == "ON")
							{
								if (FourWay2 > 0)
								{
									result = "img04_on_on_HR.png";
								}
								else
								{
									result = "img04_off_on_HR.png";
								}
							}
							else if (FourWay2 > 0)
							{
								result = "img04_on_off_HR.png";
							}
							else
							{
								result = "img04_off_off_HR.png";
							}
						}
						else if (DRIVE_MODE_DRIVE_strval == "ON")
						{
							if (FourWay2 > 0)
							{
								result = "img04_on_on.png";
							}
							else
							{
								result = "img04_off_on.png";
							}
						}
						else if (FourWay2 > 0)
						{
							result = "img04_on_off.png";
						}
						else
						{
							result = "img04_off_off.png";
						}
					}
				}
				return result;
			}
		}

		public string C_FOURWAY3_Image
		{
			get
			{
				string result = "No_Image.png";
				if (TypeCode.HasValue)
				{
					// Requires both the series FourWay3 flag and an SHRM model; every other
					// combination yields "No_Image.png".
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).FourWay3 && (modelType == ModelType.SHRM_A || modelType == ModelType.SHRM_U))
					{
						if (DRIVE_MODE_DRIVE_strval == "ON")
						{
							if (FourWay3 > 0)
							{
								// With valve 3 on, only HeatRecovery 1 outside FlexMode 2 and 5
								// gives the all-heat image. With valve 3 off, HeatRecovery 1 picks
								// all-cool and any other value picks the _HP variant. When drive
								// is not "ON", only the valve state matters.
								if (FlexMode == 2 || FlexMode == 5)
								{
									result = "img04_4WV3_on_mainly_cool_or_heat.png";
								}
								else if (HeatRecovery == 1)
								{
									result = "img04_4WV3_on_all_heat.png";
								}
								else
								{
									result = "img04_4WV3_on_mainly_cool_or_heat.png";
								}
							}
							else if (HeatRecovery == 1)
							{
								result = "img04_4WV3_off_all_cool.png";
							}
							else
							{
								result = "img04_4WV3_off_all_cool_HP.png";
							}
						}
						else if (FourWay3 > 0)
						{
							result = "img04_4WV3_on_stop.png";
						}
						else
						{
							result = "img04_4WV3_off_stop.png";
						}
					}
				}
				return result;
			}
		}

		public string C_TAB2_FOURWAY_Image
		{
			get
			{
				string result = "No_Image.png";
				if (TypeCode.HasValue)
				{
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).FourWay)
					{
						// While drive is not "ON", SHRM models get the same stopped image whether
						// or not FourWay is above zero. For other models, the CmpOn/CmpOff part of
						// the file name comes from drive mode, not from the compressor readings.
						if (modelType == ModelType.SHRM_A || modelType == ModelType.SHRM_U)
						{
							if (DRIVE_MODE_DRIVE_strval == "ON")
							{
								if (FourWay > 0)
								{
									if (Pmv1 >= 1 && (Cmp1 > 0.0 || Cmp2 > 0.0))
									{
										result = "Tab2_OutUnit_4WV1_or_2_on_run.png";
									}
									else
									{
										result = "Tab2_OutUnit_4WV1_or_2_on_run_PMV0.png";
									}
								}
								else
								{
									result = "Tab2_OutUnit_4WV1_or_2_off_run.png";
								}
							}
							else if (FourWay > 0)
							{
								result = "Tab2_OutUnit_4WV1_or_2_off_stop.png";
							}
							else
							{
								result = "Tab2_OutUnit_4WV1_or_2_off_stop.png";
							}
						}
						else if (DRIVE_MODE_DRIVE_strval == "ON")
						{
							if (FourWay > 0)
							{
								result = "Tab2_OutUnit_4wvOn_CmpOn.png";
							}
							else
							{
								result = "Tab2_OutUnit_4wvOff_CmpOn.png";
							}
						}
						else if (FourWay > 0)
						{
							result = "Tab2_OutUnit_4wvOn_CmpOff.png";
						}
						else
						{
							result = "Tab2_OutUnit_4wvOff_CmpOff.png";
						}
					}
				}
				return result;
			}
		}
	}
}
