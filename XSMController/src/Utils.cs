using System;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.Net.Address;

namespace XSMController
{
    /// <summary>
    /// Static helpers that turn discovery and database failures into ConnectionException so callers
    /// only need to handle one exception type.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Gets the association ID and device language from the discovered device with the specified IP
        /// </summary>
        /// <param name="ip">IP address of the device</param>
        /// <param name="o_associationId">Returns the association ID of the device</param>
        /// <param name="o_consoleLanguage">Returns the console language of the device</param>
        public static void GetAssociationIdAndLanguage(string ip, out string o_associationId, out string o_consoleLanguage)
        {
            // This overload passes ignoreNA as false, so a failed discovery always throws
            // DiscoveryError.
            GetAssociationIdAndLanguage(ip, out o_associationId, out o_consoleLanguage, false);
        }


        /// <summary>
        /// Gets the association ID and device language from the discovered device with the specified IP
        /// </summary>
        /// <param name="ip">IP address of the device</param>
        /// <param name="o_associationId">Returns the association ID of the device</param>
        /// <param name="o_consoleLanguage">Returns the console language of the device</param>
        /// <param name="ignoreNA">Returns the value for the device which has already being in N_A state</param>
        public static void GetAssociationIdAndLanguage(string ip, out string o_associationId, out string o_consoleLanguage, bool ignoreNA)
        {
            try
            {
                DiscoveryStatisticsDisc daStat;
                E_AddDeviceStatus addDeviceStatus;
                int addDeviceType;
                // Rediscovering the device before the database lookups refreshes its stored
                // discovery data, including the console language.
                bool ret = CxrxDiscovery.GetCxrxDiscovery(false).AddDeviceSyncViaSnmpV1V2(new XrxAddress(ip), null, null, E_DiscoveryType.DT_EX_DEEP_DISC, out daStat, out addDeviceStatus, out addDeviceType);
                // With ignoreNA set, a failed discovery is tolerated and the lookups below use
                // whatever data is already stored for the device.
                if (!ret && !ignoreNA) { throw ConnectionException.CreateException(ConnectionException.ErrorType.DiscoveryError); }

                DiscoveryDataService svc = new DiscoveryDataDisc();
                DiscoveryData data = svc.GetByIpAddressDecimal(ip);
                if (data == null) { throw ConnectionException.CreateException(ConnectionException.ErrorType.DiscoveryDbError); }
                string printerUiD = data.PrinterUID.ToString();

                DeviceDB db = new DeviceDB(GlobalSettings.getInstance().Dsn);
                int printerID = db.GetPrinterIDByIPAddress(ip);
                string association = db.GetDeviceAssociationIDByPrinterID(printerID);
                // A device with no association ID cannot be addressed on the service desk, so it
                // is reported as not exported rather than as an unknown error.
                if (association == null || association == "") { throw ConnectionException.CreateException(ConnectionException.ErrorType.NoPrinterAssociation); }

                o_associationId = association;

                // Falls back to "en-US" when the device reports no console language, whether null
                // or empty.
                string language = "en-US";
                if (data.PrtConsoleLang != null && data.PrtConsoleLang != "")
                {
                    language = data.PrtConsoleLang;
                }
                o_consoleLanguage = language;
            }
            catch (ConnectionException e)
            {
                // ConnectionException is caught first so it reaches the caller unchanged and is
                // not replaced by the generic catch below. Note that "throw e" resets the stack
                // trace to this line.
                throw e;
            }
            catch(System.Exception)
            {
                // Any other failure, including a null IP or a database error, becomes an untyped
                // ConnectionException whose error code is "U000".
                throw new ConnectionException("Unknown communication problem");
            }
        }

        /// <summary>
        /// Throws an exception indicating how to resolve a XSM asset state problem
        /// </summary>
        public static void StateError()
        {
            throw ConnectionException.CreateException(ConnectionException.ErrorType.StateError);
        }
    }
}
