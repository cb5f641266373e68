using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.framework.common.services;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.validation;
using com.mivenia.framework.gui.windows.dialogs.admin;

namespace com.mivenia.family.businessobjects.status
{
    /// <summary>
    /// Collects rule violations for objects and offers counts by severity; the change events let
    /// the user interface refresh those counts.
    /// </summary>
    public class BusinessobjectStatusFacility<T> : IBusinessobjectStatusFacility<T>, IBusinessService, IApplicationService where T : class
    {
        public event CountErrorsChanged CountErrorsChangedEvent;
        public event CountInformationsChanged CountInformationsChangedEvent;
        public event CountWarningsChanged CountWarningsChangedEvent;

        private readonly List<ObjectStatus<T>> _statusList;

        /// <summary>
        /// Counted again from the list on every read, so it never drifts from the list, at the cost
        /// of one pass over it each time.
        /// </summary>
        public int CountErrors
        {
            get
            {
                return (from sl in _statusList
                        where
                            sl.Severity == Severity.Error
                        select sl).Count();
            }
        }

        public int CountWarnings
        {
            get
            {
                return (from sl in _statusList
                        where
                            sl.Severity == Severity.Warning
                        select sl).Count();
            }
        }

        public int CountInformations
        {
            get
            {
                return (from sl in _statusList
                        where
                            sl.Severity == Severity.Message
                        select sl).Count();
            }
        }

        /// <summary>
        /// All entries of every severity; equals the sum of the three severity counts only if every
        /// entry is an error, warning or message.
        /// </summary>
        public int Count
        {
            get
            {
                return (from sl in _statusList
                        select sl).Count();
            }
        }

        /// <summary>
        /// Lazy enumeration over the live list; changing the list while a caller is still
        /// enumerating throws.
        /// </summary>
        public IEnumerable<IObjectStatus<T>> States
        {
            get
            {
                foreach (var status in _statusList)
                {
                    yield return status;
                }
            }
        }

        public void AddState(T obj, IRule<T> rule, object memberToCheck)
        {
            throw new System.NotImplementedException();
        }

        public void RemoveAll()
        {
            throw new System.NotImplementedException();
        }

        public bool RemoveState(T obj, Severity severity, string description)
        {
            throw new System.NotImplementedException();
        }

        public bool RemoveStates(T obj)
        {
            throw new System.NotImplementedException();
        }

        public bool RemoveStates(T obj, Severity severity)
        {
            throw new System.NotImplementedException();
        }
    }
}
