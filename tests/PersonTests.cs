/*
 * Checks Person under German culture: names and the call name, birth name modes, age and life
 * data, silhouettes, the saving rule, address order, name-change events and the texts of enum
 * converters. Born makes a person named Kim of the given gender, with a birth event when a date is
 * given. Person.BirthNameMode and Person.Settings.EventsEnabled are static, so tests that change
 * them set them back in finally, where the static PersonNameGeaendert handler is also removed.
 * Ages count from DateTime.Today, with birth dates placed on a birthday or one day before it to
 * fix the result.
 */
using System;
using System.ComponentModel;
using System.Linq;
using com.mivenia.family.businessobjects.enumerations;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.addresses;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.@event;
using com.mivenia.family.businessobjects.person.verwandschaft;
using Xunit;

namespace Tests
{
	public class PersonTests : GermanCultureTests
	{
		private static Person Born(Gender gender, DateTime? birth)
		{
			var person = new Person { Vornamen = "Kim", Geschlecht = gender };
			if (birth.HasValue)
				person.AddPersonEvent(new GeneralEvent(EventType.Birth) { EventTime = new EventTime(birth, null) });
			return person;
		}

		[Fact]
		public void PersonWithBirthDeathContactsAndAddressShowsNamesAndLifeData()
		{
			var person = new Person { Vornamen = "Karl Friedrich", Nachname = "Muster", Geschlecht = Gender.Male };
			person.AddPersonEvent(new GeneralEvent(EventType.Birth) { EventTime = new EventTime(null, "15.06.1900") });
			var death = new Death { EventTime = new EventTime(null, "14.06.1970"), TodesUrsache = "Herzversagen" };
			person.AddPersonEvent(death);
			person.ContactData.Add(new PhoneNumber { Display = " 030 1234 " });
			person.ContactData.Add(new EmailAddress { Display = "karl@muster.de" });
			person.AddNote("Bauer");
			person.AddNote("Schmied");

			Assert.Equal("Karl Friedrich Muster", person.Name);
			// ShortDisplay uses only the first given name with the surname.
			Assert.Equal("Karl Muster", person.ShortDisplay);
			Assert.False(person.Lebt);
			Assert.True(person.IstVerstorben);
			// Born 15 June 1900 and died 14 June 1970, one day before the 70th birthday, gives 69.
			Assert.Equal(69, person.Age);
			Assert.Null(person.GrundUnbekanntesAlter);
			Assert.Equal("69 J.", person.Altersangabe);
			Assert.Equal("* 15.06.1900 † 14.06.1970", person.LebensDaten);
			// Male, dead and 69 gives the senior dead silhouette.
			Assert.Equal(Silhouette.MaleSeniorDead, person.Silhouette);
			Assert.Equal("Bauer" + Environment.NewLine + "Schmied", person.Note);
			// The number was stored with blanks around it, and HasPhone still finds it without
			// them.
			Assert.True(person.HasPhone("030 1234"));
			// HasEmail matches regardless of letter case, and an email address does not count as a
			// phone.
			Assert.True(person.HasEmail("KARL@muster.de"));
			Assert.False(person.HasPhone("karl@muster.de"));
			Assert.True(person.CanBeSaved());

			// The death stays with the person.
			Assert.False(person.RemovePersonEvent(death));
			Assert.Same(death, person.Death);

			Assert.Contains(person.Attributes, a => a.Name == "Nachname" && (string)a.Value == "Muster");
			Assert.Equal(4, person.Nodes.Count());
		}

		[Fact]
		public void APersonsRelationshipsAreAmongItsNodes()
		{
			var person = new Person { Vornamen = "Kim" };
			person.SetMother(new Person { Vornamen = "Eva", Geschlecht = Gender.Female });
			// SetMother adds relationships that Nodes also yields, in the same order as
			// Relationships.
			Assert.Equal(person.Relationships, person.Nodes.OfType<Relationship>());
		}

		[Fact]
		public void RufnameIsTheFirstGivenNameUnlessGiven()
		{
			var person = new Person { Vornamen = "Karl Friedrich", Nachname = "Muster" };
			// With no explicit call name, the first given name is used, and the rest make up
			// WeitereVornamen.
			Assert.Equal("Karl", person.Rufname);
			Assert.Null(person.ExpliziterRufname);
			Assert.Equal("Friedrich", person.WeitereVornamen);

			// Setting Rufname stores it as explicit, and the other given name becomes the
			// remaining one, so the display uses it.
			person.Rufname = "Friedrich";
			Assert.Equal("Friedrich", person.ExpliziterRufname);
			Assert.Equal("Karl", person.WeitereVornamen);
			Assert.Equal("Friedrich Muster", person.DisplayingName);
		}

		[Fact]
		public void BirthNameModeDecidesTheBirthNameWithoutAnExplicitOne()
		{
			var person = new Person { Vornamen = "Anna", Nachname = "Schmidt", Geburtsname = "Meier" };
			try
			{
				// Mode 3 takes the stored birth name, and the display adds it after geb.
				Person.BirthNameMode = "3";
				Assert.Equal("Meier", person.Geburtsname);
				Assert.Equal("Anna Schmidt geb. Meier", person.DisplayingName);
				person.Geburtsname = null;
				Assert.Null(person.Geburtsname);
				Assert.Equal("Anna Schmidt", person.DisplayingName);
				// Mode 4 is refused with ArgumentException.
				Assert.Throws<ArgumentException>(() => Person.BirthNameMode = "4");

				person.SetMother(new Person { Vornamen = "Eva", Nachname = "Meier", Geschlecht = Gender.Female });
				// With no stored birth name, mode 1 takes the mother's surname, while mode 2
				// leaves the birth name null.
				Person.BirthNameMode = "1";
				Assert.Equal("Meier", person.Geburtsname);
				Person.BirthNameMode = "2";
				Assert.Null(person.Geburtsname);
			}
			finally
			{
				// Mode 1 is restored because the mode is static and shared by every person.
				Person.BirthNameMode = "1";
			}
		}

		[Fact]
		public void AgeRunsToTodayOrTheDeathAndOtherwiseGivesTheReason()
		{
			var today = DateTime.Today;
			// The birthday is tomorrow, so 29 completed years, not 30.
			Assert.Equal(29, Born(Gender.Female, today.AddYears(-30).AddDays(1)).Age);

			var unborn = Born(Gender.Female, null);
			Assert.Null(unborn.Age);
			// Without a birth the age is null, and the reason text takes its place in
			// Altersangabe.
			Assert.Equal("Geburtsdatum unbekannt", unborn.GrundUnbekanntesAlter);
			Assert.Equal("Geburtsdatum unbekannt", unborn.Altersangabe);

			var dead = Born(Gender.Female, today.AddYears(-30));
			// Dead without a death date, the age stays unknown with the missing death date as
			// reason, and LebensDaten ends in the cross.
			dead.IstVerstorben = true;
			Assert.Null(dead.Age);
			Assert.Equal("Sterbedatum unbekannt", dead.GrundUnbekanntesAlter);
			Assert.Equal("†", dead.LebensDaten.Substring(dead.LebensDaten.Length - 1));
		}

		[Fact]
		public void SilhouetteFollowsAgeGroupGenderAndLife()
		{
			var today = DateTime.Today;
			var girl = Born(Gender.Female, today.AddYears(-10));
			// Female, aged 10 and marked living gives Girl.
			girl.Lebt = true;
			Assert.Equal(Silhouette.Girl, girl.Silhouette);

			var boy = Born(Gender.Male, today.AddYears(-10));
			// A death today at age 10 gives BoyDead.
			boy.AddPersonEvent(new Death { EventTime = new EventTime(today, null) });
			Assert.Equal(Silhouette.BoyDead, boy.Silhouette);

			// A female with no birth, a 65-year-old male with nothing set about life or death, and
			// a person of unknown gender give the three silhouettes asserted.
			Assert.Equal(Silhouette.FemaleUnknown, Born(Gender.Female, null).Silhouette);
			Assert.Equal(Silhouette.MaleSeniorUnknown, Born(Gender.Male, today.AddYears(-65)).Silhouette);
			Assert.Equal(Silhouette.None, Born(Gender.Unknown, null).Silhouette);
		}

		[Fact]
		public void AnEmptyPersonCannotBeSaved()
		{
			string message;
			// A person without any name fails with the German reason, while a nickname alone is
			// enough and leaves the message null.
			Assert.False(new Person().CanBeSaved(out message));
			Assert.Equal("Die Person hat keinen Namen.", message);
			Assert.True(new Person { Spitzname = "Kalle" }.CanBeSaved(out message));
			Assert.Null(message);
		}

		[Fact]
		public void AddressesAreOrderedByMovingInDate()
		{
			var person = new Person { Nachname = "Muster" };
			Guid last = Guid.NewGuid(), undated = Guid.NewGuid(), middle = Guid.NewGuid();
			// The addresses are added out of order. The undated one sorts first, then March 1920,
			// then 1950, and PrimaryAddress is the latest.
			person.AddAddressLocation(last, "1950");
			person.AddAddressLocation(undated, null);
			person.AddAddressLocation(middle, "03.1920");

			var addresses = person.AddressLocations;
			Assert.Equal(new[] { undated, middle, last }, addresses.Select(a => a.LocationId));
			Assert.Same(person, addresses[0].GetPerson());
			Assert.Equal(last, person.PrimaryAddress.LocationId);
			Assert.Equal(1, person.AddressIndexOf(person.AddressAt(1)));
			Assert.False(person.HasPrevAddress(addresses[0]));
			Assert.True(person.HasNextAddress(addresses[0]));
			Assert.True(person.HasPrevAddress(addresses[2]));
			Assert.False(person.HasNextAddress(addresses[2]));

			var moved = Guid.NewGuid();
			// Exchanging the Id together with a new date re-sorts the list, so the moved address,
			// now dated 1960, goes last.
			person.ExchangeAddressId(middle, moved, "1960");
			Assert.Equal(new[] { undated, last, moved }, person.AddressLocations.Select(a => a.LocationId));
		}

		[Fact]
		public void NameChangesAreAnnouncedOnlyWithEventsEnabled()
		{
			var person = new Person { Nachname = "Muster" };
			string announced = null;
			// The event is static, so the handler ignores announcements for any other person.
			PersonNameGeaendert handler = (subject, name) => { if (subject == person) announced = name; };
			Person.PersonNameGeaendert += handler;
			try
			{
				person.Vornamen = "Karl";
				// While EventsEnabled is off, the change of given name is not announced.
				Assert.Null(announced);
				Person.Settings.EventsEnabled = true;
				person.Nachname = "Meier";
				// Once events are enabled, the new full name is announced.
				Assert.Equal("Karl Meier", announced);
			}
			finally
			{
				Person.Settings.EventsEnabled = false;
				Person.PersonNameGeaendert -= handler;
			}
		}

		[Fact]
		public void GenderAndContactTypesShowTheirTexts()
		{
			var gender = TypeDescriptor.GetConverter(typeof(Gender));
			Assert.Equal("weiblich", gender.ConvertToString(Gender.Female));
			// The Gender converter turns values into German texts and back. NameMachine.Gender
			// shows its enum name, and TypeOfContact.Email shows E-Mail.
			Assert.Equal(Gender.Male, gender.ConvertFrom("männlich"));
			var nameGender = TypeDescriptor.GetConverter(typeof(NameMachine.Gender));
			Assert.Equal("MaleIfFirstPart", nameGender.ConvertToString(NameMachine.Gender.MaleIfFirstPart));
			Assert.Equal("E-Mail", TypeDescriptor.GetConverter(typeof(TypeOfContact)).ConvertToString(TypeOfContact.Email));
		}
	}
}
