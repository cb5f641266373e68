using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// Flags a person who has no portrait.
    /// </summary>
    public class WithoutPortrait : Rule<IPerson>
    {
        public override bool HasIntLimit => false;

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
