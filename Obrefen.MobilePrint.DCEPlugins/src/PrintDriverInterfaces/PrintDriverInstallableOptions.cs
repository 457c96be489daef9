using System.Collections.Generic;

namespace Obrefen.MobilePrint.DCEPlugins.PrintDriverInterfaces
{
    /// <summary>
    /// WasSet has only a getter, and the base value is always false. A subclass overrides it to
    /// report a write.
    /// </summary>
    public abstract class PrintDriverInstallableOption : System.MarshalByRefObject
    {
        /// <summary>
        /// Was a value written to the GDC for this option
        /// </summary>
        public virtual bool WasSet { get; }

        /// <summary>
        /// The value of the installable option
        /// </summary>
        public virtual string Value { get; set; }

        /// <summary>
        /// Get a list of supported values for this option
        /// </summary>
        public virtual IList<string> SupportedValues
        {
            get
            {
                // Returns a new, empty list on every call, so the base offers no values.
                return new List<string>();
            }
        }

        #region MarshalByRefObject implementation
        /// <summary>
        /// Disables LeaseManager for remote objects
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService()
        {
            // Null lease, so the proxy never expires between calls.
            return null;
        }
        #endregion
    }

    /// <summary>
    /// Maps each option key to its option object.
    /// </summary>
    public abstract class PrintDriverInstallableOptions : System.MarshalByRefObject
    {
        /// <summary>
        /// Get a dictionary of key value pairs with supported options
        /// </summary>
        public virtual IDictionary<string, PrintDriverInstallableOption> Options
        {
            get
            {
                // Returns a new, empty dictionary on every call. Entries added to it are lost, so
                // a subclass must override Options.
                return new Dictionary<string, PrintDriverInstallableOption>();
            }
        }

        #region MarshalByRefObject implementation
        /// <summary>
        /// Disables LeaseManager for remote objects
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService()
        {
            // Null lease, so the proxy never expires between calls.
            return null;
        }
        #endregion
    }
}
