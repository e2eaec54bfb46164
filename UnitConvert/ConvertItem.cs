using System;

namespace UnitConvert
{
	/// <summary>
	/// Base of the converters. baseValue holds the quantity in the class's base unit and type is
	/// the unit it is shown in; typeNames follow the enum order of the class's range with
	/// "Undefined" last.
	/// </summary>
	public abstract class ConvertItem
	{
		public ValueType type;
		public double baseValue;
		public string[] typeNames;
		protected ValueType rangeMin;
		protected ValueType rangeMax;

		/// <summary>
		/// The base value given in the object's own unit.
		/// </summary>
		public double Value
		{
			get { return convertFromType(baseValue, type); }
		}

		public void setType(ValueType indx)
		{
			type = indx;
		}

		protected void setRange(ValueType first, ValueType last)
		{
			rangeMin = first;
			rangeMax = last;
		}

		protected virtual bool isInRange(ValueType t)
		{
			return (t >= rangeMin) && (t <= rangeMax);
		}

		/// <summary>
		/// Names the current unit; a type outside the range gets the last entry, "Undefined".
		/// </summary>
		public virtual string label()
		{
			if (isInRange(type))
				return typeNames[type - rangeMin];
			return typeNames[typeNames.Length - 1];
		}

		/// <summary>
		/// A value in unit indx to the base unit.
		/// </summary>
		public abstract double convertToType(double dval, ValueType indx);

		/// <summary>
		/// A value in the base unit to unit fromtype.
		/// </summary>
		public abstract double convertFromType(double dval, ValueType fromtype);

		public abstract ValueType integerToValueType(int indx);

		protected abstract void setNames();
	}
}
