using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.person
{
    /// <summary>
    /// The widest gap in years between the births of a person and its relatives of one kind
    /// (siblings, partners) stays within the limit; the relation checks read the limit as well.
    /// </summary>
    public class MaximumAgeDelta : LesserThanRule<IPerson>
    {
        public MaximumAgeDelta(string name, int limit, Func<IPerson, IEnumerable<IPerson>> relatives)
            : base(name, Severity.Warning, limit,
                   person => relatives(person).Select(r => (person.Birth.EventTime == null ? null : person.Birth.EventTime.YearsBetween(r.Birth.EventTime)) ?? 0).DefaultIfEmpty().Max())
        {
            EqualsAllowed = true;
        }

        public override bool HasCounterObject => false;

        public override IPerson CounterObject(IPerson thisObject)
        {
            return null;
        }
    }
}
