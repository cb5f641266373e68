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

		public bool Contains(GeoCoordinate coordinate)
		{
			throw new System.NotImplementedException();
		}

		public bool EastOf(GeoCoordinate coordinate)
		{
			throw new System.NotImplementedException();
		}

		public bool NorthOf(GeoCoordinate coordinate)
		{
			throw new System.NotImplementedException();
		}

		public bool SouthOf(GeoCoordinate coordinate)
		{
			throw new System.NotImplementedException();
		}

		public bool WestOf(GeoCoordinate coordinate)
		{
			throw new System.NotImplementedException();
		}
	}

}
