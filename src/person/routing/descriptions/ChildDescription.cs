/*
 * Builds the German kinship word for a descendant from the two gender flags and the generation
 * count given at construction, through the shared Terms helpers.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;

namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal partial class ChildDescription : ITypeDescription
    {
        private readonly bool isMale;
        private readonly bool isFemale;
        private readonly int generation;

        public ChildDescription(bool isMale, bool isFemale, int generation)
        {
            this.isMale = isMale;
            this.isFemale = isFemale;
            this.generation = generation;
        }

        public string GetDescription()
        {
            // Generation 0 or 1 takes the plain child word; from 2 up, Terms.Ur gets the
            // generation minus 2, so generation 2 passes 0 and generation 3 passes 1.
            return this.generation < 2
                ? Terms.Pick(this.isMale, this.isFemale, "Sohn", "Tochter", "Kind")
                : Terms.Ur(this.generation - 2, Terms.Pick(this.isMale, this.isFemale, "Enkel", "Enkelin", "Enkelkind"));
        }
    }
}
