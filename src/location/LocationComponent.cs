using System.Collections.Generic;
using System.Globalization;
using com.mivenia.framework.common.serializing;


namespace com.mivenia.family.businessobjects.location
{

	/// <summary>
	/// Defines which granularity a certain translated word has
	/// e.g. Austria has the location component "Country"
	/// and "State" is the even more general granularity "StateLevel",
	/// "Country" on the other hand is the granularity "CountryLevel"
	/// </summary>
	public class LocationComponent : SerializableObject
	{
		/// <summary>
		/// Saved as its integer value, so reordering the Granularity enum changes how existing
		/// files are read.
		/// </summary>
		Granularity _granularity;

		public Granularity Granularity { get { return _granularity; } }


		string _name;

		public string Name { get { return _name; } }


		public LocationComponent(Granularity granularity, string name)
		{
			_granularity = granularity;
			_name = name;
		}


		public override ObjectVersion Version { get { return Serialization.LowSwampVersion; } }


		public override IEnumerable<IAttribute> Attributes
		{
			get
			{
				//level 2: attributes
				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.Granularity,
					Value = ((int)_granularity).ToString(CultureInfo.InvariantCulture)
				};
			}
		}


		/// <summary>
		/// The name goes into a child node, while the granularity stays an attribute.
		/// </summary>
		public override IEnumerable<ISerializable> Nodes
		{
			get
			{
				// level 2: (value) node name
				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.Name,
					Value = Name
				};
			}
		}
	}

}
