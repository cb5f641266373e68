/*
 * One status finding: the object, the rule that produced it and its name, the severity, a
 * description and the member checked.
 */
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.interfaces
{
    public interface IObjectStatus<T>
    {
        IRule<T> Rule { get; }
        Severity Severity { get; }
        string Rulename { get; }
        string Description { get; }
        T Object { get; }
        object MemberToCheck { get; }
    }
}
