using System;
using System.CodeDom;
using System.Configuration;

namespace Obrefen.CWW.Data.DataContext
{
    public class ApplicationEntitlement
    {
        /// <summary>
        /// Get the FamilyType of the component: DSC or CWW.
        /// </summary>
        /// <returns></returns>
        public static FamilyType GetPlatformFamilyType()
        {
            System.Configuration.Configuration configObj =  CommonConfigFileManager.GetConfiguration();

            AppSettingsSection appSettings = configObj.AppSettings;

            if (configObj.AppSettings == null)
            {
                throw new Exception("configObj.AppSettings == null");
            }

            String setting = appSettings.Settings["FamilyType"]?.Value;
            string familyTypeStr = string.Empty;

            if (!string.IsNullOrEmpty(setting))
            {
                familyTypeStr = setting.ToUpper();
            }

            FamilyType familyType = FamilyType.XDMCWW;

            if (familyTypeStr == "DSC")
            {
                familyType = FamilyType.DSC;
            }
            else
            {
                familyType = FamilyType.XDMCWW;
            }

            return familyType;
        }

    }
}
