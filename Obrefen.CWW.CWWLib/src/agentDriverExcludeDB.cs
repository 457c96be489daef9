using System.Collections.Specialized;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// database object that manages the table that stores drivers that should not be synchronized by the desktop clients
    /// </summary>
    public class agentDriverExcludeDB : BaseDB, IagentDriverExcludeDB
    {
        private IagentDriverExcludeDB mAgentDriverExcludeDB;

        public agentDriverExcludeDB( string Dsn ) : base( Dsn )
            {
            mAgentDriverExcludeDB = CreateDatabaseObject( typeof( Obrefen.CWW.CWWLib.Sql.agentDriverExcludeDB ), typeof( Obrefen.CWW.CWWLib.SqlCe.agentDriverExcludeDB ) ) as IagentDriverExcludeDB;
            }

        public StringCollection getExcludedDrivers()
        {
            return mAgentDriverExcludeDB.getExcludedDrivers();
        }

        /// <summary>
        /// The whole collection is handed to the store in one call. Whether it replaces or extends
        /// the stored list is decided there.
        /// </summary>
        public void setExcludedDrivers( StringCollection drivers )
        {
            mAgentDriverExcludeDB.setExcludedDrivers( drivers );
        }
    }
}
