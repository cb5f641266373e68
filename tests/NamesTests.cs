/*
 * Checks the name dictionary in two forms: the shared NameMachine.Instance loaded with the
 * fourteen shipped names, and a machine built on a temporary directory that holds only a user
 * file. FilterFrequency and FilterCountry are state on the shared instance, so each test that
 * changes them resets them in finally. The tests show how the frequency and country filters
 * combine, and that a name without country frequencies counts for every region. They also show how
 * special characters are kept in AllNames but replaced in AllUniCodeNames, and how single
 * dictionary lines are parsed into NameInfo.
 */
using System;
using System.IO;
using System.Linq;
using com.mivenia.family.businessobjects.person;
using Xunit;

namespace Tests
{
	public class NamesTests
	{
		/// <summary>
		/// The names are listed in ordinal order so they can be compared with results sorted by
		/// StringComparer.Ordinal.
		/// </summary>
		private static readonly string[] AllShipped = { "Agnieszka", "Alex", "Andrea", "Emma", "Giulia", "Ingrid", "Jean", "José", "Kim", "Lukas", "Maria", "Nicola", "Oliver", "Zoë" };

		[Fact]
		public void ShippedDictionaryIsCountedAndFilteredByFrequencyAndCountry()
		{
			NameMachine names = NameMachine.Instance;
			try
			{
				Assert.Equal(14, names.CountNames);
				Assert.Equal(new[] { "Greatbritain", "Italy", "Spain", "France", "Germany", "Norway", "Poland", "Korea", "Others" }, names.Countries);
				Assert.Empty(names.UserExtendedNames);

				names.FilterFrequency = 10;
				names.FilterCountry = NameMachine.Country.Italy;
				// NamesFiltered keeps only the names that pass both filters, while the next two
				// lists each show one filter on its own.
				Assert.Equal(new[] { "Andrea", "Giulia", "Maria" }, names.NamesFiltered.OrderBy(n => n));
				Assert.Equal(new[] { "Andrea", "Emma", "Giulia", "Jean", "José", "Maria", "Oliver" }, names.NamesWithFilteredFrequency.OrderBy(n => n));
				// Alex has no country frequency and so counts for every region.
				Assert.Equal(new[] { "Alex", "Andrea", "Giulia", "Maria", "Nicola" }, names.NamesOfFilteredCountry.OrderBy(n => n));
			}
			finally
			{
				// These are reset so the shared instance leaves the test with no filter for the
				// other tests.
				names.FilterFrequency = 0;
				names.FilterCountry = null;
			}
		}

		[Fact]
		public void FrequencyFilterOfZeroPassesEveryNameAndTheTopFrequencyIsD()
		{
			NameMachine names = NameMachine.Instance;
			try
			{
				names.FilterFrequency = 0;
				Assert.Equal(AllShipped, names.NamesWithFilteredFrequency.OrderBy(n => n, StringComparer.Ordinal));
				Assert.Equal(AllShipped, names.NamesFiltered.OrderBy(n => n, StringComparer.Ordinal));
				// Frequency 0 passes every name, but with no country set the country list is
				// empty.
				Assert.Empty(names.NamesOfFilteredCountry);

				names.FilterFrequency = 13;
				// A filter of 13 leaves only one shipped name.
				Assert.Equal(new[] { "Oliver" }, names.NamesFiltered);
			}
			finally
			{
				names.FilterFrequency = 0;
			}
		}

		[Fact]
		public void SpecialCharactersStayInAllNamesAndAreRemovedFromTheUnicodeNames()
		{
			NameMachine names = NameMachine.Instance;
			Assert.Contains("Zoë", names.AllNames);
			Assert.Contains("José", names.AllNames);
			Assert.Contains("Zoe", names.AllUniCodeNames);
			Assert.Contains("Jose", names.AllUniCodeNames);
			Assert.DoesNotContain("Zoë", names.AllUniCodeNames);

			// The hyphen and the ë both count as special characters. The normalised form drops the
			// hyphen and replaces ë with e, and the leading code gives FemaleIfFirstPart.
			var special = new NameMachine.NameInfo("1F Anna-Zoë", false);
			Assert.True(special.HasSpecialChars);
			Assert.Equal("Anna-Zoë", special.Name);
			Assert.Equal("AnnaZoe", special.NameNormalized);
			Assert.Equal(NameMachine.Gender.FemaleIfFirstPart, special.GenderOfName);
			// The ? line parses as unisex with global frequency 3. It counts for Greatbritain but
			// not for Ireland, and a null region never matches.
			var plain = new NameMachine.NameInfo("?  Kim                 3", false);
			Assert.False(plain.HasSpecialChars);
			Assert.Equal(NameMachine.Gender.UniSex, plain.GenderOfName);
			Assert.Equal(3, plain.GlobalFrequency);
			Assert.True(plain.BelongsToRegion(NameMachine.Country.Greatbritain));
			Assert.False(plain.BelongsToRegion(NameMachine.Country.Ireland));
			Assert.False(plain.BelongsToRegion(null));
		}

		[Fact]
		public void UserFileNamesGoUnderExtAndAMissingGlobalFileLeavesTheRestEmpty()
		{
			// A fresh directory under the temp path keeps the user file apart from anything else,
			// and it is deleted in finally.
			string directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(directory);
			try
			{
				// Tobias has a frequency in Germany.
				File.WriteAllLines(Path.Combine(directory, "nam_dict.usr"), new[] { "# own names", "M  Tobias                          5", "F  Renée" });
				// There is no global file in this directory, so only the two user names load and
				// the country list stays empty.
				var names = new NameMachine(directory);
				Assert.Equal(new[] { "Tobias", "Renée" }, names.UserExtendedNames);
				Assert.Equal(new[] { "Tobias", "Renee" }, names.AllUniCodeNames);
				Assert.Equal(2, names.CountNames);
				Assert.Empty(names.Countries);

				names.FilterCountry = NameMachine.Country.Italy;
				names.FilterFrequency = 3;
				// Both user names stay in both filtered lists, although neither has a frequency
				// for Italy.
				Assert.Equal(new[] { "Tobias", "Renée" }, names.NamesFiltered);
				Assert.Equal(new[] { "Tobias", "Renée" }, names.NamesOfFilteredCountry);
			}
			finally
			{
				Directory.Delete(directory, true);
			}
		}
	}
}
