// Stand-in for the maker's framework (com.mivenia.framework), not the real code.
namespace com.mivenia.framework.common.nesting
{
	/// <summary>
	/// Guard object for a pair of T (e.g. two partners pointing at each other) so that walking
	/// from one to the other does not recurse endlessly. src only declares a field of this type
	/// and calls none of its members, so it has none here.
	/// </summary>
	public class NoRecursionPair<T>
	{
	}
}
