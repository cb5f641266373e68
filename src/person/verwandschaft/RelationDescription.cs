/*
 * Holds a finished description of a relation: a short text, a detailed text and whether the
 * relation is by blood. The constructor sets the three values once, and the shown code only reads
 * them afterwards.
 */
using System.Collections.Generic;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.verwandschaft
{
    public class RelationDescription : SerializableObject
    {
        private string _short;
        private string _detailed;
        private bool _consanguine;

        public RelationDescription(string shortDescription, string detailed, bool consanguine)
        {
            _short = shortDescription;
            _detailed = detailed;
            _consanguine = consanguine;
        }

        public string Short
        {
            get
            {
                return _short;
            }

            private set
            {
                _short = value;
            }
        }

        public string Detailed
        {
            get
            {
                return _detailed;
            }

            private set
            {
                _detailed = value;
            }
        }

        public bool Consanguine
        {
            get
            {
                return _consanguine;
            }

            private set
            {
                _consanguine = value;
            }
        }

        public override ObjectVersion Version
        {
            get { return Serialization.LowSwampVersion; }
        }

        /// <summary>
        /// Written as three attributes in the fixed order Short, Detailed, Consanguine. Either text
        /// is written as null if null was passed to the constructor.
        /// </summary>
        public override IEnumerable<IAttribute> Attributes
        {
            get
            {
                yield return new Attribute<string>("Short", Short);
                yield return new Attribute<string>("Detailed", Detailed);
                yield return new Attribute<bool>("Consanguine", Consanguine);
            }
        }

        /// <summary>
        /// The description has no child nodes, so only the three attributes above describe it.
        /// </summary>
        public override IEnumerable<ISerializable> Nodes
        {
            get { yield break; }
        }
    }
}
