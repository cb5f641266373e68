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
	}
}
