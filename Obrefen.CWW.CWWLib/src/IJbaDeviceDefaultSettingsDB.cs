using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.logger;
using Obrefen.CWW.CWWLib;

using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Holds a single set of default job accounting device settings, so Get takes no key.
    /// </summary>
    internal interface IJbaDeviceDefaultSettingsDB
    {
        /// <summary>
        /// Returns the stored default settings.
        /// </summary>
        Obrefen.CWW.Discovery.ConfigSet.JobAccounting.JbaDeviceSettings Get();

        /// <summary>
        /// Returns false when the update fails.
        /// </summary>
        bool Update(Obrefen.CWW.Discovery.ConfigSet.JobAccounting.JbaDeviceSettings defaultSettings);
    }
}
