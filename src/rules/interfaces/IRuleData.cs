/*
 * Describes a rule: a fixed name and texts for validation and violation, with a settable severity
 * and on-off state.
 */
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules.interfaces
{
    public interface IRuleData
    {
        string Name { get; }

        Severity Severity { get; set; }

        bool Enabled { get; set; }

        string ValidationDescr { get; }

        string ViolationDescr { get; }
    }
}
