/*
 * Holds a set of rules for type T keyed by name. Callers add, remove, look up and switch rules on
 * or off by that name, and can switch all of them on at once.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.services;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.validation;
using com.mivenia.framework.gui.windows.dialogs.admin;

namespace com.mivenia.family.businessobjects.rules
{
    public class RulesEngine<T> : IRulesEngine<T>, IBusinessService, IApplicationService
    {
        private readonly Dictionary<string, IRule<T>> _rulebase;

        private bool _enabled;

        /// <summary>
        /// A new engine is empty and enabled.
        /// </summary>
        public RulesEngine()
        {
            _rulebase = new Dictionary<string, IRule<T>>();
            _enabled = true;
        }

        public bool EngineEnabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        public IEnumerable<IRule<T>> Rules
        {
            get
            {
                // Yields lazily from the dictionary, so adding or removing a rule while a caller
                // is still enumerating throws InvalidOperationException on the next step.
                foreach (var value in _rulebase.Values)
                {
                    yield return value;
                }
            }
        }

        public bool Add(IRule<T> rule)
        {
            // The rule is keyed by its name at the time of adding. A second rule with a name
            // already present is not added, and the call returns false.
            return _rulebase.TryAdd(rule.Name, rule);
        }

        public void Enable(string name, bool enabled)
        {
            // An unknown name throws KeyNotFoundException here and in Enabled below, whereas Rule
            // returns null instead.
            _rulebase[name].Enabled = enabled;
        }

        public void EnableAll()
        {
            foreach (var rule in _rulebase.Values)
            {
                rule.Enabled = true;
            }
        }

        public bool Enabled(string name)
        {
            return _rulebase[name].Enabled;
        }

        public void Remove(string name)
        {
            // Removing an unknown name does nothing.
            _rulebase.Remove(name);
        }

        public IRule<T> Rule(string name)
        {
            IRule<T> rule;
            return _rulebase.TryGetValue(name, out rule) ? rule : null;
        }
    }
}
