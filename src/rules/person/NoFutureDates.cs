using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// Checks a person for dates that lie in the future; it takes no limit and no counter object.
    /// </summary>
    public class NoFutureDates : Rule<IPerson>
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
