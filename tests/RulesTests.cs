/*
 * Tests the plausibility rules. Persons are checked against the static person rules engine, and
 * each finding becomes a state in a BusinessobjectStatusFacility, which counts states per severity
 * and raises an event when a count changes. A later run updates the states: findings no longer
 * true are removed and existing ones are not duplicated. The generic limit rules are tested
 * through two string-length doubles, and finally blocks restore the shared engine so disabled
 * rules do not leak into other tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.rules;
using com.mivenia.family.businessobjects.rules.person;
using com.mivenia.family.businessobjects.status;
using com.mivenia.framework.common.validation;
using Xunit;

namespace Tests
{
	public class RulesTests
	{
		/// <summary>
		/// Test doubles of the abstract limit rules: they compare the length of a text.
		/// </summary>
		private class LongerThan : GreaterThanRule<string>
		{
			/// <summary>
			/// The rule names are existing ones unrelated to the length check; the assertions only
			/// read them back.
			/// </summary>
			public LongerThan(int limit) : base(Rules.MinimumAgeParentship, Severity.Error, limit, s => s.Length) { }
			public override bool HasCounterObject => false;
			public override string CounterObject(string thisObject) { return null; }
		}

		private class ShorterThan : LesserThanRule<string>
		{
			public ShorterThan(int limit) : base(Rules.MaximumAgeFather, Severity.Error, limit, s => s.Length) { }
			public override bool HasCounterObject => false;
			public override string CounterObject(string thisObject) { return null; }
		}

		/// <summary>
		/// A person without birth date and gender, but with a portrait.
		/// </summary>
		private static Person WithoutBirthAndGender()
		{
			// The portrait keeps the image check out, so only birth date and gender are reported.
			return new Person { Geschlecht = Gender.Unknown, PhotoPathes = new[] { "portrait.jpg" } };
		}

		[Fact]
		public void PlausibilityChecksReportMissingBirthDateAndGender()
		{
			var bosf = new BusinessobjectStatusFacility<IPerson>();
			var warnings = new List<int>();
			bosf.CountWarningsChangedEvent += warnings.Add;
			var person = WithoutBirthAndGender();

			person.PlausibilityChecks(bosf);
			// The second run adds no duplicates: two states remain, and the warnings event fired
			// only for 1 and 2.
			person.PlausibilityChecks(bosf);

			Assert.Equal(new[] { Rules.PersonWithoutBirthday, Rules.PersonWithoutGender }, bosf.States.Select(s => s.Rulename));
			Assert.All(bosf.States, s => Assert.Same(person, s.Object));
			Assert.Equal("Das Geschlecht der Person ist unbekannt.", bosf.States.Last().Description);
			// MemberToCheck carries the value that failed, here the gender.
			Assert.Equal(Gender.Unknown, bosf.States.Last().MemberToCheck);
			Assert.Equal(2, bosf.CountWarnings);
			Assert.Equal(0, bosf.CountErrors + bosf.CountInformations);
			Assert.Equal(new[] { 1, 2 }, warnings);
		}

		[Fact]
		public void BirthDatesEnteredAfterTheLinkAreCheckedAgainstTheParentAge()
		{
			var mutter = new Person { Geschlecht = Gender.Female, PhotoPathes = new[] { "mutter.jpg" } };
			var kind = new Person { Geschlecht = Gender.Male, PhotoPathes = new[] { "kind.jpg" } };
			Assert.True(kind.SetMother(mutter));
			// Dates entered after the link still count: 2000 − 1990 = 10, reported as the mother's
			// age at the birth.
			mutter.AddPersonEvent(new GeneralEvent(EventType.Birth) { EventTime = new EventTime(null, "1990") });
			kind.AddPersonEvent(new GeneralEvent(EventType.Birth) { EventTime = new EventTime(null, "2000") });

			var bosf = new BusinessobjectStatusFacility<IPerson>();
			mutter.PlausibilityChecks(bosf);
			var state = Assert.Single(bosf.States);
			Assert.Equal(Rules.MinimumAgeParentship, state.Rulename);
			Assert.Equal(10, (int)state.MemberToCheck);
			Assert.Equal("Ein Elternteil war bei der Geburt eines Kindes zu jung.", state.Description);
		}

		[Fact]
		public void AParentWithoutBirthDateGivesNoParentAge()
		{
			var mutter = new Person { Geschlecht = Gender.Female, PhotoPathes = new[] { "mutter.jpg" } };
			var kind = new Person { Geschlecht = Gender.Male, PhotoPathes = new[] { "kind.jpg" } };
			// The mother has no birth date, so no age can be derived and only the missing birthday
			// is reported.
			kind.AddPersonEvent(new GeneralEvent(EventType.Birth) { EventTime = new EventTime(null, "2000") });
			Assert.True(kind.SetMother(mutter));

			var bosf = new BusinessobjectStatusFacility<IPerson>();
			mutter.PlausibilityChecks(bosf);
			Assert.Equal(Rules.PersonWithoutBirthday, Assert.Single(bosf.States).Rulename);
		}

		[Fact]
		public void DisabledRulesFindNothingAndAPassingRuleIsRemoved()
		{
			var bosf = new BusinessobjectStatusFacility<IPerson>();
			var person = WithoutBirthAndGender();
			try
			{
				Person.PersonRulesEngine.EngineEnabled = false;
				person.PlausibilityChecks(bosf);
				Assert.Equal(0, bosf.Count);

				Person.PersonRulesEngine.EngineEnabled = true;
				// Disables only the birthday rule; the gender rule still reports.
				Person.PersonRulesEngine.Enable(Rules.PersonWithoutBirthday, false);
				person.PlausibilityChecks(bosf);
				Assert.Equal(Rules.PersonWithoutGender, Assert.Single(bosf.States).Rulename);

				var warnings = new List<int>();
				bosf.CountWarningsChangedEvent += warnings.Add;
				// With a gender set, the last finding passes, so the next run removes it and the
				// warning count drops to 0.
				person.Geschlecht = Gender.Female;
				person.PlausibilityChecks(bosf);
				Assert.Equal(0, bosf.Count);
				Assert.Equal(new[] { 0 }, warnings);
			}
			finally
			{
				// Restores the shared engine for the other tests.
				Person.PersonRulesEngine.EngineEnabled = true;
				Person.PersonRulesEngine.EnableAll();
			}
		}

		[Fact]
		public void LimitRulesPassAtTheLimitOnlyWithEqualsAllowed()
		{
			var bosf = new BusinessobjectStatusFacility<string>();
			var errors = new List<int>();
			bosf.CountErrorsChangedEvent += errors.Add;
			var greater = new LongerThan(3);
			var lesser = new ShorterThan(3);

			// With limit 3, length 4 is greater and length 2 is lesser, so both pass. Length 3
			// fails both strict checks, and MemberToCheck holds that length.
			greater.Validate(bosf, "abcd");
			lesser.Validate(bosf, "ab");
			Assert.Equal(0, bosf.Count);

			greater.Validate(bosf, "abc");
			lesser.Validate(bosf, "xyz");
			Assert.Equal(2, bosf.CountErrors);
			Assert.Equal(3, bosf.States.First().MemberToCheck);

			// With EqualsAllowed, length 3 passes and both states are removed, so the error count
			// runs 1, 2, 1, 0.
			greater.EqualsAllowed = true;
			lesser.EqualsAllowed = true;
			greater.Validate(bosf, "abc");
			lesser.Validate(bosf, "xyz");
			Assert.Equal(0, bosf.Count);
			Assert.Equal(new[] { 1, 2, 1, 0 }, errors);

			// With limit 2, "xyz" of length 3 fails again even though equality is allowed.
			lesser.SetIntLimit(2);
			lesser.Validate(bosf, "xyz");
			Assert.Equal(Rules.MaximumAgeFather, Assert.Single(bosf.States).Rulename);
		}

		[Fact]
		public void MissingDateOfDeathFindsTheDeadWithoutDateOfDeath()
		{
			var rule = Person.PersonRulesEngine.Rule(Rules.PersonDeadWithoutDate);
			var bosf = new BusinessobjectStatusFacility<IPerson>();
			var person = new Person();
			// A new person is not reported. Only after Lebt is false does a warning appear, and a
			// death event with a date clears it.
			rule.Validate(bosf, person);
			Assert.Equal(0, bosf.Count);

			person.Lebt = false;
			rule.Validate(bosf, person);
			Assert.Equal(Severity.Warning, Assert.Single(bosf.States).Severity);

			person.AddPersonEvent(new Death { EventTime = new EventTime(new DateTime(1900, 5, 1), null) });
			rule.Validate(bosf, person);
			Assert.Equal(0, bosf.Count);
		}

		[Fact]
		public void EngineRefusesASecondRuleOfTheSameName()
		{
			var engine = new RulesEngine<IPerson>();
			// Rules are keyed by name: a second rule of the same name is refused, so the engine
			// keeps one.
			Assert.True(engine.Add(new WithoutPortrait()));
			Assert.False(engine.Add(new WithoutPortrait()));
			Assert.Single(engine.Rules);
			engine.Remove(Rules.PersonWithoutImage);
			Assert.Null(engine.Rule(Rules.PersonWithoutImage));
		}
	}
}
