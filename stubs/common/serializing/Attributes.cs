// Stand-in for the maker's framework (com.mivenia.framework), not the real code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.mivenia.framework.common.serializing
{
	/// <summary>
	/// A named value of a serialized object. Version is the object version from which on the
	/// attribute exists; null means it belongs to every version.
	/// </summary>
	public interface IAttribute
	{
		string Name { get; }

		object Value { get; }

		ObjectVersion Version { get; }
	}

	/// <summary>
	/// Attribute with a typed value that can be replaced later through SetValue.
	/// </summary>
	public class Attribute<T> : IAttribute
	{
		private readonly string name;
		private T value;

		public Attribute(string name, T value)
		{
			this.name = name;
			this.value = value;
		}

		/// <summary>
		/// The default value and whether the attribute must be written are a writer's concern; no
		/// writer is part of this stand-in.
		/// </summary>
		public Attribute(string name, T value, T defaultValue, bool mandatory)
			: this(name, value)
		{
		}

		public string Name
		{
			get { return this.name; }
		}

		public T Value
		{
			get { return this.value; }
		}

		object IAttribute.Value
		{
			get { return this.value; }
		}

		public ObjectVersion Version { get; internal set; }

		public void SetValue(T value)
		{
			this.value = value;
		}
	}

	/// <summary>
	/// A named value filled by object initializer. It can stand as an attribute or as a value
	/// node without attributes or children of its own.
	/// </summary>
	public class AttributeValue<T> : IAttribute, ISerializable
	{
		public string Name { get; set; }

		public T Value { get; set; }

		object IAttribute.Value
		{
			get { return this.Value; }
		}

		/// <summary>
		/// Always null: the value is written for every version.
		/// </summary>
		public ObjectVersion Version
		{
			get { return null; }
		}

		Guid ISerializable.Id
		{
			get { return Guid.Empty; }
		}

		IEnumerable<IAttribute> ISerializable.Attributes
		{
			get { return Enumerable.Empty<IAttribute>(); }
		}

		IEnumerable<ISerializable> ISerializable.Nodes
		{
			get { return Enumerable.Empty<ISerializable>(); }
		}
	}

	/// <summary>
	/// Attribute of an object written inside a document whose root is of type TRoot.
	/// </summary>
	public class XmlAttribute<TRoot, TValue> : IAttribute
	{
		public string Name { get; set; }

		public TValue Value { get; set; }

		object IAttribute.Value
		{
			get { return this.Value; }
		}

		public ObjectVersion Version { get; set; }
	}

	/// <summary>
	/// Text attribute of an object written inside a document whose root is of type TRoot.
	/// </summary>
	public class XmlAttribute<TRoot> : XmlAttribute<TRoot, string>
	{
	}

	/// <summary>
	/// Builds attributes for a given object version.
	/// </summary>
	public static class AttributeFactory
	{
		public static Attribute<T> GetAttribute<T>(ObjectVersion version, string name, T value)
		{
			return new Attribute<T>(name, value)
			{
				Version = version
			};
		}
	}
}
