using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;

namespace com.mivenia.family.businessobjects.person.routing
{
    /// <summary>
    /// One route through the relation network, made of edges from one person to another.
    /// </summary>
    internal class Route : IRelation
    {
        private readonly IList<Edge> _edges;
        private readonly bool _consanguine;

        /// <summary>
        /// Route length in edges; a direct parent link counts as one.
        /// </summary>
        public int EdgeCount { get; }

        public string Short { get; }

        public string Detailed { get; }

        public bool Consanguine { get; }

        public IRelation Shorten()
        {
            throw new System.NotImplementedException();
        }
    }
}
