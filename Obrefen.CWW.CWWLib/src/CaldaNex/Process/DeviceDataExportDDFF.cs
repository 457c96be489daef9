namespace CaldaNex.Process
{
    #region using directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Linq;
    using System.Net;
    using Obrefen.Net.Mdt.MdtClient;
    using Obrefen.Net.Mdt.MdtClientInterfaces;
    using Obrefen.GALDELOR.RemoteDeviceManagement;
    using CaldaNex.Process.DDFF;
    using DeviceData = CaldaNex.Process.DDFF.DeviceData;
    using System.ServiceModel.Configuration;
    using System.Text;
    using Obrefen.CWW.CWWLib;

    #endregion

    /// <summary>
    /// DeviceDataExport Class for DDFF (data format version 1.0)
    /// </summary>
    public class DeviceDataExportDDFF : ExportBase, IDeviceDataExportDDFF
    {
        #region Properties

        /// <summary>
        /// for Publication Data Version
        /// </summary>
        protected string _publisherVersion;

        /// <summary>
        /// for Publication GUID
        /// </summary>
        protected string _publisherGUID;

        /// <summary>
        /// for Data Format
        /// </summary>
        protected string _dataFormat;

        /// <summary>
        /// for Data Format Version
        /// </summary>
        protected string _dataFormatVersion;

        /// <summary>
        /// for Schema Version
        /// </summary>
        protected string _schemaVersion;

        /// <summary>
        /// for Publisher Type
        /// </summary>
        protected string _publisherType;

        /// <summary>
        /// for Publisher Name
        /// </summary>
        protected string _publisherName;

        /// <summary>
        /// for endpoint name
        /// </summary>
        protected string _mdtEndPointName = null;

        /// <summary>
        /// for Mdt URL
        /// </summary>
        protected string _mdtURL = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceDataExportDDFF()
        {
            // Publisher values are read once per instance, so changes to the global settings or to
            // the config file after construction are not seen by this instance.
            _publisherVersion = GS.gs_version;
            _publisherGUID = GS.gs_siteGUID.ToString();
            // A key missing from appSettings yields null, and that null is later passed as the
            // data format or version to every DataToSendItem.Initialize call.
            _dataFormat = ConfigurationManager.AppSettings["DDFFDataFormat"];
            _dataFormatVersion = ConfigurationManager.AppSettings["DDFFDataFormatVersion"];
            _schemaVersion = ConfigurationManager.AppSettings["DDFFSchemaVersion"];
            _publisherType = ConfigurationManager.AppSettings["DDFFPublisherType"];
            _publisherName = ConfigurationManager.AppSettings["DDFFPublisherName"];
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Send queried data to DDFF
        /// </summary>
        /// <param name="devicesToExport">List of Devices to export</param>
        public bool SendDataToDDFF(ArrayList devicesToExport)
        {
            // This check sits outside the try block, so a null list is thrown without being
            // logged. An empty list passes here and fails later in CreateDeviceDataToSend, inside
            // the try, where it is logged.
            if (devicesToExport == null)
            {
                throw new ArgumentNullException("devicesToExport object is null");
            }

            // Any failure from the ping, from building the payloads or from the upload ends up in
            // the catch below. The method therefore never returns false: it either returns true or
            // throws.
            try
            {
                
                // The ping runs before any device data is gathered, so an unreachable service
                // costs no collection work.
                IMDTPingTest ping = MDTPingTestFactory.CreateMDTPingTestLib();
                if (ping.TestPing())
                {
                    
                    // The endpoint name and URL must be stored in the fields before SendData runs.
                    // SendData reads both fields when it builds the request and the web proxy.
                    ChannelEndpointElement mdtEndPointElement = ping.GetMDTEndPointElement();
                    if (mdtEndPointElement != null)
                    {
                        _mdtEndPointName = mdtEndPointElement.Name;
                        _mdtURL = mdtEndPointElement.Address.AbsoluteUri;
                        // These two values are filled through ref parameters and used only in log
                        // text. For entity IDs 12 and 57 the text reads "No. of Printers in
                        // session : 2 and PrinterIDs : 12,57".
                        StringBuilder printerIDsInSession =  new StringBuilder();
                        int printerCount = 0;

                        // The device list is fully built before anything is sent, so one export
                        // session carries every device in the list.
                        IEnumerable<IDataToSend> dataToSend = CreateDeviceDataToSend(devicesToExport, ref printerIDsInSession, ref printerCount);
                        SendData(dataToSend, string.Format("No. of Printers in session : {0} and PrinterIDs : {1}",
                            printerCount.ToString(), printerIDsInSession.ToString()));
                        
                    }
                    else
                    {
                        // Missing-endpoint and failed-ping cases are both raised as WebException,
                        // so callers cannot tell them apart by exception type alone.
                        throw new WebException("No MDTEndPoint found in config file");
                    }

                }
                else
                {
                    throw new WebException("MDT Ping test failed");                                          
                }



            }
            catch (Exception ex)
            {

                // Every failure is logged here under the "DeviceDataExportDDFF" source and then
                // thrown again to the caller.
                Logger.logError(ex.Message, ex, "DeviceDataExportDDFF");
                throw ex;
            }

            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Create Device Data To Send
        /// </summary>
        /// <param name="devicesToExport">List of Devices to export</param>
        private IEnumerable<IDataToSend> CreateDeviceDataToSend(ArrayList devicesToExport, ref StringBuilder printerIDsInSession, ref int printerCount)
        {
            // Builds one DataToSend per list element, keyed by serial number. Each one holds one
            // item per data topic whose collection came back non-null. Rejects a null or empty
            // list.
            if (devicesToExport == null)
            {
                throw new ArgumentNullException("devicesToExport object is null");
            }

            if (devicesToExport.Count == 0)
            {
                throw new ArgumentException("devicesToExport count is zero");
            }

            List<IDataToSend> dataToSend = new List<IDataToSend>();
            IDataToSendItem dataToSendItem = null;
            string serialNumber = "";
            string ipAddress = "";
            int entityID=0;

            // note: only one iteration occurs from regular devicedatacollection (only one device atm)
            for (int i = 0; i < devicesToExport.Count; i++)
            {
                // Only DeviceDataContainer and PrinterDataContainer elements are read. The
                // identity fields are declared outside the loop.
                if (devicesToExport[i] is DeviceDataContainer)
                {
                    serialNumber   = (((Obrefen.GALDELOR.RemoteDeviceManagement.DeviceDataContainer)(devicesToExport[i])).device.deviceIdentification.serialNumber);
                    ipAddress      = (((Obrefen.GALDELOR.RemoteDeviceManagement.DeviceDataContainer)(devicesToExport[i])).device.deviceIdentification.ipAddress);
                    entityID = (((Obrefen.GALDELOR.RemoteDeviceManagement.DeviceDataContainer)(devicesToExport[i])).device.deviceIdentification.deviceId);
                }
                else if (devicesToExport[i] is PrinterDataContainer)
                {
                    serialNumber = (((Obrefen.GALDELOR.RemoteDeviceManagement.PrinterDataContainer)(devicesToExport[i])).printer.printerIdentification.serialNumber);
                    ipAddress = (((Obrefen.GALDELOR.RemoteDeviceManagement.PrinterDataContainer)(devicesToExport[i])).printer.printerIdentification.ipAddress);
                    entityID = (((Obrefen.GALDELOR.RemoteDeviceManagement.PrinterDataContainer)(devicesToExport[i])).printer.printerIdentification.printerId);
                }

                // Only positive IDs are counted and listed, so an entity ID of 0 leaves both the
                // count and the ID list unchanged.
                if (entityID > 0)
                {
                    // The comma goes only between entries. The first ID is added bare, so the text
                    // stays "12" and then becomes "12,57".
                    if (printerIDsInSession.Length == 0)
                    {
                        printerIDsInSession.Append(entityID.ToString());
                        printerCount = printerCount + 1;
                    }
                    else
                    {
                        printerIDsInSession.Append("," + entityID.ToString());
                        printerCount = printerCount + 1;
                    }
                }

                        

                // A fresh item list is made for each element, so one device's topics never mix
                // with another's.
                List<IDataToSendItem> dataToSendItemList = new List<IDataToSendItem>();
                IDataToSend oneDevice;

                // All fourteen data objects are disposed at the end of each element. Their
                // contents are serialized into items before the block closes.
                using (DeviceData deviceDataState = new DeviceData())              //state
                using (DeviceData deviceDataConfiguration = new DeviceData())      //config
                using (DeviceData deviceDataUsage = new DeviceData())              //usage
                using (DeviceData deviceDataUsage2 = new DeviceData())             //usage
                using (DeviceData deviceDataEvent = new DeviceData())              //event
                using (DeviceData deviceDataUsage3 = new DeviceData())             //Finisher USAGE
                using (DeviceData deviceDataUsage4 = new DeviceData())             //outputbin USAGE
                using (DeviceData deviceDataUsage5 = new DeviceData())             //paper USAGE - DIT - TRAY USAGE
                using (DeviceData deviceDataCapability1 = new DeviceData())        //capability (1.0) console data
                using (DeviceData deviceDataCapability = new DeviceData())         //capability (3.0) printer resource detail
                using (DeviceData deviceDataConfiguration1 = new DeviceData())     //config  3.0 (platform information)
                using (DeviceData deviceDataUsage6 = new DeviceData())             //Usage (productivity)
                using (DeviceData deviceDataCapability2 = new DeviceData())        //Capability (2.0)  system capability
                using (DeviceData deviceDataConfiguration3 = new DeviceData())     //configuration (4.0)  SystemSetting
                {
                    // Each wrapper gets an empty section object first, so the null checks below
                    // test only the collection property, never the section itself.
                    deviceDataState.State = new DDFF.State();
                    deviceDataConfiguration.Configuration = new DDFF.Configuration();
                    deviceDataUsage.Usage = new DDFF.Usage();
                    deviceDataUsage2.Usage = new DDFF.Usage();
                    deviceDataEvent.Event = new DDFF.Event();
                    deviceDataUsage3.Usage = new DDFF.Usage();
                    deviceDataUsage4.Usage = new DDFF.Usage();
                    deviceDataUsage5.Usage = new DDFF.Usage();
                    deviceDataCapability1.Capability = new DDFF.Capability();
                    deviceDataCapability.Capability = new DDFF.Capability();
                    deviceDataConfiguration1.Configuration = new DDFF.Configuration();
                    deviceDataUsage6.Usage = new DDFF.Usage();
                    deviceDataCapability2.Capability = new DDFF.Capability();
                    deviceDataConfiguration3.Configuration = new DDFF.Configuration();

                    if (devicesToExport[i] is DeviceDataContainer)
                    {
                        DeviceDataContainer deviceDataContainer = (DeviceDataContainer)(devicesToExport[i]);

                        // Add publication data in each of the device data object
                        PublicationData publicationData = null;
                        // One PublicationData instance is shared by reference across all of this
                        // device's data objects.
                        using (PublicationDataDDFF publicationDataDeviceDDFF = new PublicationDataDDFF())
                        {
                            publicationData = publicationDataDeviceDDFF.GetPublicationData(deviceDataContainer);
                        }

                        deviceDataState.PublicationData = publicationData;
                        deviceDataConfiguration.PublicationData = publicationData;
                        deviceDataUsage.PublicationData = publicationData;
                        deviceDataUsage2.PublicationData = publicationData;
                        deviceDataEvent.PublicationData = publicationData;

                        deviceDataCapability.PublicationData = publicationData;
                        deviceDataConfiguration1.PublicationData = publicationData;
                        deviceDataUsage6.PublicationData = publicationData;
                        deviceDataCapability2.PublicationData = publicationData;
                        deviceDataConfiguration3.PublicationData = publicationData;

                        //SMart eSolutions PrintBack collection must be enabled to transmit these data objects
                        if ((ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW) &&
                            GlobalSettings.getInstance().gs_RetrieveAdvancedPrinterInfo)
                        {
                            deviceDataUsage3.PublicationData = publicationData; //Usage.FinisherSupply
                            deviceDataUsage4.PublicationData = publicationData;
                            deviceDataUsage5.PublicationData = publicationData;
                            deviceDataCapability2.PublicationData = publicationData;
                        }

                        // Prepare data objects

                        using (PrinterStateDataDDFF printerStateDataDDFF = new PrinterStateDataDDFF())
                        { deviceDataState.State.PrinterStateCollection = printerStateDataDDFF.PreparePrinterStateObject(deviceDataContainer); }

                        using (SystemNetworkConfigurationDataDDFF systemNetworkConfigurationDataDDFF = new SystemNetworkConfigurationDataDDFF())
                        { deviceDataConfiguration.Configuration.SystemNetworkConfigurationCollection = systemNetworkConfigurationDataDDFF.PrepareSystemNetworkConfigurationObject(deviceDataContainer); }

                        // The system-setting builder takes the device IP in its constructor as
                        // well as the container.
                        using (SystemSettingDataDDFF systemSettingDataDDFF = new SystemSettingDataDDFF(deviceDataContainer.device.deviceIdentification.ipAddress))
                        { deviceDataConfiguration3.Configuration.SystemSettingCollection = systemSettingDataDDFF.PrepareSystemSettingObject(deviceDataContainer); }

                        using (MarkerSupplyDataDDFF markerSupplyDataDDFF = new MarkerSupplyDataDDFF())
                        { deviceDataUsage.Usage.MarkerSupplyCollection = markerSupplyDataDDFF.PrepareMarkerSupplyObject(deviceDataContainer); }
                       
                        // note: consoleeffort and featurelicense per CST leads to no finisher and output bins for main device
                        if ((ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW) &&
                            GlobalSettings.getInstance().gs_RetrieveAdvancedPrinterInfo)
                        {
                            using (FinisherSupplyDataDDFF finisherSupplyDataDDFF = new FinisherSupplyDataDDFF())
                            {
                                FinisherSupply[] finisherSupplyCollection = finisherSupplyDataDDFF.PrepareFinisherSupplyObject(deviceDataContainer);
                                // The null guards keep any collection already on the object when a
                                // builder returns null.
                                if (finisherSupplyCollection != null)
                                { deviceDataUsage3.Usage.FinisherSupplyCollection = finisherSupplyCollection; }
                            }

                            using (OutputBinLevelDataDDFF outputBinLevelDataDDFF = new OutputBinLevelDataDDFF())
                            {
                                OutputBinLevel[] outputBinLevelCollection = outputBinLevelDataDDFF.PrepareOutputBinLevelObject(deviceDataContainer);
                                if (outputBinLevelCollection != null)
                                {
                                    deviceDataUsage4.Usage.OutputBinLevelCollection = outputBinLevelCollection;
                                }
                            }

                            using (PaperTrayLevelDataDDFF paperTrayLevelDataDDFF = new PaperTrayLevelDataDDFF())
                            {
                                PaperTrayLevel[] paperTrayLevelCollection = paperTrayLevelDataDDFF.PreparePaperTrayLevelObject(deviceDataContainer);
                                if (paperTrayLevelCollection != null)
                                { deviceDataUsage5.Usage.PaperTrayLevelCollection = paperTrayLevelCollection; }
                            }
                        }

                        using (CounterDataDDFF counterDataDDFF = new CounterDataDDFF())
                        { deviceDataUsage2.Usage.CounterCollection = counterDataDDFF.PrepareCounterObject(deviceDataContainer); }

                        using (AlertDataDDFF alertDataDDFF = new AlertDataDDFF())
                        { deviceDataEvent.Event.AlertCollection = alertDataDDFF.PrepareAlertObject(deviceDataContainer); }

                        using (PrinterResourceDetailDataDDFF printerResourceDetailDataDDFF = new PrinterResourceDetailDataDDFF())
                        { deviceDataCapability.Capability.PrinterResourceDetailTypeCollection = printerResourceDetailDataDDFF.PreparePrinterResourceDetailTypeObject(deviceDataContainer); }

                        using (PlatformInformationDataDDFF platformInformationDataDDFF = new PlatformInformationDataDDFF())
                        { deviceDataConfiguration1.Configuration.PlatformInformationCollection = platformInformationDataDDFF.PreparePlatformInformationObject(deviceDataContainer); }

                        using (ProductivityDataDDFF productivityDataDDFF = new ProductivityDataDDFF())
                        { deviceDataUsage6.Usage.ProductivityCollection = productivityDataDDFF.PrepareProductivityObject(deviceDataContainer); }

                        using (SystemCapabilityDataDDFF systemCapabilityDataDDFF = new SystemCapabilityDataDDFF())
                        { deviceDataCapability2.Capability.SystemCapability = systemCapabilityDataDDFF.PrepareSystemCapabilityObject(deviceDataContainer); }
                    }
                    else if (devicesToExport[i] is PrinterDataContainer)
                    {
                        // For a PrinterDataContainer, every data object gets publication data
                        // without any platform condition. This includes printer console data,
                        // which the device branch never fills.
                        PrinterDataContainer printerDataContainer = (PrinterDataContainer)(devicesToExport[i]);

                        // Add publication data in each of the printer data object
                        PublicationData publicationData = null;
                        using (PublicationDataDDFF publicationDataPrinterDDFF = new PublicationDataDDFF())
                        {
                            publicationData = publicationDataPrinterDDFF.GetPublicationData(printerDataContainer);
                        }

                        deviceDataState.PublicationData = publicationData;
                        deviceDataConfiguration.PublicationData = publicationData;
                        deviceDataUsage.PublicationData = publicationData;
                        deviceDataUsage2.PublicationData = publicationData;
                        deviceDataEvent.PublicationData = publicationData;
                        deviceDataCapability.PublicationData = publicationData;
                        deviceDataConfiguration1.PublicationData = publicationData;
                        deviceDataUsage6.PublicationData = publicationData;
                        deviceDataCapability2.PublicationData = publicationData;
                        deviceDataUsage3.PublicationData = publicationData; //Usage.FinisherSupply
                        deviceDataUsage4.PublicationData = publicationData;
                        deviceDataUsage5.PublicationData = publicationData;
                        deviceDataCapability1.PublicationData = publicationData;
                        deviceDataConfiguration3.PublicationData = publicationData;

                        // Prepare data objects

                        using (PrinterStateDataDDFF printerStateDataDDFF = new PrinterStateDataDDFF())
                        { deviceDataState.State.PrinterStateCollection = printerStateDataDDFF.PreparePrinterStateObject(printerDataContainer); }

                        using (SystemNetworkConfigurationDataDDFF systemNetworkConfigurationDataDDFF = new SystemNetworkConfigurationDataDDFF())
                        { deviceDataConfiguration.Configuration.SystemNetworkConfigurationCollection = systemNetworkConfigurationDataDDFF.PrepareSystemNetworkConfigurationObject(printerDataContainer); }

                        // The IP comes from the printer identification here, not from the device
                        // identification.
                        using (SystemSettingDataDDFF systemSettingDataDDFF = new SystemSettingDataDDFF(printerDataContainer.printer.printerIdentification.ipAddress))
                        { deviceDataConfiguration3.Configuration.SystemSettingCollection = systemSettingDataDDFF.PrepareSystemSettingObject(printerDataContainer); }

                        using (MarkerSupplyDataDDFF markerSupplyDataDDFF = new MarkerSupplyDataDDFF())
                        { deviceDataUsage.Usage.MarkerSupplyCollection = markerSupplyDataDDFF.PrepareMarkerSupplyObject(printerDataContainer); }

                        using (CounterDataDDFF counterDataDDFF = new CounterDataDDFF())
                        { deviceDataUsage2.Usage.CounterCollection = counterDataDDFF.PrepareCounterObject(printerDataContainer); }

                        using (AlertDataDDFF alertDataDDFF = new AlertDataDDFF())
                        { deviceDataEvent.Event.AlertCollection = alertDataDDFF.PrepareAlertObject(printerDataContainer); }

                        using (PrinterResourceDetailDataDDFF printerResourceDetailDataDDFF = new PrinterResourceDetailDataDDFF())
                        { deviceDataCapability.Capability.PrinterResourceDetailTypeCollection = printerResourceDetailDataDDFF.PreparePrinterResourceDetailTypeObject(printerDataContainer); }

                        using (PlatformInformationDataDDFF platformInformationDataDDFF = new PlatformInformationDataDDFF())
                        { deviceDataConfiguration1.Configuration.PlatformInformationCollection = platformInformationDataDDFF.PreparePlatformInformationObject(printerDataContainer); }

                        using (ProductivityDataDDFF productivityDataDDFF = new ProductivityDataDDFF())
                        { deviceDataUsage6.Usage.ProductivityCollection = productivityDataDDFF.PrepareProductivityObject(printerDataContainer); }

                        using (SystemCapabilityDataDDFF systemCapabilityDataDDFF = new SystemCapabilityDataDDFF())
                        { deviceDataCapability2.Capability.SystemCapability = systemCapabilityDataDDFF.PrepareSystemCapabilityObject(printerDataContainer); }

                        // Unlike the device branch, these results are assigned even when null. The
                        // null check before serializing then drops the topic.
                        using (FinisherSupplyDataDDFF finisherSupplyDataDDFF = new FinisherSupplyDataDDFF())
                        { deviceDataUsage3.Usage.FinisherSupplyCollection = finisherSupplyDataDDFF.PrepareFinisherSupplyObject(printerDataContainer); }

                        using (OutputBinLevelDataDDFF outputBinLevelDataDDFF = new OutputBinLevelDataDDFF())
                        { deviceDataUsage4.Usage.OutputBinLevelCollection = outputBinLevelDataDDFF.PrepareOutputBinLevelObject(printerDataContainer); }

                        using (PaperTrayLevelDataDDFF paperTrayLevelDataDDFF = new PaperTrayLevelDataDDFF())
                        { deviceDataUsage5.Usage.PaperTrayLevelCollection = paperTrayLevelDataDDFF.PreparePaperTrayLevelObject(printerDataContainer); }

                        using (PrinterConsoleDataDDFF printerConsoleDataDDFF = new PrinterConsoleDataDDFF())
                        { deviceDataCapability1.Capability.PrinterConsoleCollection = printerConsoleDataDDFF.PreparePrinterConsoleObject(printerDataContainer); }
                    }


                    // Add data items to data to send

                    try
                    {
                        // Each topic is serialized in its own try block. An
                        // InvalidOperationException drops just that topic and logs the IP, and the
                        // device's other topics still go out. Any other exception type escapes the
                        // loop and stops the whole export.
                        if ((deviceDataState.State.PrinterStateCollection != null))
                        {
                            // dataToSendItem is reused across topics, but a new DataToSendItem is
                            // made each time, so the list never holds the same instance twice.
                            dataToSendItem = new DataToSendItem();
                            dataToSendItem.Initialize(Obrefen.Net.Mdt.MdtClientInterfaces.DataTopic.State_PrinterState, _dataFormat, _dataFormatVersion, deviceDataState.Serialize());
                            dataToSendItemList.Add(dataToSendItem);      
                        }
                    }
                    catch (InvalidOperationException ioeex) //there are no objects in the data object collection
                    {
                        Logger.logError("PrinterStateData error for IP: " + ipAddress, ioeex);

                    }


                    try
                    {
                        if ((deviceDataConfiguration.Configuration.SystemNetworkConfigurationCollection != null))
                        {
                            dataToSendItem = new DataToSendItem();
                            dataToSendItem.Initialize(Obrefen.Net.Mdt.MdtClientInterfaces.DataTopic.Configuration_NetworkConfiguration, _dataFormat, _dataFormatVersion, deviceDataConfiguration.Serialize());
                            dataToSendItemList.Add(dataToSendItem);      
                        }
                    }
                    catch (InvalidOperationException ioeex) //there are no objects in the data object collection
                    {
                        Logger.logError("SystemNetworkConfigurationData error for IP: " + ipAddress, ioeex);

                    }


                    try
                    {
                        if ((deviceDataConfiguration3.Configuration.SystemSettingCollection != null))
                        {
                            dataToSendItem = new DataToSendItem();
                            // System settings are sent under the same topic as network
                            // configuration, as two separate items.
                            dataToSendItem.Initialize(Obrefen.Net.Mdt.MdtClientInterfaces.DataTopic.Configuration_NetworkConfiguration, _dataFormat, _dataFormatVersion, deviceDataConfiguration3.Serialize());
                            dataToSendItemList.Add(dataToSendItem);
                        }
                    }
                    catch (InvalidOperationException ioeex) //there are no objects in the data object collection
                    {
                        Logger.logError("systemSettingConfigurationData error for IP: " + ipAddress, ioeex);
                    }

                    try
                    {
                        if ((deviceDataUsage.Usage.MarkerSupplyCollection != null))
                        {
                            dataToSendItem = new DataToSendItem();
                            dataToSendItem.Initialize(Obrefen.Net.Mdt.MdtClientInterfaces.DataTopic.Usage_Supply, _dataFormat, _dataFormatVersion, deviceDataUsage.Serialize());
                            dataToSendItemList.Add(dataToSendItem);      
                        }
                    }
                    catch (InvalidOperationException ioeex) //there are no objects in the data object collection
                    {
                        Logger.logError("MarkerSupplyData error for IP: " + ipAddress, ioeex);

                    }


                    try
                    {
                        if ((deviceDataUsage2.Usage.CounterCollection != null))
                        {
                            dataToSendItem = new DataToSendItem();
                            dataToSendItem.Initialize(Obrefen.Net.Mdt.MdtClientInterfaces.DataTopic.Usage_Counter, _dataFormat, _dataFormatVersion, deviceDataUsage2.Serialize());
                            dataToSendItemList.Add(dataToSendItem);      
                        }
                    }
                    catch (InvalidOperationException ioeex) //there are no objects in the data object collection
                    {
                        Logger.logError("CounterData error for IP: " + ipAddress, ioeex);

                    }


                    try
                    {
                        if ((deviceDataEvent.Event.AlertCollection != null))
                        {

                            dataToSendItem = new DataToSendItem();
                            dataToSendItem.Initialize(Obrefen.Net.Mdt.MdtClientInterfaces.DataTopic.Event_Alert, _dataFormat, _dataFormatVersion, deviceDataEvent.Serialize());
                            dataToSendItemList.Add(dataToSendItem);                    
                        }
                    }
                    catch (InvalidOperationException ioeex) //there are no objects in the data object collection
                    {
                        Logger.logError("AlertData error for IP: " + ipAddress, ioeex);

                    }

                    try
                    {
                        // The finisher, output-bin and tray items are added after the alert item
                        // and before the capability items. This order holds for every device.
                        if ((deviceDataUsage3.Usage.FinisherSupplyCollection != null))
                        {
                            dataToSendItem = new DataToSendItem();
                            dataToSendItem.Initialize(Obrefen.Net.Mdt.MdtClientInterfaces.DataTopic.Usage_FinisherSupply, _dataFormat, _dataFormatVersion, deviceDataUsage3.Serialize());
                            dataToSendItemList.Add(dataToSendItem);

                        }
                    }
                    catch (InvalidOperationException ioeex) //there are no objects in the data object collection
                    {
                        Logger.logError("FinisherSupplyData error for IP: " + ipAddress, ioeex);
                    }

                    try
                    {
                        if ((deviceDataUsage4.Usage.OutputBinLevelCollection != null))
                        {
                            dataToSendItem = new DataToSendItem();
                            dataToSendItem.Initialize(Obrefen.Net.Mdt.MdtClientInterfaces.DataTopic.Usage_OutputBin, _dataFormat, _dataFormatVersion, deviceDataUsage4.Serialize());
                            dataToSendItemList.Add(dataToSendItem);

                        }
                    }
                    catch (InvalidOperationException ioeex) //there are no objects in the data object collection
                    {
                        Logger.logError("OutputBinLevelData error for IP: " + ipAddress, ioeex);
                    }

                    try
                    {
                        if ((deviceDataUsage5.Usage.PaperTrayLevelCollection != null))
                        {
                            dataToSendItem = new DataToSendItem();
                            dataToSendItem.Initialize(Obrefen.Net.Mdt.MdtClientInterfaces.DataTopic.Usage_TrayLevel, _dataFormat, _dataFormatVersion, deviceDataUsage5.Serialize());
                            dataToSendItemList.Add(dataToSendItem);

                        }
                    }
                    catch (InvalidOperationException ioeex) //there are no objects in the data object collection
                    {
                        Logger.logError("PaperTrayLevelData error for IP: " + ipAddress, ioeex);
                    }

                    try
                    {  
                        // For a DeviceDataContainer this collection is never assigned in the code
                        // shown, so this topic is normally sent only for printers.
                        if ((deviceDataCapability1.Capability.PrinterConsoleCollection != null))
                        {
                            dataToSendItem = new DataToSendItem();
                            dataToSendItem.Initialize(Obrefen.Net.Mdt.MdtClientInterfaces.DataTopic.Capability_PrinterConsole, _dataFormat, _dataFormatVersion, deviceDataCapability1.Serialize());
                            dataToSendItemList.Add(dataToSendItem);

                        }
                    }
                    catch (InvalidOperationException ioeex) //there are no objects in the data object collection
                    {
                        Logger.logError("PrinterConsoleData error for IP: " + ipAddress, ioeex);
                    }

                    try
                    {
                        if ((deviceDataCapability.Capability.PrinterResourceDetailTypeCollection != null))
                        {
                            dataToSendItem = new DataToSendItem();
                            dataToSendItem.Initialize(Obrefen.Net.Mdt.MdtClientInterfaces.DataTopic.Capability_PrinterResourceDetail, _dataFormat, _dataFormatVersion, deviceDataCapability.Serialize());
                            dataToSendItemList.Add(dataToSendItem);

                        }
                    }
                    catch (InvalidOperationException ioeex) //there are no objects in the data object collection
                    {
                        Logger.logError("PrinterResourceDetailTypeData error for IP: " + ipAddress, ioeex);
                    }

                    try
                    {  
                        if ((deviceDataConfiguration1.Configuration.PlatformInformationCollection != null))
                        {
                            dataToSendItem = new DataToSendItem();
                            dataToSendItem.Initialize(Obrefen.Net.Mdt.MdtClientInterfaces.DataTopic.Configuration_PlatformInformation, _dataFormat, _dataFormatVersion, deviceDataConfiguration1.Serialize());
                            dataToSendItemList.Add(dataToSendItem);

                        }
                    }
                    catch (InvalidOperationException ioeex) //there are no objects in the data object collection
                    {
                        Logger.logError("PlatformInformationData error for IP: " + ipAddress, ioeex);
                    }

                    try
                    {  
                        if ((deviceDataUsage6.Usage.ProductivityCollection != null))
                        {
                            dataToSendItem = new DataToSendItem();
                            dataToSendItem.Initialize(Obrefen.Net.Mdt.MdtClientInterfaces.DataTopic.Usage_Productivity, _dataFormat, _dataFormatVersion, deviceDataUsage6.Serialize());
                            dataToSendItemList.Add(dataToSendItem);
                
                        }
                    }
                    catch (InvalidOperationException ioeex) //there are no objects in the data object collection
                    {
                        Logger.logError("ProductivityData error for IP: " + ipAddress, ioeex);
                    }


                    try
                    {  
                        // This checks the single SystemCapability object, not a collection.
                        if ((deviceDataCapability2.Capability.SystemCapability != null))
                        {
                            dataToSendItem = new DataToSendItem();
                            dataToSendItem.Initialize(Obrefen.Net.Mdt.MdtClientInterfaces.DataTopic.Capability_MainDevice, _dataFormat, _dataFormatVersion, deviceDataCapability2.Serialize());
                            dataToSendItemList.Add(dataToSendItem);

                        }
                    }
                    catch (InvalidOperationException ioeex) //there are no objects in the data object collection
                    {
                        Logger.logError("SystemCapabilityData error for IP: " + ipAddress, ioeex);
                    }
                }

                // A DataToSend is added for every element, even when no topic made it into the
                // item list, so a device can go out with zero items.
                oneDevice = new DataToSend();
                oneDevice.Initialize(serialNumber, dataToSendItemList);

                dataToSend.Add(oneDevice);
            }

            // The result has exactly one entry per element of devicesToExport, in list order.
            return dataToSend;

        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Unit of Measure for Counter
        /// </summary>
        /// <param name="counterUnitEnum"></param>
        /// <returns></returns>
        protected uint GetMarkerSupplyUnits(CounterUnitEnum counterUnitEnum, string callingMethod, string ipAddress)
        {
            // Counts (1) is the fallback. CUSTOM, DATE_OR_TIME, FEET, MILES, MINUTES and any
            // unlisted value all map to it, and an unlisted value also logs a warning with the
            // caller name and IP.
            uint units = 1;     //Counts
            switch (counterUnitEnum)
            {
                case CounterUnitEnum.CABLE_LENGTH:
                    units = 2;  //Centimeters
                    break;
                case CounterUnitEnum.COUNTS_10000:
                    units = 3;  //Ten Thousand Counts
                    break;
                case CounterUnitEnum.COUNTS_100000:
                    units = 4;  //Hundred Thousand Counts
                    break;
                case CounterUnitEnum.CUSTOM:
                    units = 1;  //Counts
                    break;
                case CounterUnitEnum.DATE_OR_TIME:
                    units = 1;  //Counts
                    break;
                case CounterUnitEnum.DISCRETE_VALUE:
                    units = 7;  //Discreete Value
                    break;
                case CounterUnitEnum.DISCRETE_VALUE_1:
                    units = 8;  //Discreete Value 1
                    break;
                case CounterUnitEnum.FEET:
                    units = 1;  //Counts
                    break;
                case CounterUnitEnum.HUNDREDTHS_OF_A_GALLON:
                    units = 11; //Hundreth Gallons
                    break;
                case CounterUnitEnum.HUNDREDTHS_OF_A_POUND:
                    units = 12; //Unit - Hundreth Pounds
                    break;
                case CounterUnitEnum.HUNDREDTHS_OF_A_SQUARE_METER:
                    units = 13; //Unit - Hundreth Square Meters
                    break;
                case CounterUnitEnum.HUNDREDTHS_OF_A_SQUARE_YARD:
                    units = 14; //Unit - Hundreth Square Yards
                    break;
                case CounterUnitEnum.INCHES:
                    units = 15; //Unit - Inches
                    break;
                case CounterUnitEnum.LITER:
                    units = 16; //Unit - Liter
                    break;
                case CounterUnitEnum.LITERS_0_1:
                    units = 17; //Unit - 0.1 Liters
                    break;
                case CounterUnitEnum.METER:
                    units = 18; //Unit - Meter
                    break;
                case CounterUnitEnum.METERE_0_1:
                    units = 19; //Unit - 0.1 Meters
                    break;
                case CounterUnitEnum.MILES:
                    units = 1;  //Counts
                    break;
                case CounterUnitEnum.MINUTES:
                    units = 1;  //Counts
                    break;
                case CounterUnitEnum.PELS:
                    units = 100;//Pels
                    break;
                default:
                    Logger.logWarning(string.Format("{0} out of range: {1} for IP: {2}", callingMethod, counterUnitEnum, ipAddress));
                    units = 1;  //Counts
                    break;
            }
            return units;
        }

        /// <summary>
        /// capabilities
        /// </summary>
        /// <param name="triStateValues"></param>
        /// <returns></returns>
        protected uint GetCapability(TriStateValues triStateValues)
        {

            // Maps True to 1, False to 2, and Unknown or any other value to 0.
            uint capability = 0;

            if (triStateValues == TriStateValues.TriStateValue_True)
            {
                capability = 1;
            }
            else if (triStateValues == TriStateValues.TriStateValue_False)
            {
                capability = 2;
            }
            else if (triStateValues == TriStateValues.TriStateValue_Unknown)
            {
                capability = 0;
            }
            return capability;
        }

        /// <summary>
        /// Fininsher supply class
        /// </summary>
        /// <param name="markerSupplyClassEnum"></param>
        /// <returns></returns>
        protected uint GetFinisherSupplyClass(MarkerSupplyClassEnum markerSupplyClassEnum)
        {
            // An unlisted class falls back to 1 (Other), the same as RECEPTACLE.
            uint markerSupplyClass = 1;     //Others
            switch (markerSupplyClassEnum) //Opposite of execel for DDFF
            {
                case MarkerSupplyClassEnum.RECEPTACLE:      //0
                    markerSupplyClass = (uint)1;  //Other
                    break;
                case MarkerSupplyClassEnum.SUPPLY_PARTS:      //2              //DIT - note: our policy is Supply=Parts
                    markerSupplyClass = (uint)3;  //Supply - Part
                    break;
                case MarkerSupplyClassEnum.SUPPLY_THAT_IS_CONSUMED:  //1
                    markerSupplyClass = (uint)4;  //Supply - Consumable
                    break;
            }
            return markerSupplyClass;
        }

        /// <summary>
        /// The feed's enum value of the same name (case ignored) as a device value, else notFound;
        /// used where the device schema and the feed schema name their values alike.
        /// </summary>
        protected static T GetDDFFValueByName<T>(string name, T notFound) where T : struct
        {
            T value;
            if (!String.IsNullOrEmpty(name) && Enum.TryParse(name.Trim(), true, out value) && String.Equals(value.ToString(), name.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                return value;
            }
            return notFound;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// To Send Data
        /// </summary>
        /// <param name="dataToSend">Data to export</param>
        private void SendData(IEnumerable<IDataToSend> dataToSend, string printerCountnIDs)
        {
            // Rejects a null or empty batch before the request is built. Count() enumerates the
            // sequence once for this check.
            if (dataToSend == null)
            {
                throw new ArgumentNullException("dataToSend object is null");
            }

            if (dataToSend.Count() == 0)
            {
                throw new ArgumentException("dataToSend.Count() is zero");
            }

            int statusCode = 0;

            // Parsing an empty string always fails, so the status code passed on with the request
            // is always 0.
            if (!int.TryParse(string.Empty, out statusCode))
            {
                statusCode = 0;
            }

            // The web proxy is resolved for the endpoint URL stored by SendDataToDDFF. It
            // therefore depends on that field being set first.
            Obrefen.CWW.CWWLib.Proxy proxy = new Obrefen.CWW.CWWLib.Proxy();

            //Prepare IMdtExportRequest
            IMdtExportRequest request = new MdtExportRequest();
            // Each send gets a new GUID, so two exports never share a request ID, even for the
            // same devices.
            request.Initialize(_mdtEndPointName, "standaloneProxy", Guid.NewGuid().ToString(), new List<string>() { "MDT" }, dataToSend, statusCode, proxy.GetWebProxy(_mdtURL));

            ExecuteRequest(request, printerCountnIDs);
        }

        /// <summary>
        /// Execute Request
        /// </summary>
        /// <param name="request">Request</param>
        private void ExecuteRequest(IMdtRequest request, string printerCountnIDs)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request object is null");
            }

            string statusCode = "";

            //Create IMdtRequestManager and Execute the request
            IMdtRequestManager requestManager = new MdtRequestManager();
            // Initialize must be called before Execute, since the manager holds only the request
            // given here.
            requestManager.Initialize(request);
            IMdtResponse response = requestManager.Execute();
            // The summary built here keeps the printer count and IDs, so log lines can be matched
            // to devices.
            statusCode = string.Format("Device Export Status: {0}, SessionId: {1}, {2}", response.Status.ToString(), response.SessionId, printerCountnIDs);

            // Only Success is treated as delivered. Every other status is logged with the full
            // error fields and then turned into a WebException.
            if (response.Status == MdtClientStatus.Success)
            {
                Logger.logInfo(statusCode, Verbosity.INFO, "DeviceDataExportDDFF");
            }
            else
            {
                statusCode = string.Format("Device Export Status: {0}, SessionId: {1}, ErrorCode: {2}, ErrorDetail: {3}, ErrorReason: {4}, Exception: {5}, {6}",
                                             Convert.ToString(response.Status), response.SessionId, response.ErrorCode, response.ErrorDetail, response.ErrorReason, Convert.ToString(response.Exception), printerCountnIDs);
                // The empty Exception carries no stack trace. The error details are in the message
                // text instead.
                Logger.logError(statusCode, new Exception(), "DeviceDataExportDDFF");
                throw new WebException("Device Status Export faliure");
            }
        }

        #endregion
    }
}
