using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	/// <summary>
	/// Converts an event type to its localised name and back.
	/// </summary>
	public class EventTypeConverter : LocalizedEnumConverter
	{
		public EventTypeConverter()
			: base(typeof(EventType))
		{
		}

		protected override string Text(string memberName)
		{
			return Utils.ResourceManager.GetString("EventType" + memberName);
		}
	}
}
