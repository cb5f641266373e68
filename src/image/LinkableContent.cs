using com.mivenia.framework.common;


namespace com.mivenia.family.businessobjects.image
{

	/// <summary>
	/// One piece of marker text that is either a linkable term or plain text.
	/// </summary>
	public class LinkableContent
	{

		/// <summary>
		/// The term that may 
		/// (1) match a location (name or component) or...
		/// (2) be rendered as Link inside a template (leading to a Location Search)
		/// </summary>
		public string LinkText { get; private set; }

		/// <summary>
		/// Alternative to LinkText
		/// </summary>
		public string PlainText { get; private set; }

		/// <summary>
		/// Tells which of LinkText or PlainText applies.
		/// </summary>
		public bool IsPlain { get; private set; }
	}

}
