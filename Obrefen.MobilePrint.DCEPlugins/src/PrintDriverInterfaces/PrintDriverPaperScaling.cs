using System.Collections.Generic;

namespace Obrefen.MobilePrint.DCEPlugins.PrintDriverInterfaces
{
    /// <summary>
    /// Holds the paper scaling settings. PaperSize is expected to be one of SupportedPaperSizes.
    /// </summary>
    public abstract class PrintDriverPaperScaling : System.MarshalByRefObject
    {
        /// <summary>
        /// Enable or disable paper scaling
        /// </summary>
        public virtual bool Enabled { get; set; }

        /// <summary>
        /// Set a target paper size for scaling.
        /// </summary>
        public virtual string PaperSize { get; set; }

        /// <summary>
        /// Get a list of supported paper sizes for scaling
        /// </summary>
        public virtual IList<string> SupportedPaperSizes
        {
            get
            {
                // Returns a fresh list on every call. Adding to the result changes nothing in the
                // base, and a subclass must override to offer other sizes.
                return new List<string>() { "na-letter",
                                            "iso-a4",
                                            "ledger",
                                            "iso-a3" };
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
