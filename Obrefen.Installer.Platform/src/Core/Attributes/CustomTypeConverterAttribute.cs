using System;

namespace Obrefen.Installer.Platform.Core.Attributes
{
    /// <summary>
    /// Applies at most once per class and is not inherited by subclasses.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class CustomTypeConverterAttribute : Attribute
    {
        public Type ConverterType { get; set; }
    }
}
