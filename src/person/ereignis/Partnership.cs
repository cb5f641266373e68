using System;
using System.Collections.Generic;
using System.Text;
using com.mivenia.framework.common.serializing;
using System.Resources;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.languages;
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    /// <summary>
    /// Partnerschaft
    /// </summary>
    public class Partnership : PersonEvent
    {
        /// <summary>
        /// Partner fields have only getters here; Marriage assigns them through base PartnerA and
        /// PartnerB.
        /// </summary>
        private Person partnerA;
        private Person partnerB;

        /// <summary>
        /// Partner A
        /// </summary>
        public Person PartnerA
        {
            get
            { 
                return this.partnerA; 
            }
        }

        /// <summary>
        /// Partner B
        /// </summary>
        public Person PartnerB
        {
            get 
            {
                return this.partnerB;
            }
        }

        public bool IsPartnershipTerminatedByDeath
        {
            get { throw new System.NotImplementedException(); }
        }

        public bool IsPartnershipNormal
        {
            get { throw new System.NotImplementedException(); }
        }

        public bool IsPartnershipExpired
        {
            get { throw new System.NotImplementedException(); }
        }

        public Person Partner
        {
            get { throw new System.NotImplementedException(); }
        }

        public string PartnerDisplaying
        {
            get { throw new System.NotImplementedException(); }
        }

        public Guid PartnerId
        {
            get { throw new System.NotImplementedException(); }
        }

        public string Name
        {
            get { throw new System.NotImplementedException(); }
        }

        /// <summary>
        /// Beziehung
        /// </summary>
        public override string Bemerkung
        {
            get
            {
                // The checks run in order and the first match wins, so the death check always
                // comes before the normal-partnership label. PartnerB must not be null when either
                // state applies.
                if (this.IsPartnershipTerminatedByDeath && this.PartnerB.Geschlecht == Gender.Male)
                {
                    return Utils.ResourceManager.GetString("Widower");
                }

                if (this.IsPartnershipTerminatedByDeath && this.PartnerB.Geschlecht == Gender.Female)
                {
                    return Utils.ResourceManager.GetString("Widow");
                }

                if (this.IsPartnershipNormal && this.PartnerB.Geschlecht == Gender.Male)
                {
                    return Utils.ResourceManager.GetString("Husband");
                }

                if (this.IsPartnershipNormal &&  this.PartnerB.Geschlecht == Gender.Female)
                {
                    return Utils.ResourceManager.GetString("Wife");
                }

                // Only when no death or normal-partnership label applies does the stored remark
                // show, with null turned into an empty string.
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

        /// <summary>
        /// Ereignistyp
        /// </summary>
        public override EventType EventType
        {
            get
            {
                return EventType.Partnership;
            }
        }

        /// <summary>
        /// Knoteneigenschaften
        /// </summary>
        public override IEnumerable<ISerializable> Nodes
        {
            get 
            {
                foreach (var node in base.Nodes)
                {
                    yield return node;
                }
                // Partners are listed as nodes only while the partnership has not expired; an
                // expired partnership keeps only its base nodes.
                if (this.IsPartnershipExpired == false)
                {
                    yield return this.PartnerA;
                    yield return this.PartnerB;
                }
            }
        }
    }
}
