using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.interfaces;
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

        /// <summary>
        /// Until disposed, partners linked get the time and flags of this context: current sets
        /// the active flag, valid false marks an ex partner.
        /// </summary>
        public PartnerContext(IEventTime time, bool? current, bool? valid)
        {
            this.time = time;
            this.current = current;
            this.valid = valid;
            contexts.Add(this);
        }

        public void Dispose()
        {
            contexts.Remove(this);
        }

        /// <summary>
        /// The information of a newly linked partner, from the innermost open context; without
        /// one, a partner is active unless ex.
        /// </summary>
        internal static PartnerInformation Information(IPerson partner, bool ex)
        {
            var context = contexts.LastOrDefault();
            ex = ex || (context != null && context.valid == false);
            return new PartnerInformation(partner, context == null ? null : context.time, null, ex, context == null ? !ex : context.current ?? !ex);
        }
    }
}
