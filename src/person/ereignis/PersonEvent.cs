using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.common;

using com.mivenia.framework.common.serializing;
using System.Collections.Generic;
using com.mivenia.framework.common.logging;
using System;
using com.mivenia.framework.common.services;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.location;
using com.mivenia.family.businessobjects.enumerations;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	/// <summary>
	/// Class PersonEvent.
	/// </summary>
	public abstract partial class PersonEvent : SerializableObject, IPersonEvent, IImageProvider, INullable, IComparable
	{

		/// <summary>
		/// These static hooks are shared by every event, so they must be assigned once at startup
		/// before locations are read or created.
		/// </summary>
		public static ILogAdapter Logger;

		/// <summary>
		/// Gets some <see cref="ILocation"/> given <see cref="Location.Id"/>
		/// </summary>
		/// <value>The get location.</value>
		public static Func<Guid, ILocation> GetLocation;

		/// <summary>
		/// Creates a new <see cref="Location"/>
		/// by supplying only the name. Returns the Id
		/// of the created instance.
		/// </summary>
		public static Func<string, Guid> CreateLocation;


		/// <summary>
		/// An Action that is made, should the <see cref="IEventTime"/> change.
		/// The PersonEvent is responsible for the update.
		/// parameterlist: PersonEvent.EventTime.OLD, PersonEvent.EventTime.NEW (it is not yet changed)
		/// </summary>
		internal event Action<PersonEvent, IEventTime, IEventTime> EventTimeChanging;


		#region Constructors

		protected static IResourceManager ResourceManager;


		private Guid locationId;
		#endregion

		#region TechnicalDate
		private DateTime? dateTime;
		private string bemerkung;
		private string techdate;
		private string photoDescriptionsJoined;
		private string photoPathesJoined;

		public virtual string CustomTypeDisplay
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Adds a trailing separator only when there is a name, so a missing location leaves no
		/// dangling comma.
		/// </summary>
		private string LocationDisplay
		{
			get
			{
				return (string.IsNullOrEmpty(LocationName) ? "" : LocationName + ", ");
			}
		}

		private string DateDisplay
		{
			get
			{
				return EventTime.DateDisplay();
			}
		}

		public IEnumerable<string> PhotoPathes
		{
			get;
			set;
		}

		public IEnumerable<string> PhotoDescriptions
		{
			get;
			set;
		}

		public Silhouette Silhouette
		{
			get
			{
				// Births get the child silhouette and deaths the grave; every other event type
				// gets none.
				return (PersonEvent.IsBirth(this) ? Silhouette.Child :
				   (PersonEvent.IsDeath(this) ? Silhouette.Grave : Silhouette.None));
			}
		}

		public string ImageTitle
		{
			get
			{
				// Because + binds tighter than ??, the fallback applies to the whole joined
				// string, so a null ClassName just adds nothing. Trim then removes the newlines
				// left by empty parts.
				var tit = TitleDisplay + "\n" +
					TypeDisplay + "\n" +
					ClassName ?? "";
				tit = tit.Trim();
				// DateDisplay calls EventTime.DateDisplay() again on each read, and EventTime builds a
				// new object every time.
				if (!string.IsNullOrEmpty(DateDisplay))
				{
					tit = tit + "\n" +
						DateDisplay;
				}
				return tit;
			}
		}

		private string PhotoPathesJoined
		{
			get { return photoPathesJoined; }
			set { photoPathesJoined = value; }
		}

		private string PhotoDescriptionsJoined
		{
			get { return photoDescriptionsJoined; }
			set { photoDescriptionsJoined = value; }
		}
		#endregion Properties

		public Func<IPerson> GetPerson { get;internal set;}

		public virtual string TitleDisplay { get; }

		public string TypeDisplay { get; }


		public virtual string ClassName
		{
			get;
			set;
		}

		public virtual bool CanBeDeleted
		{
			get;
		}
		public string TechnicalDate
		{
			get { return techdate; }
			set { techdate = value; }
		}

		/// <summary>
		/// Gets or sets the EventTime of this PersonEvent.
		/// Setting the EventTime sets the TechnicalDate as well,
		/// using <see cref="IEventTime.TechnicalDate"/>
		/// </summary>
		/// <value>The event time.</value>
		public IEventTime EventTime
		{
			get
			{
				// A fresh EventTime is built on every read from the stored timestamp and technical
				// date, so changing the returned object does not change this event.
				return new EventTime(dateTime, techdate);
			}
			set
			{
				// Handlers are called before the fields change, so the old time, passed through
				// EventTime, and the new value can both be seen.
				var handler = EventTimeChanging;
				if (handler != null)
					handler(this, EventTime, value);
				// A null value clears both the timestamp and the technical date.
				dateTime = value == null ? null : value.TimeStamp;
				techdate = value == null ? null : value.TechnicalDate;
			}
		}

		public string EventTimeDisplay { get; }
		

		public virtual string Bemerkung 
		{
			get {return bemerkung;}
			set {
				bemerkung = value;
			}
		}

		/// <summary>
		/// Gets or sets the EventType of this PersonEvent 
		/// </summary>
		/// <value>The type of the event.</value>
		public abstract EventType EventType
		{
			get;
		}

		/// <summary>
		/// Identifier for the <see cref="Location"/>
		/// </summary>
		/// <value>The location id.</value>
		public Guid LocationId
		{
			get
			{
				return locationId;
			}
			set
			{
				locationId = value;
			}
		}
		/// <summary>
		/// The <see cref="locationId"/> representing the <see cref="Location"/>
		/// </summary>
		/// <value>The location.</value>
		public ILocation Location
		{
			get
			{
				// Returns null when no lookup delegate is assigned, so LocationName is null too.
				return GetLocation == null ? null : GetLocation(LocationId);
			}
		}
		/// <summary>
		/// Gets the name of the location.
		/// </summary>
		/// <value>The name of the location.</value>
		public string LocationName
		{
			get
			{
				var location = Location;
				return location == null ? null : location.Name;
			}
			set
			{
				// Setting a name creates a location and stores the new id; when CreateLocation is
				// unassigned, the assignment is ignored without an error.
				if (CreateLocation != null)
					LocationId = CreateLocation(value);
			}
		}
		public virtual bool WithClassName
		{
			get;
		}
		#region ISerializable

		public override ObjectVersion Version
		{
			get
			{
				return new ObjectVersion(4, 7);
			}
		}
		public override IEnumerable<IAttribute> Attributes
		{
			get
			{
				// EventType and LocationId have no Version, so they are written for every version;
				// the photo data and Deprecated carry the versions they belong to.
				yield return
					new XmlAttribute<Person, string>
					{
						Name = "EventType",
						Value = this.EventType.ToString(),
					};
				yield return
					new XmlAttribute<Person, string>
					{
						Name = "TechnicalDate",
						Value = this.TechnicalDate,
					};
				yield return
					new XmlAttribute<Person, string>
					{
						Name = "PhotoPathes",
						Value = this.PhotoPathesJoined,
						Version = new ObjectVersion(2, 7),
					};
				yield return
					new XmlAttribute<Person, string>
					{
						Name = "PhotoDescriptions",
						Value = this.PhotoDescriptionsJoined,
						Version = new ObjectVersion(2, 7),
					};
				yield return
					new XmlAttribute<Person, Guid>
					{
						Name = "LocationId",
						Value = this.LocationId,
					};
				yield return
					new XmlAttribute<Person, bool>
					{
						Name = "Deprecated",
						Value = false,
						Version = new ObjectVersion(3, 7),
					};
			}
		}
		public override IEnumerable<ISerializable> Nodes
		{
			get
			{
				yield break;
			}
		}

		#endregion
		#region Utility Methods
		/// <summary>
		/// Returns true, if the PersonEvent is of the EventType
		/// </summary>
		/// <param name="personEvent">the examined PersonEvent</param>
		/// <returns>Returns true, if the PersonEvent is of the EventType</returns>
		private static bool IsType(PersonEvent personEvent, EventType eventType)
		{
			// A null event matches no type, so all the Is... helpers return false for null.
			if (personEvent == null)
				return false;
			return (personEvent.EventType == eventType);
		}
		/// <summary>
		/// Returns true, if the PersonEvent is a birth.
		/// </summary>
		/// <param name="personEvent"></param>
		/// <returns></returns>
		public static bool IsBirth(PersonEvent personEvent)
		{
			return PersonEvent.IsType(personEvent, EventType.Birth);
		}
		public static bool IsDeath(PersonEvent personEvent)
		{
			return PersonEvent.IsType(personEvent, EventType.Death);
		}
		public static bool IsEngagementMale(PersonEvent personEvent, Person collectionManagerPerson)
		{
			// Combines the type check with the partner sex check; the && stops IsMale from being
			// called on a null event.
			return PersonEvent.IsType(personEvent, EventType.Engagement) &&
				personEvent.IsMale(collectionManagerPerson);
		}
		public static bool IsEngagementFemale(PersonEvent personEvent, Person collectionManagerPerson)
		{
			return PersonEvent.IsType(personEvent, EventType.Engagement) &&
				!personEvent.IsMale(collectionManagerPerson);
		}
		public static bool IsEngagementBoth(PersonEvent personEvent)
		{
			return PersonEvent.IsType(personEvent, EventType.Engagement) &&
				personEvent.WithBothPartner;
		}
		public static bool IsEngagementOnlyOne(PersonEvent personEvent)
		{
			return PersonEvent.IsType(personEvent, EventType.Engagement) &&
				(!personEvent.WithBothPartner);
		}
		public static bool IsEngagementMarried(PersonEvent personEvent)
		{
			return PersonEvent.IsType(personEvent, EventType.Engagement) &&
				personEvent.WithClassName;
		}
		public static bool IsEngagement(PersonEvent personEvent)
		{
			return PersonEvent.IsType(personEvent, EventType.Engagement);
		}
		public static bool IsWedding(PersonEvent personEvent)
		{
			return PersonEvent.IsType(personEvent, EventType.Marriage);
		}
		public static bool IsDivorce(PersonEvent personEvent)
		{
			return PersonEvent.IsType(personEvent, EventType.Divorce);
		}
		#endregion

		#region IComparable
		public int CompareTo(object obj)
		{
			// Null, other types, empty events and an Unknown event type all compare as equal, so
			// these never move during a sort.
			if (obj == null)
				return 0;
			var compObject = obj as PersonEvent;
			if (compObject == null)
				return 0;
			if (!compObject.IsNotNull)
				return 0;
			if (this.EventType == EventType.NotDefined)
				return 0;
			// Nullable.Compare puts events without a timestamp before events that have one.
			return Nullable.Compare(this.EventTime.TimeStamp, compObject.EventTime.TimeStamp);
		}
		#endregion
		public virtual bool WithBothPartner
		{
			get { throw new System.NotImplementedException(); }
		}

		internal bool IsMale(Person person)
		{
			throw new System.NotImplementedException();
		}

		public bool IsNotNull
		{
			get
			{
				// An event counts as real when its type is anything other than Unknown.
				return EventType != EventType.NotDefined;
			}
		}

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
