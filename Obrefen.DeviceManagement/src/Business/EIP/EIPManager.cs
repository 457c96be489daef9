using Obrefen.DeviceManagement.Entities.EIP;
using Data_EIP = Obrefen.DeviceManagement.Data.EIP;

namespace Obrefen.DeviceManagement.Business.EIP
{
    /// <summary>The EIP application catalogue: canned apps stored by name.</summary>
    public static class EIPManager
    {
        /// <summary>
        /// Stores the canned app: the stored app of the same name is updated, else a new one is
        /// added.
        /// </summary>
        public static void AddUpdateEIPCannedApp(EIPCannedApp eipCannedApp)
        {
            Data_EIP.EIPCannedApp dataApp = Data_EIP.EIPCannedApp.GetByName(eipCannedApp.Name);
            bool exists = dataApp != null && !dataApp.IsNew;
            if (!exists)
            {
                dataApp = new Data_EIP.EIPCannedApp();
            }
            int storedId = dataApp.EIPCID;
            BusinessManager.CopyPropertiesTo<Data_EIP.IEIPCannedApp>(eipCannedApp, dataApp);
            if (exists)
            {
                dataApp.EIPCID = storedId;
            }
            dataApp.IsNew = !exists;
            dataApp.Save();
        }
    }
}
