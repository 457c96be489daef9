using System;

using Obrefen.CWW.DiscoveryDb.Entities;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    /// <summary>
    /// Adds no members; all data access comes from NonCompliantPrinterSysObjectIDsServiceBase.
    /// </summary>
    [CLSCompliant(true)]
    public class NonCompliantPrinterSysObjectIDsService : NonCompliantPrinterSysObjectIDsServiceBase
    {
        /// <summary>
        /// The parameterless constructor only chains to the base constructor.
        /// </summary>
        public NonCompliantPrinterSysObjectIDsService() : base()
        {
        }
    }
}
