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
    }
}
