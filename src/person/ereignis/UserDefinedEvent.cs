/*
 * Models an event whose kind is a free-text class name chosen by the user. The name is checked
 * whenever it is set, is shown both as the custom type and, in parentheses, as the title, and is
 * serialized after the base attributes under ClassName.
 */
using com.mivenia.framework.common.serializing;
using com.mivenia.framework.gui.utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    /// <summary>
    /// Ereignis benutzerdefiniert
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "VisualStudio generated Code from Resource-Class")]
    public class UserDefinedEvent : PersonEvent
    {
        /// <summary>
        /// Holds the user's event kind; it stays null until ClassName is assigned.
        /// </summary>
        private string className;

        #region public Properties

        /// <summary>
        /// Ereignistyp
        /// </summary>
        public override EventType EventType
        {
            get
            {
                return EventType.UserDefined;
            }
        }

        /// <summary>
        /// Art des Ereignisses
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly", Justification = "Excpetion on getter, but deserialisation needs a setter")]
        public override string ClassName
        {
            get
            {
                return this.className;
            }
            set
            {
                // The check runs before the field is written, and the value stored is the one that
                // was passed in, not anything the check returns.
                StringValidation.Validate(value);
                this.className = value;
            }
        }

        /// <summary>
        /// Darstellung der Art des Ereignisses in der Ereignisliste
        /// </summary>
        public override bool WithClassName
        {
            get
            {
                // Always true, so the event list shows the class name for every user-defined
                // event.
                return true;
            }
        }

        /// <summary>
        /// Benutzerdefinierter Ereignistyp als Darstellung in der Ereignisliste
        /// </summary>
        public override string CustomTypeDisplay
        {
            get
            {
                return this.ClassName;
            }
        }

        /// <summary>
        /// Darstellung des Titels in der Ereignisliste
        /// </summary>
        public override string TitleDisplay
        {
            get
            {
                // Example: a class name of Pilgrimage gives "(Pilgrimage)". A null class name
                // gives "()", because concatenating null adds nothing.
                return "(" + this.ClassName + ")";
            }
        }

        /// <summary>
        /// Serialisierbare Attribute
        /// </summary>
        public override IEnumerable<IAttribute> Attributes
        {
            get
            {
                foreach (var attribute in base.Attributes)
                {
                    yield return attribute;
                }
                // ClassName is the last attribute, after all of those from the base event; a null
                // name is passed on unchanged.
                yield return new Attribute<string>("ClassName", this.ClassName);
            }
        }
        #endregion
    }
}
