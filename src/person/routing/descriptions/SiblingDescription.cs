/*
 * Gives the German sibling word from the gender flags, passing brother, sister and the neutral
 * Geschwister to Terms.Pick; half and step siblings get no separate word in this class.
 */
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal partial class SiblingDescription : ITypeDescription
    {
        private readonly bool isMale;
        private readonly bool isFemale;

        public SiblingDescription(bool isMale, bool isFemale)
        {
            this.isMale = isMale;
            this.isFemale = isFemale;
        }

        public string GetDescription()
        {
            return Terms.Pick(this.isMale, this.isFemale, "Bruder", "Schwester", "Geschwister");
        }
    }
}
