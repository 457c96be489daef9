using System;
using System.ComponentModel;
using System.Reflection;
using Obrefen.Installer.Platform;
using Obrefen.Installer.Platform.Core.Attributes;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.Extensions
{
    public class TypeDescriptorExtensions : LoggingClass
    {
        public static TypeConverter GetConverterOrCustomConverter(Type ConvertFrom, Type ConvertTo)
        {
            // The target type's own converter is tried first, then the source type's, and only
            // then the search for custom converters.
            TypeConverter converter = TypeDescriptor.GetConverter(ConvertTo);

            try
            {
                // A converter that exists but cannot handle this pair is dropped, so that the next
                // step gets its chance.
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
                    // This is a last resort that reflects over every loaded assembly and builds
                    // each converter it finds. That makes it slow, and it only sees assemblies
                    // already loaded.
                    foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        try
                        {
                            // GetTypes can throw for assemblies that fail to load fully; the whole
                            // assembly is then skipped.
                            foreach (var type in assembly.GetTypes())
                            {
                                if (type.IsSubclassOf(typeof(TypeConverter)))
                                {
                                    try
                                    {
                                        // Every TypeConverter subclass is built before its
                                        // attribute is checked. Types with no parameterless
                                        // constructor throw here and are passed over.
                                        var objectTypeConverter = (TypeConverter) Activator.CreateInstance(type);
                                        var attributes = type.GetCustomAttributes(typeof(CustomTypeConverterAttribute), true);
                                        // Only converters carrying exactly one
                                        // CustomTypeConverterAttribute take part.
                                        if (attributes.Length == 1)
                                        {
                                            var customTypeConverterAttribute = attributes[0] as CustomTypeConverterAttribute;
                                            // The attribute's type is matched against either end
                                            // of the conversion, and the converter must also
                                            // handle the other end. The first match in assembly
                                            // and type order wins.
                                            if (customTypeConverterAttribute.ConverterType == ConvertTo && objectTypeConverter.CanConvertFrom(ConvertFrom) ||
                                                customTypeConverterAttribute.ConverterType == ConvertFrom && objectTypeConverter.CanConvertTo(ConvertTo))
                                            {
                                                return objectTypeConverter;
                                            }
                                        }

                                    }
                                    catch
                                    {
                                        // Ignore exception
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Ignore exception
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure outside the per-type guards gives null, never an exception.
                converter = null;
            }

            return converter;
        }
    }
}
