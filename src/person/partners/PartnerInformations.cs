/*
 * Keeps one PartnerInformation per partner in a list. Set drops any entry for the same partner
 * before adding, Of returns the first match, and Remove drops every match. It serializes with no
 * attributes and writes each entry as a child node in list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using com.mivenia.framework.common.serializing;
using com.mivenia.framework.common.nesting;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.partners
{
	/// <summary>
	/// Partner informations.
	/// </summary>
	class PartnerInformations : SerializableObject
	{
		static readonly NoRecursionPair<IPerson> recursionObject;

		readonly List<PartnerInformation> partnerInformations = new List<PartnerInformation>();

		internal IEnumerable<PartnerInformation> All
		{
			get
			{
				return partnerInformations;
			}
		}

		internal PartnerInformation Of(IPerson partner)
		{
			// Partners match by reference, because == on an interface type compares references;
			// the result is null when there is no match.
			return partnerInformations.FirstOrDefault(i => i.Partner == partner);
		}

		/// <summary>
		/// Replaces the information held for the same partner.
		/// </summary>
		internal void Set(PartnerInformation information)
		{
			// Removing first keeps at most one entry per partner. The new entry goes to the end,
			// so a replaced entry moves to the back of the written order.
			Remove(information.Partner);
			partnerInformations.Add(information);
		}

		internal bool Remove(IPerson partner)
		{
			// True when at least one entry was dropped, false when the partner had none.
			return partnerInformations.RemoveAll(i => i.Partner == partner) > 0;
		}

		public override ObjectVersion Version
		{
			get
			{
				return new ObjectVersion(1, 1);
			}
		}

		public override IEnumerable<IAttribute> Attributes
		{
			get
			{

				yield break;
			}
		}
		public override IEnumerable<ISerializable> Nodes
		{
			get
			{
				foreach (var inf in partnerInformations)
				{
					yield return new XmlNode<Person,PartnerInformations, PartnerInformation>
					{
						Value = inf,
					};
				}
			}
		}
	}
}
