using System;
using com.mivenia.family.businessobjects.enumerations;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.location;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.common;

namespace com.mivenia.family.businessobjects.person.ereignis
{

	/// <summary>
	/// A null-object event with auto-properties only, so every getter returns its type's default.
	/// </summary>
	public class EmptyPersonEvent : IPersonEvent, IImageProvider, INullable
	{
		#region IPersonEvent

		public Func<IPerson> GetPerson 
		{
			get;
		}

		/// <summary>
		/// The default EventType is whatever the enum's zero value is.
		/// </summary>
		public EventType EventType { get; }

		public string TitleDisplay { get; }

		public string TypeDisplay { get; }

		public string CustomTypeDisplay { get; }

		public string ClassName { get; }

		public bool CanBeDeleted { get; }

		public IEventTime EventTime { get; set; }

		public string EventTimeDisplay { get; }

		public string Bemerkung { get; }

		public Guid LocationId { get; set; }

		public ILocation Location { get; }

		public string LocationName { get; }

		public bool WithClassName { get; }

		public string TechnicalDate { get; }

		/// <summary>
		/// IsNotNull defaults to false, which marks this as the empty event.
		/// </summary>
		public bool IsNotNull { get; }
		/// <summary>
		/// PhotoPathes and PhotoDescriptions stay null until they are set and are not replaced by
		/// empty sequences.
		/// </summary>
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
			throw new System.NotImplementedException();
		}

		public bool AfterRemove(IPerson ego)
		{
			throw new System.NotImplementedException();
		}

		public bool AfterUpdate(IPerson ego, IEventTime fromDate)
		{
			throw new System.NotImplementedException();
		}

		public IPersonEvent CreateOppositeEvent()
		{
			throw new System.NotImplementedException();
		}

		public string Describe()
		{
			throw new System.NotImplementedException();
		}

		public bool LookupOppositeEvent(IPerson ego, IEventTime date, out IPerson otherPerson, out IPersonEvent otherEvent)
		{
			throw new System.NotImplementedException();
		}

		public IPerson OtherPerson(IPerson ego, out string role)
		{
			throw new System.NotImplementedException();
		}
	}
}
