using System;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// Administrator access contract with no serialization attributes, unlike the sibling
    /// interfaces.
    /// </summary>
    public interface IAdminAccessBase
    {
        Guid AdminAccessID { get; set; }

        int UserAccessMode { get; set; }

        string AdminUserName { get; set; }

        string AdminCodeword { get; set; }

        /// <summary>
        /// Held beside the new credentials as a string member of the contract.
        /// </summary>
        string CurrentAdminPassword { get; set; }

        bool PassResetEnabled { get; set; }

        bool PassResetValue { get; set; }

        bool DisablePromptToChangeDefaultAdminEnabled { get; set; }

        bool DisablePromptToChangeDefaultAdminValue { get; set; }

        bool MinPasswordLengthEnabled { get; set; }

        /// <summary>
        /// Only meaningful while MinPasswordLengthEnabled is true.
        /// </summary>
        int MinPasswordLengthValue { get; set; }
    }
}
