using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using System;

namespace com.mivenia.family.businessobjects.person.relationcheck
{
    /// <summary>
    /// Check for friendship links, using a function to read the existing role.
    /// </summary>
    internal class Friendship : RelationCheck
    {
        private readonly Func<IPerson, IPerson, RoleOfRelationship> roleOf;
    }
}
