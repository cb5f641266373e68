using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.relations
{
    public partial class Siblings : ILinker
    {
        /// <summary>
        /// Links siblings using the given relation attributes.
        /// </summary>
        private readonly IPerson person;
        private readonly RelationAttributes attributes;
    }
}
