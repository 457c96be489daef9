using System.Data.SqlTypes;
using System.Data.SqlServerCe;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace CaldaNex.Utilities
{
    /// <summary>
    /// Database check result
    /// </summary>
    public enum DB_CHECK_RESULT_NEW
    {
        /// <summary>
        /// Possible outcomes of a database check. Code that depends on the ordinal values is
        /// affected if members are reordered.
        /// </summary>
        OK, UPGRADE_REQUIRED, CONNECTION_FAILED, INCOMPATIBLE, READ_ONLY, NOT_FOUND
    }

    /// <summary>
    /// Database check utility interface
    /// </summary>
    public interface ICheckDB
    {
        /// <summary>
        /// Checks the database and gives one of the results in DB_CHECK_RESULT_NEW.
        /// </summary>
        DB_CHECK_RESULT_NEW PerformCWWDBCheck();
        double GetDataBaseSize(string connection);
    }
}
