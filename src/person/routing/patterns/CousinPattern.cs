/*
 * Matches a route whose crossing has counts on both sides, and folds it into the shared Collateral
 * edge.
 */
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    internal class CousinPattern : RelationPattern
    {
        public CousinPattern(IEnumerable<Edge> route)
            : base(route)
        {
        }

        public override Edge DecisiveEdge()
        {
            return this.Collateral();
        }

        /// <summary>
        /// Parents, a sibling, children: Cousin, Onkel or Neffe 2. Grades.
        /// </summary>
        public override bool IsMatch()
        {
            // Crossing must return non-null with both counts above zero: up 1 and down 2 matches,
            // while up 0 is left to NephewPattern.
            int up, down;
            return this.Crossing(out up, out down) != null && up > 0 && down > 0;
        }
    }
}
