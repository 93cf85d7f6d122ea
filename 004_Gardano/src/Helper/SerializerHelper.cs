/*
 * Reads and writes objects as XML with XmlSerializer, keeping one serializer per requested type.
 * Each cached serializer is built with every loaded subclass of that type as extra types. A member
 * typed as a base class can therefore hold derived instances, both when writing and when reading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Gardano.Helper
{
    public static class SerializerHelper
    {
        /// <summary>
        /// The serializers made so far, by type: one made with extra types is not cached by the
        /// framework, and each would build a new serializer assembly that is never unloaded.
        /// </summary>
        private static readonly Dictionary<Type, XmlSerializer> Serializers = new Dictionary<Type, XmlSerializer>();

        private static XmlSerializer Serializer(Type type)
        {
            XmlSerializer serializer;
            // The lock makes the look-up and the add one step, so threads that call at once for a
            // new type build a single serializer.
            lock (Serializers)
                if (!Serializers.TryGetValue(type, out serializer))
                    Serializers.Add(type, serializer = new XmlSerializer(type, TypeHelper.SubTypes(type)));
            return serializer;
        }

        public static T Deserialize<T>(FileInfo file)
        {
            // A missing file gives default(T): null for a reference type, a zeroed value for a
            // struct.
            if (!file.Exists)
                return (T)TypeHelper.Default(typeof(T));

            using (FileStream stream = file.Open(FileMode.Open))
                return Deserialize<T>(stream);
        }

        public static T Deserialize<T>(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");

            Type type = typeof(T);
            XmlSerializer serializer = Serializer(type);

            return (T)serializer.Deserialize(stream);
        }

        public static void Serialize<T>(FileInfo file, Object instance)
        {
            if (instance == null)
                return;

            // This overload uses the instance's runtime type and builds a serializer on each call,
            // with no extra types and no caching.
            XmlSerializer serializer = new XmlSerializer(instance.GetType());
            // Truncating an existing file keeps a shorter output from leaving the tail of the old
            // content behind.
            using (FileStream stream = !file.Exists ? file.Create() : file.Open(FileMode.Truncate))
                serializer.Serialize(stream, instance);
        }

        public static void Serialize<T>(TextWriter writer, Object instance)
        {
            if (writer == null)
                throw new ArgumentNullException("writer");

            if (instance == null)
                throw new ArgumentNullException("instance");

            Type type = typeof(T);

            XmlSerializer serializer = Serializer(type);
            serializer.Serialize(writer, instance);
        }
    }
}
