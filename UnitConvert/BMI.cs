using System;
using System.Linq;

namespace UnitConvert
{
	/// <summary>
	/// Calculates the Body Mass Index (BMI)
	/// </summary>
	public class BMI 
	{
		// member data

		/// <summary>
		/// internal storage for Height field in Meters.
		/// </summary>
		float baseHeight;		   // internal storage of height, always meters
		float baseWeight;		   // internal storage of weight, always kilograms

		/// <summary>
		/// A member returning the Body Mass Index
		/// </summary>
		public float BMIValue;

		// Additional accessors and access functions

		/// <summary>
		/// Height in Inches.  Setting this recalculates the BMI
		/// </summary>
		public float HeightInches
		{
			get { 
				// Height is stored in meters, so this converts meters to inches through Distance
				// on every read.
				Distance distance = new Distance(baseHeight, ValueType.Meter);
				Distance tempDist = new Distance(distance, ValueType.Inch);
				return (float)tempDist.Value; // call function
			}
			set { 
				// Bmi_roman tells convert that the height is in inches and the weight in pounds,
				// so the current weight is read back in pounds to keep it unchanged.
				convert(value,WeightPounds,ValueType.Bmi_roman); 
			} // call function
		}

		/// <summary>
		/// The Height in meters.  Setting this recalculates the BMI.
		/// </summary>
		public float HeightMeters
		{
			get { return baseHeight; } // return data
			// calculate stores both values as given and recomputes BMIValue, so the weight is
			// passed through unchanged.
			set { calculate(value, baseWeight); }  // call function
		} // call function

		/// <summary>
		/// The weight in Pounds.  Settiing this recalculates the BMI.
		/// </summary>
		public float WeightPounds
		{
			get {
				// Weight is stored in kilograms, so this converts kilograms to pounds on every
				// read.
				Weight weight = new Weight(baseWeight, ValueType.Kilogram);
				Weight tempWeight = new Weight(weight, ValueType.lbs);
				return (float)tempWeight.Value; // call function
			}
			// The current height is read back in inches so that it passes unchanged through the
			// imperial path of convert.
			set { convert(HeightInches,value,ValueType.Bmi_roman); } //	call function
		} 

		/// <summary>
		/// The weight in Kilograms.  Setting this recalculates the BMI.
		/// </summary>
		public float WeightKilograms
		{
			get { return baseWeight; } // return data
			set { calculate(baseHeight, value); } // call function
		}

		/// <summary>
		/// The Category the BMI falls into based on how it should affect health
		/// </summary>
		public string Category
		{
			get { 
				string sResult = "";           
				// Any value below 1 is reported as Undefined, and that includes the 0 that
				// calculate sets when height or weight is zero.
				if(BMIValue < 1)                       { sResult = "Undefined"; }
				else if(BMIValue < 15)                 { sResult = "Very severely underweight"; }
				else if(BMIValue >= 15.0 && BMIValue < 16.0) { sResult = "Severely underweight"; }
				else if(BMIValue >= 16.0 && BMIValue < 18.5) { sResult = "Underweight"; }
				else if(BMIValue >= 18.5 && BMIValue < 25.0) { sResult = "Normal"; }
				else if(BMIValue >= 25.0 && BMIValue < 30.0) { sResult = "Overweight"; }
				else if(BMIValue >= 30.0 && BMIValue < 35.0) { sResult = "Obese Class I (Moderately obese)"; }
				else if(BMIValue >= 35.0 && BMIValue <= 40.0) { sResult = "Obese Class II (Severely obese)"; }
				else                                   { sResult = "Obese Class III (Very severely obese)"; }
				return sResult; 
			}
			// The category is derived from BMIValue, so any value assigned here is discarded.
			set {}
		}

		// member functions

		/// <summary>
		/// constructor that takes a height and weight as floats.  Defaul
		/// units are metric, Kilograms and Meters Squared.
		/// </summary>
		/// <param name="height">Default units are meters</param>
		/// <param name="weight">Default units are kilograms</param>
		/// <param name="indx">Default is ValueType.Bmi_metric</param>
		public BMI(float height = 0, float weight = 0, ValueType indx = ValueType.Bmi_metric)
		{
			BMIValue = 0;
			baseHeight = 0;
			baseWeight = 0;

			// Only the two BMI value types are accepted, and any other unit throws.
			if (indx == ValueType.Bmi_roman || indx == ValueType.Bmi_metric)
			{
				convert(height,weight, indx); 
			}
			else {
				throw new ArgumentOutOfRangeException("indx", indx,"ValueType out-of-range for Body Mass Index class"); 
			}
		} // call function
      
		/// <summary>
		/// Copy constructor.  
		/// </summary>
		/// <param name="bmi">A predefined BMI object</param>
		public BMI(BMI bmi) 
		{
			BMIValue = 0;
			baseHeight = 0;
			baseWeight = 0;

			// The source is already stored in meters and kilograms, so it goes straight to
			// calculate without unit conversion.
			calculate(bmi.baseHeight, bmi.baseWeight); // call function
		} 

		// helper functions 

		/// <summary>
		/// Called by constructors to convert from imperial to metric. and then calls calculate.
		/// </summary>
		/// <param name="height">In the specified units of ValueType.</param>
		/// <param name="weight">In the specified units of ValueType.</param>
		/// <param name="indx">ValueType.Bmi_roman = imperial.</param>
		/// <returns>True if successful, false if not.</returns>
		private bool convert(float height, float weight, ValueType indx) 
		{
			if(indx == ValueType.Bmi_metric)// convert for consistency
			{
				return calculate(height, weight); // call function
			} 
			else if (indx == ValueType.Bmi_roman)
			{
				// Pounds and inches are converted to kilograms and meters first, because calculate
				// works only in metric.
				Weight lbsWeight = new Weight(weight, ValueType.lbs);
				Weight kiloWeight = new Weight(lbsWeight, ValueType.Kilogram); // convert

				Distance distance = new Distance(height, ValueType.Inch); 
				Distance tempDist = new Distance(distance, ValueType.Meter); // convert

				return calculate((float)tempDist.Value, (float)kiloWeight.Value); // call function
			}
			// This is reached only for a type other than the two BMI types, and the stored values
			// are left unchanged.
			return false;
		} 

		/// <summary>
		/// Sets the Body Mass Index of the object using metric units.
		/// </summary>
		/// <param name="height">Height in meters</param>
		/// <param name="weight">Weight in kilograms</param>
		/// <returns>True.  Always works.</returns>
		private bool calculate(float height, float weight) 
		{
			bool fSuccess = false;
			try 
			{
				baseHeight = height;
				baseWeight = weight;
									   
				// A zero height would divide by zero, so a zero in either value gives BMI 0, which
				// Category reports as Undefined.
				if( height == 0 || weight == 0 ) { BMIValue = 0; }
				else {
					// BMI is kilograms divided by meters squared, so 70 kg at 1.75 m gives 70 /
					// 3.0625, about 22.9.
					BMIValue = baseWeight / (baseHeight*baseHeight);
				} 

				fSuccess = true;
			}  
			catch {
				fSuccess = false;
			} 
			return fSuccess;
		} 
	} 
} // eof
