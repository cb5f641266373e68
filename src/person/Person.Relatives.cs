namespace com.mivenia.family.businessobjects.person
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using interfaces;
	using enums;
	using ereignis;
	using partners;
	using relationcheck;
	using verwandschaft;
	using verwandschaft.eltern.grosseltern;
	using verwandschaft.eltern.onkelbase;
	using verwandschaft.eltern.onkelbase.grossOnkelBase;
	using verwandschaft.geschwister;
	using verwandschaft.geschwister.neffeBase;
	using verwandschaft.geschwister.neffeBase.grossNeffeBase;
	using verwandschaft.kinder;
	using verwandschaft.kinder.enkel;
	using verwandschaft.kinder.schwiegerkinder;
	using verwandschaft.partner;
	using verwandschaft.partner.schwiegereltern;
	using routing;
	using ElternRolle = com.mivenia.family.businessobjects.person.verwandschaft.eltern.Eltern;
	using ParentsCache = com.mivenia.family.businessobjects.person.verwandschaft.eltern.ParentsCache;

	/// <summary>
	/// The relatives of a person: its relationships, the lists derived from them and the links
	/// of the relation network.
	/// </summary>
	public partial class Person
	{
		/// <summary>
		/// The names of the children, separated by commas.
		/// </summary>
		public string KinderAngabe
		{
			get { return Names(Kinder); }
		}

		/// <summary>
		/// The names of all siblings, separated by commas.
		/// </summary>
		public string GeschwisterAngabe
		{
			get { return Names(AllSiblings); }
		}

		/// <summary>
		/// The description given for the best partner, else the name of its role.
		/// </summary>
		public string PartnerDescription
		{
			get
			{
				var info = BestPartnerInformation;
				if (info == null)
					return string.Empty;
				var relationship = FindRelationshipWith(info.Partner);
				return info.Beschreibung ?? (relationship == null ? null : relationship.RelationDescriptionShort) ?? string.Empty;
			}
		}

		/// <summary>
		/// The name of the best partner: an active one before others, then the latest partnership.
		/// </summary>
		public string BestPartner
		{
			get
			{
				var info = BestPartnerInformation;
				return info == null ? string.Empty : info.Partner.Name;
			}
		}

		public IPerson CurrentPartner
		{
			get
			{
				var info = PartnerInfos.All.FirstOrDefault(i => i.IsActive);
				return info == null ? null : info.Partner;
			}
		}

		public int NumberOfActivePartners
		{
			get { return PartnerInfos.All.Count(i => i.IsActive); }
		}

		#region Eltern (Abstammung)

		public IPerson BiologicalMother
		{
			get
			{
				var parent = BiologicalParent(Gender.Female);
				return parent == null ? null : parent.Relative;
			}
		}

		public string BiologicalMotherDescription
		{
			get
			{
				var parent = BiologicalParent(Gender.Female);
				return parent == null ? string.Empty : parent.RelativeAsString ?? string.Empty;
			}
		}



		public IPerson BiologicalFather
		{
			get
			{
				var parent = BiologicalParent(Gender.Male);
				return parent == null ? null : parent.Relative;
			}
		}

		public string BiologicalFatherDescription
		{
			get
			{
				var parent = BiologicalParent(Gender.Male);
				return parent == null ? string.Empty : parent.RelativeAsString ?? string.Empty;
			}
		}

		public List<Relationship> Muetter
		{
			get { return Eltern.Where(r => r.Relative.Geschlecht == Gender.Female).ToList(); }
		}

		public List<Relationship> Vaeter
		{
			get { return Eltern.Where(r => r.Relative.Geschlecht == Gender.Male).ToList(); }
		}

		public List<Relationship> Eltern
		{
			get { return ParentsCache.Get(this, WithRole<ElternRolle>); }
		}

		public IEnumerable<Relationship> Relationships
		{
			get { return relationships; }
		}

		/// <summary>
		/// The ancestors by birth and everyone descending by birth from them or from this person,
		/// with the person's own consanguine relatives and their descendants.
		/// </summary>
		public List<Relationship> Blutsverwandte
		{
			get
			{
				Func<Person, IEnumerable<Relationship>> up = p => p.Eltern.Where(r => r.Role.Consanguine);
				Func<Person, IEnumerable<Relationship>> down = p => p.Kinder.Where(r => r.Role.Consanguine);
				var verwandte = Collect(up(this), up);
				Collect(relationships.Where(r => r.Role.Consanguine).Concat(verwandte.SelectMany(r => down(r.Relative)).ToList()), verwandte, down);
				verwandte.RemoveAll(r => r.Relative == this);
				return verwandte;
			}
		}

		/// <summary>
		/// Relatives in the direct line: ancestors and descendants.
		/// </summary>
		public List<Relationship> DirekteVerwandte
		{
			get { return Vorfahren.Concat(Nachkommen).ToList(); }
		}

		/// <summary>
		/// Every relative linked to this person, with the siblings reached through the parents.
		/// </summary>
		public List<Relationship> CloseRelatives
		{
			get { return relationships.Union(AllSiblings).ToList(); }
		}

		/// <summary>
		/// The immediate family: parents, children, siblings and partners.
		/// </summary>
		public List<Relationship> NaheVerwandte
		{
			get { return Eltern.Concat(Kinder).Concat(AllSiblings).Concat(WithRole<PartnerBase>()).ToList(); }
		}

		public List<Relationship> Vorfahren
		{
			get { return Collect(Leiblich(Eltern), p => Leiblich(p.Eltern)); }
		}

		public List<Relationship> VorfahrenVaeterlicherseits
		{
			get { return Collect(Leiblich(Vaeter), p => Leiblich(p.Eltern)); }
		}

		public List<Relationship> VorfahrenMuetterlicherseits
		{
			get { return Collect(Leiblich(Muetter), p => Leiblich(p.Eltern)); }
		}

		public List<IPerson> Freunde
		{
			get { return friends.ToList(); }
		}

		public List<PartnerRelationship> Partner
		{
			get { return WithRole<PartnerBase>().Select(r => new PartnerRelationship(r)).ToList(); }
		}

		/// <summary>
		/// The linked siblings, and the other children of the parents: full siblings share all
		/// birth parents, half siblings some, step siblings none.
		/// </summary>
		public List<Relationship> AllSiblings
		{
			get
			{
				var siblings = WithRole<Geschwister>();
				var own = BirthParents(this);
				foreach (var child in Eltern.SelectMany(p => p.Relative.Kinder).Select(r => r.Relative).Distinct())
				{
					if (child == this || siblings.Any(r => r.Relative == child))
						continue;
					var theirs = BirthParents(child);
					var role = !own.Overlaps(theirs) ? Geschwister.StiefGeschwisterObjekt : own.SetEquals(theirs) ? Geschwister.GeschwisterObjekt : Geschwister.HalbGeschwisterObjekt;
					siblings.Add(new Relationship(this, role, child));
				}
				return siblings;
			}
		}

		public List<Relationship> Kinder
		{
			get { return ChildrenCache.Get(this, WithRole<Kind>); }
		}

		public List<Relationship> StiefKinder
		{
			get { return Kinder.Where(r => r.Role == Kind.StiefKindObjekt).ToList(); }
		}

		public List<Relationship> LeiblicheKinder
		{
			get { return Kinder.Where(r => r.Role == Kind.Objekt).ToList(); }
		}

		public List<Relationship> Nachkommen
		{
			get { return Collect(LeiblicheKinder, p => p.LeiblicheKinder); }
		}
		#endregion

		#region IPersonRouting

		/// <summary>
		/// Gibt ein Role Dictionary mit allen Eltern zurück.
		/// </summary>
		public IDictionary<IPersonRouting, RelationAttributes> Parents
		{
			get { return Routing(Eltern, r => r.Role.RoleAttributes); }
		}

		/// <summary>
		/// Gibt ein Role Dicitonary mit allen Kindern zurück.
		/// </summary>
		public IDictionary<IPersonRouting, RelationAttributes> Children
		{
			get { return Routing(Kinder, r => r.Role.RoleAttributes); }
		}

		/// <summary>
		/// Gibt ein RoleDictionary mit allen Geschwister zurück.
		/// </summary>
		public IDictionary<IPersonRouting, RelationAttributes> Siblings
		{
			get { return Routing(AllSiblings, r => r.Role.RoleAttributes); }
		}

		/// <summary>
		/// Gibt ein IRoleDictionary mit allen Partnern zurück.
		/// </summary>
		public IDictionary<IPersonRouting, RelationAttributes> Partners
		{
			get { return Routing(WithRole<PartnerBase>(), r => new RelationAttributes(false, false, r.Role.Ex || (PartnerInfos.Of(r.Relative) != null && PartnerInfos.Of(r.Relative).IsExPartner))); }
		}

		/// <summary>
		/// Gibt ein IRoleDictionary mit allen Freunden zurück.
		/// </summary>
		public IEnumerable<IPersonRouting> Friends
		{
			get { return friends.Cast<IPersonRouting>().ToList(); }
		}

		#endregion

		public void AddFriend(IPerson freund)
		{
			if (IsFriendOf(freund) || (RelationEngine.Checks && !CanBeFriendOf(freund)))
				return;
			friends.Add(freund);
			freund.AddFriend(this);
			Touched();
		}

		public void AddPartner(IPerson partner, IEventTime date)
		{
			if (AddRelative(partner, PartnerBase.PartnerObjekt))
				UpdatePartnerInfo(partner, date);
		}

		public void AddPartnerInfo(PartnerInformation partnerInfo)
		{
			PartnerInfos.Set(partnerInfo);
		}

		public void AddRelationship(Relationship relationship)
		{
			// Only this side: the relation engine writes the back-link. A new partner gets its
			// partner information from the open PartnerContext.
			relationships.Add(relationship);
			// A birth parent fills the empty mother or father slot of its gender.
			if (relationship.Role == ElternRolle.Objekt && relationship.Relative.Geschlecht == Gender.Female && MotherId == Guid.Empty)
				MotherId = relationship.Relative.Id;
			else if (relationship.Role == ElternRolle.Objekt && relationship.Relative.Geschlecht == Gender.Male && FatherId == Guid.Empty)
				FatherId = relationship.Relative.Id;
			if (relationship.Role is PartnerBase && PartnerInfos.Of(relationship.Relative) == null)
				PartnerInfos.Set(PartnerContext.Information(relationship.Relative, relationship.Role.Ex));
			Touched();
			if (RelationshipAdded != null)
				RelationshipAdded(this, relationship);
		}

		public bool AddRelative(IPerson relative, RoleOfRelationship role)
		{
			return relationEngine.Link(this, relative, role);
		}

		public void AssignAddressToFamily(List<IPerson> assignedTo)
		{
			// The household, the active partners and the under-age children, moves in at the
			// primary address; persons already in assignedTo are left out.
			var address = PrimaryAddress;
			if (address == null)
				return;
			var family = PartnerInfos.All.Where(i => i.IsActive).Select(i => i.Partner).Concat(Kinder.Select(r => r.Relative).Where(c => c.IsUnderAge));
			foreach (var member in family.Where(m => !assignedTo.Contains(m)).ToList())
			{
				member.AddAddressLocation(address.LocationId, address.DateMovedIn);
				assignedTo.Add(member);
			}
		}

		public bool CanBeChildOf(IPerson testPerson, RelationRoleContext context)
		{
			return new ChildOf(context, this, testPerson).IsRelation();
		}

		public bool CanBeFriendOf(IPerson testPerson)
		{
			return new Friendship((ego, related) => ego.FindRelationshipWith(related) == null ? null : ego.FindRelationshipWith(related).Role, this, testPerson).IsRelation();
		}

		public bool CanBeParentOf(IPerson testPerson, RelationRoleContext context)
		{
			return new ParentOf(context, this, testPerson).IsRelation();
		}

		public bool CanBePartnerOf(IPerson testPerson)
		{
			return new PartnerShip(PersonRulesEngine, this, testPerson).IsRelation();
		}

		public bool CanBeSiblingOf(IPerson testPerson)
		{
			return new SiblingOf(PersonRulesEngine, this, testPerson).IsRelation();
		}

		public bool CanRemovePartner(IPerson testPerson)
		{
			return CanRemovePartner(testPerson, RelationEngine.CommonChildren);
		}

		public bool CanRemovePartner(IPerson testPerson, ICommonChildren commonChildren)
		{
			var common = CommonChildrenWith(testPerson).ToList();
			if (common.Count == 0)
				return true;
			commonChildren.Announce(common);
			return false;
		}

		public void ClearRelationships()
		{
			// Drops this person's own links only; the relatives keep their back-links.
			relationships.Clear();
			MotherId = FatherId = Guid.Empty;
			partnerInformations = null;
			Touched();
		}

		public IEnumerable<IPerson> CommonChildrenWith(IPerson otherPerson)
		{
			return LeiblicheKinder.Select(r => r.Relative).Intersect(otherPerson.LeiblicheKinder.Select(r => r.Relative)).ToList();
		}

		public void CompleteRelationships()
		{
			// Writes the back-links missing on the relatives, e.g. after loading.
			foreach (var relationship in relationships.ToList())
				relationEngine.Backlink(this, relationship.Relative);
		}

		public RelationDescription DescribRelationToPerson(Person person)
		{
			var relation = RelationAnalyzer.Complete.Analyze(this, person);
			return relation == null ? new RelationDescription(null, null, false) : new RelationDescription(relation.Short, relation.Detailed, relation.Consanguine);
		}

		public void FindAncestors(ICollection<Relationship> lst)
		{
			Collect(Leiblich(Eltern), lst, p => Leiblich(p.Eltern));
		}

		public IPerson FindOnlyRelativeWithRole(RoleOfRelationship roleToFind, Gender genderToFind)
		{
			var found = FindRelativesWithRole(roleToFind, genderToFind).ToList();
			return found.Count == 1 ? found[0].Relative : null;
		}

		public Relationship FindRelationshipWith(IPerson person)
		{
			return relationships.FirstOrDefault(r => r.Relative == person);
		}

		public IEnumerable<Relationship> FindRelativesWithRole(RoleOfRelationship roleToFind, Gender genderToFind)
		{
			// Gender.Unknown finds relatives of any gender.
			return relationships.Where(r => r.Role == roleToFind && (genderToFind == Gender.Unknown || r.Relative.Geschlecht == genderToFind)).ToList();
		}

		public IEnumerable<PartnerInformation> GetPartnerInformations()
		{
			return PartnerInfos.All.ToList();
		}

		public bool IsActivePartner(IPerson partner)
		{
			var info = PartnerInfos.Of(partner);
			return info != null && info.IsActive;
		}

		public bool IsAncestorOf(IPerson other)
		{
			return other.IsDescendantOf(this);
		}

		public bool IsChildOf(IPerson testPerson)
		{
			return relationships.Any(r => r.Relative == testPerson && r.Role is ElternRolle);
		}

		public bool IsConsanguineRelationshipDefined(IPerson related)
		{
			return Blutsverwandte.Any(r => r.Relative == related);
		}

		public bool IsDescendantOf(IPerson other)
		{
			return Vorfahren.Any(r => r.Relative == other);
		}

		public bool IsFriendOf(IPerson testPerson)
		{
			return friends.Contains(testPerson);
		}

		public bool IsIndirectRelationshipDefined(IPerson related)
		{
			// Reached over any chain of relationships.
			return Collect(relationships, p => p.relationships).Any(r => r.Relative == related);
		}

		public bool IsParentOf(IPerson person)
		{
			return relationships.Any(r => r.Relative == person && r.Role is Kind);
		}

		public bool IsPartnerOf(IPerson person)
		{
			return relationships.Any(r => r.Relative == person && r.Role is PartnerBase);
		}

		public bool IsRelationshipDefined(IPerson related)
		{
			return FindRelationshipWith(related) != null;
		}

		public bool IsRelationshipDefined(IPerson related, RoleOfRelationship role)
		{
			return relationships.Any(r => r.Relative == related && r.Role == role);
		}

		public bool IsSiblingOf(IPerson testPerson)
		{
			return AllSiblings.Any(r => r.Relative == testPerson);
		}

		public void RemoveAllFriends()
		{
			foreach (var freund in friends.ToList())
				RemoveFriend(freund);
		}

		public void RemoveAllRelations()
		{
			RemoveAllRelatives();
			RemoveAllFriends();
		}

		public void RemoveAllRelatives()
		{
			foreach (var relationship in relationships.ToList())
				RemoveRelationship(relationship);
		}

		public void RemoveFriend(IPerson freund)
		{
			if (!friends.Remove(freund))
				return;
			freund.RemoveFriend(this);
			Touched();
		}

		public bool RemovePartner(IPerson partner)
		{
			return IsPartnerOf(partner) && CanRemovePartner(partner) && RemoveRelative(partner);
		}

		public bool RemovePartnerInfo(IPerson partner)
		{
			return PartnerInfos.Remove(partner);
		}

		public void RemoveRelationship(Relationship relationship)
		{
			if (!relationships.Contains(relationship))
				return;
			if (RelationshipRemoving != null)
				RelationshipRemoving(this, relationship);
			relationships.Remove(relationship);
			var relative = relationship.Relative;
			if (relationship.Role is ElternRolle && relative.Id == MotherId)
				MotherId = Guid.Empty;
			if (relationship.Role is ElternRolle && relative.Id == FatherId)
				FatherId = Guid.Empty;
			if (relationship.Role is PartnerBase)
				RemovePartnerInfo(relative);
			Touched();
			// The back-link goes too; removing it finds nothing left on this side.
			var backlink = relative.FindRelationshipWith(this);
			if (backlink != null)
				relative.RemoveRelationship(backlink);
		}

		public void RemoveRelative(Guid guid)
		{
			var relationship = relationships.FirstOrDefault(r => r.Relative.Id == guid);
			if (relationship != null)
				RemoveRelative(relationship.Relative);
		}

		public bool RemoveRelative(IPerson verwandter)
		{
			var found = relationships.Where(r => r.Relative == verwandter).ToList();
			found.ForEach(RemoveRelationship);
			return found.Count > 0;
		}

		public bool SetActivePartner(IPerson partner, bool isActive)
		{
			return ChangePartnerInfo(partner, i => i.SetActive(isActive), () => partner.SetActivePartner(this, isActive));
		}

		public bool SetFather(IPerson father)
		{
			return SetParent(father, id => FatherId = id);
		}

		public bool SetMother(IPerson mother)
		{
			return SetParent(mother, id => MotherId = id);
		}

		public bool TryGetDateOfActivePartnership(out IEventTime activePartnerDate)
		{
			var info = PartnerInfos.All.FirstOrDefault(i => i.IsActive && i.Date.HasValue);
			activePartnerDate = info == null ? EventTime.Empty : info.Date;
			return info != null;
		}

		public bool UpdatePartnerInfo(IPerson partner, IEventTime startDate)
		{
			return ChangePartnerInfo(partner, i => i.SetDate(startDate), () => partner.UpdatePartnerInfo(this, startDate));
		}

		#region Hilfsmethoden

		private PartnerInformations PartnerInfos
		{
			get { return partnerInformations ?? (partnerInformations = new PartnerInformations()); }
		}

		/// <summary>
		/// An active partner before others, then the latest partnership.
		/// </summary>
		private PartnerInformation BestPartnerInformation
		{
			get { return PartnerInfos.All.OrderByDescending(i => i.IsActive).ThenByDescending(i => i.Date.TimeStamp).FirstOrDefault(); }
		}

		private Relationship BiologicalParent(Gender gender)
		{
			return Eltern.FirstOrDefault(r => r.Role == ElternRolle.Objekt && r.Relative.Geschlecht == gender);
		}

		private static HashSet<IPerson> BirthParents(IPerson person)
		{
			return new HashSet<IPerson>(person.Eltern.Where(r => r.Role == ElternRolle.Objekt).Select(r => r.Relative));
		}

		private List<Relationship> WithRole<T>() where T : RoleOfRelationship
		{
			return relationships.Where(r => r.Role is T).ToList();
		}

		private static string Names(IEnumerable<Relationship> relatives)
		{
			return string.Join(", ", relatives.Select(r => r.RelativeAsString));
		}

		private static IDictionary<IPersonRouting, RelationAttributes> Routing(IEnumerable<Relationship> relatives, Func<Relationship, RelationAttributes> attributes)
		{
			var result = new Dictionary<IPersonRouting, RelationAttributes>();
			foreach (var relationship in relatives)
				result[relationship.Relative] = attributes(relationship);
			return result;
		}

		/// <summary>
		/// Adds each relationship whose relative is not listed yet, then, from that relative on,
		/// what <paramref name="next"/> gives for it.
		/// </summary>
		private static void Collect(IEnumerable<Relationship> from, ICollection<Relationship> collected, Func<Person, IEnumerable<Relationship>> next)
		{
			foreach (var relationship in from)
			{
				if (collected.Any(r => r.Relative == relationship.Relative))
					continue;
				collected.Add(relationship);
				Collect(next(relationship.Relative), collected, next);
			}
		}

		/// <summary>
		/// The birth parents among the parents: ancestors are by blood, step parents are not.
		/// </summary>
		private static IEnumerable<Relationship> Leiblich(IEnumerable<Relationship> parents)
		{
			return parents.Where(r => r.Role == ElternRolle.Objekt);
		}

		private static List<Relationship> Collect(IEnumerable<Relationship> from, Func<Person, IEnumerable<Relationship>> next)
		{
			var collected = new List<Relationship>();
			Collect(from, collected, next);
			return collected;
		}

		private bool SetParent(IPerson parent, Action<Guid> setId)
		{
			if (!AddRelative(parent, ElternRolle.Objekt))
				return false;
			setId(parent.Id);
			return true;
		}

		/// <summary>
		/// Changes the information on a partner and, where it changed, the partner's information
		/// on this person through <paramref name="mirror"/>.
		/// </summary>
		private bool ChangePartnerInfo(IPerson partner, Func<PartnerInformation, bool> change, Action mirror)
		{
			var info = PartnerInfos.Of(partner);
			if (info == null || !change(info))
				return false;
			mirror();
			Touched();
			return true;
		}

		private void Touched()
		{
			ParentsCache.Forget(this);
			ChildrenCache.Forget(this);
			if (PersonRelationTouched != null)
				PersonRelationTouched(this);
		}

		#endregion

		/// <summary>
		/// Links relatives and writes their back-links.
		/// </summary>
		public partial class RelationEngine
		{
			/// <summary>
			/// Each role with its counter role; a role missing here is its own counter role.
			/// </summary>
			private static readonly RoleOfRelationship[][] counterRoles =
			{
				new RoleOfRelationship[] { ElternRolle.Objekt, Kind.Objekt },
				new RoleOfRelationship[] { ElternRolle.StiefElternObjekt, Kind.StiefKindObjekt },
				new RoleOfRelationship[] { Grosseltern.Objekt, Enkelkind.Objekt },
				new RoleOfRelationship[] { OnkelBase.Objekt, NeffeBase.Objekt },
				new RoleOfRelationship[] { GrossOnkelBase.Objekt, GrossNeffeBase.Objekt },
				new RoleOfRelationship[] { Schwiegereltern.Objekt, Schwiegerkind.Objekt },
			};

			/// <summary>
			/// Each switch is on where it is set here or in Person.Settings.
			/// </summary>
			internal static bool Checks
			{
				get { return plausiChecks || Settings.PlausiChecksRelationEngine; }
			}

			private static bool Fast
			{
				get { return fastRelations || Settings.FastRelationEngine; }
			}

			/// <summary>
			/// Links the relative to ego in the role, with its back-link. Returns false where the link
			/// is refused: ego holds another role towards the relative, or the plausi checks rule it out.
			/// </summary>
			internal bool Link(IPerson ego, IPerson relative, RoleOfRelationship role)
			{
				if (ego.IsRelationshipDefined(relative, role))
					return true;
				if (ego.IsRelationshipDefined(relative) || (Checks && !IsAllowed(ego, relative, role)))
					return false;
				ego.AddRelationship(new Relationship(ego, role, relative));
				Backlink(ego, relative);
				return true;
			}

			/// <summary>
			/// Writes the back-link of ego's relationship with the relative; fast relations skip the
			/// controller's bookkeeping.
			/// </summary>
			internal void Backlink(IPerson ego, IPerson relative)
			{
				if (Fast)
					WriteBacklink(ego, relative);
				else
					backlinkController.Run(ego, relative, WriteBacklink);
			}

			private static void WriteBacklink(IPerson ego, IPerson relative)
			{
				var relationship = ego.FindRelationshipWith(relative);
				var role = relationship == null ? null : CounterRole(relationship.Role);
				if (role != null && !relative.IsRelationshipDefined(ego, role))
					relative.AddRelationship(new Relationship(relative, role, ego));
			}

			private static RoleOfRelationship CounterRole(RoleOfRelationship role)
			{
				var pair = counterRoles.FirstOrDefault(p => p.Contains(role));
				return pair == null ? role : pair[0] == role ? pair[1] : pair[0];
			}

			private static bool IsAllowed(IPerson ego, IPerson relative, RoleOfRelationship role)
			{
				var context = role.Step ? RelationRoleContext.Stief : RelationRoleContext.Normal;
				if (role is ElternRolle)
					return ego.CanBeChildOf(relative, context);
				if (role is Kind)
					return ego.CanBeParentOf(relative, context);
				if (role is Geschwister)
					return ego.CanBeSiblingOf(relative);
				if (role is PartnerBase)
					return ego.CanBePartnerOf(relative);
				return ego != relative;
			}

			private partial class RelationController
			{
				/// <summary>
				/// Handles the pair, then each pair queued while handling, every pair once. A call
				/// made while the controller is active only queues its pair for the running loop,
				/// so each controller is always run with the same handler.
				/// </summary>
				public void Run(IPerson ego, IPerson relative, Action<IPerson, IPerson> handle)
				{
					lock (this.pending)
					{
						this.pending.Push(new Relationship(ego, relative));
						if (this.IsActive)
							return;
						try
						{
							while (this.pending.Count > 0)
							{
								var next = this.pending.Pop();
								HashSet<IPerson> reached;
								if (!this.visited.TryGetValue(next.Ego, out reached))
									this.visited[next.Ego] = reached = new HashSet<IPerson>();
								if (!reached.Add(next.Relative))
									continue;
								this.processed.Add(next);
								handle(next.Ego, next.Relative);
							}
						}
						finally
						{
							this.processed.Clear();
							this.visited.Clear();
						}
					}
				}

				private partial struct Relationship
				{
					public Relationship(IPerson ego, IPerson relative)
					{
						this.ego = ego;
						this.relative = relative;
					}
				}
			}
		}
	}
}
