/*
 * Links and looks up siblings of a person through ILinker. The sibling kind comes from
 * RelationAttributes rather than a fixed role: the private Role property turns the half and step
 * flags into a Geschwister value. Link and Lookup both use that value, recomputed on every access.
 */
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.relations
{
    public partial class Siblings : ILinker
    {
        private readonly IPerson person;
        private readonly RelationAttributes attributes;

        public Siblings(IPerson person, RelationAttributes attributes)
        {
            this.person = person;
            this.attributes = attributes;
        }

        public bool Link(IPerson relative)
        {
            return person.AddRelative(relative, Role);
        }

        /// <summary>
        /// The relatives linked with this role.
        /// </summary>
        public IEnumerable<IPerson> Lookup()
        {
            return person.FindRelativesWithRole(Role, Gender.Unknown).Select(r => r.Relative);
        }

        /// <summary>
        /// The sibling role that the attributes stand for.
        /// </summary>
        private Geschwister Role
        {
            // Half is tested first, so attributes with both IsHalf and IsStep give
            // HalbGeschwisterObjekt, only IsStep gives StiefGeschwisterObjekt, and neither gives
            // GeschwisterObjekt.
            get { return attributes.IsHalf ? Geschwister.HalbGeschwisterObjekt : attributes.IsStep ? Geschwister.StiefGeschwisterObjekt : Geschwister.GeschwisterObjekt; }
        }
    }
}
