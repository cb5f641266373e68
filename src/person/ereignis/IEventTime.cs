/*
 * A comparable event date made of an optional time stamp and a technical date string. It can be
 * read at day, month or year precision and offers precision and order comparisons. Year and day
 * differences are returned as nullable ints.
 */
using System;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    public interface IEventTime : IComparable
    {
        /// <summary>
        /// Hands out both stored parts, the time stamp and the technical date, through out
        /// parameters.
        /// </summary>
        void Copy(out DateTime? timeStamp, out string technicalDate);

        string TechnicalDate { get; }

        DateTime? TimeStamp { get; }
        DateTime? YearMonthDay { get; }
        DateTime? YearMonth { get; }
        DateTime? Year { get; }
        bool HasValue { get; }

        string DateDisplay();
        string GedcomDisplay();
        bool MorePreciseThan(IEventTime thanTime);
        bool LaterThan(IEventTime thanTime);
        bool EarlierThan(IEventTime thanTime);
        bool NotLaterThan(IEventTime thanTime);
        bool NotEarlierThan(IEventTime thanTime);
        int? YearsSince();
        int? YearsBetween(IEventTime otherTime);
        int? MinimumDaysBetween(IEventTime otherTime);
    }
}
