/*
 * Gives the German partner word from the two gender flags: Terms.Pick gets the words for husband
 * and wife plus the neutral Partner; whether the partnership is current or ex plays no part here.
 */
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal partial class PartnerDescription : ITypeDescription
    {
        private readonly bool isMale;
        private readonly bool isFemale;

        public PartnerDescription(bool isMale, bool isFemale)
        {
            this.isMale = isMale;
            this.isFemale = isFemale;
        }

        public string GetDescription()
        {
            return Terms.Pick(this.isMale, this.isFemale, "Ehemann", "Ehefrau", "Partner");
        }
    }
}
