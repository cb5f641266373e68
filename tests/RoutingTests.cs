/*
 * Tests the relation analyzers. They find a path between two persons over parent, child, sibling,
 * partner and friend links, then name how the second person stands to the first with a short
 * German term and a detailed chain. Real persons are linked through Person's own methods, while
 * the Node double links by hand and can mark a link half, step or ex. The three analyzers differ
 * in the links they follow: all of them, all but friendship, or blood links only.
 */
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.routing;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister;
using Xunit;

namespace Tests
{
	public class RoutingTests
	{
		/// <summary>
		/// A person as the analyzer sees it: gender and the five link lists. Each link method links
		/// both ways and returns the relative.
		/// </summary>
		private class Node : IPersonRouting
		{
			public Node(bool male)
			{
				IsMale = male;
			}

			public string DisplayingName => "";
			public bool IsMale { get; }
			public IDictionary<IPersonRouting, RelationAttributes> Parents { get; } = new Dictionary<IPersonRouting, RelationAttributes>();
			public IDictionary<IPersonRouting, RelationAttributes> Children { get; } = new Dictionary<IPersonRouting, RelationAttributes>();
			public IDictionary<IPersonRouting, RelationAttributes> Siblings { get; } = new Dictionary<IPersonRouting, RelationAttributes>();
			public IDictionary<IPersonRouting, RelationAttributes> Partners { get; } = new Dictionary<IPersonRouting, RelationAttributes>();
			public List<IPersonRouting> Friends { get; } = new List<IPersonRouting>();
			IEnumerable<IPersonRouting> IPersonRouting.Friends => Friends;

			/// <summary>
			/// Each link method returns the relative, so calls chain outward:
			/// ego.Parent(M()).Parent(M()) yields the grandfather.
			/// </summary>
			public T Parent<T>(T other, RelationAttributes attributes = null) where T : IPersonRouting => Link(Parents, other, n => n.Children, attributes);
			public T Child<T>(T other, RelationAttributes attributes = null) where T : IPersonRouting => Link(Children, other, n => n.Parents, attributes);
			public T Sibling<T>(T other, RelationAttributes attributes = null) where T : IPersonRouting => Link(Siblings, other, n => n.Siblings, attributes);
			public T Partner<T>(T other, RelationAttributes attributes = null) where T : IPersonRouting => Link(Partners, other, n => n.Partners, attributes);

			private T Link<T>(IDictionary<IPersonRouting, RelationAttributes> mine, T other, Func<Node, IDictionary<IPersonRouting, RelationAttributes>> theirs, RelationAttributes attributes) where T : IPersonRouting
			{
				// Both ends store the same attributes object, so half, step or ex reads the same
				// from either side. When the other person is no Node, only this side is linked.
				mine[other] = attributes ?? RelationAttributes.Empty;
				if (other is Node node)
					theirs(node)[this] = mine[other];
				return other;
			}
		}

		private static Node M() => new Node(true);

		private static Node W() => new Node(false);

		/// <summary>
		/// The null-conditional returns null instead of throwing when no relation is found.
		/// </summary>
		private static string Complete(IPersonRouting a, IPersonRouting b) => RelationAnalyzer.Complete.Analyze(a, b)?.Short;

		private static Person Real(Gender gender) => new Person { Id = Guid.NewGuid(), Vornamen = "X", Geschlecht = gender };

		[Fact]
		public void AnalyzerNamesHowBStandsToA()
		{
			var ego = Real(Gender.Male);
			var father = Real(Gender.Male);
			var mother = Real(Gender.Female);
			var grandfather = Real(Gender.Male);
			var uncle = Real(Gender.Male);
			var cousin = Real(Gender.Female);
			var sister = Real(Gender.Female);
			var nephew = Real(Gender.Male);
			var wife = Real(Gender.Female);
			var fatherInLaw = Real(Gender.Male);
			var friend = Real(Gender.Male);
			ego.SetFather(father);
			ego.SetMother(mother);
			father.SetFather(grandfather);
			mother.AddRelative(uncle, Geschwister.GeschwisterObjekt);
			cousin.SetFather(uncle);
			sister.SetMother(mother);
			sister.SetFather(father);
			nephew.SetMother(sister);
			ego.AddPartner(wife, new EventTime(null, "2008"));
			wife.SetFather(fatherInLaw);
			ego.AddFriend(friend);
			// The cousin is also a friend, yet the analyzer still names the blood relation.
			ego.AddFriend(cousin);
			Assert.True(ego.IsFriendOf(cousin));

			var relation = RelationAnalyzer.Complete.Analyze(ego, cousin);
			Assert.Equal("Cousine", relation.Short);
			// Detailed reads from the found person back to ego, one link per step.
			Assert.Equal("Tochter des Bruders der Mutter", relation.Detailed);
			Assert.True(relation.Consanguine);
			var description = ego.DescribRelationToPerson(cousin);
			Assert.Equal(new[] { "Cousine", "Tochter des Bruders der Mutter" }, new[] { description.Short, description.Detailed });
			Assert.Equal("Mutter", Complete(ego, mother));
			Assert.Equal("Großvater", Complete(ego, grandfather));
			Assert.Equal("Onkel", Complete(ego, uncle));
			Assert.Equal("Schwester", Complete(ego, sister));
			Assert.Equal("Neffe", Complete(ego, nephew));
			Assert.Equal("Schwiegervater", Complete(ego, fatherInLaw));
			// The path from the wife to the sister-in-law runs through the husband, so it is no
			// blood relation.
			Assert.Equal("Schwägerin", Complete(wife, sister));
			Assert.False(RelationAnalyzer.Complete.Analyze(wife, sister).Consanguine);
			Assert.Equal("Freund", Complete(ego, friend));
			// A person has no relation to himself.
			Assert.Null(RelationAnalyzer.Complete.Analyze(ego, ego));
		}

		[Fact]
		public void ConsanguineAnalyzerAnswersForBloodRelativesOnly()
		{
			var felix = Real(Gender.Male);
			var claudia = Real(Gender.Female);
			var sohn = Real(Gender.Male);
			sohn.SetFather(felix);
			sohn.SetMother(claudia);
			// Two partners share no blood line, so the consanguine analyzer gives null.
			Assert.Null(RelationAnalyzer.Consanguine.Analyze(felix, claudia));
			Assert.Equal("Sohn", RelationAnalyzer.Consanguine.Analyze(felix, sohn).Short);
		}

		[Fact]
		public void PatternsFoldEveryGeneration()
		{
			var ego = M();
			var grandfather = ego.Parent(M()).Parent(M());
			var greatGrandmother = grandfather.Parent(W());
			// Three parent steps fold into one term, while Detailed keeps every step.
			Assert.Equal("Urgroßmutter", Complete(ego, greatGrandmother));
			Assert.Equal("Mutter des Vaters des Vaters", RelationAnalyzer.Complete.Analyze(ego, greatGrandmother).Detailed);
			Assert.Equal("Urenkel", Complete(ego, ego.Child(W()).Child(M()).Child(M())));

			var grandUncle = grandfather.Sibling(M());
			Assert.Equal("Großonkel", Complete(ego, grandUncle));
			var secondUncle = grandUncle.Child(M());
			// The grand-uncle's son is an uncle of the second degree; seen from him, ego is a
			// nephew of the second degree.
			Assert.Equal("Onkel 2. Grades", Complete(ego, secondUncle));
			Assert.Equal("Cousine 2. Grades", Complete(ego, secondUncle.Child(W())));
			Assert.Equal("Neffe 2. Grades", Complete(secondUncle, ego));

			var niece = ego.Sibling(W()).Child(W());
			Assert.Equal("Nichte", Complete(ego, niece));
			Assert.Equal("Großneffe", Complete(ego, niece.Child(M())));

			// The flags are half, step and ex in that order, as the step and ex links below show.
			var half = new RelationAttributes(true, false, false);
			var halfBrother = ego.Sibling(M(), half);
			Assert.Equal("Halbbruder", Complete(ego, halfBrother));
			Assert.Equal("Halbnichte", Complete(ego, halfBrother.Child(W())));
			// Half siblings share a parent, so the consanguine analyzer accepts them.
			Assert.True(RelationAnalyzer.Consanguine.Analyze(ego, halfBrother).Consanguine);
		}

		[Fact]
		public void AnalyzersDifferInTheLinksTheyUse()
		{
			var ego = M();
			var friend = W();
			// The friend is added on ego's side only.
			ego.Friends.Add(friend);
			var wife = ego.Partner(W());
			var brotherInLaw = wife.Sibling(M());
			var stepfather = ego.Parent(M(), new RelationAttributes(false, true, false));
			var exWife = ego.Partner(W(), new RelationAttributes(false, false, true));

			Assert.Equal("Freundin", Complete(ego, friend));
			Assert.Null(RelationAnalyzer.WithoutFriendship.Analyze(ego, friend));
			Assert.Equal("Schwager", RelationAnalyzer.WithoutFriendship.Analyze(ego, brotherInLaw).Short);
			// The consanguine analyzer follows no partner link, so in-laws and step parents give
			// null.
			Assert.Null(RelationAnalyzer.Consanguine.Analyze(ego, brotherInLaw));
			Assert.Equal("Stiefvater", Complete(ego, stepfather));
			Assert.Null(RelationAnalyzer.Consanguine.Analyze(ego, stepfather));
			Assert.Equal("Ex-Ehefrau", Complete(ego, exWife));
			Assert.Equal("Ex-Schwiegervater", Complete(ego, exWife.Parent(M())));
			Assert.Equal("Schwippschwager", Complete(ego, wife.Sibling(W()).Partner(M())));
			Assert.Equal("Schwiegertochter", Complete(ego, ego.Child(M()).Partner(W())));
		}

		[Fact]
		public void UnknownGenderGetsTheNeutralTerm()
		{
			var ego = M();
			// A Person passed to Child or Parent is linked only from the Node side, which suffices
			// because the path is walked from ego. Unknown gender gives the neutral term.
			Assert.Equal("Kind", Complete(ego, ego.Child(new Person { Geschlecht = Gender.Unknown })));
			Assert.Equal("Großelternteil", Complete(ego, ego.Parent(M()).Parent(new Person { Geschlecht = Gender.Unknown })));
			Assert.Equal("Onkel/Tante", Complete(ego, ego.Parent(W()).Sibling(new Person { Geschlecht = Gender.Unknown })));
			Assert.Equal("Tochter", Complete(ego, ego.Child(new Person { Geschlecht = Gender.Female })));
		}

		[Fact]
		public void ShortenFoldsALongChain()
		{
			var ego = M();
			var wife = ego.Partner(W());
			var cousinsHusband = ego.Parent(M()).Sibling(M()).Child(W()).Partner(M());

			// The path runs from the wife to her husband, his father, the father's brother, that
			// brother's daughter and her husband: five edges.
			var route = (Route)RelationAnalyzer.Complete.Analyze(wife, cousinsHusband);
			Assert.Equal(5, route.EdgeCount);
			Assert.Equal("Ehemann der Tochter des Bruders des Vaters des Ehemanns", route.Detailed);
			// Shorten folds the father's brother's daughter into a cousin, leaving three edges.
			// Short is that folded form, and shortening again changes nothing.
			var shortened = (Route)route.Shorten();
			Assert.Equal(3, shortened.EdgeCount);
			Assert.Equal("Ehemann der Cousine des Ehemanns", shortened.Detailed);
			Assert.Equal(shortened.Detailed, route.Short);
			Assert.Equal(shortened.Detailed, shortened.Shorten().Detailed);
			Assert.False(route.Consanguine);
		}
	}
}
