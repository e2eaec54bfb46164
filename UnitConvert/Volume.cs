/*
 * Defines a volume quantity on top of ConvertItem: each instance holds a unit type plus a
 * baseValue, and two multiplier tables move numbers between a unit and a scale on which Liter has
 * factor 1.0. Constructors call setType, then setNames (which sets the accepted unit range and
 * builds the 50 display names), then check the unit with isInRange before computing baseValue
 * through convertToType. convertToType and convertFromType use reciprocal factors for the same
 * unit, and a unit with no case passes the number through unchanged. integerToValueType, label and
 * typeNames share one index order: positions 0–23 follow offsets from Acre_foot, 24–48 are listed
 * case by case, and Dram, Ounce and Yard are accepted as exceptions outside the
 * Acre_foot–Teaspoon_us window.
 */
using System;

namespace UnitConvert
{
	/// <summary>
	/// Volume follows ConvertItem class and provides conversion methods
	/// along with the strings that people can understand. Also stores
	/// the presently units and base value
	/// </summary>
	public class Volume : ConvertItem
	{
		#region constructor

		/// <summary>
		/// no value setting constructor, just initialize variables but
		/// set to undefined units and zero value.
		/// </summary>
		public Volume()
		{
			// No range check and no conversion happen here, and baseValue is never assigned in
			// this constructor, so it keeps whatever value the base class starts it with.
			setType( ValueType.ValueUndef );
			setNames();
			// The type field is written directly with ValueUndef after setType, so label() and
			// anything else reading type see ValueUndef no matter what setType stores.
			type = ValueType.ValueUndef;
		}

		/// <summary>
		/// take an existing value and convert to the value type given
		/// </summary>
		/// <param name="w">an other Volume that has the value to set.</param>
		/// <param name="indx">the units the new Volume should be configured for</param>
		/// <exception cref="ArgumentOutOfRangeException">Thrown if indx
		/// is out of range for this class instance</exception>
		public Volume( Volume w, ValueType indx )
		{
			// setType and setNames both run before the range test, so when indx is rejected the
			// exception is thrown after this instance has already had its type and names set up.
			setType( indx );
			setNames();
			// setNames must come first here, since it is where setRange receives the
			// Acre_foot–Teaspoon_us window that isInRange compares against; only after this check
			// passes is baseValue computed.
			if( !isInRange( indx ) )
				throw new ArgumentOutOfRangeException( "indx", indx, "ValueType out-of-range for Volume class" );
			// The source's baseValue is converted with Liter, whose factor is 1.0, so the new
			// instance gets the same baseValue as w; indx only selects the unit through setType
			// and does not rescale the number. A null w fails on this dereference.
			baseValue = convertToType( w.baseValue, ValueType.Liter );
		}

		/// <summary>
		/// accept an initial value and units, value to set the class to.
		/// </summary>
		/// <param name="inval">initial value to set</param>
		/// <param name="indx">units of the passed inital value.</param>
		/// <exception cref="ArgumentOutOfRangeException">Thrown if indx
		/// is out of range for this class instance</exception>
		public Volume( Double inval, ValueType indx )
		{
			// Same order as the copy constructor: unit and names first, range check second, and
			// baseValue last, so baseValue is only assigned for accepted units.
			setType( indx );
			setNames();
			if( !isInRange( indx ) )
				throw new ArgumentOutOfRangeException( "indx", indx, "ValueType out-of-range for Volume class" );
			// baseValue is inval times the factor for indx; for example Volume(2,
			// Gallon_us_liquid) stores 2 × 3.785411784 = 7.570823568, and Volume(2, Liter) stores
			// 2.
			baseValue = convertToType( inval, indx );
		}
		#endregion constructor

		#region abstract overloads
		/// <summary>
		/// Convert current value, which by design is in the presently saved base units, 
		/// to provided ValueType parameter.
		/// </summary>
		/// <param name="dval">starting value in presently saved base unit type, which is liters
		/// for this class</param>
		/// <param name="indx">Value type to convert value to.  Must be in-range for this class.</param>
		/// <returns>value in the units of the passed in indx value type.</returns>
		public override double convertToType( double dval, ValueType indx )
		{
			// Every case, and the default, overwrites retval, so this 0 is never returned as such.
			double retval = 0;
			// Each case multiplies dval by one fixed factor for indx, the number of liters in one
			// of that unit, such as 1000.0 for Cubic_meter and 0.001 for Milliliter; the result
			// scales linearly, so 0 stays 0 and negative inputs stay negative.
			switch ( indx )
			{
				case ValueType.Acre_foot:
					{
						retval = dval * 1233481.8553;
						break;
					}
				case ValueType.Barrel_us_dry:
					{
						retval = dval * 115.62712358;
						break;
					}
				case ValueType.Barrel_us_fed:
					{
						retval = dval * 117.34776530;
						break;
					}
				case ValueType.Barrel_us_liquid:
					{
						retval = dval * 119.24047120;
						break;
					}
				case ValueType.Barrel_us_petroleum:
					{
						retval = dval * 158.98729493;
						break;
					}
				case ValueType.Board_foot:
					{
						retval = dval * 2.359737216;
						break;
					}
				case ValueType.Bucket_us:
					{
						retval = dval * 18.92705892;
						break;
					}
				case ValueType.Bucket_us_dry:
					{
						retval = dval * 35.2390704;
						break;
					}
				// The metric prefix cases are exact powers of ten relative to Liter: Centiliter
				// 0.01, Deciliter 0.1, Dekaliter 10.0, Kiloliter 1000.0, and Cubic_decimeter 1.0
				// like Liter itself.
				case ValueType.Centiliter:
					{
						retval = dval * 0.01;
						break;
					}
				case ValueType.Cubic_centimeter:
					{
						retval = dval * 0.001;
						break;
					}
				case ValueType.Cubic_decimeter:
					{
						retval = dval * 1.0;
						break;
					}
				case ValueType.Cubic_dekameter:
					{
						retval = dval * 1000000;
						break;
					}
				case ValueType.Cubic_foot:
					{
						retval = dval * 28.316846592;
						break;
					}
				case ValueType.Cubic_inch:
					{
						retval = dval * 0.016387064000;
						break;
					}
				case ValueType.Cubic_kilometer:
					{
						// Large factors such as Cubic_kilometer (10^12) and Cubic_mile (about 4.17
						// × 10^12) can push very large inputs toward the double overflow limit,
						// where the product becomes infinity.
						retval = dval * 1000000000000;
						break;
					}
				case ValueType.Cubic_meter:
					{
						retval = dval * 1000.0;
						break;
					}
				case ValueType.Cubic_micrometer:
					{
						retval = dval * 0.000000000000001;
						break;
					}
				case ValueType.Cubic_mile:
					{
						retval = dval * 4168181825440.0;
						break;
					}
				case ValueType.Cubic_millimeter:
					{
						retval = dval * 0.000001000000;
						break;
					}
				case ValueType.Cubic_yard:
					{
						retval = dval * 764.55485798;
						break;
					}
				case ValueType.Cup_metric:
					{
						retval = dval * 0.250000000;
						break;
					}
				case ValueType.Cup_us:
					{
						retval = dval * 0.236588236500;
						break;
					}
				case ValueType.Deciliter:
					{
						retval = dval * 0.1;
						break;
					}
				case ValueType.Dekaliter:
					{
						retval = dval * 10.0;
						break;
					}
				case ValueType.Dram:
					{
						retval = dval * 0.0036966911953;
						break;
					}
				case ValueType.Drum:
					{
						retval = dval * 208.19764812;
						break;
					}
				case ValueType.Fifth:
					{
						retval = dval * 0.757082356800;
						break;
					}
				case ValueType.Gallon_us_dry:
					{
						retval = dval * 4.4048838;
						break;
					}
				case ValueType.Gallon_us_liquid:
					{
						retval = dval * 3.785411784;
						break;
					}
				case ValueType.Hogshead:
					{
						retval = dval * 238.48094239;
						break;
					}
				case ValueType.Imperial_gallon:
					{
						retval = dval * 4.54609;
						break;
					}
				case ValueType.Jigger:
					{
						retval = dval * 0.044360294344;
						break;
					}
				case ValueType.Kiloliter:
					{
						retval = dval * 1000.0;
						break;
					}
				case ValueType.Liter:
					{
						retval = dval * 1.0;
						break;
					}
				case ValueType.Megaliter:
					{
						retval = dval * 1000000.00;
						break;
					}
				case ValueType.Microliter:
					{
						retval = dval * 0.000001;
						break;
					}
				case ValueType.Milliliter:
					{
						retval = dval * 0.001;
						break;
					}
				case ValueType.Ounce:
					{
						retval = dval * 0.029573529563;
						break;
					}
				case ValueType.Peck:
					{
						retval = dval * 8.8097676000;
						break;
					}
				case ValueType.Pint_us_dry:
					{
						retval = dval * 0.550610475;
						break;
					}
				case ValueType.Pint_us_liquid:
					{
						retval = dval * 0.473176473;
						break;
					}
				case ValueType.Quart_us_dry:
					{
						retval = dval * 1.10122095;
						break;
					}
				case ValueType.Quart_us_liquid:
					{
						retval = dval * 0.946352946;
						break;
					}
				// Shot uses the same factor as Ounce (0.029573529563), so both units give
				// identical results.
				case ValueType.Shot:
					{
						retval = dval * 0.029573529563;
						break;
					}
				case ValueType.Tablespoon_metric:
					{
						retval = dval * 0.015;
						break;
					}
				case ValueType.Tablespoon_us:
					{
						retval = dval * 0.014786764781;
						break;
					}
				case ValueType.Teaspoon_metric:
					{
						retval = dval * 0.005;
						break;
					}
				case ValueType.Teaspoon_us:
					{
						retval = dval * 0.0049289215938;
						break;
					}
				// Yard uses the same factor as Cubic_yard (764.55485798), so a Yard value is
				// treated as a cubic yard.
				case ValueType.Yard:
					{
						retval = dval * 764.55485798;
						break;
					}
			// Any type without a case, ValueUndef included, returns dval unchanged, so an
			// unmatched unit behaves exactly like Liter.
			default:
				{
						retval = dval;
						break;
				}
			}
			return retval;
		}

		/// <summary>
		/// Convert value in given parameter type units to base units, liters.
		/// </summary>
		/// <param name="dval">Input value to convert from</param>
		/// <param name="fromtype">the passed value's type, which we convert from</param>
		/// <returns>the value in the valid units</returns>
		public override double convertFromType( double dval, ValueType fromtype )
		{
			// Every path assigns retval before the return, so this initial 0 never reaches the
			// caller.
			double retval = 0;
			// Each factor here is the reciprocal of the one convertToType uses for the same unit,
			// so convertFromType(convertToType(x, u), u) gives back about x; for example
			// 7.570823568 × 0.26417205236 ≈ 2 for Gallon_us_liquid.
			switch ( fromtype )
			{
				case ValueType.Acre_foot:
					{
						retval = dval * .00000081071318212;
						break;
					}
				case ValueType.Barrel_us_dry:
					{
						retval = dval * .0086484898096;
						break;
					}
				case ValueType.Barrel_us_fed:
					{
						retval = dval * .0085216791086;
						break;
					}
				case ValueType.Barrel_us_liquid:
					{
						retval = dval * .0083864143603;
						break;
					}
				case ValueType.Barrel_us_petroleum:
					{
						retval = dval * .0062898107704;
						break;
					}
				case ValueType.Board_foot:
					{
						retval = dval * 0.423776000660090;
						break;
					}
				case ValueType.Bucket_us:
					{
						retval = dval * .0528344104720;
						break;
					}
				case ValueType.Bucket_us_dry:
					{
						retval = dval * .0283775930710;
						break;
					}
				case ValueType.Centiliter:
					{
						retval = dval * 100.0;
						break;
					}
				case ValueType.Cubic_centimeter:
					{
						retval = dval * 1000.0;
						break;
					}
				case ValueType.Cubic_decimeter:
					{
						retval = dval * 1.0;
						break;
					}
				case ValueType.Cubic_dekameter:
					{
						retval = dval * .000001;
						break;
					}
				case ValueType.Cubic_foot:
					{
						retval = dval * .035314666721500;
						break;
					}
				case ValueType.Cubic_inch:
					{
						retval = dval * 61.023744095;
						break;
					}
				case ValueType.Cubic_kilometer:
					{
						retval = dval * .000000000001;
						break;
					}
				case ValueType.Cubic_meter:
					{
						retval = dval * .001;
						break;
					}
				case ValueType.Cubic_micrometer:
					{
						retval = dval * 1000000000000000;
						break;
					}
				case ValueType.Cubic_mile:
					{
						// Very small factors such as Cubic_mile (about 2.4 × 10^-13) and
						// Cubic_kilometer (10^-12) turn ordinary inputs into tiny results, so
						// rounding in the printed digits dominates the last places.
						retval = dval * .00000000000023991275858;
						break;
					}
				case ValueType.Cubic_millimeter:
					{
						retval = dval * 1000000;
						break;
					}
				case ValueType.Cubic_yard:
					{
						retval = dval * .0013079506193;
						break;
					}
				case ValueType.Cup_metric:
					{
						retval = dval * 4.0;
						break;
					}
				case ValueType.Cup_us:
					{
						retval = dval * 4.2267528377;
						break;
					}
				case ValueType.Deciliter:
					{
						retval = dval * 10.0;
						break;
					}
				case ValueType.Dekaliter:
					{
						retval = dval * 0.1;
						break;
					}
				case ValueType.Dram:
					{
						retval = dval * 270.51218162;
						break;
					}
				case ValueType.Drum:
					{
						retval = dval * .00480312822470;
						break;
					}
				case ValueType.Fifth:
					{
						retval = dval * 1.32086026180;
						break;
					}
				case ValueType.Gallon_us_dry:
					{
						retval = dval * 0.2270207445700;
						break;
					}
				case ValueType.Gallon_us_liquid:
					{
						retval = dval * 0.2641720523600;
						break;
					}
				case ValueType.Hogshead:
					{
						retval = dval * .00419320718030;
						break;
					}
				case ValueType.Imperial_gallon:
					{
						retval = dval * .21996924830;
						break;
					}
				case ValueType.Jigger:
					{
						retval = dval * 22.54268180100;
						break;
					}
				case ValueType.Kiloliter:
					{
						retval = dval * .001;
						break;
					}
				case ValueType.Liter:
					{
						retval = dval * 1.0;
						break;
					}
				case ValueType.Megaliter:
					{
						retval = dval * .000001;
						break;
					}
				case ValueType.Microliter:
					{
						retval = dval * 1000000;
						break;
					}
				case ValueType.Milliliter:
					{
						retval = dval * 1000.0;
						break;
					}
				case ValueType.Ounce:
					{
						retval = dval * 33.814022701;
						break;
					}
				case ValueType.Peck:
					{
						retval = dval * 0.1135103722800;
						break;
					}
				case ValueType.Pint_us_dry:
					{
						retval = dval * 1.81616595650;
						break;
					}
				case ValueType.Pint_us_liquid:
					{
						retval = dval * 2.11337641890;
						break;
					}
				case ValueType.Quart_us_dry:
					{
						retval = dval * 0.908082978260000;
						break;
					}
				case ValueType.Quart_us_liquid:
					{
						retval = dval * 1.0566882094;
						break;
					}
				// Shot again mirrors Ounce (33.814022701), keeping the two units interchangeable
				// in both directions.
				case ValueType.Shot:
					{
						retval = dval * 33.814022701;
						break;
					}
				case ValueType.Tablespoon_metric:
					{
						retval = dval * 66.666666667;
						break;
					}
				case ValueType.Tablespoon_us:
					{
						retval = dval * 67.628045405;
						break;
					}
				case ValueType.Teaspoon_metric:
					{
						retval = dval * 200.0;
						break;
					}
				case ValueType.Teaspoon_us:
					{
						retval = dval * 202.88413621;
						break;
					}
				// Yard mirrors Cubic_yard here as well (.0013079506193), matching the
				// convertToType pairing.
				case ValueType.Yard:
					{
						retval = dval * .0013079506193;
						break;
					}
			// Unmatched types, ValueUndef included, return dval unchanged, the same pass-through
			// as convertToType's default.
			default:
				{
						retval = dval;
						break;
				}
			}
			return retval;
		}

		/// <summary>
		/// Overridden here to determine to handle this type's special enum case.
		/// </summary>
		/// <param name="indx">number from wich to make enum from</param>
		/// <returns>the proper enum type from parameter int</returns>
		public override ValueType integerToValueType( int indx )
		{
			// t is overwritten on every path below; this start value is never returned.
			ValueType t = 0;
			// Numbers above 23 cannot be found by offset, so they are matched one by one against
			// the typeNames positions 24–48; anything above 48 becomes ValueUndef.
			if ( indx > 23 )
			{
				switch ( indx )
				{
					// Each case number equals the typeNames index of the unit it returns, so
					// integerToValueType(33) gives Liter and label() for Liter reads
					// typeNames[33], "Liter".
					case 24:
					{
						t = ValueType.Dram;
						break;
					 }
					case 25:
					{
						t = ValueType.Drum;
						break;
					 }
					case 26:
					{
						t = ValueType.Fifth;
						break;
					 }
					case 27:
					{
						t = ValueType.Gallon_us_dry;
						break;
					 }
					case 28:
					{
						t = ValueType.Gallon_us_liquid;
						break;
					 }
					case 29:
					{
						t = ValueType.Hogshead;
						break;
					 }
					case 30:
					{
						t = ValueType.Imperial_gallon;
						break;
					 }
					case 31:
					{
						t = ValueType.Jigger;
						break;
					 }
					case 32:
					{
						t = ValueType.Kiloliter;
						break;
					 }
					case 33:
					{
						t = ValueType.Liter;
						break;
					 }
					case 34:
					{
						t = ValueType.Megaliter;
						break;
					 }
					case 35:
					{
						t = ValueType.Microliter;
						break;
					 }
					case 36:
					{
						t = ValueType.Milliliter;
						break;
					 }
					case 37:
					{
						t = ValueType.Ounce;
						break;
					 }
					case 38:
					{
						t = ValueType.Peck;
						break;
					 }
					case 39:
					{
						t = ValueType.Pint_us_dry;
						break;
					 }
					case 40:
					{
						t = ValueType.Pint_us_liquid;
						break;
					 }
					case 41:
					{
						t = ValueType.Quart_us_dry;
						break;
					 }
					case 42:
					{
						t = ValueType.Quart_us_liquid;
						break;
					 }
					case 43:
					{
						t = ValueType.Shot;
						break;
					 }
					case 44:
					{
						t = ValueType.Tablespoon_metric;
						break;
					 }
					case 45:
					{
						t = ValueType.Tablespoon_us;
						break;
					 }
					case 46:
					{
						t = ValueType.Teaspoon_metric;
						break;
					 }
					case 47:
					{
						t = ValueType.Teaspoon_us;
						break;
					 }
					case 48:
					{
						t = ValueType.Yard;
						break;
					 }
				// Covers 49 and every larger number, so the "Undefined" slot at typeNames[49] and
				// any out-of-table index both map to ValueUndef.
				default:
					{
						t = ValueType.ValueUndef;
						break;
					 }
				}
			}
			else
			{
				// Numbers 23 and below, negatives included, are added to Acre_foot as an enum
				// offset, so 0 gives Acre_foot; this matches label(), which indexes typeNames by
				// type - Acre_foot for the same stretch.
				t = ValueType.Acre_foot + indx;
				// An offset result outside the Acre_foot–Teaspoon_us window is kept only if it is
				// Dram, Ounce or Yard, the three units isInRange also accepts outside that window;
				// every other such result becomes ValueUndef.
				if ( ( t < ValueType.Acre_foot ) || ( t > ValueType.Teaspoon_us ) )
				{
					switch ( t )
					{
						case ValueType.Dram:
						case ValueType.Ounce:
						case ValueType.Yard:
							break;
					default:
						{
							t = ValueType.ValueUndef;
							break;
						}
					}
				}
			}
			// The result is either a unit this class accepts or ValueUndef; no exception is thrown
			// for bad input.
			return t;
		}

		/// <summary>
		/// set up the typeNames for this class only, we use a function for this because
		/// it gets called twice. once in case of default constructor and once in case
		/// of constructor with a value. calling a function to help cut down duplicate
		/// code.
		/// </summary>
		protected override void setNames()
		{
			// The window Acre_foot–Teaspoon_us given to setRange is the same one
			// integerToValueType checks, so changing one without the other makes the integer
			// mapping and isInRange disagree.
			this.setRange( ValueType.Acre_foot, ValueType.Teaspoon_us );
			// Fifty slots: 0–48 are unit names in the index order integerToValueType and label
			// use, and 49 is the fallback label() returns; a new array is made on every call, so
			// each call replaces the names.
			this.typeNames = new string[50];
			// Positions 0–23 are read by offset from Acre_foot, so their order must follow the
			// enum order from Acre_foot through Dekaliter.
			this.typeNames[0] =  "Acre foot";
			this.typeNames[1] =  "Barrel (US dry)";
			this.typeNames[2] =  "Barrel (US federal)";
			this.typeNames[3] =  "Barrel (US liquid)";
			this.typeNames[4] =  "Barrel (US petroleum)";
			this.typeNames[5] =  "Baord foot";
			this.typeNames[6] =  "Bucket (US)";
			this.typeNames[7] =  "Bucket (US dry)";
			this.typeNames[8] =  "Centiliter";
			this.typeNames[9] =  "Cubic centimeter";
			this.typeNames[10] = "Cubic decimeter";
			this.typeNames[11] = "Cubic dekameter";
			this.typeNames[12] = "Cubic foot";
			this.typeNames[13] = "Cubic inch";
			this.typeNames[14] = "Cubic kilometer";
			this.typeNames[15] = "Cubic meter";
			this.typeNames[16] = "Cubic micrometer";
			this.typeNames[17] = "Cubic mile";
			this.typeNames[18] = "Cubic millimeter";
			this.typeNames[19] = "Cubic yard";
			this.typeNames[20] = "Cup (metric)";
			this.typeNames[21] = "Cup (US)";
			this.typeNames[22] = "Deciliter";
			this.typeNames[23] = "Dekaliter";
			// From here on positions are not enum offsets; each must stay in step with the
			// matching case number in integerToValueType (24–48) and the matching typeNames index
			// in label().
			this.typeNames[24] = "Dram";
			this.typeNames[25] = "Drum (US petroleum)";
			this.typeNames[26] = "Fifth";
			this.typeNames[27] = "Gallon (US dry)";
			this.typeNames[28] = "Gallon (US liquid)";
			this.typeNames[29] = "Hogshead (US)";
			this.typeNames[30] = "Imperial gallon";
			this.typeNames[31] = "Jigger";
			this.typeNames[32] = "Kiloliter";
			this.typeNames[33] = "Liter";
			this.typeNames[34] = "Megaliter";
			this.typeNames[35] = "Microliter";
			this.typeNames[36] = "Milliliter";
			this.typeNames[37] = "Ounce (US)";
			this.typeNames[38] = "Peck";
			this.typeNames[39] = "Pint (US dry)";
			this.typeNames[40] = "Pint (US liquid)";
			this.typeNames[41] = "Quart (US dry)";
			this.typeNames[42] = "Quart (US liquid)";
			this.typeNames[43] = "Shot";
			this.typeNames[44] = "Tablespoon (Metric)";
			this.typeNames[45] = "Tablespoon (US)";
			this.typeNames[46] = "Teaspoon (Metric)";
			this.typeNames[47] = "Teaspoon (US)";
			this.typeNames[48] = "Yard";
			// label() reads this entry through typeNames.Length - 1, so it has to remain the last
			// element of the array.
			this.typeNames[49] = "Undefined";
		}

		/// <summary>
		/// For ease of access when pointing to a prompt via a class by type, offered here:
		/// Note: can be used to point to other class's prompts, but presently of no use on that way.
		/// </summary>
		/// <returns></returns>
		public override string label()
		{
			// Starts from the last entry so that a type matched by neither branch below still gets
			// a name.
			string retstring = typeNames[typeNames.Length -1]; // which should be Undefined, but keep as last element's name.
			// This stretch is read by offset, which needs Acre_foot through Dekaliter to be
			// consecutive and in the same order as typeNames 0–23; for example Acre_foot gives
			// typeNames[0], "Acre foot".
			if( ( type >= ValueType.Acre_foot ) && ( type <= ValueType.Dekaliter ) )
			{
				retstring = typeNames[ type - ValueType.Acre_foot ];
			}
			else
			{
				// Types outside the offset stretch are matched one by one; a type with no case
				// keeps the fallback set above.
				switch( type )
				{
					case ValueType.Dram:
					{
						retstring = typeNames[24];
						break;
					 }
					case ValueType.Drum:
					{
						retstring = typeNames[25];
						break;
					 }
					case ValueType.Fifth:
					{
						retstring = typeNames[26];
						break;
					 }
					case ValueType.Gallon_us_dry:
					{
						retstring = typeNames[27];
						break;
					 }
					case ValueType.Gallon_us_liquid:
					{
						retstring = typeNames[28];
						break;
					 }
					case ValueType.Hogshead:
					{
						retstring = typeNames[29];
						break;
					 }
					case ValueType.Imperial_gallon:
					{
						retstring = typeNames[30];
						break;
					 }
					case ValueType.Jigger:
					{
						retstring = typeNames[31];
						break;
					 }
					case ValueType.Kiloliter:
					{
						retstring = typeNames[32];
						break;
					 }
					case ValueType.Liter:
					{
						retstring = typeNames[33];
						break;
					 }
					case ValueType.Megaliter:
					{
						retstring = typeNames[34];
						break;
					 }
					case ValueType.Microliter:
					{
						retstring = typeNames[35];
						break;
					 }
					case ValueType.Milliliter:
					{
						retstring = typeNames[36];
						break;
					 }
					case ValueType.Ounce:
					{
						retstring = typeNames[37];
						break;
					 }
					case ValueType.Peck:
					{
						retstring = typeNames[38];
						break;
					 }
					case ValueType.Pint_us_dry:
					{
						retstring = typeNames[39];
						break;
					 }
					case ValueType.Pint_us_liquid:
					{
						retstring = typeNames[40];
						break;
					 }
					case ValueType.Quart_us_dry:
					{
						retstring = typeNames[41];
						break;
					 }
					case ValueType.Quart_us_liquid:
					{
						retstring = typeNames[42];
						break;
					 }
					case ValueType.Shot:
					{
						retstring = typeNames[43];
						break;
					 }
					case ValueType.Tablespoon_metric:
					{
						retstring = typeNames[44];
						break;
					 }
					case ValueType.Tablespoon_us:
					{
						retstring = typeNames[45];
						break;
					 }
					case ValueType.Teaspoon_metric:
					{
						retstring = typeNames[46];
						break;
					 }
					case ValueType.Teaspoon_us:
					{
						retstring = typeNames[47];
						break;
					 }
					case ValueType.Yard:
					{
						retstring = typeNames[48];
						break;
					 }
				}
			}
				
			// Returns a name for any type, never null, since the fallback is assigned before
			// either branch.
			return retstring;
		}

		/// <summary>
		/// determine is parameter type is in range for this class
		/// </summary>
		/// <param name="t">parameter type to test</param>
		/// <returns></returns>
		protected override bool isInRange( ValueType t )
		{
			// test is true when t lies within rangeMin..rangeMax inclusive.
			bool test = ( ( ( t < rangeMin ) || ( t > rangeMax ) ) ? false : true );
			if(!test)
			{
				// Dram, Ounce and Yard are accepted even though they fall outside the window; any
				// other outside type stays false, which makes the value constructors throw
				// ArgumentOutOfRangeException.
				switch( t )
				{
					case ValueType.Dram:
					case ValueType.Ounce:
					case ValueType.Yard:
						{
							test = true;
							break;
						}
				}
			}
			// Returns the range result; no other unit outside the window is accepted.
			return test;
		}

		#endregion abstract overrides

	}
}
