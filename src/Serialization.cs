/*
 * Holds the names under which attributes and elements are serialized, and the object version
 * written with them.
 */
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects
{
	/// <summary>
	/// Names of the serialized attributes and elements, and the version they are written with.
	/// </summary>
	public static class Serialization
	{
		/// <summary>
		/// Version 1.0, shared as a single static instance.
		/// </summary>
		public static readonly ObjectVersion LowSwampVersion = new ObjectVersion(1, 0);

		/// <summary>
		/// Each value equals its identifier. Const values are copied into calling assemblies when
		/// they compile, so a changed value reaches other assemblies only after they are rebuilt.
		/// </summary>
		public static class Attribute
		{
			public const string Address = "Address";
			public const string City = "City";
			public const string Country = "Country";
			public const string CustomName = "CustomName";
			public const string CustomPath = "CustomPath";
			public const string Display = "Display";
			public const string Email = "Email";
			public const string EmailAddress = "EmailAddress";
			public const string FileVersion = "FileVersion";
			public const string GeocodedName = "GeocodedName";
			public const string Granularity = "Granularity";
			public const string Id = "Id";
			public const string Internet = "Internet";
			public const string Latitude = "Latitude";
			public const string Longitude = "Longitude";
			public const string Name = "Name";
			public const string Note = "Note";
			public const string Phone = "Phone";
			public const string PhotoDescriptions = "PhotoDescriptions";
			public const string PhotoPathes = "PhotoPathes";
			public const string PostCode = "PostCode";
			public const string RepresentationCommitted = "RepresentationCommitted";
			public const string State = "State";
			public const string StreetHnr = "StreetHnr";
			public const string Type = "Type";
			public const string Valid = "Valid";
			public const string WasImportedFromMivenia = "WasImportedFromMivenia";
		}

		/// <summary>
		/// Element names, kept apart from the attribute names.
		/// </summary>
		public static class Element
		{
			public const string LocationComponents = "LocationComponents";
		}
	}
}
