using System;

namespace Obrefen.CWW.DiscoveryDb.Services
{
  /// <summary>
  /// Service class for PrtAlertCode entity
  /// </summary>
    [CLSCompliant( true )]
    public class PrtAlertCodeService : PrtAlertCodeServiceBase
    {
        /// <summary>
        /// Initializes a new instance of the PrtAlertCodeService class.
        /// </summary>
        public PrtAlertCodeService()
        {
        }
    }
}
