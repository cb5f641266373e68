/*
 * Models a marriage as a partnership promise. Husband and Wife only rename the base class's male
 * and female partner slots, and the remark reads as a widowed label once the partnership has ended
 * by a death.
 */
using System;
using System.Text;
using com.mivenia.framework.common.serializing;
using System.Resources;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.languages;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    /// <summary>
    /// Heirat
    /// </summary>
    public class Marriage : PromiseOfPartnership
    {
        #region public properties

        /// <summary>
        /// Ehemann
        /// </summary>
        public IPerson Husband
        {
            // Husband is only an alias for MalePartner; both names read and write the same slot.
            get
            {
                return base.MalePartner;
            }
            set
            {
                base.MalePartner = value;
            }
        }

        /// <summary>
        /// Ehefrau
        /// </summary>
        public IPerson Wife
        {
            // Wife is only an alias for FemalePartner.
            get
            {
                return base.FemalePartner;
            }
            set
            {
                base.FemalePartner = value;
            }
        }

        /// <summary>
        /// Ereignistyp
        /// </summary>
        public override EventType EventType
        {
            get
            {
                return EventType.Marriage;
            }
        }

        #endregion

        #region internal properties that overwrite

        /// <summary>
        /// Bermerkung
        /// </summary>
        public override string Bemerkung
        {
            get
            {
                // The widowed label takes precedence over any stored remark without overwriting
                // it. While this state holds, the getter ignores what the setter stored; the
                // stored remark shows again only once the partnership no longer counts as ended by
                // death.
                if (base.IsPartnershipTerminatedByDeath)
                {
                    return Utils.ResourceManager.GetString("Widowed");
                }
                // A remark that was never set reads as an empty string rather than null.
                if (base.Bemerkung == null)
                {
                    return String.Empty;
                }
                return base.Bemerkung;
            }
            set
            {
                base.Bemerkung = value;
            }
        }
        #endregion
    }
}
