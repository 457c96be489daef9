using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Stores the error, warning and OK icon display settings.
    /// </summary>
    internal interface IErrorWarningIconsDB
    {
        /// <summary>
        /// The table is fully loaded, so no connection stays open after the call.
        /// </summary>
        DataTable GetErrorWarningSettings();
        /// <summary>
        /// Returns false when the defaults could not be written back.
        /// </summary>
        bool RestoreDefaultSettings();
        /// <summary>
        /// The id selects the settings row that receives the three flags.
        /// </summary>
        bool SaveErrorWarningSettings(bool error, bool warning, bool ok, int id);
    }
}
