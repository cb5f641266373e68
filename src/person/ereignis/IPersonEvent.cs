/*
 * Describes one event in a person's life: its type and display texts, an editable event time and
 * location id with the resolved Location, and the other person involved with their role. It can
 * look up or create an opposite event, and AfterAdd, AfterUpdate and AfterRemove each receive the
 * person the event belongs to.
 */
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.common;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.location;
using System;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    public interface IPersonEvent : IImageProvider
    {
        /// <summary>
        /// A delegate, so the owning person is fetched each time it is invoked rather than stored
        /// in the event.
        /// </summary>
        Func<IPerson> GetPerson { get; }

        EventType EventType { get; }
        string TitleDisplay { get; }
        string TypeDisplay { get; }
        string CustomTypeDisplay { get; }
        string ClassName { get; }

        bool CanBeDeleted { get; }

        IEventTime EventTime { get; set; }
        string EventTimeDisplay { get; }

        string Bemerkung { get; }

        Guid LocationId { get; set; }

        ILocation Location { get; }
        string LocationName { get; }
        bool WithClassName { get; }

        string TechnicalDate { get; }

        string Describe();

        IPerson OtherPerson(IPerson ego, out string role);

        bool LookupOppositeEvent(IPerson ego, IEventTime date, out IPerson otherPerson, out IPersonEvent otherEvent);

        IPersonEvent CreateOppositeEvent();

        bool AfterAdd(IPerson ego);

        bool AfterUpdate(IPerson ego, IEventTime fromDate);

        bool AfterRemove(IPerson ego);
    }
}
