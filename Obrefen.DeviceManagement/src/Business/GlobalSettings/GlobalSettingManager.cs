using System;
using Obrefen.DeviceManagement.Data.GlobalSettings;

namespace Obrefen.DeviceManagement.Business.GlobalSettings
{
    /// <summary>
    /// The global settings the business layer reads: rows of the globalsettings table by gs_name,
    /// and the product the installation is entitled as.
    /// </summary>
    public static class GlobalSettingManager
    {
        /// <summary>
        /// True when customers and chargeback codes are kept in step with the asset manager
        /// (XSM); false when the setting is missing or not a boolean.
        /// </summary>
        public static bool SynchCustomersAndChargebackCodesWithXSM
        {
            get { return GetBool("gs_SynchCustomersAndChargebackCodesWithXSM"); }
        }

        /// <summary>
        /// True when the installation is entitled as the XDM product.
        /// </summary>
        public static bool IsXdm
        {
            get { return ApplicationEntitlement.getInstance().ProductType == ProductType.XDM; }
        }

        private static bool GetBool(string name)
        {
            GlobalSetting setting = GlobalSetting.GetBygs_name(name);
            bool value;
            return setting != null && bool.TryParse(setting.gs_value, out value) && value;
        }
    }
}
