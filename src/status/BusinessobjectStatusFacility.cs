/*
 * Collects the findings of rules on objects of type T as a list of statuses and reports count
 * changes by severity. Rules add and remove findings through AddState and the Remove methods.
 * Every change runs through Change, which compares the error, warning and message counts before
 * and after and raises the event of each count that moved. The counts are not stored; each
 * property scans the whole list.
 */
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
    public class BusinessobjectStatusFacility<T> : IBusinessobjectStatusFacility<T>, IBusinessService, IApplicationService where T : class
    {
        public event CountErrorsChanged CountErrorsChangedEvent;
        public event CountInformationsChanged CountInformationsChangedEvent;
        public event CountWarningsChanged CountWarningsChangedEvent;

        /// <summary>
        /// Findings are kept in the order they were added. One object may have several findings,
        /// but at most one per rule name.
        /// </summary>
        private readonly List<ObjectStatus<T>> _statusList;

        public BusinessobjectStatusFacility()
        {
            _statusList = new List<ObjectStatus<T>>();
        }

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

        public int Count
        {
            get
            {
                return (from sl in _statusList
                        select sl).Count();
            }
        }

        public IEnumerable<IObjectStatus<T>> States
        {
            get
            {
                // Yields lazily, so a change to the list while a caller is still enumerating
                // throws InvalidOperationException on the next step.
                foreach (var status in _statusList)
                {
                    yield return status;
                }
            }
        }

        /// <summary>
        /// A state of the same rule for the same object is not added twice.
        /// </summary>
        public void AddState(T obj, IRule<T> rule, object memberToCheck)
        {
            // The object is compared by reference, since T is a class. A rule that fails again
            // while its finding is still listed leaves the list and counts unchanged and raises no
            // event.
            if (!_statusList.Any(sl => sl.Object == obj && sl.Rulename == rule.Name))
            {
                Change(() => _statusList.Add(new ObjectStatus<T>(obj, rule, memberToCheck)));
            }
        }

        public void RemoveAll()
        {
            Remove(sl => true);
        }

        public bool RemoveState(T obj, Severity severity, string description)
        {
            // Matches on the severity and description that each status reads from its rule at this
            // moment.
            return Remove(sl => sl.Object == obj && sl.Severity == severity && sl.Description == description);
        }

        public bool RemoveStates(T obj)
        {
            return Remove(sl => sl.Object == obj);
        }

        public bool RemoveStates(T obj, Severity severity)
        {
            return Remove(sl => sl.Object == obj && sl.Severity == severity);
        }

        private bool Remove(System.Predicate<ObjectStatus<T>> match)
        {
            var removed = 0;
            // RemoveAll returns how many findings it removed. The closure captures that number so
            // it is still available after the call into Change.
            Change(() => removed = _statusList.RemoveAll(match));
            return removed > 0;
        }

        /// <summary>
        /// Changes the list and raises the event of each count that the change alters, with the
        /// new count.
        /// </summary>
        private void Change(System.Action change)
        {
            // Counts are taken before the change so the comparisons afterwards can tell which
            // severities moved. For example, with two errors and one warning listed, removing one
            // error raises CountErrorsChangedEvent with 1 and no other event.
            int errors = CountErrors, warnings = CountWarnings, informations = CountInformations;
            change();
            if (errors != CountErrors)
            {
                // An event with no handlers is skipped. Handlers run after the change, so they see
                // the updated list.
                if (CountErrorsChangedEvent != null)
                    CountErrorsChangedEvent(CountErrors);
            }
            if (warnings != CountWarnings)
            {
                if (CountWarningsChangedEvent != null)
                    CountWarningsChangedEvent(CountWarnings);
            }
            if (informations != CountInformations)
            {
                if (CountInformationsChangedEvent != null)
                    CountInformationsChangedEvent(CountInformations);
            }
        }
    }
}
