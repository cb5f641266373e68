/*
 * Builds a ten-person family over three generations, plus a partner and a friend, and then asks
 * the library about it. The parent, partner and friend links are made first, because the printed
 * lists, relation analyses, plausibility checks and assertions all read those links. Plausibility
 * checks report into a BusinessobjectStatusFacility, and assertions report into an
 * AssertionContext that stays open while they run. A distance between two coordinates, a picture
 * frame and the name statistics are printed last.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using com.mivenia.family.businessobjects.assertions;
using com.mivenia.family.businessobjects.assertions.person;
using com.mivenia.family.businessobjects.location;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.routing;
using com.mivenia.family.businessobjects.status;
using com.mivenia.family.businessobjects.tools;

namespace Example
{
	/// <summary>
	/// Does what a caller of the library does: builds a small family and asks the library about it.
	/// </summary>
	public static class Program
	{
		private static Person Create(string vornamen, string nachname, Gender gender, string birth)
		{
			// Each person gets a fresh Id, because the mother and father slots are compared
			// against Guid.Empty and then hold the relative's Id.
			var person = new Person { Id = Guid.NewGuid(), Vornamen = vornamen, Nachname = nachname, Geschlecht = gender };
			// Without a birth string no birth event is added, as for Sophie.
			if (birth != null)
				person.AddPersonEvent(new GeneralEvent(EventType.Birth) { EventTime = new EventTime(null, birth) });
			return person;
		}

		public static void Main()
		{
			// Sets both cultures, so numbers print German style: the 0.0 km format below writes a
			// decimal comma.
			CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("de-DE");

			var grossvater = Create("Otto", "Muster", Gender.Male, "12.03.1920");
			grossvater.AddPersonEvent(new Death { EventTime = new EventTime(null, "1995") });
			var grossmutter = Create("Erna", "Muster", Gender.Female, "05.1922");
			var vater = Create("Karl", "Muster", Gender.Male, "1950");
			var mutter = Create("Maria", "Muster", Gender.Female, "20.07.1952");
			var onkel = Create("Hans", "Muster", Gender.Male, "1948");
			var cousine = Create("Lena", "Muster", Gender.Female, "1975");
			var paul = Create("Paul", "Muster", Gender.Male, "01.02.1980");
			var schwester = Create("Julia", "Muster", Gender.Female, "1983");
			var sophie = Create("Sophie", "Weber", Gender.Female, null);
			var freund = Create("Tom", "Berg", Gender.Male, "1979");

			// SetFather and SetMother link through the relation engine, which also writes the
			// child back-link on the parent, so Kinder of Otto lists Karl and Hans without further
			// calls. The returned bool, false where a link is refused, is ignored here.
			foreach (var kind in new[] { vater, onkel })
			{
				kind.SetFather(grossvater);
				kind.SetMother(grossmutter);
			}
			// Lena gets a father only.
			cousine.SetFather(onkel);
			foreach (var kind in new[] { paul, schwester })
			{
				kind.SetFather(vater);
				kind.SetMother(mutter);
			}
			// One EventTime serves both the partner information and the marriage event.
			var hochzeit = new EventTime(null, "15.08.2008");
			// AddPartner links both sides, then sets the start date on Paul's partner information
			// and mirrors it to Sophie's.
			paul.AddPartner(sophie, hochzeit);
			paul.AddPersonEvent(new Marriage { Husband = paul, Wife = sophie, EventTime = hochzeit });
			// AddFriend makes the friendship mutual: Tom's call back to Paul finds Tom already
			// listed and stops there.
			paul.AddFriend(freund);

			var family = new[] { grossvater, grossmutter, vater, mutter, onkel, cousine, paul, schwester, sophie, freund };
			foreach (var person in family)
				Console.WriteLine("{0}: {1}, Alter {2}", person.Name, person.LebensDaten, person.Age?.ToString() ?? person.GrundUnbekanntesAlter);

			Console.WriteLine("Eltern von Paul: " + string.Join(", ", paul.Eltern.Select(r => r.Relative.Name)));
			Console.WriteLine("Kinder von Karl: " + string.Join(", ", vater.Kinder.Select(r => r.Relative.Name)));
			// Julia shares both birth parents with Paul, so she is listed as a full sibling.
			Console.WriteLine("Geschwister von Paul: " + string.Join(", ", paul.AllSiblings.Select(r => r.Relative.Name)));
			Console.WriteLine("Partner von Paul: " + string.Join(", ", paul.Partner.Select(r => r.Relative.Name)));
			Console.WriteLine("Heirat von Sophie: " + string.Join(", ", sophie.Marriages.Select(m => m.Describe())));

			foreach (var relative in new[] { mutter, grossvater, onkel, cousine, sophie, freund })
			{
				var relation = RelationAnalyzer.Complete.Analyze(paul, relative);
				Console.WriteLine("{0} ist für Paul: {1} ({2})", relative.Name, relation.Short, relation.Detailed);
			}
			Console.WriteLine("Tom ohne Freundschaften: " + (RelationAnalyzer.WithoutFriendship.Analyze(paul, freund) == null ? "keine Beziehung" : "verwandt"));

			var status = new BusinessobjectStatusFacility<IPerson>();
			foreach (var person in family)
				person.PlausibilityChecks(status);
			foreach (var state in status.States)
				Console.WriteLine("Regel {0}: {1} ({2})", state.Rulename, state.Object.Name, state.Severity);
			Console.WriteLine("Fehler {0}, Warnungen {1}, Hinweise {2}", status.CountErrors, status.CountWarnings, status.CountInformations);

			var assertions = new IAssertion<IPerson>[] { new MaximumReasonableAge(), new MarriageTooYoung(), new PartnershipTooYoung(), new JustOneActivePartner(), new EventDateInFuture(), new BackLinks() };
			// The context becomes current while it is open, and built without names it gathers the
			// messages of every assertion. Dispose at the end of the using restores the outer
			// context.
			using (var context = new AssertionContext<IPerson>())
			{
				foreach (var person in family)
					foreach (var assertion in assertions)
						assertion.Assert(person);
				foreach (var message in context.Messages)
					Console.WriteLine("Prüfung {0}: {1} ({2})", message.Assertion, message.Text, message.Severity);
				Console.WriteLine("Prüfungen: {0} Meldungen", context.Messages.Count());
			}

			var berlin = new GeoCoordinate(52.5200, 13.4050);
			var hamburg = new GeoCoordinate(53.5511, 9.9937);
			// DistanceInMeter divided by 1000 gives kilometres.
			Console.WriteLine("Berlin - Hamburg: {0:0.0} km", berlin.DistanceInMeter(hamburg) / 1000);
			var rahmen = new RelativeFrame(new RelativePoint(10, 20, true), new RelativePoint(90, 80, true));
			Console.WriteLine("Bildausschnitt {0} auf 200x100: {1}", rahmen.Description, rahmen.ToRectangle(new Size(200, 100)));

			var names = NameMachine.Instance;
			Console.WriteLine("Vornamen: {0}, Länder: {1}", names.CountNames, string.Join(", ", names.Countries));
		}
	}
}
