using System.Data;
using System.Data.SqlClient;


namespace Obrefen.CWW.CWWLib.Sql
{

    /// <summary>
    /// Every member throws DMException, so any call fails at runtime.
    /// </summary>
    class OfferingProfileDB : BaseDB, IOfferingProfileDB
    {
        public OfferingProfileDB(string Dsn) : base(Dsn) { }

        public int GetOfferingId(string offeringName)
        {
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        public IDataReader GetOfferingValues(int offeringId)
        {
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        public int GetAppIDOfCurrentOffering(string offeringName)
        {
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }
        public IDataReader GetOfferingProfileDetails()
        {
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }
        public IDataReader GetOfferingProfile()
        {
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }
        public bool UpdateOfferingProfile(string offeringName, string offeringId)
        {
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }
        public bool UpdateOfferingProfileDetails(string offeringId, string gsName, string gsValue)
        {
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        public bool DeleteOfferingProfile(string offeringId)
        {
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }
        public bool DeleteOfferingProfileDetails(string offeringId, string gsName)
        {
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }
    }
}
