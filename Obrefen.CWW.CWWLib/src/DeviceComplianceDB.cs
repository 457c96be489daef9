using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Unlike the other wrappers, this one can be built without a backend and then answers with a
    /// neutral score.
    /// </summary>
    public class DeviceComplianceDB : BaseDB, IDeviceComplianceDB
    {
        #region PRIVATE FIELDS

        private IDeviceComplianceDB devCompDB;

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Leaves devCompDB null, so GetDeviceCompliancePropertyScore returns 0 for every input.
        /// </summary>
        public DeviceComplianceDB()
            : base()
        {
        }

        /// <summary>
        /// Lets a caller inject any implementation, for example a stub in tests; passing null
        /// behaves like the parameterless constructor.
        /// </summary>
        public DeviceComplianceDB(IDeviceComplianceDB iDeviceComplianceDB)
        {
            this.devCompDB = iDeviceComplianceDB;
        }

        public DeviceComplianceDB(string Dsn)
            : base(Dsn)
        {
            devCompDB = CreateDatabaseObject(
                typeof(CWWLib.Sql.DeviceComplianceDB),
                typeof(CWWLib.SqlCe.DeviceComplianceDB),
                null) as IDeviceComplianceDB;
        }
        #endregion
        #region PUBLIC METHOD
        /// <summary>
        /// Function to get the device compliance property score based on the policy configuration
        /// </summary>
        /// <param name="printerSysObjectID"></param>
        /// <param name="firmwareVersion"></param>
        /// <param name="devicePropertyId"></param>
        /// <param name="selectedFieldValue"></param>
        /// <returns></returns>
        public int GetDeviceCompliancePropertyScore(string printerSysObjectID, string firmwareVersion, int devicePropertyId, string selectedFieldValue)
        {
            // With no backend, 0 is returned instead of throwing, so callers cannot tell a missing
            // backend from a real score of 0.
            if (devCompDB == null)
                return 0;

            return devCompDB.GetDeviceCompliancePropertyScore( printerSysObjectID,  firmwareVersion,  devicePropertyId,  selectedFieldValue);
        }
        #endregion

    }
}
