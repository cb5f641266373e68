using System;
using System.Collections.Generic;
#region usings

using com.mivenia.framework.common.serializing;
#endregion


namespace com.mivenia.family.businessobjects.location
{
	/// <summary>
	/// Rectangular map area given by its south-west and north-east corners.
	/// </summary>
	public class GeoRange : SerializableObject, IGeoRange
	{

		#region Properties

		GeoCoordinate _southWest;
		GeoCoordinate _northEast;
		Distance _extension;
		int _googleMapsZoom;

		public GeoCoordinate SouthWest
		{ get { return _southWest; } }

		public GeoCoordinate NorthEast
		{ get { return _northEast; } }

		public Distance Extension
		{
			get
			{
				return _extension;
			}
		}


		public int GoogleMapsZoom
		{
			get
			{
				return _googleMapsZoom;
			}
		}
		#endregion

		#region Constructor(s)

		/// <summary>
		/// The extension is the distance from corner to corner; the zoom is the Google Maps level
		/// (0: 360 degrees across, each level halves it, at most 21) at which it fits.
		/// </summary>
		public GeoRange(GeoCoordinate southWest, GeoCoordinate northEast)
		{
			_southWest = southWest;
			_northEast = northEast;
			_extension = new Distance(southWest.DistanceInMeter(northEast));
			_googleMapsZoom = (int)Math.Clamp(Math.Floor(Math.Log(360.0 / _extension.Degrees, 2.0)), 0.0, 21.0);
		}

		#endregion


		#region Serialization Members
		public override ObjectVersion Version { get { return Serialization.LowSwampVersion; } }

		/// <summary>
		/// A range writes no attributes of its own; extension and zoom are not saved.
		/// </summary>
		public override IEnumerable<IAttribute> Attributes
		{
			get { yield break; }
		}


		/// <summary>
		/// The corners are written in this order: south-west first, then north-east.
		/// </summary>
		public override IEnumerable<ISerializable> Nodes
		{
			get
			{
				yield return SouthWest;
				yield return NorthEast;
			}
		}
		#endregion

		/// <summary>
		/// Edges count as inside.
		/// </summary>
		public bool Contains(GeoCoordinate coordinate)
		{
			return !(SouthOf(coordinate) || NorthOf(coordinate) || WestOf(coordinate) || EastOf(coordinate));
		}

		/// <summary>
		/// The whole range lies east of the coordinate.
		/// </summary>
		public bool EastOf(GeoCoordinate coordinate)
		{
			return SouthWest.Longitude > coordinate.Longitude;
		}

		public bool NorthOf(GeoCoordinate coordinate)
		{
			return SouthWest.Latitude > coordinate.Latitude;
		}

		public bool SouthOf(GeoCoordinate coordinate)
		{
			return NorthEast.Latitude < coordinate.Latitude;
		}

		public bool WestOf(GeoCoordinate coordinate)
		{
			return NorthEast.Longitude < coordinate.Longitude;
		}
	}

}
