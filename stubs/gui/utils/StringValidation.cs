// Stand-in for the maker's framework (com.mivenia.framework), not the real code.
using System;
using System.Xml;

namespace com.mivenia.framework.gui.utils
{
	/// <summary>
	/// Checks for texts entered by the user before they are stored.
	/// </summary>
	public static class StringValidation
	{
		/// <summary>
		/// Throws when the text holds a character that cannot be stored in an XML file; null passes.
		/// </summary>
		public static void Validate(string value)
		{
			if (value == null)
			{
				return;
			}
			for (var i = 0; i < value.Length; i++)
			{
				if (XmlConvert.IsXmlChar(value[i]))
				{
					continue;
				}
				if (i + 1 < value.Length && XmlConvert.IsXmlSurrogatePair(value[i + 1], value[i]))
				{
					i++;
					continue;
				}
				throw new ArgumentException(string.Format("Invalid character U+{0:X4} at position {1}.", (int)value[i], i), "value");
			}
		}

		/// <summary>
		/// The text cut to at most maxLength characters; shorter texts and null come back unchanged.
		/// </summary>
		public static string ValidateMaxLength(string value, int maxLength)
		{
			if (maxLength < 0)
			{
				throw new ArgumentOutOfRangeException("maxLength");
			}
			if (value == null || value.Length <= maxLength)
			{
				return value;
			}
			return value.Substring(0, maxLength);
		}
	}
}
