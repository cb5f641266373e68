using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.verwandschaft
{
    /// <summary>
    /// The reading shared by ParentsCache and ChildrenCache: while a cache is active, a person's
    /// relationships are read once and then taken from it.
    /// </summary>
    internal static class RelationsCache
    {
        internal static List<Relationship> Get(bool isActive, IDictionary<IPersonData, List<Relationship>> cache, IPersonData person, Func<List<Relationship>> read)
        {
            List<Relationship> relationships;
            if (!isActive)
                return read();
            if (!cache.TryGetValue(person, out relationships))
                cache[person] = relationships = read();
            return relationships;
        }
    }
}
