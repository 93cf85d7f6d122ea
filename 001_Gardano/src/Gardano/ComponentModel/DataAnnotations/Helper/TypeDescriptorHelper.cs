using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Gardano.ComponentModel.DataAnnotations.Helper
{
	/// <summary>
	/// Pobiera lub zmienia sposób wyznaczania dziedziczenia dla atrybutów z klasy nadrzędnej.
	/// </summary>
	public static class TypeDescriptorHelper
	{
		/// <summary>
		/// Returns a descriptor that merges attributes declared through MetadataTypeAttribute with
		/// the type's own.
		/// </summary>
		public static ICustomTypeDescriptor Get(Type type)
		{
			return new AssociatedMetadataTypeTypeDescriptionProvider(type).GetTypeDescriptor(type);
		}
	}
}
