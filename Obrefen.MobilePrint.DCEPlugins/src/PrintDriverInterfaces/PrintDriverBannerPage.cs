namespace Obrefen.MobilePrint.DCEPlugins.PrintDriverInterfaces
{
    /// <summary>
    /// Holds the banner page settings that the IPrinter.BannerPage property exchanges with the
    /// host.
    /// </summary>
    public abstract class PrintDriverBannerPage : System.MarshalByRefObject
    {
        /// <summary>
        /// User name on the banner page
        /// </summary>
        public virtual string UserName { get; set; }

        /// <summary>
        /// Job name on the banner page
        /// </summary>
        public virtual string JobName { get; set; }

        /// <summary>
        /// Enable or disable the banner page
        /// </summary>
        public virtual bool EnableBannerPage { get; set; }

        #region MarshalByRefObject implementation
        /// <summary>
        /// Disables LeaseManager for remote objects
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService()
        {
            // Null lease, so the proxy never expires while the host holds it.
            return null;
        }
        #endregion
    }
}
