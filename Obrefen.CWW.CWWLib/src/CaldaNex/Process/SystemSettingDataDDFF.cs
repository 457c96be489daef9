using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;
using Obrefen.CWW.CWWLib;
using CaldaNex.Process.DDFF;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using System.Linq;

namespace CaldaNex.Process
{
    /// <summary>
    /// Summary description for SystemSettingDataDDFF
    /// </summary>
    public class SystemSettingDataDDFF : DeviceDataExportDDFF, IDisposable
    {
        #region declarations
        /// <summary>
        /// Used only to look up the printer in the database and to label log messages; it is not
        /// read from the container passed in.
        /// </summary>
        public string ipAddress { get; set; }
        #endregion

        #region Constructor
        public SystemSettingDataDDFF(string ipAddress)
        {
            this.ipAddress = ipAddress;
        }
        #endregion

        /// <summary>
        /// SystemSettingDataDDFF.PrepareSystemSettingObject(DeviceDataContainer deviceToExport)
        /// Method to convert the device information data for the Device to export to DDFF Object 
        /// <param name="deviceToExport">Device Data Container having IP address of Device.</param> 
        /// <returns>Object of SystemSetting.</returns> 
        /// </summary>
        public CaldaNex.Process.DDFF.SystemSetting[] PrepareSystemSettingObject(DeviceDataContainer deviceToExport)
        {
            // Unlike the network export, every level down to printer2Information is required here
            // and a missing one throws instead of returning null.
            if (deviceToExport == null)
            {
                throw new ArgumentNullException("deviceToExport object is null");
            }
            if (deviceToExport.device == null)
            {
                throw new ArgumentNullException("deviceToExport.device object is null");
            }

            if (deviceToExport.device.deviceInformation == null)
            {
                throw new ArgumentNullException("deviceToExport.device.deviceInformation object is null");
            }

            if (deviceToExport.device.deviceInformation.printer2Information == null)
            {
                throw new ArgumentNullException("deviceToExport.device.deviceInformation.printer2Information object is null");
            }
            try
            {
                IList<CaldaNex.Process.DDFF.SystemSetting> objectList = new List<CaldaNex.Process.DDFF.SystemSetting>();
                CaldaNex.Process.DDFF.SystemSetting objSystemSettingDataDDFF = new CaldaNex.Process.DDFF.SystemSetting();

                // Each setting is copied only when its Specified flag is set, so unset values stay
                // out of the exported record.
                if (deviceToExport.device.deviceInformation.printer2Information.billingConfigurationSpecified)
                {
                    // The unchecked cast means a negative billing value would wrap to a large
                    // unsigned number; the service plan and low-supply checks below exclude
                    // negatives but these two do not.
                    objSystemSettingDataDDFF.BillingConfiguration = (uint)deviceToExport.device.deviceInformation.printer2Information.billingConfiguration;
                }
                if (deviceToExport.device.deviceInformation.printer2Information.billingImpressionModeSequenceNumberSpecified)
                {
                    objSystemSettingDataDDFF.A4BillingImpressionsModeSequenceNumber = (uint)deviceToExport.device.deviceInformation.printer2Information.billingImpressionModeSequenceNumber;
                }
                //don't write if its negative and do not write for default state
                if (deviceToExport.device.deviceInformation.printer2Information.ServicePlanSpecified
                    && deviceToExport.device.deviceInformation.printer2Information.ServicePlan > -1)
                {
                    objSystemSettingDataDDFF.ServicePlan = (uint)deviceToExport.device.deviceInformation.printer2Information.ServicePlan;
                }

                if (deviceToExport.device.deviceInformation.printer2Information.LowSupplyWarningSpecified
                    && deviceToExport.device.deviceInformation.printer2Information.LowSupplyWarning > -1)
                {
                    objSystemSettingDataDDFF.LowSupplyWarning = (uint)deviceToExport.device.deviceInformation.printer2Information.LowSupplyWarning;
                }

                objectList.Add(objSystemSettingDataDDFF);
                return objectList.ToArray();
            }
            catch (NotSupportedException notSupportEx)
            {
                Logger.logError("Exception on SystemSettingDataDDFF for IP: " + ipAddress + "\n" + notSupportEx.Message, notSupportEx, "SystemSettingDataDDFF");
                return null;
            }
        }

        /// <summary>
        /// SystemSettingDataDDFF.PrepareSystemSettingObject(PrinterDataContainer deviceToExport)
        /// Method to convert the printer information data for the Device to export to DDFF Object 
        /// <param name="deviceToExport">Printer Data Container of the Device.</param> 
        /// <returns>Object of SystemSetting.</returns> 
        /// </summary>
        public CaldaNex.Process.DDFF.SystemSetting[] PrepareSystemSettingObject(PrinterDataContainer deviceToExport)
        {
            // The container is only null-checked; all values come from the database by the IP
            // given to the constructor, not from the container.
            if (deviceToExport == null)
            {
                throw new ArgumentNullException("deviceToExport object is null");
            }

            try
            {
                GlobalSettings globalSettings = GlobalSettings.getInstance();
                string strCWWDSN = globalSettings.Dsn;
                DeviceDB deviceDB = new DeviceDB(strCWWDSN);
                // Every later lookup depends on this printer ID, so a wrong or unknown constructor
                // IP affects all four settings.
                int prtID = deviceDB.getPrinterIDByIPAddress(ipAddress);
                int billingConfig = deviceDB.GetBillingConfigurationByPrinterID(prtID);
                int a4BillingImp = deviceDB.GetBillingImpressionByPrinterID(prtID);
                int svcPln = deviceDB.getPrinter2InfoByPrinterID<int>(prtID, "p2_ServicePlanMode");
                int lowSupWrnng = deviceDB.getPrinter2InfoByPrinterID<int>(prtID, "p2_LowSupplyWarning"); ;


                IList<CaldaNex.Process.DDFF.SystemSetting> objectList = new List<CaldaNex.Process.DDFF.SystemSetting>();
                CaldaNex.Process.DDFF.SystemSetting objSystemSettingDataDDFF = new CaldaNex.Process.DDFF.SystemSetting();

                // A value of -1 or below is treated as not valid and the setting is left out; for
                // example 2 is exported as 2u, -1 is skipped.
                if (billingConfig > -1) //BillingConfigValid
                    objSystemSettingDataDDFF.BillingConfiguration = (uint)billingConfig;
                if (a4BillingImp > -1) //BillingImpressionValid
                    objSystemSettingDataDDFF.A4BillingImpressionsModeSequenceNumber = (uint)a4BillingImp;

                //don't write if its negative and do not write for default state
                if (svcPln > -1) //ServicePlanValid
                    objSystemSettingDataDDFF.ServicePlan = (uint)svcPln;

                if (lowSupWrnng > -1)//LowSupValid
                    objSystemSettingDataDDFF.LowSupplyWarning = (uint)lowSupWrnng;

                Logger.logInfo("XDA lite Params servicePlan & lowSupplyWarning: " + svcPln + " &" + lowSupWrnng);

                objectList.Add(objSystemSettingDataDDFF);
                return objectList.ToArray();
            }
            catch (ArgumentException ex)
            {
                Logger.logError("Exception on SystemSettingDataDDFF for IP: " + ipAddress + "\n" + ex.Message, ex, "SystemSettingDataDDFF");
                return null;
            }
            catch (NotSupportedException ex)
            {
                Logger.logError("Exception on SystemSettingDataDDFF for IP: " + ipAddress + "\n" + ex.Message, ex, "SystemSettingDataDDFF");
                return null;
            }
            catch (TargetInvocationException ex)
            {
                Logger.logError("Exception on SystemSettingDataDDFF for IP: " + ipAddress + "\n" + ex.Message, ex, "SystemSettingDataDDFF");
                return null;
            }
            catch (MemberAccessException ex)
            {
                Logger.logError("Exception on SystemSettingDataDDFF for IP: " + ipAddress + "\n" + ex.Message, ex, "SystemSettingDataDDFF");
                return null;
            }
            catch (InvalidComObjectException ex)
            {
                Logger.logError("Exception on SystemSettingDataDDFF for IP: " + ipAddress + "\n" + ex.Message, ex, "SystemSettingDataDDFF");
                return null;
            }
            catch (COMException ex)
            {
                Logger.logError("Exception on SystemSettingDataDDFF for IP: " + ipAddress + "\n" + ex.Message, ex, "SystemSettingDataDDFF");
                return null;
            }
            catch (TypeLoadException ex)
            {
                Logger.logError("Exception on SystemSettingDataDDFF for IP: " + ipAddress + "\n" + ex.Message, ex, "SystemSettingDataDDFF");
                return null;
            }
        }

        #region IDisposable Members

        void IDisposable.Dispose()
        {
        }

        #endregion

    }
}
