using System;

namespace Obrefen.Installer.Platform.Core.Attributes
{
  /// <summary>
  /// ATTRIBUTE  CustomTypeConverterAttribute
  /// 
  /// Specifies a target type that is used to override an automatic serialization mechanism
  /// for a PropertyBag type. This allows the PropertyBag to internally store a type that it
  /// cannot be serialized to, but then also produce a second configuration file that can be
  /// written out to disk and read by the Windows PowerShell installation scripts
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
  public class CustomTypeConverterAttribute : Attribute
  {
    /// <summary>
    /// CustomTypeConverterAttribute
    /// 
    /// Java-like constructor for initializing the class. Declared so that reflection can access the
    /// attribute for custom serialization on a type
    /// </summary>
    public CustomTypeConverterAttribute()
    {
    }

    /// <summary>
    /// PROPERTY  ConverterType
    /// 
    /// The target type that the source type should be converted into for purposes of serialization
    /// </summary>
    public System.Type ConverterType
    { get; set; }
  }
}
