using System;
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.organisation
{
	/// <summary>
	/// Keeps one list of open contexts per context type, shared by all instances of that type.
	/// </summary>
	public static class VerwandschaftPropContext
	{
		private static readonly IDictionary<Type, object> contexts = new Dictionary<Type, object>();

		public static IList<T> GetPropContexts<T>()
		{
			lock (contexts)
			{
				object list;
				if (!contexts.TryGetValue(typeof(T), out list))
				{
					list = new List<T>();
					contexts[typeof(T)] = list;
				}
				return (IList<T>)list;
			}
		}
	}
}
