using System;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    /// <summary>
    /// Declared CLS-compliant so any .NET language can consume this service.
    /// </summary>
    [CLSCompliant(true)]
    public class DiscAppSettingsService : DiscAppSettingsServiceBase
    {
        /// <summary>
        /// Adds nothing; all setup comes from the base constructor.
        /// </summary>
        public DiscAppSettingsService()
            :base()
        {
        }
    }
}
