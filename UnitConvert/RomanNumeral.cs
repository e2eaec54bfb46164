using System;
using System.Linq;

namespace UnitConvert
{
	/// <summary>
	/// This class converts Arabic numbers too and from Roman numerals
	/// </summary>
	internal class RomanNumeral : ConvertItem
	{
		// dereived from base ConvertItem

		// data member
		private string romanNumeral;
		/// <summary>
		/// This is false after unparseable input or a character that is not a Roman digit, and it
		/// blocks type changes and string output.
		/// </summary>
		private bool fValid;

		/// <summary>
		/// The Roman numeral reprentation
		/// </summary>
		public string RomanNumeralString
		{
			get
			{
				// For a decimal value the numeral is rebuilt from baseValue on each read, so it
				// always reflects the current number; an invalid value reads as empty and stays invalid.
				if (type == ValueType.Decimal_numeral)
				{
					romanNumeral = fValid ? makeRomanNumeral(baseValue) : "";
				}
				return romanNumeral;
			}
			set
			{
				convertToType(value, ValueType.Roman_numeral);
			}
		}

		/// <summary>
		/// Essentially a commentary on the conversion
		/// </summary>
		public string note;

		// functions

		/// <summary>
		/// Default constructor, defaults to a Decimal numeral
		/// </summary>
		/// <param name="indx">One of the supported converrsions</param>
		public RomanNumeral(ValueType indx = ValueType.Decimal_numeral)
		{
			romanNumeral = "";
			note = "";
			fValid = true;

			// The type is set to undefined first so that setNames and the later Type assignment
			// see a change and run the conversion.
			setType(ValueType.ValueUndef);// to make sure the converions work
			setNames();

			baseValue = 0;
			type = ValueType.Decimal_numeral;

			if (!isInRange(indx))
			{
				throw new ArgumentOutOfRangeException("indx", indx, "ValueType out-of-range for RomanNumeral class");
			}
			if (indx != ValueType.Decimal_numeral)
			{
				// Assigning through the Type property, not the field, makes the setter build the
				// matching representation.
				Type = indx;
			}
		} // call function

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="w">Another Arabic numeral</param>
		/// <param name="indx">One of the supported measures</param>
		public RomanNumeral(RomanNumeral w, ValueType indx)
		{
			romanNumeral = "";
			note = "";
			fValid = true;

			setType(w.type); // to make sure the converions work
			setNames();

			// ValueUndef is allowed here to mean keeping the source object's type.
			if ( indx != ValueType.ValueUndef  && !isInRange(indx))
			{
				throw new ArgumentOutOfRangeException("indx", indx, "ValueType out-of-range for RomanNumeral class");
			}
			baseValue = w.baseValue;
			romanNumeral = w.romanNumeral;
			note = w.note;
			fValid = w.fValid;
			// The conversion runs only when the requested type differs from the type just copied.
			if(indx != ValueType.ValueUndef && indx != type)
			{
				Type = indx;
			}
		} // call function

		/// <summary>
		/// Constructor that takes a double value
		/// </summary>
		/// <param name="inval">A double value to be converted</param>
		/// <param name="indx">The numeral value.  Defaults to a Decimal numeral</param>
		public RomanNumeral(double inval, ValueType indx = ValueType.Decimal_numeral)
		{
			romanNumeral = "";
			note = "";
			fValid = true;

			setType(ValueType.Decimal_numeral);
			setNames();

			if (!isInRange(indx))
			{
				throw new ArgumentOutOfRangeException("indx", indx, "ValueType out-of-range for RomanNumeral class");
			}
			baseValue = inval;
			if (indx != ValueType.Decimal_numeral)
			{
				Type = indx;
			}
		} 

		/// <summary>
		/// Constructor that takes a string representing a double value
		/// </summary>
		/// <param name="inval">A string too be converted</param>
		/// <param name="indx">A Roman Numeral or Decimal Numeral</param>
		public RomanNumeral(string inval, ValueType indx)
		{
			romanNumeral = "";
			note = "";
			fValid = true;

			setType(indx);
			setNames();
			
			if (!isInRange(indx))
			{
				throw new ArgumentOutOfRangeException("indx", indx, "ValueType out-of-range for RomanNumeral class");
			}

			// The string may hold either digits or Roman letters, and convertToType works out
			// which one it is.
			convertToType(inval, indx); // gets the ball rolling
		} // call function

		/// <summary>
		/// Converts the value of the object from basevalue to a ValueType
		/// </summary>
		/// <param name="indx">One of the supported numerals</param>
		/// <returns>A string value of the object with indx</returns>
		public string getStringValue(ValueType indx)
		{
			string tempVal = "";
			long converter = 0;
			// For an invalid value, the note is filled in when it is empty, and an empty string is
			// returned.
			if (!fValid)
			{
				if (note.Length < 1) { note = "Value is not valid"; }
			}
			else if (indx == ValueType.Decimal_numeral)
			{
				if (type == ValueType.Decimal_numeral)
				{
					converter = (long)baseValue;
					tempVal = converter.ToString();
				}
				else
				{
					// A Roman-typed object converts its stored numeral to a number, and the
					// fraction is dropped by the cast to long.
					converter = (long)makeDecimalNumerial(romanNumeral);
					tempVal = converter.ToString();
				}
			}
			else if (indx == ValueType.Roman_numeral)
			{
				tempVal = RomanNumeralString; 
			}
			return tempVal;
		}

		/// <summary>
		/// Converts the value of the object to the object's type
		/// </summary>
		/// <returns></returns>
		public string getStringValue()
		{
			return getStringValue(type);
		}

		/// <summary>
		/// Sets the numberal type of the Roman Numeral
		/// </summary>
		public ValueType Type
		{
			get
			{
				return type;
			}
			set
			{
				// An invalid value keeps its type.
				if (value != type && fValid)
				{
					if (value == ValueType.Roman_numeral)
					{
						romanNumeral = makeRomanNumeral(baseValue);
					}
					else if (value == ValueType.Decimal_numeral) 
					{
						// Below one the numeral is the word nulla, which is not parsed.
						baseValue = ((long)baseValue == 0) ? 0 : makeDecimalNumerial(romanNumeral);
					}
					// If the conversion marked the value invalid, the type stays as it was.
					if (fValid)
					{
						type = value;
					}
				}
			}
		}

		/// <summary>
		/// Converts a string value from it's internal representation to the specified units
		/// </summary>
		/// <param name="xval">A string value in the same units as Type</param>
		/// <param name="indx">One of the supported numerals</param>
		/// <returns>A double value in specified units</returns>
		public double convertToType(string xval, ValueType indx)
		{
			string cval = xval.ToUpper();    // converts the input string to form for checking
			char[] carray = cval.ToCharArray(); // creates an array of the string
			bool allowedDecimals = true;        // checks the array to see if they are allowed
			bool allowedRomans = false;         // and if they are valid ranges
			double tempVal = 0;                 // holder for a double

			for (int i = 0; i < carray.Length; i++)
			{
				// Any numeric character moves on to double.Parse, which decides whether the whole
				// string is a valid number.
				if (carray[i] == '-' || carray[i] == '+' || carray[i] == '.' ||
					carray[i] == 'E' || carray[i] == 'e' || carray[i] == '\t' || carray[i] == ' ')
				{ allowedDecimals = true; }
				else if (carray[i] >= '0' && carray[i] <= '9') { allowedDecimals = true; }
				else { allowedDecimals = false; break; }
			}

			for (int i = 0; i < carray.Length; i++)
			{
				if (carray[i] == 'I' || carray[i] == 'V' || carray[i] == 'X' ||
					carray[i] == 'L' || carray[i] == 'C' || carray[i] == 'D' ||
					carray[i] == 'M' || carray[i] == '\t' || carray[i] == ' ')
				{
					allowedRomans = true;
				}
				else
				{
					allowedRomans = false;
					break;
				}
			}

			// The numeric check takes priority, so a string that passes both checks, such as one
			// made only of spaces, goes to double.Parse and is marked invalid when parsing fails.
			if (carray.Length > 0 && allowedDecimals != false)
			{
				try
				{
					tempVal = double.Parse(cval);
					baseValue = tempVal;
					tempVal = convertToType(tempVal, indx);
				}
				catch
				{
					fValid = false;
				}
			}
			else if (carray.Length > 0)
			{
				if (allowedRomans)
				{
					// Roman input sets the type directly, because the numeral and its value are
					// both already known here. Spaces and tabs are dropped from the numeral.
					type = indx;
					romanNumeral = cval.Replace(" ", "").Replace("\t", "");
					baseValue = makeDecimalNumerial(romanNumeral);
				}
			}
			else
			{
				// Empty input is marked invalid. Text that is neither numeric nor Roman leaves the
				// state unchanged and returns 0.
				fValid = false;
			}

			return tempVal;
		} // call function 

		/// <summary>
		/// Overload, Converts a double value from baseValue in into the supported numeral
		/// </summary>
		/// <param name="dval">A base value</param>
		/// <param name="indx">One of the supported numerals</param>
		/// <returns></returns>
		public override double convertToType(double dval, ValueType indx)
		{
			double tempVal = 0;
			switch (indx)
			{
				case ValueType.Roman_numeral:
					{
						// The numeral is built from baseValue and not from dval, so the
						// caller's argument is ignored, whichever type the object had.
						romanNumeral = makeRomanNumeral(baseValue);
						tempVal = baseValue;
						type = ValueType.Roman_numeral;
					}
					break;

				case ValueType.Decimal_numeral:
					{
						if (type == ValueType.Roman_numeral)
						{
							tempVal = makeDecimalNumerial(romanNumeral);
							type = ValueType.Decimal_numeral;
						}
						else { tempVal = baseValue; }
					}
					break;

				default:
					tempVal = dval;
					break;
			}
			return tempVal;
		} 

		/// <summary>
		/// Sets the baseValue from a supported numeral
		/// </summary>
		/// <param name="dval">One of the supported measures</param>
		/// <param name="fromtype">A value measured in Type units</param>
		/// <returns></returns>
		public override double convertFromType(double dval, ValueType fromtype)
		{ 
			double tempVal = 0;
			switch (fromtype)
			{
				// A Roman numeral's number is already held in baseValue, so the value is passed
				// through unchanged.
				case ValueType.Roman_numeral: { tempVal = dval; } break;//baseValue stays same
				case ValueType.Decimal_numeral: { tempVal = dval; baseValue = dval; } break;//base and aux above are same
				default: tempVal = dval; break;
			}
			return tempVal;
		}

		//int to value type conversion
		/// <summary>
		/// Converts an index into ValueType it the index is within range
		/// </summary>
		/// <param name="indx">An integer corrisponding to a ValueType</param>
		/// <returns>ValueType parameter</returns>
		public override ValueType integerToValueType(int indx) {
			ValueType temp;
			switch (indx) {
				// The index follows the order of typeNames in setNames, with 0 for Roman and 1 for
				// Decimal.
				case 0: { temp = ValueType.Roman_numeral; } break;
				case 1: { temp = ValueType.Decimal_numeral; } break;
				default: { temp = ValueType.ValueUndef; } break;
			} //end switch
			return temp;
		} //call function

		/// <summary>
		/// Sets all the names for the object
		/// </summary>
		protected override void setNames()
		{
			// The range covers only the two numeral types, which sit next to each other in
			// ValueType.
			setRange(ValueType.Roman_numeral, ValueType.Decimal_numeral);  // added nonlinearity

			// setRange sets the first and last entry
			typeNames = new string[3];
			typeNames[0] = "Roman Numeral";
			typeNames[1] = "Decimal Numeral";
			typeNames[2] = "Undefined"; // last entry is "Undefined!
		} 

		/// <summary>
		/// The label is is used for column heading and properties (overridden)
		/// </summary>
		/// <returns>Is either "Roman" or "Decimal"</returns>
		public override string label()
		{
			string tempString = "";
			switch (type)
			{
				case ValueType.Roman_numeral: { tempString = "Roman"; } break;
				case ValueType.Decimal_numeral: { tempString = "Decimal"; } break;
				default: { tempString = typeNames[2]; } break;
			}
			return tempString;
		}

		/// <summary>
		/// Converts an integer into a Roman Numeral
		/// </summary>
		/// <param name="dval">An integer value in double format</param>
		/// <returns>A Roman Numeral representation</returns>
		private string makeRomanNumeral(double dval) 
		{
			// The cast drops any fraction, so 3.7 becomes III with a note that fractions are not
			// handled.
			long numeral = (long)dval;

			string result = "";
			note = "";
			fValid = true;

			if (numeral == 0) 
			{
				// Zero gets the word nulla in place of a numeral, and the loop below does not run
				// for it.
				result = "'nulla' (Latin for none)"; 
				note = "The number zero does not have its own Roman numeral, but the word nulla (the Latin word meaning 'none') was used by medieval computists in lieu of 0.";
			} 
			else if(numeral != dval)
			{ 
				note = "Fractions are not handled"; 
			} 
			// A negative number skips the loop and gives an empty result.
			while (numeral > 0) 
			{
				// This is a greedy subtraction with the subtractive pairs placed between, so 1994
				// becomes M CM XC IV.
				if (numeral >= 1000) //M
				{ 
					result += "M";
					numeral -= 1000;
				}
				else if (numeral >= 900) //CM
				{ 
					result += "CM";
					numeral -= 900;
				}
				else if (numeral >= 500) //D
				{ 
					result += "D";
					numeral -= 500;
				}
				else if (numeral >= 400) //CD
				{ 
					result += "CD";
					numeral -= 400;
				}
				else if (numeral >= 100) //C
				{ 
					result += "C";
					numeral -= 100;
				}
				else if (numeral >= 90) //XC
				{ 
					result += "XC";
					numeral -= 90;
				}
				else if (numeral >= 50) //L
				{ 
					result += "L";
					numeral -= 50;
				}
				else if (numeral >= 40) //XL
				{ 
					result += "XL";
					numeral -= 40;
				}
				else if (numeral >= 10) //X
				{ 
					result += "X";
					numeral -= 10;
				}
				else if (numeral >= 9) //IX
				{ 
					result += "IX";
					numeral -= 9;
				}
				else if (numeral >= 5) //V
				{ 
					result += "V";
					numeral -= 5;
				}
				else if (numeral >= 4) //IV
				{ 
					result += "IV";
					numeral -= 4;
				}
				else if (numeral < 4) 
				{
					// Below 4 at most three I's are added, and the loop ends when the number
					// reaches zero.
					for (int j = 0; (j < 3) && (numeral > 0); j++) 
					{
						if (numeral > 0) 
						{ 
							result += "I";
							numeral--;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Converts a Roman Numeral to Arabic number
		/// </summary>
		/// <param name="sval">The Roman Numeral to be converted</param>
		/// <returns>A double Arabic representation of the Roman Numeral</returns>
		private double makeDecimalNumerial(string sval) 
		{
			double sum = 0;
			double[] numArray = new double[sval.Length];
			char[] enumArray = sval.ToUpper().ToCharArray();
			int sizeOfArray = sval.Length;

			note = "";
			fValid = true;

			for (int i = 0; i < enumArray.Length; i++) 
			{
				switch (enumArray[i]) 
				{
					case 'I': { numArray[i] = 1; } break;
					case 'V': { numArray[i] = 5; } break;
					case 'X': { numArray[i] = 10; } break;
					case 'L': { numArray[i] = 50; } break;
					case 'C': { numArray[i] = 100; } break;
					case 'D': { numArray[i] = 500; } break;
					case 'M': { numArray[i] = 1000; } break;
					// An unknown letter marks the whole numeral invalid, and the method then
					// returns 0.
					default: { numArray[i] = 0; fValid = false; } break;
				}
			}
			for (int i = 0; i < sizeOfArray; i++) 
			{
				if (i < sizeOfArray - 1) 
				{
					// A smaller digit before a larger one is subtracted, so XIV gives 10 - 1 + 5 =
					// 14. The order is not checked, so IIX gives 8.
					if (numArray[i] < numArray[i + 1]) 
					{
						sum -= numArray[i];
					} 
					else
					{
						sum += numArray[i];
					}
				} 
				else
				{
					sum += numArray[i];
				}
			}
			if (!fValid) { return 0; }
			return sum;
		}
	}
}
