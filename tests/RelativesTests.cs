/*
 * Checks how persons are linked to relatives. A link made from one side is visible from the other,
 * and removals and deletions take the backlink with them. The relation rules refuse impossible or
 * implausible links, such as a grandparent as parent, a second birth mother or a parent too young
 * at the birth. It also covers half and step siblings derived through parents, partners and
 * ex-partners, and switching the age checks off through the static person rules engine. Results
 * are compared as id arrays, which also fixes their order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;
using com.mivenia.family.businessobjects.rules;
using com.mivenia.family.businessobjects.verwandschaft;
using Xunit;

namespace Tests
{
	public class RelativesTests
	{
		private static Person P(Gender gender)
		{
			// A fresh id is needed because results are compared by id, and Guid.Empty stands for
			// an unset parent id.
			return new Person { Geschlecht = gender, Id = Guid.NewGuid() };
		}

		// Compared by id: a failing assertion would otherwise format the whole person graph.
		private static Guid[] Ids(params IPerson[] persons)
		{
			return persons.Select(p => p.Id).ToArray();
		}

		private static Guid[] Ids(IEnumerable<Relationship> relationships)
		{
			// Maps each relationship to its relative's id, keeping the order of the collection.
			return relationships.Select(r => r.Relative.Id).ToArray();
		}

		[Fact]
		public void AFamilyOfThreeGenerationsIsLinkedBothWays()
		{
			var vater = P(Gender.Male);
			var mutter = P(Gender.Female);
			var zweite = P(Gender.Female);
			var sohn = P(Gender.Male);
			var tochter = P(Gender.Female);
			var enkel = P(Gender.Male);
			var halb = P(Gender.Female);

			vater.AddPartner(mutter, null);
			Assert.True(sohn.SetMother(mutter));
			Assert.True(sohn.SetFather(vater));
			Assert.True(tochter.SetMother(mutter));
			Assert.True(tochter.SetFather(vater));
			Assert.True(enkel.SetFather(sohn));
			// Marking the first partnership inactive before adding the second makes the second
			// partner current, and leaves the first partner with no active partnership date.
			Assert.True(vater.SetActivePartner(mutter, false));
			vater.AddPartner(zweite, new EventTime(new DateTime(1990, 5, 1), null));
			Assert.True(halb.SetFather(vater));
			Assert.True(halb.SetMother(zweite));

			// Children are listed in link order; the father's list includes the half-sister, the
			// mother's does not.
			Assert.Equal(Ids(sohn, tochter, halb), Ids(vater.Kinder));
			Assert.Equal(Ids(sohn, tochter), Ids(mutter.Kinder));
			Assert.Equal(Ids(vater, zweite), Ids(halb.Eltern));
			Assert.Equal(vater.Id, tochter.BiologicalFather.Id);
			Assert.Equal(mutter.Id, sohn.MotherId);
			Assert.Equal(vater.Id, sohn.FatherId);
			Assert.Equal("Mutter", sohn.FindRelationshipWith(mutter).RelationDescriptionShort);
			Assert.Equal("Tochter", mutter.FindRelationshipWith(tochter).RelationDescriptionShort);

			// Roles are compared by reference: full and half siblings share single role objects.
			var geschwister = sohn.AllSiblings.ToDictionary(r => (IPerson)r.Relative, r => r.Role);
			Assert.Same(Geschwister.GeschwisterObjekt, geschwister[tochter]);
			Assert.Same(Geschwister.HalbGeschwisterObjekt, geschwister[halb]);
			Assert.True(tochter.IsSiblingOf(halb));

			// Ancestors run from the nearest generation outward, with the son's mother before his
			// father. The paternal list holds all three because the grandson has only a father.
			Assert.Equal(Ids(sohn, mutter, vater), Ids(enkel.Vorfahren));
			Assert.Equal(Ids(sohn, mutter, vater), Ids(enkel.VorfahrenVaeterlicherseits));
			Assert.Empty(enkel.VorfahrenMuetterlicherseits);
			// Four descendants: the three children and the grandson.
			Assert.Equal(4, vater.Nachkommen.Count);
			Assert.True(vater.IsAncestorOf(enkel));
			// Blood relatives include the half-aunt through the shared grandfather. They exclude
			// her mother, who is reached only through a partnership, and the person himself.
			var blut = Ids(enkel.Blutsverwandte);
			Assert.Contains(tochter.Id, blut);
			Assert.Contains(halb.Id, blut);
			Assert.DoesNotContain(zweite.Id, blut);
			Assert.DoesNotContain(enkel.Id, blut);
			Assert.True(enkel.IsIndirectRelationshipDefined(zweite));
			Assert.False(enkel.IsConsanguineRelationshipDefined(zweite));

			Assert.Equal(zweite.Id, vater.CurrentPartner.Id);
			Assert.Equal(1, vater.NumberOfActivePartners);
			Assert.False(mutter.IsActivePartner(vater));
			Assert.Equal(Ids(sohn, tochter), Ids(vater.CommonChildrenWith(mutter).ToArray()));
			IEventTime datum;
			// The partnership date is read from the partner's side; 1990 comes from the EventTime
			// given to AddPartner, and the inactive first partnership yields none.
			Assert.True(zweite.TryGetDateOfActivePartnership(out datum));
			Assert.Equal(1990, datum.TimeStamp.Value.Year);
			Assert.False(mutter.TryGetDateOfActivePartnership(out datum));
		}

		[Fact]
		public void RemovingALinkRemovesItsBacklink()
		{
			var mutter = P(Gender.Female);
			var kind = P(Gender.Male);
			var bruder = P(Gender.Male);
			var freund = P(Gender.Male);
			// A child link added from a female parent fills the child's MotherId.
			Assert.True(mutter.AddRelative(kind, Kind.Objekt));
			Assert.Equal(mutter.Id, kind.MotherId);
			Assert.True(kind.AddRelative(bruder, Geschwister.GeschwisterObjekt));
			kind.AddFriend(freund);
			Assert.True(bruder.IsSiblingOf(kind));
			Assert.True(freund.IsFriendOf(kind));

			// Removing from the child's side also empties the mother's children and resets
			// MotherId to Guid.Empty.
			Assert.True(kind.RemoveRelative(mutter));
			Assert.Empty(mutter.Kinder);
			Assert.Equal(Guid.Empty, kind.MotherId);

			// Delete drops the person from every relative and friend, so no backlink remains on
			// their side.
			kind.Delete();
			Assert.Empty(bruder.Relationships);
			Assert.Empty(freund.Freunde);
		}

		[Fact]
		public void LinksTheRelationRulesOutAreRefused()
		{
			var opa = P(Gender.Male);
			var vater = P(Gender.Male);
			var kind = P(Gender.Male);
			var mutter = P(Gender.Female);
			var andere = P(Gender.Female);
			vater.SetFather(opa);
			kind.SetFather(vater);

			// A grandfather cannot also be his grandchild's parent, and the refused link leaves
			// nothing on either side.
			Assert.False(kind.AddRelative(opa, Kind.Objekt));
			Assert.False(opa.IsRelationshipDefined(kind));
			// Neither oneself nor one's father can be a sibling.
			Assert.False(kind.AddRelative(kind, Geschwister.GeschwisterObjekt));
			Assert.False(kind.AddRelative(vater, Geschwister.GeschwisterObjekt));

			// One birth mother; another woman may still be a step mother.
			Assert.True(kind.SetMother(mutter));
			Assert.False(kind.SetMother(andere));
			Assert.True(kind.AddRelative(andere, Eltern.StiefElternObjekt));
			Assert.Equal(mutter.Id, kind.BiologicalMother.Id);

			// Relatives are no friends.
			Assert.False(kind.CanBeFriendOf(vater));
			// AddFriend ignores a refused friendship without throwing.
			kind.AddFriend(vater);
			Assert.Empty(kind.Freunde);
		}

		[Fact]
		public void ParentAgesAtTheBirthAreCheckedAgainstTheLimits()
		{
			// Builds a person whose birth event has only a text date and a null timestamp, so ages
			// come from the text year or full date.
			Func<Gender, object, Person> born = (gender, date) =>
			{
				var person = P(gender);
				person.AddPersonEvent(new GeneralEvent(EventType.Birth) { EventTime = new EventTime(null, date.ToString()) });
				return person;
			};
			var kind = born(Gender.Female, 1980);
			// The child is born in 1980. A father born 1990 is younger than the child, a mother
			// born 1975 would be five, and one born 1900 eighty. A father born 1905, aged
			// seventy-five, is accepted.
			Assert.False(kind.SetFather(born(Gender.Male, 1990)));
			Assert.False(kind.SetMother(born(Gender.Female, 1975)));
			Assert.False(kind.SetMother(born(Gender.Female, 1900)));
			Assert.True(kind.SetFather(born(Gender.Male, 1905)));
			// Eleven at the birth, though twelve years apart by the calendar years.
			Assert.False(born(Gender.Male, "1980-02-01").SetMother(born(Gender.Female, "1968-06-15")));

			// A death does not stop the parent's age: a grandfather who died young stays older.
			var opa = born(Gender.Male, 1920);
			opa.AddPersonEvent(new Death { EventTime = new EventTime(null, "1960") });
			// The son is born in 1950 and the father in 1920, so the father was thirty at the
			// birth; his death in 1960 does not block the link.
			Assert.True(born(Gender.Male, 1950).SetFather(opa));

			// Siblings more than forty years apart are refused.
			Assert.False(kind.AddRelative(born(Gender.Male, 2025), Geschwister.GeschwisterObjekt));
		}

		[Fact]
		public void HalfAndStepSiblingsAreReachedThroughAParent()
		{
			var vater = P(Gender.Male);
			var mutter = P(Gender.Female);
			var neue = P(Gender.Female);
			var a = P(Gender.Male);
			var b = P(Gender.Female);
			var s = P(Gender.Male);
			s.SetMother(neue);
			vater.AddPartner(mutter, null);
			a.SetFather(vater);
			a.SetMother(mutter);
			vater.SetActivePartner(mutter, false);
			vater.AddPartner(neue, null);
			b.SetMother(neue);
			b.SetFather(vater);
			// The stepchild link from the father is what makes the stepson a step sibling of the
			// first son.
			Assert.True(vater.AddRelative(s, Kind.StiefKindObjekt));

			// The first son and b share only the father, so they are half siblings. The stepson is
			// his step sibling through the father's stepchild link. b and the stepson share only
			// their mother, so they are half siblings.
			Assert.True(a.Siblings[b].IsHalf);
			Assert.True(a.Siblings[s].IsStep);
			Assert.True(b.Siblings[s].IsHalf);
			Assert.True(s.Parents[vater].IsStep);
			Assert.False(s.Parents[neue].IsStep);
			Assert.True(vater.Children[s].IsStep);
			Assert.Equal(Ids(s), Ids(vater.StiefKinder));
			// Step links are no ancestry.
			Assert.Equal(Ids(neue), Ids(s.Vorfahren));
			Assert.False(vater.IsAncestorOf(s));
			// The stepson has the new partner as mother but is no biological child of the father,
			// so only b is common.
			Assert.Equal(Ids(b), Ids(vater.CommonChildrenWith(neue).ToArray()));
			Assert.Equal("Stiefgeschwister", Roles.AsString(a.AllSiblings.Single(r => r.Relative == s).Role));
		}

		[Fact]
		public void PartnersWithCommonChildrenCannotBeRemovedAndExPartnersAreMarked()
		{
			var mann = P(Gender.Male);
			var frau = P(Gender.Female);
			var ex = P(Gender.Female);
			var kind = P(Gender.Female);
			mann.AddPartner(frau, null);
			kind.SetFather(mann);
			kind.SetMother(frau);

			// Announced records which common children block the removal.
			var announced = new Announced();
			// A partner with common children cannot be removed from either side, and the check
			// announces the blocking child.
			Assert.False(mann.CanRemovePartner(frau, announced));
			Assert.Equal(Ids(kind), Ids(announced.Children.ToArray()));
			Assert.False(frau.RemovePartner(mann));
			Assert.True(mann.IsPartnerOf(frau));

			// Once the child's link to the mother is gone, no common child is left and removal
			// succeeds.
			kind.RemoveRelative(frau);
			Assert.True(frau.RemovePartner(mann));
			Assert.False(mann.IsPartnerOf(frau));
			Assert.Empty(mann.GetPartnerInformations());

			// An ex-partner link marks both sides as ex, is not active and is no current partner.
			// The description follows the partner's gender.
			Assert.True(mann.AddRelative(ex, PartnerBase.ExPartnerObjekt));
			Assert.True(mann.Partners[ex].IsEx);
			Assert.True(ex.Partners[mann].IsEx);
			Assert.False(ex.IsActivePartner(mann));
			Assert.Null(mann.CurrentPartner);
			Assert.Equal("Exfrau", mann.PartnerDescription);
			Assert.Equal("Exmann", ex.PartnerDescription);
		}

		[Fact]
		public void LinkingOneParentLinksThatParentOnly()
		{
			var juergen = P(Gender.Male);
			var ingrid = P(Gender.Female);
			var kai = P(Gender.Male);
			juergen.AddPartner(ingrid, null);
			// SetFather does not link the father's partner as mother, so the mother slot stays
			// free for another woman.
			Assert.True(kai.SetFather(juergen));
			Assert.Equal(Ids(juergen), Ids(kai.Eltern));
			Assert.True(kai.SetMother(P(Gender.Female)));
		}

		[Fact]
		public void FindAncestorsLeavesOutStepParents()
		{
			var kind = P(Gender.Male);
			var mutter = P(Gender.Female);
			kind.SetMother(mutter);
			Assert.True(kind.AddRelative(P(Gender.Male), Eltern.StiefElternObjekt));
			var ahnen = new List<Relationship>();
			// FindAncestors appends to the list it is given.
			kind.FindAncestors(ahnen);
			Assert.Equal(Ids(mutter), Ids(ahnen));
		}

		[Fact]
		public void ParentAgeChecksFollowThePersonRulesEngine()
		{
			// PersonRulesEngine is static and shared by all tests; the rule is kept so the finally
			// block can put it back.
			var rule = Person.PersonRulesEngine.Rule(Rules.MaximumAgeMother);
			var kind = P(Gender.Male);
			var vater = P(Gender.Male);
			kind.AddPersonEvent(new GeneralEvent(EventType.Birth) { EventTime = new EventTime(null, "1980") });
			vater.AddPersonEvent(new GeneralEvent(EventType.Birth) { EventTime = new EventTime(null, "1972") });
			try
			{
				Person.PersonRulesEngine.Remove(Rules.MaximumAgeMother);
				Assert.True(kind.SetMother(P(Gender.Female)));
				Person.PersonRulesEngine.EngineEnabled = false;
				// A father born 1972 would be eight at the 1980 birth; the link passes only
				// because the engine is disabled.
				Assert.True(kind.SetFather(vater));
			}
			finally
			{
				// Restoring both the removed rule and the engine flag keeps this test from
				// changing other tests' outcomes.
				Person.PersonRulesEngine.Add(rule);
				Person.PersonRulesEngine.EngineEnabled = true;
			}
		}

		[Fact]
		public void ClearRelationshipsEmptiesTheParentIds()
		{
			var kind = P(Gender.Male);
			kind.SetFather(P(Gender.Male));
			kind.SetMother(P(Gender.Female));
			kind.ClearRelationships();
			Assert.Equal(new[] { Guid.Empty, Guid.Empty }, new[] { kind.FatherId, kind.MotherId });
		}

		private class Announced : ICommonChildren
		{
			public List<IPerson> Children = new List<IPerson>();

			public void Announce(IEnumerable<IPerson> children)
			{
				// Each call replaces the list instead of appending to it.
				Children = children.ToList();
			}

			public void Display()
			{
			}
		}
	}
}
