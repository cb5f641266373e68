using System;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.routing
{
    /// <summary>
    /// Eine Route zwischen zwei Personen.
    /// </summary>
    internal class Edge
    {
        /// <summary>
        /// All fields are readonly, so an edge cannot change after construction.
        /// </summary>
        private readonly TypeOfEdge type;
        private readonly RelationAttributes attributes;
        private readonly int distance;
        /// <summary>
        /// Stored as an int; any value other than zero counts as consanguine.
        /// </summary>
        private readonly int consanguiniy;
        private readonly IPersonRouting from;
        private readonly IPersonRouting to;

        /// <summary>
        /// Art der Beziehung.
        /// </summary>
        public TypeOfEdge Type 
        {
            get { return this.type; }
        }

        /// <summary>
        /// Die Startperson der Route
        /// </summary>
        public IPersonRouting FromPerson
        {
            get { return this.from; }
        }

        /// <summary>
        /// Ziel-Person der Route
        /// </summary>
        public IPersonRouting ToPerson
        {
            get { return this.to; }
        }

        /// <summary>
        /// Attribute der Beziehung.
        /// </summary>
        public RelationAttributes Attributes
        {
            get { return this.attributes; }
        }

        /// <summary>
        /// Entfernung zwischen den Personen in Generationen. 
        /// </summary>
        public int Distance
        {
            // Distance counts generations between the two persons, not edges.
            get { return this.distance; }
        }

        /// <summary>
        /// Inwieweit besteht Blutsverwandschaft?
        /// </summary>
        public bool Consanguine
        {
            // Example: 0 gives false, and 1 or 2 both give true.
            get { return this.consanguiniy != 0; }
        }
    }
}
