namespace Obrefen.MobilePrint.DCEPlugins.PrintDriverInterfaces
{
    /// <summary>
    /// Groups secure print, pages per sheet and installable options. Each one may be null until the
    /// subclass sets it.
    /// </summary>
    public abstract class PrintDriverExtended : System.MarshalByRefObject
    {
        /// <summary>
        /// Get the PrintDriverSecurePrint object
        /// </summary>
        public virtual PrintDriverSecurePrint SecurePrint { get; protected set; }

        /// <summary>
        /// Get the PrintDriverPagesPerSheet
        /// </summary>
        public virtual PrintDriverPagesPerSheet PagesPerSheet { get; protected set; }

        /// <summary>
        /// Get the PrintDriverInstallableOptions
        /// </summary>
        public virtual PrintDriverInstallableOptions InstallableOptions { get; protected set; }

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
