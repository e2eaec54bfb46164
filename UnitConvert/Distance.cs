/*
 * Holds a distance as meters in baseValue and converts through one factor per unit. A value in any
 * unit is multiplied by that unit's meters to store it and divided by another unit's meters to
 * read it out, so every conversion passes through meters. The constructors set the unit and the
 * names first, then refuse any unit outside Centimeter..Yard.
 */
using System;

namespace UnitConvert
{
	/// <summary>
	/// Distance from Centimeter to Yard, stored in meters.
	/// </summary>
	public class Distance : ConvertItem
	{
		public Distance() {
			setType(ValueType.ValueUndef);
			setNames();
		}

		public Distance(Distance w, ValueType indx) {
			setType(indx);
			setNames();
			// isInRange compares against rangeMin and rangeMax, which only setNames sets, so
			// setNames has to run before this check.
			if(isInRange(indx)) {
				baseValue = w.baseValue;
			} else {
				throw new ArgumentOutOfRangeException("indx", indx, "ValueType out-of-range for Distance class");
			}
		}

		public Distance( double inval, ValueType indx ) {
			setType(indx);
			setNames();
			if(isInRange(indx)) {
				baseValue = convertToType(inval, indx);
			} else {
				throw new ArgumentOutOfRangeException("indx", indx, "ValueType out-of-range for Distance class");
			}
		}

		public override double convertToType( double dval, ValueType indx ) {
			// Example: 1 Mile stores 1 × 1609.344 = 1609.344 meters, and reading it as Meter
			// divides by 1.0 to give 1609.344.
			return dval * meters(indx);
		}

		public override double convertFromType( double dval, ValueType fromtype ) {
			return dval / meters(fromtype);
		}

		/// <summary>
		/// List position 0 maps to Centimeter and 10 to Yard; anything else is ValueUndef.
		/// </summary>
		public override ValueType integerToValueType(int indx) {
			// The list position is added to Centimeter, so position 8 gives the unit that label
			// shows as typeNames[8], "Mile". This holds only while the enum values from Centimeter
			// to Yard run in typeNames order.
			ValueType retVal = ValueType.Centimeter + indx;
			if((retVal < ValueType.Centimeter) || (retVal > ValueType.Yard)) {
				retVal = ValueType.ValueUndef;
			}
			return retVal;
		}

		protected override void setNames() {
			setRange(ValueType.Centimeter, ValueType.Yard);
			typeNames = new string[] { "Centimeter", "Feet", "Inch", "Kilometer", "League",
				"League (nautical)", "Meter", "Microinch", "Mile", "Millimeter", "Yard", "Undefined" };
		}

		/// <summary>
		/// Meters in one unit; a type outside the range counts as meters.
		/// </summary>
		private double meters(ValueType indx) {
			switch (indx) {
				case ValueType.Centimeter     : return 0.01;
				case ValueType.Feet           : return 0.3048;
				case ValueType.Inch           : return 0.0254;
				case ValueType.Kilometer      : return 1000.0;
				case ValueType.League         : return 4597.02;
				case ValueType.League_Natical : return 5556.0;
				case ValueType.Microinch      : return 0.0000000254;
				case ValueType.Mile           : return 1609.344;
				case ValueType.Millimeter     : return 0.001;
				case ValueType.Yard           : return 0.9144;
				default                       : return 1.0;
			}
		}
	}
}
