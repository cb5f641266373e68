/*
 * Matches a route whose crossing has no up count and a positive down count, folded into the shared
 * Collateral edge.
 */
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    internal class NephewPattern : RelationPattern
    {
        public NephewPattern(IEnumerable<Edge> route)
            : base(route)
        {
        }

        public override Edge DecisiveEdge()
        {
            return this.Collateral();
        }

        /// <summary>
        /// A sibling, then children: Neffe, Großneffe.
        /// </summary>
        public override bool IsMatch()
        {
            // Up 0 with down 2 matches; any up above zero is left to UnclePattern or
            // CousinPattern.
            int up, down;
            return this.Crossing(out up, out down) != null && up == 0 && down > 0;
        }
    }
}
