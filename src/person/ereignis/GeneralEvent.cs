using System;
using System.Collections.Generic;
using com.mivenia.framework.common.serializing;
using com.mivenia.framework.gui.utils;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    /// <summary>
    /// Ereignis/ HIstorische Info
    /// </summary>
    public class GeneralEvent : PersonEvent
    {
        /// <summary>
        /// General unless the event is created for another type, such as Birth or Burial.
        /// </summary>
        private EventType eventType = EventType.General;

        public GeneralEvent()
        {
        }

        public GeneralEvent(EventType eventType)
        {
            this.eventType = eventType;
        }

        /// <summary>
        /// Ist löschbar
        /// </summary>
        public override bool CanBeDeleted
        {
            get
            {
                // Unlike BirthOfChild, a general event may always be removed by the user.
                return true;
            }
        }

        /// <summary>
        /// Typ des Ereignisses
        /// </summary>
        public override EventType EventType
        {
            get
            {
                return this.eventType;
            }
        }

        /// <summary>
        /// Serialisierbare Attribute
        /// </summary>
        public override IEnumerable<IAttribute> Attributes
        {
            get
            {
                // Base attributes are emitted before EventType; the persisted type value is the
                // one reported by EventType.
                foreach (var attribute in base.Attributes)
                {
                    yield return attribute;
                }
                yield return new Attribute<EventType>("EventType", this.EventType);
            }
        }
    }
}
