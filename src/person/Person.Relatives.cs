namespace com.mivenia.family.businessobjects.person
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using interfaces;
	using enums;
	using ereignis;
	using verwandschaft;
	using verwandschaft.partner;
	using routing;

	/// <summary>
	/// The relatives of a person: its relationships, the lists derived from them and the links
	/// of the relation network.
	/// </summary>
	public partial class Person
	{
		public string KinderAngabe { get; }
		public string GeschwisterAngabe { get; }
		public string PartnerDescription { get; }
		public string BestPartner { get; }
		public IPerson CurrentPartner { get; }
		public int NumberOfActivePartners { get; }

		#region Eltern (Abstammung)

		public IPerson BiologicalMother { get; }
		public string BiologicalMotherDescription { get; }



		public IPerson BiologicalFather { get; }
		public string BiologicalFatherDescription { get; }

		public List<Relationship> Muetter { get; }
		public List<Relationship> Vaeter { get; }
		public List<Relationship> Eltern { get; }

		public IEnumerable<Relationship> Relationships { get; }

		public List<Relationship> Blutsverwandte { get; }
		public List<Relationship> DirekteVerwandte { get; }
		public List<Relationship> CloseRelatives { get; }
		public List<Relationship> NaheVerwandte { get; }
		public List<Relationship> Vorfahren { get; }
		public List<Relationship> VorfahrenVaeterlicherseits { get; }
		public List<Relationship> VorfahrenMuetterlicherseits { get; }
		public List<IPerson> Freunde { get; }
		public List<PartnerRelationship> Partner { get; }
		public List<Relationship> AllSiblings { get; }

		public List<Relationship> Kinder { get; }

		public List<Relationship> StiefKinder { get; }

		public List<Relationship> LeiblicheKinder { get; }

		public List<Relationship> Nachkommen { get; }
		#endregion

		#region IPersonRouting

		/// <summary>
		/// Gibt ein Role Dictionary mit allen Eltern zurück.
		/// </summary>
		public IDictionary<IPersonRouting, RelationAttributes> Parents { get; }

		/// <summary>
		/// Gibt ein Role Dicitonary mit allen Kindern zurück.
		/// </summary>
		public IDictionary<IPersonRouting, RelationAttributes> Children { get; }

		/// <summary>
		/// Gibt ein RoleDictionary mit allen Geschwister zurück.
		/// </summary>
		public IDictionary<IPersonRouting, RelationAttributes> Siblings { get; }

		/// <summary>
		/// Gibt ein IRoleDictionary mit allen Partnern zurück.
		/// </summary>
		public IDictionary<IPersonRouting, RelationAttributes> Partners { get; }

		/// <summary>
		/// Gibt ein IRoleDictionary mit allen Freunden zurück.
		/// </summary>
		public IEnumerable<IPersonRouting> Friends { get; }

		#endregion

		public void AddFriend(IPerson freund)
		{
			throw new System.NotImplementedException();
		}

		public void AddPartner(IPerson partner, IEventTime date)
		{
			throw new System.NotImplementedException();
		}

		public void AddPartnerInfo(PartnerInformation partnerInfo)
		{
			throw new System.NotImplementedException();
		}

		public void AddRelationship(Relationship relationship)
		{
			throw new System.NotImplementedException();
		}

		public bool AddRelative(IPerson relative, RoleOfRelationship role)
		{
			throw new System.NotImplementedException();
		}

		public void AssignAddressToFamily(List<IPerson> assignedTo)
		{
			throw new System.NotImplementedException();
		}

		public bool CanBeChildOf(IPerson testPerson, RelationRoleContext context)
		{
			throw new System.NotImplementedException();
		}

		public bool CanBeFriendOf(IPerson testPerson)
		{
			throw new System.NotImplementedException();
		}

		public bool CanBeParentOf(IPerson testPerson, RelationRoleContext context)
		{
			throw new System.NotImplementedException();
		}

		public bool CanBePartnerOf(IPerson testPerson)
		{
			throw new System.NotImplementedException();
		}

		public bool CanBeSiblingOf(IPerson testPerson)
		{
			throw new System.NotImplementedException();
		}

		public bool CanRemovePartner(IPerson testPerson)
		{
			throw new System.NotImplementedException();
		}

		public bool CanRemovePartner(IPerson testPerson, ICommonChildren commonChildren)
		{
			throw new System.NotImplementedException();
		}

		public void ClearRelationships()
		{
			throw new System.NotImplementedException();
		}

		public IEnumerable<IPerson> CommonChildrenWith(IPerson otherPerson)
		{
			throw new System.NotImplementedException();
		}

		public void CompleteRelationships()
		{
			throw new System.NotImplementedException();
		}

		public RelationDescription DescribRelationToPerson(Person person)
		{
			throw new System.NotImplementedException();
		}

		public void FindAncestors(ICollection<Relationship> lst)
		{
			throw new System.NotImplementedException();
		}

		public IPerson FindOnlyRelativeWithRole(RoleOfRelationship roleToFind, Gender genderToFind)
		{
			throw new System.NotImplementedException();
		}

		public Relationship FindRelationshipWith(IPerson person)
		{
			throw new System.NotImplementedException();
		}

		public IEnumerable<Relationship> FindRelativesWithRole(RoleOfRelationship roleToFind, Gender genderToFind)
		{
			throw new System.NotImplementedException();
		}

		public IEnumerable<PartnerInformation> GetPartnerInformations()
		{
			throw new System.NotImplementedException();
		}

		public bool IsActivePartner(IPerson partner)
		{
			throw new System.NotImplementedException();
		}

		public bool IsAncestorOf(IPerson other)
		{
			throw new System.NotImplementedException();
		}

		public bool IsChildOf(IPerson testPerson)
		{
			throw new System.NotImplementedException();
		}

		public bool IsConsanguineRelationshipDefined(IPerson related)
		{
			throw new System.NotImplementedException();
		}

		public bool IsDescendantOf(IPerson other)
		{
			throw new System.NotImplementedException();
		}

		public bool IsFriendOf(IPerson testPerson)
		{
			throw new System.NotImplementedException();
		}

		public bool IsIndirectRelationshipDefined(IPerson related)
		{
			throw new System.NotImplementedException();
		}

		public bool IsParentOf(IPerson person)
		{
			throw new System.NotImplementedException();
		}

		public bool IsPartnerOf(IPerson person)
		{
			throw new System.NotImplementedException();
		}

		public bool IsRelationshipDefined(IPerson related)
		{
			throw new System.NotImplementedException();
		}

		public bool IsRelationshipDefined(IPerson related, RoleOfRelationship role)
		{
			throw new System.NotImplementedException();
		}

		public bool IsSiblingOf(IPerson testPerson)
		{
			throw new System.NotImplementedException();
		}

		public void RemoveAllFriends()
		{
			throw new System.NotImplementedException();
		}

		public void RemoveAllRelations()
		{
			throw new System.NotImplementedException();
		}

		public void RemoveAllRelatives()
		{
			throw new System.NotImplementedException();
		}

		public void RemoveFriend(IPerson freund)
		{
			throw new System.NotImplementedException();
		}

		public bool RemovePartner(IPerson partner)
		{
			throw new System.NotImplementedException();
		}

		public bool RemovePartnerInfo(IPerson partner)
		{
			throw new System.NotImplementedException();
		}

		public void RemoveRelationship(Relationship relationship)
		{
			throw new System.NotImplementedException();
		}

		public void RemoveRelative(Guid guid)
		{
			throw new System.NotImplementedException();
		}

		public bool RemoveRelative(IPerson verwandter)
		{
			throw new System.NotImplementedException();
		}

		public bool SetActivePartner(IPerson partner, bool isActive)
		{
			throw new System.NotImplementedException();
		}

		public bool SetFather(IPerson father)
		{
			throw new System.NotImplementedException();
		}

		public bool SetMother(IPerson mother)
		{
			throw new System.NotImplementedException();
		}

		public bool TryGetDateOfActivePartnership(out IEventTime activePartnerDate)
		{
			throw new System.NotImplementedException();
		}

		public bool UpdatePartnerInfo(IPerson partner, IEventTime startDate)
		{
			throw new System.NotImplementedException();
		}
	}
}
