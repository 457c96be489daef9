using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Plain record for one supported upgrade model. The comparers below match on SysObjectID,
    /// alone or together with the other fields.
    /// </summary>
    public class PrinterUpgradeModel
    {
        #region properties

        public string Model
        {
            get;
            set;
        }

        public int PutID
        {
            get;
            set;
        }

        public string SysObjectID
        {
            get;
            set;
        }
        #endregion properties
    }
}
