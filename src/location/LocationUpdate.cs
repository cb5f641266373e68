/*
 * Holds the data for comparing an existing location with a geocoded one: the two locations, a set
 * of agreed granularities, and a list of Change records. Only the Change records' properties can
 * be set; the other fields are read-only.
 */
using System.Collections.Generic;


namespace com.mivenia.family.businessobjects.location
{

	public class LocationUpdate
	{
		private readonly Location _oldLocation;
		private readonly Location _geocodedLocation;
		private readonly Agreement _agreement;
		private readonly IList<Change> _changes;


		#region Nested type: Change

		/// <summary>
		/// One difference for a single granularity: a name with the old value and the geocoded
		/// value.
		/// </summary>
		public class Change
		{
			Granularity _granularity;
			string _name;
			string _oldValue;
			string _geocodedValue;

			#region Properties

			public Granularity Granularity { get { return _granularity; } set { _granularity = value; } }

			public string Name { get { return _name; } set { _name = value; } }

			public string OldValue { get { return _oldValue; } set { _oldValue = value; } }

			public string GeocodedValue { get { return _geocodedValue; } set { _geocodedValue = value; } }

			#endregion
		}

		#endregion


		#region Nested type: Agreement

		private class Agreement
		{
			private readonly HashSet<Granularity> _agreedGranularities;
		}

		#endregion
	}

}
