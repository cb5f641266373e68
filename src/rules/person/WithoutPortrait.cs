/*
 * Defines a message-level rule that a person fails when no photo path is recorded.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using System.Linq;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.person
{
    public class WithoutPortrait : Rule<IPerson>
    {
        public WithoutPortrait() : base(Rules.PersonWithoutImage, Severity.Message)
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
            // The photo path collection itself is recorded with the finding, so a null collection
            // is stored as null.
            return objectToValidate.PhotoPathes;
        }

        public override int? GetIntLimit()
        {
            return null;
        }

        protected override bool IsValid(IPerson objectToValidate)
        {
            // Both a null collection and an empty one fail; a single entry is enough to pass.
            return objectToValidate.PhotoPathes != null && objectToValidate.PhotoPathes.Any();
        }

        public override void SetIntLimit(int i)
        {
            // The rule has no limit.
        }
    }
}
