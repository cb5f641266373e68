/*
 * Models the birth of a child as a person event that can never be deleted, reports the
 * BirthOfChild type, and adds the child after the base event's nodes.
 */
using System.Collections.Generic;
using com.mivenia.framework.common.serializing;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    /// <summary>
    /// Geburt
    /// </summary>
    public class BirthOfChild : PersonEvent
    {
        private IPerson aChild;

        /// <summary>
        /// Ist löschbar
        /// </summary>
        public override bool CanBeDeleted
        {
            get
            {
                // Deletion is refused for every birth-of-child event, whatever its state.
                return false;
            }
        }

        /// <summary>
        /// Ereignistyp
        /// </summary>
        public override EventType EventType
        {
            get
            {
                return EventType.BirthOfChild;
            }
        }

        /// <summary>
        /// Kind
        /// </summary>
        public IPerson Child
        {
            get
            {
                return this.aChild;
            }
            set
            {
                this.aChild = value;
            }
        }

        /// <summary>
        /// Grafische Ansicht
        /// </summary>
        public override IEnumerable<ISerializable> Nodes
        {
            get
            {
                foreach (var node in base.Nodes)
                {
                    yield return node;
                }
                // The child is yielded even while it is unset, so the sequence can then end with a
                // null node.
                yield return this.aChild;
            }
        }
    }
}
