/*
 * Holds a website contact as trimmed text with a validity flag, and its kind is always Website. It
 * serializes like a phone number, with kind and validity as attributes and the address as a child
 * node.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.serializing;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.addresses
{
	/// <summary>
	/// A website is always reported as a website contact, and its Type is fixed rather than stored.
	/// </summary>
	public class Website :  SerializableObject, IContact, ISerializable
	{
		string website;
		bool valid;
		
		/// <summary>
		/// There is no setter and no field, so the serialized Type attribute always carries the
		/// Website name.
		/// </summary>
		public TypeOfContact Type 
		{
			get
			{
				return TypeOfContact.Website;
			}
		}
		public bool Valid
		{
			get 
			{
				return valid;				
			}
			set 
			{
				valid = value;				
			}

		}
		public string Display
		{
			get 
			{
				return website;	
			}
			set
			{
				// A null value is stored as an empty string, and surrounding whitespace is
				// dropped; for example "  abc  " is kept as "abc".
				website = (value == null ? "" : value.Trim());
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
				yield return new XmlAttribute<Person> 
				{
					Name = "Type", 
					Value = this.Type.ToString(),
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
				yield return new XmlNode<Person> 
				{
					Value = Display, 
				};
			}
		}
		#endregion
	}
}
