using System.Collections.Generic;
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

        public bool Link(IPerson relative)
        {
            throw new System.NotImplementedException();
        }

        public IEnumerable<IPerson> Lookup()
        {
            throw new System.NotImplementedException();
        }
    }
}
