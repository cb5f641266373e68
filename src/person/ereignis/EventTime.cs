using System;
using System.Collections.Generic;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	public partial class EventTime : SerializableObject, IEventTime, IComparable
	{
		private readonly DateTime? timeStamp;
		private readonly string technicalDate;

		public EventTime(DateTime? timeStamp, string technicalDate)
		{
			this.timeStamp = timeStamp;
			this.technicalDate = technicalDate;
		}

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

		public override ObjectVersion Version
		{
			get { return new ObjectVersion(1, 0); }
		}

		public override IEnumerable<IAttribute> Attributes
		{
			get
			{
				yield return new Attribute<DateTime?>("TimeStamp", timeStamp);
				yield return new Attribute<string>("TechnicalDate", technicalDate);
			}
		}

		public override IEnumerable<ISerializable> Nodes
		{
			get { yield break; }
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

		public void Copy(out DateTime? timeStamp, out string technicalDate)
		{
			throw new System.NotImplementedException();
		}

		public string DateDisplay()
		{
			throw new System.NotImplementedException();
		}

		public bool EarlierThan(IEventTime thanTime)
		{
			throw new System.NotImplementedException();
		}

		public string GedcomDisplay()
		{
			throw new System.NotImplementedException();
		}

		public bool LaterThan(IEventTime thanTime)
		{
			throw new System.NotImplementedException();
		}

		public int? MinimumDaysBetween(IEventTime otherTime)
		{
			throw new System.NotImplementedException();
		}

		public bool MorePreciseThan(IEventTime thanTime)
		{
			throw new System.NotImplementedException();
		}

		public bool NotEarlierThan(IEventTime thanTime)
		{
			throw new System.NotImplementedException();
		}

		public bool NotLaterThan(IEventTime thanTime)
		{
			throw new System.NotImplementedException();
		}

		public int? YearsBetween(IEventTime otherTime)
		{
			throw new System.NotImplementedException();
		}

		public int? YearsSince()
		{
			throw new System.NotImplementedException();
		}

		public int CompareTo(object obj)
		{
			throw new System.NotImplementedException();
		}
	}
}
