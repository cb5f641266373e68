/*
 * Holds two static string predicates and one string projection, shared by all callers.
 */
namespace com.mivenia.family.businessobjects.common
{
    public static class CommaSeparated
    {
        private static System.Func<string, bool> firstFilter;
        private static System.Func<string, bool> secondFilter;
        private static System.Func<string, string> itemSelector;
    }
}
