using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.verwandschaft.kinder
{
    public partial class ChildrenCache : IDisposable
    {
        /// <summary>
        /// Static state, so it is shared by every instance in the process.
        /// </summary>
        private static bool isActive;

        /// <summary>
        /// Child relationships per person; shared by all instances because it is static.
        /// </summary>
        private static readonly IDictionary<IPersonData, List<Relationship>> cache = new Dictionary<IPersonData, List<Relationship>>();

        /// <summary>
        /// Until disposed, the children of a person are read once and then taken from the cache.
        /// </summary>
        public ChildrenCache()
        {
            isActive = true;
        }

        public void Dispose()
        {
            isActive = false;
            cache.Clear();
        }

        internal static List<Relationship> Get(IPersonData person, Func<List<Relationship>> read)
        {
            return RelationsCache.Get(isActive, cache, person, read);
        }

        /// <summary>
        /// Drops what is held for a person whose relationships changed.
        /// </summary>
        internal static void Forget(IPersonData person)
        {
            cache.Remove(person);
        }
    }
}
