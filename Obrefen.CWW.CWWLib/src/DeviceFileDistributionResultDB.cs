using System;
using Obrefen.CWW.CWWLib.interfaces;


namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Wrapper for per-device file distribution results; the dfdrId taken by most methods is the id
    /// returned by GetDeviceFileDistributionResultID.
    /// </summary>
    public class DeviceFileDistributionResultDB :
        BaseDB, IDeviceFileDistributionResultDB
    {
        #region PRIVATE FIELDS

        private IDeviceFileDistributionResultDB deviceFileDistributionResultDB;

        #endregion

        #region CONSTRUCTORS

        public DeviceFileDistributionResultDB( string Dsn )
            : base( Dsn )
        {
            // A failed 'as' cast leaves the field null, and every call below would then throw
            // NullReferenceException.
            deviceFileDistributionResultDB = CreateDatabaseObject(
                typeof( CWWLib.Sql.DeviceFileDistributionResultDB ),
                typeof( CWWLib.SqlCe.DeviceFileDistributionResultDB ),
                null ) as IDeviceFileDistributionResultDB;
        }

        #endregion

        #region PUBLIC METHODS

        public int GetDeviceFileDistributionResultID( int pusId, int printerId )
        {
            return deviceFileDistributionResultDB.GetDeviceFileDistributionResultID(pusId, printerId);
        }

        #region UPDATE

        public void SetDFDSupported(int dfdrId, bool isDFDSupported)
        {
            deviceFileDistributionResultDB.SetDFDSupported(dfdrId, isDFDSupported);
        }

        public void SetEstablishTrustCommunity(int dfdrId, int resultCode)
        {
            deviceFileDistributionResultDB.SetEstablishTrustCommunity(dfdrId, resultCode);
        }

        public int GetEstablishTrustCommunity(int dfdrId)
        {
            return deviceFileDistributionResultDB.GetEstablishTrustCommunity(dfdrId);
        }


        public void SetFleetSyncSettingsResult(int dfdrId, int resultCode, DateTime scheduledInstallDateTime)
        {
            deviceFileDistributionResultDB.SetFleetSyncSettingsResult(dfdrId, resultCode, scheduledInstallDateTime);
        }

        /// <summary>
        /// Download start and end times are nullable, so a result can be recorded before the
        /// download has begun or finished.
        /// </summary>
        public void SetSWDownloadHistoryResult(int dfdrId, int downloadStatus, DateTime? downloadStartTime, DateTime? downloadEndTime, string serviceCode, string enggDescription)
        {
            deviceFileDistributionResultDB.SetSWDownloadHistoryResult(dfdrId, downloadStatus, downloadStartTime, downloadEndTime, serviceCode, enggDescription);
        }

        public void SetSWInstallHistoryResult(int dfdrId, int installStatus, DateTime installEndTime)
        {
            deviceFileDistributionResultDB.SetSWInstallHistoryResult(dfdrId, installStatus, installEndTime);
        }

        #endregion

        /// <summary>
        /// Creates the row whose id the Set methods above update, so it has to run before them for
        /// the same printer and pusId.
        /// </summary>
        public void AddDeviceFileDistributionResult(int printerId, int pusId, int fileId, string fileName)
        {
            deviceFileDistributionResultDB.AddDeviceFileDistributionResult(printerId, pusId, fileId, fileName);
        }

        #endregion
    }
}
