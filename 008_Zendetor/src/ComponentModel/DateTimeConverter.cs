/*
 * Type converter that turns strings into DateTime and DateTime values into strings, always in the
 * fixed format yyyy-MM-dd. App registers it for DateTime and DateTime?. Input that cannot be
 * parsed, including non-string values, gives DateTime.MinValue instead of an exception. A null
 * value or any non-DateTime value converts to an empty string.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Zendetor.Helper;

namespace Zendetor.ComponentModel
{
    public class DateTimeConverter : TypeConverter
    {
        public DateTimeConverter() { }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type type)
        {
            return ((type == typeof(String)) || base.CanConvertFrom(context, type));
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type type)
        {
            return ((type == typeof(String)) || base.CanConvertTo(context, type));
        }

        public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
        {
            var dateTime = DateTime.MinValue;
            // A non-string value becomes null through the cast, and TryParseExact then returns
            // false. An exact format means a string with a time part or a different separator also
            // fails.
            var parsed = DateTime.TryParseExact(value as String, "yyyy-MM-dd", culture, DateTimeStyles.None, out dateTime);
            return parsed ? dateTime : DateTime.MinValue;
        }
        /// <summary>
        /// The destination type is ignored; the result is always a string.
        /// </summary>
        public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destination)
        {
            // Null gives the same empty string as an unrecognized type.
            if (value != null)
            {
                if (value.GetType() == typeof(DateTime) || value.GetType() == typeof(DateTime?))
                {
                    var valueDateTime = value as DateTime?;
                    if (!valueDateTime.HasValue)
                        return String.Empty;
                    return valueDateTime.Value.ToString("yyyy-MM-dd");
                }
            }
            return String.Empty;
        }
    }
}
