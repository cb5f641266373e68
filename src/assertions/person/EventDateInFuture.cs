/*
 * Warns about person events dated in the future. Each event's time is passed to the base Check,
 * labelled with the person's Name and the event's Describe text.
 */
using System;
using com.mivenia.family.businessobjects.common;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    public class EventDateInFuture : Assertion<IPerson>
    {
        private PersonEvent currentEvent;

        public EventDateInFuture()
            : base(Assertions.NoFutureEventTime, ResourceManager.GetString("NoFutureEventTimeDescription"), "Person", Severity.Warning)
        {
        }

        public override void Assert(IPerson objectToAssert)
        {
            // The predicate holds for a null time, for a time without a value or without a
            // TimeStamp, and for a TimeStamp not after DateTime.Now. The null test comes first so
            // the later parts never read a null.
            objectToAssert.PersonEvents.ForEachDo(personEvent =>
                Check(objectToAssert, objectToAssert.Name + ": " + personEvent.Describe(), personEvent.EventTime,
                    time => time == null || !time.HasValue || !time.TimeStamp.HasValue || time.TimeStamp <= DateTime.Now));
        }

        protected override bool HasToAssert(IPerson objectToAssert)
        {
            return objectToAssert.IsNotNull;
        }

        protected override string MessageFormat(string violationDescr, IPerson objectToAssert)
        {
            return violationDescr;
        }
    }
}
