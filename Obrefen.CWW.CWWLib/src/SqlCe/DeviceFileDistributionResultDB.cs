using System;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Device file distribution results are never recorded on this edition; every member throws
    /// NotImplementedException.
    /// </summary>
    class DeviceFileDistributionResultDB : BaseDB, IDeviceFileDistributionResultDB
    {
        public DeviceFileDistributionResultDB(string Dsn)
            : base(Dsn)
        {
        }

        #region IDeviceFileDistributionResultDB Members


        public int GetDeviceFileDistributionResultID(int pusId, int printerId)
        {
            throw new NotImplementedException();
        }

        public void SetDFDSupported(int dfdrId, bool isDFDSupported)
        {
            throw new NotImplementedException();
        }

        public void SetEstablishTrustCommunity(int dfdrId, int resultCode)
        {
            throw new NotImplementedException();
        }

        public int GetEstablishTrustCommunity(int dfdrId)
        {
            throw new NotImplementedException();
        }

        public void SetFleetSyncSettingsResult(int dfdrId, int resultCode, DateTime scheduledInstallDateTime)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws whether or not the nullable times have values.
        /// </summary>
        public void SetSWDownloadHistoryResult(int dfdrId, int downloadStatus, DateTime? downloadStartTime, DateTime? downloadEndTime, string serviceCode, string enggDescription)
        {
            throw new NotImplementedException();
        }

        public void SetSWInstallHistoryResult(int dfdrId, int installStatus, DateTime installEndTime)
        {
            throw new NotImplementedException();
        }


         public void AddDeviceFileDistributionResult(int printerId, int pusId, int fileId, string fileName)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
