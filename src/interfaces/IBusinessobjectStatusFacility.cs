/*
 * Declares a service that holds status entries for objects of type T, each tied to a rule, a
 * severity and a checked member. It keeps counts per severity and raises an event when each count
 * changes.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.interfaces
{
    public interface IBusinessobjectStatusFacility<T> : IBusinessService, IApplicationService
    {
        event status.CountErrorsChanged CountErrorsChangedEvent;
        event status.CountInformationsChanged CountInformationsChangedEvent;
        event status.CountWarningsChanged CountWarningsChangedEvent;

        int CountErrors { get; }
        int CountWarnings { get; }
        int CountInformations { get; }
        int Count { get; }

        IEnumerable<IObjectStatus<T>> States { get; }

        /// <summary>
        /// Removal narrows from one entry matched by severity and description, to all entries of
        /// one severity, to every entry of the object.
        /// </summary>
        bool RemoveState(T obj, Severity severity, string description);
        bool RemoveStates(T obj, Severity severity);
        bool RemoveStates(T obj);

        void RemoveAll();

        void AddState(T obj, IRule<T> rule, object memberToCheck);
    }
}
