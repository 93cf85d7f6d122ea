using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Framework.ComponentModel.Mapper;

namespace Gardano.Collections.Specialized
{
	/// <summary>
	/// Kolekcja możliwa do serializacji dostępna dla typu T
	/// </summary>
	/// <typeparam name="T">Typ wykorzystany w kolekcji</typeparam>
	[Serializable, Obsolete("Podczas definiowania kolekcji użyj zewnętrznego obiektu z XmlElement")]
	public class SerializableCollection<T> : Collection<T>, IXmlSerializable
	{
		#region Constructor

		public SerializableCollection() : base()
		{
		}

		public SerializableCollection(IList<T> list) : base(list)
		{
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Serializuje kolekcję do obiektu XmlReader
		/// </summary>
		public void ReadXml(XmlReader reader)
		{
			// Reads the wrapper element, then maps each child node separately so subclasses of T
			// can be told apart.
			if (reader == null)
				throw new ArgumentNullException("reader");

			var mapper = new XmlMapper(typeof(T));
			// XNode.ReadFrom consumes the whole current element; its child nodes are the
			// serialized items.
			foreach (XNode node in (XNode.ReadFrom(reader) as XElement).Nodes())
			{
				var instance = mapper.Mapper(node.CreateReader());
				// Child nodes that no serializer recognises map to null and are skipped instead of
				// being added.
				if (instance != null)
					base.Add((T)instance);
			}
		}

		/// <summary>
		/// Serializuje kolekcję do obiektu XmlWriter wszystkie obiekty w kolekcji.
		/// </summary>
		public void WriteXml(XmlWriter writer)
		{
			if (writer == null)
				throw new ArgumentNullException("writer");

			// An empty collection writes no child elements at all; null items are not written.
			var items = this.Where(item => item != null).ToList();
			if (items.Count == 0)
				return;

			// Collects the distinct runtime types, since XmlSerializer is bound to a single type.
			var types = new List<Type>();
			foreach (T instance in items)
			{
				Type type = instance.GetType();
				if (!types.Exists(match => match == type))
					types.Add(type);
			}

			// With one type a single serializer is reused; with mixed types a new serializer is
			// built for each item.
			bool useMultipleType = types.Count != 1;
			XmlSerializer defaultSerializer = new XmlSerializer(types[0]);
			foreach (T instance in items)
			{
				if (useMultipleType)
					defaultSerializer = new XmlSerializer(instance.GetType());

				defaultSerializer.Serialize(writer, instance);
			}
		}

		/// <summary>
		/// Zawsze wartość null
		/// </summary>
		public XmlSchema GetSchema()
		{
			return null;
		}
		#endregion
	}
}
