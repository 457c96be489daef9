using System;
using System.Data.Common;


using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    /// <summary>
    /// Provides services for the XcmDetailTable table.
    /// </summary>
    [CLSCompliant(true)]
    public class XcmDetailTableService : XcmDetailTableServiceBase
    {
    }
}
