using System;
using System.ComponentModel;
using System.Globalization;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	/// <summary>
	/// Converts an event type to its localised name and back.
	/// </summary>
	public class EventTypeConverter : TypeConverter
	{
	}
}
