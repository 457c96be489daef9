/*
 * Runs supplies-activation operations against printers and keeps the device database in step with
 * them. LoadsuppliesActivationInformationAndStoreIntoDB checks an XML list of capable sysObjectIDs
 * against its XSD, replaces the stored capable-ID table with the list's rows, and renames the file
 * so it is imported once. GetSuppliesActivationInfo uses that table to choose which printers to
 * query, then writes each printer's service table to the database through UpdateDB. The PIN, reset
 * and timer setters share one pattern: map each printer ID to an ArrayList holding a DiscoveryInfo
 * read from the database plus a settings value, pass the whole Hashtable to
 * CXrxDeviceInfo.GetDeviceInfo, and read each printer's success from the DiscoveryInfo status that
 * comes back.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using Obrefen.CWW.Discovery;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Xml;
using System.Xml.Schema;
using System.EnterpriseServices;

namespace Obrefen.CWW.CWWLib.SuppliesActivation
{ 
    /// <summary>
    /// Requires a transaction at read-committed isolation; the attribute takes effect when the
    /// class runs as a COM+ serviced component.
    /// </summary>
    [Transaction(TransactionOption.Required, Isolation = TransactionIsolationLevel.ReadCommitted)]
    public class SuppliesActivation : Base
    {
        /// <summary>
        /// Enumeration for DeactivationTechniques
        /// </summary>
        public enum DeactivationTechnique
        {
            /// <summary>
            /// Technique not initialized
            /// </summary>
            NotInitialized = 0,
            /// <summary>
            /// Deactivate using SuppliesActivationTimer
            /// </summary>
            Timer,
            /// <summary>
            /// Deactivate using SuppliesActivationReset
            /// </summary>
            Reset
        }

        // Activate: 1    Deactivate: 2
        public const int SUPPLIES_ACTIVATION_ENABLE_VALUE = 1;
        /// <summary>
        /// DeactivateSupplies passes this as the reset value for the Reset technique.
        /// </summary>
        public const int SUPPLIES_ACTIVATION_DISABLE_VALUE = 2;
        /// <summary>
        /// The constructor always overwrites this with GS.gs_ppTimer, so after construction the
        /// value comes from the settings and not from this literal.
        /// </summary>
        public int SUPPLIES_ACTIVATION_INITIAL_TIMER_VALUE = 5184000;
        /// <summary>
        /// The timer value that DeactivateSupplies sends for Timer and for every other technique
        /// except Reset, NotInitialized included.
        /// </summary>
        public int SUPPLIES_DEACTIVATION_TIMER_VALUE = 5;
        /// <summary>
        /// Compared with the runtime simple type name of each object that GetDeviceInfo returns, to
        /// pick out service tables.
        /// </summary>
        public const string PrinterServiceTableName = "PrinterServiceTable";
        /// <summary>
        /// Static, so one lock guards the import for every instance in the process.
        /// </summary>
        private static object xmlLock = new object();
        /// <summary>
        /// Once this is true, later calls in the same process skip the import even if a new XML
        /// file appears, until the process restarts.
        /// </summary>
        private static bool isXMLLoaded = false;

        public SuppliesActivation(IGlobalSettings GS)
            : base(GS)
        {
            SUPPLIES_ACTIVATION_INITIAL_TIMER_VALUE = GS.gs_ppTimer;
        }

        /// <summary>
        /// The schema validation callback throws only for errors. It rethrows the
        /// XmlSchemaException carried in args, which the loader catches, and it ignores warnings.
        /// </summary>
        public void ShowCompileErrors(object sender, ValidationEventArgs args)
        {
            if (args.Severity == XmlSeverityType.Error) throw args.Exception;
        }

        public void LoadsuppliesActivationInformationAndStoreIntoDB()
        {
            // Serializes the whole read-import-rename sequence, so two callers cannot both import
            // the file or race on the rename.
            lock (xmlLock)
            {
                try
                {
                    string xmlFilePath = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "PinCapableSysObjectIDsList.xml";
                    // The .old copy keeps the last file that was imported successfully.
                    string xmlFilePathOld = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "PinCapableSysObjectIDsList.xml.old";
                    bool invalidXMLSchema = false;
                    ValidationEventHandler eventHandler = new ValidationEventHandler(ShowCompileErrors);
                    if (!isXMLLoaded && File.Exists(xmlFilePath))
                    {
                        try
                        {
                            XmlDocument xsdDocument = new XmlDocument();
                            // With no resolver, loading does not fetch external resources such as
                            // DTDs or entities referenced by the file.
                            xsdDocument.XmlResolver = null;
                            xsdDocument.Load(xmlFilePath);
                            xsdDocument.Schemas.Add(null, AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "PinCapableSysObjectIDsList.xsd");
                            ValidationEventHandler handler = new ValidationEventHandler(ShowCompileErrors);
                            // Validation calls ShowCompileErrors for each problem. The first error
                            // throws, which lands in the catches below and sets invalidXMLSchema.
                            xsdDocument.Validate(handler);
                        }
                        catch (XmlException e)
                        {
                            ErrorLog.getInstance().logError("Pincapable list xml is not valid xml!", e);
                            invalidXMLSchema = true;
                        }
                        catch (XmlSchemaException e)
                        {
                            ErrorLog.getInstance().logError("Pincapable device xml schema validation failed!", e);
                            invalidXMLSchema = true;
                        }
                    }
                    // Imports only when the file exists, nothing has been loaded yet and
                    // validation passed. An invalid file is neither moved nor flagged as loaded,
                    // so the next call checks it again.
                    if (!isXMLLoaded && File.Exists(xmlFilePath) && !invalidXMLSchema)
                    {
                        PinCapableSysObjectIds obj = new PinCapableSysObjectIds(GS.Dsn);
                        // Existing entries are cleared first, so the table ends up mirroring only
                        // the file's rows.
                        obj.DeleteAllEntries();
                        XElement xmlDoc = XElement.Load(xmlFilePath, LoadOptions.None);
                        // Descendants visits every element below the root at any depth. Each one
                        // is treated as an entry whose trimmed text is the sysObjectID.
                        foreach (var row in xmlDoc.Descendants())
                        {
                            try
                            {
                                string sysObjectID = row.Value.Trim();
                                XAttribute attr = row.Attribute("SuppliesActivationCapable");
                                // Convert.ToBoolean accepts True or False in any letter case. Any
                                // other text throws FormatException, and the catch below then
                                // drops only that row.
                                bool supplies_Activation_capable = Convert.ToBoolean(attr.Value.Trim());
                                XAttribute isSixPinCapableAttr = row.Attribute("IsSixPinCapable");
                                bool isSixPinCapable = false;
                                // The attribute is optional: when it is absent or empty the row is
                                // stored as not six-pin capable. Its text is read only when the
                                // XAttribute conversion yields true, so a false value also ends as
                                // false.
                                if (isSixPinCapableAttr != null && isSixPinCapableAttr.Value.Length > 0 && (bool)isSixPinCapableAttr)
                                {
                                    isSixPinCapable = Convert.ToBoolean(isSixPinCapableAttr.Value.Trim());
                                }
                                obj.InsertSyObjectID(sysObjectID, supplies_Activation_capable, isSixPinCapable);
                            }
                            catch (XmlException xmlEx)
                            {
                                // Per-row failures are logged and the loop continues with the next
                                // element, so one bad row does not stop the import.
                                ErrorLog.getInstance().logError(xmlEx);
                            }
                            catch (FormatException fEx)
                            {
                                ErrorLog.getInstance().logError(fEx);
                            }
                        }
                        //role the file name
                        if (File.Exists(xmlFilePathOld))
                        {
                            // File.Move throws IOException when the destination already exists, so
                            // the previous .old file is removed first.
                            File.Delete(xmlFilePathOld);
                        }
                        File.Move(xmlFilePath, xmlFilePathOld);
                        // The flag is set only after the rename succeeds. If Move throws, the
                        // IOException is caught below, the flag stays false and the next call
                        // imports again.
                        isXMLLoaded = true;
                        if (File.Exists(xmlFilePath))
                        {
                            File.Delete(xmlFilePath);
                        }
                    }
                }
                catch (ArgumentException e)
                {
                    // The listed exception types are logged and swallowed, so the caller gets no
                    // failure signal from them; other exception types still propagate.
                    ErrorLog.getInstance().logError(e);
                }
                catch (NotSupportedException e)
                {
                    ErrorLog.getInstance().logError(e);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    ErrorLog.getInstance().logError(e);
                }
                catch (MemberAccessException e)
                {
                    ErrorLog.getInstance().logError(e);
                }
                catch (System.Runtime.InteropServices.InvalidComObjectException e)
                {
                    ErrorLog.getInstance().logError(e);
                }
                catch (System.Runtime.InteropServices.COMException e)
                {
                    ErrorLog.getInstance().logError(e);
                }
                catch (System.TypeLoadException e)
                {
                    ErrorLog.getInstance().logError(e);
                }
                catch (System.IO.IOException e)
                {
                    ErrorLog.getInstance().logError(e);
                }
            }
        }

        /// <summary>
        /// Queries only printers whose stored sysObjectID is marked PIN capable and records the
        /// reply in the device database. Other printers are marked not capable immediately, without
        /// being contacted.
        /// </summary>
        public void GetSuppliesActivationInfo(List<int> printerIDs)
        {
            PrinterServiceTable pst = new PrinterServiceTable();

            Hashtable allInfo = new Hashtable();
            PinCapableSysObjectIds pinCapableIDs = new PinCapableSysObjectIds(GS.Dsn);
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            foreach (int pid in printerIDs)
            {
                // A repeated ID is skipped once a capable entry exists for it. A non-capable ID is
                // never added to allInfo, so a repeat of it updates the database again.
                if (!allInfo.ContainsKey(pid))
                {
                    ArrayList arrayListDevInfo = new ArrayList();
                    DiscoveryInfo di = GetPrinterDiscoveryInfo(pid);
                    bool pinCapable = false;
                    // A printer with no sysObjectID keeps pinCapable false and takes the
                    // not-capable branch.
                    if (di.SysObjID != null)
                    {
                        pinCapable = pinCapableIDs.GetvalueBySysObjectId(di.SysObjID);
                    }
                    if (!pinCapable)
                    {
                        // These are the same values (2, 0, -1) that UpdateDB writes for a printer
                        // whose service entries include no PIN service.
                        deviceDB.UpdatePagePackInfo(pid, 2, 0, -1);
                    }
                    else
                    {
                        arrayListDevInfo.Add(di);
                        allInfo.Add(pid, arrayListDevInfo);
                    }
                }
            }
            long capabilitySetChange = 8796093022208L;

            CXrxDeviceInfo deviceInfo = Common.getDeviceInfo(GS);
            // After this call the loop below reads each printer's list from allInfo and looks for
            // PrinterServiceTable objects in it.
            deviceInfo.GetDeviceInfo(ref allInfo, capabilitySetChange);
            deviceInfo.Cleanup();

            //if a printer was not supports six pin we don't perform db operations
            foreach (int pid in printerIDs)
            {
                // Printers that were never added, the non-capable ones, give null from the
                // Hashtable indexer and get no UpdateDB call.
                ArrayList deviceInformation = (ArrayList)allInfo[pid];
                if (deviceInformation != null)
                {
                    for (int i = 0; i < deviceInformation.Count; i++)
                    {
                        // Matching uses the simple type name, and every service table in the list
                        // is passed to UpdateDB.
                        if (deviceInformation[i].GetType().Name == PrinterServiceTableName)
                        {
                            pst = (PrinterServiceTable)deviceInformation[i];
                            UpdateDB(pid, pst);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends each printer its PIN in one batched GetDeviceInfo call and reports, per printer,
        /// whether its DiscoveryInfo came back with Stat_OkResponse. An empty input returns an
        /// empty dictionary without contacting any device.
        /// </summary>
        public Dictionary<int, bool> SetSuppliesActivationPin(Dictionary<int, string> printerIDsAndPins)
        {
            bool success = false;
            Dictionary<int, bool> successList = new Dictionary<int, bool>();

            if (printerIDsAndPins.Count > 0)
            {

                Hashtable allDeviceInfo = new Hashtable();

                foreach (var printerIDsAndPin in printerIDsAndPins)
                {
                    // If the database has no row for the ID, the DiscoveryInfo carries only
                    // PrinterID and its addresses keep their defaults.
                    DiscoveryInfo discoveryInfo = GetPrinterDiscoveryInfo(printerIDsAndPin.Key);

                    ArrayList settings = new ArrayList();
                    settings.Add(discoveryInfo);

                    SetSuppliesActivationPIN suppliesActivationPIN = default(SetSuppliesActivationPIN);
                    suppliesActivationPIN.pin = printerIDsAndPin.Value;
                    settings.Add(suppliesActivationPIN);

                    // Hashtable.Add throws ArgumentException on a repeated key; the keys here come
                    // from a dictionary and are therefore unique.
                    allDeviceInfo.Add(printerIDsAndPin.Key, settings);
                }

                long capabilitySetChange = 17592186044416L;
                CXrxDeviceInfo deviceInfo = Common.getDeviceInfo(GS);
                deviceInfo.GetDeviceInfo(ref allDeviceInfo, capabilitySetChange);
                deviceInfo.Cleanup();
                foreach (int pid in printerIDsAndPins.Keys)
                {
                    success = false;
                    ArrayList deviceInformation = (ArrayList)allDeviceInfo[pid];
                    if (deviceInformation == null)
                    {
                        success = false;
                    }
                    // The first DiscoveryInfo in the list decides the result, and the break
                    // ignores any entries after it.
                    for (int i = 0; i < deviceInformation.Count; i++)
                    {
                        string deviceInfoType = deviceInformation[i].GetType().Name;
                        if (deviceInfoType == typeof(DiscoveryInfo).Name)
                        {
                            DiscoveryInfo di = (DiscoveryInfo)deviceInformation[i];
                            if (di.Status == CTalriraDevStatus.Stat_OkResponse)
                            {
                                success = true;
                            }
                            break;
                        }
                    }
                    successList.Add(pid, success);
                }
            }
            return successList;
        }

        /// <summary>
        /// Reset sends SUPPLIES_ACTIVATION_DISABLE_VALUE through SetSuppliesActivationReset. Every
        /// other technique, NotInitialized included, sends SUPPLIES_DEACTIVATION_TIMER_VALUE
        /// through SetSuppliesActivationTimer. When one of the listed exceptions is caught, it is
        /// logged as a warning and the empty dictionary is returned, so callers can see missing
        /// keys.
        /// </summary>
        public Dictionary<int, bool> DeactivateSupplies(List<int> printerIDs, DeactivationTechnique technique)
        {
            Dictionary<int, bool> successList = new Dictionary<int, bool>();
            try
            {
                switch (technique)
                {
                    case SuppliesActivation.DeactivationTechnique.Reset:
                        successList = SetSuppliesActivationReset(printerIDs, SUPPLIES_ACTIVATION_DISABLE_VALUE);
                        break;
                    default:
                        successList = SetSuppliesActivationTimer(printerIDs, SUPPLIES_DEACTIVATION_TIMER_VALUE);
                        break;
                }
            }
            catch (ArgumentException aex)
            {
                ErrorLog.getInstance().logInfo(string.Format("DeactivationTechnique : {0} :" + aex.Message + "\n" + aex.StackTrace, technique.ToString()), Verbosity.Warning, typeof(SuppliesActivation).Name);
            }
            catch (NotSupportedException nex)
            {
                ErrorLog.getInstance().logInfo(string.Format("DeactivationTechnique : {0} :" + nex.Message + "\n" + nex.StackTrace, technique.ToString()), Verbosity.Warning, typeof(SuppliesActivation).Name);
            }
            catch (System.Reflection.TargetInvocationException tiex)
            {
                ErrorLog.getInstance().logInfo(string.Format("DeactivationTechnique : {0} :" + tiex.Message + "\n" + tiex.StackTrace, technique.ToString()), Verbosity.Warning, typeof(SuppliesActivation).Name);
            }
            catch (MemberAccessException maex)
            {
                ErrorLog.getInstance().logInfo(string.Format("DeactivationTechnique : {0} :" + maex.Message + "\n" + maex.StackTrace, technique.ToString()), Verbosity.Warning, typeof(SuppliesActivation).Name);
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException iex)
            {
                ErrorLog.getInstance().logInfo(string.Format("DeactivationTechnique : {0} :" + iex.Message + "\n" + iex.StackTrace, technique.ToString()), Verbosity.Warning, typeof(SuppliesActivation).Name);
            }
            catch (System.Runtime.InteropServices.COMException cex)
            {
                ErrorLog.getInstance().logInfo(string.Format("DeactivationTechnique : {0} :" + cex.Message + "\n" + cex.StackTrace, technique.ToString()), Verbosity.Warning, typeof(SuppliesActivation).Name);
            }
            catch (System.TypeLoadException tex)
            {
                ErrorLog.getInstance().logInfo(string.Format("DeactivationTechnique : {0} :" + tex.Message + "\n" + tex.StackTrace, technique.ToString()), Verbosity.Warning, typeof(SuppliesActivation).Name);
            }
            return successList;
        }

        /// <summary>
        /// Follows the same batch pattern as SetSuppliesActivationPin, carrying resetVal in each
        /// printer's settings. A repeated ID in printerIDs makes Hashtable.Add throw
        /// ArgumentException, which DeactivateSupplies catches and logs.
        /// </summary>
        public Dictionary<int, bool> SetSuppliesActivationReset(List<int> printerIDs, int resetVal)
        {
            bool success = false;
            Dictionary<int, bool> SuccessList = new Dictionary<int, bool>();

            if (printerIDs.Count > 0)
            {

                Hashtable allDeviceInfo = new Hashtable();
                //for each printerID, get all the info related to that printer from DB
                foreach (var printerId in printerIDs)
                {
                    DiscoveryInfo discoveryInfo = GetPrinterDiscoveryInfo(printerId);

                    ArrayList settings = new ArrayList();
                    settings.Add(discoveryInfo);

                    SetSuppliesActivationReset resetActivation = default(SetSuppliesActivationReset);
                    resetActivation.resetVal = resetVal;
                    settings.Add(resetActivation);

                    allDeviceInfo.Add(printerId, settings);
                }

                long capabilitySetChange = 35184372088832L;
                CXrxDeviceInfo deviceInfo = Common.getDeviceInfo(GS);
                deviceInfo.GetDeviceInfo(ref allDeviceInfo, capabilitySetChange);
                deviceInfo.Cleanup();
                foreach (int pid in printerIDs)
                {
                    success = false;
                    ArrayList deviceInformation = (ArrayList)allDeviceInfo[pid];
                    if (deviceInformation == null)
                    {
                        success = false;
                    }
                    for (int i = 0; i < deviceInformation.Count; i++)
                    {
                        string deviceInfoType = deviceInformation[i].GetType().Name;
                        // The literal matches typeof(DiscoveryInfo).Name, which the sibling
                        // methods use, only as long as the class keeps that name.
                        if (deviceInfoType == "DiscoveryInfo")
                        {
                            DiscoveryInfo di = (DiscoveryInfo)deviceInformation[i];
                            if (di.Status == CTalriraDevStatus.Stat_OkResponse)
                            {
                                success = true;
                            }
                            break;
                        }

                    }
                    SuccessList.Add(pid, success);
                }
            }
            return SuccessList;
        }

        /// <summary>
        /// Accepts any ICollection, so both lists and dictionary key collections work. timerVal is
        /// sent to every printer unchanged, and a repeated ID throws ArgumentException at the
        /// Hashtable.Add below.
        /// </summary>
        public Dictionary<int, bool> SetSuppliesActivationTimer(ICollection<int> printerIDs, int timerVal)
        {
            bool success = false;
            Dictionary<int, bool> isSupplieActivationEnabled = new Dictionary<int, bool>();
            if (printerIDs.Count > 0)
            {

                Hashtable allDeviceInfo = new Hashtable();
                //for each printerID, get all the info related to that printer from DB
                foreach (var printerId in printerIDs)
                {
                    DiscoveryInfo discoveryInfo = GetPrinterDiscoveryInfo(printerId);

                    ArrayList settings = new ArrayList();
                    settings.Add(discoveryInfo);

                    SetSuppliesActivationTimer timerActivation = default(SetSuppliesActivationTimer);
                    timerActivation.timerVal = timerVal;
                    settings.Add(timerActivation);

                    allDeviceInfo.Add(printerId, settings);
                }

                long capabilitySetChange = 70368744177664L;
                CXrxDeviceInfo deviceInfo = Common.getDeviceInfo(GS);
                deviceInfo.GetDeviceInfo(ref allDeviceInfo, capabilitySetChange);
                deviceInfo.Cleanup();
                foreach (int pid in printerIDs)
                {
                    success = false;
                    ArrayList deviceInformation = (ArrayList)allDeviceInfo[pid];
                    if (deviceInformation == null)
                    {
                        success = false;
                    }
                    for (int i = 0; i < deviceInformation.Count; i++)
                    {
                        string deviceInfoType = deviceInformation[i].GetType().Name;
                        if (deviceInfoType == typeof(DiscoveryInfo).Name)
                        {
                            DiscoveryInfo di = (DiscoveryInfo)deviceInformation[i];
                            if (di.Status == CTalriraDevStatus.Stat_OkResponse)
                            {
                                success = true;
                            }
                            break;
                        }
                    }
                    isSupplieActivationEnabled.Add(pid, success);
                }
            }
            return isSupplieActivationEnabled;
        }

        /// <summary>
        /// Walks the service entries and writes three flags for each one until an entry names one
        /// of the two PIN services, compared case-insensitively. For example, entries [other
        /// service, PIN service with status Update] write (2,0,-1) and then (1,1,0), and the loop
        /// stops there. With no matching entry the last write is (2,0,-1). A null or empty list
        /// writes nothing.
        /// </summary>
        public void UpdateDB(int printerID, PrinterServiceTable pst)
        {
            if (pst.ServiceEntries != null && pst.ServiceEntries.Count > 0)
            {
                foreach (PrinterServiceEntry serviceEntry in pst.ServiceEntries)
                {
                    int isSKSPinPagePack = -1;
                    int isSupportSixDigitPin = -1;
                    int isPPConfigured = -1;
                    if (serviceEntry.xcmSvcMonServiceName.ToLower() == ("Remote PagePack PIN Service").ToLower() ||
                        serviceEntry.xcmSvcMonServiceName.ToLower() == ("PagePack PIN service").ToLower())
                    {
                        // Only the third flag depends on the status: NewActivated gives 1, Update
                        // gives 0, and any other status gives -1.
                        switch (serviceEntry.xcmSvcMonServiceStatusNew)
                        {
                            // SERVICE_NEW_ACTIVATED
                            case eServiceDetailStatus.CXrxServiceStatus_NewActivated:
                                isSKSPinPagePack = 1;
                                isSupportSixDigitPin = 1;
                                isPPConfigured = 1;
                                break;

                            // SERVICE_UPDATED
                            case eServiceDetailStatus.CXrxServiceStatus_Update:
                                isSKSPinPagePack = 1;
                                isSupportSixDigitPin = 1;
                                isPPConfigured = 0;
                                break;

                            // MSN Data is not available   //new CRRX build don't have instance for service if it is not available.
                            // CXrxServiceStatus_Unknown
                            default:
                                isSKSPinPagePack = 1;
                                isSupportSixDigitPin = 1;
                                isPPConfigured = -1;
                                break;
                        }
                    }
                    else
                    {
                        isSKSPinPagePack = 2;
                        isSupportSixDigitPin = 0;
                        isPPConfigured = -1;
                    }
                    DeviceDB devicedb = new DeviceDB(GS.Dsn);
                    devicedb.UpdatePagePackInfo(printerID, isSKSPinPagePack, isSupportSixDigitPin, isPPConfigured);
                    // Stops at the first matching service, so its values are the last ones written
                    // for this printer.
                    if (isSKSPinPagePack == 1) break;
                    
                }
            }
        }

        /// <summary>
        /// Builds the DiscoveryInfo that the batch calls send, from the printer's database row. The
        /// using block disposes the reader whether or not a row was found.
        /// </summary>
        private DiscoveryInfo GetPrinterDiscoveryInfo(int printerID)
        {
            DiscoveryInfo discoveryInfo = new DiscoveryInfo();
            discoveryInfo.PrinterID = printerID;
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            using (System.Data.IDataReader prdr = deviceDB.getDeviceByPrinterID(printerID))
            {
                // Only the first row is read. With no row, IPAddress, IPXAddress, MACAddr and
                // SysObjID keep their defaults.
                if (prdr.Read())
                {
                    discoveryInfo.IPAddress = Common.getDBString(prdr, "p_ipAddress");
                    discoveryInfo.IPXAddress = Common.getDBString(prdr, "p_ipxAddress");
                    discoveryInfo.MACAddr = Common.getDBString(prdr, "p_macAddress");
                    discoveryInfo.SysObjID = Common.getDBString(prdr, "p_sysObjectID");
                }
            }
            return discoveryInfo;
        }

    }
}
