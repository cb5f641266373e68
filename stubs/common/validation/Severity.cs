// Stand-in for the maker's framework (com.mivenia.framework), not the real code.
namespace com.mivenia.framework.common.validation
{
	/// <summary>
	/// How serious a finding of a check is.
	/// </summary>
	public enum Severity
	{
		Message,
		Warning,
		Error
	}
}
