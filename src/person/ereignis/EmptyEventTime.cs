using System;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	public partial class EmptyEventTime : IEventTime, IComparable
	{
		/// <summary>
		/// Stands for "no date": every value is null and HasValue is false, so callers can test for
		/// a date without a null check.
		/// </summary>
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
