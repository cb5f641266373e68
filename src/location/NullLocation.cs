using System.Collections.Generic;
using com.mivenia.family.businessobjects.common;
using com.mivenia.family.businessobjects.enumerations;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.framework.common;


namespace com.mivenia.family.businessobjects.location
{

	public class NullLocation : ILocation, IImageProvider, INullable, IShortDisplay
	{

		#region "IImageProvider" Members
		public IEnumerable<string> PhotoPathes { get; set; }

		public IEnumerable<string> PhotoDescriptions { get; set; }

		/// <summary>
		/// Private setters with no code assigning them, so these keep their defaults.
		/// </summary>
		public Silhouette Silhouette { get; private set; }

		public string ImageTitle { get; private set; }
		#endregion

		#region ILocation
		public string Name { get { return null; } }

		public string CustomName { get; set; }

		public GeoCoordinate CenterCoordinate { get; private set; }

		public GeoRange Range { get; private set; }

		public string StreetHnr { get; set; }

		public string PostCode { get; set; }

		public string City { get; set; }

		public string State { get; set; }

		public string Country { get; set; }

		public string Short { get; private set; }
		#endregion



		public string ShortDisplay { get { return Short; } }

		public bool IsNotNull { get { return false; } }

		/// <summary>
		/// Does nothing: a null location takes no components.
		/// </summary>
		public void AddComponent(LocationComponent locationComponent)
		{
		}

		/// <summary>
		/// Does nothing: a null location takes no geocoded data.
		/// </summary>
		public void CopyGeocoded(Location geoCoded)
		{
		}
	}

}
