/*
 * Wraps a distance in meters and converts it: kilometers divide by 1000, nautical miles by 1852,
 * and degrees of arc divide the nautical miles by 60. For example, 111120 meters is 60 nautical
 * miles, or 1 degree.
 */
using System.Globalization;


namespace com.mivenia.family.businessobjects.location
{

	public class Distance
	{
		readonly double _meters;

		public Distance(double meters)
		{
			_meters = meters;
		}

		#region Properties

		public double Meters { get { return _meters; } }

		public double Kilometers { get { return _meters / 1000.0; } }

		public double NauticalMiles { get { return _meters / 1852.0; } }

		/// <summary>
		/// One degree of arc equals sixty nautical miles
		/// </summary>
		public double Degrees { get { return NauticalMiles / 60.0; } }

		/// <summary>
		/// Invariant culture keeps a dot as the decimal separator whatever the user's locale.
		/// </summary>
		public string KilometersAsString { get { return Kilometers.ToString(CultureInfo.InvariantCulture); } }

		public string DegreesAsString { get { return Degrees.ToString(CultureInfo.InvariantCulture); } }

		#endregion
	}

}
