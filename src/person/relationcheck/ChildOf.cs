/*
 * Decides whether Related can be a parent of Ego. It rejects links to oneself and to one's own
 * descendants, accepts any other link outside the normal role context, allows at most one other
 * parent of a different known gender, and, where the age gap is known, keeps the parent's age at
 * the birth within the rule limits.
 */
using System.Resources;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.family.businessobjects.person.rules;
using com.mivenia.framework.common.services.container;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.rules;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern;

namespace com.mivenia.family.businessobjects.person.relationcheck
{
    /// <summary>
    /// Prüft, ob eine Person mit einer anderen verwandt ist. Hier:  Kind-Eltern-Beziehung
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Complexity acceptable")]
    internal partial class ChildOf : RelationCheck
    {
        /// <summary>
        /// The constructor replaces this value through GetRulesEngine, which reads the field first,
        /// so the checker survives only where the age gap is known.
        /// </summary>
        private readonly IRulesEngine<IPerson> rulesEngine = new BirthDateChild2ParentChecker(); 
        private readonly RelationRoleContext roleContext;

        public ChildOf(RelationRoleContext roleContext, IPerson Ego, IPerson Related): base(Ego, Related)
        {
            this.roleContext = roleContext;
            // This must run after the base constructor has stored Ego and Related, because
            // AgeDelta reads both of them.
            this.rulesEngine = GetRulesEngine();
        }

        int? AgeDelta
        {
            get
            {
                // Ego is the child here, so a parent born 30 years earlier gives -30.
                return YearsApart(this.Ego, this.Related);
            }
        }

        private IRulesEngine<IPerson> GetRulesEngine()
        {
            return this.AgeDelta == null ? null : this.rulesEngine;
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
            // Nobody is its own parent, nor the parent of its own ancestor.
            if (this.Ego == this.Related || this.Ego.IsAncestorOf(this.Related))
                return false;
            if (this.roleContext != RelationRoleContext.Normal)
                return true;

            // A person has one birth mother and one birth father.
            var otherParents = this.Ego.Eltern.Where(r => r.Role == Eltern.Objekt && r.Relative != this.Related).Select(r => r.Relative).ToList();
            // Example: if a mother is already recorded and Related is female, the known genders
            // match and the link is refused; two other parents already recorded also refuse it.
            if (otherParents.Count > 1 || otherParents.Any(p => p.Geschlecht != Gender.Unknown && p.Geschlecht == this.Related.Geschlecht))
                return false;
            // A null engine means the age gap is unknown, so no age rule can apply.
            if (this.rulesEngine == null)
                return true;

            // The age rules weigh the parent's age at the child's birth.
            var parentAge = -this.AgeDelta;
            // For a gender that is neither male nor female, the rule name is null and Limit
            // returns no maximum.
            var maximum = Limit(this.rulesEngine, this.Related.Geschlecht == Gender.Male ? Rules.MaximumAgeFather : this.Related.Geschlecht == Gender.Female ? Rules.MaximumAgeMother : null);
            var minimum = Limit(this.rulesEngine, Rules.MinimumAgeParentship);
            // A comparison with a null limit is false, so a missing limit never refuses the link.
            // Example: with a minimum of 14, a parentAge of 12 is refused.
            return !(parentAge < minimum) && !(parentAge > maximum);
        }
    }
}
