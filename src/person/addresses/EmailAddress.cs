/*
 * An e-mail contact with a display text and a validity flag. For serialization it writes a fixed
 * type attribute and the Valid flag, then Display as a child node. Type is always
 * TypeOfContact.Email.
 */
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.serializing;


namespace com.mivenia.family.businessobjects.person.addresses
{
	public class EmailAddress : SerializableObject, IContact, ISerializable
	{
		string _display;
		bool _isValid;

		#region Properties

		public TypeOfContact Type { get { return TypeOfContact.Email; } }

		public bool Valid { get { return _isValid; } set { _isValid = value; } }

		public string Display { get { return _display; } set { _display = value; } }

		#endregion


		#region nserialization

		public override ObjectVersion Version { get { return Serialization.LowSwampVersion; } }

		public override IEnumerable<IAttribute> Attributes
		{
			get
			{
				// This attribute's value is the fixed EmailAddress name from Serialization, not
				// the Type property.
				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.Type,
					Value = Serialization.Attribute.EmailAddress
				};


				yield return new AttributeValue<bool>()
				{
					Name = Serialization.Attribute.Valid,
					Value = Valid
				};
			}
		}


		public override IEnumerable<ISerializable> Nodes
		{
			get
			{
				// Display is written as a child node rather than an attribute, even when it is
				// null.
				yield return new AttributeValue<string>()
				{
					Name = Serialization.Attribute.Display,
					Value = Display
				};
			}
		}

		#endregion nserialization
	}

}
