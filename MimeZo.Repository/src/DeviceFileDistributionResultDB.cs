namespace MimeZo.Repository
{
    using Repository.Interfaces;
    using MimeZo.Models;

    /// <summary>
    /// Repository for the per-device results of file distribution, keyed by printer upgrade status
    /// id.
    /// </summary>
    public class DeviceFileDistributionResultDB : BaseDB
    {
        private IDeviceFileDistributionResultDB oDFDResultDB;

        public DeviceFileDistributionResultDB()
        {
            oDFDResultDB = GetDataAccessObject<IDeviceFileDistributionResultDB>();
        }

        /// <summary>
        /// Records that the file fileId/fileName was sent to printerId under upgrade status row
        /// pusId.
        /// </summary>
        public void AddDeviceFileDistributionResult(int printerId, int pusId, int fileId, string fileName)
        {
            oDFDResultDB.AddDeviceFileDistributionResult(printerId, pusId, fileId, fileName);
        }

        public DeviceFileDistributionResults GetDFDResultByStatusId(int pusID)
        {
            return oDFDResultDB.GetDFDResultByStatusId(pusID);
        }
    }
}
