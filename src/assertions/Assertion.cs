/*
 * Base for checks on objects of type T. A subclass's Assert reports each violation through Check
 * or AddMessage. AddMessage drops the message when the assertion is disabled or HasToAssert
 * refuses the object. Otherwise it formats the text with MessageFormat and hands it to the current
 * AssertionContext, or logs it at debug level. Enabled starts true and Severity starts at the
 * constructor's value, and subclasses may change both later. PersonAtEvent lets a subclass work
 * out a person's age at an event time.
 */
using System;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.validation;
using com.mivenia.framework.gui.service;


namespace com.mivenia.family.businessobjects.assertions
{
	public abstract class Assertion<T> : IAssertion <T> where T : class
	{
		// --- members ---

		public static ILogAdapter Logger;
		protected static readonly IResourceManager ResourceManager = ResourceService.Instance;

		private readonly string _name;
		private readonly string _description;
		private readonly string _aspectName;
		private bool _enabled;
		private Severity _severity;

		protected Assertion(string name, string description, string aspectName, Severity severity)
		{
			_name = name;
			_description = description;
			_aspectName = aspectName;
			_severity = severity;
			_enabled = true;
		}

		// --- properties (IAssertion) ---

		public string Name
		{
			get { return _name; }
		}

		public string Description
		{
			get { return _description; }
		}

		protected bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}

		protected Severity Severity
		{
			get { return _severity; }
			set { _severity = value; }
		}

		protected abstract bool HasToAssert(T objectToAssert);

		protected abstract string MessageFormat(string violationDescr, T objectToAssert);

		public abstract void Assert(T objectToAssert);

		protected void AddMessage(T objectToAssert, string message, Severity severity, IPersonEvent personEvent = null)
		{
			// Both checks run before MessageFormat, so a disabled or skipped object costs no
			// formatting.
			if (!Enabled || !HasToAssert(objectToAssert))
				return;
			var text = MessageFormat(message, objectToAssert);
			var context = AssertionContext<T>.Current;
			// The message is gathered only when a context is current and it gathers this
			// assertion's name; otherwise it is logged as "severity name: text", e.g. "Warning
			// AgeCheck: ...".
			if (context != null && context.Gathers(Name))
			{
				context.Add(new AssertionContext<T>.Message { Assertion = Name, Text = text, Severity = severity, Object = objectToAssert, Event = personEvent });
			}
			else
			{
				(Logger ?? LoggingService.Log).DebugFormat("{0} {1}: {2}", severity, Name, text);
			}
		}

		/// <summary>
		/// Reports the message with the assertion's severity where the event time fails the predicate.
		/// </summary>
		protected void Check(T objectToAssert, string message, IEventTime eventTime, Func<IEventTime, bool> predicate)
		{
			// Check always reports with the assertion's own Severity, not a value chosen by the
			// caller.
			if (!predicate(eventTime))
				AddMessage(objectToAssert, message, Severity);
		}

		protected PersonAtEvent ProducedPerson(IPerson person, IEventTime time)
		{
			return new PersonAtEvent(person);
		}

		/// <summary>
		/// A person as it stood at the date of an event.
		/// </summary>
		protected class PersonAtEvent
		{
			private readonly IPerson person;

			public PersonAtEvent(IPerson person)
			{
				this.person = person;
			}

			/// <summary>
			/// Whole years from the birth to the date; null where either is unknown.
			/// </summary>
			public int? AgeAtEvent(IEventTime time)
			{
				// The age comes from YearsBetween on the birth's event time and the given time.
				return person.Birth.EventTime.NotNull(birth => birth.YearsBetween(time));
			}
		}
	}

}
