/*
 * Converts between strings and LicenseNumber for TypeConverter users. A string becomes a new
 * LicenseNumber, a LicenseNumber becomes its ToString text, and every other pair is left to the
 * base converter.
 */
namespace Zendetor.License
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Преобразует номер лицензии в текст и обратно (хранение в реестре).
    /// </summary>
    public class LicenseNumberConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            // Any string goes to the LicenseNumber constructor as it is; any other value, null
            // included, goes to the base converter.
            return text != null ? new LicenseNumber(text) : base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return destinationType == typeof(string) && value is LicenseNumber
                ? value.ToString()
                : base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
