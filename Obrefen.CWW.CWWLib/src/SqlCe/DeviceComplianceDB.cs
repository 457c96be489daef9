using System;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Inherits the full SQL implementation and hides only this one method with "new".
    /// </summary>
    class DeviceComplianceDB : Sql.DeviceComplianceDB, IDeviceComplianceDB
    {
        public DeviceComplianceDB(string Dsn) : base(Dsn){ }

        #region IDeviceComplianceDB Members


        /// <summary>
        /// Because it is hidden with new, calls made through the base type still run the base
        /// method.
        /// </summary>
        public new int GetDeviceCompliancePropertyScore(string printerSysObjectID, string firmwareVersion, int devicePropertyId, string selectedFieldValue)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        #endregion
    }
}
