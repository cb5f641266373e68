using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.routing.patterns;
using com.mivenia.family.businessobjects.person.verwandschaft;

namespace com.mivenia.family.businessobjects.person.routing
{
    internal class Shortening
    {
        /// <summary>
        /// Edges this shortening works on, held read-only for its lifetime.
        /// </summary>
        private readonly IEnumerable<Edge> edges;

        public Shortening(IEnumerable<Edge> edges)
        {
            this.edges = edges;
        }

        /// <summary>
        /// The edges with every run folded into one kinship: first the blood kinships of the
        /// patterns, longest run first, then the in-law kinships of what is left.
        /// </summary>
        public IList<Edge> Result
        {
            get
            {
                var result = new List<Edge>(this.edges);
                foreach (var fold in new Func<IList<Edge>, Edge>[] { Pattern, InLaw })
                {
                    for (int i = 0; i < result.Count; i++)
                    {
                        for (int count = result.Count - i; count > 1; count--)
                        {
                            var edge = fold(result.GetRange(i, count));
                            if (edge == null)
                                continue;
                            result.RemoveRange(i, count);
                            result.Insert(i--, edge);
                            break;
                        }
                    }
                }
                return result;
            }
        }

        private static Edge Pattern(IList<Edge> run)
        {
            var patterns = new RelationPattern[] { new GrandChildParentPattern(run), new UnclePattern(run), new NephewPattern(run), new CousinPattern(run) };
            return patterns.Where(p => p.IsMatch()).Select(p => p.DecisiveEdge()).FirstOrDefault();
        }

        /// <summary>
        /// Two edges through a partner, within one generation: the partner's parent, the child's
        /// partner, the partner's sibling or the sibling's partner, and a partner or sibling of
        /// these (Schwippschwager). An ex partner makes an ex in-law.
        /// </summary>
        private static Edge InLaw(IList<Edge> run)
        {
            TypeOfEdge first = run[0].Type, second = run[1].Type;
            TypeOfEdge? type = null;
            if (first == TypeOfEdge.Partner && second == TypeOfEdge.Parent)
                type = TypeOfEdge.ParentInLaw;
            else if (first == TypeOfEdge.Child && second == TypeOfEdge.Partner)
                type = TypeOfEdge.ChildInLaw;
            else if ((first == TypeOfEdge.Partner && second == TypeOfEdge.Sibling) || (first == TypeOfEdge.Sibling && second == TypeOfEdge.Partner))
                type = TypeOfEdge.SiblingInLaw;
            else if (first == TypeOfEdge.SiblingInLaw && (second == TypeOfEdge.Partner || second == TypeOfEdge.Sibling))
                type = TypeOfEdge.SchwippSchwager;
            if (run.Count > 2 || type == null || run.Sum(e => e.Distance) > 1)
                return null;
            var attributes = run[0].Type == TypeOfEdge.Partner ? run[0].Attributes : run[1].Attributes;
            return new Edge(type.Value, attributes, run.Sum(e => e.Distance), 0, run[0].FromPerson, run[1].ToPerson);
        }
    }
}
