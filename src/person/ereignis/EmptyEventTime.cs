/*
 * An event time with no date: every date is null and HasValue is false. Both displays are empty
 * strings, every ordering test answers false, and every year or day count is null.
 */
using System;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	public partial class EmptyEventTime : IEventTime, IComparable
	{
		public string TechnicalDate 
		{
			get { return null; }
		}
		public DateTime? TimeStamp 
		{
			get { return null; }
		}
		public DateTime? YearMonthDay 
		{
			get { return null; }
		}
		public DateTime? YearMonth
		{
			get { return null; }
		}
		public DateTime? Year 
		{
			get { return null; }
		}
		public bool HasValue 
		{
			get { return false; }
		}

		/// <summary>
		/// Both out values are null, so a caller copying from it gets neither a timestamp nor text.
		/// </summary>
		public void Copy(out DateTime? timeStamp, out string technicalDate)
		{
			timeStamp = null;
			technicalDate = null;
		}

		public string DateDisplay()
		{
			return "";
		}

		public string GedcomDisplay()
		{
			return "";
		}

		public bool MorePreciseThan(IEventTime thanTime)
		{
			return false;
		}

		/// <summary>
		/// All four ordering tests return false, even against another empty time, so an empty time
		/// is neither earlier nor not earlier than anything.
		/// </summary>
		public bool LaterThan(IEventTime thanTime)
		{
			return false;
		}

		public bool EarlierThan(IEventTime thanTime)
		{
			return false;
		}

		public bool NotLaterThan(IEventTime thanTime)
		{
			return false;
		}

		public bool NotEarlierThan(IEventTime thanTime)
		{
			return false;
		}

		public int? YearsSince()
		{
			return null;
		}

		public int? YearsBetween(IEventTime otherTime)
		{
			return null;
		}

		public int? MinimumDaysBetween(IEventTime otherTime)
		{
			return null;
		}

		/// <summary>
		/// "No date" sorts before every date and equal to another empty time.
		/// </summary>
		public int CompareTo(object obj)
		{
			var other = obj as IEventTime;
			// For example, against a dated time this gives -1; against null, a non-IEventTime, or
			// another undated time it gives 0.
			return other != null && other.HasValue ? -1 : 0;
		}
	}
}
