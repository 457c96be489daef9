// Stand-in for Enterprise Library's Logging block (not served): the base class of a custom trace
// listener, the configuration data type that names it, and the attribute that ties the two.
using System;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
    /// <summary>A trace listener configured by type name; the subclass does the writing.</summary>
    public abstract class CustomTraceListener : TraceListener
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Configuration
{
    /// <summary>Configuration data of a custom trace listener: its type.</summary>
    public class CustomTraceListenerData
    {
        public Type Type { get; set; }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    /// <summary>Names the configuration data type a configurable class is built from.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ConfigurationElementTypeAttribute : Attribute
    {
        public ConfigurationElementTypeAttribute(Type configurationType)
        {
            ConfigurationType = configurationType;
        }

        public Type ConfigurationType { get; private set; }
    }
}
