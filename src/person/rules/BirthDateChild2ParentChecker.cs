using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.rules;

namespace com.mivenia.family.businessobjects.person.rules
{
	/// <summary>
	/// The rules on the ages of a child and its parent: the person rules of these names, so that
	/// a limit set there holds for the relation checks too.
	/// </summary>
	public class BirthDateChild2ParentChecker : RulesEngine<IPerson>
	{
		public BirthDateChild2ParentChecker()
		{
			EngineEnabled = Person.PersonRulesEngine.EngineEnabled;
			foreach (var name in new[] { businessobjects.rules.Rules.MinimumAgeParentship, businessobjects.rules.Rules.MaximumAgeFather, businessobjects.rules.Rules.MaximumAgeMother })
				if (Person.PersonRulesEngine.Rule(name) != null)
					Add(Person.PersonRulesEngine.Rule(name));
		}
	}
}
