using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;

namespace com.mivenia.family.businessobjects.person.relations
{
    public partial class Children : ILinker
    {
        /// <summary>
        /// Links children to this person with the given role.
        /// </summary>
        private readonly IPerson person;
        private readonly RoleOfRelationship role;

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
