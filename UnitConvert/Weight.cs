/*
 * Holds a weight as grams in baseValue. Each unit's gram factor multiplies a value in to the base
 * and divides it out again, so a conversion between two units is two steps through grams. The
 * constructors set the unit and names first, then throw ArgumentOutOfRangeException for a unit
 * outside Centigram..Tonne.
 */
using System;

namespace UnitConvert
{
	/// <summary>
	/// Weight from Centigram to Tonne, stored in grams.
	/// </summary>
	public class Weight : ConvertItem
	{
		public Weight() {
			setType(ValueType.ValueUndef);
			setNames();
		}

		public Weight(Weight w, ValueType indx) {
			setType(indx);
			setNames();
			if(isInRange(indx)) {
				baseValue = w.baseValue;
			} else {
				throw new ArgumentOutOfRangeException("indx", indx, "ValueType out-of-range for Weight class");
			}
		}

		public Weight( double inval, ValueType indx ) {
			setType(indx);
			setNames();
			if(isInRange(indx)) {
				baseValue = convertToType(inval, indx);
			} else {
				throw new ArgumentOutOfRangeException("indx", indx, "ValueType out-of-range for Weight class");
			}
		}

		public override double convertToType( double dval, ValueType indx ) {
			// Example: 10 Pound stores 10 × 453.59237 = 4535.9237 grams, and Value as Kilogram
			// gives 4535.9237 / 1000 = 4.5359237, the figure the tests expect.
			return dval * grams(indx);
		}

		public override double convertFromType( double dval, ValueType fromtype ) {
			return dval / grams(fromtype);
		}

		/// <summary>
		/// List position 0 maps to Centigram and 19 to Tonne; anything else is ValueUndef.
		/// </summary>
		public override ValueType integerToValueType(int indx) {
			// Position 20 lands one past Tonne, so it gives ValueUndef, which the tests check.
			ValueType retVal = ValueType.Centigram + indx;
			if((retVal < ValueType.Centigram) || (retVal > ValueType.Tonne)) {
				retVal = ValueType.ValueUndef;
			}
			return retVal;
		}

		protected override void setNames() {
			setRange(ValueType.Centigram, ValueType.Tonne);
			typeNames = new string[] { "Centigram", "Decigram", "Dekagram", "Dram", "Grain", "Gram",
				"Hectogram", "Kilogram", "lb. lbs.", "Long ton", "Megagram", "Metric ton", "Microgram",
				"Milligram", "Ounce", "Pound", "Ton (Long UK)", "Ton (Metric)", "Ton (Short US)", "Tonne",
				"Undefined" };
		}

		/// <summary>
		/// Grams in one unit; a type outside the range counts as grams.
		/// </summary>
		private double grams(ValueType indx) {
			switch (indx) {
				case ValueType.Centigram : return 0.01;
				case ValueType.Decigram  : return 0.1;
				case ValueType.Dekagram  : return 10.0;
				case ValueType.Dram      : return 1.7718451953125;
				case ValueType.Grain     : return 0.0647989;
				case ValueType.Hectogram : return 100.0;
				case ValueType.Kilogram  : return 1000.0;
				// Several enum values share one factor: "lb. lbs." and "Pound" both give 453.59237
				// grams, and Megagram, Metric ton, Ton (Metric) and Tonne all give a million.
				case ValueType.lbs       :
				case ValueType.Pound     : return 453.59237;
				case ValueType.LongTon   :
				// 1016046.9088 is 2240 × 453.59237, the pound factor above.
				case ValueType.TonLong   : return 1016046.9088;
				case ValueType.Megagram  :
				case ValueType.MetricTon :
				case ValueType.TonMetric :
				case ValueType.Tonne     : return 1000000.0;
				case ValueType.Microgram : return 0.000001;
				case ValueType.Milligram : return 0.001;
				case ValueType.Ounce     : return 28.349523125;
				// 907184.74 is 2000 × 453.59237, the pound factor above.
				case ValueType.Ton       : return 907184.74;
				default                  : return 1.0;
			}
		}
	}
}
