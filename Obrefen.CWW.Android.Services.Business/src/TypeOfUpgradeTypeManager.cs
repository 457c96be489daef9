using System;

using Obrefen.CWW.Android.Services.Entities;

namespace Obrefen.CWW.Android.Services.Business
{
    /// <summary>
    /// Maps the requested upgrade type text to a value, defaulting to mandatory.
    /// </summary>
    public class TypeOfUpgradeTypeManager
    {
        public static TypeOfUpgradeType GetUpgradeType(string typeOfUpgradeType)
        {
            TypeOfUpgradeType upgradeType = new TypeOfUpgradeType();

            // A missing or blank value means mandatory, not an error.
            if (string.IsNullOrWhiteSpace(typeOfUpgradeType))
            {
                return TypeOfUpgradeType.mandatory;
            }

            //Check if the request is for device
            if ((TypeOfUpgradeType.TryParse(typeOfUpgradeType, true, out upgradeType)) && (upgradeType == TypeOfUpgradeType.device))
            {
                // Any other value that parses, mandatory included, falls through to EX_00005.
                return TypeOfUpgradeType.device;
            }

            //Check if the request is for android
            else if ((TypeOfUpgradeType.TryParse(typeOfUpgradeType, true, out upgradeType)) && (upgradeType == TypeOfUpgradeType.android))
            {
                return TypeOfUpgradeType.android;
            }

            //Invalid value for service type
            throw new Exception(ExceptionTypes.EX_00005.ToString());
        }
    }
}
