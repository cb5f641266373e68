/*
 * Defines a warning-level rule that a person fails when their birth has no known date.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.person
{
    public class WithoutBirthdayInformation : Rule<IPerson>
    {
        public WithoutBirthdayInformation() : base(Rules.PersonWithoutBirthday, Severity.Warning)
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
            // The birth record itself is recorded with the finding, and it may be null.
            return objectToValidate.Birth;
        }

        public override int? GetIntLimit()
        {
            return null;
        }

        protected override bool IsValid(IPerson objectToValidate)
        {
            // Each check guards the next: a missing birth, a birth with no event time, or an event
            // time without a value all fail.
            return objectToValidate.Birth != null && objectToValidate.Birth.EventTime != null && objectToValidate.Birth.EventTime.HasValue;
        }

        public override void SetIntLimit(int i)
        {
            // The rule has no limit.
        }
    }
}
