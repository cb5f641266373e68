/*
 * Declares what a person can do on top of its IPersonData: manage addresses as location ids, add
 * and remove relatives, friends and partners, set parents, edit events, query relationships, hold
 * contact data, run plausibility checks, and save or delete itself. The BackLinks assertion
 * expects every link to be mirrored on the relative's side.
 */
using com.mivenia.family.businessobjects.interfaces;
using System;
using com.mivenia.family.businessobjects.person.addresses;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.ereignis;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;

namespace com.mivenia.family.businessobjects.person.interfaces
{
    public interface IPerson : IPersonData
    {
        event Action<IPerson, IPersonEvent, IEventTime, IEventTime> EventDateChange;

        #region address, location

        /// <summary>
        /// Addresses are referred to by location Guid, and the move-in date arrives as a plain
        /// string rather than an IEventTime.
        /// </summary>
        void AddAddressLocation(Guid locationId, string dateMovedIn);
        void RemoveAddressLocationId(Guid locationId);
        void ExchangeAddressId(Guid removeGuid, Guid addGuid, string dateMovedIn);

        PersonAddress PrimaryAddress { get; }

        IList<PersonAddress> AddressLocations { get; }

        /// <summary>
        /// Together with AddressAt and AddressIndexOf, these let a caller step through
        /// AddressLocations by position.
        /// </summary>
        bool HasNextAddress(PersonAddress personAddress);

        bool HasPrevAddress(PersonAddress personAddress);

        PersonAddress AddressAt(int idx);
        int AddressIndexOf(PersonAddress address);

        #endregion

        #region relations


        RelationDescription DescribRelationToPerson(Person person);

        void AddRelationship(Relationship relationship);

        /// <summary>
        /// Returns a bool, unlike AddRelationship; the Children, Parents and Siblings linkers
        /// return this result unchanged from Link.
        /// </summary>
        bool AddRelative(IPerson relative, RoleOfRelationship role);

        void RemoveRelationship(Relationship relationship);


        void RemoveRelative(Guid guid);

        bool RemoveRelative(IPerson verwandter);

        void RemoveAllRelatives();

        void RemoveAllRelations();

        void ClearRelationships();

        bool IsAncestorOf(IPerson other);
        bool IsDescendantOf(IPerson other);

        // Relationship Lists...
        List<Relationship> CloseRelatives { get; }
        List<Relationship> LeiblicheKinder { get; }

        // Friends
        void RemoveFriend(IPerson freund);

        void RemoveAllFriends();

        void AddFriend(IPerson freund);

        bool CanBeFriendOf(IPerson testPerson);

        /// <summary>
        /// BackLinks asks each of a person's friends IsFriendOf with that person, so a friendship
        /// only counts when it is recorded on both sides.
        /// </summary>
        bool IsFriendOf(IPerson testPerson);

        #region partnerships

        bool TryGetDateOfActivePartnership(out IEventTime activePartnerDate);

        bool UpdatePartnerInfo(IPerson partner, IEventTime startDate);

        void AddPartnerInfo(PartnerInformation partnerInfo);

        bool RemovePartnerInfo(IPerson partner);

        void AddPartner(IPerson partner, IEventTime date);

        bool SetActivePartner(IPerson partner, bool isActive);

        bool IsActivePartner(IPerson partner);

        bool CanRemovePartner(IPerson testPerson, ICommonChildren commonChildren);

        bool CanRemovePartner(IPerson testPerson);

        IPerson CurrentPartner { get; }

        IEnumerable<Partnership> Partnerships { get; }

        bool CanBePartnerOf(IPerson testPerson);

        /// <summary>
        /// BackLinks asks each partner found through Partnerships this question, passing the person
        /// as the argument.
        /// </summary>
        bool IsPartnerOf(IPerson person);

        IEnumerable<IPerson> CommonChildrenWith(IPerson otherPerson);

        IEnumerable<PartnerInformation> GetPartnerInformations();

        bool RemovePartner(IPerson partner);

        string PartnerDescription { get; }

        string BestPartner { get; }

        /// <summary>
        /// JustOneActivePartner reads this on every partner of a person and reports any value above
        /// 1.
        /// </summary>
        int NumberOfActivePartners { get; }

        #endregion

        bool CanBeChildOf(IPerson testPerson, RelationRoleContext context);

        bool IsChildOf(IPerson testPerson);


        bool CanBeSiblingOf(IPerson testPerson);

        bool IsSiblingOf(IPerson testPerson);

        /// <summary>
        /// ParentOf in relationcheck answers a parent test by running ChildOf with the two persons
        /// swapped.
        /// </summary>
        bool CanBeParentOf(IPerson testPerson, RelationRoleContext context);

        bool IsParentOf(IPerson person);

        /// <summary>
        /// BackLinks treats Guid.Empty in MotherId or FatherId as no parent and then expects no
        /// back-link.
        /// </summary>
        bool SetMother(IPerson mother);
        Guid MotherId { get; set; }

        bool SetFather(IPerson father);

        Guid FatherId { get; set; }

        bool IsUnderAge { get; }

        bool IsTempPerson { get; }

        void CompleteRelationships();

        /// <summary>
        /// Receives the status facility whose AddState stores a finding with its rule, severity and
        /// member.
        /// </summary>
        void PlausibilityChecks(IBusinessobjectStatusFacility<IPerson> bosf);

        /// <summary>
        /// The overload with an out string also hands back a message.
        /// </summary>
        bool CanBeSaved(out string message);

        bool CanBeSaved();

        void Delete();

        /// <summary>
        /// Adding takes the concrete PersonEvent, while updating and removing accept any
        /// IPersonEvent.
        /// </summary>
        bool AddPersonEvent(PersonEvent personEvent);

        bool UpdatePersonEvent(IPersonEvent personEvent, IEventTime fromDate, IEventTime toDate);

        bool RemovePersonEvent(IPersonEvent personEvent);

        IEnumerable<IPersonEvent> EventsOfType(EventType type);

        Relationship FindRelationshipWith(IPerson person);

        IPerson FindOnlyRelativeWithRole(RoleOfRelationship roleToFind, Gender genderToFind);

        /// <summary>
        /// The linkers' Lookup calls this with Gender.Unknown and keeps only each Relationship's
        /// Relative.
        /// </summary>
        IEnumerable<Relationship> FindRelativesWithRole(RoleOfRelationship roleToFind, Gender genderToFind);

        bool IsRelationshipDefined(IPerson related, RoleOfRelationship role);

        bool IsRelationshipDefined(IPerson related);

        bool IsIndirectRelationshipDefined(IPerson related);

        bool IsConsanguineRelationshipDefined(IPerson related);

        // Contact-Data
        List<IContact> ContactData { get; }
        bool HasPhone(string number);

        IEnumerable<IContact> Phones { get; }
        bool HasEmail(string mail);

        bool IsRootPerson { get; set; }

        #endregion

        IEnumerable<Marriage> Marriages { get; }

        void Update();

        /// <summary>
        /// Fills a collection supplied by the caller instead of returning a new one.
        /// </summary>
        void FindAncestors(ICollection<Relationship> lst);

        void AssignAddressToFamily(List<IPerson> assignedTo);
    }
}
