// Stand-in for the maker's framework (com.mivenia.framework), not the real code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.mivenia.framework.common.serializing
{
	/// <summary>
	/// Child node of a document whose root is of type TRoot. The value is either a serializable
	/// object, whose version, id, attributes and nodes the node passes on, or plain content such as text.
	/// </summary>
	public class XmlNode<TRoot> : ISerializable
	{
		public object Value { get; set; }

		public ObjectVersion Version
		{
			get
			{
				var serializable = this.Value as ISerializable;
				return serializable == null ? null : serializable.Version;
			}
		}

		public Guid Id
		{
			get
			{
				var serializable = this.Value as ISerializable;
				return serializable == null ? Guid.Empty : serializable.Id;
			}
		}

		public IEnumerable<IAttribute> Attributes
		{
			get
			{
				var serializable = this.Value as ISerializable;
				return serializable == null ? Enumerable.Empty<IAttribute>() : serializable.Attributes;
			}
		}

		public IEnumerable<ISerializable> Nodes
		{
			get
			{
				var serializable = this.Value as ISerializable;
				return serializable == null ? Enumerable.Empty<ISerializable>() : serializable.Nodes;
			}
		}
	}

	/// <summary>
	/// Child node holding a TValue below a parent of type TParent, in a document whose root is of type TRoot.
	/// </summary>
	public class XmlNode<TRoot, TParent, TValue> : ISerializable
		where TValue : ISerializable
	{
		public TValue Value { get; set; }

		public ObjectVersion Version
		{
			get { return this.Value == null ? null : this.Value.Version; }
		}

		public Guid Id
		{
			get { return this.Value == null ? Guid.Empty : this.Value.Id; }
		}

		public IEnumerable<IAttribute> Attributes
		{
			get { return this.Value == null ? Enumerable.Empty<IAttribute>() : this.Value.Attributes; }
		}

		public IEnumerable<ISerializable> Nodes
		{
			get { return this.Value == null ? Enumerable.Empty<ISerializable>() : this.Value.Nodes; }
		}
	}

	/// <summary>
	/// An empty, named element, e.g. a heading before a list of nodes or a marker.
	/// </summary>
	public class Element : ISerializable
	{
		public string Name { get; set; }

		/// <summary>
		/// Always null: the element is written for every version.
		/// </summary>
		public ObjectVersion Version
		{
			get { return null; }
		}

		public Guid Id
		{
			get { return Guid.Empty; }
		}

		public IEnumerable<IAttribute> Attributes
		{
			get { return Enumerable.Empty<IAttribute>(); }
		}

		public IEnumerable<ISerializable> Nodes
		{
			get { return Enumerable.Empty<ISerializable>(); }
		}
	}
}
