namespace Obrefen.CWW.DiscoveryDb.Services
{
    using System;

    /// <summary>
    /// Data Access class for BucketSettings table.
    /// </summary>
    [CLSCompliant(true)]
    public class BucketSettingsService : BucketSettingsServiceBase
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public BucketSettingsService()
        {
        }
        #endregion
    }
}
