using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// Missing date of death. This is the only person rule shown here that takes a numeric limit.
    /// </summary>
    public class MissingDateOfDeath : Rule<IPerson>
    {
        public override bool HasIntLimit => true;

        public override bool HasCounterObject => false;

        public override IPerson CounterObject(IPerson thisObject)
        {
            throw new System.NotImplementedException();
        }

        protected override object CurrentValue(IPerson objectToValidate)
        {
            throw new System.NotImplementedException();
        }

        public override int? GetIntLimit()
        {
            throw new System.NotImplementedException();
        }

        protected override bool IsValid(IPerson objectToValidate)
        {
            throw new System.NotImplementedException();
        }

        public override void SetIntLimit(int i)
        {
            throw new System.NotImplementedException();
        }
    }
}
