using System;
using System.ComponentModel;
using Obrefen.Installer.Platform.Core.Attributes;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.Extensions
{
    public class TypeDescriptorExtensions : LoggingClass
    {
        //normally you're not supposed to be able to convert x to y, if the TypeConverter for y says it can convert to x.
        //this isn't true for version
        public static TypeConverter GetConverterOrCustomConverter(Type ConvertFrom, Type ConvertTo)
        {
            TypeConverter converter = TypeDescriptor.GetConverter(ConvertTo);
            try
            {
                // TypeDescriptor can return a converter that cannot do this conversion, so it is
                // discarded here to let the next lookup run.
                if (converter != null && !converter.CanConvertFrom(ConvertFrom))
                {
                    converter = null;
                }

                if (converter == null)
                {
                    converter = TypeDescriptor.GetConverter(ConvertFrom);

                    if (converter != null && !converter.CanConvertTo(ConvertTo))
                    {
                        converter = null;
                    }
                }

                if (converter == null)
                {
                    //try to find a matching CustomConverter
                    foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        try
                        {
                            //look for a type that has CustomTypeConverter attached, and can convert between the types we're looking to convert between
                            foreach (var customConverter in assembly.GetTypes())
                            {
                                // Types that cannot be created with a parameterless constructor
                                // throw, and the empty catch below skips them.
                                if (customConverter.IsSubclassOf(typeof(TypeConverter)))
                                {
                                    try
                                    {
                                        var instance = (TypeConverter)Activator.CreateInstance(customConverter);
                                        var attributes = customConverter.GetCustomAttributes(typeof(CustomTypeConverterAttribute), true);
                                        // Only a single attribute instance is considered; types
                                        // with none or several are ignored.
                                        if (attributes.Length == 1)
                                        {
                                            CustomTypeConverterAttribute attribute = attributes[0] as CustomTypeConverterAttribute;
                                            // The attribute type may match either end of the
                                            // conversion, so one custom converter serves both
                                            // directions. The first match found is returned.
                                            if ((attribute.ConverterType == ConvertTo && instance.CanConvertFrom(ConvertFrom)) ||
                                                (attribute.ConverterType == ConvertFrom && instance.CanConvertTo(ConvertTo)))
                                            {
                                                return instance;
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
                converter = null;
            }

            return converter;

        }
    }
}
