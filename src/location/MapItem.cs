using System;
using System.Collections.Generic;
using System.Drawing;
using com.mivenia.family.businessobjects.image;
using com.mivenia.family.businessobjects.person.interfaces;


namespace com.mivenia.family.businessobjects.location
{

	/// <summary>
	/// Map marker whose properties, apart from the coordinate, cannot be changed after it is
	/// created.
	/// </summary>
	public class MapItem : IMapItem
	{

		readonly Guid _id;
		readonly string _title;

		GeoCoordinate _coordinate;

		#region Properties

		/// <summary>
		/// Converting the Guid to a string gives the hyphenated "D" format.
		/// </summary>
		public string Id { get { return _id.ToString(); } }

		public string Title { get { return _title; } }

		/// <summary>
		/// These sets are private, so nothing outside this class can fill them.
		/// </summary>
		public IEnumerable<LinkableContent> ExtraContent { get; private set; }

		public string DateLine { get; private set; }

		public string Variable { get; private set; }

		public string Icon { get; private set; }

		public GeoCoordinate Coordinate { get { return _coordinate; } private set { _coordinate = value; } }

		public string LongitudeAsString { get; private set; }

		public string LatitudeAsString { get; private set; }

		public GeoRange Range { get; private set; }

		public IEnumerable<Location> Addresses { get; private set; }

		public IEnumerable<LocatedImage> LocatedImages { get; private set; }

		public string LifeLine { get; private set; }
		
		public IEnumerable<IPerson> PersonsAffected { get; private set; }


		#endregion

		public bool CanGotoItem()
		{
			throw new System.NotImplementedException();
		}

		public void GotoItem()
		{
			throw new System.NotImplementedException();
		}

		public LocatedImage LocatedImage(string id)
		{
			throw new System.NotImplementedException();
		}

		public void UpdateLocation(Location location)
		{
			throw new System.NotImplementedException();
		}
	}

}
