/*
 * Treats the properties of several objects as one bag keyed by property name. Helper.Property
 * looks the name up through TypeDescriptor on each object's runtime type. The indexer then picks
 * the object whose type declares that property and reads or writes the value there. On set, the
 * value is compared with the current value and converted to the property type when needed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Gardano.Helper;

namespace Gardano.Business.Property
{
    public class PropertyHelper
    {
        public PropertyHelper(object[] properties)
        {
            if (properties == null)
            {
                throw new ArgumentNullException("properties");
            }
            this._properties = properties;
        }

        /// <summary>
        /// Objects whose properties are exposed; their order decides which one wins when two expose
        /// the same name.
        /// </summary>
        private object[] _properties;

        public static class Helper
        {
            public static PropertyDescriptor Property(object[] instances, string name)
            {
                // Objects are scanned in array order and the first one whose type has a property
                // of that name wins; null means no object has it.
                foreach (var item in from instance in instances
                                     let collection = TypeDescriptor.GetProperties(instance.GetType())
                                     let enumerable = from PropertyDescriptor match in collection select match
                                     let property = enumerable.SingleOrDefault(match => match.Name == name)
                                     where property != null
                                     select property)
                {
                    return item;
                }
                return null;
            }
        }

        public object this[string name]
        {
            get
            {
                // An unknown name reads as null, so it can't be told apart from a property whose
                // value is null.
                PropertyDescriptor property = PropertyHelper.Helper.Property(this._properties, name);
                object result;
                if (property == null)
                {
                    result = null;
                }
                else
                {
                    // The owner is the object of the type that declares the property, or of a type
                    // derived from it; two such objects make Single throw.
                    object instance = (from match in this._properties
                                       where property.ComponentType.IsInstanceOfType(match)
                                       select match).Single();
                    result = property.GetValue(instance);
                }
                return result;
            }
            set
            {
                // Reading first means an unknown name is ignored, and a value equal to the current
                // one skips the lookup and the write entirely.
                if (!object.Equals(this[name], value))
                {
                    PropertyDescriptor property = PropertyHelper.Helper.Property(this._properties, name);
                    if (property != null)
                    {
                        object instance = (from match in this._properties
                                           where property.ComponentType.IsInstanceOfType(match)
                                           select match).Single();
                        TypeConverter converter = TypeDescriptor.GetConverter(property.PropertyType);
                        // Only values the property can't hold go through the TypeConverter of the
                        // property, for example a string typed into a numeric field.
                        if (value != null && !property.PropertyType.IsInstanceOfType(value))
                        {
                            // ConvertFrom throws NotSupportedException when the converter can't
                            // convert the given value.
                            value = converter.ConvertFrom(value);
                        }
                        property.SetValue(instance, value);
                    }
                }
            }
        }
    }
}
