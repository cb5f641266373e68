using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.common;
using com.mivenia.family.businessobjects.enumerations;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.person;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.serializing;
using com.mivenia.framework.common.services;
using com.mivenia.framework.common.services.interfaces;


namespace com.mivenia.family.businessobjects.location
{
	public partial class Location : SerializableObject, ILocation, IImageProvider, INullable, IShortDisplay, IRelatable, IComparable
	{

		#region Event to notify listeners of changes
		/// <summary>
		/// Raised only through NotifyChanged; the property setters do not raise it.
		/// </summary>
		public event Action<Location> Changed;

		protected void NotifyChanged ()
		{
		    // Skips raising the event when no handler is attached.
		    if (this.Changed != null)
		    {
		        this.Changed (this);
		    }
		}
	    #endregion

		protected static readonly IResourceManager ResourceManager = ResourceService.Instance;

	    public static string LocationContextDisableChanges;

		string _name;

		private readonly List<LocationComponent> _locationComponents;

		private Guid _id;
		private string _customName;
		private string _geocodedName;
		private string _streetHnr;
		private GeoCoordinate _coordinate;
		private GeoRange _range;
		private Location _parentLocation;
		private bool _wasImportedFromMivenia;
		private string _shortString;
		private string _postCode;
		private string _city;
		private string _state;
		private string _country;
		private string _customPath;
		private string _note;
		private string _serializedPhotoPathes;
		private string _serializedPhotoDescriptions;
		private string _imageTitle;


		#region Properties

		public string Name { get { return _name; } private set { _name = value; } }

		public string CustomName { get { return _customName; } set { _customName = value; } }

		public string GeocodedName { get { return _geocodedName; } private set { _geocodedName = value; } }

		public string StreetHnr { get { return _streetHnr; } set { _streetHnr = value; } }

		public string PostCode { get { return _postCode; } set { _postCode = value; } }

		public string City { get { return _city; } set { _city = value; } }

		public string State { get { return _state; } set { _state = value; } }

		public string Country { get { return _country; } set { _country = value; } }

		public string Short { get { return _shortString; } private set { _shortString = value; } }

		/// <summary>
		/// The components as one value, so that a snapshot holds and restores them.
		/// </summary>
		private LocationComponent[] ComponentsOfSnapshot
		{
			get { return _locationComponents.ToArray(); }
			set
			{
				_locationComponents.Clear();
				_locationComponents.AddRange(value);
			}
		}

		/// <summary>
		/// Access to the list of LocationComponents
		/// </summary>
		public IList<LocationComponent> LocationComponents
		{
			get { return _locationComponents; }
		}

		public bool WasImportedFromMivenia { get { return _wasImportedFromMivenia; } set { _wasImportedFromMivenia = value; } }

		/// <summary>
		/// Shares its backing field with CenterCoordinate, so both always return the same object.
		/// </summary>
		public GeoCoordinate PreciseCoordinate { get { return _coordinate; } private set { _coordinate = value; } }

		public GeoRange Range { get { return _range; } private set { _range = value; } }

		/// <summary>
		/// A place where the user can store custom stuff...
		/// </summary>
		public string CustomPath { get { return _customPath; } set { _customPath = value; } }

		/// <summary>
		/// Parent that actually
		/// knows it's physical location is null.
		/// Locations 'further down' have parents that apply
		/// more and more to the aggregate location
		/// that also includes the parent location
		/// </summary>
		public Location ParentLocation { get { return _parentLocation; } set { _parentLocation = value; } }


		/// <summary>
		/// Compatibility issue:
		/// This field is only here for passivity
		/// (so that other code
		/// won't throw compilation errors...)
		/// Implemented as a mere read only shortcut (like the followinG)
		/// </summary>
		public GeoCoordinate CenterCoordinate
		{
			get { return _coordinate; }
		}

		public string Note { get { return _note; } set { _note = value; } }

		public IEnumerable<string> PhotoPathes { get { return Person.Split(PhotoPathesJoined); } set { PhotoPathesJoined = Person.Joined(value); } }

		private string PhotoPathesJoined { get { return _serializedPhotoPathes; } set { _serializedPhotoPathes = value; } }
		
		public IEnumerable<string> PhotoDescriptions { get { return Person.Split(PhotoDescriptionsJoined); } set { PhotoDescriptionsJoined = Person.Joined(value); } }

		private string PhotoDescriptionsJoined { get { return _serializedPhotoDescriptions; } set { _serializedPhotoDescriptions = value; } }

		#endregion

		#region Constructor(s)

		/// <summary>
		/// Empty constructor for
		/// deserialiation purposes
		/// </summary>
		public Location()
		{
			_state = string.Empty;
			_country = string.Empty;
			_city = string.Empty;
			_streetHnr = string.Empty;
			_postCode = string.Empty;
			_locationComponents = new List<LocationComponent>();
		}

		#endregion


		public Silhouette Silhouette { get; private set; }

		public string ImageTitle { get { return _imageTitle; } private set { _imageTitle = value; } }


		/// <summary>
		/// Always true; NullLocation returns false, so callers can tell the two apart without a
		/// type check.
		/// </summary>
		public bool IsNotNull
		{
			get { return true; }
		}


		public string ShortDisplay { get { return Short; } }


		public override ObjectVersion Version { get { return Serialization.LowSwampVersion; } }


		public override Guid Id { get { return _id; } set { _id = value; } }

		public override IEnumerable<IAttribute> Attributes
		{
			get
			{
				// The "D" format writes the Guid as 32 hex digits with hyphens.
				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.Id,
					Value = Id.ToString("D")
				};


				yield return new AttributeValue<bool>()
				{
					Name = Serialization.Attribute.WasImportedFromMivenia,
					Value = WasImportedFromMivenia
				};

				// Optional attributes are left out when null or empty, so reading them back gives
				// null rather than an empty string.
				if (!(string.IsNullOrEmpty(Note)))
				{
					yield return new AttributeValue<string>()
					{
						Name
							= Serialization.Attribute.Note,
						Value = Note
					};
				}

				if (!(string.IsNullOrEmpty(_serializedPhotoPathes)))
				{
					yield return new AttributeValue<string>()
					{
						Name = Serialization.Attribute.
							PhotoPathes,
						Value = _serializedPhotoPathes
					};
				}

				if (!(string.IsNullOrEmpty(_serializedPhotoDescriptions)))
				{
					yield return new AttributeValue<string>()
					{
						Name = Serialization.Attribute.
							PhotoDescriptions,
						Value = _serializedPhotoDescriptions
					};
				}
				
				if (!string.IsNullOrEmpty(_customPath))
				{
					yield return new AttributeValue<string>()
					{
						Name = Serialization.Attribute.CustomPath,
						Value = CustomPath
					};
				}


			}
		}


		/// <summary>
		/// Order matters: first the components element and its components, then the committed
		/// marker, the names, the address parts, the coordinate and finally the range.
		/// </summary>
		public override IEnumerable<ISerializable> Nodes
		{
			get
			{
				// level 1: element for components (not "component"!)
				yield return new Element()
				{
					Name = Serialization.Element.LocationComponents
				};

				foreach (var component in _locationComponents)
				{
					yield return component;
				}

				yield return new Element()
				{
					Name = Serialization.Attribute.RepresentationCommitted
				};

				// The names are written only when they are non-null; an empty string is still
				// written.
				if (_name != null)
				{
					yield return
						new AttributeValue<string>()
						{
							Name = Serialization.Attribute.
								Name,
							Value
								= Name
						};
				}

				if (_customName != null)
				{
					yield return
						new AttributeValue<string>()
						{
							Name =
								Serialization.Attribute.
									CustomName,
							Value
								=
								CustomName
						};
				}

				if (_geocodedName != null)
				{
					yield return
						new AttributeValue<string>
						{
							Name
								=
								Serialization.Attribute.
									GeocodedName,
							Value
								=
								GeocodedName
						};
				}


				// Address parts are always written, even when empty.
				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.StreetHnr,
					Value = StreetHnr
				};

				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.PostCode,
					Value = PostCode
				};

				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.City,
					Value = City
				};

				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.State,
					Value = State
				};

				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.Country,
					Value = Country
				};

				if (!(string.IsNullOrEmpty(_customPath)))
				{
					yield return new AttributeValue<string>()
					{
						Name = Serialization.Attribute.CustomPath,
						Value = CustomPath
					};
				}


				// The coordinate and range are written only when they are present.
				if (_coordinate != null)
				{
					yield return _coordinate;
				}

				if (_range != null)
					yield return _range;
			}
		}


		#region Internal Behaviour

		/// <summary>
		/// Static factory that turns a name into a component; it stays null until assigned.
		/// </summary>
		private static Func<string, LocationComponent> CreateLocationComponent;


		#endregion Internal Behaviour

		/// <summary>
		/// Keeps the values of the settable properties (address parts, custom name, note, paths,
		/// photos, and the geocoded name, coordinate and range), so an edit can be undone.
		/// </summary>
		public BoSnapshot CreateSnapshot()
		{
			return new BoSnapshot(this);
		}

		public void RestoreFromSnapshot(BoSnapshot snapshot)
		{
			snapshot.RestoreTo(this);
			NotifyChanged();
		}

		/// <summary>
		/// Orders by name in the current culture; null and a location without name come first.
		/// </summary>
		public int CompareTo(object obj)
		{
			var other = obj as ILocation;
			return string.Compare(Name, other == null ? null : other.Name, StringComparison.CurrentCulture);
		}

		/// <summary>
		/// Adds the component and fills the address part of its granularity (street and house
		/// number are joined in the order added). The name lists all components from the finest
		/// to the coarsest, e.g. "Berlin, Deutschland"; the short form is the city, or else the
		/// finest component.
		/// </summary>
		public void AddComponent(LocationComponent locationComponent)
		{
			_locationComponents.Add(locationComponent);
			switch (locationComponent.Granularity)
			{
				case Granularity.Housenumber:
				case Granularity.Route:
					_streetHnr = (_streetHnr + " " + locationComponent.Name).Trim();
					break;
				case Granularity.PostalCode:
					_postCode = locationComponent.Name;
					break;
				case Granularity.Locality:
					_city = locationComponent.Name;
					break;
				case Granularity.Admin1:
					_state = locationComponent.Name;
					break;
				case Granularity.Country:
					_country = locationComponent.Name;
					break;
			}
			var names = _locationComponents.OrderBy(component => component.Granularity).Select(component => component.Name);
			_name = _imageTitle = string.Join(", ", names);
			_shortString = string.IsNullOrEmpty(_city) ? names.First() : _city;
			NotifyChanged();
		}

		/// <summary>
		/// Takes over the geocoded location's name (also as GeocodedName), components, coordinate
		/// and range; the address parts stay as they are.
		/// </summary>
		public void CopyGeocoded(Location geoCoded)
		{
			GeocodedName = _name = geoCoded.Name;
			_shortString = geoCoded.Short;
			_imageTitle = geoCoded.ImageTitle;
			_locationComponents.Clear();
			_locationComponents.AddRange(geoCoded.LocationComponents);
			PreciseCoordinate = geoCoded.PreciseCoordinate;
			Range = geoCoded.Range;
			NotifyChanged();
		}
	}


}
