using Obrefen.CWW.CWWLib.interfaces;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Wrapper for feature installation keys stored per printer.
    /// </summary>
    public class FeatureInstallationKeysDB : BaseDB, IFeatureInstallationKeysDB
    {
        #region PRIVATE FIELDS

        private IFeatureInstallationKeysDB featureInstallationKeysDB;

        #endregion

        #region CONSTRUCTOR

        public FeatureInstallationKeysDB(string Dsn)
            : base(Dsn)
        {
            featureInstallationKeysDB = CreateDatabaseObject(
                typeof(CWWLib.Sql.FeatureInstallationKeysDB),
                typeof(CWWLib.SqlCe.FeatureInstallationKeysDB),
                null) as IFeatureInstallationKeysDB;
        }
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// To verify the FIk against printer serial number existing in XDM DB.
        /// </summary>
        /// <param name="printerId"></param>
        /// <returns></returns>
        public int IsFIKExistinXDM(int printerId)
        {
            // Returns an int, not a bool; what the number means is decided by the backend.
            return featureInstallationKeysDB.IsFIKExistinXDM(printerId);
        }

        /// <summary>
        /// The key, response, serial number and printer id are passed through unchanged.
        /// </summary>
        public void SaveFeatureInstallationKeys(string strFIK, string strResponseResult, string strSerialNumber, int intPrinterId)
        {
            featureInstallationKeysDB.SaveFeatureInstallationKeys(strFIK, strResponseResult, strSerialNumber, intPrinterId);
        }

        /// <summary>
        /// Returns the backend's list directly; whether it can be null when nothing is found is up
        /// to the backend.
        /// </summary>
        public List<FeatureInstallationKeys> GetFeatureInstallationKeys(int printerId)
        {
            return featureInstallationKeysDB.GetFeatureInstallationKeys(printerId);
        }

        public void UpdateLastPushDate(int intPrinterId)
        {
            featureInstallationKeysDB.UpdateLastPushDate(intPrinterId);
        }

        #endregion

    }
}
