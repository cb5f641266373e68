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
    }
}
