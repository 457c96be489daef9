using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.ServiceProcess;

using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.Net.Address;

using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.CWWLib
{
    public partial class Device : Base
    {
        #region Status String ID Support Functions

        // getIconAndStatusStringID - The icon and strings refer to the Printer Status value
        // This is the single source for the icon names and String IDs

        public void getIconAndStatusStringID(PrinterType ptType, PrinterStatusIDType statusID, ref int statusStringID, ref string icon)
        {
            PrinterStatusIDType error = (PrinterStatusIDType)(0);
            PrinterStatusIDType warning = (PrinterStatusIDType)(0);
            PrinterStatusIDType notError = (PrinterStatusIDType)(0);
            PrinterStatusIDType detail = (PrinterStatusIDType)(0);
            string statusOrder = "";
            bool defaultIconMapping = false;
            int stringID = 0;

            // This global variable is loaded from the database in the Global object
            defaultIconMapping = GS.gs_useDefaultIconMapping;

            warning = (PrinterStatusIDType)GS.gs_warningMask;
            error = (PrinterStatusIDType)GS.gs_errorMask;
            statusOrder = GS.gs_statusOrder;

            // Create the DB object
            LanguageDB lDB = new LanguageDB(GS.Dsn);

            // Instantiate fields for the PrinterStatusID collection
            detail = statusID;

            // The administrator-set status order is a comma-separated list of flag values in
            // priority order; each non-blank entry must parse as Int64 or Convert.ToInt64 throws in
            // the loop below. Blank entries, including the single empty entry of an empty order
            // string, are skipped by that loop.
            string[] statusIDs = statusOrder.Split(',');

            // If this is a non-network printer, get the String ID
            switch (ptType)
            {
                // Printer types other than network and local printers get a fixed text with no
                // look at the status flags.
                case PrinterType.NotFound:
                    {
                        stringID = LangObject.getStringID(this.LangID, "SDE_NO_PRINTER_ATTACHED");
                    }
                    break;
                case PrinterType.NonNetwork:
                    {
                        stringID = LangObject.getStringID(this.LangID, "SDE_NONNETWORKED");
                    }
                    break;
                case PrinterType.Unsupported:
                    {
                        stringID = LangObject.getStringID(this.LangID, "SDE_NONCOMPLIANT");
                    }
                    break;
                case PrinterType.Unknown:
                    {
                        stringID = LangObject.getStringID(this.LangID, "SDE_UNKNOWN");
                    }
                    break;
                case PrinterType.PendingDiscovery:
                    {
                        stringID = LangObject.getStringID(this.LangID, "SDE_PENDING_DISCOVERY");
                    }
                    break;
                case PrinterType.Network:
                case PrinterType.LocalPrinter:
                    {
                        // The default text for a network or local printer is reported whenever no
                        // flag below matches.
                        stringID = LangObject.getStringID(this.LangID, "SDE_UNKNOWN");

                        // These checks run in sequence without else, so a later match overwrites
                        // an earlier one: Testing beats UpAndRunning, which beats Unspecified, and
                        // any detail flag below beats all of them.
                        if ((statusID & (PrinterStatusIDType.Unspecified)) != 0)
                        {
                            if (ptType == PrinterType.LocalPrinter)
                            {
                                stringID = LangObject.getStringID(this.LangID, "SDE_NO_RESPONSE");
                            }
                            else
                            {
                                stringID = LangObject.getStringID(this.LangID, "SDE_STATUS_UNKNOWN_PRINTER");
                            }
                        }
                        if ((statusID & (PrinterStatusIDType.UpAndRunning)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_UP_AND_RUNNING");

                            // Printing and WarmingUp only refine the text when UpAndRunning is
                            // also set; WarmingUp is checked last and so wins over Printing.
                            if ((statusID & (PrinterStatusIDType.Printing)) != 0)
                                stringID = LangObject.getStringID(this.LangID, "SDE_PRINTING");
                            if ((statusID & (PrinterStatusIDType.WarmingUp)) != 0)
                                stringID = LangObject.getStringID(this.LangID, "SDE_WARMING_UP");

                        }
                        if ((statusID & (PrinterStatusIDType.Testing)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_BEING_TESTED");
                        }

                        // The order of these can be established by an administrator.
                        // Therefore we need to examine the user settings with higher priority.
                        PrinterStatusIDType unspecMask = (PrinterStatusIDType)0xFFFFD00063FF0100;
                        // The first listed flag that is set in statusID wins, so the position in
                        // the configured order, not the bit value, decides which status text is
                        // shown. For example, with an order of "4,2" and a status that has both
                        // bits set, the text is chosen from 4.
                        for (int s = 0; s < statusIDs.Length; s++)
                        {
                            if (statusIDs[s].Trim().Length == 0)
                                continue;
                            if ((((Int64)statusID) & Convert.ToInt64(statusIDs[s])) != 0)
                            {
                                // Only the chosen flag is kept on top of the bits in unspecMask,
                                // so the ordered flags the admin ranked lower are dropped from
                                // detail and cannot steal the text in the else-if chain below. If
                                // no listed flag matches, detail stays as the full statusID.
                                detail = (PrinterStatusIDType)(((Int64)(unspecMask & statusID)) | Convert.ToInt64(statusIDs[s]));
                                break;
                            }
                        }

                        // This chain is a second, fixed priority: if detail still holds several of
                        // these flags, the first branch listed here wins. When none match, the
                        // text from the Unspecified, UpAndRunning and Testing checks above is
                        // kept.
                        if ((detail & (PrinterStatusIDType.DoorOpen)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_DOOR_OPEN");
                        }
                        else if ((detail & (PrinterStatusIDType.LowPaper)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_LOW_PAPER");
                        }
                        else if ((detail & (PrinterStatusIDType.NoPaper)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_OUT_OF_PAPER");
                        }
                        else if ((detail & (PrinterStatusIDType.NoResponse)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_NO_ANSWER_FROM");
                        }
                        else if ((detail & (PrinterStatusIDType.NoToner)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_NO_TONER");
                        }
                        else if ((detail & (PrinterStatusIDType.Offline)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_OFFLINE");
                        }
                        else if ((detail & (PrinterStatusIDType.PaperJam)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_PAPER_JAMMED");
                        }
                        else if ((detail & (PrinterStatusIDType.ServiceReq)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_INTERVENTION_REQUIRED");
                        }
                        else if ((detail & (PrinterStatusIDType.TonerLow)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_TONER_LOW");
                        }
                        else if ((detail & (PrinterStatusIDType.InputTrayMissing)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_INPUT_TRAY_MISSING");
                        }
                        else if ((detail & (PrinterStatusIDType.MarkerSupplyMissing)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_MARKER_SUPPLY_MISSING");
                        }
                        else if ((detail & (PrinterStatusIDType.OutputFull)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_OUTPUT_BIN_FULL");
                        }
                        else if ((detail & (PrinterStatusIDType.OutputTrayMissing)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_OUTPUT_TRAY_MISSING");
                        }
                        else if ((detail & (PrinterStatusIDType.InputTrayEmpty)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_INPUT_TRAY_EMPTY");
                        }
                        else if ((detail & (PrinterStatusIDType.OutputNearFull)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_OUTPUT_BIN_NEAR");
                        }
                        else if ((detail & (PrinterStatusIDType.OverduePreventMaint)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_OVERDUE_PREVENTATIVE_MAINT");
                        }
                        else if ((detail & (PrinterStatusIDType.UnspecError)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_NONCOMPLIANT_ERROR_RECEIVED");
                        }
                        else if ((detail & (PrinterStatusIDType.UnspecWarn)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_NONCOMPLIANT_WARNING_RECEIVED");
                        }
                        else if ((detail & (PrinterStatusIDType.OfflineOnly)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_OFFLINE_ONLY");
                        }
                        else if ((detail & (PrinterStatusIDType.OfflineServiceReq)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_OFFLINE_INTERVENTION_REQUIRED");
                        }
                        else if ((detail & (PrinterStatusIDType.QueuePaused)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_DIRECT_PRINTER_PAUSED");
                        }
                        else if ((detail & (PrinterStatusIDType.QueueDeletingJob)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_DIRECT_PRINTER_DELETING");
                        }
                        else if ((detail & (PrinterStatusIDType.QueueManualFeed)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_DIRECT_PRINTER_MANUAL");
                        }
                        else if ((detail & (PrinterStatusIDType.QueuePaperProblem)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_DIRECT_PRINTER_PAPER");
                        }
                        else if ((detail & (PrinterStatusIDType.QueueIOActive)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_DIRECT_PRINTER_IO");
                        }
                        else if ((detail & (PrinterStatusIDType.QueueBusy)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_DIRECT_PRINTER_BUSY");
                        }
                        else if ((detail & (PrinterStatusIDType.QueueWaiting)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_DIRECT_PRINTER_WAITING");
                        }
                        else if ((detail & (PrinterStatusIDType.QueueInitializing)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_DIRECT_PRINTER_INITIALIZING");
                        }
                        else if ((detail & (PrinterStatusIDType.QueuePagePunt)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_DIRECT_PRINTER_PAGE");
                        }
                        else if ((detail & (PrinterStatusIDType.QueueIntervention)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_DIRECT_PRINTER_USER");
                        }
                        else if ((detail & (PrinterStatusIDType.QueueNoMemory)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_DIRECT_PRINTER_OUT");
                        }
                        else if ((detail & (PrinterStatusIDType.QueueAccessDenied)) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_DIRECT_PRINTER_ACCESS");
                        }
                        else if ((detail & PrinterStatusIDType.TechDispatchReq) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_TECHNICIAN_DISPATCH_REQUIRED");
                        }
                        else if ((detail & PrinterStatusIDType.SnmpAccessDenied) != 0)
                        {
                            stringID = LangObject.getStringID(this.LangID, "SDE_SNMP_ACCESS_DENIED");
                        }
                    }
                    break;
            }
            // stringID stays 0 for any printer type not handled in the switch above.
            statusStringID = stringID;

            // Set the icon, regardless of whether it has been registered
            icon = "3okay";

            // If this is a non-network printer...
            switch (ptType)
            {
                case PrinterType.NonNetwork:
                    icon = "4nonnet";
                    break;

                case PrinterType.NotFound:
                    icon = "0unknown";
                    break;


                case PrinterType.Unsupported:
                    icon = "0unsupported";
                    break;

                case PrinterType.PendingDiscovery:
                    icon = "0unknown";
                    break;

                case PrinterType.Unknown:
                    icon = "0unknown";
                    break;

                case PrinterType.Network:
                case PrinterType.LocalPrinter:
                    {
                        // See if the default icon mapping can be used

                        if (defaultIconMapping == true)
                        {
                            // With default mapping on, the database masks loaded above are
                            // replaced by this fixed set, so administrator masks only apply when
                            // default mapping is off.
                            error = (PrinterStatusIDType.Unspecified | PrinterStatusIDType.Testing | PrinterStatusIDType.Error |
                                        PrinterStatusIDType.NoResponse | PrinterStatusIDType.UnspecError | PrinterStatusIDType.SnmpAccessDenied);
                            warning = (PrinterStatusIDType.Warning | PrinterStatusIDType.UnspecWarn);

                        }

                        // The icon is tested against detail, not the raw statusID, so the ranked
                        // flag reduced above drives both the text and the icon. Error is tested
                        // before warning, so a status matching both masks shows the error icon.
                        if ((error & detail) != 0)
                            icon = "1Error";
                        else if ((warning & detail) != 0)
                            icon = "2Warning";
                        else
                            icon = "3Okay";

                    }
                    break;

            }
        }

        public void getSubdeviceIconAndStatusStringID(PrinterType ptType,
                                                      PrinterStatusIDType deviceStatus,
                                                      SubdeviceStatusIDType statusID,
                                                      ref int statusStringID,
                                                      ref string icon)
        {
            int stringID = 0;
            LanguageDB lDB = new LanguageDB(GS.Dsn);
            stringID = LangObject.getStringID(LangID, "SDE_UNKNOWN");
            // Printer types other than network and local printers keep this unknown text and icon.
            icon = "0Unknown";
            switch (ptType)
            {
                case PrinterType.Network:
                case PrinterType.LocalPrinter:
                    {
                        // Any of these device-level flags overrides the subdevice's own status and
                        // reports it as unavailable with the error icon.
                        if (((Int64)((Int64)deviceStatus & (0x4000000)) > 0) ||
                            ((Int64)((Int64)deviceStatus & (0x2)) > 0) ||
                            ((Int64)((Int64)deviceStatus & (0x20000000)) > 0) ||
                            ((deviceStatus & PrinterStatusIDType.OfflineServiceReq) != 0))
                        {
                            stringID = LangObject.getStringID(LangID, "SDE_UNAVAILABLE_ANY_USE");
                            icon = "1Error";
                        }
                        else
                        {
                            // These checks run without else, so the last match wins: Error beats
                            // Warning, which beats Testing, UpAndRunning and Unspecified.
                            if ((statusID & (SubdeviceStatusIDType.Unspecified)) != 0)
                            {
                                stringID = LangObject.getStringID(LangID, "SDE_UNKNOWN");
                                icon = "0Unknown";
                            }
                            if ((statusID & (SubdeviceStatusIDType.UpAndRunning)) != 0)
                            {
                                stringID = LangObject.getStringID(LangID, "SDE_UP_AND_RUNNING");
                                icon = "3okay";
                            }
                            if ((statusID & (SubdeviceStatusIDType.Testing)) != 0)
                            {
                                stringID = LangObject.getStringID(LangID, "SDE_BEING_TESTED");
                                icon = "1Error";
                            }
                            if ((statusID & (SubdeviceStatusIDType.Warning)) != 0)
                            {
                                stringID = LangObject.getStringID(LangID, "SDE_WARNING");
                                icon = "2Warning";
                            }
                            if ((statusID & (SubdeviceStatusIDType.Error)) != 0)
                            {
                                stringID = LangObject.getStringID(LangID, "SDE_ERROR");
                                icon = "1Error";
                            }
                        }
                    }
                    break;
            }
            statusStringID = stringID;
        }

        #endregion

        #region Device Management

        public int addNonNetDevice(string systemName, string location, string systemContact, string description,
                                        int manufacturerID, string firmware, string serialNumber, string serviceTag,
                                        int colorCapable, int duplexCapable, int finishing, int ppm, int colorPPM,
                                        int utilRate, long pageCount, long printCount, long copyCount, long faxCount,
                                            string cust1,
                                            string cust2,
                                            string cust3,
                                            string cust4,
                                            string cust5,
                                         string customerAssetNumber,
                                         string obrefenAssetNumber,

                                          long printCountMono,
                                          long printCountColor,
                                          long pageCountMono,
                                          long pageCountColor,
                                          long pageCountDuplex,
                                          long copyCountMono,
                                          long copyCountColor,
                                          long copyCountDuplex,
                                          long duplexPct,
                                          long largePageCount,
                                          long largePageCountMono,
                                          long largePageCountColor,
                                          long largeCopyCountMono,
                                          long largeCopyCountColor,
                                          long totalImpressionsCount,
                                          long sheetCount,
                                          long faxImpressions,
                                          long faxImagesReceived,
                                          long embeddedFaxImpressions,
                                          long embeddedFaxImagesReceived,
                                          long embeddedFax2SidedSheets,
                                          long serverFaxImagesReceived,
                                          long serverFaxImpressions,
                                          long internetFaxImagesReceived,
                                          long internetFaxImpressions,
                                          long imagesSent,
                                          long embeddedFaxImagesSent,
                                          long scannedImagesStored
                                       )
        {
            // Create the Discovery Database Object
            DeviceDB pDB = new DeviceDB(GS.Dsn);

            DiscoDB dDB = new DiscoDB(GS.DiscoDsn);
            // The result of this check is stored with the new printer as its isGen2Device value.
            int isGen2Device = dDB.getMethodSettingsContains((int)E_DiscoveryType.GenericNonNetworked);

            DateTime now = DateTime.Now;
            int statusStringID = 0;
            string icon = "";
            // A non-networked printer gets its status text and icon from the type alone, so a zero
            // status is passed.
            getIconAndStatusStringID(PrinterType.NonNetwork, 0, ref statusStringID, ref icon);

            // The printer is stored with the generic non-networked discovery type so later code
            // can tell it apart from discovered devices.
            int newPrinterID = pDB.addDeviceNonNet(3, manufacturerID, description,
                        systemName, systemContact, firmware, serialNumber, serviceTag, location,
                        statusStringID, icon, pageCount, printCount, copyCount, faxCount,
                        now, colorCapable,
                        cust1, cust2, cust3, cust4, cust5, duplexCapable, ppm, colorPPM, utilRate,
                        finishing, (int)(E_DiscoveryType.GenericNonNetworked), 0, 0,
                        customerAssetNumber, obrefenAssetNumber,
                        printCountMono, printCountColor, pageCountMono, pageCountColor, pageCountDuplex,
                        copyCountMono, copyCountColor, copyCountDuplex, duplexPct, isGen2Device,
                        largePageCount, largePageCountMono, largePageCountColor, largeCopyCountMono, largeCopyCountColor, totalImpressionsCount,
                        sheetCount, faxImpressions, faxImagesReceived, embeddedFaxImpressions,
                        embeddedFaxImagesReceived, embeddedFax2SidedSheets, serverFaxImagesReceived, serverFaxImpressions,
                        internetFaxImagesReceived, internetFaxImpressions, imagesSent, embeddedFaxImagesSent,
                        scannedImagesStored                      
                        );

            // #559442: When a device gets added/ presence is identified (Do nothing if the device already exists)
            // we should mark the device as unchecked if the user is currently LIMITED under FGAC
            putDeviceInNewlyDiscoveredGroup(newPrinterID);
            // The new printer is placed in the newly discovered group before its ID is returned.
            return newPrinterID;
        }


        //DCE Code
        /// <summary>
        /// This method is used to re discover the devices polled using DCE
        /// </summary>
        /// <param name="printerIDs">list of printerIDs polled using DCE</param>
        /// <returns>true if devices are discovered successfully</returns>
        public bool RediscoverDevices(List<int> printerIDs)
        {
            // An empty list returns success early; without it, the comma trim below would call
            // Remove(-1, 1) on an empty builder and throw.
            if (printerIDs.Count == 0)
                return true;
            StringBuilder strPrinterIDs = new StringBuilder();
            foreach (int id in printerIDs)
            {
                strPrinterIDs.AppendFormat("{0},", id);
            }
            // The trailing comma is dropped, so the IDs reach the query as a list such as
            // "3,7,12".
            strPrinterIDs = strPrinterIDs.Remove(strPrinterIDs.Length - 1, 1);
            List<String> iPAddress = new List<string>();
            List<String> iPSubnetMask = new List<string>();

            DeviceDB pDB = new DeviceDB(GS.Dsn);
            using (IDataReader drPrinters = pDB.getPrintersByPrinterIDList(strPrinterIDs.ToString()))
            {
                while (drPrinters.Read())
                {
                    string ipAddress = getDBString(drPrinters, "p_ipAddress");
                    try
                    {
                        // Printers with no stored IP address are skipped; the address and subnet
                        // lists are always added to together, so they stay the same length and in
                        // step.
                        if (ipAddress != null && ipAddress.Length > 0)
                        {
                            iPAddress.Add(ipAddress);
                            iPSubnetMask.Add(getDBString(drPrinters, "p_subnetAddress"));

                        }

                    }
                    catch (Exception e)
                    {
                        // Read failures for one printer are logged and the loop goes on to the
                        // next printer; any other exception is rethrown.
                        if (e is InvalidOperationException
                            || e is ArgumentOutOfRangeException
                            || e is ArgumentException
                            || e == null
                            || e is System.Data.SqlClient.SqlException
                            || e is System.SystemException)
                        {
                            ErrorLog.getInstance().logInfo(e.Message);

                        }
                        else
                            throw;
                    }

                }
            }
            VerboseLogger.logVerboseInfo(String.Format("Polling -> PollFirmwareVersion - Starting DiscoverDevices for {0} Printers ", iPAddress.Count), this.logSource);
            // Only the devices that were collected are passed on, so the result depends on how
            // many rows had an address.
            return DiscoverDevices(iPAddress, iPSubnetMask);            
        }
        public bool DiscoverDevices(List<string> ipAddresses, List<string> ipSubnetMasks)
        {
            Obrefen.CWW.Discovery.IDiscovery m_discovery = Common.getDiscovery();
            Obrefen.CWW.Discovery.DiscoveryStatisticsDisc discStats;

            ArrayList printerIPs = new ArrayList();
            ArrayList printerSubnets = new ArrayList();

            printerIPs.AddRange(ipAddresses);
            printerSubnets.AddRange(ipSubnetMasks);

            VerboseLogger.logVerboseInfo(String.Format("Device -> DiscoverDevices - Starting AddDevices for {0} Printers ", printerIPs.Count), this.logSource);
            // The IP and subnet lists are matched by position.
            m_discovery.AddDevices(printerIPs, printerSubnets, null, true, out discStats);
            VerboseLogger.logVerboseInfo(String.Format("Device -> DiscoverDevices - Completed AddDevices for {0} Printers ", printerIPs.Count), this.logSource);
            // The import step that refreshes the extended and staged device tables only runs when
            // the platform family is not zero.
            if ((int)ApplicationEntitlement.getInstance().PlatformFamily != 0)
            {
                //update the extendedDevices and StagedDevice tables, to incorporate rediscovered Device info
                Import newImport = new Import(GS);
                newImport.wakeUp();
                VerboseLogger.logVerboseInfo(String.Format("Device -> DiscoverDevices - Completed import "), this.logSource);
            }
            return true;
        }
        /// <summary>
        /// a. This method does the following actions
        ///   - Adds a device to SSDP table with SNMPV3 credentials
        ///   - Then Polls the device and register traps.
        ///  b. This method will be used from web layer which inturn calls the xrxDiscovery.AddDevices() method
        ///  which internally uses the SSDP->SNMPV3->SNMPV2c->SNMPV1 approach.
        ///  </summary>
        /// <param name="changeSourceType"> Action through which the discovery to happen  
        /// </param>
        /// <param name="changeSourceData"> TCP_IP channel Id </param>
        /// <param name="IPAddress"> IP Address of the device </param>
        /// <param name="subnetMask"> subnet mask </param>
        /// <param name="ipxAddress"> is IPX address</param>
        /// <param name="mapQueues"> Maps the cold queues to the printers </param>
        /// <param name="addAddress"> not handled </param>
        /// <param name="boolDoXAMEventExport"> Exports the printer to the asset manager </param>
        /// <param name="snmpUserName">The value is load from the FGAC Model when a user registers or performs a reset. This will be passed to SNMPV3 Get credential call of discovery library </param>
        /// <param name="snmpContextName"> The value is load from the FGAC Model when a user registers or performs a reset. This will be passed to SNMPV3 Get credential call of discovery library </param>
        /// <param name="snmpIsPasswordBasedAccess"> The value is load from the FGAC Model when a user registers or performs a reset. This will be passed to SNMPV3 Get credential call of discovery library </param>
        /// <param name="snmpEncryptionProtocol"> The value is load from the FGAC Model when a user registers or performs a reset. This will be passed to SNMPV3 Get credential call of discovery library </param>
        /// <param name="snmpEncryptionPrivacyProtocol"> The value is load from the FGAC Model when a user registers or performs a reset. This will be passed to SNMPV3 Get credential call of discovery library </param>
        /// <param name="snmpAuthenticationValue"> The value is load from the FGAC Model when a user registers or performs a reset. This will be passed to SNMPV3 Get credential call of discovery library </param>
        /// <param name="snmpEncryptionValue"> The value is load from the FGAC Model when a user registers or performs a reset. This will be passed to SNMPV3 Get credential call of discovery library </param>
        /// <param name="comm">The value is populated with one of the values among SNMPV1_all . SNMPV3_all and Printjob mgmt. ipp ports for device unknown to the system. This used in the way it get passed to SSDP -> SNMP3->SNMP2c & 1 methods</param>
        /// <param name="printerID">An output parameter i,e printerid of the device discovered.</param>
        /// <param name="optionalDiscArray"> An array discovery objects passed from dispatch agent when it runs in agent pool mode.</param>
        /// <returns> returns the status of add device i,e success/undiscovered etc </returns>
        public E_AddDeviceStatus DiscoverOneDeviceSNMPV3(PrinterChangeSourceType changeSourceType, string changeSourceData, string IPAddress, string subnetMask,
                                        bool ipxAddress, bool mapQueues, bool addAddress, bool boolDoXAMEventExport,
                                        string snmpUserName, string snmpContextName, bool snmpIsPasswordBasedAccess, string snmpEncryptionProtocol, string snmpEncryptionPrivacyProtocol, string snmpAuthenticationValue, string snmpEncryptionValue,
                                        CommunicationSystem comm, out int printerID, params CxrxDiscovery[] optionalDiscArray)
        {

            // This overload wraps the address and mask into an XrxAddress and passes everything
            // else through unchanged.
            return DiscoverOneDeviceSNMPV3(changeSourceType, changeSourceData, new XrxAddress(IPAddress, subnetMask), ipxAddress, mapQueues, addAddress, boolDoXAMEventExport, snmpUserName, snmpContextName, snmpIsPasswordBasedAccess, snmpEncryptionProtocol, snmpEncryptionPrivacyProtocol, snmpAuthenticationValue, snmpEncryptionValue, comm, out printerID, optionalDiscArray);
        }
        public E_AddDeviceStatus DiscoverOneDeviceSNMPV3(PrinterChangeSourceType changeSourceType, string changeSourceData, IXrxAddress xrxAddress,
                                        bool ipxAddress, bool mapQueues, bool addAddress, bool boolDoXAMEventExport,
                                        string snmpUserName, string snmpContextName, bool snmpIsPasswordBasedAccess, string snmpEncryptionProtocol, string snmpEncryptionPrivacyProtocol, string snmpAuthenticationValue, string snmpEncryptionValue,
                                        CommunicationSystem comm, out int printerID, params CxrxDiscovery[] optionalDiscArray)
        {
            string IPAddress = xrxAddress.ToString();
            string subnetMask = "";
            // The mask is optional; it stays empty when the address carries no IP mask, and it is
            // only used for the IPX lookup below.
            if (xrxAddress.IpAddress != null && xrxAddress.IpAddress.Mask != null)
                subnetMask = xrxAddress.IpAddress.Mask.ToString();

            E_AddDeviceStatus selectedStatus = E_AddDeviceStatus.ScanFailed;

            IDiscovery m_discovery; // The discovery engine
            bool boolXAMFriendlyEmailEvent = false;
            // An engine passed in by the caller is used in place of the shared one; only the first
            // element of the array is used.
            if (optionalDiscArray == null || optionalDiscArray.Length < 1)
                m_discovery = Common.getDiscovery();
            else
                m_discovery = optionalDiscArray[0];

            // printerID stays -1 on every early return, and when no discovery data is found.
            printerID = -1;

            DiscoveryStatisticsDisc discStats;
            // new in Discovery 2.4.  Scans the device asynchronously through SDI to add a device. Once this returns we can then poll for Discovery information and add to device db. There could be more than one InfoNode per IP Address, so we need to handle that properly.
            m_discovery.AddDeviceSnmpV3(xrxAddress, null, snmpUserName, snmpAuthenticationValue, snmpEncryptionValue, snmpContextName, snmpIsPasswordBasedAccess, snmpEncryptionProtocol, snmpEncryptionPrivacyProtocol,
                                          out discStats, out selectedStatus);

            // If discovered, add to device db, else return
            if (selectedStatus != E_AddDeviceStatus.addDone_SNMPv1v2_success &&
                selectedStatus != E_AddDeviceStatus.addDone_SNMPv3_success)
            {
                return selectedStatus;
            }

            // Create the Discovery Database Object
            DiscoDB dDB = new DiscoDB(GS.DiscoDsn);
            DiscoveryData discoveryData = null;

            // Get the object that was created by the discovery library
            if (ipxAddress == true)
            {
                discoveryData = dDB.getDiscoveryDataByIPXAddress(IPAddress, subnetMask);
            }
            else
            {
                // The discovery data is looked up again from the database by address, because the
                // add call does not return it directly.
                discoveryData = dDB.getDiscoveryDataByIPDecimal(IPAddress);
            }
            PrinterType pt;
            E_DiscoveryType discoveryType = E_DiscoveryType.GenericNonNetworked;

            ArrayList iplist = new ArrayList();
            // If the lookup finds nothing, the method still reports the add status as a success,
            // but no printer is imported and printerID stays -1.
            if (discoveryData != null)
            {
                switch ((DiscPrinterType)discoveryData.DeviceType)
                {
                    case DiscPrinterType.Supported:
                        pt = PrinterType.Network;
                        break;

                    case DiscPrinterType.Unsupported:
                        pt = PrinterType.Unsupported;
                        break;

                    default:
                        pt = PrinterType.Unknown;
                        break;
                }

                // importOneDevice fills iplist with the addresses that should have alerts
                // registered, and it also reports whether an asset manager export is wanted.
                printerID = importOneDevice(changeSourceType, changeSourceData,
                                    discoveryData, iplist, pt,
                                    out boolXAMFriendlyEmailEvent, comm);

                // The discovery type is taken from the device's latest method setting; if there is
                // none, it stays generic non-networked for the queue mapping.
                MethodSettings setting = m_discoveryDataDisc.GetLastestDiscoveryMethodForDevice(discoveryData);
                if (setting != null)
                {
                    discoveryType = (E_DiscoveryType)setting.MethodType;
                }

            }

            // Traps are only registered when the import added at least one address.
            if (iplist.Count > 0)
                registerTraps(iplist, true, false);

            // Subset of a full QM.
            // Create a mapping between the cold queues and printers
            if (mapQueues)
            {
                Queue q = new Queue(GS);
                // Queue mapping runs even when no printer was imported, so a mapping request is
                // honored on every successful add.
                q.mapQueuesToPrinters(true, -1, discoveryType);
            }

            // XAM EVENTS.
            // find out if we nee to export this printer.
            if (boolXAMFriendlyEmailEvent && boolDoXAMEventExport && printerID > 0) // added for XAM support.
            {
                // The export needs traffic switch bit 16, asset manager push enabled and the Pro
                // flag all at once; otherwise it is skipped without any message.
                if (((GS.gs_trafficSwitches & 16) > 0) && GS.gs_assetMgrPushEnabled && GS.CWWPro)
                {
                    ArrayList printerIDs = new ArrayList();
                    printerIDs.Add(printerID);
                    SchedUpdateAssetManager.ExportPrinters(printerIDs);
                }

            }

            return selectedStatus;
        }

        public E_AddDeviceStatus DiscoverOneDevice(PrinterChangeSourceType changeSourceType, string changeSourceData, string IPAddress,
                                        string subnetMask, bool ipxAddress, bool mapQueues, bool addAddress, bool boolDoXAMEventExport,
                                       XrxDiscoveryConst.E_DiscoveryType discoveryType, CommunicationSystem comm, out int printerID,
                                       params Obrefen.CWW.Discovery.IDiscovery[] optionalDiscArray)
        {

            IDiscovery m_discovery; // The discovery engine
            bool boolXAMFriendlyEmailEvent = false;
            if (optionalDiscArray == null || optionalDiscArray.Length < 1)
                m_discovery = Common.getDiscovery();
            else
                m_discovery = optionalDiscArray[0];

            printerID = -1;

            DiscoveryStatisticsDisc discStats;
            E_AddDeviceStatus status;
            int addDeviceStatusDisc;

            // This path always uses SNMP v1/v2 with no community names passed in.
            m_discovery.AddDeviceSyncViaSnmpV1V2(IPAddress, subnetMask, null, discoveryType, out discStats, out status, out addDeviceStatusDisc);

            // If the status isn't a success, return;
            if (status != E_AddDeviceStatus.addDone_SNMPv1v2_success && status != E_AddDeviceStatus.addDone_SNMPv3_success)
            {
                return status;
            }

            // Create the Discovery Database Object
            DiscoDB dDB = new DiscoDB(GS.DiscoDsn);
            DiscoveryData discoveryData = null;

            // Get the object that was created by the discovery library
            if (ipxAddress == true)
            {
                discoveryData = dDB.getDiscoveryDataByIPXAddress(IPAddress, subnetMask);
            }
            else
            {
                discoveryData = dDB.getDiscoveryDataByIPDecimal(IPAddress);
            }
            PrinterType pt;

            ArrayList iplist = new ArrayList();

            if (discoveryData != null)
            {
                //#1388: Map new DiscoveryDevices to correct PrinterTypes (framework bug)
                switch ((DiscPrinterType)discoveryData.DeviceType)
                {
                    case DiscPrinterType.Supported:
                        pt = PrinterType.Network;
                        break;

                    case DiscPrinterType.Unsupported:
                        pt = PrinterType.Unsupported;
                        break;

                    default:
                        pt = PrinterType.Unknown;
                        break;
                }

                // Unlike the SNMPv3 path, the caller's discovery type is used for queue mapping
                // here.
                printerID = importOneDevice(changeSourceType, changeSourceData,
                                    discoveryData, iplist, pt,
                                    out boolXAMFriendlyEmailEvent, comm);
            }

            if (iplist.Count > 0)
                registerTraps(iplist, true, false);

            // Subset of a full QM.
            // Create a mapping between the cold queues and printers
            if (mapQueues)
            {
                Queue q = new Queue(GS);
                q.mapQueuesToPrinters(true, -1, discoveryType);
            }

            // XAM EVENTS.
            // find out if we need to export this printer.
            if (boolXAMFriendlyEmailEvent && boolDoXAMEventExport && printerID > 0) // added for XAM support.
            {
                if (((GS.gs_trafficSwitches & 16) > 0) && GS.gs_assetMgrPushEnabled && GS.CWWPro)
                {
                    SchedUpdateAssetManager.ExportPrinters(new ArrayList(new int[] { printerID }));
                }

            }

            return status;
        }

        // For backwards compatibility, we have to also support the older signature.
        public E_AddDeviceStatus DiscoverOneDeviceExt(PrinterChangeSourceType changeSourceType, string changeSourceData, string IPAddress,
                                        string subnetMask, bool ipxAddress, bool mapQueues, bool addAddress, bool boolDoXAMEventExport,
                                        int nonCompliantCode, XrxDiscoveryConst.E_DiscoveryType discoveryType, out int printerID,
                                        string strGETCommunityName, string strSETCommunityName, CommunicationSystem comm,
                                        params Obrefen.CWW.Discovery.CxrxDiscovery[] optionalDiscArray)
        {
            // This overload wraps the address and mask into an XrxAddress and passes everything
            // else through unchanged.
            return DiscoverOneDeviceExtended(changeSourceType, changeSourceData,
                                        new XrxAddress(IPAddress, subnetMask), ipxAddress, mapQueues, addAddress,
                                        boolDoXAMEventExport, nonCompliantCode, discoveryType, out printerID, strGETCommunityName, strSETCommunityName, comm,
                                        optionalDiscArray);
        }
        public E_AddDeviceStatus DiscoverOneDeviceExtended(PrinterChangeSourceType changeSourceType, string changeSourceData, IXrxAddress xrxAddress,
                                       bool ipxAddress, bool mapQueues, bool addAddress, bool boolDoXAMEventExport,
                                       int nonCompliantCode, XrxDiscoveryConst.E_DiscoveryType discoveryType, out int printerID,
                                       string strGETCommunityName, string strSETCommunityName, CommunicationSystem comm,
                                       params Obrefen.CWW.Discovery.CxrxDiscovery[] optionalDiscArray)
        {
            ErrorLog.getInstance().logInfo(String.Format("DiscoverOneDeviceExtended for IP address - {0}", xrxAddress.ToString()));
            string IPAddress = xrxAddress.ToString();
            string subnetMask = "";
            if (xrxAddress.IpAddress != null && xrxAddress.IpAddress.Mask != null)
                subnetMask = xrxAddress.IpAddress.Mask.ToString();
            IDiscovery m_discovery; // The discovery engine            
            if (optionalDiscArray == null || optionalDiscArray.Length < 1)
                m_discovery = Common.getDiscovery();
            else
                m_discovery = optionalDiscArray[0];

            printerID = -1;

            DiscoveryStatisticsDisc discStats = null;
            E_AddDeviceStatus status = default(E_AddDeviceStatus);
            int addDeviceStatusDisc = 0;
            // Code 0 uses SNMP and code 1 uses IPP. Any other code calls neither, so status stays
            // at its default value and the method returns that value.
            switch (nonCompliantCode)
            {
                case 0: //printers that support SNMP.
                    // Null or empty community names are passed as null.
                    bool hasGetCommName = (strGETCommunityName != null) && (strGETCommunityName.Length > 0);
                    bool hasSetCommName = (strSETCommunityName != null) && (strSETCommunityName.Length > 0);

                    m_discovery.AddDeviceSyncViaSnmpV1V2(xrxAddress, (hasGetCommName) ? strGETCommunityName : null,
                                                 (hasSetCommName) ? strSETCommunityName : null, discoveryType,
                                                 out discStats, out status, out addDeviceStatusDisc);
                    break;

                case 1: //printers that do not support SNMP
                    // An IPP add still has to report one of the SNMP success codes below, or the
                    // method returns before importing.
                    m_discovery.AddDeviceViaIPP(xrxAddress, out discStats, out status);
                    break;
            }
            ErrorLog.getInstance().logInfo(String.Format("Discovery status for IP address: {0} - {1}", IPAddress, status.ToString()));

            // If the status isn't a success, return;
            if (status != E_AddDeviceStatus.addDone_SNMPv1v2_success && status != E_AddDeviceStatus.addDone_SNMPv3_success)
            {
                return status;
            }

            // Create the Discovery Database Object
            DiscoDB dDB = new DiscoDB(GS.DiscoDsn);
            DiscoveryData discoveryData = null;

            // Get the object that was created by the discovery library
            if (ipxAddress == true)
            {
                discoveryData = dDB.getDiscoveryDataByIPXAddress(IPAddress, subnetMask);
            }
            else
            {
                discoveryData = dDB.getDiscoveryDataByIPDecimal(IPAddress);
            }
            PrinterType pt;

            ArrayList iplist = new ArrayList();
            bool boolXAMFriendlyEmailEvent = false;

            if (discoveryData != null)
            {
                //#1388: Map new DiscoveryDevices to correct PrinterTypes (framework bug)
                switch ((DiscPrinterType)discoveryData.DeviceType)
                {
                    case DiscPrinterType.Supported:
                        pt = PrinterType.Network;
                        break;

                    case DiscPrinterType.Unsupported:
                        pt = PrinterType.Unsupported;
                        break;

                    default:
                        pt = PrinterType.Unknown;
                        break;
                }
                printerID = importOneDevice(changeSourceType, changeSourceData,
                                    discoveryData, iplist, pt,
                                    out boolXAMFriendlyEmailEvent, comm);
            }

            // register registerTraps for the models where opted.
            if (iplist.Count > 0)
                registerTraps(iplist, true, false);

            // Subset of a full QM.
            // Create a mapping between the cold queues and printers
            if (mapQueues)
            {
                Queue q = new Queue(GS);
                q.mapQueuesToPrinters(true, -1, discoveryType);
            }

            // XAM EVENTS.
            // find out if we nee to export this printer.
            if (boolXAMFriendlyEmailEvent && boolDoXAMEventExport && printerID > 0) // added for XAM support.
            {
                if (((GS.gs_trafficSwitches & 16) > 0) && GS.gs_assetMgrPushEnabled && GS.CWWPro)
                {
                    SchedUpdateAssetManager.ExportPrinters(new ArrayList(new int[] { printerID }));
                }

            }

            return status;
        }
        #endregion

        /// <summary>
        /// Every device is rewritten from its stored status and type, so a change to the mask or
        /// default-mapping settings takes effect without a poll.
        /// </summary>
        public void updateDeviceTableIcon()
        {
            // This is a routine to update just the icons
            // Thus it provides a quick response to user changes of the "unspecified status = Testing?" option
            // It does not attempt to do any status checking, because the icon will be rewritten on the next poll

            PrinterStatusIDType statusID = 0;
            PrinterType ptType = PrinterType.Unknown;

            string icon = "";
            int stringID = 0;

            DeviceDB pDB = new DeviceDB(GS.Dsn);
            using (IDataReader pInfo = pDB.getAllDevices())
            {
                while (pInfo.Read())
                {
                    statusID = (PrinterStatusIDType)getDBInt64(pInfo, "p_statusID");
                    ptType = (PrinterType)getDBInt32(pInfo, "p_type");
                    // stringID and icon are reused across rows; this is only correct because
                    // getIconAndStatusStringID always sets both before returning.
                    getIconAndStatusStringID(ptType, statusID, ref stringID, ref icon);
                    pDB.updateDeviceIcon(getDBInt32(pInfo, "p_printerID"), icon, stringID);
                }
            }

        }

    }
}
