using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib.DbHelper;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.interfaces;
using Obrefen.CWW.logger;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// contains methods to perform xlm add on based licensing .
    /// </summary>
    /// <do-not-obfuscate>type</do-not-obfuscate>
    public class XLMFeatureAddOnBasedLicensingDB : BaseDB, IXLMFeatureAddOnBasedLicensingDB
    {
        /// <summary>
        /// The backend implementation chosen once at construction. An 'as' cast mismatch leaves it
        /// null.
        /// </summary>
        IXLMFeatureAddOnBasedLicensingDB _xlmFeatureAddOnBasedLicensingDB;

        /// <summary>
        /// initializes a new instance of XLMFeatureAddOnBasedLicensingDB
        /// </summary>
        /// <param name="Dsn"></param>
        public XLMFeatureAddOnBasedLicensingDB(string Dsn)
            : base(Dsn)
        {
            // No Access type is passed; only the Sql and SqlCe kinds are supported.
            _xlmFeatureAddOnBasedLicensingDB = this.CreateDatabaseObject(typeof(Sql.XLMFeatureAddOnBasedLicensingDB), typeof(SqlCe.XLMFeatureAddOnBasedLicensingDB), null) as IXLMFeatureAddOnBasedLicensingDB;
        }

        /// <summary>
        /// adds xlm add on baesd licenses to the printer
        /// </summary>
        /// <param name="featureAddOnDetails">feature add on for the device </param>
        /// <returns>XLM featureadd on response</returns>
        public Entities.XLMFeatureAddOnResponse AddFeatureAddOnDetails(List<XLMFeatureAddOnDetails> featureAddOnDetails)
        {
            // The whole list goes to the backend in one call; how empty or duplicate entries are
            // handled is decided there.
            return _xlmFeatureAddOnBasedLicensingDB.AddFeatureAddOnDetails(featureAddOnDetails);
        }

        /// <summary>
        /// returns the active xlm add one baesd license applied to the device
        /// </summary>
        /// <param name="xlmAddOnId"></param>
        /// <returns></returns>
        public Entities.XLMFeatureAddOnResponse GetActiveFeatureAddOnDetailByXLMAddOnId(int xlmAddOnId)
        {
            // Outcomes come back in the response object rather than as a bare value.
            return _xlmFeatureAddOnBasedLicensingDB.GetActiveFeatureAddOnDetailByXLMAddOnId(xlmAddOnId);
        }

        /// <summary>
        /// gets the xlm add on licences applied on the device 
        /// </summary>
        /// <returns></returns>
        public Entities.XLMFeatureAddOnResponse GetFeatureAddOns()
        {
            return _xlmFeatureAddOnBasedLicensingDB.GetFeatureAddOns();
        }

        /// <summary>
        /// inactices an expired xlm add on
        /// </summary>
        /// <param name="xlmAddOnId"></param>
        /// <returns></returns>
        public Entities.XLMFeatureAddOnResponse InActiveAddOnByXLMAddOnId(int xlmAddOnId)
        {
            // Targets one add-on ID. InactivateExpiredXLMFeatureAddons selects by expiry instead.
            return _xlmFeatureAddOnBasedLicensingDB.InActiveAddOnByXLMAddOnId(xlmAddOnId);
        }

        /// <summary>
        /// inactivates the expired xlm add ons
        /// </summary>
        /// <returns></returns>
        public Entities.XLMFeatureAddOnResponse InactivateExpiredXLMFeatureAddons()
        {
            // Which add-ons count as expired is decided by the backend against ExpirationDate.
            return _xlmFeatureAddOnBasedLicensingDB.InactivateExpiredXLMFeatureAddons();
        }

        /// <summary>
        /// inactivates all the xlx feature add ons
        /// </summary>
        /// <returns></returns>
        public Entities.XLMFeatureAddOnResponse InActiveActiveAddOns()
        {
            // Affects all active add-ons regardless of expiry.
            return _xlmFeatureAddOnBasedLicensingDB.InActiveActiveAddOns();
        }
    }
}
