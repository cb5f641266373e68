using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.organisation;
using com.mivenia.framework.common;

namespace com.mivenia.family.businessobjects.person.verwandschaft.partner
{
    public partial class PartnerContext : IDisposable
    {
        /// <summary>
        /// All instances share this static list, obtained once when the type is initialised.
        /// </summary>
        private static readonly IList<PartnerContext> contexts = VerwandschaftPropContext.GetPropContexts<PartnerContext>();

        /// <summary>
        /// Nullable flags distinguish a value not yet set from an explicit false.
        /// </summary>
        private bool? valid;
        private IEventTime time;
        private bool? current;

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }
    }
}
