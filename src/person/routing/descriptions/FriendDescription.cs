/*
 * Gives the German word for a friend from the two gender flags; Terms.Pick gets only a male and a
 * female form, unlike the three-form descriptions.
 */
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal partial class FriendDescription : ITypeDescription
    {
        private readonly bool isMale;
        private readonly bool isFemale;

        public FriendDescription(bool isMale, bool isFemale)
        {
            this.isMale = isMale;
            this.isFemale = isFemale;
        }

        public string GetDescription()
        {
            return Terms.Pick(this.isMale, this.isFemale, "Freund", "Freundin");
        }
    }
}
