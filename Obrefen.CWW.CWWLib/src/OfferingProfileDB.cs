using System.Data;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.CWWLib.SqlCe;


namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Offering profile access that forwards each call to the Sql or SqlCe implementation picked at
	/// construction.
	/// </summary>
	public class OfferingProfileDB : BaseDB, IOfferingProfileDB
	{
		private IOfferingProfileDB offeringDB = null;
		/// <summary>
		/// Init class.
		/// </summary>
		/// <param name="Dsn"></param>
		public OfferingProfileDB(string Dsn) : base(Dsn)
		{
			// Stays null if the created object is not an IOfferingProfileDB, and every method then
			// throws.
			offeringDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.OfferingProfileDB), typeof(Obrefen.CWW.CWWLib.SqlCe.OfferingProfileDB), null) as IOfferingProfileDB;
        }
        /// <summary>
        /// Gets offering id based on offerign name
        /// </summary>
        /// <param name="offeringName">Name of offering</param>
        /// <returns>offering id</returns>
		public int GetOfferingId(string offeringName)
		{
            return offeringDB.GetOfferingId(offeringName);
		}
        
        public IDataReader GetOfferingValues(int offeringId)
        {
            return offeringDB.GetOfferingValues(offeringId);
        }

        /// <summary>
        /// Get AppId of current offering
        /// </summary>
        /// <param name="offeringName">Name of offering</param>
        /// <returns>Appid</returns>
        public int GetAppIDOfCurrentOffering(string offeringName)
        {
            return offeringDB.GetAppIDOfCurrentOffering(offeringName);
        }

        public IDataReader GetOfferingProfileDetails()
        {
            return offeringDB.GetOfferingProfileDetails(); 
        }

        public IDataReader GetOfferingProfile() 
        {
            return offeringDB.GetOfferingProfile();
        }

        /// <summary>
        /// Offering IDs are taken as strings here while GetOfferingValues takes an int; the backend
        /// does any conversion.
        /// </summary>
        public bool UpdateOfferingProfile(string offeringName, string offeringId)
        {
            return offeringDB.UpdateOfferingProfile(offeringName, offeringId);
        }

        public bool UpdateOfferingProfileDetails(string offeringId, string gsName, string gsValue)
        {
            return offeringDB.UpdateOfferingProfileDetails(offeringId, gsName, gsValue);
        }

        public bool DeleteOfferingProfile(string offeringId)
        {
            return offeringDB.DeleteOfferingProfile(offeringId);
        }

        public bool DeleteOfferingProfileDetails(string offeringId, string gsName)
        {
            return offeringDB.DeleteOfferingProfileDetails(offeringId, gsName);
        }
    }
}
