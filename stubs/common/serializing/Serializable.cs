// Stand-in for the maker's framework (com.mivenia.framework), not the real code.
using System;
using System.Collections.Generic;

namespace com.mivenia.framework.common.serializing
{
	/// <summary>
	/// An object that can be written as a node: its version, its id, its attributes and its child nodes.
	/// </summary>
	public interface ISerializable
	{
		ObjectVersion Version { get; }

		Guid Id { get; }

		IEnumerable<IAttribute> Attributes { get; }

		IEnumerable<ISerializable> Nodes { get; }
	}

	/// <summary>
	/// Base of the serializable business objects; the subclasses supply version, id, attributes and nodes.
	/// </summary>
	public abstract class SerializableObject : ISerializable
	{
		public abstract ObjectVersion Version { get; }

		/// <summary>
		/// Virtual, not abstract: most serializable objects keep the plain stored id, and only some
		/// override it.
		/// </summary>
		public virtual Guid Id { get; set; }

		public abstract IEnumerable<IAttribute> Attributes { get; }

		public abstract IEnumerable<ISerializable> Nodes { get; }

		/// <summary>
		/// A new, still empty attribute of any value type; the caller fills it with SetValue.
		/// </summary>
		protected Attribute<object> Attribute(string name)
		{
			return new Attribute<object>(name, null);
		}

		/// <summary>
		/// A new attribute holding default(T); the caller fills it with SetValue.
		/// </summary>
		protected Attribute<T> Attribute<T>(string name)
		{
			return new Attribute<T>(name, default(T));
		}
	}
}
