/*
 * Static holder of a selector that maps a Relationship to an IPerson, shared by all callers.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;

namespace com.mivenia.family.businessobjects.person.relations
{
    public static class RelationHelper
    {
        private static System.Func<Relationship, IPerson> relatedPersonSelector;
    }
}
