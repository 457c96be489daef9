using System.Data.SqlClient;
using Obrefen.DeviceManagement.Data.CustomerImport;


namespace Obrefen.DeviceManagement.Entities.CustomerImport
{
    #region CustomerImportStats Class

    /// <summary>
    /// Per-event import counts as stored for one statistics record.
    /// </summary>
    public class CustomerImportEventStats : ICustomerImportEventStats
    {
        #region ICustomerImportEventStats Members

        public bool IsNew { get; set; }

        public int CustomerImportEventStatsID { get; set; }
        public int EventStatsID { get; set; }
        public int CustomersAdded { get; set; }
        public int CustomersUpdated { get; set; }
        public int CustomersDeleted { get; set; }
        public int ErrorCount { get; set; }

        #endregion
    }

    #endregion
}
