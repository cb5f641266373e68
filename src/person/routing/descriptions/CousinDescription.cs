/*
 * Gives the German cousin word: Terms.Pick gets only a male and a female form, with no neutral
 * one, and Terms.Degree then applies the degree given at construction to the chosen word.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;

namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal partial class CousinDescription : ITypeDescription
    {
        private readonly bool isMale;

        private readonly bool isFemale;

        private readonly int degree;

        public CousinDescription(bool isMale, bool isFemale, int degree)
        {
            this.isMale = isMale;
            this.isFemale = isFemale;
            this.degree = degree;
        }

        public string GetDescription()
        {
            return Terms.Degree(this.degree, Terms.Pick(this.isMale, this.isFemale, "Cousin", "Cousine"));
        }
    }
}
