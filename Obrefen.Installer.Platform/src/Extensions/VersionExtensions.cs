using System;
using System.ComponentModel;
using System.Globalization;
using Obrefen.Installer.Platform.Core.Attributes;


namespace Obrefen.Installer.Platform.Core.Extensions
{
    public class VersionExtensions
    {
        /// <summary>
        /// Registered through the attribute so the custom lookup in TypeDescriptorExtensions finds
        /// it when converting between string and Version.
        /// </summary>
        [CustomTypeConverter(ConverterType = typeof(Version))]
        public class CustomVersionConverter : TypeConverter
        {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                if (sourceType == typeof(string))
                {
                    return true;
                }
                return base.CanConvertFrom(context, sourceType);
            }

            /// <summary>
            /// Parses any value through its ToString, for example "1.2.3" becomes Version 1.2.3. On
            /// a parse failure this falls through to the base converter, which throws because it
            /// cannot convert from string.
            /// </summary>
            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                Version convertedValue = null;
                try
                {
                    convertedValue = new Version(value.ToString());
                }
                catch (Exception)
                {
                    convertedValue = null;
                }

                if (convertedValue != null)
                {
                    return convertedValue;
                }

                return base.ConvertFrom(context, culture, value);
            }
        }
    }
}
