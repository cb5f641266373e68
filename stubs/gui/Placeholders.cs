// Stand-in for the maker's framework (com.mivenia.framework), not the real code.

// src imports the namespaces below with "using", but uses no type from any of them.
// Each holds one small internal class only so that the namespace exists.

namespace com.mivenia.framework.gui.service
{
	/// <summary>
	/// Placeholder: only keeps the namespace present for src's using directive.
	/// </summary>
	internal static class NamespacePlaceholder
	{
	}
}

namespace com.mivenia.framework.gui.windows.dialogs.admin
{
	/// <summary>
	/// Placeholder: only keeps the namespace present for src's using directive.
	/// </summary>
	internal static class NamespacePlaceholder
	{
	}
}
