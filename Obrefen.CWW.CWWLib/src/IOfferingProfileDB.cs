using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// interface class IOfferingProfileDB
    /// maintained separately to extend interface with new methods
    /// </summary>
    internal interface IOfferingProfileDB
	{
        /// <summary>
        /// Offerings are looked up by name, but the update and delete members take the offering id
        /// as a string.
        /// </summary>
        int GetOfferingId(string offeringName);
        IDataReader GetOfferingValues(int offeringId);
        int GetAppIDOfCurrentOffering(string offeringName);
        /// <summary>
        /// Both update members report success through their bool result.
        /// </summary>
        bool UpdateOfferingProfile(string offeringName, string offeringId);
        bool UpdateOfferingProfileDetails(string offeringId, string gsName, string gsValue);
        IDataReader GetOfferingProfileDetails();
        IDataReader GetOfferingProfile();
        bool DeleteOfferingProfile(string offeringId);
        /// <summary>
        /// Removes one named detail entry (gsName) for an offering, while DeleteOfferingProfile
        /// takes only the offering id.
        /// </summary>
        bool DeleteOfferingProfileDetails(string offeringId, string gsName);
    }
}
