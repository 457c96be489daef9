using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Data access contract for the five custom device columns.
    /// </summary>
    internal interface ICustomColumnsDB
    {
        CustomColumns getCustomColMetaData(int intColID);
        bool setCustomColMetaData(int intColID, bool blnEnableFilter, bool blnEnforceUniqueness, bool blnEnable);
        /// <summary>
        /// Each of these five checks one custom column for duplicate values, which is worth doing
        /// before uniqueness is enforced on it.
        /// </summary>
        bool getDeviceWithCustomColumnData1Duplicate();
        bool getDeviceWithCustomColumnData2Duplicate();
        bool getDeviceWithCustomColumnData3Duplicate();
        bool getDeviceWithCustomColumnData4Duplicate();
        bool getDeviceWithCustomColumnData5Duplicate();
        void disableProperty(int colID);
    }
}
