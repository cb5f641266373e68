/*
 * Matches a route whose crossing has a positive up count and no down count, folded into the shared
 * Collateral edge.
 */
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    internal class UnclePattern : RelationPattern
    {
        public UnclePattern(IEnumerable<Edge> route)
            : base(route)
        {
        }

        public override Edge DecisiveEdge()
        {
            return this.Collateral();
        }

        /// <summary>
        /// Parents, then a sibling: Onkel, Großonkel.
        /// </summary>
        public override bool IsMatch()
        {
            // Up 2 with down 0 matches; a positive down count is left to CousinPattern instead.
            int up, down;
            return this.Crossing(out up, out down) != null && up > 0 && down == 0;
        }
    }
}
