/*
 * Holds static members shared by person events: a logger, a resource manager and a private factory
 * delegate whose signature maps an event type and an event time to a person event.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using com.mivenia.framework.common.activation;
using com.mivenia.framework.common.serializing;
using com.mivenia.framework.common.services.container;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.utils;
using com.mivenia.framework.common.factory;
using com.mivenia.framework.common.exceptions;
using com.mivenia.framework.common.logging;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    /// <summary>
    /// Person event management
    /// </summary>
    public static class PersonEventManagement
    {
        #region public static properties

        /// <summary>
        /// Has no initializer, so it is null until it is assigned.
        /// </summary>
        private static Func<EventType, IEventTime, PersonEvent> createPersonEventByEventType;

        /// <summary>
        /// Logger
        /// </summary>
        public static ILogAdapter Logger = LogManager.Instance.GetLogger(typeof(PersonEventManagement));

        /// <summary>
        /// A public mutable field with no initializer, so it reads null until a caller assigns it.
        /// </summary>
        public static IResourceManager ResourceManager;

        #endregion
    }
}
