using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// Requires every event of a person to carry date information.
    /// </summary>
    public class EachEventWithDateInformation : Rule<IPerson>
    {
        public override bool HasIntLimit => false;

        public override bool HasCounterObject => false;
    }
}
