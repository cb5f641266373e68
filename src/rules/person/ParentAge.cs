using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// A parent is not younger than the limit at the birth of its children; the relation check of
    /// a child and its parent reads the limit as well.
    /// </summary>
    public class MinimumParentAge : GreaterThanRule<IPerson>
    {
        public MinimumParentAge(int limit)
            : base(Rules.MinimumAgeParentship, Severity.Warning, limit, parent => ParentAge.AtBirths(parent).DefaultIfEmpty(int.MaxValue).Min())
        {
            EqualsAllowed = true;
        }

        public override bool HasCounterObject => false;

        public override IPerson CounterObject(IPerson thisObject)
        {
            return null;
        }
    }

    /// <summary>
    /// A father or mother is not older than the limit at the birth of its children.
    /// </summary>
    public class MaximumParentAge : LesserThanRule<IPerson>
    {
        public MaximumParentAge(string name, int limit, Gender gender)
            : base(name, Severity.Warning, limit, parent => parent.Geschlecht == gender ? ParentAge.AtBirths(parent).DefaultIfEmpty().Max() : 0)
        {
            EqualsAllowed = true;
        }

        public override bool HasCounterObject => false;

        public override IPerson CounterObject(IPerson thisObject)
        {
            return null;
        }
    }

    internal static class ParentAge
    {
        /// <summary>
        /// The parent's ages at the births of its own children, where both dates are known;
        /// negative for a child born before its parent.
        /// </summary>
        internal static IEnumerable<int> AtBirths(IPerson parent)
        {
            var birth = parent.Birth.EventTime;
            return parent.LeiblicheKinder
                .Select(child => child.Relative.Birth.EventTime)
                .Select(childBirth => birth == null ? null : birth.YearsBetween(childBirth) * (birth.LaterThan(childBirth) ? -1 : 1))
                .Where(age => age.HasValue).Select(age => age.Value);
        }
    }
}
