/*
 * Checks events shared between partners and the partial dates of EventTime under German culture.
 * GermanCultureTests switches both current cultures to de-DE in its constructor and restores the
 * saved ones in Dispose. xUnit builds a new instance for each test and disposes it afterwards, so
 * every test runs under German formats and texts. A marriage or partnership added to one person
 * appears on the partner as a separate mirrored event, which follows later date changes and the
 * removal. The tests also show how day, month and year dates display, compare and count days and
 * years, and how event types convert to and from their texts.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.ereignis;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Runs each test under de-DE and restores the culture afterwards.
	/// </summary>
	public abstract class GermanCultureTests : IDisposable
	{
		/// <summary>
		/// The cultures are captured in field initialisers, which run before the constructor body
		/// changes them. This way Dispose restores what was active before the test.
		/// </summary>
		private readonly CultureInfo culture = CultureInfo.CurrentCulture;
		private readonly CultureInfo uiCulture = CultureInfo.CurrentUICulture;

		protected GermanCultureTests()
		{
			// Both cultures are set because CurrentCulture governs date parsing and formats, while
			// CurrentUICulture is the one the resource lookups read texts like Heirat under.
			CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
		}

		public void Dispose()
		{
			CultureInfo.CurrentCulture = culture;
			CultureInfo.CurrentUICulture = uiCulture;
		}
	}

	public class EventsTests : GermanCultureTests
	{

		private static Person NewPerson(string vornamen, Gender gender)
		{
			return new Person { Vornamen = vornamen, Nachname = "Muster", Geschlecht = gender };
		}

		[Fact]
		public void MarriageAddedToOnePartnerShowsOnBothAndFollowsUpdateAndRemoval()
		{
			var husband = NewPerson("Karl", Gender.Male);
			var wife = NewPerson("Anna", Gender.Female);
			var marriage = new Marriage { Husband = husband, Wife = wife, EventTime = new EventTime(null, "12.03.1900") };

			Assert.True(husband.AddPersonEvent(marriage));

			// The wife gets her own Marriage object, not the same instance. It points back to her
			// and names the husband as the actual partner.
			var opposite = wife.Marriages.Single();
			Assert.NotSame(marriage, opposite);
			Assert.Same(wife, opposite.GetPerson());
			Assert.Same(husband, opposite.ActualPartner);
			Assert.Equal("12.03.1900", opposite.EventTimeDisplay);
			Assert.Equal("Heirat", opposite.TypeDisplay);
			Assert.Equal("Heirat: 12.03.1900", opposite.Describe());
			Assert.Equal("", opposite.Bemerkung);
			Assert.Single(husband.Marriages);

			// The remark is worked out, not stored: once the wife is dead, both copies read
			// verwitwet.
			wife.IstVerstorben = true;
			Assert.Equal("verwitwet", marriage.Bemerkung);
			Assert.Equal("verwitwet", opposite.Bemerkung);

			// Changing the date on one side carries the new date over to the partner's copy.
			Assert.True(husband.UpdatePersonEvent(marriage, marriage.EventTime, new EventTime(null, "1901")));
			Assert.Equal("1901", wife.Marriages.Single().EventTimeDisplay);
			// Saved again at the same date: nothing for the partner to follow.
			Assert.True(husband.UpdatePersonEvent(marriage, marriage.EventTime, marriage.EventTime));

			// Removing the event on one side removes the mirrored copy as well, leaving both lists
			// empty.
			Assert.True(husband.RemovePersonEvent(marriage));
			Assert.Empty(wife.Marriages);
			Assert.Empty(husband.Marriages);
		}

		[Fact]
		public void PartialDatesShowAndCompareAtTheirPrecision()
		{
			// The same day at three precisions, each read from its German text form.
			var day = new EventTime(null, "12.03.1900");
			var month = new EventTime(null, "03.1900");
			var year = new EventTime(null, "1900");

			Assert.Equal(new[] { "12.03.1900", "03.1900", "1900" }, new[] { day.DateDisplay(), month.DateDisplay(), year.DateDisplay() });
			Assert.Equal(new[] { "12 MAR 1900", "MAR 1900", "1900" }, new[] { day.GedcomDisplay(), month.GedcomDisplay(), year.GedcomDisplay() });
			// A time of day is dropped from the display.
			Assert.Equal("12.03.1900", new EventTime(new DateTime(1900, 3, 12, 10, 0, 0), null).DateDisplay());

			Assert.True(day.MorePreciseThan(month));
			Assert.False(month.MorePreciseThan(day));

			// Within the same year they are neither earlier nor later.
			Assert.False(year.LaterThan(day) || year.EarlierThan(day) || day.LaterThan(year));
			// Because the year contains the day, both non-strict comparisons hold.
			Assert.True(year.NotLaterThan(day) && year.NotEarlierThan(day));

			// April 1900 lies wholly after 12 March 1900, so it is strictly later.
			var april = new EventTime(null, "04.1900");
			Assert.True(april.LaterThan(day));
			Assert.True(day.EarlierThan(april));
			Assert.False(april.NotLaterThan(day));

			// Overlapping dates are at least 0 days apart.
			Assert.Equal(0, month.MinimumDaysBetween(day));
			// From 31 December 1900 to 31 December 1901 are 365 days, and 5 more reach 5 January
			// 1902: 370 days, the least the two spans allow.
			Assert.Equal(370, year.MinimumDaysBetween(new EventTime(null, "05.01.1902")));
			// From 12 March to 31 March are 19 days, plus 1 to reach 1 April: 20.
			Assert.Equal(20, april.MinimumDaysBetween(day));
		}

		[Fact]
		public void YearsBetweenCountsWholeYearsAcrossTheBirthday()
		{
			var birth = new EventTime(null, "15.06.1900");

			// The day before the 50th birthday still counts 49 whole years.
			Assert.Equal(49, birth.YearsBetween(new EventTime(null, "14.06.1950")));
			Assert.Equal(50, birth.YearsBetween(new EventTime(null, "15.06.1950")));
			// Putting the later date first also gives 49, so the order does not change the result.
			Assert.Equal(49, new EventTime(null, "14.06.1950").YearsBetween(birth));
			// A year-only end still gives 50, so 1950 is not counted from its first day, which
			// would give 49.
			Assert.Equal(50, birth.YearsBetween(new EventTime(null, "1950")));

			var today = DateTime.Today;
			// Born thirty years ago plus one day means the birthday is tomorrow, so only 29 years
			// are complete.
			var born = today.AddYears(-30).AddDays(1);
			Assert.Equal(29, new EventTime(born, null).YearsSince());
		}

		[Fact]
		public void AnEmptyOrUnreadableDateHasNoValueAndComparesFalse()
		{
			var date = new EventTime(null, "1900");
			// EventTime.Empty, an unreadable text and a null text all behave as a date with no
			// value.
			foreach (var empty in new IEventTime[] { EventTime.Empty, new EventTime(null, "unbekannt"), new EventTime(null, null) })
			{
				Assert.False(empty.HasValue);
				Assert.Equal("", empty.DateDisplay());
				Assert.Equal("", empty.GedcomDisplay());
				// Every comparison involving an empty date is false, in either direction.
				Assert.False(empty.LaterThan(date) || empty.NotLaterThan(date) || date.EarlierThan(empty) || date.NotEarlierThan(empty));
				Assert.Null(empty.YearsBetween(date));
				Assert.Null(date.YearsBetween(empty));
				Assert.Null(date.MinimumDaysBetween(empty));
				Assert.Null(empty.YearsSince());
				// Yet CompareTo still sorts an empty date before a real one, so lists of dates
				// stay sortable.
				Assert.True(empty.CompareTo(date) < 0);
			}
		}

		[Fact]
		public void PartnershipBemerkungNamesThePartnerByDeathOrTheStoredRemark()
		{
			var man = NewPerson("Karl", Gender.Male);
			var woman = NewPerson("Anna", Gender.Female);
			// The stored remark getrennt shows only as long as no worked-out relation applies.
			var partnership = new Partnership { PartnerB = woman, Bemerkung = "getrennt" };

			// Not yet on a person: the stored remark.
			Assert.Equal("getrennt", partnership.Bemerkung);
			Assert.Equal("", new Partnership().Bemerkung);

			// Adding the partnership to one person creates a mirrored one on the woman's side, and
			// Name and PartnerId are filled from PartnerB.
			man.AddPersonEvent(partnership);
			var opposite = woman.Partnerships.Single();
			Assert.Same(man, opposite.Partner);
			Assert.Equal(woman.Name, partnership.Name);
			Assert.Equal(woman.Id, partnership.PartnerId);

			// Partners are husband and wife until the partnership is no longer active.
			Assert.Equal("Ehefrau", partnership.Bemerkung);
			Assert.Equal("Ehemann", opposite.Bemerkung);
			// AddPartner registers the woman as a partner before SetActivePartner makes the
			// partnership inactive. After that, the stored remark shows again.
			man.AddPartner(woman, partnership.EventTime);
			man.SetActivePartner(woman, false);
			Assert.Equal("getrennt", partnership.Bemerkung);

			// Only on the dead woman's own event is her partner the widower.
			woman.IstVerstorben = true;
			Assert.Equal("getrennt", partnership.Bemerkung);
			// Her mirrored event reads Witwer, while his own event keeps the stored remark.
			Assert.Equal("Witwer", opposite.Bemerkung);
		}

		[Fact]
		public void DatesWithAMonthNameAreReadInTheCurrentCulture()
		{
			// März is read as month 3 because the test runs under de-DE.
			Assert.Equal("12.03.1920", new EventTime(null, "12. März 1920").DateDisplay());
			Assert.Equal("MAR 1920", new EventTime(null, "März 1920").GedcomDisplay());
		}

		[Fact]
		public void ADateSetOnTheEventMovesThePartnersEventToo()
		{
			var ole = NewPerson("Ole", Gender.Male);
			var ute = NewPerson("Ute", Gender.Female);
			var marriage = new Marriage { Husband = ole, Wife = ute, EventTime = new EventTime(null, "1985") };
			ole.AddPersonEvent(marriage);
			IEventTime changedTo = null;
			// The handler keeps the new date announced to the partner.
			ute.EventDateChange += (person, personEvent, from, to) => changedTo = to;

			// Setting EventTime on the event itself, without UpdatePersonEvent, still moves the
			// partner's copy and raises EventDateChange on the partner.
			marriage.EventTime = new EventTime(null, "1986");
			Assert.Equal("1986", ute.Marriages.Single().EventTimeDisplay);
			Assert.Equal("1986", changedTo.TechnicalDate);
			ole.RemovePersonEvent(marriage);
			Assert.Empty(ute.Marriages);
		}

		[Fact]
		public void EventTypesHaveTheirTextsAndConvertBack()
		{
			Assert.Equal("Geburt", new GeneralEvent(EventType.Birth).TypeDisplay);
			Assert.Equal("Ereignis", new GeneralEvent().TypeDisplay);
			var converter = TypeDescriptor.GetConverter(typeof(EventType));
			// The converter accepts both the German text and the plain enum name.
			Assert.Equal(EventType.Marriage, converter.ConvertFrom("Heirat"));
			Assert.Equal(EventType.Burial, converter.ConvertFrom("Burial"));

			// A user-defined event shows its ClassName, and the title puts it in parentheses.
			var userDefined = new UserDefinedEvent { ClassName = "Firmung" };
			Assert.Equal("Firmung", userDefined.Describe());
			Assert.Equal("(Firmung)", userDefined.TitleDisplay);
		}
	}
}
