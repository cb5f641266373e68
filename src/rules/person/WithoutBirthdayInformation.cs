using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// Flags a person who has no birthday information.
    /// </summary>
    public class WithoutBirthdayInformation : Rule<IPerson>
    {
        public override bool HasIntLimit => false;

        public override bool HasCounterObject => false;
    }
}
