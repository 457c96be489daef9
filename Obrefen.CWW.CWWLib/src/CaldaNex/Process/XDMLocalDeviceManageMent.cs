using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Utilities;

namespace CaldaNex.Process
{
    /// <summary>
    /// Class for Starting and stopping device management on local device
    /// </summary>
    public class XDMLocalDeviceManageMent
    {
        /// <summary>
        /// Sets the selected printers managed (true) or unmanaged and then sends their updates to
        /// the asset manager asynchronously. Returns the result of the database update.
        /// </summary>
        public static int StartOrStopManagingDevices(string[] selectedPrinters, bool startOrStop)
        {
            int ret = 0;

            DeviceDB ddb = new DeviceDB(GlobalSettings.getInstance().Dsn);
            ret = ddb.UpdateToManagedOrUnManaged(selectedPrinters, startOrStop);

            SchedUpdateAssetManager sendPrntUpdateSched = new SchedUpdateAssetManager(GlobalSettings.getInstance());

            ArrayList prntIdArray = new ArrayList();
            prntIdArray.InsertRange(0, selectedPrinters);

            sendPrntUpdateSched.asynchExport(prntIdArray);

            return ret;
        }

        /// <summary>
        /// Changes only the managed flag in the database and sends nothing to the asset manager.
        /// </summary>
        public static int StartOrStopManagingDevicesXSMDisconnected(string[] selectedPrinters, bool startOrStop)
        {
            int ret = 0;

            DeviceDB ddb = new DeviceDB(GlobalSettings.getInstance().Dsn);
            ret = ddb.UpdateToManagedOrUnManaged(selectedPrinters, startOrStop);

            return ret;
        }
    }
}
