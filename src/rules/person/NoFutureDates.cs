/*
 * Defines an error-level rule that a person fails when any of their events lies later than now, as
 * judged by EventTime.LaterThan.
 */
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using System.Linq;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.person
{
    public class NoFutureDates : Rule<IPerson>
    {
        public NoFutureDates() : base(Rules.EventDateInFuture, Severity.Error)
        {
        }

        public override bool HasIntLimit => false;

        public override bool HasCounterObject => false;

        public override IPerson CounterObject(IPerson thisObject)
        {
            return null;
        }

        protected override object CurrentValue(IPerson objectToValidate)
        {
            // Returns the first event later than EventTime.Now, or null. Now is read inside the
            // lambda, so it is read again for each event checked.
            return objectToValidate.PersonEvents.FirstOrDefault(e => e.EventTime.LaterThan(EventTime.Now));
        }

        public override int? GetIntLimit()
        {
            return null;
        }

        protected override bool IsValid(IPerson objectToValidate)
        {
            // Passes when no future event is found; Validate then calls CurrentValue a second time
            // to record the event.
            return CurrentValue(objectToValidate) == null;
        }

        public override void SetIntLimit(int i)
        {
            // The rule has no limit.
        }
    }
}
