/*
 * Read-only view of a Location for display. Each property passes straight through to the wrapped
 * instance, so the view shows any later change to that location. A null location makes every
 * property except Location throw.
 */
namespace com.mivenia.family.businessobjects.location
{

	public class LocationDisplay
	{

		readonly Location _location;

		public LocationDisplay(Location location)
		{
			_location = location;
		}

		public Location Location { get { return _location; } }


		public string Name { get { return _location.Name; } }


		public string CustomName { get { return _location.CustomName; } }


		public string StreetHnr { get { return _location.StreetHnr; } }


		public string PostCode { get { return _location.PostCode; } }

		public string City { get { return _location.City; } }

		public string State { get { return _location.State; } }

		public string Country { get { return _location.Country; } }

		public GeoCoordinate CenterCoordinate { get { return _location.CenterCoordinate; } }

	}

}
