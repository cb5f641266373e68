/*
 * Gives the German nephew or niece word from two gender flags, a generation and a degree, passing
 * them through three Terms helpers in a fixed nesting.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;

namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal partial class NephewDescription : ITypeDescription
    {
        private readonly bool isMale;

        private readonly bool isFemale;

        private readonly int generation;

        private readonly int degree;

        public NephewDescription(bool isMale, bool isFemale, int generation, int degree)
        {
            this.isMale = isMale;
            this.isFemale = isFemale;
            this.generation = generation;
            this.degree = degree;
        }

        public string GetDescription()
        {
            // Terms.Ancestral wraps each gendered form with the generation before Terms.Pick
            // chooses one, and Terms.Degree is applied last to the chosen word.
            return Terms.Degree(this.degree, Terms.Pick(this.isMale, this.isFemale, Terms.Ancestral(this.generation, "Neffe"), Terms.Ancestral(this.generation, "Nichte")));
        }
    }
}
