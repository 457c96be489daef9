using System;
using System.Data;


namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Certificate calls always throw on this edition.
    /// </summary>
    class FleetOrchDB : BaseDB, Obrefen.CWW.CWWLib.IFleetOrchDB
    {

        public FleetOrchDB(string Dsn)
            : base(Dsn)
        {
        }

        #region IFleetOrchDB Members


        public int ExistsCertificates()
        {
            // Any caller gets a general Exception, not NotImplementedException.
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetSSLCertificates()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetRootCertificate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }




    /// <summary>
    /// Both members throw NotImplementedException. GetVersalinkNextWaveDevices can only be reached
    /// through the interface.
    /// </summary>
    public class PluginDataRetrievalDB : Obrefen.CWW.CWWLib.interfaces.IPluginDataRetrieval
    {
        public void UpdatePluginDetails(DataTable plugins)
        {
            throw new NotImplementedException();
        }

        IDataReader interfaces.IPluginDataRetrieval.GetVersalinkNextWaveDevices()
        {
            throw new NotImplementedException();
        }
    }

}
