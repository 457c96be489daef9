using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    internal interface IPrintControlQuotaDB
    {
        /// <summary>
        /// The caller must dispose the returned reader so its connection is released.
        /// </summary>
        IDataReader GetUserQuotaData();

        /// <summary>
        /// Resets the quota values for users.
        /// </summary>
        void PrintControlQuotaValueUserReset();
    }
}
