using System;

namespace UnitConvert
{
	/// <summary>
	/// ValueType is a public enumeration of all the Units of measure available in the class objects
	/// </summary>
	public enum ValueType
	{
		//Weight
			/// <summary>
			/// A measure of weight, One Centigram = 0.01 Gram
			/// </summary>
			Centigram,  // 0.01
			/// <summary>
			/// A measure of weight, One Decigram  = 0.1 Gram
			/// </summary>
			Decigram,   // 0.1
			/// <summary>
			/// A measure of weight, One Dekagram = 10.0 Grams
			/// </summary>
			Dekagram,   // 10.0
			/// <summary>
			/// A measure of weight, One Dram = 27 + 11/32 grains = 1.7718451953125 grams
			/// </summary>
			Dram,       // 27+11/32 grains = 1.7718451953125
			/// <summary>
			/// A measure of weight, One Grain = 0.0647989 gram.
			/// </summary>
			Grain,      // 0.0647989
			/// <summary>
			/// The base metric unit of weight measure.
			/// </summary>
			Gram,       // 1
			/// <summary>
			/// A measure of weight, One Hectogram = 100.0 Grams (very rarely used outside of Europe).
			/// </summary>
			Hectogram,  // 100
			/// <summary>
			/// A measure of weight, one Kilogram = 1000.0 grams.
			/// </summary>
			Kilogram,   // 1000
			/// <summary>
			/// A measure of weight, One (1) Pound = 16 ounces = 7,000 Grains
			/// </summary>
			lbs,        // 454
			/// <summary>
			/// A measure of weight, One Long Ton = 2,240 Pounds = 1,016 Kilograms (mainly used in Britain).
			/// </summary>
			LongTon,    // 1016000
			/// <summary>
			/// A measure of weight, One Megagram = 1,000,000 Grams.
			/// </summary>
			Megagram,   // 1e6
			/// <summary>
			/// A measure of weight, One Metirc Ton = 1,000 kilograms, 2,204.6 pounds.
			/// </summary>
			MetricTon,  // 1000000
			/// <summary>
			/// A measure of weight, one Microgram = 0.000001 Grams.
			/// </summary>
			Microgram,  
			/// <summary>
			/// A measure of weight, One Milligram = 0.001 gram.
			/// </summary>
			Milligram,  // 0.001
			/// <summary>
			/// A measure of weight, one Ounce = 1/16 of a pound.
			/// </summary>
			Ounce,      // 28.35
			/// <summary>
			/// A measure of weight, One Pound = 16 ounces = 7,000 Grains
			/// </summary>
			Pound,      // 454
			/// <summary>
			/// A measure of weight, One Long Ton = 1,016 Kilograms
			/// </summary>
			TonLong,    // 1016000
			/// <summary>
			/// A measure of weight, One Metric Ton = 1000 Kilograms
			/// </summary>
			TonMetric,  // 1000000

			// Weight
			/// <summary>
			/// A measure of weight, One Ton = 2,000 Pounds = 907 kilograms (short ton, commonly called a ton in the USA).
			/// </summary>
			Ton,        // 907000

			/// <summary>
			/// A measure of weight, One Tonne = 1,000 kilograms.  Also called Metric Ton
			/// </summary>
			Tonne,      // 1,000,000

		//Distance
			/// <summary>
			/// A measure of distance, One centimeter = 0.01 Meters.
			/// </summary>
			Centimeter, // 0.01
			/// <summary>
			/// A measure of distance, One Foot = 12 Inches = 0.3048 Meters
			/// </summary>
			Feet,       // 0.3048
			/// <summary>
			/// A measure of distance, One Inch = 0.0254 Meters.
			/// </summary>
			Inch,       // 0.0254
			/// <summary>
			/// A measure of distance, One Kilometer = 1,000 Meters.
			/// </summary>
			Kilometer,  // 1000

			/// <summary>
			/// A measure of distance, One League = 3.4770 Miles = 4.597 kilometers.  Used to identify distance on land.
			/// </summary>
			League,     // 4597.02
			/// <summary>
			/// A measure of distance, One Nautical League = 5,556 meters = 3 nautical miles.
			/// </summary>
			League_Natical, // 5,556 meters
			/// <summary>
			/// A measure of distance, One Meter = 1000 millimeters, the base SI distance measure.
			/// </summary>
			Meter,      // 1
			/// <summary>
			/// A measure of distance, One Microinch = 25.4 Nanometers
			/// </summary>
			Microinch,  // 0.0254e-6
			/// <summary>
			/// A measure of distance, One statute mile = 5280 Feet = about 1.609 kilometers
			/// </summary>
			Mile,       // 1609.36
			/// <summary>
			/// A measure of distance, One millimeter = 1/1000 of a meter.
			/// </summary>
			Millimeter, // 0.001
			/// <summary>
			/// A measure of distance, One Yard = 0.9144 meters
			/// </summary>
			Yard,       // 0.9144

		//Temperature
			/// <summary>
			/// A measurement of heat 
			/// </summary>
			Celsius,    // Degree (Base)
			/// <summary>
			/// A measurement of heat
			/// </summary>
			Fahrenheit, // F = (C*1.8)+32  32 *9/5.0 5/9*(f-32) 
			/// <summary>
			/// A measurement of heat
			/// </summary>
			Rankine,    // Degree C (Base), F + 459.67
			/// <summary>
			/// A measurement of heat
			/// </summary>
			Reaumur,    // C*(4.0/5.0)
			/// <summary>
			/// A measurement of heat
			/// </summary>
			Kelvin,     // Degree C (Base), R * (5.0/9.0)

		//Volume (milliliters)
			Acre_foot,  // 1.2335e9
			/// <summary>
			/// The volume units below are listed in milliliters, as the inline values show.
			/// </summary>
			Barrel_us_dry,      // 115627
			Barrel_us_fed,      // 117348
			Barrel_us_liquid,   // 119240
			Barrel_us_petroleum,    // 158987
			Board_foot,     // 2359.7
			Bucket_us,      // 18925
			Bucket_us_dry,
			Centiliter,     // 10
			Cubic_centimeter,       // 1
			Cubic_decimeter,        // 1000
			Cubic_dekameter,        // 1e9
			Cubic_foot,     // 28317
			Cubic_inch,     // 16.386
			Cubic_kilometer,        // 1e15
			Cubic_meter,    // 1e6
			Cubic_micrometer,       // 1e-9
			Cubic_mile,     // 4.168e15
			Cubic_millimeter,       // 1e-3
			Cubic_yard,     // 764549
			Cup_metric,     // 250
			Cup_us,         // 236.59
			Deciliter,      // 100
			Dekaliter,      // 10000
			Drum,   // 208200
			Fifth,  // 750
			Gallon_us_dry,  // 4404.9
			Gallon_us_liquid,       // 3785.5
			Hogshead,       // 238500

			Imperial_gallon,        // Imperial gallon is about 1.2 the volume of a US gallon. 
			Jigger, // 45
			Kiloliter,      // 1e6
			Liter,  // 1e3
			Megaliter,      // 1e9
			Microliter,     // 1e-3
			Milliliter,     // 1
			Peck,   // 8809.8

			Pint_us_dry,    // The US dry pint is 1/8 of a US dry gallon
			Pint_us_liquid,         // The US liquid pint is 1/8 of a US liquid gallon.
			Quart_us_dry,           // The US dry quart is equal to two US dry pints.
			Quart_us_liquid,        // The US liquid quart is equal to two US customary liquid pints.
			Shot,   // 25
			Tablespoon_metric,      // 15                  
			Tablespoon_us,          // 14.79
			Teaspoon_metric,        // 5
			Teaspoon_us,            // 5

			/// <summary>
			/// The two numeral types must stay next to each other, because RomanNumeral.setNames
			/// sets its range from Roman_numeral to Decimal_numeral.
			/// </summary>
			Roman_numeral,      //** Non-Linear numeration

			Decimal_numeral,

			/// <summary>
			/// BMI accepts only Bmi_metric and Bmi_roman, where Bmi_roman means the height is in
			/// inches and the weight is in pounds.
			/// </summary>
			Bmi_metric, //** Non-Linear Body Mass Index metric (Weight in Kg/(Height in meters)^2

			Bmi_roman,  //** Non-Linear Body Mass Index roman (Weight in lbs*703/(Height in inches)^2

			/// <summary>
			/// This value stands for no type. RomanNumeral uses it as a marker that forces a type
			/// change and that means keeping the source type when copying.
			/// </summary>
			ValueUndef              // Undefined value type

	
	} //end enum
}
