using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Devices queued for deregistration, keyed by serial number.
    /// </summary>
    internal interface IdeRegisterPrinterListDB
    {
        /// <summary>
        /// Returns a reader even though it deletes.
        /// </summary>
        IDataReader deleteAllDevices();

        void deletePrintersBySerialNumber(string strSerialNumber);

        IDataReader getAllDevicesToDeRegister();

        IDataReader getBySerialNumber(string strSerialNumber);

        /// <summary>
        /// Stores the registration status plus three feature flags per serial number.
        /// </summary>
        void insertBySerialNum(string strSerialNumber, int iRegStatus, bool blAMREnabled, bool blASREnabled, bool blRMRDEnabled);
    }
}
