using System.Collections.Generic;

using com.mivenia.framework.common.serializing;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	public abstract partial class PromiseOfPartnership : PersonEvent
	{

		/// <summary>
		/// Gets or sets the male <see cref="IPartner"/>
		/// </summary>
		/// <value>The male partner.</value>
		public IPerson MalePartner { get; set;}
		/// <summary>
		/// Gets or sets the female <see cref="IPartner"/>
		/// </summary>
		/// <value>The female partner.</value>
		public IPerson FemalePartner { get; set; }


		/// <summary>
		/// The partner of the person that holds the event, null while it is on nobody or the
		/// partner is not known.
		/// </summary>
		public IPerson ActualPartner
		{
			get
			{
				string role;
				return OtherPerson(Owner, out role);
			}
		}

		/// <summary>
		/// One of the two partners has died.
		/// </summary>
		public bool IsPartnershipTerminatedByDeath
		{
			get { return WithBothPartner && (MalePartner.IstVerstorben || FemalePartner.IstVerstorben); }
		}

		public override bool WithBothPartner
		{
			get { return MalePartner != null && FemalePartner != null; }
		}

		public override IPerson OtherPerson(IPerson ego, out string role)
		{
			var other = ego == null ? null : (ego == MalePartner ? FemalePartner : (ego == FemalePartner ? MalePartner : null));
			role = PartnerRole(other);
			return other;
		}

		#region Serializing
			private Person malePartnerToBe;
			private Person femalePartnerToBe;
		/// <summary>
		/// The base nodes come first; when there is no actual partner, a placeholder person is
		/// written so the event still has a partner node.
		/// </summary>
		public override IEnumerable<ISerializable> Nodes
		{
			get
			{
				foreach (var node in base.Nodes)
				{
					yield return node;
				}
				if (ActualPartner == null)
				{
					var partner = new Person();
					if (!this.WithClassName)
					{
						// The placeholder gets the sex opposite to this person's.
						partner.Geschlecht = IsMale(null) ? Gender.Female : Gender.Male;
					}
					// I am not female, because I have no
					// femalePartner --> I need to have a male
					// partner - to match the evenType <Engagement>
					else
					{
						partner.Geschlecht = Gender.Male;
					}


					// Marks the placeholder as one whose partner details are unknown.
					partner.Vornamen = "Partnerdaten unbekannt";
					yield return new XmlNode<Person>
					{
						Value = partner,
					};
				}
				foreach (var node in AllEmptySerializableObjects)
				{
					yield return node;
				}
			}
		}

		/// <summary>
		/// The partners to be that are held as persons of their own, each as a node.
		/// </summary>
		private IEnumerable<ISerializable> AllEmptySerializableObjects
		{
			get
			{
				foreach (var partnerToBe in new[] { malePartnerToBe, femalePartnerToBe })
				{
					if (partnerToBe != null)
					{
						yield return new XmlNode<Person> { Value = partnerToBe };
					}
				}
			}
		}

		#endregion
	}
}
