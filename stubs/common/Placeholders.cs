// Stand-in for the maker's framework (com.mivenia.framework), not the real code.

// src imports the namespaces below with "using", but uses no type from any of them.
// Each holds one small internal class only so that the namespace exists.

namespace com.mivenia.framework.common.activation
{
	/// <summary>
	/// Placeholder: only keeps the namespace present for src's using directive.
	/// </summary>
	internal static class NamespacePlaceholder
	{
	}
}

namespace com.mivenia.framework.common.exceptions
{
	/// <summary>
	/// Placeholder: only keeps the namespace present for src's using directive.
	/// </summary>
	internal static class NamespacePlaceholder
	{
	}
}

namespace com.mivenia.framework.common.ext
{
	/// <summary>
	/// Placeholder: only keeps the namespace present for src's using directive.
	/// </summary>
	internal static class NamespacePlaceholder
	{
	}
}

namespace com.mivenia.framework.common.factory
{
	/// <summary>
	/// Placeholder: only keeps the namespace present for src's using directive.
	/// </summary>
	internal static class NamespacePlaceholder
	{
	}
}

namespace com.mivenia.framework.common.languages
{
	/// <summary>
	/// Placeholder: only keeps the namespace present for src's using directive.
	/// </summary>
	internal static class NamespacePlaceholder
	{
	}
}

namespace com.mivenia.framework.common.services.container
{
	/// <summary>
	/// Placeholder: only keeps the namespace present for src's using directive.
	/// </summary>
	internal static class NamespacePlaceholder
	{
	}
}

namespace com.mivenia.framework.common.utils
{
	/// <summary>
	/// Placeholder: only keeps the namespace present for src's using directive.
	/// </summary>
	internal static class NamespacePlaceholder
	{
	}
}
