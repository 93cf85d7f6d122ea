using System;
using System.ComponentModel;
using System.Linq;
using Gardano.Helper;

namespace Gardano.Business.Property
{
    /// <summary>
    /// Reads and writes properties by name across several objects at once, as if they were one.
    /// </summary>
    public class PropertyHelper
    {
        public PropertyHelper(object[] properties)
        {
            bool flag = properties == null;
            if (flag)
            {
                throw new ArgumentNullException("properties");
            }
            this._properties = properties;
        }

        private object[] _properties;

        public static class Helper
        {
            public static PropertyDescriptor Property(object[] instances, string name)
            {
                // The first object whose type has a property with that name wins, so duplicate
                // names on later objects are hidden.
                foreach (var item in from instance in instances
                                     let collection = TypeDescriptor.GetProperties(instance.GetType())
                                     let enumerable = from PropertyDescriptor match in collection select match
                                     let match2 = enumerable.SingleOrDefault(match => match.Name == name)
                                     where match2 != null
                                     select match2)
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
                PropertyDescriptor value = PropertyHelper.Helper.Property(this._properties, name);
                bool flag = value == null;
                object result;
                if (flag)
                {
                    result = null;
                }
                else
                {
                    // The owner is the object of the type that declares the property, or of a type
                    // derived from it; two such objects make Single throw.
                    object instance = (from match in this._properties
                                       where value.ComponentType.IsInstanceOfType(match)
                                       select match).Single<object>();
                    result = value.GetValue(instance);
                }
                return result;
            }
            set
            {
                // Unchanged values are skipped so the setter is not called needlessly.
                object obj = this[name];
                bool flag = object.Equals(obj, value);
                bool flag2 = !flag;
                if (flag2)
                {
                    PropertyDescriptor value2 = PropertyHelper.Helper.Property(this._properties, name);
                    bool flag3 = value2 == null;
                    if (!flag3)
                    {
                        object instance = (from match in this._properties
                                           where value2.ComponentType.IsInstanceOfType(match)
                                           select match).Single<object>();
                        TypeConverter converter = TypeDescriptor.GetConverter(value2.PropertyType);
                        // Only values the property can't hold go through the TypeConverter of the
                        // property, for example a string typed into a numeric field.
                        bool flag4 = value != null && !value2.PropertyType.IsInstanceOfType(value);
                        if (flag4)
                        {
                            value = converter.ConvertFrom(value);
                        }
                        value2.SetValue(instance, value);
                    }
                }
            }
        }
    }
}
