using System;
using System.ComponentModel;
using System.Globalization;

using Obrefen.Installer.Platform.Core.Attributes;

namespace Obrefen.Installer.Platform.Core.Extensions
{
    public class VersionExtensions
    {
        /// <summary>
        /// The attribute ties this converter to Version, so the custom converter search can find it
        /// for string and Version conversions.
        /// </summary>
        [CustomTypeConverter(ConverterType = typeof(Version))]
        public class CustomVersionConverter : TypeConverter
        {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
            }

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                object result = null;

                try
                {
                    // For example, "6.1.7601" becomes Version 6.1.7601. A null value throws before
                    // parsing and falls through to the base converter.
                    result = new Version(value.ToString());
                }
                catch (Exception)
                {
                    result = null;
                }

                // When parsing fails, the base converter is called, which normally throws
                // NotSupportedException.
                return result ?? base.ConvertFrom(context, culture, value);
            }


        }
    }
}
