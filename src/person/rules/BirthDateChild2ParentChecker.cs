using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.rules;
using com.mivenia.family.businessobjects.rules.person;

namespace com.mivenia.family.businessobjects.person.rules
{
	/// <summary>
	/// The rules on the ages of a child and its parent.
	/// </summary>
	public class BirthDateChild2ParentChecker : RulesEngine<IPerson>
	{
		public BirthDateChild2ParentChecker()
		{
			Add(new MinimumParentAge(12));
			Add(new MaximumParentAge(businessobjects.rules.Rules.MaximumAgeFather, 80, Gender.Male));
			Add(new MaximumParentAge(businessobjects.rules.Rules.MaximumAgeMother, 60, Gender.Female));
		}
	}
}
