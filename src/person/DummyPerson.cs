namespace com.mivenia.family.businessobjects.person
{
	/// <summary>
	/// A stand-in person of the tree, checked like any other person.
	/// </summary>
	public class DummyPerson : Person
	{
	}
}
