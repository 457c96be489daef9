using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    using Obrefen.CWW.DiscoveryDb.Entities;
    using System;

    /// <summary>
    /// Represents the InvalidSerialNumbers service, providing additional behavior for InvalidSerialNumbersService.
    /// <br />
    /// Responsible for operations specific to InvalidSerialNumbers business domain objects.
    /// </summary>
    [CLSCompliant(true)]
    public class InvalidSerialNumbersService : InvalidSerialNumbersServiceBase
    {
        /// <summary>
        /// Adds no state or setup of its own; all InvalidSerialNumbers operations come from
        /// InvalidSerialNumbersServiceBase, so behavior changes belong there.
        /// </summary>
        public InvalidSerialNumbersService()
        {
        }
    }
}
