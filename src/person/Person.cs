namespace com.mivenia.family.businessobjects.person
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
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
		#region Ereignisbehandlung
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
		public static event PersonGeloescht PersonGeloescht;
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

		public string NamensVorsatz
		{
			get { return namensVorsatz; }
			set { SetName(ref namensVorsatz, value); }
		}

		/// <summary>
		/// Without an explicit Rufname the first given name is the Rufname.
		/// </summary>
		public string Rufname
		{
			get { return string.IsNullOrEmpty(rufname) ? vornamenListe.FirstOrDefault() : rufname; }
			set { SetName(ref rufname, value); }
		}

		public string ExpliziterRufname
		{
			get { return rufname; }
		}

		/// <summary>
		/// The given names, separated by blanks (or commas when set).
		/// </summary>
		public string Vornamen
		{
			get { return string.Join(" ", vornamenListe); }
			set
			{
				vornamenListe.Clear();
				vornamenListe.AddRange((value ?? "").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries));
				NameChanged();
			}
		}

		/// <summary>
		/// The given names other than the Rufname.
		/// </summary>
		public string WeitereVornamen
		{
			get { return string.Join(" ", vornamenListe.Where(vorname => vorname != Rufname)); }
		}

		public List<string> ListeVornamen
		{
			get { return new List<string>(vornamenListe); }
		}

		public string Spitzname
		{
			get { return spitzname; }
			set { SetName(ref spitzname, value); }
		}

		public string Nachname
		{
			get { return nachname; }
			set { SetName(ref nachname, value); }
		}

		public string NamensZusatz
		{
			get { return namensZusatz; }
			set { SetName(ref namensZusatz, value); }
		}

		/// <summary>
		/// The full name: all given names, Vorsatz, Nachname and Zusatz.
		/// </summary>
		public string Name
		{
			get { return JoinNames(Vornamen, NamensVorsatz, Nachname, NamensZusatz); }
		}

		/// <summary>
		/// Without an explicit birth name, BirthNameMode decides whose Nachname it is: the mother's,
		/// the father's or nobody's.
		/// </summary>
		public string Geburtsname
		{
			get
			{
				if (!string.IsNullOrEmpty(geburtsname) || birthNameMode == BirthNameModeType.TakeNone)
					return geburtsname;
				var parent = birthNameMode == BirthNameModeType.TakeMother ? BiologicalMother : BiologicalFather;
				return parent == null ? geburtsname : parent.Nachname;
			}
			set { SetName(ref geburtsname, value); }
		}

		public IEnumerable<Marriage> Marriages
		{
			get { return personEvents.OfType<Marriage>(); }
		}

		public IEnumerable<Partnership> Partnerships
		{
			get { return personEvents.OfType<Partnership>(); }
		}

		public string ShortDisplay
		{
			get { return JoinNames(Rufname, Nachname); }
		}

		public bool IsUnderAge
		{
			get { return Age < 18; }
		}

		/// <summary>
		/// A person that has no id yet, such as a placeholder, is only temporary.
		/// </summary>
		public bool IsTempPerson
		{
			get { return Id == Guid.Empty; }
		}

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
		public bool? Lebt
		{
			// A death event means dead, whatever was set.
			get { return Death.IsNotNull ? false : lebt; }
			set { lebt = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is verstorben.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is verstorben; otherwise, <c>false</c>.
		/// </value>
		public bool IstVerstorben
		{
			get { return Lebt == false; }
			set { lebt = !value; }
		}

		public int? Age
		{
			get
			{
				string grund;
				return AgeAndReason(out grund);
			}
		}

		/// <summary>
		/// Birth and death, e.g. "* 12.03.1900 † 05.06.1970"; a death without a date shows the cross
		/// alone.
		/// </summary>
		public string LebensDaten
		{
			get { return ((Birth.IsNotNull ? "* " + Birth.EventTimeDisplay + " " : "") + (IstVerstorben ? "† " + Death.EventTimeDisplay : "")).Trim(); }
		}

		public string Altersangabe
		{
			get { return Age.HasValue ? string.Format(ResourceManager.GetString("AgeInYears"), Age) : GrundUnbekanntesAlter; }
		}

		/// <summary>
		/// Why the age is unknown; null where it is known.
		/// </summary>
		public string GrundUnbekanntesAlter
		{
			get
			{
				string grund;
				AgeAndReason(out grund);
				return grund;
			}
		}
		#endregion


		#region Ereignisse

		/// <summary>
		/// Gets the person events.
		/// </summary>
		/// <value>
		/// The person events.
		/// </value>
		public IEnumerable<PersonEvent> PersonEvents
		{
			get { return personEvents; }
		}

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

		/// <summary>
		/// The addresses in the order of their moving-in dates; those without a date come first.
		/// </summary>
		public IList<PersonAddress> AddressLocations
		{
			get { return addressLocations.OrderBy(address => new EventTime(null, address.DateMovedIn).TimeStamp).ToList(); }
		}

		#endregion

		#region 5 Kontakt

		public List<IContact> ContactData
		{
			get { return contactData; }
		}

		public IEnumerable<IContact> Phones
		{
			get { return contactData.Where(contact => contact.Type == TypeOfContact.LandlinePhone || contact.Type == TypeOfContact.MobilePhone); }
		}

		public IEnumerable<IContact> EmailAddresses
		{
			get { return contactData.Where(contact => contact.Type == TypeOfContact.Email); }
		}

		/// <summary>
		/// The address moved into last.
		/// </summary>
		public PersonAddress PrimaryAddress
		{
			get { return AddressLocations.LastOrDefault(); }
		}

		#endregion

		#region 6 Event Zuordnung

		public IPersonEvent Birth
		{
			get { return EventsOfType(EventType.Birth).FirstOrDefault() ?? new EmptyPersonEvent(); }
		}

		public IPersonEvent Death
		{
			get { return EventsOfType(EventType.Death).FirstOrDefault() ?? new EmptyPersonEvent(); }
		}
		#endregion


		#region 8 Bilder

		public IEnumerable<string> PhotoPathes
		{
			get { return Split(PhotoPathesJoined); }
			set { PhotoPathesJoined = Joined(value); }
		}

		public IEnumerable<string> PhotoDescriptions
		{
			get { return Split(PhotoDescriptionsJoined); }
			set { PhotoDescriptionsJoined = Joined(value); }
		}

		/// <summary>
		/// By age group (under age, adult, from 65 on), gender and alive, dead or unknown; none where
		/// the gender is unknown.
		/// </summary>
		public Silhouette Silhouette
		{
			get
			{
				if (Geschlecht == Gender.Unknown)
					return Silhouette.None;
				var group = IsUnderAge ? 0 : (Age >= 65 ? 2 : 1);
				var state = Lebt == true ? 0 : (Lebt == false ? 1 : 2);
				return silhouettes[(group * 2 + (int)Geschlecht) * 3 + state];
			}
		}

		public string ImageTitle
		{
			get { return (Name + "\n" + LebensDaten).Trim(); }
		}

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

		public bool IsNotNull
		{
			get { return true; }
		}

		#endregion

		#region Nicht persistente Ereignisse

		public Guid FatherId { get; set; }

		public Guid MotherId { get; set; }

		/// <summary>
		/// Rufname and Nachname, with the birth name where it differs.
		/// </summary>
		public string DisplayingName
		{
			get
			{
				var geborene = Geburtsname;
				return JoinNames(Rufname, NamensVorsatz, Nachname, NamensZusatz,
					string.IsNullOrEmpty(geborene) || geborene == Nachname ? null : ResourceManager.GetString("BornAs") + " " + geborene);
			}
		}

		#endregion

		#region Interface-Implementierungen

		/// <summary>
		/// Gets a value indicating whether this instance is male.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is male; otherwise, <c>false</c>.
		/// </value>
		public bool IsMale
		{
			get { return Geschlecht == Gender.Male; }
		}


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

		/// <summary>
		/// Boy, girl, male, female, male senior, female senior; each alive, dead and unknown.
		/// </summary>
		private static readonly Silhouette[] silhouettes =
		{
			Silhouette.Boy, Silhouette.BoyDead, Silhouette.BoyUnknown, Silhouette.Girl, Silhouette.GirlDead, Silhouette.GirlUnknown,
			Silhouette.Male, Silhouette.MaleDead, Silhouette.MaleUnknown, Silhouette.Female, Silhouette.FemaleDead, Silhouette.FemaleUnknown,
			Silhouette.MaleSenior, Silhouette.MaleSeniorDead, Silhouette.MaleSeniorUnknown,
			Silhouette.FemaleSenior, Silhouette.FemaleSeniorDead, Silhouette.FemaleSeniorUnknown,
		};

		private Guid id;

		private Guid guid;
		public override ObjectVersion Version
		{
			get { return Serialization.LowSwampVersion; }
		}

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

		/// <summary>
		/// The person's own data; the explicit Rufname and Geburtsname, not the derived ones.
		/// </summary>
		public override IEnumerable<IAttribute> Attributes
		{
			get
			{
				return new[]
				{
					Attribute("NamensVorsatz", NamensVorsatz),
					Attribute("Rufname", ExpliziterRufname),
					Attribute("Vornamen", Vornamen),
					Attribute("Spitzname", Spitzname),
					Attribute("Nachname", Nachname),
					Attribute("NamensZusatz", NamensZusatz),
					Attribute("Geburtsname", geburtsname),
					Attribute("Geschlecht", Geschlecht.ToString()),
					Attribute("Lebt", lebt),
					Attribute("GedcomId", GedcomId),
					Attribute("IsRootPerson", IsRootPerson),
					Attribute("Note", Note),
					Attribute("EducationDegree", EducationDegree),
					Attribute("EducationLocation", EducationLocation),
					Attribute("EducationDate", EducationDate),
					Attribute("OccupationOne", OccupationOne),
					Attribute("OccupationTwo", OccupationTwo),
					Attribute("PhotoPathes", PhotoPathesJoined),
					Attribute("PhotoDescriptions", PhotoDescriptionsJoined),
					Attribute("LastChange", LastChange),
				};
			}
		}

		/// <summary>
		/// Fülle Detail
		/// </summary>
		public override IEnumerable<ISerializable> Nodes
		{
			get
			{
				// Events, addresses, contact data and relationships, then the partner informations.
				foreach (var node in personEvents.Cast<ISerializable>().Concat(addressLocations).Concat(contactData).Concat(relationships))
					yield return node;
				if (partnerInformations != null)
					yield return partnerInformations;
			}
		}

		private static IAttribute Attribute<T>(string name, T value)
		{
			return new XmlAttribute<Person, T> { Name = name, Value = value };
		}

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

				public bool IsActive
				{
					get { return this.processed.Count > 0; }
				}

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

		/// <summary>
		/// Persons sort by Nachname, then by their full name.
		/// </summary>
		public int CompareTo(object obj)
		{
			var other = obj as Person;
			if (other == null)
				return 1;
			var result = string.Compare(Nachname, other.Nachname, StringComparison.CurrentCulture);
			return result != 0 ? result : string.Compare(Name, other.Name, StringComparison.CurrentCulture);
		}

		public void AddAddressLocation(Guid locationId, string dateMovedIn)
		{
			addressLocations.Add(new PersonAddress { LocationId = locationId, DateMovedIn = dateMovedIn, GetPerson = () => this });
			Update();
		}

		/// <summary>
		/// Adds the event to this person and lets it follow up, e.g. with the partner's event.
		/// </summary>
		public bool AddPersonEvent(PersonEvent personEvent)
		{
			if (personEvent == null || personEvents.Contains(personEvent))
				return false;
			personEvent.GetPerson = () => this;
			personEvent.EventTimeChanging += OnEventTimeChanging;
			personEvents.Add(personEvent);
			personEvent.AfterAdd(this);
			if (personEventAdded != null)
				personEventAdded(this, personEvent);
			if (personEvent is MoveToPlace && PersonOrtAngelegt != null)
				PersonOrtAngelegt((MoveToPlace)personEvent, this);
			OnBirthday(personEvent, personEvent.EventTime, PersonGeburtstagGespeichert);
			Update();
			return true;
		}

		public PersonAddress AddressAt(int idx)
		{
			return AddressLocations[idx];
		}

		public int AddressIndexOf(PersonAddress address)
		{
			return AddressLocations.IndexOf(address);
		}

		public bool CanBeSaved()
		{
			string message;
			return CanBeSaved(out message);
		}

		/// <summary>
		/// A person needs some name to be saved.
		/// </summary>
		public bool CanBeSaved(out string message)
		{
			var hasName = !string.IsNullOrWhiteSpace(Name + spitzname + geburtsname);
			message = hasName ? null : ResourceManager.GetString("PersonWithoutName");
			return hasName;
		}

		/// <summary>
		/// Removes the person's events (and so their partners' matching ones) and its relations.
		/// </summary>
		public void Delete()
		{
			foreach (var personEvent in personEvents.ToArray())
				RemovePersonEvent(personEvent);
			RemoveAllRelations();
			if (PersonGeloescht != null)
				PersonGeloescht(this);
		}

		public IEnumerable<IPersonEvent> EventsOfType(EventType type)
		{
			return personEvents.Where(personEvent => personEvent.EventType == type);
		}

		public void ExchangeAddressId(Guid removeGuid, Guid addGuid, string dateMovedIn)
		{
			RemoveAddressLocationId(removeGuid);
			AddAddressLocation(addGuid, dateMovedIn);
		}

		public bool HasEmail(string mail)
		{
			return HasContact(EmailAddresses, mail);
		}

		public bool HasNextAddress(PersonAddress personAddress)
		{
			var index = AddressIndexOf(personAddress);
			return index >= 0 && index < addressLocations.Count - 1;
		}

		public bool HasPhone(string number)
		{
			return HasContact(Phones, number);
		}

		public bool HasPrevAddress(PersonAddress personAddress)
		{
			return AddressIndexOf(personAddress) > 0;
		}

		/// <summary>
		/// Raises PersonCreated.
		/// </summary>
		public Person()
		{
			if (PersonCreated != null)
				PersonCreated(this);
		}

		/// <summary>
		/// Registers the person rules in PersonRulesEngine once, before Person is first used.
		/// </summary>
		static Person()
		{
			if (!initialized)
			{
				PersonRulesEngine.Add(new businessobjects.rules.person.WithoutBirthdayInformation());
				PersonRulesEngine.Add(new businessobjects.rules.person.WithoutGenderInformation());
				PersonRulesEngine.Add(new businessobjects.rules.person.WithoutPortrait());
				PersonRulesEngine.Add(new businessobjects.rules.person.MissingDateOfDeath());
				PersonRulesEngine.Add(new businessobjects.rules.person.NoFutureDates());
				PersonRulesEngine.Add(new businessobjects.rules.person.EachEventWithDateInformation());
				PersonRulesEngine.Add(new businessobjects.rules.person.MinimumParentAge(12));
				PersonRulesEngine.Add(new businessobjects.rules.person.MaximumParentAge(businessobjects.rules.Rules.MaximumAgeFather, 80, Gender.Male));
				PersonRulesEngine.Add(new businessobjects.rules.person.MaximumParentAge(businessobjects.rules.Rules.MaximumAgeMother, 60, Gender.Female));
				PersonRulesEngine.Add(new businessobjects.rules.person.MaximumAgeDelta(businessobjects.rules.Rules.MaximumAgeDeltaSiblings, 40, person => person.AllSiblings.Select(r => r.Relative)));
				PersonRulesEngine.Add(new businessobjects.rules.person.MaximumAgeDelta(businessobjects.rules.Rules.MaximumAgeDeltaPartners, 50, person => person.Partner.Select(r => r.Relative)));
				initialized = true;
			}
		}

		/// <summary>
		/// Runs the enabled rules of the enabled PersonRulesEngine on this person.
		/// </summary>
		public void PlausibilityChecks(IBusinessobjectStatusFacility<IPerson> bosf)
		{
			if (PersonRulesEngine.EngineEnabled)
			{
				// Validate checks the rule's own Enabled flag.
				foreach (var rule in PersonRulesEngine.Rules)
				{
					rule.Validate(bosf, this);
				}
			}
		}

		public void RemoveAddressLocationId(Guid locationId)
		{
			addressLocations.RemoveAll(address => address.LocationId == locationId);
			Update();
		}

		/// <summary>
		/// Events that cannot be deleted, such as the death, stay.
		/// </summary>
		public bool RemovePersonEvent(IPersonEvent personEvent)
		{
			var removed = personEvent as PersonEvent;
			if (removed == null || !removed.CanBeDeleted || !personEvents.Remove(removed))
				return false;
			removed.EventTimeChanging -= OnEventTimeChanging;
			removed.AfterRemove(this);
			OnBirthday(removed, removed.EventTime, PersonGeburtstagGeloescht);
			Update();
			return true;
		}

		/// <summary>
		/// Marks the person as changed now.
		/// </summary>
		public void Update()
		{
			LastChange = DateTime.Now;
			if (PersonChanged != null)
				PersonChanged(this);
		}

		/// <summary>
		/// Moves the event from fromDate to toDate; a matching event of the partner follows.
		/// </summary>
		public bool UpdatePersonEvent(IPersonEvent personEvent, IEventTime fromDate, IEventTime toDate)
		{
			var updated = personEvent as PersonEvent;
			if (updated == null || !personEvents.Contains(updated))
				return false;
			// Set without this person's handler, which would come back here.
			updated.EventTimeChanging -= OnEventTimeChanging;
			updated.EventTime = toDate;
			updated.EventTimeChanging += OnEventTimeChanging;
			updated.AfterUpdate(this, fromDate);
			if (EventDateChange != null)
				EventDateChange(this, updated, fromDate, toDate);
			OnBirthday(updated, toDate, PersonGeburtstagGespeichert);
			Update();
			return true;
		}

		/// <summary>
		/// A date set directly on an event of this person is updated as by UpdatePersonEvent.
		/// </summary>
		private void OnEventTimeChanging(PersonEvent personEvent, IEventTime fromDate, IEventTime toDate)
		{
			UpdatePersonEvent(personEvent, fromDate, toDate);
		}

		public void AddNote(string note)
		{
			Note = string.IsNullOrEmpty(Note) ? note : Note + Environment.NewLine + note;
		}

		private void SetName(ref string name, string value)
		{
			name = value;
			NameChanged();
		}

		private void NameChanged()
		{
			Update();
			if (Settings.EventsEnabled && PersonNameGeaendert != null)
				PersonNameGeaendert(this, Name);
		}

		private static string JoinNames(params string[] names)
		{
			return string.Join(" ", names.Where(name => !string.IsNullOrEmpty(name)));
		}

		/// <summary>
		/// The age from the birth up to the death, or up to today while not dead; where it is
		/// unknown, the reason.
		/// </summary>
		private int? AgeAndReason(out string grund)
		{
			var birth = Birth.EventTime;
			var age = birth == null ? null : (IstVerstorben ? birth.YearsBetween(Death.EventTime) : birth.YearsSince());
			grund = age.HasValue ? null : ResourceManager.GetString(birth == null || !birth.HasValue ? "BirthDateUnknown" : "DeathDateUnknown");
			return age;
		}

		/// <summary>
		/// Tells the handler the date of a birth event, where it has one.
		/// </summary>
		private void OnBirthday(PersonEvent personEvent, IEventTime date, PersonGeburtstagAenderung handler)
		{
			if (handler != null && PersonEvent.IsBirth(personEvent) && date != null && date.TimeStamp.HasValue)
				handler(date.TimeStamp.Value, this);
		}

		private static bool HasContact(IEnumerable<IContact> contacts, string display)
		{
			return display != null && contacts.Any(contact => string.Equals(contact.Display, display.Trim(), StringComparison.OrdinalIgnoreCase));
		}

		internal static IEnumerable<string> Split(string joined)
		{
			return string.IsNullOrEmpty(joined) ? new string[0] : joined.Split('|');
		}

		internal static string Joined(IEnumerable<string> parts)
		{
			return parts == null ? null : string.Join("|", parts);
		}
	}
}
