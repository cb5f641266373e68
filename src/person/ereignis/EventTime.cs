using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	public partial class EventTime : SerializableObject, IEventTime, IComparable
	{
		private readonly DateTime? timeStamp;
		private readonly string technicalDate;
		private readonly Precision precision;

		/// <summary>
		/// How much of the date is known; the order lets the coarser of two be taken with Math.Min.
		/// </summary>
		private enum Precision
		{
			None,
			Year,
			Month,
			Day
		}

		public EventTime(DateTime? timeStamp, string technicalDate)
		{
			this.technicalDate = technicalDate;
			// The text tells the precision by its number parts, and a month name where
			// Convert.ToDateTime reads the text: a full date, a month and year, or a year alone; a
			// timestamp alone is a full day.
			var read = Read(technicalDate);
			var parts = Regex.Matches(technicalDate ?? "", read.HasValue ? @"\d+|\p{L}+" : @"\d+");
			this.precision = parts.Count == 0 ? (timeStamp.HasValue ? Precision.Day : Precision.None) : (Precision)Math.Min(parts.Count, (int)Precision.Day);
			this.timeStamp = timeStamp ?? read ?? Parse(parts);
			if (this.timeStamp == null)
			{
				this.precision = Precision.None;
			}
		}

		/// <summary>
		/// The date of the text as Convert.ToDateTime reads it in the current culture; a text that
		/// it does not read gives null.
		/// </summary>
		private static DateTime? Read(string text)
		{
			try
			{
				return text == null ? (DateTime?)null : Convert.ToDateTime(text);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// The date of a month and year or of a year alone, the larger number being the year. A text
		/// that is no date gives null.
		/// </summary>
		private static DateTime? Parse(MatchCollection parts)
		{
			try
			{
				var numbers = parts.Cast<Match>().Select(part => int.Parse(part.Value)).OrderBy(number => number).ToList();
				return numbers.Count == 0 || numbers.Count >= 3 ? (DateTime?)null : new DateTime(numbers.Last(), numbers.Count == 2 ? numbers[0] : 1, 1);
			}
			catch
			{
				return null;
			}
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
			get { return Serialization.LowSwampVersion; }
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
			timeStamp = this.timeStamp;
			technicalDate = this.technicalDate;
		}

		/// <summary>
		/// The date at its precision in the current culture, e.g. 12.03.1900, 03.1900 or 1900 under
		/// de-DE; the month form is the short date pattern without its day.
		/// </summary>
		public string DateDisplay()
		{
			var pattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			return Format("d", Regex.Replace(pattern, @"d+[^dMy]*|[^dMy]*d+\z", ""), CultureInfo.CurrentCulture);
		}

		public string GedcomDisplay()
		{
			// GEDCOM month names are English, whatever the culture.
			return Format("d MMM yyyy", "MMM yyyy", CultureInfo.InvariantCulture).ToUpperInvariant();
		}

		private string Format(string dayFormat, string monthFormat, CultureInfo culture)
		{
			if (precision == Precision.None)
			{
				return "";
			}
			var format = precision == Precision.Day ? dayFormat : (precision == Precision.Month ? monthFormat : "yyyy");
			return timeStamp.Value.ToString(format, culture);
		}

		public bool MorePreciseThan(IEventTime thanTime)
		{
			return precision > PrecisionOf(thanTime);
		}

		public bool LaterThan(IEventTime thanTime)
		{
			return Compare(thanTime) > 0;
		}

		public bool EarlierThan(IEventTime thanTime)
		{
			return Compare(thanTime) < 0;
		}

		public bool NotLaterThan(IEventTime thanTime)
		{
			return Compare(thanTime) <= 0;
		}

		public bool NotEarlierThan(IEventTime thanTime)
		{
			return Compare(thanTime) >= 0;
		}

		public int? YearsSince()
		{
			return YearsBetween(Now);
		}

		/// <summary>
		/// Whole years between the two dates, taken at the coarser precision of the two.
		/// </summary>
		public int? YearsBetween(IEventTime otherTime)
		{
			var coarser = Coarser(otherTime);
			if (coarser == Precision.None)
			{
				return null;
			}
			DateTime from = At(this, coarser), to = At(otherTime, coarser);
			if (to < from)
			{
				var earlier = to;
				to = from;
				from = earlier;
			}
			var years = to.Year - from.Year;
			return to.AddYears(-years) < from ? years - 1 : years;
		}

		/// <summary>
		/// Each date stands for the whole day, month or year of its precision; the result is the
		/// gap between those two spans, 0 where they overlap.
		/// </summary>
		public int? MinimumDaysBetween(IEventTime otherTime)
		{
			var otherPrecision = PrecisionOf(otherTime);
			if (Coarser(otherTime) == Precision.None)
			{
				return null;
			}
			DateTime start = At(this, precision), otherStart = At(otherTime, otherPrecision);
			var gap = Math.Max((otherStart - End(start, precision)).Days, (start - End(otherStart, otherPrecision)).Days);
			return Math.Max(0, gap);
		}

		public int CompareTo(object obj)
		{
			var other = obj as IEventTime;
			return Nullable.Compare(TimeStamp, other == null ? null : other.TimeStamp);
		}

		private static Precision PrecisionOf(IEventTime time)
		{
			var eventTime = time as EventTime;
			return eventTime == null ? Precision.None : eventTime.precision;
		}

		private Precision Coarser(IEventTime otherTime)
		{
			return (Precision)Math.Min((int)precision, (int)PrecisionOf(otherTime));
		}

		/// <summary>
		/// Null where either has no value, else the order of the two dates at the coarser precision.
		/// </summary>
		private int? Compare(IEventTime otherTime)
		{
			var coarser = Coarser(otherTime);
			return coarser == Precision.None ? (int?)null : At(this, coarser).CompareTo(At(otherTime, coarser));
		}

		private static DateTime At(IEventTime time, Precision precision)
		{
			return (precision == Precision.Year ? time.Year : (precision == Precision.Month ? time.YearMonth : time.YearMonthDay)).Value;
		}

		private static DateTime End(DateTime start, Precision precision)
		{
			return precision == Precision.Year ? start.AddYears(1).AddDays(-1) : (precision == Precision.Month ? start.AddMonths(1).AddDays(-1) : start);
		}
	}
}
