using System;
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.assertions
{
	/// <summary>
	/// Helpers the assertions use on sequences and on values that may be null.
	/// </summary>
	public static class Extensions
	{
		public static void ForEachDo<T>(this IEnumerable<T> items, Action<T> action)
		{
			if (items == null)
				return;
			foreach (var item in items)
				action(item);
		}

		/// <summary>
		/// The selected value, or the default where the object is null.
		/// </summary>
		public static TResult NotNull<T, TResult>(this T obj, Func<T, TResult> selector) where T : class
		{
			return obj == null ? default(TResult) : selector(obj);
		}

		/// <summary>
		/// The selected value, or null where the value is null.
		/// </summary>
		public static TResult? NotNull<T, TResult>(this T? obj, Func<T?, TResult> selector) where T : struct where TResult : struct
		{
			return obj.HasValue ? selector(obj) : (TResult?)null;
		}
	}
}
