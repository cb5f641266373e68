using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.routing
{
    internal class RelationNetwork
    {
        /// <summary>
        /// One node per routing person; the key's equality decides whether two persons share a
        /// node.
        /// </summary>
        private readonly IDictionary<IPersonRouting, RelationNode> nodes;
    }
}
