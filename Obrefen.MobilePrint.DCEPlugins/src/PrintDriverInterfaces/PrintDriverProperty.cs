using System.Collections.Generic;

namespace Obrefen.MobilePrint.DCEPlugins.PrintDriverInterfaces
{
    /// <summary>
    /// Describes one driver property. Value and DefaultValue are untyped, so readers should check
    /// ValueType before they cast.
    /// </summary>
    [System.Serializable]
    public abstract class PrintDriverProperty : System.MarshalByRefObject
    {

        /// <summary>
        /// Get the name of the Property
        /// </summary>
        public virtual string Name { get; set; }

        /// <summary>
        /// Get the display name for this property
        /// </summary>
        public virtual string DisplayName { get; set; }

        /// <summary>
        /// Get the value of the Property
        /// </summary>
        public virtual object Value { get; set; }

        /// <summary>
        /// Get the default value of the Property
        /// </summary>
        public virtual object DefaultValue { get; set; }

        /// <summary>
        /// Get the available values of the Property
        /// </summary>
        public virtual IList<object> AvailableValueList { get; set; }

        /// <summary>
        /// Get the type of the Property
        /// </summary>
        public virtual System.Type ValueType { get; set; }

        #region MarshalByRefObject implementation
        /// <summary>
        /// Disables LeaseManager for remote objects
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService()
        {
            // Returning null turns off lease expiry, so a cross-domain reference held across a
            // long job stays valid.
            return null;
        }
        #endregion
    }
}
