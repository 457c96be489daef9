// The stored-record members of the generated config-set bases that their derived classes call (lookups by policy or by
// the owning set, and the set/print row writes), over ConfigSetRecord, in the form of the hand-written bases
// (ScanToUSBBase, SmartOtherConfigSetBase): Policy_Get_NewCS<Table>ByPolicyID procedures and NewCS<Table> rows.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    public partial class ScanDefaultsBase
    {
        /// <summary>The scan defaults of a policy; with no row the record is new.</summary>
        public static ScanDefaultsBase GetScanDefaultsByPolicyID(int policyID)
        {
            ScanDefaultsBase tmp = new ScanDefaultsBase(policyID);
            tmp._IsNew = !ConfigSetRecord.Load(tmp, typeof(ScanDefaultsBase), "Policy_Get_NewCSScanDefaultsByPolicyID", CommandType.StoredProcedure, "@PolicyID", policyID);
            return tmp;
        }

        /// <summary>The scan defaults of a scan-service set; with no row the record is new.</summary>
        public static ScanDefaultsBase GetByScanServiceID(Guid scanserviceid)
        {
            ScanDefaultsBase tmp = new ScanDefaultsBase();
            tmp._ScanServiceID = scanserviceid;
            tmp._IsNew = !ConfigSetRecord.Load(tmp, typeof(ScanDefaultsBase), "select * from [NewCSScanDefaults] where [ScanServiceID] = @ScanServiceID", CommandType.Text, "@ScanServiceID", scanserviceid);
            return tmp;
        }
    }

    public partial class SmartScanServiceConfigSetBase
    {
        /// <summary>Writes the set row (its own ID and the IDs of its parts) to NewCSScanService.</summary>
        protected internal static void SaveToDB(SmartScanServiceConfigSetBase scanService)
        {
            ConfigSetRecord.Save(scanService, typeof(SmartScanServiceConfigSetBase), "NewCSScanService", "ScanServiceID");
        }
    }
}

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    public partial class SmartSecurityConfigSetBase
    {
        /// <summary>Writes the set row (its own ID and the IDs of its parts) to NewCSSecurity.</summary>
        protected internal static void SaveToDB(SmartSecurityConfigSetBase security)
        {
            ConfigSetRecord.Save(security, typeof(SmartSecurityConfigSetBase), "NewCSSecurity", "SecurityID");
        }
    }

    public partial class SystemTimeOutBase
    {
        /// <summary>The timeout settings of a policy; with no row the record is new.</summary>
        public static SystemTimeOutBase GetByNewCSSecurityID(int policyID)
        {
            SystemTimeOutBase tmp = new SystemTimeOutBase(policyID);
            tmp._IsNew = !ConfigSetRecord.Load(tmp, typeof(SystemTimeOutBase), "Policy_Get_NewCSSecuritySystemTimeOutByPolicyID", CommandType.StoredProcedure, "@PolicyID", policyID);
            return tmp;
        }

        /// <summary>The timeout settings linked to a security set (NewCSSecurityID); with no row the record is new.</summary>
        public static SystemTimeOutBase GetByNewCSSecurityID(Guid securityID)
        {
            SystemTimeOutBase tmp = new SystemTimeOutBase();
            tmp._NewCSSecurityID = securityID;
            tmp._IsNew = !ConfigSetRecord.Load(tmp, typeof(SystemTimeOutBase), "select * from [NewCSSecuritySystemTimeOut] where [NewCSSecurityID] = @NewCSSecurityID", CommandType.Text, "@NewCSSecurityID", securityID);
            return tmp;
        }
    }
}

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    public partial class PrintBase
    {
        /// <summary>Writes the print settings row, keyed by PrintID, to NewCSProtocolPrint.</summary>
        protected internal static void SaveToDB(PrintBase print)
        {
            ConfigSetRecord.Save(print, typeof(PrintBase), "NewCSProtocolPrint", "PrintID");
        }
    }
}

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Task
{
    public partial class ConfigSetTaskBase
    {
        /// <summary>Reads the task's configSetTasks row by cst_id; with no row (a new task, -1) the record is new.</summary>
        protected void LoadFromDB()
        {
            _IsNew = !ConfigSetRecord.Load(this, typeof(ConfigSetTaskBase), "select * from configSetTasks where cst_id = @cst_id", CommandType.Text, "@cst_id", _cst_id);
        }

        /// <summary>Every stored task that is not a policy (as GetTotalTasks counts them), in task order.</summary>
        public static List<ConfigSetTaskBase> ListAll()
        {
            List<ConfigSetTaskBase> tasks = new List<ConfigSetTaskBase>();
            using (SqlCommand cmd = new SqlCommand("select cst_id from configSetTasks where cst_isPolicy = 0 order by cst_taskorder", new SqlConnection(Common.getDSN())))
            {
                cmd.Connection.Open();
                List<int> ids = new List<int>();
                using (SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    while (dr.Read())
                        ids.Add(dr.GetInt32(0));
                foreach (int id in ids)
                    tasks.Add(new ConfigSetTaskBase(id));
            }
            return tasks;
        }
    }
}
