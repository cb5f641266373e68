using System;
using System.ComponentModel;
using System.Globalization;

namespace com.mivenia.family.businessobjects.person.enums
{
	/// <summary>
	/// Converts an enum value to its localised text, looked up by the member's name, and a text
	/// (or a member's name) back to the value.
	/// </summary>
	public abstract class LocalizedEnumConverter : EnumConverter
	{
		protected LocalizedEnumConverter(Type type)
			: base(type)
		{
		}

		/// <summary>
		/// The text of the member with this name.
		/// </summary>
		protected abstract string Text(string memberName);

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value != null && value.GetType() == EnumType)
			{
				return Text(value.ToString());
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			foreach (var member in Enum.GetValues(EnumType))
			{
				if (Equals(Text(member.ToString()), value))
				{
					return member;
				}
			}
			return base.ConvertFrom(context, culture, value);
		}
	}
}
