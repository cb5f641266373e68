/*
 * Holds a static int counter, shared process-wide, next to a format string with one placeholder.
 */
namespace com.mivenia.family.businessobjects.person.gedcom
{
    public static class UnknownGedcomId
    {
        private const string UnknownFormat = "unknown {0}";
        private static int counter;
    }
}
