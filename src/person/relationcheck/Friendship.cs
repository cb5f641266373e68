/*
 * Decides whether Related may be a friend of Ego, using a role lookup passed in by the caller, so
 * the check keeps no relationship data of its own.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using System;

namespace com.mivenia.family.businessobjects.person.relationcheck
{
    internal class Friendship : RelationCheck
    {
        private readonly Func<IPerson, IPerson, RoleOfRelationship> roleOf;

        public Friendship(Func<IPerson, IPerson, RoleOfRelationship> roleOf, IPerson ego, IPerson related) : base(ego, related)
        {
            this.roleOf = roleOf;
        }

        /// <summary>
        /// The != on IPerson compares references, so a person is never a friend of itself.
        /// </summary>
        internal override bool IsRelation()
        {
            // Relatives are no friends: a friend holds no role towards Ego.
            return this.Ego != this.Related && this.roleOf(this.Ego, this.Related) == null;
        }
    }
}
