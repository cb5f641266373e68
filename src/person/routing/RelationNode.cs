/*
 * Keeps, for one person, the relation attributes to each related person in a dictionary keyed by
 * the relative, and lists those relatives lazily from its keys.
 */
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;

namespace com.mivenia.family.businessobjects.person.routing
{
    internal class RelationNode
    {
        private readonly IDictionary<IPersonRouting, RelationAttributes> _relatives;

        public RelationNode()
        {
            _relatives = new Dictionary<IPersonRouting, RelationAttributes>();
        }

        public IEnumerable<IPersonRouting> Relatives
        {
            get
            {
                return _relatives.Select(x => x.Key);
            }
        }


        /// <summary>
        /// Reading a person who was never set gives RelationAttributes.Empty instead of throwing.
        /// Writing adds the person or replaces what is stored for them, so a second assignment for
        /// the same relative overwrites the first.
        /// </summary>
        public RelationAttributes this[IPersonRouting forPerson]
        {
            get
            {
                RelationAttributes res;
                if (_relatives.TryGetValue(forPerson, out res))
                    return res;
                return RelationAttributes.Empty;
            }
            set { _relatives[forPerson] = value; }
        }
    }
}
