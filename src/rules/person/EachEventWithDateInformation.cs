/*
 * Defines a message-level rule that a person fails when any of their events has no date. It has no
 * limit and no counter object.
 */
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using System.Linq;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.person
{
    public class EachEventWithDateInformation : Rule<IPerson>
    {
        public EachEventWithDateInformation() : base(Rules.EventWithoutDate, Severity.Message)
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
            // Returns the first event whose EventTime has no value, or null when there is none, so
            // a person without events passes.
            return objectToValidate.PersonEvents.FirstOrDefault(e => !e.EventTime.HasValue);
        }

        public override int? GetIntLimit()
        {
            return null;
        }

        protected override bool IsValid(IPerson objectToValidate)
        {
            // Passes exactly when CurrentValue finds no undated event.
            return CurrentValue(objectToValidate) == null;
        }

        public override void SetIntLimit(int i)
        {
            // The rule has no limit.
        }
    }
}
