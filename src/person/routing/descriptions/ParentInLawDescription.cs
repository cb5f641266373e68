/*
 * Gives the German word for a parent-in-law from the two gender flags, passing father, mother and
 * neutral forms to Terms.Pick; no generation is kept, so only the direct in-law is named.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;

namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal partial class ParentInLawDescription : ITypeDescription
    {
        private readonly bool isMale;

        private readonly bool isFemale;

        public ParentInLawDescription(bool isMale, bool isFemale)
        {
            this.isMale = isMale;
            this.isFemale = isFemale;
        }

        public string GetDescription()
        {
            return Terms.Pick(this.isMale, this.isFemale, "Schwiegervater", "Schwiegermutter", "Schwiegerelternteil");
        }
    }
}
