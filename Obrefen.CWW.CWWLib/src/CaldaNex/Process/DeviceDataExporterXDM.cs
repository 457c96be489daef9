#region usings
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Linq;
using System.Configuration;
using System.Web.Services.Protocols;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Services;
using Obrefen.CWW.CWWLib.Entities;
using CaldaNex.Utilities;
using CaldaNex.Process.CommunicationProxy;
using CaldaNex.Process.DeviceManager;

using Obrefen.GALDELOR.RemoteDeviceManagement;
using DeviceStatusType = Obrefen.GALDELOR.RemoteDeviceManagement.DeviceStatusType;
#endregion

namespace CaldaNex.Process
{
    public class DeviceDataExporterXDM : DeviceDataExporter
    {
        #region SendQueryDataToGALDELOR
        public DeviceDataExporterXDM() : base()
        {
            maxDeviceExportSize = Common.getXAMWebServiceBlockSize();
        }

        public bool SendQueryDataToGALDELOR(PagedQuery.QueryData qData, GlobalSettings GS, int groupID)
        {
            DeviceDB devDB = null;
            PagedQuery pquery = null;
            bool includeQueueName = false;

            GetObjectsNeededForExport(groupID, GS.Dsn, ref devDB, ref pquery, ref includeQueueName);
            int rowCount = pquery.GetRowCount(qData);
            int startrow = 0;
            int endRow = maxDeviceExportSize;

            bool ret = true;
            
            // Progress starts at zero for the group being exported. Other group IDs, such as the
            // -1 used for an explicit device list, leave the counters untouched.
            switch (groupID)
            {
                case (int)GroupIDType.OutOfScope:
                    GS.gs_UnManagedAssetMgrPrintersExported = startrow;
                    GS.gs_UnManagedAssetMgrPrintersAttempted = rowCount;
                    break;
                case (int)GroupIDType.InScope:
                    GS.gs_assetMgrPrintersExported = startrow;
                    GS.gs_assetMgrPrintersToExport = rowCount;
                    break;
                default:
                    break;
            }

            // Batches are half-open row windows of size maxDeviceExportSize. With a size of 50 and
            // 120 rows, the windows are [0,50), [50,100) and [100,120), and the exported count
            // reads 50, 100 and then 120.
            do
            {
                // Clamps the last window to rowCount so the final page does not ask past the end.
                if (endRow >= rowCount)
                {
                    endRow = rowCount;
                }
                
                qData.startrow = startrow;
                qData.endrow = endRow;
                // With CPC enabled on the DSC family, the batch goes through the DDFF library as a
                // list of containers instead of as a packaged XDMDeviceStatus message.
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC && GlobalSettings.getInstance().gs_EnableCPC == true)
                {
                    ArrayList res = GetDevicesToExport(devDB, pquery, includeQueueName, pquery.BuildSelect(qData), GlobalSettings.getInstance().gs_RetrieveAdvancedPrinterInfo);

                    if (res.Count > 0)
                    {
                        IDeviceDataExportDDFF ddData = DDFFExportFactory.CreateDDFFExportLib();
                        ret = ddData.SendDataToDDFF(res);
                        // startrow moves forward only after a non-empty batch has been sent. The
                        // exported counter is capped at rowCount so progress never reads above
                        // 100%.
                        startrow += maxDeviceExportSize;
                        switch (groupID)
                        {
                            case (int)GroupIDType.OutOfScope:
                                if (startrow < rowCount)
                                {
                                    GS.gs_UnManagedAssetMgrPrintersExported = startrow;
                                }
                                else
                                {
                                    GS.gs_UnManagedAssetMgrPrintersExported = rowCount;
                                }
                                break;
                            case (int)GroupIDType.InScope:
                                if (startrow < rowCount)
                                {
                                    GS.gs_assetMgrPrintersExported = startrow;
                                }
                                else
                                {
                                    GS.gs_assetMgrPrintersExported = rowCount;
                                }
                                break;
                            default:
                                break;
                        }

                        endRow += maxDeviceExportSize;

                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    byte[] message = null;
                    message = GetReadyToSendMessage(devDB, pquery, qData, includeQueueName);
                    if (message != null && message.Length > 0)
                    {
                        ret = CommunicationManager.Instance().SendReadyToSendMessage("XDMDeviceStatus", message);
                        startrow += maxDeviceExportSize;
                        switch (groupID)
                        {
                            case (int)GroupIDType.OutOfScope:
                                if (startrow < rowCount)
                                {
                                    GS.gs_UnManagedAssetMgrPrintersExported = startrow;
                                }
                                else
                                {
                                    GS.gs_UnManagedAssetMgrPrintersExported = rowCount;
                                }
                                break;
                            case (int)GroupIDType.InScope:
                                if (startrow < rowCount)
                                {
                                    GS.gs_assetMgrPrintersExported = startrow;
                                }
                                else
                                {
                                    GS.gs_assetMgrPrintersExported = rowCount;
                                }
                                break;
                            default:
                                break;
                        }

                        endRow += maxDeviceExportSize;
                    }
                    else
                    {
                        break;
                    }
                }

            } while (startrow < rowCount && ret);

            return ret;
        }

        /// <summary>
        /// Builds one batch for the query window, serializes it to XML, encodes it as UTF-8 and
        /// packages it with Common.PackageDataToSend. It returns null when the window has no rows,
        /// so callers must check for null.
        /// </summary>
        public byte[] GetReadyToSendMessage(DeviceDB devDB, PagedQuery pquery, PagedQuery.QueryData qdata, bool includeQueueName)
        {
            byte[] messageToSend = null;

            string query = pquery.BuildSelect(qdata);
            ArrayList res = null;

            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
            {
                res = GetDevicesToExport(devDB, pquery, includeQueueName, query, GlobalSettings.getInstance().gs_RetrieveAdvancedPrinterInfo);
            }
            else
            {
                res = GetDevicesToExport(devDB, pquery, includeQueueName, query);
            }

            // An empty result returns null instead of an empty message.
            if (res.Count > 0)
            {
                string serializedDataPackage = GetSerializedDataExportPackage(res);

                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                {
                    // On the DSC family the XML may also be written to disk before packaging. That
                    // write depends on the configuration value checked inside.
                    WriteSerializedDataToFile(serializedDataPackage, res.Count);
                }


                byte[] tempArray = System.Text.Encoding.UTF8.GetBytes(serializedDataPackage);
                byte[] compressArray = Common.PackageDataToSend(tempArray);

                messageToSend = compressArray;
            }

            return messageToSend;
        }

        private void WriteSerializedDataToFile(string serializedDataPackage, int deviceCount)
        {
            string retrieveFileSetting = ConfigurationManager.AppSettings["WriteDeviceDataToFile"];

            // The file is written only when the setting matches this exact string. A missing or
            // different value skips the write.
            if (retrieveFileSetting != null && retrieveFileSetting.Equals("5555550100"))
            {
                string appDirectory = System.Windows.Forms.Application.StartupPath;
                // The file name carries the device count and the current time in file-time format,
                // so repeated writes in one run get distinct names.
                string filePath = string.Format(appDirectory + Path.DirectorySeparatorChar + @"DeviceData" + Path.DirectorySeparatorChar + "DeviceData_[{0}]_[{1}].xml", deviceCount, DateTime.Now.ToFileTime());

                //If Directory/sub-directory ("DeviceData") where the file will be written does not exist then create the directory
                if (!Directory.Exists(appDirectory + Path.DirectorySeparatorChar + "DeviceData"))
                {
                    Directory.CreateDirectory(appDirectory + Path.DirectorySeparatorChar + "DeviceData");
                }

                File.WriteAllText(filePath, serializedDataPackage);
            }
        }

        /// <summary>
        /// Reverses GetReadyToSendMessage: it unpacks the data, decodes it as UTF-8 and
        /// deserializes it into a DataExportPkgType.
        /// </summary>
        public DataExportPkgType UnpackMessageToDataExportPkgType(byte[] message)
        {            
            byte[] dataPackage = Common.UnPackageReceivedData(message);

            string unpackedData = System.Text.Encoding.UTF8.GetString(dataPackage);

            XmlDocument doc = XMLSerializerUtils.getAsXmlDocument(unpackedData);

            DataExportPkgType readyToSendPackage = (DataExportPkgType)XMLSerializerUtils.DeserializeObject(doc, typeof(DataExportPkgType));

            return readyToSendPackage;
        }

        /// <summary>
        /// Also builds the group query. Every ref argument is overwritten, so the values passed in
        /// are ignored.
        /// </summary>
        public void GetObjectsNeededForExport(int groupID, string databaseConnectionString, ref DeviceDB deviceDB, ref PagedQuery pagedQuery, ref PagedQuery.QueryData queryData, ref bool includeQueueName)
        {
            GetObjectsNeededForExport(groupID, databaseConnectionString, ref deviceDB, ref pagedQuery, ref includeQueueName);
            queryData = GetPrintersForManagedUnManagedGroup(groupID);
        }


        public void GetObjectsNeededForExport(int groupID, string databaseConnectionString, ref DeviceDB deviceDB, ref PagedQuery pagedQuery, ref bool includeQueueName)
        {
            deviceDB = new DeviceDB(databaseConnectionString);
            pagedQuery = new PagedQuery(databaseConnectionString);

            //Store whether we should include the QueueName for this run.
            XsmSettingsPrinterExportDataService xsmSettingsPrinterExportDataService = new XsmSettingsPrinterExportDataService();
            List<XsmSettingsPrinterExportData> xsmSettingsPrinterExportData = xsmSettingsPrinterExportDataService.Get();
            // Reads the export setting once per run, so every batch in the run uses the same
            // queue-name choice.
            includeQueueName = xsmSettingsPrinterExportDataService.GetShouldExport("QueueName", xsmSettingsPrinterExportData);
        }

        public ArrayList GetDevicesToExport(DeviceDB devDB, PagedQuery pquery, bool includeQueueName, string query)
        {
            ArrayList res = new ArrayList();
            List<DeviceDataContainer> receiveData = new List<DeviceDataContainer>();

            PrintQueueExport queueExport = new PrintQueueExport();
            // The reader stays open while each row's container is built, and building a container
            // runs further queries through DeviceFacade, DeviceAudit and devDB.
            using (IDataReader dReader = pquery.ExecuteReader(DBUtils.DBConn, System.Data.CommandType.Text, query))
            {
                while (dReader.Read())
                {
                    DeviceDataContainer dcont = this.GetDeviceDataContainer(devDB, pquery, dReader, includeQueueName, queueExport);
                    res.Add(dcont);
                    receiveData.Add(dcont);
                }
            }

            // Every batch is logged after the reader has closed, including empty batches.
            DataExportLogging.LogDeviceDataExport(receiveData);

            return res;
        }

        /// <summary>
        /// This overload differs only in passing retrieveAdvancedPrinterInfo, which selects the
        /// builder that can attach finisher, bin and tray levels.
        /// </summary>
        public ArrayList GetDevicesToExport(DeviceDB devDB, PagedQuery pquery, bool includeQueueName, string query, bool retrieveAdvancedPrinterInfo)
        {
            ArrayList res = new ArrayList();
            List<DeviceDataContainer> receiveData = new List<DeviceDataContainer>();

            PrintQueueExport queueExport = new PrintQueueExport();
            using (IDataReader dReader = pquery.ExecuteReader(DBUtils.DBConn, System.Data.CommandType.Text, query))
            {
                while (dReader.Read())
                {
                    DeviceDataContainer dcont = this.GetDeviceDataContainer(devDB, pquery, dReader, includeQueueName, queueExport, retrieveAdvancedPrinterInfo);
                    res.Add(dcont);
                    receiveData.Add(dcont);
                }
            }

            DataExportLogging.LogDeviceDataExport(receiveData);

            return res;
        }

        public DeviceDataContainer GetDeviceDataContainer(DeviceDB devDB, PagedQuery pquery, IDataReader dReader, bool includeQueueName, PrintQueueExport queueExport, bool retrieveAdvancedPrinterInfo)
        {
            DeviceFacade.CustomFieldName n = null;
            PrinterDataContainer pdc = new PrinterDataContainer();

            pdc.printer = DeviceFacade.GetPrinterFromReader(dReader, ref n);

            if (DBUtils.getDBBit(dReader, "p_managed"))
                pdc.managementStatus = ManagementStatusEnum.Managed;
            else
            {
                pdc.managementStatus = ManagementStatusEnum.Unmanaged;
            }

            int deviceID = DBUtils.getDBInt32(dReader, "p_PrinterID");

            PrinterQueue[] printerQueues = queueExport.GetPrintQueueInfo(pquery, deviceID, includeQueueName);

            //Add QueueName only if we know it shouldn't be blank
            // 970+ Firmware devices may have no queue associated so clear out the empty list.
            if (includeQueueName == true && printerQueues != null && printerQueues.Length > 0)
            {
                pdc.printer.printerIdentification.queueName = queueExport.GetBestPossibleSharedOrPublishedQueue(printerQueues);
            }

            pdc.associationId = DBUtils.getDBString(dReader, "p_associationID");

            // A printer without an association ID is given a new GUID, and that GUID is written
            // back to the database. Every later export then sends the same ID.
            if (pdc.associationId == null)
            {
                pdc.associationId = System.Guid.NewGuid().ToString();
                devDB.UpdateDeviceAssociationID(deviceID, pdc.associationId);
            }

            pdc.alert = DeviceFacade.GetPrinterAlertsForId(DBUtils.getDBInt32(dReader, "p_printerID"));

            DeviceFacade.PrinterSuppliesInformation supplies = DeviceFacade.GetMarkerSuppliesFromDatabase(deviceID);

            //initialize new Advanced container color supply information to store extended and markersupplies
            pdc.advancedPrinterStatus = new AdvancedPrinterStatusType();

            if (supplies.suppliesList.Count() > 0)
            {
                pdc.advancedPrinterStatus.printerMarkerSupplies = supplies.suppliesList;
                pdc.advancedPrinterStatus.printerResourceDetail = supplies.hrDeailList;

            }

            List<PortableDeviceType> portableDeviceList = DeviceFacade.GetPeripheralInfoFromDatabase(deviceID);

            if (portableDeviceList != null)
            {
                if (portableDeviceList.Count > 0)
                {
                    pdc.advancedPrinterStatus.portableDevice = portableDeviceList.ToArray();
                }
            }

            // On this path power usage is read only when both the scope-free setting and CPC are
            // off. The per-group power-usage settings are not consulted.
            if ((!GlobalSettings.getInstance().gs_scopeFree && !GlobalSettings.getInstance().gs_EnableCPC))
            {
                pdc.advancedPrinterStatus.printerPowerUsage = PowerUsageContainer(dReader);

            }

            // Finisher, output bin and tray levels are attached only when advanced info is
            // requested. Null or empty lists leave the field unset, so it is not serialized.
            if (retrieveAdvancedPrinterInfo == true)
            {
                // Retrieve Finisher Supplies
                supplies = DeviceFacade.GetFinisherSuppliesFromDatabase(deviceID);

                if (supplies.finisherSupplyTypeList != null && supplies.finisherSupplyTypeList.Count() > 0)
                {
                    pdc.advancedPrinterStatus.printerFinisherSupplies = supplies.finisherSupplyTypeList;
                }

                // Retrieve OutputBin Level
                supplies = DeviceFacade.GetOutputBinLevelFromDatabase(deviceID);

                if (supplies.outputBinTypeList != null && supplies.outputBinTypeList.Count() > 0)
                {
                    pdc.advancedPrinterStatus.printerOutputBins = supplies.outputBinTypeList;
                }

                // Retrieve PaperTray Level
                supplies = DeviceFacade.GetPaperTrayLevelFromDatabase(deviceID);

                if (supplies.paperTrayTypeList != null && supplies.paperTrayTypeList.Count() > 0)
                {
                    pdc.advancedPrinterStatus.printerTrays = supplies.paperTrayTypeList;
                }
            }

            DeviceAudit da = new DeviceAudit(GlobalSettings.getInstance());
            // Audits are read with the global settings, one query per device.
            pdc.audit = da.Get(deviceID).ToArray();
            // printerId is set after the reader-based construction so the identification always
            // carries the database ID.
            pdc.printer.printerIdentification.printerId = deviceID;

            // The container must be built before meter dates are added, because
            // AddElementsToDeviceDataContainer writes into dcont.device.
            DeviceDataContainer dcont = PopulateDeviceDataContainer(pdc);
            AddElementsToDeviceDataContainer(ref dcont, dReader);

            return dcont;
        }

        public DeviceDataContainer GetDeviceDataContainer(DeviceDB devDB, PagedQuery pquery, IDataReader dReader, bool includeQueueName, PrintQueueExport queueExport)
        {
            DeviceFacade.CustomFieldName n = null;
            PrinterDataContainer pdc = new PrinterDataContainer();

            pdc.printer = DeviceFacade.GetPrinterFromReader(dReader, ref n);

            if (DBUtils.getDBBit(dReader, "p_managed"))
                pdc.managementStatus = ManagementStatusEnum.Managed;
            else
            {
                pdc.managementStatus = ManagementStatusEnum.Unmanaged;
            }

            int deviceID = DBUtils.getDBInt32(dReader, "p_PrinterID");

            PrinterQueue[] printerQueues = queueExport.GetPrintQueueInfo(pquery, deviceID, includeQueueName);

            //Add QueueName only if we know it shouldn't be blank
            // 970+ Firmware devices may have no queue associated so clear out the empty list.
            if (includeQueueName == true && printerQueues != null && printerQueues.Length > 0)
            {
                pdc.printer.printerIdentification.queueName = queueExport.GetBestPossibleSharedOrPublishedQueue(printerQueues);
            }

            pdc.associationId = DBUtils.getDBString(dReader, "p_associationID");

            if (pdc.associationId == null)
            {
                pdc.associationId = System.Guid.NewGuid().ToString();
                devDB.UpdateDeviceAssociationID(deviceID, pdc.associationId);
            }

            pdc.alert = DeviceFacade.GetPrinterAlertsForId(DBUtils.getDBInt32(dReader, "p_printerID"));

            DeviceFacade.PrinterSuppliesInformation supplies = DeviceFacade.GetMarkerSuppliesFromDatabase(deviceID);

            //initialize new Advanced container color supply information to store extended and markersupplies
            
            if (supplies.suppliesList.Count() > 0)
            {
                pdc.advancedPrinterStatus = new AdvancedPrinterStatusType();
                
                pdc.advancedPrinterStatus.printerMarkerSupplies = supplies.suppliesList;
                pdc.advancedPrinterStatus.printerResourceDetail = supplies.hrDeailList;

            }

            List<PortableDeviceType> portableDeviceList = DeviceFacade.GetPeripheralInfoFromDatabase(deviceID);

            // This overload creates the advanced status lazily: only supplies create it above, and
            // it is created here when they did not. Either way, it is non-null before peripherals
            // and power usage are written into it.
            if (pdc.advancedPrinterStatus == null)
            {
                pdc.advancedPrinterStatus = new AdvancedPrinterStatusType();
            }

            if (portableDeviceList != null)
            {
                if (portableDeviceList.Count > 0)
                {
                    pdc.advancedPrinterStatus.portableDevice = portableDeviceList.ToArray();
                }
            }

            //We need to export power usage information, however the export only needs to happen at certain times. 
            //These occur if the configure option is selected and it is a managed print OR if the unmanaged print option is selected and the printer is unmanaged.
            if ((GlobalSettings.getInstance().gs_assetMgrExportPowerUsage && DBUtils.getDBBit(dReader, "p_managed")) || (GlobalSettings.getInstance().gs_UnManagedAssetMgrExportingPowerUsage && !DBUtils.getDBBit(dReader, "p_managed")))
            {
                pdc.advancedPrinterStatus.printerPowerUsage = PowerUsageContainer(dReader);

            }
            
            DeviceAudit da = new DeviceAudit(GlobalSettings.getInstance());
            pdc.audit = da.Get(deviceID).ToArray();
            pdc.printer.printerIdentification.printerId = deviceID;

            DeviceDataContainer dcont = PopulateDeviceDataContainer(pdc);
            AddElementsToDeviceDataContainer(ref dcont, dReader);

            return dcont;
        }

        public PrinterPowerUsageType PowerUsageContainer(IDataReader dReader)
        {
            // Shared by every getDBInt64/getDBString call below. It starts false and flips to true
            // at the first column that holds a value other than DB null or -1. It never flips
            // back.
            bool isNotNull = false;
            PrinterPowerUsageType printerContainer = new PrinterPowerUsageType();
            printerContainer.lifeTimeKwh = getDBInt64(dReader, "p_PowerUsageLifetime", ref isNotNull);
            printerContainer.lifeTimePollDate = DBUtils.getDBDateTime(dReader, "p_PowerUsageLifeTimePollDate");
            
            //Starting in XAM 11.4 the powerTimeouts will include all 5 supported fields (some may not be populated as the device doesn't support them).

            PowerTimeoutType[] timeout = {
                new PowerTimeoutType {state = getDBString(dReader, "p_PowerUsageTimeOut1Text", ref isNotNull), seconds = getDBInt64(dReader, "p_PowerUsageTimeOut1Value", ref isNotNull) },
                new PowerTimeoutType {state = getDBString(dReader, "p_PowerUsageTimeOut2Text", ref isNotNull), seconds = getDBInt64(dReader, "p_PowerUsageTimeOut2Value", ref isNotNull) },
                new PowerTimeoutType {state = getDBString(dReader, "p_PowerUsageTimeOut3Text", ref isNotNull), seconds = getDBInt64(dReader, "p_PowerUsageTimeOut3Value", ref isNotNull) },
                new PowerTimeoutType {state = getDBString(dReader, "p_PowerUsageTimeOut4Text", ref isNotNull), seconds = getDBInt64(dReader, "p_PowerUsageTimeOut4Value", ref isNotNull) },
                new PowerTimeoutType {state = getDBString(dReader, "p_PowerUsageTimeOut5Text", ref isNotNull), seconds = getDBInt64(dReader, "p_PowerUsageTimeOut5Value", ref isNotNull) }
                };

            printerContainer.powerTimeouts = timeout;

            printerContainer.powerTimeoutPollDate = DBUtils.getDBDateTime(dReader, "p_PowerUsageTimeoutPollDate");
                                    
            MonthlyUsageType[] usage ={
                new MonthlyUsageType{month =DBUtils.getDBInt32(dReader,"p_PowerUsageCurrentMonth"), 
                year = DBUtils.getDBInt32(dReader,"p_PowerUsageCurrentYear"), 
                monthlyKwh = getDBInt64(dReader,"p_PowerUsageCurrentMonthMeter", ref isNotNull), 
                monthlyPollDate = DBUtils.getDBDateTime(dReader,"p_PowerUsageCurrentMonthPollDate"),
                statePollDate = DBUtils.getDBDateTime(dReader,"p_PowerUsageCurrentStatePollDate"),
                sleepSeconds         = getDBInt64(dReader,"p_PowerUsageCurrentMonthSleep", ref isNotNull),
                lowPowerSeconds      = getDBInt64(dReader,"p_PowerUsageCurrentMonthLowPower", ref isNotNull),
                idleSeconds          = getDBInt64(dReader,"p_PowerUsageCurrentMonthIdle", ref isNotNull),
                scanSeconds          = getDBInt64(dReader,"p_PowerUsageCurrentMonthScan", ref isNotNull),
                markSeconds          = getDBInt64(dReader,"p_PowerUsageCurrentMonthMark", ref isNotNull),
                scanAndMarkSeconds   = getDBInt64(dReader,"p_PowerUsageCurrentMonthScanMark", ref isNotNull)},
                
                new MonthlyUsageType{month = DBUtils.getDBInt32(dReader,"p_PowerUsagePreviousMonth"), 
                year = DBUtils.getDBInt32(dReader,"p_PowerUsagePreviousMonthYear"), 
                monthlyKwh = getDBInt64(dReader,"p_PowerUsagePreviousMonthMeter", ref isNotNull), 
                monthlyPollDate = DBUtils.getDBDateTime(dReader,"p_PowerUsagePreviousMonthPollDate"),
                statePollDate = DBUtils.getDBDateTime(dReader,"p_PowerUsagePreviousStatePollDate"),
                sleepSeconds         = getDBInt64(dReader,"p_PowerUsagePreviousMonthSleep", ref isNotNull),
                lowPowerSeconds      = getDBInt64(dReader,"p_PowerUsagePreviousMonthLowPower", ref isNotNull),
                idleSeconds          = getDBInt64(dReader,"p_PowerUsagePreviousMonthIdle", ref isNotNull),
                scanSeconds          = getDBInt64(dReader,"p_PowerUsagePreviousMonthScan", ref isNotNull),
                markSeconds          = getDBInt64(dReader,"p_PowerUsagePreviousMonthMark", ref isNotNull),
                scanAndMarkSeconds   = getDBInt64(dReader,"p_PowerUsagePreviousMonthScanMark", ref isNotNull)}};

                printerContainer.monthlyUsageInfo = usage;
                
                // Only the nullable Int64 and string readers set isNotNull; dates, month and year
                // never do. If no lifetime, timeout or monthly counter holds a real value, the
                // whole record is replaced by an empty PrinterPowerUsageType, so the service
                // receives no dates without numbers.
                if (!isNotNull) printerContainer = new PrinterPowerUsageType();

                return printerContainer;
        }

        public string getDBString(IDataReader dReader, string column, ref bool isNotNull)
        {
            // A DB null returns null before DBUtils is asked, and the flag is left unchanged.
            if (dReader.IsDBNull(dReader.GetOrdinal(column))) return null;
           
            String retVal = DBUtils.getDBString(dReader, column);
            // The literal string "-1" is treated as missing, the same as DB null, so a column
            // holding "-1" never counts toward isNotNull.
            retVal = (retVal != @"-1" ? retVal : null);

            if (!isNotNull && retVal != null) isNotNull = true;

            return retVal;
        }

        public int? getDBInt32(IDataReader dReader, string column, ref bool isNotNull)
        {
            if (dReader.IsDBNull(dReader.GetOrdinal(column))) return null;
           
            int? retVal = DBUtils.getDBInt32(dReader, column);
            // -1 marks an unread value and becomes null. Example: 0 stays 0 and sets isNotNull,
            // while -1 gives null and leaves the flag alone.
            retVal = (retVal != -1 ? retVal : null);

            if (!isNotNull && retVal != null) isNotNull = true;

            return retVal;
        }

        public Int64? getDBInt64(IDataReader dReader, string column, ref bool isNotNull)
        {
            if (dReader.IsDBNull(dReader.GetOrdinal(column))) return null;
           
            long? retVal = DBUtils.getDBInt64(dReader, column);
            // -1 marks an unread counter and becomes null. Any other value, including 0, is sent
            // and sets isNotNull.
            retVal = (retVal != -1 ? retVal : null);

            if (!isNotNull && retVal != null) isNotNull = true;

            return retVal;
        }

        

        /// <summary>
        /// Stamps each reported meter with a read date and copies billing and service-plan fields
        /// from the row. A date is set only where the meter's Specified flag is true, so meters
        /// that were not reported stay out of the serialized XML.
        /// </summary>
        public void AddElementsToDeviceDataContainer(ref DeviceDataContainer dcont, IDataReader dReader)
        {
            // Prepare Timestamps for meters.

            try
            {
                //Since we do not have a timestamp for each meter, we'll use the basic meter read date time for every meter we export. 
                //This may change in the future if we pull timestamps from the device to specify when the meters were read
                DateTime meterReadDateTime = DBUtils.getDBDateTime(dReader, @"p_basicMeterReadDate");

                //Basic meter
                if (dcont.device.printer2Base.printerBasicMeter.pageCountSpecified)
                {
                    dcont.device.printer2Base.printerBasicMeter.pageCountDate = meterReadDateTime;
                    dcont.device.printer2Base.printerBasicMeter.pageCountDateSpecified = true;
                }

                if (dcont.device.printer2Base.printerBasicMeter.pageCountDuplexSpecified)
                {
                    dcont.device.printer2Base.printerBasicMeter.pageCountDuplexDate = meterReadDateTime;
                    dcont.device.printer2Base.printerBasicMeter.pageCountDuplexDateSpecified = true;
                }

                if (dcont.device.printer2Base.printerBasicMeter.pageCountMonoSpecified)
                {
                    dcont.device.printer2Base.printerBasicMeter.pageCountMonoDate = meterReadDateTime;
                    dcont.device.printer2Base.printerBasicMeter.pageCountMonoDateSpecified = true;
                }

                if (dcont.device.printer2Base.printerBasicMeter.pageCountColorSpecified)
                {
                    dcont.device.printer2Base.printerBasicMeter.pageCountColorDate = meterReadDateTime;
                    dcont.device.printer2Base.printerBasicMeter.pageCountColorDateSpecified = true;
                }

                if (dcont.device.printer2Base.printerBasicMeter.totalImpressionsSpecified)
                {
                    dcont.device.printer2Base.printerBasicMeter.totalImpressionsDate = meterReadDateTime;
                    dcont.device.printer2Base.printerBasicMeter.totalImpressionsDateSpecified = true;
                }

                if (dcont.device.printer2Base.printerBasicMeter.largePageCountMonoSpecified)
                {
                    dcont.device.printer2Base.printerBasicMeter.largePageCountMonoDate = meterReadDateTime;
                    dcont.device.printer2Base.printerBasicMeter.largePageCountMonoDateSpecified = true;
                }

                if (dcont.device.printer2Base.printerBasicMeter.largePageCountSpecified)
                {
                    dcont.device.printer2Base.printerBasicMeter.largePageCountDate = meterReadDateTime;
                    dcont.device.printer2Base.printerBasicMeter.largePageCountDateSpecified = true;
                }

                if (dcont.device.printer2Base.printerBasicMeter.largePageCountColorSpecified)
                {
                    dcont.device.printer2Base.printerBasicMeter.largePageCountColorDate = meterReadDateTime;
                    dcont.device.printer2Base.printerBasicMeter.largePageCountColorDateSpecified = true;
                }
            }
            catch (FormatException fe)
            {
                ErrorLog.getInstance().logError(fe.Message);
            }            

            //How they are grouped is in XAM.
            //We EXPECT that XDM updates the meters in groups, IE when any part of the group is updated ALL meters are updated at the same time.
            //Another assumption is that we only get the first date collected, IE when multiple devices are updated then there is a different date for basic/expanded/admin setup/job log, but each of those is all updated with the same date/time.
            try
            {
                // When a date column is missing, DBUtils returns DateTime.MinValue, which the DSC
                // fallback below relies on.
                DateTime dtMeterReadDate = DateTime.MinValue;

                //Check if its DSC or not to determine how we should pull the extended meter read date column
                if (ApplicationEntitlement.getInstance().PlatformFamily != FamilyType.DSC)
                {
                    dtMeterReadDate = DBUtils.getDBDateTime(dReader, @"p2_DetailedMeterReadDate");
                }
                else
                {
                    dtMeterReadDate = DBUtils.getDBDateTime(dReader, @"p_basicMeterReadDate");

                    //In case the value was missing for the basic meter read for DSC then try pulling the other date (it will be MinValue if missing)
                    if (dtMeterReadDate == DateTime.MinValue)
                    {
                        dtMeterReadDate = DBUtils.getDBDateTime(dReader, @"p2_DetailedMeterReadDate");
                    }
                }

                //Printer Extended BlackPlusColorLevel1Impressions
                if (dcont.device.printer2Base.printerExtendedMeter.blackPlusColorLevel1ImpressionsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.blackPlusColorLevel1ImpressionsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.blackPlusColorLevel1ImpressionsDateSpecified = true;
                }

                //Printer Extended ColorLevel2Impressions
                if (dcont.device.printer2Base.printerExtendedMeter.colorLevel2ImpressionsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.colorLevel2ImpressionsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.colorLevel2ImpressionsDateSpecified = true;
                }

                //Printer Extended ColorLevel3Impressions
                if (dcont.device.printer2Base.printerExtendedMeter.colorLevel3ImpressionsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.colorLevel3ImpressionsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.colorLevel3ImpressionsDateSpecified = true;
                }

                //Printer Extended CopyCountColor
                if (dcont.device.printer2Base.printerExtendedMeter.copyCountColorSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.copyCountColorDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.copyCountColorDateSpecified = true;
                }

                //Printer Extended CopyCount
                if (dcont.device.printer2Base.printerExtendedMeter.copyCountSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.copyCountDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.copyCountDateSpecified = true;
                }

                //Printer Extended CopyCountDuplexColor
                if (dcont.device.printer2Base.printerExtendedMeter.CopyCountDuplexColorSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.CopyCountDuplexColorDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.CopyCountDuplexColorDateSpecified = true;
                }

                //Printer Extended CopyCountDuplex
                if (dcont.device.printer2Base.printerExtendedMeter.copyCountDuplexSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.copyCountDuplexDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.copyCountDuplexDateSpecified = true;
                }

                //Printer Extended CopyCountDuplexMono
                if (dcont.device.printer2Base.printerExtendedMeter.CopyCountDuplexMonoSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.CopyCountDuplexMonoDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.CopyCountDuplexMonoDateSpecified = true;
                }

                //Printer Extended CopyCountMono
                if (dcont.device.printer2Base.printerExtendedMeter.copyCountMonoSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.copyCountMonoDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.copyCountMonoDateSpecified = true;
                }

                //Printer Extended Custom1Count
                if (dcont.device.printer2Base.printerExtendedMeter.customCount1Specified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.customCount1Date = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.customCount1DateSpecified = true;
                }

                //Printer Extended Custom2Count
                if (dcont.device.printer2Base.printerExtendedMeter.customCount2Specified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.customCount2Date = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.customCount2DateSpecified = true;
                }

                //Printer Extended Custom3Count
                if (dcont.device.printer2Base.printerExtendedMeter.customCount3Specified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.customCount3Date = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.customCount3DateSpecified = true;
                }

                //Printer Extended Custom4Count
                if (dcont.device.printer2Base.printerExtendedMeter.customCount4Specified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.customCount4Date = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.customCount4DateSpecified = true;
                }

                //Printer Extended FaxCount
                if (dcont.device.printer2Base.printerExtendedMeter.faxCountSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.faxCountDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.faxCountDateSpecified = true;
                }

                //Printer Extended FaxCountDuplex
                if (dcont.device.printer2Base.printerExtendedMeter.FaxCountDuplexSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.FaxCountDuplexDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.FaxCountDuplexDateSpecified = true;
                }

                //Printer Extended FaxRecvCount
                if (dcont.device.printer2Base.printerExtendedMeter.faxRecvCountSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.faxRecvCountDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.faxRecvCountDateSpecified = true;
                }

                //Printer Extended FaxSentCount
                if (dcont.device.printer2Base.printerExtendedMeter.faxSentCountSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.faxSentCountDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.faxSentCountDateSpecified = true;
                }

                //Printer Extended InkStickBlackCount
                if (dcont.device.printer2Base.printerExtendedMeter.inkStickBlackCountSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.inkStickBlackCountDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.inkStickBlackCountDateSpecified = true;
                }

                //Printer Extended InkStickCyanCount
                if (dcont.device.printer2Base.printerExtendedMeter.inkStickCyanCountSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.inkStickCyanCountDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.inkStickCyanCountDateSpecified = true;
                }

                //Printer Extended InkStickMagentaCount
                if (dcont.device.printer2Base.printerExtendedMeter.inkStickMagentaCountSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.inkStickMagentaCountDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.inkStickMagentaCountDateSpecified = true;
                }

                //Printer Extended InkStickYellowCount
                if (dcont.device.printer2Base.printerExtendedMeter.inkStickYellowCountSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.inkStickYellowCountDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.inkStickYellowCountDateSpecified = true;
                }

                //Printer Extended LargeAnalogFaxCount
                if (dcont.device.printer2Base.printerExtendedMeter.largeAnalogFaxCountSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.largeAnalogFaxCountDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.largeAnalogFaxCountDateSpecified = true;
                }

                //Printer Extended LargeCopyCountColor
                if (dcont.device.printer2Base.printerExtendedMeter.largeCopyCountColorSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.largeCopyCountColorDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.largeCopyCountColorDateSpecified = true;
                }

                //Printer Extended LargeCopyCountMono
                if (dcont.device.printer2Base.printerExtendedMeter.largeCopyCountMonoSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.largeCopyCountMonoDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.largeCopyCountMonoDateSpecified = true;
                }

                //Printer Extended LargePrintCountColor
                if (dcont.device.printer2Base.printerExtendedMeter.largePrintCountColorSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.largePrintCountColorDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.largePrintCountColorDateSpecified = true;
                }

                //Printer Extended LargePrintCountMono
                if (dcont.device.printer2Base.printerExtendedMeter.largePrintCountMonoSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.largePrintCountMonoDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.largePrintCountMonoDateSpecified = true;
                }

                //Printer Extended Level1Impressions
                if (dcont.device.printer2Base.printerExtendedMeter.level1ImpressionsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.level1ImpressionsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.level1ImpressionsDateSpecified = true;
                }

                //Printer Extended Level2Impressions
                if (dcont.device.printer2Base.printerExtendedMeter.level2ImpressionsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.level2ImpressionsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.level2ImpressionsDateSpecified = true;
                }

                //Printer Extended Level3Impressions
                if (dcont.device.printer2Base.printerExtendedMeter.level3ImpressionsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.level3ImpressionsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.level3ImpressionsDateSpecified = true;
                }

                //Printer Extended PrintCountColor
                if (dcont.device.printer2Base.printerExtendedMeter.printCountColorSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.printCountColorDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.printCountColorDateSpecified = true;
                }

                //Printer Extended PrintCount
                if (dcont.device.printer2Base.printerExtendedMeter.printCountSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.printCountDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.printCountDateSpecified = true;
                }

                //Printer Extended PrintCountDuplexColor
                if (dcont.device.printer2Base.printerExtendedMeter.PrintCountDuplexColorSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.PrintCountDuplexColorDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.PrintCountDuplexColorDateSpecified = true;
                }

                //Printer Extended PrintCountDuplex
                if (dcont.device.printer2Base.printerExtendedMeter.printCountDuplexSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.printCountDuplexDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.printCountDuplexDateSpecified = true;
                }

                //Printer Extended PrintCountDuplexMono
                if (dcont.device.printer2Base.printerExtendedMeter.PrintCountDuplexMonoSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.PrintCountDuplexMonoDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.PrintCountDuplexMonoDateSpecified = true;
                }

                //Printer Extended PrintCountMono
                if (dcont.device.printer2Base.printerExtendedMeter.printCountMonoSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.printCountMonoDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.printCountMonoDateSpecified = true;
                }

                //Printer Extended ScanCount
                if (dcont.device.printer2Base.printerExtendedMeter.scanCountSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.scanCountDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.scanCountDateSpecified = true;
                }

                //Printer Extended ScanToEmailCount
                if (dcont.device.printer2Base.printerExtendedMeter.scanToEmailCountSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.scanToEmailCountDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.scanToEmailCountDateSpecified = true;
                }

                //Printer Extended ScanToFaxCount
                if (dcont.device.printer2Base.printerExtendedMeter.scanToFaxCountSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.scanToFaxCountDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.scanToFaxCountDateSpecified = true;
                }

                //Printer Extended ScanToFileCount
                if (dcont.device.printer2Base.printerExtendedMeter.scanToFileCountSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.scanToFileCountDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.scanToFileCountDateSpecified = true;
                }

                //Printer Extended ScanToIFaxCount
                if (dcont.device.printer2Base.printerExtendedMeter.scanToIFaxCountSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.scanToIFaxCountDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.scanToIFaxCountDateSpecified = true;
                }

                //Printer Extended BlackSmallImpressions
                if (dcont.device.printer2Base.printerExtendedMeter.BlackSmallImpressionsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.BlackSmallImpressionsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.BlackSmallImpressionsDateSpecified = true;
                }

                //Printer Extended ColorSmallImpressions
                if (dcont.device.printer2Base.printerExtendedMeter.ColorSmallImpressionsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.ColorSmallImpressionsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.ColorSmallImpressionsDateSpecified = true;
                }

                //Printer Extended BlackImpressions2
                if (dcont.device.printer2Base.printerExtendedMeter.BlackImpressions2Specified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.BlackImpressions2Date = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.BlackImpressions2DateSpecified = true;
                }

                //Printer Extended ColorImpressions2
                if (dcont.device.printer2Base.printerExtendedMeter.ColorImpressions2Specified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.ColorImpressions2Date = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.ColorImpressions2DateSpecified = true;
                }

                //Printer Extended TotalImpressions2
                if (dcont.device.printer2Base.printerExtendedMeter.TotalImpressions2Specified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.TotalImpressions2Date = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.TotalImpressions2DateSpecified = true;
                }

                //Printer Extended ExtraLongImpressions
                if (dcont.device.printer2Base.printerExtendedMeter.ExtraLongImpressionsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.ExtraLongImpressionsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.ExtraLongImpressionsDateSpecified = true;
                }

                //Printer Extended ColorExtraLongImpressions
                if (dcont.device.printer2Base.printerExtendedMeter.ColorExtraLongImpressionsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.ColorExtraLongImpressionsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.ColorExtraLongImpressionsDateSpecified = true;
                }

                //Printer Extended BlackExtraLongImpressions
                if (dcont.device.printer2Base.printerExtendedMeter.BlackExtraLongImpressionsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.BlackExtraLongImpressionsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.BlackExtraLongImpressionsDateSpecified = true;
                }

                //Printer Extended ExtraLongSheets
                if (dcont.device.printer2Base.printerExtendedMeter.ExtraLongSheetsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.ExtraLongSheetsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.ExtraLongSheetsDateSpecified = true;
                }

                //Printer Extended BlackExtraLongSheets
                if (dcont.device.printer2Base.printerExtendedMeter.BlackExtraLongSheetsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.BlackExtraLongSheetsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.BlackExtraLongSheetsDateSpecified = true;
                }

                //Printer Extended ColorExtraLongSheets
                if (dcont.device.printer2Base.printerExtendedMeter.ColorExtraLongSheetsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.ColorExtraLongSheetsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.ColorExtraLongSheetsDateSpecified = true;
                }

                //Printer Extended BlackPrintedExtraLongSheets
                if (dcont.device.printer2Base.printerExtendedMeter.BlackPrintedExtraLongSheetsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.BlackPrintedExtraLongSheetsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.BlackPrintedExtraLongSheetsDateSpecified = true;
                }

                //Printer Extended ColorPrintedExtraLongSheets
                if (dcont.device.printer2Base.printerExtendedMeter.ColorPrintedExtraLongSheetsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.ColorPrintedExtraLongSheetsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.ColorPrintedExtraLongSheetsDateSpecified = true;
                }

                //Printer Extended Item3xA4LongImpressions
                if (dcont.device.printer2Base.printerExtendedMeter.Item3xA4LongImpressionsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.Item3xA4LongImpressionsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.Item3xA4LongImpressionsDateSpecified = true;
                }

                //Printer Extended Black3xA4LongImpressions
                if (dcont.device.printer2Base.printerExtendedMeter.Black3xA4LongImpressionsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.Black3xA4LongImpressionsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.Black3xA4LongImpressionsDateSpecified = true;
                }

                //Printer Extended Color3xA4LongImpressions
                if (dcont.device.printer2Base.printerExtendedMeter.Color3xA4LongImpressionsSpecified)
                {
                    dcont.device.printer2Base.printerExtendedMeter.Color3xA4LongImpressionsDate = dtMeterReadDate;
                    dcont.device.printer2Base.printerExtendedMeter.Color3xA4LongImpressionsDateSpecified = true;
                }
            }
            catch (FormatException fe)
            {
                ErrorLog.getInstance().logError(fe.Message);
            }

            // Prepare Device Information & Service Plan Information

            //Device Information
            dcont.device.deviceInformation.serviceTag = DBUtils.getDBStringEmpty(dReader, @"p_servicetag");

            int billingConfiguration = DBUtils.getDBInt32(dReader, @"p2_BillingConfiguration");
            int billingImpressions = DBUtils.getDBInt32(dReader, @"p2_BillingImpressions");

            // -1 means not read, so the billing fields are sent only when the value is 0 or more.
            if (billingConfiguration > -1)
            {
                dcont.device.deviceInformation.printer2Information.billingConfiguration = billingConfiguration;
                dcont.device.deviceInformation.printer2Information.billingConfigurationSpecified = true;

            }
            if (billingImpressions > -1)
            {
                dcont.device.deviceInformation.printer2Information.billingImpressionModeSequenceNumber = billingImpressions;
                dcont.device.deviceInformation.printer2Information.billingImpressionModeSequenceNumberSpecified = true;
            }

            //ServicePlanInformation
            int servicePlanMode = DBUtils.getDBInt32(dReader, @"p2_ServicePlanMode");
            int lowSupplyWarning = DBUtils.getDBInt32(dReader, @"p2_LowSupplyWarning");

            // Unlike the billing fields, service plan and low-supply warning are always marked
            // Specified, so -1 is sent as is.
            dcont.device.deviceInformation.printer2Information.ServicePlan = servicePlanMode;
            dcont.device.deviceInformation.printer2Information.ServicePlanSpecified = true;

            dcont.device.deviceInformation.printer2Information.LowSupplyWarning = lowSupplyWarning;
            dcont.device.deviceInformation.printer2Information.LowSupplyWarningSpecified = true;
        }

        /// <summary>
        /// Maps the printer-oriented container onto the generic device schema. The camera branches
        /// are set to null, and each value is copied together with its Specified flag so absent
        /// fields stay absent.
        /// </summary>
        private static DeviceDataContainer PopulateDeviceDataContainer(PrinterDataContainer pdc)
        {
            DeviceDataContainer dcont = new DeviceDataContainer();
            dcont.cameraData = null;

            dcont.alert = pdc.alert;
            dcont.associationId = pdc.associationId;
            dcont.managementStatus = pdc.managementStatus;

            dcont.printer2Data = new Printer2DataContainer();

            dcont.printer2Data.advancedPrinterStatus = pdc.advancedPrinterStatus;
            dcont.printer2Data.audit = pdc.audit;
            // The queue is taken from pdc.queue, which the builders above never set.
            dcont.printer2Data.queue = pdc.queue;

            dcont.device = new DeviceBaseType();
            dcont.device.cameraBase = null;
            dcont.device.printer2Base = new Printer2BaseType();
            dcont.device.printer2Base.printerBasicMeter = pdc.printer.printerBasicMeter;
            dcont.device.printer2Base.printerCustomField = pdc.printer.printerCustomField;
            dcont.device.printer2Base.printerDiagnosticData = pdc.printer.printerDiagnosticData;
            dcont.device.printer2Base.printerExtendedMeter = pdc.printer.printerExtendedMeter;
            dcont.device.printer2Base.printerServiceStatus = pdc.printer.printerServiceStatus;
            dcont.device.printer2Base.smartDevice = pdc.printer.smartDevice;

            dcont.device.deviceStatus = new DeviceStatusType();
            dcont.device.deviceStatus.cameraStatus = null;
            // statusText is an empty string rather than null.
            dcont.device.deviceStatus.statusText = "";
            dcont.device.deviceStatus.printer2Status = new Printer2StatusType();
            dcont.device.deviceStatus.printer2Status.extendedSuppliesStatus = pdc.printer.printerStatus.extendedSuppliesStatus;
            dcont.device.deviceStatus.printer2Status.extendedSuppliesStatusSpecified = pdc.printer.printerStatus.extendedSuppliesStatusSpecified;
            dcont.device.deviceStatus.printer2Status.hrPrinterDetectedErrorState = pdc.printer.printerStatus.hrPrinterDetectedErrorState;
            dcont.device.deviceStatus.printer2Status.hrPrinterDetectedErrorStateSpecified = pdc.printer.printerStatus.hrPrinterDetectedErrorStateSpecified;
            dcont.device.deviceStatus.printer2Status.hrPrinterStatus = pdc.printer.printerStatus.hrPrinterStatus;
            dcont.device.deviceStatus.printer2Status.hrPrinterStatusSpecified = pdc.printer.printerStatus.hrPrinterStatusSpecified;
            dcont.device.deviceStatus.hrDeviceStatus = pdc.printer.printerStatus.hrDeviceStatus;
            dcont.device.deviceStatus.hrDeviceStatusSpecified = pdc.printer.printerStatus.hrDeviceStatusSpecified;
            dcont.device.deviceStatus.icon = pdc.printer.printerStatus.icon;
            dcont.device.deviceStatus.iconSpecified = pdc.printer.printerStatus.iconSpecified;
            dcont.device.deviceStatus.lastComm = pdc.printer.printerStatus.lastComm;
            dcont.device.deviceStatus.lastCommAttempt = pdc.printer.printerStatus.lastCommAttempt;
            dcont.device.deviceStatus.lastCommAttemptSpecified = pdc.printer.printerStatus.lastCommAttemptSpecified;
            dcont.device.deviceStatus.lastCommSpecified = pdc.printer.printerStatus.lastCommSpecified;
            dcont.device.deviceStatus.statusID = pdc.printer.printerStatus.statusID;
            dcont.device.deviceStatus.statusIDSpecified = pdc.printer.printerStatus.statusIDSpecified;

            dcont.device.deviceIdentification = new DeviceIdentificationType();
            dcont.device.deviceIdentification.cameraIdentification = null;
            dcont.device.deviceIdentification.customerAssetNumber = pdc.printer.printerIdentification.customerAssetNumber;
            dcont.device.deviceIdentification.description = pdc.printer.printerIdentification.description;
            dcont.device.deviceIdentification.deviceId = pdc.printer.printerIdentification.printerId;
            dcont.device.deviceIdentification.deviceIdSpecified = pdc.printer.printerIdentification.printerIdSpecified;
            dcont.device.deviceIdentification.deviceName = pdc.printer.printerIdentification.printerName;
            dcont.device.deviceIdentification.dnsName = pdc.printer.printerIdentification.dnsName;
            dcont.device.deviceIdentification.firmware = pdc.printer.printerIdentification.firmware;
            dcont.device.deviceIdentification.inScope = pdc.printer.printerIdentification.inScope;
            dcont.device.deviceIdentification.inScopeSpecified = pdc.printer.printerIdentification.inScopeSpecified;
            dcont.device.deviceIdentification.ipAddress = pdc.printer.printerIdentification.ipAddress;
            dcont.device.deviceIdentification.ipAddressChanged = pdc.printer.printerIdentification.ipAddressChanged;
            dcont.device.deviceIdentification.ipAddressChangedSpecified = pdc.printer.printerIdentification.ipAddressChangedSpecified;
            dcont.device.deviceIdentification.ipGateway = pdc.printer.printerIdentification.ipGateway;
            dcont.device.deviceIdentification.ipv4Address = pdc.printer.printerIdentification.ipv4Address;
            dcont.device.deviceIdentification.ipv6Address = pdc.printer.printerIdentification.ipv6Address;
            dcont.device.deviceIdentification.ipv6AddressChanged = pdc.printer.printerIdentification.ipv6AddressChanged;
            dcont.device.deviceIdentification.ipv6AddressChangedSpecified = pdc.printer.printerIdentification.ipv6AddressChangedSpecified;
            dcont.device.deviceIdentification.ipv6Gateway = pdc.printer.printerIdentification.ipv6Gateway;
            dcont.device.deviceIdentification.ipv6PrefixLength = pdc.printer.printerIdentification.ipv6PrefixLength;
            dcont.device.deviceIdentification.ipv6PrefixLengthSpecified = pdc.printer.printerIdentification.ipv6PrefixLengthSpecified;
            dcont.device.deviceIdentification.lastIPAddress = pdc.printer.printerIdentification.lastIPAddress;
            dcont.device.deviceIdentification.lastIPv6Address = pdc.printer.printerIdentification.lastIPv6Address;
            dcont.device.deviceIdentification.location = pdc.printer.printerIdentification.location;
            dcont.device.deviceIdentification.macAddress = pdc.printer.printerIdentification.macAddress;
            dcont.device.deviceIdentification.manufacturerName = pdc.printer.printerIdentification.manufacturerName;
            dcont.device.deviceIdentification.model = pdc.printer.printerIdentification.model;
            dcont.device.deviceIdentification.printer2Identification = new Printer2IdentificationType();
            dcont.device.deviceIdentification.printer2Identification.complianceLevel = pdc.printer.printerIdentification.complianceLevel;
            dcont.device.deviceIdentification.printer2Identification.complianceLevelSpecified = pdc.printer.printerIdentification.complianceLevelSpecified;
            dcont.device.deviceIdentification.printer2Identification.ipxAddress = pdc.printer.printerIdentification.ipxAddress;
            dcont.device.deviceIdentification.printer2Identification.ipxNetwork = pdc.printer.printerIdentification.ipxNetwork;
            dcont.device.deviceIdentification.printer2Identification.ipxServerName = pdc.printer.printerIdentification.ipxServerName;
            dcont.device.deviceIdentification.printer2Identification.lockDown = pdc.printer.printerIdentification.lockDown;
            dcont.device.deviceIdentification.printer2Identification.lockDownSpecified = pdc.printer.printerIdentification.lockDownSpecified;
            dcont.device.deviceIdentification.printer2Identification.printerName = pdc.printer.printerIdentification.printerName;
            dcont.device.deviceIdentification.printer2Identification.printerType = pdc.printer.printerIdentification.printerType;
            dcont.device.deviceIdentification.printer2Identification.printerTypeSpecified = pdc.printer.printerIdentification.printerTypeSpecified;
            dcont.device.deviceIdentification.printer2Identification.queueName = pdc.printer.printerIdentification.queueName;
            dcont.device.deviceIdentification.printer2Identification.serialNumberScrubbed = pdc.printer.printerIdentification.serialNumberScrubbed;
            dcont.device.deviceIdentification.serialNumber = pdc.printer.printerIdentification.serialNumber;
            dcont.device.deviceIdentification.subnetAddress = pdc.printer.printerIdentification.subnetAddress;
            dcont.device.deviceIdentification.subnetMask = pdc.printer.printerIdentification.subnetMask;
            dcont.device.deviceIdentification.sysContact = pdc.printer.printerIdentification.sysContact;
            dcont.device.deviceIdentification.sysObjectID = pdc.printer.printerIdentification.sysObjectID;
            dcont.device.deviceIdentification.uniqueId = pdc.printer.printerIdentification.uniqueId;
            dcont.device.deviceIdentification.obrefenAssetNumber = pdc.printer.printerIdentification.obrefenAssetNumber;

            dcont.device.deviceInformation = new DeviceInformationType();
            dcont.device.deviceInformation.cameraInformation = null;
            dcont.device.deviceInformation.discoveryDate = pdc.printer.printerInformation.discoveryDate;
            dcont.device.deviceInformation.discoveryDateSpecified = pdc.printer.printerInformation.discoveryDateSpecified;
            dcont.device.deviceInformation.discoveryMethod = pdc.printer.printerInformation.discoveryMethod;
            dcont.device.deviceInformation.discoveryType = pdc.printer.printerInformation.discoveryType;
            dcont.device.deviceInformation.discoveryTypeSpecified = pdc.printer.printerInformation.discoveryTypeSpecified;
            dcont.device.deviceInformation.lastModified = pdc.printer.printerInformation.lastModified;
            dcont.device.deviceInformation.lastModifiedSpecified = pdc.printer.printerInformation.lastModifiedSpecified;
            dcont.device.deviceInformation.printer2Information = new Printer2InformationType();
            dcont.device.deviceInformation.printer2Information.advertisedPPM = pdc.printer.printerInformation.advertisedPPM;
            dcont.device.deviceInformation.printer2Information.advertisedPPMSpecified = pdc.printer.printerInformation.advertisedPPMSpecified;
            dcont.device.deviceInformation.printer2Information.advFinisherInstalled = pdc.printer.printerInformation.advFinisherInstalled;
            dcont.device.deviceInformation.printer2Information.advFinisherInstalledSpecified = pdc.printer.printerInformation.advFinisherInstalledSpecified;
            dcont.device.deviceInformation.printer2Information.colorCapable = pdc.printer.printerInformation.colorCapable;
            dcont.device.deviceInformation.printer2Information.colorCapableSpecified = pdc.printer.printerInformation.colorCapableSpecified;
            dcont.device.deviceInformation.printer2Information.colorPPM = pdc.printer.printerInformation.colorPPM;
            dcont.device.deviceInformation.printer2Information.colorPPMSpecified = pdc.printer.printerInformation.colorPPMSpecified;
            dcont.device.deviceInformation.printer2Information.deviceLanguage = pdc.printer.printerInformation.deviceLanguage;
            dcont.device.deviceInformation.printer2Information.deviceTimeZone = pdc.printer.printerInformation.deviceTimeZone;
            dcont.device.deviceInformation.printer2Information.duplexCapable = pdc.printer.printerInformation.duplexCapable;
            dcont.device.deviceInformation.printer2Information.duplexCapableSpecified = pdc.printer.printerInformation.duplexCapableSpecified;
            dcont.device.deviceInformation.printer2Information.faxCapable = pdc.printer.printerInformation.faxCapable;
            dcont.device.deviceInformation.printer2Information.faxCapableSpecified = pdc.printer.printerInformation.faxCapableSpecified;
            dcont.device.deviceInformation.printer2Information.faxInstalled = pdc.printer.printerInformation.faxInstalled;
            dcont.device.deviceInformation.printer2Information.faxInstalledSpecified = pdc.printer.printerInformation.faxInstalledSpecified;
            dcont.device.deviceInformation.printer2Information.finishingCap = pdc.printer.printerInformation.finishingCap;
            dcont.device.deviceInformation.printer2Information.finishingCapSpecified = pdc.printer.printerInformation.finishingCapSpecified;
            dcont.device.deviceInformation.printer2Information.fixedDiskPresent = pdc.printer.printerInformation.fixedDiskPresent;
            dcont.device.deviceInformation.printer2Information.fixedDiskPresentSpecified = pdc.printer.printerInformation.fixedDiskPresentSpecified;
            dcont.device.deviceInformation.printer2Information.fixedDiskSize = pdc.printer.printerInformation.fixedDiskSize;
            dcont.device.deviceInformation.printer2Information.fixedDiskSizeSpecified = pdc.printer.printerInformation.fixedDiskSizeSpecified;
            dcont.device.deviceInformation.printer2Information.hrMemorySize = pdc.printer.printerInformation.hrMemorySize;
            dcont.device.deviceInformation.printer2Information.hrMemorySizeSpecified = pdc.printer.printerInformation.hrMemorySizeSpecified;
            dcont.device.deviceInformation.printer2Information.ppaPrinterPINEnabled = pdc.printer.printerInformation.ppaPrinterPINEnabled;
            dcont.device.deviceInformation.printer2Information.ppaPrinterPINEnabledSpecified = pdc.printer.printerInformation.ppaPrinterPINEnabledSpecified;
            dcont.device.deviceInformation.printer2Information.prtConsoleCountry = pdc.printer.printerInformation.prtConsoleCountry;
            dcont.device.deviceInformation.printer2Information.prtConsoleLang = pdc.printer.printerInformation.prtConsoleLang;
            dcont.device.deviceInformation.printer2Information.prtMarkerMarkTech = pdc.printer.printerInformation.prtMarkerMarkTech;
            dcont.device.deviceInformation.printer2Information.prtMarkerMarkTechSpecified = pdc.printer.printerInformation.prtMarkerMarkTechSpecified;
            dcont.device.deviceInformation.printer2Information.prtMibCountry = pdc.printer.printerInformation.prtMibCountry;
            dcont.device.deviceInformation.printer2Information.prtMibLang = pdc.printer.printerInformation.prtMibLang;
            dcont.device.deviceInformation.printer2Information.scanEmailCapable = pdc.printer.printerInformation.scanEmailCapable;
            dcont.device.deviceInformation.printer2Information.scanEmailCapableSpecified = pdc.printer.printerInformation.scanEmailCapableSpecified;
            dcont.device.deviceInformation.printer2Information.scanFileCapable = pdc.printer.printerInformation.scanFileCapable;
            dcont.device.deviceInformation.printer2Information.scanFileCapableSpecified = pdc.printer.printerInformation.scanFileCapableSpecified;
            dcont.device.deviceInformation.printer2Information.scanIFaxCapable = pdc.printer.printerInformation.scanIFaxCapable;
            dcont.device.deviceInformation.printer2Information.scanIFaxCapableSpecified = pdc.printer.printerInformation.scanIFaxCapableSpecified;
            dcont.device.deviceInformation.printer2Information.scanInstalled = pdc.printer.printerInformation.scanInstalled;
            dcont.device.deviceInformation.printer2Information.scanInstalledSpecified = pdc.printer.printerInformation.scanInstalledSpecified;
            dcont.device.deviceInformation.printer2Information.scanLanFaxCapable = pdc.printer.printerInformation.scanLanFaxCapable;
            dcont.device.deviceInformation.printer2Information.scanLanFaxCapableSpecified = pdc.printer.printerInformation.scanLanFaxCapableSpecified;
            dcont.device.deviceInformation.printer2Information.trapsCapable = pdc.printer.printerInformation.trapsCapable;
            dcont.device.deviceInformation.printer2Information.trapsCapableSpecified = pdc.printer.printerInformation.trapsCapableSpecified;
            dcont.device.deviceInformation.printer2Information.trapsInstalled = pdc.printer.printerInformation.trapsInstalled;
            dcont.device.deviceInformation.printer2Information.trapsInstalledSpecified = pdc.printer.printerInformation.trapsInstalledSpecified;
            dcont.device.deviceInformation.printer2Information.webEnabled = pdc.printer.printerInformation.webEnabled;
            dcont.device.deviceInformation.printer2Information.webEnabledSpecified = pdc.printer.printerInformation.webEnabledSpecified;
            dcont.device.deviceInformation.protocolVersion = pdc.printer.printerInformation.protocolVersion;
            dcont.device.deviceInformation.protocolVersionSpecified = pdc.printer.printerInformation.protocolVersionSpecified;
            dcont.device.deviceInformation.sysUpTime = pdc.printer.printerInformation.sysUpTime;
            dcont.device.deviceInformation.sysUpTimeSpecified = pdc.printer.printerInformation.sysUpTimeSpecified;

            return dcont;
        }
                           
        public string GetSerializedDataExportPackage(ArrayList res)
        {

            string serializedDataPackage = XMLSerializerUtils.SerializeObject(GetDataExportPackage(res));
            return serializedDataPackage;
        }

        public DataExportPkgType GetDataExportPackage(ArrayList res)
        {
            // The ArrayList must hold only DeviceDataContainer objects. CopyTo into this typed
            // array throws for any other element type.
            DeviceDataContainer[] dcArray = new DeviceDataContainer[res.Count];
            res.CopyTo(dcArray);

            DataExportPkgType expPackage = new DataExportPkgType();
            expPackage.deviceData = dcArray;
            // Every package gets a new GUID and the local send time, so sending the same batch
            // again produces a different package ID.
            expPackage.id = System.Guid.NewGuid().ToString();
            expPackage.sendDate = DateTime.Now;
            return expPackage;
        }

        public PagedQuery.QueryData getPrinterIDListDataPrinters(string strPrinterIDs)
        {
            PagedQuery.QueryData queryData = new PagedQuery.QueryData();

            //Columns to return. Must be in SQL format.
            queryData.Columns = " * ";

            //Only numeric printer IDs are placed in the query
            List<string> validPrinterIDs = new List<string>();
            // Entries that are not integers are dropped, so only digits reach the SQL text.
            // Whitespace around each entry is trimmed first. For example, "101, x,102" becomes
            // "101,102".
            foreach (string printerID in strPrinterIDs.Split(','))
            {
                int parsedPrinterID;
                if (int.TryParse(printerID.Trim(), out parsedPrinterID))
                    validPrinterIDs.Add(parsedPrinterID.ToString());
            }
            string safePrinterIDs = string.Join(",", validPrinterIDs);

            // When no valid ID remains, the filter is "p_printerID = 0", which returns no rows
            // instead of producing an empty IN list.
            if (safePrinterIDs.Length > 0)
            {
                // IDs of 99 and below are excluded here, the same as in the group query.
                queryData.WhereClause = "p_printerID > " + 99.ToString() + " AND p_printerID IN ( " + safePrinterIDs + " )";
            }
            else
            { queryData.WhereClause = "p_printerID = 0"; }

            queryData.TableName = "printer";
            queryData.JoinClause = "left outer join [printer2] on [p_PrinterID] = [p2_PrinterID]";
            queryData.JoinClause += "  left outer join [manufacturer] on [p_manufacturerID] = [m_manufacturerID]";
            // The inner join drops any printer that has no printerCustomColumns row.
            queryData.JoinClause += " inner join [printerCustomColumns] on p_printerID = pcc_printerID";

            queryData.IdentityColumn = "p_printerID";
            queryData.IdentityColumnType = "numeric";
            // Paging needs a stable order, so rows are sorted by identity ascending. Without it, a
            // row could fall into two windows or into none.
            queryData.SortDir = "asc";
            queryData.SortField = "p_printerID";

            return queryData;
        }

        public PagedQuery.QueryData GetPrintersForManagedUnManagedGroup(int groupID)
        {
            PagedQuery.QueryData queryData = new PagedQuery.QueryData();

            //Columns to return. Must be in SQL format.
            queryData.Columns = " * ";

            // Only printers with an ID above 99 are exported.
            queryData.WhereClause = " p_printerID > " + 99.ToString();

            if (groupID == (int)GroupIDType.InScope)
            {
                //+Adding support of ps_ForceXSMExport flag. ERM 1.2
                queryData.WhereClause += " and (p_managed=1 OR ps_ForceXSMExport = 1)";
            }
            else
                queryData.WhereClause += " and p_managed=0";

            queryData.TableName = "printer inner join PrinterServices on p_printerId = ps_PrinterId";

            queryData.IdentityColumn = "p_printerID";
            queryData.IdentityColumnType = "numeric";
            queryData.JoinClause = "left outer join [printer2] on [p_PrinterID] = [p2_PrinterID]";
            queryData.JoinClause += "  left outer join [manufacturer] on [p_manufacturerID] = [m_manufacturerID]";
            queryData.JoinClause += " inner join [printerCustomColumns] on p_printerID = pcc_printerID";
            queryData.SortDir = "asc";
            queryData.SortField = "p_printerID";

            return queryData;
        }

        public static void ProcessException(Exception exp, GlobalSettings GS, int groupID)
        {
            // The comparison is by exact runtime type, not by "is". A subclass, for example a
            // provider-specific DbException, does not match any branch and falls to the final
            // GENERAL_XAM_ERROR branch.
            if (exp.GetType() == typeof(System.Data.Common.DbException))
            {
                ErrorLog.getInstance().logError(exp.ToString());

                // Change status - not data - that's encoded in the function name.
                if (groupID == (int)GroupIDType.InScope)
                    GS.gs_assetMgrStatus = (int)AMPushError.DATABASE_ERROR;
                else
                    GS.gs_assetMgrStatusUnmanged = (int)AMPushError.DATABASE_ERROR;
            }
            else if (exp.GetType() == typeof(UriFormatException))
            {
                ErrorLog.getInstance().logError(exp.ToString());

                // Change status - not data - that's encoded in the function name.
                GS.gs_amRegistrationStatus = (int)AMRegistrationStatus.UNCONFIGURED;
                if (groupID == (int)GroupIDType.InScope)
                    GS.gs_assetMgrStatus = (int)AMPushError.INVALID_ASSET_MANAGER_URL;
                else
                    GS.gs_assetMgrStatusUnmanged = (int)AMPushError.INVALID_ASSET_MANAGER_URL;
            }
            else if (exp.GetType() == typeof(WebException))
            {
                ErrorLog.getInstance().logError(exp.ToString());

                // Change status - not data - that's encoded in the function name.
                if (groupID == (int)GroupIDType.InScope)
                    GS.gs_assetMgrStatus = (int)AMPushError.CONNECTION_FAILURE_XAM;
                else
                    GS.gs_assetMgrStatusUnmanged = (int)AMPushError.CONNECTION_FAILURE_XAM;
            }
            else if (exp.GetType() == typeof(SoapException))
            {
                SoapException soapExp = (SoapException)exp;
                ErrorLog.getInstance().logError(soapExp.ToString());

                // Change status - not data - that's encoded in the function name.
                GS.gs_amRegistrationStatus = (int)AMRegistrationStatus.UNCONFIGURED;
                // This initial value is always replaced by one of the branches below.
                AMPushError amError = AMPushError.INVALID_COMPANY;

                // The fault message is matched against these codes in order, so the first code
                // found wins. "P0012:" needs the colon. A message with none of the codes is logged
                // a second time on its own and reported as GENERAL_XAM_ERROR.
                if (soapExp.Message.Contains("P0001"))
                    amError = AMPushError.AUTHENTICATION_ERROR;
                else if (soapExp.Message.Contains("P0002"))
                    amError = AMPushError.INVALID_COMPANY;
                else if (soapExp.Message.Contains("P0003") || (soapExp.Message.Contains("@PublisherName")))
                    amError = AMPushError.SITE_ID_NOT_SPECIFIED;
                else if (soapExp.Message.Contains("P0012:"))
                    amError = AMPushError.DUPLICATE_REGISTRATION;
                else
                {
                    amError = AMPushError.GENERAL_XAM_ERROR;
                    ErrorLog.getInstance().logError(soapExp.Message.ToString());
                }

                if (groupID == (int)GroupIDType.InScope)
                    GS.gs_assetMgrStatus = (int)amError;
                else
                    GS.gs_assetMgrStatusUnmanged = (int)amError;
            }
            else
            {
                ErrorLog.getInstance().logError(exp.ToString());

                if (groupID == (int)GroupIDType.InScope)
                    GS.gs_assetMgrStatus = (int)AMPushError.GENERAL_XAM_ERROR;
                else
                    GS.gs_assetMgrStatusUnmanged = (int)AMPushError.GENERAL_XAM_ERROR;
            }
        }
        #endregion

        #region Exporters

        /// <summary>
        /// Only InvalidOperationException is caught and logged; any other exception propagates to
        /// the caller.
        /// </summary>
        private void ExportPrintGovernanceData(GroupIDType groupType, bool exportData)
        {
            try
            {
                CaldaNex.Process.PrintGovernanceDataExporter pgDataExporter = new PrintGovernanceDataExporter();
                pgDataExporter.ExportPrintGovernanceDataToXsm(groupType, exportData);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorLog.getInstance().logError("Error in sending ExportPrintGovernanceData: " + ioe.ToString());
            }
        }

        /// <summary>
        /// The order matters: the device batches are sent and the export date logged first, then
        /// the job/print-control and alert/status histories are sent. The run times are closed
        /// last.
        /// </summary>
        private bool ExportManagedGroupData(GlobalSettings GS, bool isRemoteCommand)
        {
            GS.gs_assetMgrExporting = true;
            // The start time stays in StartDateCurrent while the export runs and moves to
            // StartDate only at the end. It is reset to MinValue so no export appears to be in
            // progress.
            GS.gs_assetMgrStartDateCurrent = DateTime.Now;

            PagedQuery.QueryData qData = GetPrintersForManagedUnManagedGroup((int)GroupIDType.InScope);
            // A false result does not stop the job and history exports that follow.
            bool ret = SendQueryDataToGALDELOR(qData, GS, (int)GroupIDType.InScope);
            DeviceDataExporter.UpdateExportDateLog((int)GroupIDType.InScope);

            if (GS.gs_assetMgrExportJobTracking)
            {
                JTADataExport jobExport = new JTADataExport();
                jobExport.ExportJobs(GroupIDType.InScope, isRemoteCommand);

                PrintControlLogExporter printControlLogExporter = new PrintControlLogExporter();
                printControlLogExporter.ExportToXsm(GroupIDType.InScope);
            }
            else
            {
                // When job export is off, the job counters are zeroed so the progress display does
                // not show figures from an earlier run.
                GS.gs_assetMgrJobsExported = 0;
                GS.gs_assetMgrJobsToExport = 0;
            }

            if (GS.gs_assetMgrExportAlertAndStatusManaged)
            {
                PrinterAlertHistoryExporter alertHistoryExporter = new PrinterAlertHistoryExporter();
                alertHistoryExporter.ExportToXsm(GroupIDType.InScope);

                PrinterStatusHistoryExporter statusHistoryExporter = new PrinterStatusHistoryExporter();
                statusHistoryExporter.ExportToXsm(GroupIDType.InScope);
            }

            GS.gs_assetMgrStartDate = GS.gs_assetMgrStartDateCurrent;
            GS.gs_assetMgrEndDate = DateTime.Now;
            GS.gs_assetMgrStartDateCurrent = DateTime.MinValue;
            // Status 11 is written without checking ret, so the status reads the same after a
            // failed batch send.
            GS.gs_assetMgrStatus = 11;

            return ret;
        }

        /// <summary>
        /// The unmanaged counterpart of the managed export. The order is the same, and non-network
        /// printers may be deleted afterwards.
        /// </summary>
        private bool ExportUnManagedGroupData(GlobalSettings GS, bool isRemoteCommand)
        {
            GS.gs_assetMgrCurrentDateUnmanged = DateTime.Now;
            GS.gs_UnManagedAssetMgrExporting = true;

            PagedQuery.QueryData qData = GetPrintersForManagedUnManagedGroup((int)GroupIDType.OutOfScope);
            bool ret = SendQueryDataToGALDELOR(qData, GS, (int)GroupIDType.OutOfScope);
            DeviceDataExporter.UpdateExportDateLog((int)GroupIDType.OutOfScope);

            if (GS.gs_UnManagedAssetMgrExportingJobs)
            {
                JTADataExport jobExport = new JTADataExport();
                jobExport.ExportJobs(GroupIDType.OutOfScope, isRemoteCommand);

                PrintControlLogExporter printControlLogExporter = new PrintControlLogExporter();
                printControlLogExporter.ExportToXsm(GroupIDType.OutOfScope);
            }
            else
            {
                GS.gs_UnManagedAssetMgrJobsExported = 0;
                GS.gs_UnManagedAssetMgrJobsAttempted = 0;
            }

            if (GS.gs_assetMgrExportAlertAndStatusUnmanaged)
            {
                PrinterAlertHistoryExporter alertHistoryExporter = new PrinterAlertHistoryExporter();
                alertHistoryExporter.ExportToXsm(GroupIDType.OutOfScope);

                PrinterStatusHistoryExporter statusHistoryExporter = new PrinterStatusHistoryExporter();
                statusHistoryExporter.ExportToXsm(GroupIDType.OutOfScope);
            }

            GS.gs_assetMgrStartDateUnmanged = GS.gs_assetMgrCurrentDateUnmanged;
            GS.gs_assetMgrCurrentDateUnmanged = DateTime.MinValue;
            GS.gs_assetMgrEndDateUnmanged = DateTime.Now;
            GS.gs_assetMgrStatusUnmanged = 11;

            // After the unmanaged export, printers of types 3 and 8 are deleted when the setting
            // is on. This happens even when the send failed.
            if (GS.gs_assetMgrDeleteNonNet)
            {
                DeviceDB deviceDB = new DeviceDB(GS.Dsn);
                deviceDB.deletePrintersByType(3);
                deviceDB.deletePrintersByType(8);
            }

            return ret;
        }

        public override bool RunExport(int groupID)
        {
            bool ret = false;
            GlobalSettings GS = GlobalSettings.getInstance();
            try
            {
                //Send device data
                if (groupID == (int)GroupIDType.InScope)
                {
                    ret = ExportManagedGroupData(GS, true);
                }
                else
                {
                    ret = ExportUnManagedGroupData(GS, true);
                }

                // Registration is marked CONFIGURED only when every batch was sent. A failed send
                // leaves the previous registration status unchanged.
                if (ret) GS.gs_amRegistrationStatus = (int)AMRegistrationStatus.CONFIGURED;
            }
            #region exception handling
            catch (InvalidOperationException ioe)
            {
                ProcessException(ioe, GS, groupID);
            }
            #endregion

            // Clears the exporting flag for the group after both success and a caught failure, so
            // the UI does not stay in an exporting state.
            if (groupID == (int)GroupIDType.InScope)
                GS.gs_assetMgrExporting = false;
            else GS.gs_UnManagedAssetMgrExporting = false;

            return ret;
        }

        /// <summary>
        /// Joins the IDs with commas and no trailing separator. For example, [5, 12, 140] becomes
        /// "5,12,140". An empty list gives "", which matches no printer in the query below.
        /// </summary>
        public override bool RunExport(ArrayList printerIDs)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < printerIDs.Count; i++)
            {
                if (i < printerIDs.Count - 1)
                    builder.Append(printerIDs[i].ToString()).Append(",");
                else
                    builder.Append(printerIDs[i].ToString());
            }
            return this.RunExport(builder.ToString());
        }

        /// <summary>
        /// Export started from the local client. It records an ExportData command, and sometimes a
        /// power-usage command, in the command queue. Each command goes to PROCESSING, then to
        /// COMPLETE or FAILED. The group ID is stored in place of a device ID.
        /// </summary>
        public bool RunExportLocal(int groupID)
        {
            bool ret = false;
            GlobalSettings GS = GlobalSettings.getInstance();

            //Create command
            ExportDataCommandType dataCommand = new ExportDataCommandType();

            //Set unique id
            dataCommand.id = System.Guid.NewGuid().ToString();
            dataCommand.version = "1.0";

            ExportPowerUsageCommandType powerUsageCommand = null;


            try
            {
                //Add command to database
                CommandInterpreterDB.AddCommandToQueue(dataCommand, CaldaNex.ConstantsLib.ActionLogConstants.ActionSource.SourceClientGUI, "Obrefen.GALDELOR.RemoteDeviceManagement.ExportDataCommandType", "");

                //Update command's status to processing
                CommandInterpreterDB.UpdateCommandStatus(dataCommand.id, CommandStatusDesc.PROCESSING);

                //Add device to command queue
                CommandInterpreterDB.AddCommandDeviceAssocEntry(dataCommand.id, groupID);

                //Update device's status to processing
                CommandInterpreterDB.SetStatusForDevice(dataCommand.id, groupID, (int)CommandStatusDesc.PROCESSING);


                //Send device data
                if (groupID == (int)GroupIDType.InScope)
                {
                    // The power-usage command is queued only when power usage is exported for this
                    // group. It moves through the same status changes as the data command, so the
                    // two end together.
                    if (GS.gs_assetMgrExportPowerUsage)
                    {
                        //Create and add a command to the queue to handle updating the PowerUsage data to prevent the XAM device from pulling the data as the PowerExport takes longer to run the sql version
                        powerUsageCommand = new ExportPowerUsageCommandType();

                        //Set unique id
                        powerUsageCommand.id = System.Guid.NewGuid().ToString();
                        powerUsageCommand.version = "1.0";

                        //Add command to database
                        CommandInterpreterDB.AddCommandToQueue(powerUsageCommand, CaldaNex.ConstantsLib.ActionLogConstants.ActionSource.SourceClientGUI, "CaldaNex.Process.ExportPowerUsageCommandType", "");

                        //Update command's status to processing
                        CommandInterpreterDB.UpdateCommandStatus(powerUsageCommand.id, CommandStatusDesc.PROCESSING);

                        //Update device's status to waiting
                        //This is done inside SendDataToExport
                    }

                    ret = ExportManagedGroupData(GS,false);

                }
                else
                {
                    if (GS.gs_UnManagedAssetMgrExportingPowerUsage)
                    {
                        //Create and add a command to the queue to handle updating the PowerUsage data to prevent the XAM device from pulling the data as the PowerExport takes longer to run the sql version
                        powerUsageCommand = new ExportPowerUsageCommandType();

                        //Set unique id
                        powerUsageCommand.id = System.Guid.NewGuid().ToString();
                        powerUsageCommand.version = "1.0";

                        //Add command to database
                        CommandInterpreterDB.AddCommandToQueue(powerUsageCommand, CaldaNex.ConstantsLib.ActionLogConstants.ActionSource.SourceClientGUI, "CaldaNex.Process.ExportPowerUsageCommandType", "");

                        //Update command's status to processing
                        CommandInterpreterDB.UpdateCommandStatus(powerUsageCommand.id, CommandStatusDesc.PROCESSING);

                        //Update device's status to waiting
                        //This is done inside SendDataToExport
                    }

                    ret = ExportUnManagedGroupData(GS, false);
                }

                // COMPLETE is written even when ret is false. The block below then overwrites it
                // with FAILED, so a false result always ends as FAILED.
                if (ret) GS.gs_amRegistrationStatus = (int)AMRegistrationStatus.CONFIGURED;

                //Update command's status to complete
                CommandInterpreterDB.UpdateCommandStatus(dataCommand.id, CommandStatusDesc.COMPLETE);
                if (powerUsageCommand != null) CommandInterpreterDB.UpdateCommandStatus(powerUsageCommand.id, CommandStatusDesc.COMPLETE);
                
            }
            #region exception handling
            catch (InvalidOperationException ioe)
            {
                ProcessException(ioe, GS, groupID);
            }
            catch (ArgumentException ae)
            {
                ProcessException(ae, GS, groupID);
            }
            catch (System.Data.Common.DbException dbe)
            {
                ProcessException(dbe, GS, groupID);
            }
            catch (UriFormatException euf)
            {
                ProcessException(euf, GS, groupID);
            }
            catch (SoapException se)
            {
                ProcessException(se, GS, groupID);
            }
            catch (OverflowException oe)
            {
                ProcessException(oe, GS, groupID);
            }
            #endregion

            // An exception caught above also leaves ret false, so every failure path marks both
            // commands FAILED.
            if (!ret)
            {
                //Update command status to failed
                CommandInterpreterDB.UpdateCommandStatus(dataCommand.id, CommandStatusDesc.FAILED);
                if (powerUsageCommand != null) CommandInterpreterDB.UpdateCommandStatus(powerUsageCommand.id, CommandStatusDesc.FAILED);
            }

            // The per-device status stored for the command is the group's push status. That status
            // was set to the success value inside the group export, or to the error that
            // ProcessException recorded.
            if (groupID == (int)GroupIDType.InScope)
            {
                GS.gs_assetMgrExporting = false;
                //Update device's status
                CommandInterpreterDB.SetStatusForDevice(dataCommand.id, groupID, GS.gs_assetMgrStatus);
            }
            else
            {
                GS.gs_UnManagedAssetMgrExporting = false;
                //Update device's status
                CommandInterpreterDB.SetStatusForDevice(dataCommand.id, groupID, GS.gs_assetMgrStatusUnmanged);
            }

            return ret;
        }

        /// <summary>
        /// Exports an explicit comma-separated list of printer IDs as one ExportData command. Group
        /// -1 is passed to SendQueryDataToGALDELOR so the group progress counters and group statuses are
        /// left untouched.
        /// </summary>
        public bool RunExport(string deviceIDs)
        {
            bool ret = false;

            //Create command
            ExportDataCommandType dataCommand = new ExportDataCommandType();
            //Set unique id
            dataCommand.id = System.Guid.NewGuid().ToString();
            ExportPowerUsageCommandType powerUsageCommand = null;

            try
            {
                GlobalSettings GS = GlobalSettings.getInstance();
                {
                    dataCommand.version = "1.0";
                    //Add command to database
                    CommandInterpreterDB.AddCommandToQueue(dataCommand, CaldaNex.ConstantsLib.ActionLogConstants.ActionSource.SourceClientGUI, "Obrefen.GALDELOR.RemoteDeviceManagement.ExportDataCommandType", "");

                    //Update command's status to processing
                    CommandInterpreterDB.UpdateCommandStatus(dataCommand.id, CommandStatusDesc.PROCESSING);

                    string printerIDs = deviceIDs;

                    PagedQuery.QueryData qData = getPrinterIDListDataPrinters(printerIDs);

                    //Determine how many devices we are exporting. The first device ID is safe to pull as we WILL always have one that is getting exported
                    DeviceDB ddb = new DeviceDB(GS.Dsn);

                    bool managedStatus = false;
                    //Only one should exist by design
                    using (IDataReader dataReader = ddb.getDeviceByPrinterID(Convert.ToInt32(@printerIDs.Split(',')[0])))
                    {
                        if (dataReader.Read())
                        {
                            // A null p_managed counts as unmanaged.
                            managedStatus = !dataReader.IsDBNull(dataReader.GetOrdinal(@"p_managed")) && (bool)dataReader[@"p_managed"];
                        }
                    }

                    // The managed and unmanaged conditions below cannot both be true, so at most
                    // one power-usage command is created.
                    if (GS.gs_assetMgrExportPowerUsage && managedStatus)
                    {
                        //Create and add a command to the queue to handle updating the PowerUsage data to prevent the XAM device from pulling the data as the PowerExport takes longer to run the sql version
                        powerUsageCommand = new ExportPowerUsageCommandType();

                        //Set unique id
                        powerUsageCommand.id = System.Guid.NewGuid().ToString();

                        //Add command to database
                        CommandInterpreterDB.AddCommandToQueue(powerUsageCommand, CaldaNex.ConstantsLib.ActionLogConstants.ActionSource.SourceClientGUI, "CaldaNex.Process.ExportPowerUsageCommandType", "");

                        //Update command's status to processing
                        CommandInterpreterDB.UpdateCommandStatus(powerUsageCommand.id, CommandStatusDesc.PROCESSING);

                        //Update device's status to waiting
                        //This is done inside SendDataToExport
                    }

                    if (GS.gs_UnManagedAssetMgrExportingPowerUsage && !managedStatus)
                    {
                        //Create and add a command to the queue to handle updating the PowerUsage data to prevent the XAM device from pulling the data as the PowerExport takes longer to run the sql version
                        powerUsageCommand = new ExportPowerUsageCommandType();

                        //Set unique id
                        powerUsageCommand.id = System.Guid.NewGuid().ToString();

                        //Add command to database
                        CommandInterpreterDB.AddCommandToQueue(powerUsageCommand, CaldaNex.ConstantsLib.ActionLogConstants.ActionSource.SourceClientGUI, "CaldaNex.Process.ExportPowerUsageCommandType", "");

                        //Update command's status to processing
                        CommandInterpreterDB.UpdateCommandStatus(powerUsageCommand.id, CommandStatusDesc.PROCESSING);

                        //Update device's status to waiting
                        //This is done inside SendDataToExport
                    }

                    ret = SendQueryDataToGALDELOR(qData, GS, -1);

                    //Since everything passed mark the command as complete.
                    if (ret)
                    {
                        //Update command's status to complete
                        CommandInterpreterDB.UpdateCommandStatus(dataCommand.id, CommandStatusDesc.COMPLETE);
                        if (powerUsageCommand != null) CommandInterpreterDB.UpdateCommandStatus(powerUsageCommand.id, CommandStatusDesc.COMPLETE);
                    }
                    else
                    {
                        //Update command status to failed
                        CommandInterpreterDB.UpdateCommandStatus(dataCommand.id, CommandStatusDesc.FAILED);
                        if (powerUsageCommand != null) CommandInterpreterDB.UpdateCommandStatus(powerUsageCommand.id, CommandStatusDesc.FAILED);
                    }
                }

            }
            #region exception handling
            catch (InvalidOperationException)
            {
                //Update command status to failed
                ret = false;
                CommandInterpreterDB.UpdateCommandStatus(dataCommand.id, CommandStatusDesc.FAILED);
                if (powerUsageCommand != null) CommandInterpreterDB.UpdateCommandStatus(powerUsageCommand.id, CommandStatusDesc.FAILED);
            }
            #endregion
            return ret;
        }
        #endregion

    }
}
