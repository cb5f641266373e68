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
        private static readonly IDictionary<IPersonData, List<Relationship>> cache;

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }
    }
}
