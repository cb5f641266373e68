using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.rules.interfaces;

namespace com.mivenia.family.businessobjects.person.relationcheck
{
    /// <summary>
    /// Check for the parent role, within a given context.
    /// </summary>
    class ParentOf : RelationCheck
    {
        private readonly RelationRoleContext context;

        public ParentOf(RelationRoleContext context, IPerson ego, IPerson related) : base(ego, related)
        {
            this.context = context;
        }

        internal override bool IsRelation()
        {
            throw new System.NotImplementedException();
        }
    }
}
