/*
 * Exercises the person checks for marriage and partnership age, maximum reasonable age, future
 * event dates, back-links and active partners, plus one stream inflater. Born builds a person with
 * a fresh Guid and, given a date, a birth event. Run opens an AssertionContext around a single
 * Assert call and returns the messages recorded while it was open. The tests check each message's
 * severity, text, reported person and event, and the assertion that produced it. They also show
 * that a check run without an open context, or under a context made for another assertion, leaves
 * nothing in that context's messages.
 */
using System;
using System.Linq;
using com.mivenia.family.businessobjects.assertions;
using com.mivenia.family.businessobjects.assertions.person;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;
using Xunit;

namespace Tests
{
	public class AssertionsTests
	{
		/// <summary>
		/// Every person gets a new Id, the surname Muster and the given gender. The tests pass a
		/// null birth to show that the age checks then stay silent, because there is no age to
		/// compare.
		/// </summary>
		private static Person Born(string vornamen, Gender gender, DateTime? birth)
		{
			var person = new Person { Id = Guid.NewGuid(), Vornamen = vornamen, Nachname = "Muster", Geschlecht = gender };
			if (birth.HasValue)
				person.AddPersonEvent(new GeneralEvent(EventType.Birth) { EventTime = new EventTime(birth, null) });
			return person;
		}

		/// <summary>
		/// The messages are copied with ToArray inside the using block, before the context is
		/// disposed, so the returned array does not depend on the context afterwards.
		/// </summary>
		private static AssertionContext<IPerson>.Message[] Run(IAssertion<IPerson> assertion, IPerson person)
		{
			using (var context = new AssertionContext<IPerson>())
			{
				assertion.Assert(person);
				return context.Messages.ToArray();
			}
		}

		/// <summary>
		/// Born 1 May 2000 and married 1 June 2012 gives 12 completed years, below the 16 in the
		/// expected text. Exactly one Error is reported, pointing at both the person and the
		/// marriage event.
		/// </summary>
		[Fact]
		public void MarriageAtTwelveIsReportedAsAnError()
		{
			var person = Born("Anna", Gender.Female, new DateTime(2000, 5, 1));
			var marriage = new Marriage { EventTime = new EventTime(new DateTime(2012, 6, 1), null) };
			person.AddPersonEvent(marriage);

			var message = Assert.Single(Run(new MarriageTooYoung(), person));
			Assert.Equal(Severity.Error, message.Severity);
			Assert.Same(person, message.Object);
			Assert.Same(marriage, message.Event);
			Assert.Equal("Anna Muster: age at Marriage: 12 < 16", message.Text);
			Assert.Equal(Assertions.MarriageTooYoung, message.Assertion);
		}

		/// <summary>
		/// An undated marriage, and a partnership of a person without a birth, give no age to
		/// compare. Both checks must stay silent rather than report.
		/// </summary>
		[Fact]
		public void UndatedMarriageAndPersonWithoutBirthAreNotReported()
		{
			var person = Born("Anna", Gender.Female, new DateTime(2000, 5, 1));
			person.AddPersonEvent(new Marriage());
			Assert.Empty(Run(new MarriageTooYoung(), person));

			var unborn = Born("Kim", Gender.Female, null);
			unborn.AddPersonEvent(new Partnership { EventTime = new EventTime(new DateTime(2012, 6, 1), null) });
			Assert.Empty(Run(new PartnershipTooYoung(), unborn));
		}

		[Fact]
		public void MaximumReasonableAgeCountsCompletedYearsAndReportsAnAgeOutOfRange()
		{
			// Today is read once, so every birth date in the test counts back from the same day.
			var today = DateTime.Today;
			var old = Born("Otto", Gender.Male, today.AddYears(-120));
			// Someone born exactly 120 years ago is 120 in completed years, and the expected text
			// shows that this age already gets reported.
			Assert.Contains("maximum reasonable age:: 120 years", Assert.Single(Run(new MaximumReasonableAge(), old)).Text);

			// In the second half of a year of life the years from the birth are completed years as well.
			Assert.Empty(Run(new MaximumReasonableAge(), Born("Karl", Gender.Male, today.AddYears(-40).AddMonths(-8))));

			// Only the living take part: the dead are as old as they were at their death.
			var dead = Born("Emil", Gender.Male, today.AddYears(-200));
			// A Death without any date is enough to mark the person dead, which takes them out of
			// this check.
			dead.AddPersonEvent(new Death());
			Assert.Empty(Run(new MaximumReasonableAge(), dead));

			// A plain 40-year-old with no death gives no message either.
			Assert.Empty(Run(new MaximumReasonableAge(), Born("Eva", Gender.Female, today.AddYears(-40))));
		}

		[Fact]
		public void FutureEventsAreReportedAndNoMessageLeavesWithoutContext()
		{
			var person = Born("Eva", Gender.Female, DateTime.Today.AddYears(-30));
			// A move one year ahead of today is the future event. The check reports it as a
			// Warning, not an Error.
			person.AddPersonEvent(new MoveToPlace { EventTime = new EventTime(DateTime.Today.AddYears(1), null) });
			var message = Assert.Single(Run(new EventDateInFuture(), person));
			Assert.Equal(Severity.Warning, message.Severity);

			// Without an open context the message only goes to the log.
			new EventDateInFuture().Assert(person);
			// A context opened for BackLinks collects nothing from EventDateInFuture, as the empty
			// Messages shows.
			using (var context = new AssertionContext<IPerson>(Assertions.BackLinks))
			{
				new EventDateInFuture().Assert(person);
				Assert.Empty(context.Messages);
			}
		}
	
		[Fact]
		public void MissingBackLinksAndTwoActivePartnersAreReported()
		{
			var mutter = Born("Eva", Gender.Female, null);
			var kind = Born("Kim", Gender.Female, null);
			// SetMother links both ways, so neither the child nor the mother is missing a
			// back-link.
			kind.SetMother(mutter);
			Assert.Empty(Run(new BackLinks(), kind));
			Assert.Empty(Run(new BackLinks(), mutter));
			// A father Id with no person behind it has no link back to the child, and this gives
			// exactly one message.
			kind.FatherId = Guid.NewGuid();
			Assert.Contains("no back-link from father", Assert.Single(Run(new BackLinks(), kind)).Text);

			var max = Born("Max", Gender.Male, null);
			var anna = Born("Anna", Gender.Female, null);
			// The partnership is recorded on one side as an event and on the other through
			// AddPartner. With one partner on each side there is nothing to report.
			anna.AddPersonEvent(new Partnership { PartnerB = max, EventTime = new EventTime(null, "2000") });
			max.AddPartner(anna, new EventTime(null, "2000"));
			Assert.Empty(Run(new JustOneActivePartner(), anna));
			// A second partner with a later date gives the other side two partners, which is
			// reported when the first person is checked.
			max.AddPartner(Born("Berta", Gender.Female, null), new EventTime(null, "2010"));
			Assert.Contains("#partners: 2", Assert.Single(Run(new JustOneActivePartner(), anna)).Text);
		}

		[Fact]
		public void APartnershipWithoutPartnerIsPassedOver()
		{
			// A Partnership without PartnerB has no partner to count, so the check passes it over
			// instead of failing.
			var anna = Born("Anna", Gender.Female, null);
			anna.AddPersonEvent(new Partnership { EventTime = new EventTime(null, "2000") });
			Assert.Empty(Run(new JustOneActivePartner(), anna));
		}

		[Fact]
		public void AOneSidedChildOfUnknownGenderIsReported()
		{
			var mutter = Born("Eva", Gender.Female, null);
			var kind = Born("Kim", Gender.Unknown, null);
			kind.SetMother(mutter);
			// ClearRelationships after SetMother leaves the mother still pointing at the child
			// while the child no longer points back. The check on the mother names the child even
			// though its gender is unknown.
			kind.ClearRelationships();
			Assert.Contains("no back-link from child: Kim Muster", Assert.Single(Run(new BackLinks(), mutter)).Text);
		}

		/// <summary>
		/// Each Read returns at most two bytes, so Decompress must keep reading until a block is
		/// complete rather than rely on one call filling the buffer.
		/// </summary>
		private class TrickleStream : System.IO.MemoryStream
		{
			public TrickleStream(byte[] data) : base(data) { }

			public override int Read(byte[] buffer, int offset, int count)
			{
				return base.Read(buffer, offset, Math.Min(count, 2));
			}
		}

		[Fact]
		public void AStoredBlockReadInPiecesIsInflatedWholeAndATruncatedOneIsRefused()
		{
			// The two bytes after the header byte 3 are the low and then the high byte of masked,
			// and the payload follows them.
			int masked = 5 ^ 19722;
			var block = new byte[] { 3, (byte)masked, (byte)(masked >> 8), 72, 97, 108, 108, 111 };
			var output = new System.IO.MemoryStream();
			Inflater.Decompress(new TrickleStream(block), output);
			Assert.Equal("Hallo", System.Text.Encoding.ASCII.GetString(output.ToArray()));
			// Cutting the block to six bytes leaves it short, and Decompress refuses it with
			// InvalidDataException instead of writing partial output.
			Assert.Throws<System.IO.InvalidDataException>(() => Inflater.Decompress(new System.IO.MemoryStream(block, 0, 6), new System.IO.MemoryStream()));
		}
	}
}
