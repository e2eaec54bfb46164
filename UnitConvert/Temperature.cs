/*
 * Converts temperatures between Celsius, Fahrenheit, Rankine, Reaumur and Kelvin, always storing
 * the value in baseValue as Celsius. The constructors turn input into Celsius with convertToType,
 * and convertFromType turns a Celsius value into another scale.
 */
using System;

namespace UnitConvert
{
	public class Temperature : ConvertItem
	{
		public Temperature() {
			setType(ValueType.ValueUndef);
			setNames();
			type = ValueType.ValueUndef;
		}

		/// <summary>
		/// The source's baseValue is already Celsius, so converting with Celsius copies it
		/// unchanged; an out-of-range indx throws.
		/// </summary>
		public Temperature(Temperature w, ValueType indx) {
			setType(indx);
			setNames();
			if(isInRange(indx)) {
				baseValue     = convertToType(w.baseValue, ValueType.Celsius );
			} else {
				throw new ArgumentOutOfRangeException("indx", indx, "ValueType out-of-range for Temperature class");
			}
		}

		public Temperature( double inval, ValueType indx ) {
			setType(indx);
			setNames();
			if(isInRange(indx)) {
				baseValue  = convertToType(inval, indx);
			} else {
				throw new ArgumentOutOfRangeException("indx", indx, "ValueType out-of-range for Temperature class");
			}

		}

		/// <summary>
		/// Despite its name, this converts a value given in scale indx into Celsius; for example,
		/// 212 Fahrenheit gives (212-32)*0.555555556, about 100.
		/// </summary>
		public override double convertToType( double dval, ValueType indx ) {
			double retVal = 0.0;
			switch (indx) {
				case ValueType.Celsius   : retVal = dval                    ; break ;
				case ValueType.Fahrenheit: retVal = (dval-32.0) * 0.555555556 ; break ;
				case ValueType.Rankine   : retVal = (dval-491.67) * 0.555555556 ; break ;
				case ValueType.Reaumur   : retVal = dval        * 1.25      ; break ;
				case ValueType.Kelvin    : retVal = dval        - 273.15    ; break ;
				default                  : retVal = dval                    ; break ;
			}

			return retVal;
		}

		/// <summary>
		/// Converts a Celsius value into scale fromtype, inverting convertToType; for example, 100
		/// Celsius to Fahrenheit gives 100*1.8+32 = 212.
		/// </summary>
		public override double convertFromType( double dval, ValueType fromtype ) {
			double retVal = 0.0;
			switch (fromtype) {
				case ValueType.Celsius   : retVal = dval                    ; break ;
				case ValueType.Fahrenheit: retVal = dval        * 1.8  + 32.0   ; break ;
				case ValueType.Rankine   : retVal = (dval + 273.15) * 1.8   ; break ;
				case ValueType.Reaumur   : retVal = dval        * 0.8       ; break ;
				case ValueType.Kelvin    : retVal = dval        + 273.15    ; break ;
				default                  : retVal = dval                    ; break ;
			}

			return retVal;
		}

		/// <summary>
		/// Offsets from Celsius, so 0 gives Celsius, 4 gives Kelvin and 2 gives Rankine, while -1
		/// or 5 gives ValueUndef.
		/// </summary>
		public override ValueType integerToValueType(int indx) {

			// everything outside of the defined range of Temperature ValueTypes
			// is put back to undefined.
			ValueType retVal = ValueType.Celsius + indx;
			if((retVal < ValueType.Celsius) || (retVal > ValueType.Kelvin)) {
				retVal = ValueType.ValueUndef;
			}

			return retVal;
		}

		protected override void setNames() {
			setRange(ValueType.Celsius, ValueType.Kelvin);

			// Names 0 to 4 follow the Celsius to Kelvin order set by setRange, and the last slot
			// is for the undefined type.
			typeNames    = new string [ 6 ]; 
			typeNames[0] = "Degree Celsius" ;
			typeNames[1] = "Degree Fahrenheit" ;
			typeNames[2] = "Degree Rankine" ;
			typeNames[3] = "Degree Reaumur";
			typeNames[4] = "Kelvin"				;

			typeNames[5] = "Undefined" ;
		}

	}
}
