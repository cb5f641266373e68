namespace com.mivenia.family.businessobjects.person
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using interfaces;

	using addresses;

	using common;

	using enums;

	using ereignis;

	using partners;

	using verwandschaft;

	using com.mivenia.framework.common.services.interfaces;
	using com.mivenia.framework.common.services;
	using com.mivenia.framework.common;
	using com.mivenia.framework.common.logging;
	using com.mivenia.framework.common.serializing;
	using com.mivenia.family.businessobjects.enumerations;
	using com.mivenia.family.businessobjects.interfaces;

	using @event;
	using verwandschaft.partner;
	using routing;

	using com.mivenia.family.businessobjects.rules;
	using com.mivenia.family.businessobjects.rules.interfaces;
using Properties;



	/// <summary>
	/// A person of a family tree. Exists in Realtion to another person in the tree.
	/// </summary>
	public partial class Person : SerializableObject, IComparable, IPerson, IPersonData, IImageProvider, INullable, ISerializable, IPersonRouting, IShortDisplay
	{
		/// <summary>
		/// Context key that marks relation check operations.
		/// </summary>
		public const string ContextRelationCheck = "relationCheck";
		public static ILogAdapter Logger;
		#region Ereignisbehandlung  ???????????????????????????????????????????
		// Code-Analysis deaktiviert wegen FT-2467
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1003" )]
		public static event PersonCreated PersonCreated;
		// Code-Analysis deaktiviert wegen FT-2467
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1003" )]
		public static event PersonOrtAngelegt PersonOrtAngelegt;
		// Code-Analysis deaktiviert wegen FT-2467
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1003" )]
		public static event PersonGeburtstagAenderung PersonGeburtstagGespeichert;
		// Code-Analysis deaktiviert wegen FT-2467
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1003" )]
		public static event PersonGeburtstagAenderung PersonGeburtstagGeloescht;
		// Code-Analysis deaktiviert wegen FT-2467
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1003" )]
		public static event PersonNameGeaendert PersonNameGeaendert;
		// Code-Analysis deaktiviert wegen FT-2467
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1003" )]
		public event PersonChange PersonChanged;
		// Code-Analysis deaktiviert wegen FT-2467
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1003" )]
		public event PersonChange PersonRelationTouched;
		// Code-Analysis deaktiviert wegen FT-2467
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1003" )]
		public static event Action<IPerson, IPersonEvent> PersonEventAdded
		{
			// Subscriptions go to a static field, so a handler keeps its target alive for the
			// lifetime of the type unless it unsubscribes.
			add
			{
				personEventAdded += value;
			}

			remove
			{
				personEventAdded -= value;
			}
		}

		/// <summary>
		/// Backing delegate for the static PersonEventAdded event; since it is static, handlers
		/// stay attached across all Person instances until removed.
		/// </summary>
		private static Action<IPerson, IPersonEvent> personEventAdded;
		// Code-Analysis deaktiviert wegen FT-2467
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1003" )]
		public event Action<IPerson, IPersonEvent, IEventTime, IEventTime> EventDateChange;
		/// <summary>
		/// Occurs when [relationship added] for a person.
		/// </summary>
		// Code-Analysis deaktiviert wegen FT-2467
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1003" )]
		public static event Action<IPerson, Relationship> RelationshipAdded;
		/// <summary>
		/// Trifft im Falle einer Beziehungsänderung zu.
		/// </summary>
		// Code-Analysis deaktiviert wegen FT-2467
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1003" )]
		public static event Action<IPerson, Relationship> RelationshipRemoving;
		/// <summary>
		/// Default is TakeMother, which matches the value "1" of BirthNameMode, so leaving the
		/// setting unset behaves like setting it to "1".
		/// </summary>
		private static BirthNameModeType birthNameMode = BirthNameModeType.TakeMother;
		// Code-Analysis deaktiviert wegen FT-2466
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Naming", "CA1720" )]
		public static Person.PersonSettings Settings
		{
			get
			{
				return settings;
			}
		}
		/// <summary>
		/// One shared settings object for all persons; it is created once and the Settings property
		/// always returns this same instance.
		/// </summary>
		private static readonly PersonSettings settings = new PersonSettings();

		#endregion

		#region Server-Man-Strings

		/// <summary>
		/// Created once per type from the assembly resources and shared by all persons and
		/// subclasses.
		/// </summary>
		protected static IResourceManager ResourceManager = ResourceManagerSupport.CreateResourceManager(Resources.ResourceManager, true);

		#endregion

		#region public static

		public static string TestImportContext { get; set; }

		/// <summary>
		/// Erwartet eine Zahl 1..3
		/// </summary>
		public static string BirthNameMode
		{
			// Setter only; the mode can be set from a text setting but not read back through this
			// property. Any value other than "1", "2" or "3", including null or " 1", throws
			// ArgumentException and leaves the previous mode in place.
			set
			{
				switch (value)
				{
					case "1":
						birthNameMode = BirthNameModeType.TakeMother;
						break;
					case "2":
						birthNameMode = BirthNameModeType.TakeFather;
						break;
					case "3":
						birthNameMode = BirthNameModeType.TakeNone;
						break;
					default:
						// The message is German text and names the rejected value; the parameter
						// name is reported as "value".
						throw new ArgumentException(String.Format("\"{0}\" ist kein gültiger Wert.", value), "value");
				}
			}
		}

		/// <summary>
		/// A single rules engine shared by every person; rules added to it apply to all instances.
		/// </summary>
		public static readonly IRulesEngine<IPerson> PersonRulesEngine = new RulesEngine<IPerson>();
		private static bool initialized;

		#endregion

		#region public

		#region 2 Vornamen

		public string NamensVorsatz { get; set; }
		public string Rufname { get; set; }
		public string ExpliziterRufname { get; }
		public string Vornamen { get; set; }

		public string WeitereVornamen { get; }

		public List<string> ListeVornamen { get; }

		public string Spitzname { get; set; }
		public string Nachname { get; set; }
		public string NamensZusatz { get; set; }
		public string Name { get; }
		public string Geburtsname { get; set; }

		public IEnumerable<Marriage> Marriages { get; }

		public IEnumerable<Partnership> Partnerships { get; }

		public string ShortDisplay { get; }

		public bool IsUnderAge { get; }

		public bool IsTempPerson
		{ get; }

		#endregion

		#region Alters-, Ereignis- & Gesundheitsangaben

		/// <summary>
		/// Gets or sets the geschlecht.
		/// </summary>
		/// <value>
		/// The geschlecht.
		/// </value>
		public Gender Geschlecht { get; set; }


		/// <summary>
		/// Gets or sets the lebt.
		/// </summary>
		/// <value>
		/// The lebt.
		/// </value>
		public bool? Lebt { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is verstorben.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is verstorben; otherwise, <c>false</c>.
		/// </value>
		public bool IstVerstorben { get; set; }
		public int? Age { get; }
		public string LebensDaten { get; }
		public string Altersangabe { get; }
		public string GrundUnbekanntesAlter { get; }
		#endregion


		#region Ereignisse

		/// <summary>
		/// Gets the person events.
		/// </summary>
		/// <value>
		/// The person events.
		/// </value>
		public IEnumerable<PersonEvent> PersonEvents { get; }

		#endregion

		#region Berufsbildung

		public string EducationDegree { get; set; }

		/// <summary>
		/// the location of education, eg. "Scientific publishing"
		/// </summary>
		public string EducationLocation { get; set; }

		/// <summary>
		/// The date of education eg: 10 january 2013
		/// </summary>
		public string EducationDate { get; set; }

		public string OccupationOne { get; set; }
		public string OccupationTwo { get; set; }

		#endregion 3 Berufsbildung

		#region 4 Adressen

		public IList<PersonAddress> AddressLocations { get; }

		#endregion

		#region 5 Kontakt

		public List<IContact> ContactData { get; }

		public IEnumerable<IContact> Phones { get; }

		public IEnumerable<IContact> EmailAddresses { get; }

		public PersonAddress PrimaryAddress { get; }

		#endregion

		#region 6 Event Zuordnung

		public IPersonEvent Birth { get; }
		public IPersonEvent Death { get; }
		#endregion


		#region 8 Bilder

		public IEnumerable<string> PhotoPathes { get; set; }

		public IEnumerable<string> PhotoDescriptions { get; set; }

		public Silhouette Silhouette { get; }

		public string ImageTitle { get; }

		private string PhotoPathesJoined { get; set; }

		private string PhotoDescriptionsJoined { get; set; }

		#endregion

		#region Sonstige

		/// <summary>
		/// Gets or sets the gedcom unique id.
		/// </summary>
		/// <value>
		/// The gedcom unique id.
		/// </value>
		public string GedcomId { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is root person.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is root person; otherwise, <c>false</c>.
		/// </value>
		public bool IsRootPerson { get; set; }

		/// <summary>
		/// Zeitstempel der letzen Änderung an diesem Datensatz.
		/// </summary>
		public DateTime? LastChange { get; set; }

		/// <summary>
		/// Gets or sets the note.
		/// </summary> 
		/// <value>The note.</value>
		public string Note { get; set; }

		public bool IsNotNull { get; }

		#endregion

		#region Nicht persistente Ereignisse

		public Guid FatherId { get; set; }

		public Guid MotherId { get; set; }

		public string DisplayingName { get; }

		#endregion

		#region Interface-Implementierungen

		/// <summary>
		/// Gets a value indicating whether this instance is male.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is male; otherwise, <c>false</c>.
		/// </value>
		public bool IsMale { get; }


		#endregion

		#endregion
		#region override declaration

		private Guid internalId;
		private bool? lebt;
		private Gender geschlecht;
		private PartnerInformations partnerInformations;
		private string namensVorsatz;
		private string rufname;
		private readonly List<string> vornamenListe = new List<string>();
		private string spitzname;
		private string nachname;
		private string namensZusatz;
		private string geburtsname;
		private readonly List<PersonAddress> addressLocations = new List<PersonAddress>();
		private readonly List<IContact> contactData = new List<IContact>();
		private readonly RelationEngine relationEngine = new RelationEngine();
		private readonly List<PersonEvent> personEvents = new List<PersonEvent>();
		private readonly List<Relationship> relationships = new List<Relationship>();
		private readonly List<IPerson> friends = new List<IPerson>();

		private Guid id;

		private Guid guid;
		public override ObjectVersion Version { get; }

		public override Guid Id
		{
			get
			{
				return this.id;
			}
			set
			{
				// Skipping equal values keeps repeated assignments of the same id from redoing the
				// guid derivation.
				if (this.id == value)
					return;

				this.id = value;
				// Re-assigning an equal id returns early, so the derived guid is only recomputed
				// on a real change; the guid always follows from the id's string form.
				this.guid = UUID.CreateGUID(id.ToString());
			}
		}

		public override IEnumerable<IAttribute> Attributes { get; }

		/// <summary>
		/// Fülle Detail
		/// </summary>
		public override IEnumerable<ISerializable> Nodes { get; }

		#endregion

		#region members

		private string educationDegree;
		/// <summary>
		/// Starts as an empty string rather than null, unlike educationDegree, so readers of this
		/// field see "" before any value is set.
		/// </summary>
		private string educationLocation = "";
		/// <summary>
		/// Static, so this text is shared across all Person instances rather than held per person.
		/// </summary>
		private static string sharedText = "";
		private string educationDate = "";
		private string occupationOne;
		private string occupationTwo;

		private string gedcomId;
		private string note;
		private string photoPathesJoined;
		private string photoDescriptionsJoined;
		private DateTime? lastChange;

		#endregion

		#region Statische Klassen in Personenklasse

		/// <summary>
		/// Represents the Realation engine
		/// </summary>

		public partial class RelationEngine
		{
			#region private

			/// <summary>
			/// Both controllers are static, so pending, processed and visited state is shared by
			/// every RelationEngine instance.
			/// </summary>
			private static readonly RelationController relationController = new RelationController();
			private static readonly RelationController backlinkController = new RelationController();

			/// <summary>
			/// If true, fast relations are being used.
			/// </summary>
			private static bool fastRelations;

			/// <summary>
			/// If true, relation plausi checks are being used.
			/// </summary>
			private static bool plausiChecks = true;

			/// <summary>
			/// If true, all updates will be processed before committing. This option adds extra
			/// overhead and will become slower, use with caution.
			/// </summary>
			private static bool update = true;

			/// <summary>
			/// Starts with a VirtualParentFixer; the CommonChildren setter refuses null, so this
			/// field is never null.
			/// </summary>
			private static ICommonChildren commonChildren = new VirtualParentFixer();

			/// <summary>
			/// Gets a value indicating whether this <see cref="RelationEngine"/> uses fast relations.
			/// </summary>
			/// <value>
			/// <c>true</c> if [fast relations] is being used; otherwise, <c>false</c>.
			/// </value>
			public static bool FastRelations
			{
				get
				{
					return fastRelations;
				}
				set
				{
					fastRelations = value;
				}
			}

			/// <summary>
			/// Gets or sets a value indicating whether this <see cref="RelationEngine"/> is plausi checks.
			/// </summary>
			/// <value>
			///   <c>true</c> if plausi checks; otherwise, <c>false</c>.
			/// </value>
			public static bool PlausiChecks
			{
				get
				{
					return plausiChecks;
				}
				set
				{
					plausiChecks = value;
				}
			}

			/// <summary>
			/// Gets or sets a value indicating whether this instance has updates.
			/// </summary>
			/// <value>
			///   <c>true</c> if updates should be processed; otherwise, <c>false</c>.
			/// </value>
			public static bool Update
			{
				get
				{
					return update;
				}
				set
				{
					update = value;
				}
			}

			public static ICommonChildren CommonChildren
			{
				get
				{
					return commonChildren;
				}
				set
				{
					// Null is rejected so that code reading CommonChildren never has to check for
					// it.
					if (value == null)
						throw new ArgumentNullException("value");

					commonChildren = value;
				}
			}

			#region private Relation Controller

			#region class RelationController

			private partial class RelationController
			{
				#region relationship

				/// <summary>
				/// Relationships waiting to be handled are taken in last-in, first-out order.
				/// </summary>
				private readonly Stack<Relationship> pending = new Stack<Relationship>();
				private readonly List<Relationship> processed = new List<Relationship>();
				/// <summary>
				/// Records, per person, which other persons were already reached, so a person pair
				/// is not walked twice when relations loop back.
				/// </summary>
				private readonly IDictionary<IPerson, HashSet<IPerson>> visited = new Dictionary<IPerson, HashSet<IPerson>>();

				public bool IsActive => this.processed.Count > 0;
				/// <summary>
				/// Nested struct that hides the outer Relationship type inside this controller; it
				/// is a pair of ego and relative that stays fixed once built.
				/// </summary>
				private partial struct Relationship
				{
					private readonly IPerson ego;
					private readonly IPerson relative;

					public IPerson Ego
					{
						get
						{
							return ego;
						}
					}

					public IPerson Relative
					{
						get
						{
							return relative;
						}
					}

				}

				#endregion
			}

			#endregion

			/// <summary>
			/// Signature for callbacks that write the reverse link of a relation from ego to
			/// relative within a role context.
			/// </summary>
			private delegate void RelationBacklinkDelegate(IPerson ego, IPerson relative, RelationRoleContext context);

			#endregion

			#endregion


		}

		#endregion

		#region custom settings

		/// <summary>
		/// Plain switches; the property defaults are false, unlike the RelationEngine's
		/// PlausiChecks and Update fields, which start as true.
		/// </summary>
		public class PersonSettings
		{
			/// <summary>
			/// Gets or sets a value indicating whether [events enabled].
			/// </summary>
			/// <value>
			///   <c>true</c> if [events enabled]; otherwise, <c>false</c>.
			/// </value>
			public bool EventsEnabled { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether [fast relation engine].
			/// </summary>
			/// <value>
			///   <c>true</c> if [fast relation engine]; otherwise, <c>false</c>.
			/// </value>
			public bool FastRelationEngine { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether [plausi checks relation engine].
			/// </summary>
			/// <value>
			///   <c>true</c> if [plausi checks relation engine]; otherwise, <c>false</c>.
			/// </value>
			public bool PlausiChecksRelationEngine { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether [update relation engine].
			/// </summary>
			/// <value>
			///   <c>true</c> if [update relation engine]; otherwise, <c>false</c>.
			/// </value>
			public bool UpdateRelationEngine { get; set; }
		}

		#endregion

		/// <summary>
		/// Decides how the birthname should be displayed.
		/// </summary>
		private enum BirthNameModeType
		{
			/// <summary>
			/// The order here matches the string values "1", "2" and "3" accepted by BirthNameMode.
			/// </summary>
			TakeMother,
			TakeFather,
			TakeNone
		}

		public int CompareTo(object obj)
		{
			throw new System.NotImplementedException();
		}

		public void AddAddressLocation(Guid locationId, string dateMovedIn)
		{
			throw new System.NotImplementedException();
		}

		public bool AddPersonEvent(PersonEvent personEvent)
		{
			throw new System.NotImplementedException();
		}

		public PersonAddress AddressAt(int idx)
		{
			throw new System.NotImplementedException();
		}

		public int AddressIndexOf(PersonAddress address)
		{
			throw new System.NotImplementedException();
		}

		public bool CanBeSaved()
		{
			throw new System.NotImplementedException();
		}

		public bool CanBeSaved(out string message)
		{
			throw new System.NotImplementedException();
		}

		public void Delete()
		{
			throw new System.NotImplementedException();
		}

		public IEnumerable<IPersonEvent> EventsOfType(EventType type)
		{
			throw new System.NotImplementedException();
		}

		public void ExchangeAddressId(Guid removeGuid, Guid addGuid, string dateMovedIn)
		{
			throw new System.NotImplementedException();
		}

		public bool HasEmail(string mail)
		{
			throw new System.NotImplementedException();
		}

		public bool HasNextAddress(PersonAddress personAddress)
		{
			throw new System.NotImplementedException();
		}

		public bool HasPhone(string number)
		{
			throw new System.NotImplementedException();
		}

		public bool HasPrevAddress(PersonAddress personAddress)
		{
			throw new System.NotImplementedException();
		}

		public void PlausibilityChecks(IBusinessobjectStatusFacility<IPerson> bosf)
		{
			throw new System.NotImplementedException();
		}

		public void RemoveAddressLocationId(Guid locationId)
		{
			throw new System.NotImplementedException();
		}

		public bool RemovePersonEvent(IPersonEvent personEvent)
		{
			throw new System.NotImplementedException();
		}

		public void Update()
		{
			throw new System.NotImplementedException();
		}

		public bool UpdatePersonEvent(IPersonEvent personEvent, IEventTime fromDate, IEventTime toDate)
		{
			throw new System.NotImplementedException();
		}

		public void AddNote(string note)
		{
			throw new System.NotImplementedException();
		}
	}
}
