using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions
{
	/// <summary>
	/// The scope in which assertions run: it gathers their messages until it is disposed. Without
	/// names every assertion reports into it, otherwise only the named ones.
	/// </summary>
	public partial class AssertionContext<T>
	{
		private readonly AssertionContext<T> outer;
		private readonly List<Message> messages = new List<Message>();

		public AssertionContext(params string[] assertionNames)
		{
			this.assertionNames = new HashSet<string>(assertionNames);
			this.outer = current;
			current = this;
		}

		internal static AssertionContext<T> Current
		{
			get { return current; }
		}

		public IEnumerable<Message> Messages
		{
			get { return messages; }
		}

		internal bool Gathers(string assertionName)
		{
			return assertionNames.Count == 0 || assertionNames.Contains(assertionName);
		}

		internal void Add(Message message)
		{
			messages.Add(message);
		}

		public void Dispose()
		{
			if (current == this)
				current = outer;
		}

		/// <summary>
		/// One finding of an assertion.
		/// </summary>
		public class Message
		{
			public string Assertion { get; internal set; }
			public string Text { get; internal set; }
			public Severity Severity { get; internal set; }
			public T Object { get; internal set; }
			public IPersonEvent Event { get; internal set; }
		}
	}
}
