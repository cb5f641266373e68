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
        /// Ordered edges that define the relationship; nothing in this class assigns it.
        /// </summary>
        private readonly IEnumerable<Edge> route;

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
    }
}
