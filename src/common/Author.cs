/*
 * Holds the author's contact details as nine string properties and writes them for serialization.
 * Attributes yields one string attribute for each of the nine, in a fixed order from Name to
 * Address, and Nodes yields nothing. One shared instance can be kept in the static Instance
 * property. Version is the serialization's LowSwampVersion.
 */
using System;
using System.Collections.Generic;
using com.mivenia.framework.common.serializing;
using com.mivenia.family.businessobjects.person;


namespace com.mivenia.family.businessobjects.common
{

	/// <summary>
	/// Encapsulates author information
	/// </summary>
	public class Author : SerializableObject
	{
		/// <summary>
		/// Nothing here assigns the instance, so Instance stays null until a caller sets it.
		/// </summary>
		private static Author _instance;
		public static Author Instance
		{ get { return _instance; } set { _instance = value; } }

		private string _name;
		private string _email;
		private string _internet;
		private string _phone;
		private string _country;
		private string _postCode;
		private string _state;
		private string _city;
		private string _address;

		public static event Action AuthorLoaded;

		#region Properties
		public string Name { get { return _name; } set { _name = value; } }
		public string Email { get { return _email; } set { _email = value; } }
		public string Internet { get { return _internet; } set { _internet = value; } }
		public string Phone { get { return _phone; } set { _phone = value; } }
		public string Country { get { return _country; } set { _country = value; } }
		public string PostCode { get { return _postCode; } set { _postCode = value; } }
		public string State { get { return _state; } set { _state = value; } }
		public string City { get { return _city; } set { _city = value; } }

		/// <summary>
		/// Street and HouseNumber
		/// </summary>
		public string Address { get { return _address; } set { _address = value; } }
		#endregion


		public override ObjectVersion Version { get { return Serialization.LowSwampVersion; } }

		/// <summary>
		/// The iterator reads each property only as the sequence is enumerated, so values changed
		/// before enumeration are the ones written.
		/// </summary>
		public override IEnumerable<IAttribute> Attributes
		{
			get
			{
				// Each value goes out as it stands, null or empty included; no attribute is
				// skipped.
				yield return new AttributeValue<string>
				{
					Name = Serialization.Attribute.Name,
					Value = Name,
				};

				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.Email,
					Value = Email
				};

				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.Internet,
					Value = Internet
				};

				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.Phone,
					Value = Phone
				};

				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.Country,
					Value = Country
				};

				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.PostCode,
					Value = PostCode
				};

				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.State,
					Value = State
				};

				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.City,
					Value = City
				};

				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.Address,
					Value = Address
				};

			}
		}


		/// <summary>
		/// All author data lives in attributes, so there are no child nodes.
		/// </summary>
		public override IEnumerable<ISerializable> Nodes
		{
			get
			{
				// presently no nodes!
				yield break;
			}
		}

	}

}
