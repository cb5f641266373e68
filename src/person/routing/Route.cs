using System.Collections.Generic;
using System.Linq;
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
        private readonly IList<Edge> _shortened;

        /// <summary>
        /// By blood where the route folds into one blood kinship (an ancestor, descendant or
        /// collateral), not where it only runs over blood links, as the mother of one's child.
        /// </summary>
        public Route(IList<Edge> edges)
        {
            _edges = edges;
            _shortened = new Shortening(edges).Result;
            _consanguine = _shortened.Count == 1 && _shortened[0].Consanguine;
        }

        /// <summary>
        /// Route length in edges; a direct parent link counts as one.
        /// </summary>
        public int EdgeCount
        {
            get { return _edges.Count; }
        }

        /// <summary>
        /// The chain of the shortened route: "Cousine", "Ehemann der Cousine".
        /// </summary>
        public string Short
        {
            get { return Shorten().Detailed; }
        }

        /// <summary>
        /// The chain of the edges, the last person first: "Tochter des Bruders der Mutter".
        /// </summary>
        public string Detailed
        {
            get { return string.Join(" ", _edges.Reverse().Select((e, i) => i == 0 ? e.Term : e.Genitive)); }
        }

        public bool Consanguine
        {
            get { return _consanguine; }
        }

        public IRelation Shorten()
        {
            return new Route(_shortened);
        }
    }
}
