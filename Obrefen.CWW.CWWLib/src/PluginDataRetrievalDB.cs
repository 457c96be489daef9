using System.Data;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Wrapper for plugin data; the shown methods return device rows and write plugin details.
    /// </summary>
    public class PluginDataRetrievalDB : BaseDB, IPluginDataRetrieval
    {
        #region PRIVATE FIELDS

        private IPluginDataRetrieval pluginDataRetrieval;

        #endregion

        #region CONSTRUCTOR

        public PluginDataRetrievalDB(string Dsn)
            : base(Dsn)
        {
            pluginDataRetrieval = CreateDatabaseObject(
                typeof(CWWLib.Sql.PluginDataRetrievalDB),
                typeof(CWWLib.SqlCe.PluginDataRetrievalDB),
                null) as IPluginDataRetrieval;
        }
        #endregion

        #region PUBLIC METHODS
        public IDataReader GetVersalinkNextWaveDevices()
        {
            return pluginDataRetrieval.GetVersalinkNextWaveDevices();
        }

        /// <summary>
        /// The whole DataTable is handed over unchanged; its column layout must match what the
        /// backend expects.
        /// </summary>
        public void UpdatePluginDetails(DataTable plugins)
        {
            pluginDataRetrieval.UpdatePluginDetails(plugins);
        }
        #endregion

    }
}
