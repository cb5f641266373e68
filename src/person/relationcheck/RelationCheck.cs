using System.Resources;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.services.container;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.rules.interfaces;

namespace com.mivenia.family.businessobjects.person.relationcheck
{
    /// <summary>
    /// Beziehungsprüfung für Personen
    /// </summary>
    internal abstract partial class RelationCheck
    {
        private readonly IPerson ego;
        private readonly IPerson related;
        protected readonly IResourceManager resourceManager; 

        protected RelationCheck(IPerson ego, IPerson related)
        {
            this.ego = ego;
            this.related = related;
        }

        protected IPerson Ego
        {
            get { return this.ego; }
        }

        protected IPerson Related
        {
            get { return this.related; }
        }

        /// <summary>
        /// Each subclass decides whether Ego and Related stand in its particular relationship.
        /// </summary>
        internal abstract bool IsRelation();

        /// <summary>
        /// Ego and Related are two persons, and neither is an ancestor of the other.
        /// </summary>
        protected bool IsCollateral
        {
            get { return this.ego != this.related && !this.ego.IsAncestorOf(this.related) && !this.ego.IsDescendantOf(this.related); }
        }

        /// <summary>
        /// The limit of the named rule while the engine and the rule are enabled; null, that is no
        /// limit, where the engine, the rule or its limit is missing or off.
        /// </summary>
        protected static int? Limit(IRulesEngine<IPerson> rulesEngine, string name)
        {
            var rule = rulesEngine != null && rulesEngine.EngineEnabled && name != null ? rulesEngine.Rule(name) : null;
            return rule != null && rule.Enabled ? rule.GetIntLimit() : null;
        }

        /// <summary>
        /// The whole years between the two births, positive where the ego was born first: the ego's
        /// age less the related person's, without a death stopping one of them; null where a birth
        /// date is unknown.
        /// </summary>
        protected static int? YearsApart(IPerson ego, IPerson related)
        {
            var egoBirth = ego.Birth.EventTime;
            var years = egoBirth == null ? null : egoBirth.YearsBetween(related.Birth.EventTime);
            return egoBirth != null && egoBirth.LaterThan(related.Birth.EventTime) ? -years : years;
        }

        /// <summary>
        /// Where both ages are known, their difference stays within the named rule's limit.
        /// </summary>
        protected bool IsAgeDeltaWithin(IRulesEngine<IPerson> rulesEngine, string name)
        {
            var delta = YearsApart(this.ego, this.related);
            var limit = delta == null ? null : Limit(rulesEngine, name);
            return limit == null || System.Math.Abs(delta.Value) <= limit;
        }
    }
}
