using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person
{
	/// <summary>
	/// Takes the common children of two partners that keep them from being separated, and shows
	/// them in the log.
	/// </summary>
	public class VirtualParentFixer : ICommonChildren
	{
		private List<IPerson> children = new List<IPerson>();

		public void Announce(IEnumerable<IPerson> children)
		{
			this.children = children == null ? new List<IPerson>() : children.ToList();
		}

		public void Display()
		{
			foreach (var child in children)
				System.Diagnostics.Trace.WriteLine("Gemeinsames Kind: " + child.Name);
		}
	}
}
