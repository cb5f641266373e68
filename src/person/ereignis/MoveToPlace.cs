/*
 * Declares a relocation event that differs from the base person event only in its fixed
 * MoveToPlace type and in having a logger of its own.
 */
using com.mivenia.framework.common.logging;
using System.Resources;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.languages;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    /// <summary>
    /// Umzug/ Wohnortwechsel
    /// </summary>
    public class MoveToPlace : PersonEvent
    {
        #region public properties

        /// <summary>
        /// Der Logger
        /// </summary>
        public static ILogAdapter MoveToPlaceLogger = LogManager.Instance.GetLogger(typeof(MoveToPlace));

        /// <summary>
        /// Ereignistyp
        /// </summary>
        public override EventType EventType
        {
            get
            {
                // Every instance of this class reports the same type.
                return EventType.MoveToPlace;
            }
        }
        #endregion
    }
}
