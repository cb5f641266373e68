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
    }
}
