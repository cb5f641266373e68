/*
 * Service holding rules of type T addressed by name, with an engine-wide switch, per-rule switches
 * and a call enabling all rules; Add reports success as a bool.
 */
using System.Collections.Generic;
using com.mivenia.framework.common.services.interfaces;

namespace com.mivenia.family.businessobjects.rules.interfaces
{
    public interface IRulesEngine<T> : IBusinessService, IApplicationService
    {
        bool EngineEnabled { get; set; }

        bool Add(IRule<T> rule);

        void Remove(string name);

        bool Enabled(string name);
        IRule<T> Rule(string name);
        void Enable(string name, bool enabled);

        IEnumerable<IRule<T>> Rules { get; }

        void EnableAll();
    }
}
