using System;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	public partial class EventTime : IEventTime, IComparable
	{
		private readonly DateTime? timeStamp;
		private readonly string technicalDate;

		/// <summary>
		/// Now has a timestamp but no technical date.
		/// </summary>
		public static IEventTime Now
		{
			get { return new EventTime(DateTime.Now, null); }
		}

		public static IEventTime Empty
		{
			get { return new EmptyEventTime(); }
		}

		public string TechnicalDate
		{
			get { return technicalDate; }
		}

		public DateTime? TimeStamp
		{
			get { return timeStamp; }
		}
		public DateTime? YearMonthDay
		{
			// YearMonth and Year cut the timestamp down to the first day of its month or year; for
			// example 2001-07-15 becomes 2001-07-01 and 2001-01-01.
			get { return timeStamp.HasValue ? timeStamp.Value.Date : (DateTime?)null; }
		}
		public DateTime? YearMonth
		{
			get { return timeStamp.HasValue ? new DateTime(timeStamp.Value.Year, timeStamp.Value.Month, 1) : (DateTime?)null; }
		}
		public DateTime? Year
		{
			get { return timeStamp.HasValue ? new DateTime(timeStamp.Value.Year, 1, 1) : (DateTime?)null; }
		}

		public bool HasValue 
		{
			get 
			{
				// A timestamp is enough to count as having a value; otherwise the technical date
				// counts only if Convert.ToDateTime can parse it under the current culture.
				if (Year != null) 
				{
					return true;
				}
				var dtString = TechnicalDate;
				if (String.IsNullOrEmpty(dtString)) {
					return false;
				}
				try	
				{
					Convert.ToDateTime(dtString);
					return true;
				}
				catch
				{
					// A parse failure means no date rather than an error.
					return false;
				}

			}
		}
	}
}
