/*
 * A serializable placeholder for a person at object version 1.0.0. Its only serialized attribute
 * is the referenced person's id, and it has no child nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.framework.common.serializing;
using com.mivenia.family.businessobjects.person.relations;

namespace com.mivenia.family.businessobjects.person.relations
{
    /// <summary>
    /// Virtuelle Person
    /// </summary>
    public class VirtualPerson : SerializableObject
    {
        /// <summary>
        /// Serialized as the RefPerson attribute; it stays Guid.Empty until it is set.
        /// </summary>
        private Guid refPerson;
        private Guid refFather;
        private Guid refMother;

        /// <summary>
        /// getter
        /// </summary>
        public override ObjectVersion Version
        {
            get
            {
                return new ObjectVersion(1, 0, 0);
            }
        }

        /// <summary>
        /// setter
        /// </summary>
        public override Guid Id
        {
            // A plain auto-property that overrides the base Id, so it returns whatever value was
            // last assigned.
            get;
            set;
        }

        /// <summary>
        /// Attribute
        /// </summary>
        public override IEnumerable<IAttribute> Attributes
        {
            get { yield return new Attribute<Guid>("RefPerson", this.refPerson); }
        }

        /// <summary>
        /// Eltern
        /// </summary>
        public override IEnumerable<ISerializable> Nodes
        {
            // Returns an empty sequence rather than null, so callers can enumerate it without a
            // check.
            get { return Enumerable.Empty<ISerializable>(); }
        }
    }
}
