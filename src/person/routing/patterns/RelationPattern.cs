using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    /// <summary>
    /// Eine Beziehung wird durch eine Folge von effektiven Routen definiert. 
    /// </summary>
    internal abstract class RelationPattern
    {
        /// <summary>
        /// Ordered edges that define the relationship.
        /// </summary>
        private readonly IEnumerable<Edge> route;

        protected RelationPattern(IEnumerable<Edge> route)
        {
            this.route = route;
        }

        public abstract bool IsMatch();

        public abstract Edge DecisiveEdge();

        protected IEnumerable<Edge> Edges
        {
            get { return this.route; }
        }

        /// <summary>
        /// Count() re-enumerates the route on every call.
        /// </summary>
        protected int Count
        {
            get { return this.route.Count(); }
        }

        /// <summary>
        /// The (half) sibling edge where the route climbs by parents, crosses to a sibling and
        /// descends by children, else null; up and down count the generations on either side.
        /// </summary>
        protected Edge Crossing(out int up, out int down)
        {
            var ups = this.Edges.TakeWhile(e => e.Type == TypeOfEdge.Parent).ToList();
            var downs = this.Edges.Skip(ups.Count + 1).ToList();
            var sibling = this.Edges.Skip(ups.Count).FirstOrDefault();
            up = ups.Sum(e => e.Distance);
            down = downs.Sum(e => e.Distance);
            return sibling != null && (sibling.Type == TypeOfEdge.Sibling || sibling.Type == TypeOfEdge.HalfSibling) && downs.All(e => e.Type == TypeOfEdge.Child) ? sibling : null;
        }

        /// <summary>
        /// The one kinship of a crossing route, from the generations m up to the common ancestor and
        /// n down from it: m = n gives a cousin of degree m - 1; more up than down an uncle of
        /// generation m - n and degree n; more down a nephew of generation n - m and degree m.
        /// </summary>
        protected Edge Collateral()
        {
            int up, down;
            var sibling = this.Crossing(out up, out down);
            int m = up + 1, n = down + 1;
            var type = m == n ? TypeOfEdge.Cousin : m > n ? TypeOfEdge.Uncle : TypeOfEdge.Nephew;
            return new Edge(type, sibling.Attributes, Math.Abs(m - n), Math.Min(m, n) - (m == n ? 1 : 0), this.Edges.First().FromPerson, this.Edges.Last().ToPerson);
        }
    }
}
