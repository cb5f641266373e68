using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// Flags a person who has no gender information.
    /// </summary>
    public class WithoutGenderInformation : Rule<IPerson>
    {
        public override bool HasIntLimit => false;

        public override bool HasCounterObject => false;
    }
}
