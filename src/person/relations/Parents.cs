/*
 * Wraps a person and a fixed role behind ILinker. Link forwards to AddRelative and returns its
 * result, and Lookup maps the Relationships from FindRelativesWithRole to their Relative persons.
 */
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;

namespace com.mivenia.family.businessobjects.person.relations
{
    public partial class Parents : ILinker
    {
        private readonly IPerson person;
        /// <summary>
        /// The same role serves Link and Lookup, so a relative added by Link is found again under
        /// that role.
        /// </summary>
        private readonly RoleOfRelationship role;

        public Parents(IPerson person, RoleOfRelationship role)
        {
            this.person = person;
            this.role = role;
        }

        public bool Link(IPerson relative)
        {
            return person.AddRelative(relative, role);
        }

        /// <summary>
        /// The relatives linked with this role.
        /// </summary>
        public IEnumerable<IPerson> Lookup()
        {
            return person.FindRelativesWithRole(role, Gender.Unknown).Select(r => r.Relative);
        }
    }
}
