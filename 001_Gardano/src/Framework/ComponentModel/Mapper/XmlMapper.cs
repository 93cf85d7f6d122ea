/*
 * Picks and runs an XmlSerializer for a type and its subclasses in that type's own assembly.
 * Serializers are shared across instances through a static cache keyed by type. The constructor
 * fills _serializers once, and Mapper tries each one with CanDeserialize against the reader's
 * current element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Framework.ComponentModel.Mapper
{
	public class XmlMapper
	{
		/// <summary>
		/// The serializers made so far, by type: FromTypes caches nothing, and each call would
		/// build new serializer assemblies that are never unloaded.
		/// </summary>
		private static readonly Dictionary<Type, XmlSerializer[]> Cache = new Dictionary<Type, XmlSerializer[]>();

		private readonly XmlSerializer[] _serializers;

		public XmlMapper(Type type)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			lock (Cache)
				if (Cache.TryGetValue(type, out _serializers))
					return;

			var serializers = from x in type.Assembly.GetTypes() where x.IsSubclassOf(type) select x;
			var list = serializers.ToList();

			if (!list.Exists(match => match == type))
				list.Add(type);

			var serializer = new[] { new XmlSerializer(type) };
			// FromTypes is used only when subclasses exist; with none, the list holds just the
			// type and a single plain serializer is built.
			if (list.Count != 1)
				serializer = XmlSerializer.FromTypes(list.ToArray());

			_serializers = serializer.ToArray();
			lock (Cache)
				Cache[type] = _serializers;
		}

		public object Mapper(XmlReader reader)
		{
			if (reader == null)
				throw new ArgumentNullException("reader");

			var serializer = _serializers.FirstOrDefault(test => test.CanDeserialize(reader));
			// Returns null when no serializer accepts the root element.
			if (serializer == null)
				return null;

			return serializer.Deserialize(reader);
		}
	}
}
