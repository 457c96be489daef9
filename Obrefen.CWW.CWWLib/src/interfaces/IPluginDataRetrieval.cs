using System.Data;

namespace Obrefen.CWW.CWWLib.interfaces
{
    /// <summary>
    /// Reads devices for plugin collection and writes back the plugin details.
    /// </summary>
    interface IPluginDataRetrieval
    {
        IDataReader GetVersalinkNextWaveDevices();
        /// <summary>
        /// The plugin rows are passed together as one DataTable.
        /// </summary>
        void UpdatePluginDetails(DataTable plugins);
    }
}
