using System;
using System.Diagnostics.CodeAnalysis;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    /// <summary>
    /// Service for dealing with computer domain status states for discovery
    /// </summary>
    [CLSCompliant(true)]
    public class ComputerDomainStatusStatesService : ComputerDomainStatusStatesServiceBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ComputerDomainStatusStatesService()
        {
        }


    }
}
