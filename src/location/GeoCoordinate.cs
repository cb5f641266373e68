using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.serializing;

using System.Linq;
using com.mivenia.family.businessobjects.common;


namespace com.mivenia.family.businessobjects.location
{

	/// <summary>
	/// Take a look at http://mathworld.wolfram.com/Great-CircleDistance.html 
	/// for calculating radius
	/// Calculations with the ellipsoid can be found here:
	/// http://de.wikipedia.org/wiki/Satellitengeodesie
	/// </summary>
	public partial class GeoCoordinate : SerializableObject, IGeoCoordinate
	{
		/// <summary>
		/// Approximation of pi
		/// </summary>
		const double _piConstant = 3.14159265;

		/// <summary>
		/// Used to convert decimal degree to radiant
		/// </summary>
		const double _degreeToRadiantConstant = _piConstant / 180.0; //0.0174532925; 

		/// <summary>
		/// Set once in the static constructor.
		/// </summary>
		static readonly ILog _log;

		private static readonly string _assemblyName;

		// available ellipsoids
		[NonSerialized]
		private readonly Ellipsoid[] _ellipsoids = 
		{
			new Ellipsoid(0, "EVEREST, 1830 (Brunei and E. Malaysia (Sabah and Sarawak))", 6375586.66, 0.0066934216),
			new Ellipsoid(1, "EVEREST (India 1830)", 6375586.66, 0.0066934216),
			new Ellipsoid(2, "MERIT 1983", 6378137.0, 0.00669342162),
			new Ellipsoid(3, "BESSEL 1841: Austria, Germany, Norway, Indonesia", 6377397.16, 0.00667436061),
			new Ellipsoid(4, "Clarke 1866: Alaska, Canada, Central America, Mexico, Porto Rico, USA", 6378206.3999999994, 0.00676866421),
			new Ellipsoid(5, "INTERNATIONAL 1967 (GRS 67): Middle East", 6378160, 0.006694605068),
			new Ellipsoid(6, "WALBECK: Malaysia (West Malaysia, Singapore)", 6378137, 0.0066943799897000),
			new Ellipsoid(7, "WGS 84", 6378137.0, 0.00669438),
			new Ellipsoid(8, "KRASSOVSKY 1942: Russia North Asia, Russia Pacific Coast", 6378245.0, 0.006693421622966),
			new Ellipsoid(9, "HOUGH", 6378270, 0.0067226700223),
			new Ellipsoid(10, "INTERNATIONAL 1924 (HAYFORD 1910)", 6378388, 0.00672267),
			new Ellipsoid(11, "GRS 1980 (Geodetic Reference System)", 6378137, 0.0066943800),
			new Ellipsoid(12, "AIRY", 6377563.396, 0.006670540),
			new Ellipsoid(13, "MODIFIED AIRY", 6377340.189, 0.006670540),
			new Ellipsoid(14, "HOUGH", 6378270.0, 0.006722670),
			new Ellipsoid(15, "EVEREST (Pakistan)", 6377309.613, 0.0066378470),
			new Ellipsoid(16, "CLARKE 1866", 6378206.400, 0.006768657),
			new Ellipsoid(17, "CLARKE 1880", 6378249.145, 0.006803511),
			new Ellipsoid(18, "GEM 10C (GRAVITY MODEL 10C)", 6378137.000, 0.006694380),
			new Ellipsoid(19, "BESSEL 1841 (NAMIBIA)", 6377483.865, 0.006674372),
			new Ellipsoid(20, "HOUGH", 6378270.0, 0.006722670),
			new Ellipsoid(21, "EVEREST (Sabah Sarawak)", 6377298.556, 0.006637847),
			new Ellipsoid(22, "INTERNATIONAL 1967 (GRS 67)", 6378160.0, 0.006694605)

		};


		/// <summary>
		/// String forms kept separately from the numeric values; nothing here keeps the two in
		/// sync.
		/// </summary>
		public string AltitudeAsString { get; set; }
		public string LatitudeAsString { get; set; }
		public string LongitudeAsString { get; set; }

		/// <summary>
		/// Invariant culture, so log lines read the same under every locale.
		/// </summary>
		public string LatitudeForLog { get { return Latitude.ToString(CultureInfo.InvariantCulture); } }
		public string LongitudeForLog { get { return Longitude.ToString(CultureInfo.InvariantCulture); } }

		public double? Altitude { get { return _altitude; } private set { _altitude = value; } }

		double _latitude;

		private double _longitude;
		private bool _initialized;
		/// <summary>
		/// Grid values filled by GetGridInt during Initialize.
		/// </summary>
		private int _latitudeInt;
		private int _longitudeInt;

		/// <summary>
		/// These fields are static, so they are shared by every instance; each new coordinate
		/// overwrites the last one's statuses.
		/// </summary>
		static int _elipsoidIndex;
		static int _latStatus;
		static int _lonStatus;

		private double? _altitude;

		public double Latitude { get { return _latitude; } }

		internal int LatitudeGridded { get { return _latitudeInt; } }

		public double Longitude { get { return _longitude; } }

		internal int LongitudeGridded { get { return _longitudeInt; } }

		/// <summary>
		/// Index id of the ellipsoid
		/// for which the values shall be found
		/// </summary>
		public static int Elipsoid
		{
			get
			{
				return _elipsoidIndex;
			}
			set
			{
				_elipsoidIndex = value;
			}
		}

		/// <summary>
		/// The cast truncates toward zero, so -12.7 gives -12 and 12.7 gives 12.
		/// </summary>
		public int X
		{
			get { return (int)Longitude; }
		}

		public int Y
		{
			get { return (int)Latitude; }
		}

		#region Nested Type: Ellipsoid

		/// <summary>
		/// Reference ellipsoid described by its equatorial radius in meters and its eccentricity
		/// value.
		/// </summary>
		public class Ellipsoid
		{
			private readonly int _id;
			private readonly string _name;
			private readonly double _equatorialRadius;
			private readonly double _ecc;

			public Ellipsoid(int id, string name, double equatorialRadius, double ecc)
			{
				_id = id;
				_name = name;
				_equatorialRadius = equatorialRadius;
				_ecc = ecc;
			}

			public int Id{ get { return _id; } }

			public string Name { get { return _name; } }

			public double EquatorialRadius { get { return _equatorialRadius; } }

			public double Ecc { get { return _ecc; } }
		}

		#endregion

		/// <summary>
		/// Grid value in millionths of a degree; the status is 0 within -limit..limit degrees and
		/// 1 outside (then the grid value is 0). Returns the status.
		/// </summary>
		private static int GetGridInt(double value, double limit, out int status, out int gridValue)
		{
			status = Math.Abs(value) <= limit ? 0 : 1;
			gridValue = status == 0 ? (int)Math.Round(value * 1000000.0) : 0;
			return status;
		}

		/// <summary>
		/// Logs the text when the status differs from the expected one.
		/// </summary>
		private static void Warnings(int expected, int status, string text)
		{
			if (status != expected)
			{
				_log.DebugFormat("{0}: {1} is out of range (status {2})", _assemblyName, text, status);
			}
		}


		#region Constructor(s)

		static GeoCoordinate()
		{
			_log = LoggingService.Log;

			// Takes the assembly name from the declaring type, so it follows whichever assembly
			// this class is compiled into.
			_assemblyName = MethodBase.
							GetCurrentMethod().
							DeclaringType.
							Assembly.
							GetName().
							Name;
		}

		public GeoCoordinate(double latitude, double longitude)
		{
			Initialize(latitude, longitude);
		}

		/// <param name="altitude">Height starting at zero in meters</param>
		public GeoCoordinate(double latitude, double longitude, int altitude)
		{
			Initialize(latitude, longitude);

			Altitude = altitude;
		}

		private void Initialize(double latitude, double longitude)
		{
			_latitude = latitude;

			// A coordinate built without an altitude always reports null, never zero.
			Altitude = null;

			_longitude = longitude;

			// "_initialized" is not neccessarily
			// what one might think it is:
			// it gets set even if the coordinate
			// is not valid at all.
			_initialized = true;

			// Gridding and its warnings run for any input, including out-of-range values, because
			// _initialized is already true at this point.
			Warnings(0, GetGridInt(latitude, 90.0, out _latStatus, out _latitudeInt), String.Concat("Latitude ", _latitude));

			Warnings(0, GetGridInt(longitude, 180.0, out _lonStatus, out _longitudeInt), String.Concat("Longitude ", _longitude));

		}
		#endregion

		#region Serialization Members
		public override ObjectVersion Version { get { return Serialization.LowSwampVersion; } }


		/// <summary>
		/// Only latitude and longitude are written; altitude and the string forms are lost on save.
		/// </summary>
		public override IEnumerable<IAttribute> Attributes
		{
			get
			{
				yield return new AttributeValue<double>()
				{
					Name = Serialization.Attribute.Latitude,
					Value = Latitude
				};

				yield return new AttributeValue<double>()
				{
					Name = Serialization.Attribute.Longitude,
					Value = Longitude
				};
			}
		}


		public override IEnumerable<ISerializable> Nodes
		{
			get
			{
				// presently no nodes!
				yield break;
			}
		}
		#endregion

		/// <summary>
		/// Haversine form of the great-circle distance, with the ellipsoid's radius of curvature
		/// at the middle latitude (Gaussian radius a * sqrt(1 - e²) / (1 - e² * sin²φ)).
		/// </summary>
		public double DistanceInMeter(GeoCoordinate other)
		{
			var ellipsoid = _ellipsoids[Elipsoid];
			double lat1 = Latitude * _degreeToRadiantConstant;
			double lat2 = other.Latitude * _degreeToRadiantConstant;
			double sinMiddle = Math.Sin((lat1 + lat2) / 2.0);
			double radius = ellipsoid.EquatorialRadius * Math.Sqrt(1.0 - ellipsoid.Ecc) /
			                (1.0 - ellipsoid.Ecc * sinMiddle * sinMiddle);
			double sinLat = Math.Sin((lat2 - lat1) / 2.0);
			double sinLon = Math.Sin((other.Longitude - Longitude) * _degreeToRadiantConstant / 2.0);
			double h = sinLat * sinLat + Math.Cos(lat1) * Math.Cos(lat2) * sinLon * sinLon;
			return 2.0 * radius * Math.Asin(Math.Sqrt(h));
		}

		/// <summary>
		/// Decimal degrees, signed (south and west negative).
		/// </summary>
		public void GetDegree(out double latitudeDegree, out double longitudeDegree)
		{
			latitudeDegree = Latitude;
			longitudeDegree = Longitude;
		}

		/// <summary>
		/// Whole degrees and decimal minutes, both unsigned; the flags carry the hemisphere.
		/// </summary>
		public void GetDegreeMinute(out double latitudeDegree, out double latitudeMinute, out bool north, out double longitudeDegree, out double longitudeMinute, out bool east)
		{
			north = Latitude >= 0;
			east = Longitude >= 0;
			latitudeMinute = Sixtieths(Latitude, out latitudeDegree);
			longitudeMinute = Sixtieths(Longitude, out longitudeDegree);
		}

		/// <summary>
		/// Whole degrees, whole minutes and decimal seconds, all unsigned.
		/// </summary>
		public void GetDegreeMinuteSecond(out double latitudeDegree, out double latitudeMinute, out double latitudeSecond, out bool north, out double longitudeDegree, out double longitudeMinute, out double longitudeSecond, out bool east)
		{
			GetDegreeMinute(out latitudeDegree, out latitudeMinute, out north, out longitudeDegree, out longitudeMinute, out east);
			latitudeSecond = Sixtieths(latitudeMinute, out latitudeMinute);
			longitudeSecond = Sixtieths(longitudeMinute, out longitudeMinute);
		}

		/// <summary>
		/// Splits the unsigned value into its whole part and its fraction in sixtieths.
		/// </summary>
		private static double Sixtieths(double value, out double whole)
		{
			// Rounded to nine places, so that 10.1 gives 6 minutes and not 5.99999.
			var sixtieths = Math.Round((Math.Abs(value) - Math.Floor(Math.Abs(value))) * 60.0, 9);
			whole = Math.Floor(Math.Abs(value)) + (sixtieths >= 60.0 ? 1 : 0);
			return sixtieths >= 60.0 ? sixtieths - 60.0 : sixtieths;
		}

		/// <summary>
		/// Equal when latitude and longitude are the same; altitude is not compared.
		/// </summary>
		public override bool Equals(object obj)
		{
			var other = obj as GeoCoordinate;
			return other != null && Latitude == other.Latitude && Longitude == other.Longitude;
		}

		public override int GetHashCode()
		{
			return HashCode.Combine(Latitude, Longitude);
		}

		/// <summary>
		/// E.g. "52.52, 13.405" (invariant culture).
		/// </summary>
		public override string ToString()
		{
			return String.Concat(LatitudeForLog, ", ", LongitudeForLog);
		}
	}

}
