using System.Linq;

namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    /// <summary>
    /// Word parts the descriptions share: the gendered form, the generation prefix and the degree.
    /// </summary>
    internal static class Terms
    {
        /// <summary>
        /// The form for the gender; with the gender unknown the neutral term, or both forms where
        /// German has no neutral one ("Onkel/Tante").
        /// </summary>
        public static string Pick(bool isMale, bool isFemale, string male, string female, string neutral = null)
        {
            return isMale ? male : isFemale ? female : neutral ?? male + "/" + female;
        }

        /// <summary>
        /// "Ur" count times before the word: Urenkel, Ururenkel.
        /// </summary>
        public static string Ur(int count, string word)
        {
            string term = string.Concat(Enumerable.Repeat("ur", count)) + word.ToLowerInvariant();
            return char.ToUpperInvariant(term[0]) + term.Substring(1);
        }

        /// <summary>
        /// Generation 1 leaves the word, 2 gives Großvater, 3 Urgroßvater and so on.
        /// </summary>
        public static string Ancestral(int generation, string word)
        {
            return generation < 2 ? word : Ur(generation - 2, "groß" + word);
        }

        public static string Degree(int degree, string term)
        {
            return degree < 2 ? term : term + " " + degree + ". Grades";
        }
    }
}
