/*
 * An engagement event. When both partners are set, reading the remark rewrites it through
 * VariableText with both partners' names, and the result is stored back before it is returned.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.framework.common.serializing;
using RS.AllInOne.AufbauText.Localization;

using com.mivenia.family.businessobjects.enumerations;
namespace com.mivenia.family.businessobjects.person.ereignis
{
	public class Engagement : PromiseOfPartnership
	{
		public override EventType EventType
		{
			get { return EventType.Engagement; }
		}

		public override string Bemerkung 
		{
			get 
			{
				if (WithBothPartner)
				{
					// A null remark counts as empty. The rewritten text is saved in the base, so
					// the next read starts from the text already rewritten.
					var variableText = new VariableText(base.Bemerkung ?? "");
					var names = new[] { MalePartner.Name, FemalePartner.Name };
					base.Bemerkung = variableText.RelationshipBerarbeiten(TypeOfPartnership.Partnership, "Engagement", names);
				}
				return base.Bemerkung;
			}
			set 
			{
				base.Bemerkung = value;
			}
		}
	}
}
