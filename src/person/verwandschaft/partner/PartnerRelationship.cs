/*
 * Wraps a Relationship and passes its role, relative, person, text and age through unchanged.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;

namespace com.mivenia.family.businessobjects.person.verwandschaft.partner
{
    public class PartnerRelationship
    {
        private readonly Relationship _rel;

        public PartnerRelationship(Relationship relationship)
        {
            _rel = relationship;
        }

        public Relationship Relationship => _rel;

        public RoleOfRelationship Role => _rel.Role;

        public Person Relative => _rel.Relative;

        public IPerson Ego => _rel.Ego;

        public string RelativeAsString => _rel.RelativeAsString;

        /// <summary>
        /// This value is not stored: each read asks the person whether the relative is an active
        /// partner at that moment.
        /// </summary>
        public bool IsActive => _rel.Ego.IsActivePartner(_rel.Relative);

        public int? Age => _rel.Age;
    }
}
