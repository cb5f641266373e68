/*
 * Holds one address of a person as a location id plus a move-in date kept as free text. Its name
 * is fetched through the static GetLocation delegate, which every instance shares and which must
 * be assigned before LocationName is read. It serializes as three attributes with no child nodes.
 * Addresses sort by location name, then by move-in text, and hash on location id and date.
 */
using com.mivenia.framework.common.serializing;
using System.Collections.Generic;
using System;
using com.mivenia.framework.common.services;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.family.businessobjects.location;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.addresses
{
	public class PersonAddress : SerializableObject, IComparable	
	{
		public Func<IPerson> GetPerson {get;internal set;}

		public Guid LocationId { get; set; }

		public string DateMovedIn { get; set; }

		/// <summary>
		/// Gets the name of the location. Needs a delegate to 
		/// get the location using <see cref="GetLocation"/>
		/// </summary>
		/// <value>The name of the location.</value>
		public string LocationName
		{
			get
			{
				return GetLocation (LocationId).Name;
			}
		}

		public static Func<Guid, ILocation> GetLocation;

		

		#region ISerializable

		public override ObjectVersion Version 
		{
			get 	
			{
				return new ObjectVersion (1, 2);
			}
		}

		public override IEnumerable<IAttribute> Attributes 
		{
			get 
			{
				yield return 
					new XmlAttribute<Person, Guid> 
				{
					Name = "LocationId", 
					Value = this.LocationId,
				};			

				// DateMovedIn is tagged with version 1.2, the same version the object reports.
				yield return 
					new XmlAttribute<Person, string> 
				{
					Name = "DateMovedIn", 
					Value = this.DateMovedIn,
					Version = new ObjectVersion (1, 2),

				};			
				yield return 
					new XmlAttribute<Person, bool> 
				{
					Name = "Deprecated",
					Value = false,
					Version = new ObjectVersion (2, 2),
				};
			}
		}
		public override IEnumerable<ISerializable> Nodes 
		{			
			get 
			{
				yield break;
			}
		}

		#endregion
		
		#region IComparable
		
		public int CompareTo (object obj)
		{
			// Anything that is not a PersonAddress, null included, makes this address compare
			// greater.
			if (!(obj is PersonAddress))
				return 1;
			var address = (PersonAddress)obj;
			// Both location names are looked up here, so GetLocation has to resolve both ids
			// before the dates are ever compared.
			var locationNameValue = string.Compare (LocationName, address.LocationName);	
			if (locationNameValue != 0)
				return locationNameValue;
			
			// Move-in dates compare as plain text, so their order is string order, not calendar
			// order.
			return String.Compare (DateMovedIn, address.DateMovedIn);
		}
		#endregion

		#region Overrides of Object

		public override int GetHashCode ()
		{
			// A null move-in date adds nothing, so that address hashes on its location id alone.
			return LocationId.GetHashCode() ^ (DateMovedIn == null ? 0 : DateMovedIn.GetHashCode());
		}

		#endregion
	}
}
