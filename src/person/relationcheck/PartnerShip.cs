/*
 * Accepts Related as Ego's partner only when the base check finds them collateral and their age
 * difference stays within the engine's limit.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.family.businessobjects.rules;

namespace com.mivenia.family.businessobjects.person.relationcheck
{
    internal class PartnerShip : RelationCheck
    {
        private readonly IRulesEngine<IPerson> rulesEngine;

        public PartnerShip(IRulesEngine<IPerson> rulesEngine, IPerson ego, IPerson related) : base(ego, related)
        {
            this.rulesEngine = rulesEngine;
        }

        internal override bool IsRelation()
        {
            // IsCollateral is tested first; the age limit comes from the
            // Rules.MaximumAgeDeltaPartners rule of the injected engine.
            return IsCollateral && IsAgeDeltaWithin(this.rulesEngine, Rules.MaximumAgeDeltaPartners);
        }
    }
}
