/*
 * Holds an action that adds a person under a string key, and a set of ids already processed.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.person.family
{
    public class FamilyBuilder
    {
        private readonly System.Action<string, IPerson> addPerson;
        private readonly HashSet<string> processedIds;
    }
}
