using System.Resources;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.family.businessobjects.person.rules;
using com.mivenia.framework.common.services.container;
using System.Diagnostics.CodeAnalysis;

namespace com.mivenia.family.businessobjects.person.relationcheck
{
    /// <summary>
    /// Prüft, ob eine Person mit einer anderen verwandt ist. Hier:  Kind-Eltern-Beziehung
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Complexity acceptable")]
    internal partial class ChildOf : RelationCheck
    {
        /// <summary>
        /// The initialiser is overwritten in the constructor by GetRulesEngine, so this instance is
        /// only a default.
        /// </summary>
        private readonly IRulesEngine<IPerson> rulesEngine = new BirthDateChild2ParentChecker(); 
        private readonly RelationRoleContext roleContext;

        public ChildOf(RelationRoleContext roleContext, IPerson Ego, IPerson Related): base(Ego, Related)
        {
            this.roleContext = roleContext;
            this.rulesEngine = GetRulesEngine();
        }

        /// <summary>
        /// Null when either age is unknown, because subtraction of nullable ints propagates null.
        /// </summary>
        private IRulesEngine<IPerson> GetRulesEngine()
        {
            throw new System.NotImplementedException();
        }

        int? AgeDelta
        {
            get
            {
                // Example: Ego aged 30 and Related aged 58 gives -28.
                return this.Ego.Age - this.Related.Age;
            }
        }

        int? RelatedAge
        {
            get
            {
                return this.Related.Age;
            }
        }

        int? EgoAge
        {
            get
            {
                return this.Ego.Age;
            }
        }

        internal override bool IsRelation()
        {
            throw new System.NotImplementedException();
        }
    }
}
