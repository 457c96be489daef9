using System.Collections.Generic;

namespace Obrefen.MobilePrint.DCEPlugins.PrintDriverInterfaces
{
    /// <summary>
    /// N_up is expected to be a key of SupportedPagesPerSheet.
    /// </summary>
    public abstract class PrintDriverPagesPerSheet : System.MarshalByRefObject
    {
        /// <summary>
        /// Set the number of pages per sheet
        /// </summary>
        public virtual int N_up { get; set; }

        /// <summary>
        /// Set is page-per-sheet border is applied
        /// </summary>
        public virtual bool Border { get; set; }

        /// <summary>
        /// Returns the supported pages-per-sheet
        /// </summary>
        public virtual IDictionary<int, bool> SupportedPagesPerSheet
        {
            get
            {
                // The base reports no supported values. A subclass must override this, or callers
                // see an empty set.
                return new Dictionary<int, bool>();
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
