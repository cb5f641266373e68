/*
 * Defines a warning-level rule that a person fails while their gender is Gender.Unknown.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.person
{
    public class WithoutGenderInformation : Rule<IPerson>
    {
        public WithoutGenderInformation() : base(Rules.PersonWithoutGender, Severity.Warning)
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
            // The gender is recorded with the finding, boxed as an object.
            return objectToValidate.Geschlecht;
        }

        public override int? GetIntLimit()
        {
            return null;
        }

        protected override bool IsValid(IPerson objectToValidate)
        {
            // Every gender value other than Unknown passes; male, female and any other value are
            // all accepted alike.
            return objectToValidate.Geschlecht != Gender.Unknown;
        }

        public override void SetIntLimit(int i)
        {
            // The rule has no limit.
        }
    }
}
