/*
 * Holds a phone contact as trimmed text with a kind and a validity flag. It is written out as two
 * attributes, with the number itself as a single child node.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.serializing;
using System.Collections.Generic;

using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.addresses
{
	/// <summary>
	/// A phone number is stored as trimmed text; Type tells landline, mobile or fax.
	/// </summary>
	public class PhoneNumber :  SerializableObject, IContact, ISerializable
	{
		string phoneNumber;
		bool valid;
		public TypeOfContact Type { get; set;}
		public bool Valid
		{
			get {
				return valid;
			}
			set {
				valid = value;
			}
				
		}

		public string Display
		{
			get 
			{
				return phoneNumber;		
			}
			set
			{
				// Once it has been set, Display is never null: a null value is stored as an empty
				// string, and whitespace at both ends is cut off.
				phoneNumber = (value == null ? "" : value.Trim());
			}
		}

		#region ISerializable
		public override ObjectVersion Version 
		{ 
			get 	
			{
				return new ObjectVersion (1, 1);
			}
		}
		public override IEnumerable<IAttribute> Attributes 
		{
			get 
			{
				// The kind is stored under its enum name.
				yield return new XmlAttribute<Person> 
				{
					Name = "Type", 
					Value = Type.ToString(), 
				};

				yield return new XmlAttribute<Person, bool> 
				{
					Name = "Valid", 
					Value = Valid, 
					Version = new ObjectVersion(1,1)
				};				
			}
		}

		public override IEnumerable<ISerializable> Nodes 
		{			
			get 
			{
				// The number goes out as the node's value, not as an attribute.
				yield return new XmlNode<Person> 
				{	
					Value = Display, 
				};
			}
		}
		#endregion

	}
}
