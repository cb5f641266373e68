/*
 * Gives the German word for a parent or ancestor: Terms.Pick chooses among father, mother and
 * neutral parent forms by the gender flags, and Terms.Ancestral then applies the generation to the
 * chosen word.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;

namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal partial class ParentDescription : ITypeDescription
    {
        private readonly bool isMale;

        private readonly bool isFemale;

        private readonly int generation;

        public ParentDescription(bool isMale, bool isFemale, int generation)
        {
            this.isMale = isMale;
            this.isFemale = isFemale;
            this.generation = generation;
        }

        public string GetDescription()
        {
            return Terms.Ancestral(this.generation, Terms.Pick(this.isMale, this.isFemale, "Vater", "Mutter", "Elternteil"));
        }
    }
}
