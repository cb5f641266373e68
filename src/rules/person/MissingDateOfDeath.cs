/*
 * Defines a warning-level rule that a person fails when they count as dead but their death has no
 * date.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// Missing date of death.
    /// </summary>
    public class MissingDateOfDeath : Rule<IPerson>
    {
        /// <summary>
        /// The age above which a person counts as dead even without being marked deceased;
        /// SetIntLimit replaces it.
        /// </summary>
        private int _maximumAge = 110;

        public MissingDateOfDeath() : base(Rules.PersonDeadWithoutDate, Severity.Warning)
        {
        }

        public override bool HasIntLimit => true;

        public override bool HasCounterObject => false;

        public override IPerson CounterObject(IPerson thisObject)
        {
            return null;
        }

        protected override object CurrentValue(IPerson objectToValidate)
        {
            return objectToValidate.Death;
        }

        public override int? GetIntLimit()
        {
            return _maximumAge;
        }

        protected override bool IsValid(IPerson objectToValidate)
        {
            // Dead means marked as deceased or older than the limit: with the limit 110, age 111
            // counts and age 110 does not. A dead person passes only if a death exists with an
            // event time that has a value.
            var dead = objectToValidate.IstVerstorben || objectToValidate.Age > _maximumAge;
            return !dead || (objectToValidate.Death != null && objectToValidate.Death.EventTime != null && objectToValidate.Death.EventTime.HasValue);
        }

        public override void SetIntLimit(int i)
        {
            _maximumAge = i;
        }
    }
}
