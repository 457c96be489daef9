using System;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    /// <summary>
    /// CLSCompliant lets any CLS language use this type.
    /// </summary>
    [CLSCompliant(true)]
    public class MethodSettingsSweepSettingsService : MethodSettingsSweepSettingsServiceBase
    {
        /// <summary>
        /// Public parameterless constructor allows creation without arguments.
        /// </summary>
        public MethodSettingsSweepSettingsService()
        {
        }
    }
}
