using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using com.mivenia.framework.common.serializing;
using System.Resources;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.languages;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    /// <summary>
    /// Partnerschaft
    /// </summary>
    public class Partnership : PersonEvent
    {
        /// <summary>
        /// Partner A is the person that the event is added to (AfterAdd); Partner B is set through
        /// its property.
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
        /// Partner B, the partner of the person that holds the event; PartnerA becomes that person
        /// when the event is added to it.
        /// </summary>
        public Person PartnerB
        {
            get 
            {
                return this.partnerB;
            }
            set
            {
                this.partnerB = value;
            }
        }

        public override bool WithBothPartner
        {
            get { return this.PartnerA != null && this.PartnerB != null; }
        }

        /// <summary>
        /// One of the two partners has died.
        /// </summary>
        public bool IsPartnershipTerminatedByDeath
        {
            get { return this.WithBothPartner && (this.PartnerA.IstVerstorben || this.PartnerB.IstVerstorben); }
        }

        public bool IsPartnershipNormal
        {
            get { return this.WithBothPartner && !this.IsPartnershipTerminatedByDeath && !this.IsPartnershipExpired; }
        }

        /// <summary>
        /// The partner is no longer the active partner of PartnerA; partners never linked as such
        /// keep their partnership.
        /// </summary>
        public bool IsPartnershipExpired
        {
            get { return this.WithBothPartner && this.PartnerA.GetPartnerInformations().Any(info => info.Partner == this.PartnerB && !info.IsActive); }
        }

        public Person Partner
        {
            get { return this.PartnerB; }
        }

        public string PartnerDisplaying
        {
            get { return this.PartnerB == null ? null : this.PartnerB.DisplayingName; }
        }

        public Guid PartnerId
        {
            get { return this.PartnerB == null ? Guid.Empty : this.PartnerB.Id; }
        }

        /// <summary>
        /// The partner's name.
        /// </summary>
        public string Name
        {
            get { return this.PartnerB == null ? null : this.PartnerB.Name; }
        }

        public override bool AfterAdd(IPerson ego)
        {
            this.partnerA = ego as Person;
            return base.AfterAdd(ego);
        }

        public override IPerson OtherPerson(IPerson ego, out string role)
        {
            var other = ego == this.PartnerA ? this.PartnerB : (ego == this.PartnerB ? this.PartnerA : null);
            role = PartnerRole(other);
            return other;
        }

        /// <summary>
        /// The other partner's event: its partner is the person of this one.
        /// </summary>
        public override IPersonEvent CreateOppositeEvent()
        {
            var opposite = (Partnership)base.CreateOppositeEvent();
            opposite.partnerB = this.partnerA;
            return opposite;
        }

        /// <summary>
        /// Beziehung
        /// </summary>
        public override string Bemerkung
        {
            get
            {
                // The checks run in order and the first match wins, so the death check always
                // comes before the normal-partnership label. PartnerB is widower or widow only where
                // PartnerA died; PartnerB must not be null when either state applies.
                if (this.IsPartnershipTerminatedByDeath && this.PartnerA.IstVerstorben && this.PartnerB.Geschlecht == Gender.Male)
                {
                    return Utils.ResourceManager.GetString("Widower");
                }

                if (this.IsPartnershipTerminatedByDeath && this.PartnerA.IstVerstorben && this.PartnerB.Geschlecht == Gender.Female)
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
