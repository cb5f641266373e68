/*
 * Holds PreName and LastName as two settable strings, with no checks on either.
 */
namespace com.mivenia.family.businessobjects.image
{

	public class PersonName
	{
	    string mPreName;
		string mLastName;

		#region Properties

	    public string PreName { get { return mPreName; } set { mPreName = value; } }

		public string LastName { get { return mLastName; } set { mLastName = value; } }

		#endregion
	}

}
