using System.Collections.Generic;
using System.Linq;

namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    /// <summary>
    /// A relation pattern for a grandchild and parent relation.
    /// </summary>
    internal class GrandChildParentPattern : RelationPattern
    {
        public GrandChildParentPattern(IEnumerable<Edge> route)
            : base(route)
        {
        }

        /// <summary>
        /// One parent or child edge over all the generations: Großvater, Urenkelin.
        /// </summary>
        public override Edge DecisiveEdge()
        {
            var first = this.Edges.First();
            return new Edge(first.Type, RelationAttributes.Empty, this.Edges.Sum(e => e.Distance), 1, first.FromPerson, this.Edges.Last().ToPerson);
        }

        /// <summary>
        /// Only blood parents, or only blood children, one after the other.
        /// </summary>
        public override bool IsMatch()
        {
            var type = this.Edges.First().Type;
            return this.Count > 1 && (type == TypeOfEdge.Parent || type == TypeOfEdge.Child) && this.Edges.All(e => e.Type == type);
        }
    }
}
