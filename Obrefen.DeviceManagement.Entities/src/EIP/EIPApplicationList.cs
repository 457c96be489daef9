using System;
using System.Data.SqlClient;

using Obrefen.DeviceManagement.Data.EIP;

namespace Obrefen.DeviceManagement.Entities.EIP
{
    #region EIP Classes

    /// <summary>
    /// One app name seen on a device, with the time it was recorded.
    /// </summary>
    public class EIPApplicationList : IEIPApplicationList
    {
        #region IEIPApplicationList Members

        public bool IsNew { get; set; }

        public int EIPApplicationListID { get; set; }
        public int DeviceID { get; set; }
        public DateTime DateInserted { get; set; }
        public string ApplicationName { get; set; }

        #endregion
    }

    #endregion
}
