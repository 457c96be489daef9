using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Obrefen.MobilePrint.DCEPlugins.PrintDriverInterfaces
{
    /// <summary>
    /// Abstract base for an accounting system a driver exposes. It derives from MarshalByRefObject,
    /// so callers in another AppDomain work through a proxy rather than a copy.
    /// </summary>
    [System.Serializable]
    public abstract class PrintDriverAccountingSystem : System.MarshalByRefObject
    {
        /// <summary>
        /// Get the name of the Accounting System
        /// </summary>
        public virtual string Name { get; set; }

        /// <summary>
        /// Get the display name for the Accounting System
        /// </summary>
        public virtual string DisplayName { get; set; }

        /// <summary>
        /// Gets a read-only copy of accounting properties
        /// </summary>
        public ReadOnlyCollection<PrintDriverProperty> ReadOnlyProperties
        {
            get
            {
                // Builds a new read-only wrapper on every call. The wrapper is a view over the
                // live list, so later changes to Properties show through it.
                return new ReadOnlyCollection<PrintDriverProperty>(this.Properties);
            }
        }

        /// <summary>
        /// List of Accounting Properties
        /// </summary>
        protected virtual IList<PrintDriverProperty> Properties { get; private set; }

        /// <summary>
        /// Starts with an empty list, so ReadOnlyProperties never wraps null unless a subclass
        /// override of Properties returns null.
        /// </summary>
        public PrintDriverAccountingSystem()
        {
            this.Properties = new List<PrintDriverProperty>();
        }

        #region MarshalByRefObject implementation
        /// <summary>
        /// Disables LeaseManager for remote objects
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService()
        {
            // A null lease keeps the remote object alive for as long as the proxy is reachable, so
            // an idle proxy does not fail after its lease expires.
            return null;
        }
        #endregion

        public abstract void SetProperty(string name, object value, System.Type valueType);

        public abstract void SetProperty(string name, object value, List<object> availableValueList, System.Type valueType);

        public abstract bool TryGetProperty(string name, out PrintDriverProperty property);

        public abstract string TryGetPropertyValue(string name, string defaultValue);
    }
}
