using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.rules;

namespace com.mivenia.family.businessobjects.person.rules
{
	/// <summary>
	/// The rules on the ages of a child and its parent.
	/// </summary>
	public class BirthDateChild2ParentChecker : RulesEngine<IPerson>
	{
	}
}
