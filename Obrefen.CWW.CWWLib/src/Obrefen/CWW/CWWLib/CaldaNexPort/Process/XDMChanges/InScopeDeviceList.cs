using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using System.ServiceModel.Channels;
using CaldaNex.Process;
using CaldaNex.ConstantsLib;
using CaldaNex.Utilities;
using CaldaNex.Process.CommunicationProxy;
using CaldaNex.Process.DeviceManager;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.SuppliesActivation;
using System.Linq;
using CommandType = Obrefen.GALDELOR.RemoteDeviceManagement.CommandType;

namespace Obrefen.CWW.CWWLib.CaldaNexPort.Process.XDMChanges
{
    public class InScopeDeviceList
    {
        /// <summary>
        /// Filled by ProcessInScopeAssetList and never cleared, so reusing an instance for a second
        /// load adds onto the previous results.
        /// </summary>
        private List<int> pulledDownInScopePrinters = new List<int>();
        private List<int> pulledDownOutOfScopePrinters = new List<int>();

        public List<int> KeptPrinterIds
        {
            get { return pulledDownInScopePrinters; }
            set { pulledDownInScopePrinters = value; }
        }

        public List<int> RemovedPrinterIds
        {
            get { return pulledDownOutOfScopePrinters; }
            set { pulledDownOutOfScopePrinters = value; }
        }

        private List<int> previousInscopePrinters = null;
        private List<int> transitionedOutPrinters = new List<int>();


        PrinterDataContainer[] printers = null;

        IGlobalSettings gs = null;

        private Verbosity verbosity = Verbosity.LOW;


        public InScopeDeviceList( IGlobalSettings gs )
        {
            this.gs = gs;

        }

        /// <summary>
        /// Runs one full pull: records the current in-scope set, fetches the remote list, applies
        /// it and marks the command's final status. Returns false on any failure.
        /// </summary>
        public bool LoadInScopeAssets()
        {
            ErrorLog.getInstance().logInfo("Inscope asset list retrieval started.");
            bool success = false;

            // Captured before the pull so printers that drop out of the new list entirely can be
            // found afterwards; must run before ProcessInScopeAssetList fills the pulled-down
            // lists.
            previousInscopePrinters = GetPrintersByScope(true);

            GetAssetCommandType rqstType = new GetAssetCommandType();
            rqstType.id = Guid.NewGuid().ToString();
            try
            {

                success = GetInScopeAssets(rqstType);
                if (success)
                {
                    success = ProcessInScopeAssetList(printers);
                }

                if (success) CommandInterpreterDB.UpdateCommandStatus(rqstType.id, CommandStatusDesc.Succeeded);
                else CommandInterpreterDB.UpdateCommandStatus(rqstType.id, CommandStatusDesc.Failed);
            }
            catch (SqlException ex)
            {
                ErrorLog.getInstance().logError("LoadInscopeAssets Failed while retrieving / processing data.", ex);
                CommandInterpreterDB.UpdateCommandStatus(rqstType.id, CommandStatusDesc.Failed);
                gs.gs_xcgRegistrationError = 5;
                success = false;
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logError("LoadInscopeAssets Failed while retrieving / processing data.", ex);
                CommandInterpreterDB.UpdateCommandStatus(rqstType.id, CommandStatusDesc.Failed);
                gs.gs_xcgRegistrationError = 5;
                success = false;
            }
            catch (OverflowException ex)
            {
                ErrorLog.getInstance().logError("LoadInscopeAssets Failed while retrieving / processing data.", ex);
                CommandInterpreterDB.UpdateCommandStatus(rqstType.id, CommandStatusDesc.Failed);
                gs.gs_xcgRegistrationError = 5;
                success = false;
            }

            ErrorLog.getInstance().logInfo("Inscope asset list retrieval completed.");
            return success;
        }

        private bool ProcessInScopeAssetList(PrinterDataContainer[] printers)
        {
            bool success = true;

            DeviceDB deviceDB = new DeviceDB(gs.Dsn);

            string deviceID;
            string deviceGUID;
            string serialNumber;
            // Declared outside the loop, so it keeps the previous entry's value; every path that
            // reaches the check below assigns it first.
            int printerId = 0;
            PrinterIdentificationType printerIdentificationType;
            int printerLength = (printers == null) ? 0 : printers.Length;

            // Each entry is processed in its own try so one bad entry is logged and marks the run
            // failed while the rest are still applied.
            for (int k = 0; k < printerLength; k++)
            {
                serialNumber = "";
                try
                {
                    printerIdentificationType = printers[k].printer.printerIdentification;
                    deviceID = printers[k].associationId;
                    deviceGUID = printerIdentificationType.uniqueId;
                    serialNumber = printerIdentificationType.serialNumber;
                    if (!String.IsNullOrEmpty(deviceGUID))
                    {
                        // A malformed unique id makes the Guid constructor throw FormatException,
                        // which is caught below with the other per-entry errors.
                        printerId = deviceDB.getPrinterIDByGUID(new Guid(deviceGUID));
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(serialNumber))
                        {
                            // The exact serial number is tried first; the scrubbed lookup runs
                            // only when the exact match returns -1 or 0, both treated as "not
                            // found".
                            printerId = deviceDB.getPrinterIDBySerialNumber(serialNumber);
                            if (printerId == -1 || printerId == 0)
                            {
                                printerId = deviceDB.getPrinterIDBySerialNumberScrubbed(serialNumber);
                            }
                        }
                        else
                        {
                            // An entry with neither a unique id nor a serial number cannot be
                            // matched to a local printer and is skipped without marking the run as
                            // failed.
                            continue;
                        }
                    }

                    if (printerId != -1 && printerId != 0)
                    {
                        // Runs for every matched printer, whether in or out of scope, so the
                        // association id and lockdown flag are recorded before the management
                        // state changes.
                        deviceDB.UpdateDeviceOnImport(printerId, deviceID, printerIdentificationType.lockDown);

                        if (printerIdentificationType.inScope)
                        {
                            {
                                DeviceFacade.StartManagingDevice(printerId, deviceID);
                                pulledDownInScopePrinters.Add(printerId);
                            }
                        }
                        else
                        {
                            DeviceFacade.StopManagingDevice(printerId);
                            pulledDownOutOfScopePrinters.Add(printerId);
                        }
                    }
                }
                catch (SqlException ex)
                {
                    ErrorLog.getInstance().logError("ProcessInScopeAssetList Failed while processing in scope list pulled down", ex);
                    success = false;
                }
                catch (ArgumentException ex)
                {
                    ErrorLog.getInstance().logError("ProcessInScopeAssetList Failed while processing in scope list pulled down", ex);
                    success = false;
                }
                catch (InvalidOperationException ex)
                {
                    ErrorLog.getInstance().logError("ProcessInScopeAssetList Failed while processing in scope list pulled down", ex);
                    success = false;
                }
                catch (FormatException ex)
                {
                    ErrorLog.getInstance().logError("ProcessInScopeAssetList Failed while processing in scope list pulled down", ex);
                    success = false;
                }
                catch (OverflowException ex)
                {
                    ErrorLog.getInstance().logError("ProcessInScopeAssetList Failed while processing in scope list pulled down", ex);
                    success = false;
                }
            }

            // Transition detection runs only when every entry was processed, because an entry
            // skipped by an exception would otherwise look as if it had left the list and be
            // wrongly unmanaged.
            if (success)
            {
                try
                {
                    // A printer that was in scope before but appears in neither the in-scope nor
                    // the out-of-scope part of the new list has left the list, so it stops being
                    // managed and is remembered for supplies deactivation.
                    foreach (int prev_inscope_printerId in previousInscopePrinters)
                    {
                        if (!pulledDownInScopePrinters.Contains(prev_inscope_printerId) &&
                            !pulledDownOutOfScopePrinters.Contains(prev_inscope_printerId))
                        {
                            transitionedOutPrinters.Add(prev_inscope_printerId);
                            DeviceFacade.StopManagingDevice(prev_inscope_printerId);
                        }
                    }
                }
                catch (ArgumentException ex)
                {
                    ErrorLog.getInstance().logError("ProcessInScopeAssetList Failed while processing transitioned out printers", ex);
                    success = false;
                }
                catch (IndexOutOfRangeException ex)
                {
                    ErrorLog.getInstance().logError("ProcessInScopeAssetList Failed while processing transitioned out printers", ex);
                    success = false;
                }
            }

            // Supplies work is queued only after a fully successful pass and only when the
            // entitlement allows it.
            if (ApplicationEntitlement.getInstance().SupportsSuppliesActivation)
            {
                if (success)
                {
                    ActivateDeactivateAssets();
                }
            }
            return success;
        }
        private byte[] GetInScopeAssetsCommand()
        {
            GetInScopeAssetsCommandType cmdType = new GetInScopeAssetsCommandType();
            CommandPkgType cmdPkg = new CommandPkgType();

            cmdPkg.command = new CommandType[1] { cmdType };
            string xmlRequest = XMLSerializerUtils.SerializeObject(cmdPkg);

            return Encoding.UTF8.GetBytes(xmlRequest);
        }
        private PrinterDataContainer[] ConvertRawPrinterData(byte[] Data)
        {
            // An empty array is returned for a null payload, an unparsable reply or an unexpected
            // return type, so a caller sees "no printers" rather than null.
            PrinterDataContainer[] Printers = new PrinterDataContainer[0];
            if (Data == null) return Printers;
            string xmlReply = Encoding.UTF8.GetString(Data);
            GetInScopeAssetsCommandReturnType ret = null;
            CommandReturnPkgType pkg = XMLSerializerUtils.DeserializeObject(xmlReply, typeof(CommandReturnPkgType)) as CommandReturnPkgType;
            if (pkg != null)
            {
                // Only the first status return is read; a null statusReturn throws
                // NullReferenceException.
                if (pkg.statusReturn.Length > 0)
                {
                    ret = pkg.statusReturn[0] as GetInScopeAssetsCommandReturnType;
                    if (ret != null) Printers = ret.returnParameters;
                }
            }
            return Printers;
        }
        private bool GetInScopeAssets(GetAssetCommandType cmdType)
        {

            //add-in the command version 1.0
            try
            {
                cmdType.version = "1.0";

                CommandInterpreterDB.AddCommandToQueue(cmdType, ActionLogConstants.ActionSource.XCG, "Obrefen.GALDELOR.RemoteDeviceManagement.GetAssetCommandType", "");
                string failDesc = "";
                // The command is queued and marked pending before polling; LoadInScopeAssets later
                // marks it succeeded or failed by the same id.
                CommandInterpreterDB.UpdateCommandStatus(cmdType.id, CommandStatusDesc.Pending);

                byte[][] dataArray = CommunicationManager.Instance().PollForData("GALDELOR_XDM_AssetQuery", GetInScopeAssetsCommand());

                StringBuilder printerIDs = new StringBuilder();
                // Only the first reply is used; an empty reply array makes the index throw
                // IndexOutOfRangeException, which is caught below and marks the command failed.
                printers = ConvertRawPrinterData(dataArray[0]);

                // Clears the registration error code once data was received; the failure paths set
                // it to 5.
                gs.gs_xcgRegistrationError = 0;
                return true;
            }
            catch (SqlException ex)
            {
                ErrorLog.getInstance().logError("GetInScopeAssets Failed while retrieving data.", ex);
                CommandInterpreterDB.UpdateCommandStatus(cmdType.id, CommandStatusDesc.Failed);
                gs.gs_xcgRegistrationError = 5;
                return false;
            }
            catch (IndexOutOfRangeException ex)
            {
                ErrorLog.getInstance().logError("GetInScopeAssets Failed while retrieving data.", ex);
                CommandInterpreterDB.UpdateCommandStatus(cmdType.id, CommandStatusDesc.Failed);
                gs.gs_xcgRegistrationError = 5;
                return false;
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logError("GetInScopeAssets Failed while retrieving data.", ex);
                CommandInterpreterDB.UpdateCommandStatus(cmdType.id, CommandStatusDesc.Failed);
                gs.gs_xcgRegistrationError = 5;
                return false;
            }
        }

        private List<int> GetPrintersByScope(bool inscope)
        {
            List<int> printerIds = new List<int>();
            DeviceDB devDb = new DeviceDB(gs.Dsn);
            using (System.Data.IDataReader reader = devDb.GetPrintersByScope(inscope))
            {
                while (reader.Read())
                {
                    printerIds.Add(reader.GetInt32(reader.GetOrdinal("p_printerID")));
                }
            }
            return printerIds;
        }

        /// <summary>
        /// For all in scope printers in the inscope list, add an entry to the supplies activation table.
        /// This entry will contain what the operation that needs to be performed is.
        /// For all out of scope printers in the out of scope list, add an entry to the supplies activation table.
        /// This entry will contain what the operation that needs to be performed is.
        /// Once the operations are added, the AMP will take action on the any printers for which supplies activation is in pending state.
        /// </summary>
        private void ActivateDeactivateAssets()
        {
            SuppliesActivationManager supAct = new SuppliesActivationManager(gs);
            SuppliesActivationDB supActDB = new SuppliesActivationDB(gs.Dsn);
            // Placeholders are action, printer id, activation status and previous activity.
            string logEntry = @"{0}: {1}, status: {2}, prev activity: {3}";
            string message = "";

            // Printers with no page-pack info stored locally are gathered once, without
            // duplicates, so their activation status can be fetched in one call before any
            // decisions are made.
            List<int> printerIdForPinStatus = new List<int>();
            foreach (int printerId in pulledDownInScopePrinters)
            {
                if (!supAct.PagePackInfoPresentInDb(printerId))
                {
                    printerIdForPinStatus.Add(printerId);
                }
            }
            foreach (int printerId in pulledDownOutOfScopePrinters)
            {
                if (!supAct.PagePackInfoPresentInDb(printerId))
                {
                    if (!printerIdForPinStatus.Contains(printerId))
                    {
                        printerIdForPinStatus.Add(printerId);
                    }
                }
            }
            foreach (int printerId in transitionedOutPrinters)
            {
                if (!supAct.PagePackInfoPresentInDb(printerId))
                {
                    if (!printerIdForPinStatus.Contains(printerId))
                    {
                        printerIdForPinStatus.Add(printerId);
                    }
                }
            }

            // Fills in the status that GetPINStatusFromDB reads below; must run before the
            // in-scope and out-of-scope passes.
            supAct.GetPrinterActivationStatus(printerIdForPinStatus);

            #region Process In-Scope printers
            if (pulledDownInScopePrinters != null)
            {
                if (pulledDownInScopePrinters.Count > 0)
                {
                    foreach (int printerId in pulledDownInScopePrinters)
                    {
                        try
                        {
                            if (supAct.IsPagePackPrinter(printerId, gs.Dsn))
                            {
                                SuppliesActivationActivity currActivity;
                                bool rowExists = supActDB.GetActivityForPrinter(printerId, out currActivity);
                                ActivationStatus currStatus = supAct.GetPINStatusFromDB(printerId);

                                // In scope: an activated printer is queued for refresh, and any
                                // other known status is queued for activation. An existing row
                                // already holding the wanted activity is left alone.
                                switch (currStatus)
                                {
                                    case ActivationStatus.Activated:
                                        if (rowExists)
                                        {
                                            if (currActivity != SuppliesActivationActivity.refresh)
                                            {
                                                supActDB.UpdateActivityWithCleanup(printerId, SuppliesActivationActivity.refresh);
                                                message = string.Format(logEntry, "Printer set to refresh", printerId.ToString(), currStatus.ToString(), currActivity.ToString());
                                                ErrorLog.getInstance().logInfo(message, verbosity, typeof(InScopeDeviceList).Name);
                                            }
                                            else
                                            {
                                                message = string.Format(logEntry, "No op", printerId.ToString(), currStatus.ToString(), currActivity.ToString());
                                                ErrorLog.getInstance().logInfo(message, verbosity, typeof(InScopeDeviceList).Name);
                                            }
                                        }
                                        else
                                        {
                                            supActDB.AddRow(printerId, SuppliesActivationActivity.refresh);
                                            // currActivity is only what GetActivityForPrinter set
                                            // when no row exists, so the "prev activity" in this
                                            // log may not reflect a real row.
                                            message = string.Format(logEntry, "Printer row added for refresh", printerId.ToString(), currStatus.ToString(), currActivity.ToString());
                                            ErrorLog.getInstance().logInfo(message, verbosity, typeof(InScopeDeviceList).Name);
                                        }
                                        break;
                                    case ActivationStatus.Unknown:
                                    case ActivationStatus.Deactivated:
                                    case ActivationStatus.NotCapable:
                                    case ActivationStatus.NoService:
                                        if (rowExists)
                                        {
                                            if (currActivity != SuppliesActivationActivity.activate)
                                            {
                                                supActDB.UpdateActivityWithCleanup(printerId, SuppliesActivationActivity.activate);
                                                message = string.Format(logEntry, "Printer set to activate", printerId.ToString(), currStatus.ToString(), currActivity.ToString());
                                                ErrorLog.getInstance().logInfo(message, verbosity, typeof(InScopeDeviceList).Name);
                                            }
                                            else
                                            {
                                                message = string.Format(logEntry, "No op", printerId.ToString(), currStatus.ToString(), currActivity.ToString());
                                                ErrorLog.getInstance().logInfo(message, verbosity, typeof(InScopeDeviceList).Name);
                                            }
                                        }
                                        else
                                        {
                                            supActDB.AddRow(printerId, SuppliesActivationActivity.activate);
                                            message = string.Format(logEntry, "Printer row added for activation", printerId.ToString(), currStatus.ToString(), currActivity.ToString());
                                            ErrorLog.getInstance().logInfo(message, verbosity, typeof(InScopeDeviceList).Name);
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                message = string.Format(logEntry, "Printer does not support supplies activation", printerId.ToString(), "n/a", "n/a");
                                ErrorLog.getInstance().logInfo(message, verbosity, typeof(InScopeDeviceList).Name);
                            }
                        }
                        catch (ArgumentException ex)
                        {
                            ErrorLog.getInstance().logError("ActivateDeactivateAssets failed while processing in scope printer id: " + printerId, ex, typeof(InScopeDeviceList).Name);
                        }
                        catch (SqlException ex)
                        {
                            ErrorLog.getInstance().logError("ActivateDeactivateAssets failed while processing in scope printer id: " + printerId, ex, typeof(InScopeDeviceList).Name);
                        }
                        catch (InvalidOperationException ex)
                        {
                            ErrorLog.getInstance().logError("ActivateDeactivateAssets failed while processing in scope printer id: " + printerId, ex, typeof(InScopeDeviceList).Name);
                        }

                    }
                }
            }
            #endregion

            #region Process Out of Scope printers
            // Transitioned-out printers are merged into the out-of-scope list here, so they get
            // the same deactivation handling, and later checks against this list also see them.
            foreach (int printerid in transitionedOutPrinters)
            {
                pulledDownOutOfScopePrinters.Add(printerid);
            }

            if (pulledDownOutOfScopePrinters != null && pulledDownOutOfScopePrinters.Count > 0)
            {
                foreach (int printerId in pulledDownOutOfScopePrinters)
                {
                    try
                    {
                        if (supAct.IsPagePackPrinter(printerId, gs.Dsn))
                        {
                            SuppliesActivationActivity currActivity;
                            bool rowExists = supActDB.GetActivityForPrinter(printerId, out currActivity);
                            ActivationStatus currStatus = supAct.GetPINStatusFromDB(printerId);

                            // Out of scope: already deactivated is recorded as deactivation
                            // success and forces a data export; activated is queued for
                            // deactivation; the other statuses need no action.
                            switch (currStatus)
                            {
                                // A Deactivated row is written even when it already holds
                                // deactivation_success, because this uses UpdateActivity and not
                                // the cleanup variant.
                                case ActivationStatus.Deactivated:
                                    if (rowExists)
                                    {
                                        supActDB.UpdateActivity(printerId, SuppliesActivationActivity.deactivation_success);
                                        message = string.Format(logEntry, "Printer set to deactivation success", printerId.ToString(), currStatus.ToString(), currActivity.ToString());
                                        ErrorLog.getInstance().logInfo(message, verbosity, typeof(InScopeDeviceList).Name);
                                    }
                                    else
                                    {
                                        supActDB.AddRow(printerId, SuppliesActivationActivity.deactivation_success);
                                        message = string.Format(logEntry, "Printer row added for deactivation success", printerId.ToString(), currStatus.ToString(), currActivity.ToString());
                                        ErrorLog.getInstance().logInfo(message, verbosity, typeof(InScopeDeviceList).Name);
                                    }
                                    PrinterServicesDB pSvcDB = new PrinterServicesDB(gs.Dsn);
                                    pSvcDB.UpdateForcePrinterDataExportBit(printerId, true);
                                    break;
                                case ActivationStatus.Activated:
                                    if (rowExists)
                                    {
                                        if (currActivity != SuppliesActivationActivity.deactivation)
                                        {
                                            supActDB.UpdateActivityWithCleanup(printerId, SuppliesActivationActivity.deactivation);
                                            message = string.Format(logEntry, "Printer set to deactivation", printerId.ToString(), currStatus.ToString(), currActivity.ToString());
                                            ErrorLog.getInstance().logInfo(message, verbosity, typeof(InScopeDeviceList).Name);
                                        }
                                        else
                                        {
                                            message = string.Format(logEntry, "No op", printerId.ToString(), currStatus.ToString(), currActivity.ToString());
                                            ErrorLog.getInstance().logInfo(message, verbosity, typeof(InScopeDeviceList).Name);
                                        }
                                    }
                                    else
                                    {
                                        supActDB.AddRow(printerId, SuppliesActivationActivity.deactivation);
                                        message = string.Format(logEntry, "Printer row added for deactivation", printerId.ToString(), currStatus.ToString(), currActivity.ToString());
                                        ErrorLog.getInstance().logInfo(message, verbosity, typeof(InScopeDeviceList).Name);
                                    }
                                    break;
                                case ActivationStatus.Unknown:
                                case ActivationStatus.NotCapable:
                                case ActivationStatus.NoService:
                                    message = string.Format(logEntry, "No op", printerId.ToString(), currStatus.ToString(), currActivity.ToString());
                                    ErrorLog.getInstance().logInfo(message, verbosity, typeof(InScopeDeviceList).Name);
                                    break;
                            }
                        }
                        else
                        {
                            message = string.Format(logEntry, "Printer does not support supplies activation", printerId.ToString(), "n/a", "n/a");
                            ErrorLog.getInstance().logInfo(message, verbosity, typeof(InScopeDeviceList).Name);
                        }
                    }
                    catch (ArgumentException ex)
                    {
                        ErrorLog.getInstance().logError("ActivateDeactivateAssets failed while processing out of scope / transitioned out printer id: " + printerId, ex, typeof(InScopeDeviceList).Name);
                    }
                    catch (SqlException ex)
                    {
                        ErrorLog.getInstance().logError("ActivateDeactivateAssets failed while processing out of scope / transitioned out printer id: " + printerId, ex, typeof(InScopeDeviceList).Name);
                    }
                    catch (InvalidOperationException ex)
                    {
                        ErrorLog.getInstance().logError("ActivateDeactivateAssets failed while processing out of scope / transitioned out printer id: " + printerId, ex, typeof(InScopeDeviceList).Name);
                    }
                }
            }
            #endregion
            #region Handle "Don't Care" printers that don't have a record in qualifying activation Activitues table
            using (IDataReader rdr = new DeviceDB(gs.Dsn).getAllDevices())
            {
                while (rdr.Read())
                {
                    try
                    {
                        // Column 0 of getAllDevices is read as the printer id and must be an int,
                        // or the cast throws InvalidCastException, which is not in the filter
                        // below.
                        int printerId = (int)rdr[0];
                        // Every known printer that was neither kept nor removed in this pull,
                        // including transitioned-out ones merged above, has its pending activity
                        // reset to none, unless a deactivation is still pending.
                        if (!pulledDownInScopePrinters.Contains(printerId) && !pulledDownOutOfScopePrinters.Contains(printerId))
                        {
                            if (supActDB.IsPrinterPresent(printerId))
                            {
                                SuppliesActivationActivity currActivity = SuppliesActivationActivity.none;
                                supActDB.GetActivityForPrinter(printerId, out currActivity);
                                if (currActivity != SuppliesActivationActivity.deactivation)
                                {
                                    supActDB.UpdateActivityWithCleanup(printerId, SuppliesActivationActivity.none);
                                }
                            }
                        }
                    }
                    catch (Exception ex) when (ex is SqlException || ex is ArgumentException || ex is ArgumentNullException || ex is InvalidOperationException || ex is NullReferenceException || ex is ArgumentOutOfRangeException)
                    {
                        ErrorLog.getInstance().logError("ActivateDeactivateAssets failed while processing a don't care printer", ex, typeof(InScopeDeviceList).Name);
                    }
                }
            }
            #endregion
        }

    }
}
