/*
 * Records one partnership of a person: the partner, an optional date, a description, and whether
 * the partnership is over or currently active. The date is kept as a nullable timestamp and
 * rebuilt into an event time whenever it is read or serialized. SetActive and SetDate let code in
 * the same assembly change the two mutable parts and report whether anything changed.
 */
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.ext;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.verwandschaft.partner
{
    public partial class PartnerInformation : SerializableObject
    {
        private IPerson _partner;
        private DateTime? _eventDateTime;
        private string _beschreibung;

        private bool _isExPartner;
        private bool _isActive;

        /// <summary>
        /// Only the timestamp of the date is kept.
        /// </summary>
        public PartnerInformation(IPerson partner, IEventTime date, string beschreibung, bool isExPartner, bool isActive)
        {
            _partner = partner;
            // A null date object is stored as no timestamp.
            _eventDateTime = date == null ? null : date.TimeStamp;
            _beschreibung = beschreibung;
            _isExPartner = isExPartner;
            _isActive = isActive;
        }

        public IPerson Partner => _partner;

        public bool IsActive => _isActive;

        public bool IsExPartner => _isExPartner;

        public string Beschreibung => _beschreibung;

        /// <summary>
        /// Returns whether the flag changed.
        /// </summary>
        internal bool SetActive(bool isActive)
        {
            // Returns false when the flag already had the requested value, for example
            // SetActive(true) on an active partnership.
            var changed = _isActive != isActive;
            _isActive = isActive;
            return changed;
        }

        /// <summary>
        /// Returns whether the date changed.
        /// </summary>
        internal bool SetDate(IEventTime date)
        {
            var dateTime = date == null ? null : date.TimeStamp;
            // Compares the nullable timestamps: two missing dates are equal, and a missing date
            // against a set one counts as a change.
            var changed = _eventDateTime != dateTime;
            _eventDateTime = dateTime;
            return changed;
        }

        /// <summary>
        /// Each read builds a new EventTime from the stored timestamp with null as the second
        /// argument. A missing date therefore still yields an EventTime object rather than null.
        /// </summary>
        public IEventTime Date => DetermineEventTime(_eventDateTime);

        public override ObjectVersion Version => Serialization.LowSwampVersion;

        private static EventTime DetermineEventTime(DateTime? eventDateTime)
        {
            return new EventTime(eventDateTime, null);
        }

        public override IEnumerable<IAttribute> Attributes
        {
            get
            {
                var personAttrib = Attribute("Person");
                personAttrib.SetValue(_partner);
                yield return personAttrib;

                var dateAttrib = Attribute<DateTime?>("Date");
                dateAttrib.SetValue(_eventDateTime);
                yield return dateAttrib;

                var descrAttrib = Attribute<string>("Description");
                descrAttrib.SetValue(_beschreibung);
                yield return descrAttrib;

                var isExAttrib = Attribute<bool>("IsExPartner");
                isExAttrib.SetValue(_isExPartner);
                yield return isExAttrib;

                var isActAttrib = Attribute<bool>("IsActActive");
                isActAttrib.SetValue(_isActive);
                yield return isActAttrib;
            }
        }

        public override IEnumerable<ISerializable> Nodes
        {
            get
            {
                // The date also goes out as a child node, built the same way as Date, in addition
                // to the "Date" attribute.
                yield return DetermineEventTime(_eventDateTime);
            }
        }
    }
}
