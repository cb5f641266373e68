namespace com.mivenia.family.businessobjects.person
{
	/// <summary>
	/// A placeholder person of the tree, checked like any other person.
	/// </summary>
	public class DummyPerson : Person
	{
	}
}
