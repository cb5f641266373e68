/*
 * Gives the German uncle or aunt word from two gender flags, a generation and a degree, nesting
 * the Terms helpers the same way as the nephew description.
 */
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal partial class UncleDescription : ITypeDescription
    {
        private readonly bool isMale;
        private readonly bool isFemale;
        private readonly int generation;
        private readonly int degree;

        public UncleDescription(bool isMale, bool isFemale, int generation, int degree)
        {
            this.isMale = isMale;
            this.isFemale = isFemale;
            this.generation = generation;
            this.degree = degree;
        }

        public string GetDescription()
        {
            // Terms.Ancestral is applied to both gendered forms before Terms.Pick chooses one, and
            // Terms.Degree is applied to the result last.
            return Terms.Degree(this.degree, Terms.Pick(this.isMale, this.isFemale, Terms.Ancestral(this.generation, "Onkel"), Terms.Ancestral(this.generation, "Tante")));
        }
    }
}
