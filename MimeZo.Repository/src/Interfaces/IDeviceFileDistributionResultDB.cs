using MimeZo.Models;
using System;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for DeviceFileDistributionResultDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.DeviceFileDistributionResultDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IDeviceFileDistributionResultDB
    {
        void AddDeviceFileDistributionResult(int printerId, int pusId, int fileId, string fileName);
        DeviceFileDistributionResults GetDFDResultByStatusId(int pusID);
    }
}
