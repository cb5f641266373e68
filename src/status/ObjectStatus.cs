/*
 * Describes one finding: the checked object, the rule it failed, and the value recorded at that
 * time.
 */
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.status
{
    public class ObjectStatus<T> : IObjectStatus<T>
    {
        private readonly IRule<T> _rule;
        private readonly object _memberToCheck;
        private readonly T _object;

        public ObjectStatus(T obj, IRule<T> rule, object memberToCheck)
        {
            _object = obj;
            _rule = rule;
            _memberToCheck = memberToCheck;
        }

        /// <summary>
        /// Severity, description and rule name are read from the rule on each access, so a later
        /// change to the rule's severity or name shows here too.
        /// </summary>
        public Severity Severity => _rule.Severity;

        public string Description => _rule.ViolationDescr;

        public T Object => _object;

        public IRule<T> Rule => _rule;

        public object MemberToCheck => _memberToCheck;

        public string Rulename => _rule.Name;
    }
}
