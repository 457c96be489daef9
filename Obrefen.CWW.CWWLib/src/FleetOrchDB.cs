using System.Data;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Wrapper for the certificate reads used by the fleet orchestrator.
    /// </summary>
    public class FleetOrchDB : BaseDB, IFleetOrchDB
    {
        #region PRIVATE FIELDS
        private IFleetOrchDB fleetOrchDB;
        #endregion
        public FleetOrchDB( string Dsn )
            : base( Dsn )
        {
            // A failed 'as' cast leaves the field null, and every method below would then throw.
            fleetOrchDB = CreateDatabaseObject(
                typeof( CWWLib.Sql.FleetOrchDB ),
                typeof( CWWLib.SqlCe.FleetOrchDB ),
                null ) as IFleetOrchDB;
        }


        #region PUBLIC METHODS
        public int ExistsCertificates()
        {
            return fleetOrchDB.ExistsCertificates();
        }

        public IDataReader GetRootCertificate()
        {
            return fleetOrchDB.GetRootCertificate();
        }

        public IDataReader GetSSLCertificates()
        {
            return fleetOrchDB.GetSSLCertificates();
        }
        #endregion
    }

}
