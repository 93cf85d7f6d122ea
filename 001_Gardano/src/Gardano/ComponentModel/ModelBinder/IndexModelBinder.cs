using System;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using System.ComponentModel.DataAnnotations;
using Gardano.ComponentModel.DataAnnotations.Helper;
using Gardano.Resources;

namespace Gardano.ComponentModel.ModelBinder
{
	/// <summary>
	/// Model odwzorowania serializacji obiektów indeksując klasowe właściwości.
	/// </summary>
	public class IndexModelBinder : BaseModelBinder<object>
	{
		public IndexModelBinder(Type type) : base(type)
		{
		}

		/// <summary>
		/// Wykonuje odwzorowanie deserializacji obiektów
		/// </summary>
		public object Deserialize(object instance)
		{
			if (instance == null)
				throw new ArgumentNullException("instance");

			// Reads values from the source object through its default indexer, one lookup per
			// mapped key.
			object model = Activator.CreateInstance(Type);
			var sourceType = instance.GetType();

			// Without a DefaultMemberAttribute the source has no indexer, so an empty instance is
			// returned.
			var attributes = sourceType.GetCustomAttributes(typeof(DefaultMemberAttribute), true);
			var defaultmember = attributes.SingleOrDefault() as DefaultMemberAttribute;
			if (defaultmember != null)
			{
				var indexers = sourceType.GetProperties().Where(test => test.Name == defaultmember.MemberName);
				Func<object, PropertyInfo> findIndexer = (index) =>
				{
					foreach (var item in indexers)
					{
						var parameters = item.GetIndexParameters();
						// Chooses the indexer overload whose single parameter type exactly equals
						// the key's runtime type, for example string keys select this[string].
						if (parameters.Length == 1 && parameters[0].ParameterType == index.GetType())
						{
							return item;
						}
					}
					return null;
				};

				// ustawienia właściwości
				foreach (var key in dictionary.Keys)
				{
					var property = findIndexer(key);
					if (property != null)
					{
						object value = property.GetValue(instance, new object[] { key });
						// Null values are skipped, and values the property can't hold are converted
						// to its underlying type: by its converter where it reads the value's type
						// (a string), else as IConvertible (an int into a long).
						if (value != null)
						{
							Type type = Nullable.GetUnderlyingType(dictionary[key].PropertyType) ?? dictionary[key].PropertyType;
							TypeConverter converter = TypeDescriptor.GetConverter(type);
							if (!type.IsInstanceOfType(value))
								value = converter.CanConvertFrom(value.GetType()) ? converter.ConvertFrom(value) : Convert.ChangeType(value, type);

							dictionary[key].SetValue(model, value);
						}
					}
				}
			}
			return model;
		}
	}
}
