/*
 * Applies the same test as PartnerShip but with the sibling limit: the two persons must be
 * collateral, with an age gap within Rules.MaximumAgeDeltaSiblings.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.family.businessobjects.rules;

namespace com.mivenia.family.businessobjects.person.relationcheck
{
    class SiblingOf : RelationCheck
    {
        private readonly IRulesEngine<IPerson> rulesEngine;

        public SiblingOf(IRulesEngine<IPerson> rulesEngine, IPerson ego, IPerson related) : base(ego, related)
        {
            this.rulesEngine = rulesEngine;
        }

        internal override bool IsRelation()
        {
            // Short-circuits, so when IsCollateral is false the engine is never consulted.
            return IsCollateral && IsAgeDeltaWithin(this.rulesEngine, Rules.MaximumAgeDeltaSiblings);
        }
    }
}
