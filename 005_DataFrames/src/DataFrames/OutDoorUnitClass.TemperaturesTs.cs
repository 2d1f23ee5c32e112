/*
 * Turns the raw outdoor-unit sensor readings Ts1, Ts2 and Ts3 into display strings in Celsius or
 * Fahrenheit. The private getters decode a raw value on one shared piecewise scale. That scale
 * reserves codes for no sensor, sensor error and the two ends of the range. The public getters
 * pick the Celsius or Fahrenheit variant from temperatureUnit and show "----" for sensors the
 * model does not report. Every getter is recomputed on each read and returns an empty string when
 * its input is null.
 */
using System;

namespace DataFrames
{
	public partial class OutDoorUnitClass : Frame
	{
		/// <summary>
		/// Fahrenheit text for Ts1: decodes the raw value to Celsius with the same bands as the
		/// Celsius getters, then applies C*1.8+32 and formats to one decimal; raw 100 gives 26 C,
		/// shown as "78.8".
		/// </summary>
		private string TS1_strval_F
		{
			get
			{
				string result = "";
				if (Ts1.HasValue)
				{
					// Codes 0 and 255 are tested before the numeric bands, so they never produce a
					// temperature.
					if (0.0 == Ts1)
					{
						result = global::DataFrames.Properties.Resources.NoSensor;
					}
					else if (255.0 == Ts1)
					{
						result = global::DataFrames.Properties.Resources.SonsorError;
					}
					else if (1.0 == Ts1)
					{
						// Code 1 is the bottom of the scale: -39 C becomes "-38.2" followed by the
						// PressureLower resource text.
						result = ((double)(Ts1 + -40.0) * 1.8 + 32.0).ToString("F1") + global::DataFrames.Properties.Resources.PressureLower;
					}
					else if (1.0 < Ts1 && Ts1 <= 32.0)
					{
						result = (((Ts1 + -40.0) * 1.8).Value + 32.0).ToString("F1");
					}
					else if (32.0 < Ts1 && Ts1 <= 160.0)
					{
						// Half-degree band: raw 33 gives -7.5 C (18.5 F), raw 160 gives 56 C
						// (132.8 F).
						result = ((double)((Ts1 - 32.0) * 0.5 + -8.0) * 1.8 + 32.0).ToString("F1");
					}
					else if (160.0 < Ts1 && Ts1 < 254.0)
					{
						result = ((double)(56.0 + Ts1 - 160.0) * 1.8 + 32.0).ToString("F1");
					}
					else
					{
						// Reached by 254 and by any value no earlier test matched; 254 gives 150
						// C, shown as "302.0" plus the PressureUpper text.
						result = ((double)(56.0 + Ts1 - 160.0) * 1.8 + 32.0).ToString("F1") + global::DataFrames.Properties.Resources.PressureUpper;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Celsius text for Ts2. Raw 2 to 32 maps to raw-40 (-38 to -8). Raw 33 to 160 maps to
		/// (raw-32)*0.5-8 in 0.5 steps (-7.5 to 56). Raw 161 to 253 maps to 56+raw-160 (57 to 149).
		/// </summary>
		private string TS2_strval_C
		{
			get
			{
				string result = "";
				if (Ts2.HasValue)
				{
					if (0.0 == Ts2)
					{
						result = global::DataFrames.Properties.Resources.NoSensor;
					}
					else if (255.0 == Ts2)
					{
						result = global::DataFrames.Properties.Resources.SonsorError;
					}
					else if (1.0 == Ts2)
					{
						// Value unwraps the nullable sum, which the HasValue check above
						// guarantees is set.
						result = (Ts2 + -40.0).Value.ToString("F1") + global::DataFrames.Properties.Resources.PressureLower;
					}
					else if (1.0 < Ts2 && Ts2 <= 32.0)
					{
						result = (Ts2 + -40.0).Value.ToString("F1");
					}
					else if (32.0 < Ts2 && Ts2 <= 160.0)
					{
						// For example, raw 100 gives (100-32)*0.5-8 = 26.0.
						result = ((Ts2 - 32.0) * 0.5 + -8.0).Value.ToString("F1");
					}
					else if (160.0 < Ts2 && Ts2 < 254.0)
					{
						// Continues from 56 in one-degree steps, so raw 161 gives 57.0.
						result = (56.0 + Ts2 - 160.0).Value.ToString("F1");
					}
					else
					{
						result = (56.0 + Ts2 - 160.0).Value.ToString("F1") + global::DataFrames.Properties.Resources.PressureUpper;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Same decoding as TS2_strval_C, with each band converted by C*1.8+32.
		/// </summary>
		private string TS2_strval_F
		{
			get
			{
				string result = "";
				if (Ts2.HasValue)
				{
					if (0.0 == Ts2)
					{
						result = global::DataFrames.Properties.Resources.NoSensor;
					}
					else if (255.0 == Ts2)
					{
						result = global::DataFrames.Properties.Resources.SonsorError;
					}
					else if (1.0 == Ts2)
					{
						result = ((double)(Ts2 + -40.0) * 1.8 + 32.0).ToString("F1") + global::DataFrames.Properties.Resources.PressureLower;
					}
					else if (1.0 < Ts2 && Ts2 <= 32.0)
					{
						result = (((Ts2 + -40.0) * 1.8).Value + 32.0).ToString("F1");
					}
					else if (32.0 < Ts2 && Ts2 <= 160.0)
					{
						result = ((double)((Ts2 - 32.0) * 0.5 + -8.0) * 1.8 + 32.0).ToString("F1");
					}
					else if (160.0 < Ts2 && Ts2 < 254.0)
					{
						result = ((double)(56.0 + Ts2 - 160.0) * 1.8 + 32.0).ToString("F1");
					}
					else
					{
						result = ((double)(56.0 + Ts2 - 160.0) * 1.8 + 32.0).ToString("F1") + global::DataFrames.Properties.Resources.PressureUpper;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Celsius text for Ts3, using the same codes and bands as Ts2.
		/// </summary>
		private string TS3_strval_C
		{
			get
			{
				string result = "";
				if (Ts3.HasValue)
				{
					if (0.0 == Ts3)
					{
						result = global::DataFrames.Properties.Resources.NoSensor;
					}
					else if (255.0 == Ts3)
					{
						result = global::DataFrames.Properties.Resources.SonsorError;
					}
					else if (1.0 == Ts3)
					{
						result = (Ts3 + -40.0).Value.ToString("F1") + global::DataFrames.Properties.Resources.PressureLower;
					}
					else if (1.0 < Ts3 && Ts3 <= 32.0)
					{
						result = (Ts3 + -40.0).Value.ToString("F1");
					}
					else if (32.0 < Ts3 && Ts3 <= 160.0)
					{
						result = ((Ts3 - 32.0) * 0.5 + -8.0).Value.ToString("F1");
					}
					else if (160.0 < Ts3 && Ts3 < 254.0)
					{
						result = (56.0 + Ts3 - 160.0).Value.ToString("F1");
					}
					else
					{
						result = (56.0 + Ts3 - 160.0).Value.ToString("F1") + global::DataFrames.Properties.Resources.PressureUpper;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Fahrenheit text for Ts3, using the same bands as the Celsius getter, then C*1.8+32.
		/// </summary>
		private string TS3_strval_F
		{
			get
			{
				string result = "";
				if (Ts3.HasValue)
				{
					if (0.0 == Ts3)
					{
						result = global::DataFrames.Properties.Resources.NoSensor;
					}
					else if (255.0 == Ts3)
					{
						result = global::DataFrames.Properties.Resources.SonsorError;
					}
					else if (1.0 == Ts3)
					{
						result = ((double)(Ts3 + -40.0) * 1.8 + 32.0).ToString("F1") + global::DataFrames.Properties.Resources.PressureLower;
					}
					else if (1.0 < Ts3 && Ts3 <= 32.0)
					{
						result = (((Ts3 + -40.0) * 1.8).Value + 32.0).ToString("F1");
					}
					else if (32.0 < Ts3 && Ts3 <= 160.0)
					{
						result = ((double)((Ts3 - 32.0) * 0.5 + -8.0) * 1.8 + 32.0).ToString("F1");
					}
					else if (160.0 < Ts3 && Ts3 < 254.0)
					{
						result = ((double)(56.0 + Ts3 - 160.0) * 1.8 + 32.0).ToString("F1");
					}
					else
					{
						result = ((double)(56.0 + Ts3 - 160.0) * 1.8 + 32.0).ToString("F1") + global::DataFrames.Properties.Resources.PressureUpper;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// A null TypeCode yields an empty string. Otherwise the model info for the checked type
		/// code decides whether TO is shown, and "----" appears when it is not. Any temperatureUnit
		/// other than CELCIUS selects Fahrenheit.
		/// </summary>
		public string TO_strval
		{
			get
			{
				string result = "";
				if (TypeCode.HasValue)
				{
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TO)
					{
						if (temperatureUnit == TemperatureUnit.CELCIUS)
						{
							result = TO_strval_C;
						}
						else
						{
							result = TO_strval_F;
						}
					}
					else
					{
						result = "----";
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Works like TO_strval, but is gated on the model's TS2 flag.
		/// </summary>
		public string TS2_strval
		{
			get
			{
				string result = "";
				if (TypeCode.HasValue)
				{
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TS2)
					{
						if (temperatureUnit == TemperatureUnit.CELCIUS)
						{
							result = TS2_strval_C;
						}
						else
						{
							result = TS2_strval_F;
						}
					}
					else
					{
						result = "----";
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Works like TO_strval, but is gated on the model's TS3 flag.
		/// </summary>
		public string TS3_strval
		{
			get
			{
				string result = "";
				if (TypeCode.HasValue)
				{
					if (ModelSeriesType.Info(CheckTypeCode(TypeCode)).TS3)
					{
						if (temperatureUnit == TemperatureUnit.CELCIUS)
						{
							result = TS3_strval_C;
						}
						else
						{
							result = TS3_strval_F;
						}
					}
					else
					{
						result = "----";
					}
				}
				return result;
			}
		}
	}
}
