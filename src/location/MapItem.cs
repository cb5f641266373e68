using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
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

		/// <summary>
		/// Moves the map to the item; GotoItem calls it, CanGotoItem tells whether it is set.
		/// </summary>
		public static Action<IMapItem> Goto;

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

		#region Constructor(s)

		/// <summary>
		/// Collections left out are empty.
		/// </summary>
		public MapItem(Guid id, string title, GeoCoordinate coordinate, string dateLine = null, string lifeLine = null,
		               string icon = null, string variable = null, GeoRange range = null,
		               IEnumerable<Location> addresses = null, IEnumerable<LocatedImage> locatedImages = null,
		               IEnumerable<LinkableContent> extraContent = null, IEnumerable<IPerson> personsAffected = null)
		{
			_id = id;
			_title = title;
			DateLine = dateLine;
			LifeLine = lifeLine;
			Icon = icon;
			Variable = variable;
			Range = range;
			Addresses = addresses ?? new Location[0];
			LocatedImages = locatedImages ?? new LocatedImage[0];
			ExtraContent = extraContent ?? new LinkableContent[0];
			PersonsAffected = personsAffected ?? new IPerson[0];
			SetCoordinate(coordinate);
		}

		#endregion

		/// <summary>
		/// The coordinate with its invariant texts.
		/// </summary>
		private void SetCoordinate(GeoCoordinate coordinate)
		{
			Coordinate = coordinate;
			LatitudeAsString = coordinate == null ? null : coordinate.LatitudeForLog;
			LongitudeAsString = coordinate == null ? null : coordinate.LongitudeForLog;
		}

		/// <summary>
		/// True when the item has a coordinate and a Goto handler is set.
		/// </summary>
		public bool CanGotoItem()
		{
			return Coordinate != null && Goto != null;
		}

		public void GotoItem()
		{
			Goto(this);
		}

		/// <summary>
		/// The located image with this id, or null.
		/// </summary>
		public LocatedImage LocatedImage(string id)
		{
			return LocatedImages.FirstOrDefault(image => image.Id == id);
		}

		/// <summary>
		/// The item moves to the location's coordinate; nothing else changes.
		/// </summary>
		public void UpdateLocation(Location location)
		{
			SetCoordinate(location.CenterCoordinate);
		}
	}

}
