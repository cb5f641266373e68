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
using com.mivenia.family.businessobjects.person.enums;
using System.Linq;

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
			get { return Person.Split(PhotoPathesJoined); }
			set { PhotoPathesJoined = Person.Joined(value); }
		}

		public IEnumerable<string> PhotoDescriptions
		{
			get { return Person.Split(PhotoDescriptionsJoined); }
			set { PhotoDescriptionsJoined = Person.Joined(value); }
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
				var title = TitleDisplay + "\n" +
					TypeDisplay + "\n" +
					ClassName ?? "";
				title = title.Trim();
				// DateDisplay calls EventTime.DateDisplay() again on each read, and EventTime builds a
				// new object every time.
				if (!string.IsNullOrEmpty(DateDisplay))
				{
					title = title + "\n" +
						DateDisplay;
				}
				return title;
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

		/// <summary>
		/// The remark stands as the title; empty parts drop out of ImageTitle.
		/// </summary>
		public virtual string TitleDisplay
		{
			get { return Bemerkung; }
		}

		public string TypeDisplay
		{
			get { return new EventTypeConverter().ConvertToString(EventType); }
		}


		public virtual string ClassName
		{
			get;
			set;
		}

		public virtual bool CanBeDeleted
		{
			get { return true; }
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

		public string EventTimeDisplay
		{
			get { return DateDisplay; }
		}
		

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
			get { return false; }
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
			// Null, other types, empty events and a NotDefined event type all compare as equal, so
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
			get { return false; }
		}

		/// <summary>
		/// Whether the given person, or without one the person of this event, is male.
		/// </summary>
		internal bool IsMale(Person person)
		{
			var subject = person ?? Owner;
			return subject != null && subject.Geschlecht == Gender.Male;
		}

		/// <summary>
		/// The person that holds this event, null before it is added to one.
		/// </summary>
		protected IPerson Owner
		{
			get { return GetPerson == null ? null : GetPerson(); }
		}

		public bool IsNotNull
		{
			get
			{
				// An event counts as real when its type is anything other than NotDefined.
				return EventType != EventType.NotDefined;
			}
		}

		/// <summary>
		/// Where the event has another person, the matching event is added to that person; finding
		/// it already there (it is the one that added this) stops the round.
		/// </summary>
		public virtual bool AfterAdd(IPerson ego)
		{
			IPerson otherPerson;
			IPersonEvent otherEvent;
			if (LookupOppositeEvent(ego, EventTime, out otherPerson, out otherEvent) || otherPerson == null)
				return false;
			return otherPerson.AddPersonEvent((PersonEvent)CreateOppositeEvent());
		}

		/// <summary>
		/// Removes the matching event of the other person; this one is already gone from ego, so the
		/// other's hook finds nothing more to remove.
		/// </summary>
		public bool AfterRemove(IPerson ego)
		{
			IPerson otherPerson;
			IPersonEvent otherEvent;
			return LookupOppositeEvent(ego, EventTime, out otherPerson, out otherEvent) && otherPerson.RemovePersonEvent(otherEvent);
		}

		/// <summary>
		/// Moves the matching event, still at fromDate, to this event's date; this one no longer has
		/// fromDate, so the other's hook stops there.
		/// </summary>
		public bool AfterUpdate(IPerson ego, IEventTime fromDate)
		{
			IPerson otherPerson;
			IPersonEvent otherEvent;
			// Where the date stayed, the opposite event has nothing to follow.
			if (fromDate != null && fromDate.TimeStamp == EventTime.TimeStamp && fromDate.TechnicalDate == EventTime.TechnicalDate)
				return false;
			return LookupOppositeEvent(ego, fromDate, out otherPerson, out otherEvent) && otherPerson.UpdatePersonEvent(otherEvent, fromDate, EventTime);
		}

		/// <summary>
		/// A copy with the same date, place, remark and partners, not yet on any person.
		/// </summary>
		public virtual IPersonEvent CreateOppositeEvent()
		{
			var opposite = (PersonEvent)MemberwiseClone();
			opposite.EventTimeChanging = null;
			opposite.GetPerson = null;
			return opposite;
		}

		public string Describe()
		{
			// Without a date the separators left at the end are cut off.
			return ((WithClassName ? CustomTypeDisplay : TypeDisplay) + ": " + LocationDisplay + DateDisplay).TrimEnd(' ', ',', ':');
		}

		/// <summary>
		/// The other person's event of the same type, at the same date, whose other person is ego.
		/// </summary>
		public bool LookupOppositeEvent(IPerson ego, IEventTime date, out IPerson otherPerson, out IPersonEvent otherEvent)
		{
			string role;
			var other = otherPerson = OtherPerson(ego, out role);
			otherEvent = other == null ? null : other.EventsOfType(EventType).FirstOrDefault(e =>
				e.OtherPerson(other, out role) == ego && e.EventTime.TimeStamp == date.TimeStamp && e.TechnicalDate == date.TechnicalDate);
			return otherEvent != null;
		}

		/// <summary>
		/// The person on the other side of this event as ego sees it, and its role; none here.
		/// </summary>
		public virtual IPerson OtherPerson(IPerson ego, out string role)
		{
			role = null;
			return null;
		}

		/// <summary>
		/// A partner's role by gender: husband or wife; null where the gender is unknown.
		/// </summary>
		protected static string PartnerRole(IPerson partner)
		{
			if (partner == null || partner.Geschlecht == Gender.Unknown)
				return null;
			return Utils.ResourceManager.GetString(partner.Geschlecht == Gender.Male ? "Husband" : "Wife");
		}
	}
}
