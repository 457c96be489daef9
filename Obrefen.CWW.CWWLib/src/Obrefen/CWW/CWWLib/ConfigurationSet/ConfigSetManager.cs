// CWWLib's configuration-set manager (not among the files), written from its callers: the run bookkeeping
// SchedConfigSet opens and closes around an apply (over ConfigSetRunManager), a config set's name for the
// reports (one, or a policy's list from PolicyConfigSets), the discovery record a config-set section reads its device from, and the reboot of devices after
// an apply (through SetDeviceProperties.RebootPrinters).
using System;
using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using Obrefen.CWW.Discovery;
using CommunicationSystem = Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    public static partial class ConfigSetManager
    {
        /// <summary>Opens the in-memory data of one run of a task (a fresh one when the run ID is reused).</summary>
        public static ConfigSetRunData InitializeRun(Guid runId, ConfigSetTask task, bool bFirstRun, CommunicationSystem comm)
        {
            ConfigSetRunData data = ConfigSetRunManager.InitializeRun(runId);
            data.Task = task;
            return data;
        }

        /// <summary>Marks a run whose printers have all been processed as complete.</summary>
        public static void CompleteRun(Guid runId, bool bFirstRun, CommunicationSystem comm)
        {
            ConfigSetRunData data = ConfigSetRunManager.GetDataByRunID(runId);
            if (data != null)
                data.Complete = true;
        }

        /// <summary>Policy form of CompleteRun (the task ID is the policy's).</summary>
        public static void CompleteRun(Guid runId, int taskId, bool bFirstRun, CommunicationSystem comm)
        {
            CompleteRun(runId, bFirstRun, comm);
        }

        /// <summary>Drops the run's in-memory data once the run has ended (also after an error).</summary>
        public static void CleanRun(Guid runId, bool bFirstRun, CommunicationSystem comm)
        {
            ConfigSetRunManager.CleanRun(runId);
        }

        /// <summary>Policy form of CleanRun.</summary>
        public static void CleanRun(Guid runId, int taskId, bool bFirstRun, CommunicationSystem comm)
        {
            CleanRun(runId, bFirstRun, comm);
        }

        /// <summary>
        /// Whether another config set (an identity other than identityID) already carries this name, as the
        /// identity control checks before a config set is saved under it.
        /// </summary>
        public static bool CSNameExists(string name, Guid identityID)
        {
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(Common.getDSN()))
            using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(
                "select count(*) from dbo.NewCSIdentity where cs_Name = @cs_Name and IdentityID <> @IdentityID", conn))
            {
                cmd.Parameters.AddWithValue("@cs_Name", name);
                cmd.Parameters.AddWithValue("@IdentityID", identityID);
                conn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        /// <summary>The name (identity section) of the config set with this number; "" when there is none.</summary>
        public static string GetNameByID(int configSetID)
        {
            List<ConfigSet> configSets = ConfigSet.GetListBycs_configsetID(configSetID);
            if (configSets == null || configSets.Count == 0 || configSets[0].IdentityID == Guid.Empty)
                return string.Empty;
            Identity.IdentityConfigSet identity = new Identity.IdentityConfigSet(configSets[0].IdentityID, new CommunicationSystem());
            return identity.cs_Name ?? string.Empty;
        }

        /// <summary>
        /// For a policy (a task whose config sets are listed in PolicyConfigSets): the names of its config sets,
        /// comma-separated, as the reports show them.
        /// </summary>
        public static string GetConfigSetIDs(int policyID)
        {
            List<int> configSetIDs = GetPolicyConfigSetNumbers(policyID);
            List<string> names = new List<string>();
            foreach (int configSetID in configSetIDs)
                names.Add(GetNameByID(configSetID));
            return string.Join(", ", names.ToArray());
        }

        /// <summary>The device's addresses and communities from the database, as discovery knows them; null when the printer is not found.</summary>
        public static DiscoveryInfo GetDeviceByPrinterID(long printerID)
        {
            DeviceDB db = new DeviceDB(Common.getDSN());
            using (IDataReader dr = db.getDeviceByPrinterID((int)printerID))
            {
                if (dr == null || !dr.Read())
                    return null;
                DiscoveryInfo di = new DiscoveryInfo();
                di.PrinterID = (int)printerID;
                di.IPAddress = Common.getDBString(dr, "p_ipAddress");
                di.IPXAddress = Common.getIPXAddressString(Common.getDBString(dr, "p_ipxNetwork"), Common.getDBString(dr, "p_ipxAddress"));
                di.MACAddr = Common.getDBString(dr, "p_macAddress");
                di.SysObjID = Common.getDBString(dr, "p_sysObjectID");
                di.GET_CommStr = Common.getDBString(dr, "p_getCommunityStr");
                di.SET_CommStr = Common.getDBString(dr, "p_setCommunityStr");
                return di;
            }
        }

        /// <summary>Resets (reboots) the given printers; false when the reset request failed.</summary>
        public static bool RebootDevice(List<int> printerIDs)
        {
            List<SetDeviceProperties.PrinterReboot> printers = new List<SetDeviceProperties.PrinterReboot>();
            foreach (int printerID in printerIDs)
            {
                SetDeviceProperties.PrinterReboot printer = new SetDeviceProperties.PrinterReboot();
                printer.printerID = printerID;
                printers.Add(printer);
            }
            return SetDeviceProperties.RebootPrinters(new GlobalSettings(), printers);
        }
    }
}
