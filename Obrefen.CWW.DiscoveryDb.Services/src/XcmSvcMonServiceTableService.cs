using System;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    [CLSCompliant(true)]
        public class XcmSvcMonServiceTableService : XcmSvcMonServiceTableServiceBase
        {
            public XcmSvcMonServiceTableService()
            {

            }
            /// <summary>
            /// Gets the index of the print service of a device
            /// </summary>
            /// <param name="discoveryDataFK">The FK to discovery data table</param>
            /// <returns>-1 if print service entry does not exist else the index value</returns>
            public int GetPrintServiceIndexByDiscoveryDataFK(int discoveryDataFK)
            {
                foreach (var svcMon in GetByDiscoveryDataFK(discoveryDataFK))
                {
                    // Only an exact, case-sensitive match of the name counts; any other spelling
                    // or casing is skipped.
                    if (svcMon.XcmSvcMonServiceName == "print service")
                    {
                        // The first matching record wins, so if several records carry this name,
                        // later ones are never read.
                        return svcMon.XcmSvcMonServiceIndex;
                    }
                }
                // Returned both when the device has no records and when none is named "print
                // service".
                return -1;
            }
        }
    
}
