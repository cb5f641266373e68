using System;
using System.Collections.Generic;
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
		/// <summary>
		/// This is never assigned in this class, so it stays null unless it is set in another part
		/// of the class.
		/// </summary>
		static readonly NoRecursionPair<IPerson> recursionObject;

		readonly List<PartnerInformation> parntnerInformations = new List<PartnerInformation>();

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
				foreach (var inf in parntnerInformations)
				{
					// Each partner information is written as its own child node, in list order; an
					// empty list writes nothing.
					yield return new XmlNode<Person,PartnerInformations, PartnerInformation>
					{
						Value = inf,
					};
				}
			}
		}
	}
}
