using System;
using System.Collections.Generic;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.serializing;
using com.mivenia.framework.gui.utils;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    /// <summary>
    /// Schul- oder Ausbildungsabschluss
    /// </summary>
    public class EducationDegree : PersonEvent
    {
        /// <summary>
        /// Set through Fachrichtung, cut to MaxLengthFachrichtung.
        /// </summary>
        private string fachrichtung;

        /// <summary>
        /// Longest Fachrichtung and remark that is stored.
        /// </summary>
        public const int MaxLengthFachrichtung = 100;

        /// <summary>
        /// Verständliche Bezeichnung des Ereignisses.
        /// </summary>
        public string Fachrichtung
        {
            get
            {
                return this.fachrichtung;
            }
            set
            {
                this.fachrichtung = StringValidation.ValidateMaxLength(value, MaxLengthFachrichtung);
            }
        }

        /// <summary>
        /// Typ des Ereignisses
        /// </summary>
        public override EventType EventType
        {
            get
            {
                return EventType.EducationDegree;
            }
        }

        /// <summary>
        /// Anmerkung/ Bemerkung
        /// </summary>
        public override string Bemerkung
        {
            get
            {
                return base.Bemerkung;
            }
            // The remark is capped with the same length limit as Fachrichtung,
            // MaxLengthFachrichtung, before it reaches the base class.
            set
            {
                // The validated value replaces the incoming one, so whatever ValidateMaxLength
                // returns is what gets stored.
                value = StringValidation.ValidateMaxLength(value, MaxLengthFachrichtung);
                base.Bemerkung = value;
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
                // Serialised after all base attributes, including when Fachrichtung is null.
                yield return new Attribute<string>("Fachrichtung", this.Fachrichtung);
            }
        }
    }
}
