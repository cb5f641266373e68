// Stand-in for the maker's framework (com.mivenia.framework), not the real code.
using System;

namespace com.mivenia.framework.common.serializing
{
	/// <summary>
	/// Version of a serialized object or attribute, "major.minor" or "major.minor.build".
	/// A missing build number counts as 0 when versions are compared.
	/// </summary>
	public sealed class ObjectVersion : IComparable
	{
		private readonly int major;
		private readonly int minor;
		private readonly int? build;

		public ObjectVersion(int major, int minor)
		{
			this.major = major;
			this.minor = minor;
		}

		public ObjectVersion(int major, int minor, int build)
			: this(major, minor)
		{
			this.build = build;
		}

		public int CompareTo(object obj)
		{
			// Like other .NET types, every version sorts after null.
			if (obj == null)
			{
				return 1;
			}
			var other = obj as ObjectVersion;
			if (other == null)
			{
				throw new ArgumentException("Object is not an ObjectVersion.", "obj");
			}
			if (this.major != other.major)
			{
				return this.major.CompareTo(other.major);
			}
			if (this.minor != other.minor)
			{
				return this.minor.CompareTo(other.minor);
			}
			return (this.build ?? 0).CompareTo(other.build ?? 0);
		}

	}
}
