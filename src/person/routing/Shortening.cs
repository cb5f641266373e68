using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.verwandschaft;

namespace com.mivenia.family.businessobjects.person.routing
{
    internal class Shortening
    {
        /// <summary>
        /// Edges this shortening works on, held read-only for its lifetime.
        /// </summary>
        private readonly IEnumerable<Edge> edges;
    }
}
