/*
 * Answers the parent question by building a ChildOf check with Ego and Related swapped and the
 * same context, so one set of child rules serves both directions.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.rules.interfaces;

namespace com.mivenia.family.businessobjects.person.relationcheck
{
    class ParentOf : RelationCheck
    {
        /// <summary>
        /// Handed unchanged to the ChildOf check.
        /// </summary>
        private readonly RelationRoleContext context;

        public ParentOf(RelationRoleContext context, IPerson ego, IPerson related) : base(ego, related)
        {
            this.context = context;
        }

        internal override bool IsRelation()
        {
            // Ego can be the parent where Related can be Ego's child.
            return new ChildOf(this.context, this.Related, this.Ego).IsRelation();
        }
    }
}
