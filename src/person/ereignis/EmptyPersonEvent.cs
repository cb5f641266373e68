/*
 * An event with no content: every auto-property keeps its default, so IsNotNull is false and
 * EventTime is null until one is set. The hooks run after add, remove and update, do nothing and
 * report false. Lookups for the other person or matching event yield null.
 */
using System;
using com.mivenia.family.businessobjects.enumerations;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.location;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.common;

namespace com.mivenia.family.businessobjects.person.ereignis
{

	public class EmptyPersonEvent : IPersonEvent, IImageProvider, INullable
	{
		#region IPersonEvent

		public Func<IPerson> GetPerson 
		{
			get;
		}

		public EventType EventType { get; }

		public string TitleDisplay { get; }

		public string TypeDisplay { get; }

		public string CustomTypeDisplay { get; }

		public string ClassName { get; }

		public bool CanBeDeleted { get; }

		/// <summary>
		/// EventTime, LocationId and the two photo lists are the only settable members; whatever is
		/// set is simply kept and read back.
		/// </summary>
		public IEventTime EventTime { get; set; }

		public string EventTimeDisplay { get; }

		public string Bemerkung { get; }

		public Guid LocationId { get; set; }

		public ILocation Location { get; }

		public string LocationName { get; }

		public bool WithClassName { get; }

		public string TechnicalDate { get; }

		/// <summary>
		/// IsNotNull is never assigned, so it stays false, and code that checks it treats this
		/// event as absent.
		/// </summary>
		public bool IsNotNull { get; }
		public IEnumerable<string> PhotoPathes 
		{
			get; set;
		}
		public IEnumerable<string> PhotoDescriptions 
		{
			get; set;
		}
		public bool PhotoExists 
		{
			get;
		}
		public Silhouette Silhouette
		{
			get;
		}
		public string ImageTitle 
		{
			get;
		}
		#endregion

		public bool AfterAdd(IPerson ego)
		{
			return false;
		}

		public bool AfterRemove(IPerson ego)
		{
			return false;
		}

		public bool AfterUpdate(IPerson ego, IEventTime fromDate)
		{
			return false;
		}

		/// <summary>
		/// The empty event has no other side; it answers with itself.
		/// </summary>
		public IPersonEvent CreateOppositeEvent()
		{
			// A caller that adds the opposite event gets this same empty object back.
			return this;
		}

		public string Describe()
		{
			return "";
		}

		public bool LookupOppositeEvent(IPerson ego, IEventTime date, out IPerson otherPerson, out IPersonEvent otherEvent)
		{
			otherPerson = null;
			otherEvent = null;
			// Both outs are null and the result is false, so no matching event is found on anyone.
			return false;
		}

		public IPerson OtherPerson(IPerson ego, out string role)
		{
			role = null;
			return null;
		}
	}
}
