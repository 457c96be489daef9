using System;
using System.IO;
using System.Configuration;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Runtime.InteropServices;
using Obrefen.Scheduler;
using MimeZo.SecurityProvider;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.CWWLib.SuppliesActivation;

namespace Obrefen.CWW.CWWLib.SuppliesActivation
{
    /// <summary>
    /// SuppliesActivation
    /// </summary>
    public class SuppliesActivationManager : Base
    {
        /// <summary>
        /// Bounds in milliseconds for the post-activation wait.
        /// </summary>
        private const int SLEEP_MIN = 0;
        private const int SLEEP_MAX = 6000;


        /// <summary>
        /// Shared by the property and the methods. It keeps the last value read from config and is
        /// consumed by DeactivatePrinter and PerformDeactivation.
        /// </summary>
        private SuppliesActivation.DeactivationTechnique techniqueSpecified = SuppliesActivation.DeactivationTechnique.NotInitialized;

        /// <summary>
        /// Initializes a new instance of the <see cref="SuppliesActivationManager"/> class.
        /// </summary>
        /// <param name="GS">The GS.</param>
        public SuppliesActivationManager(IGlobalSettings GS)
            : base(GS)
        {

        }
        /// <summary>
        /// Gets the deactivation technique.
        /// </summary>
        /// <value>The technique specified.</value>
        public SuppliesActivation.DeactivationTechnique TechniqueSpecified
        {
            get 
            {
                Configuration config = CommonConfigFileManager.GetConfiguration();
                AppSettingsSection appSettings = config.AppSettings;
                if (config.AppSettings != null)
                {
                    string technique = appSettings.Settings["SuppliesDeactivationTechnique"].Value;
                    if (!string.IsNullOrEmpty(technique))
                    {
                        try
                        {
                            // Parsing ignores case. An unparsable value falls back to Timer, while
                            // an empty value keeps whatever the field already held.
                            techniqueSpecified = (SuppliesActivation.DeactivationTechnique)Enum.Parse(typeof(SuppliesActivation.DeactivationTechnique), technique, true);
                        }
                        catch (ArgumentException ae)
                        {
                            ErrorLog.getInstance().logError("Unable to read deactivation technique from config", ae, typeof(SuppliesActivationManager).Name);
                            techniqueSpecified = SuppliesActivation.DeactivationTechnique.Timer; // send default
                        }
                        catch (OverflowException oe)
                        {
                            ErrorLog.getInstance().logError("Unable to read deactivation technique from config", oe, typeof(SuppliesActivationManager).Name);
                            techniqueSpecified = SuppliesActivation.DeactivationTechnique.Timer; // send default
                        }
                    }
                }
                return techniqueSpecified; 
            }
        }


        /// <summary>
        /// Actions the service invocation.
        /// </summary>
        /// <param name="poll"></param>
        public void ActivateDeactivatePrinters(bool poll)
        {
            int attemptInterval = 3; //hours
            Configuration config = CommonConfigFileManager.GetConfiguration();
            AppSettingsSection appSettings = config.AppSettings;
            if (config.AppSettings != null)
            {
                string interval = appSettings.Settings["SuppliesActivationAttemptInterval"].Value;
                if (!string.IsNullOrEmpty(interval))
                {
                    // A non-numeric value throws FormatException here, and this method does not
                    // catch it.
                    attemptInterval = Convert.ToInt32(interval);
                }
                string technique = appSettings.Settings["SuppliesDeactivationTechnique"].Value;
                if (!string.IsNullOrEmpty(technique))
                {
                    try
                    {
                        techniqueSpecified = (SuppliesActivation.DeactivationTechnique)Enum.Parse(typeof(SuppliesActivation.DeactivationTechnique), technique, true);
                    }
                    catch (ArgumentException ae)
                    {
                        ErrorLog.getInstance().logError("Unable to read deactivation technique from config", ae, typeof(SuppliesActivationManager).Name);
                        techniqueSpecified = SuppliesActivation.DeactivationTechnique.Timer; // send default
                    }
                    catch (OverflowException oe)
                    {
                        ErrorLog.getInstance().logError("Unable to read deactivation technique from config", oe ,typeof(SuppliesActivationManager).Name);
                        techniqueSpecified = SuppliesActivation.DeactivationTechnique.Timer; // send default
                    }
                }
            }
            SuppliesActivationDB suppliesActivationDB = new SuppliesActivationDB(GS.Dsn);
            Dictionary<int, DateTime?> activationList = suppliesActivationDB.GetPrintersByActivity(SuppliesActivationActivity.PinActivation);
            Dictionary<int, DateTime?> deactivationList = suppliesActivationDB.GetPrintersByActivity(SuppliesActivationActivity.PinPreDeactivation);
            // Returns before any device work when neither list has entries.
            if ((activationList.Count == 0) && (deactivationList.Count == 0))
            {
                return;
            }
            int totalItems = activationList.Count + deactivationList.Count;
            List<int> activateDevices = new List<int>();
            List<int> deactivateDevices = new List<int>();
            int activateLogCount = 0;
            int deactivateLogCount = 0;
            foreach (KeyValuePair<int, DateTime?> activationItem in activationList)
            {
                if (MustAttempt(activationItem.Value, attemptInterval, IntervalEnum.Hourly))
                {
                    activateDevices.Add(activationItem.Key);
                    activateLogCount++;
                }
                else
                {
                    string message = string.Format("Wait period({0} hours) for attempting activation of {1} not elapsed.", attemptInterval, activationItem.Key);
                    ErrorLog.getInstance().logInfo(message, Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
            }
            // All activations are finished, including the post-activation wait, before the
            // deactivation list is looked at.
            ActivatePrinters(activateDevices, true);
            foreach (KeyValuePair<int, DateTime?> deactivationItem in deactivationList)
            {
                if (MustAttempt(deactivationItem.Value, attemptInterval, IntervalEnum.Hourly))
                {
                    deactivateDevices.Add(deactivationItem.Key);
                    deactivateLogCount++;
                }
                else
                {
                    string message = string.Format("Wait period({0} hours) for attempting deactivation of {1} not elapsed.", attemptInterval, deactivationItem.Key);
                    ErrorLog.getInstance().logInfo(message, Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
            }
            DeactivatePrinter(deactivateDevices, true);
        }


        public void RefreshPrinters()
        {
            SuppliesActivationDB suppliesActivationDB = new SuppliesActivationDB(GS.Dsn);
            // Only printers recorded as PinActivated are candidates for a timer refresh.
            Dictionary<int, DateTime?> timerRefreshList = suppliesActivationDB.GetPrintersByActivity(SuppliesActivationActivity.PinActivated);
            RefreshPrinters(timerRefreshList);
        }


        /// <summary>
        /// Refresh Printers
        /// </summary>
        public void RefreshPrinters(Dictionary<int, DateTime?> printerIDs)
        {
            // The default of -1 makes every printer due, because a period of 0 or more is always
            // greater than -1.
            int refreshInterval = -1; //days
            Configuration config = CommonConfigFileManager.GetConfiguration();
            AppSettingsSection appSettings = config.AppSettings;
            if (config.AppSettings != null)
            {
                string interval = appSettings.Settings["SuppliesActivationTimerRefreshInterval"].Value;
                if (!string.IsNullOrEmpty(interval))
                {
                    refreshInterval = Convert.ToInt32(interval);
                }
            }
            List<int> refreshDevices = new List<int>();
            foreach (KeyValuePair<int, DateTime?> deviceListItem in printerIDs)
            {
                if (MustAttempt(deviceListItem.Value, refreshInterval, IntervalEnum.Daily))
                {
                    // Due printers that fail the DB PagePack check are skipped without a log
                    // entry.
                    if (this.IsPPPrinterFromDb(deviceListItem.Key))
                    {
                        refreshDevices.Add(deviceListItem.Key);
                    }
                }
                else
                {
                    string message = string.Format("Wait period({0} days) for attempting refresh of {1} not elapsed.", refreshInterval, deviceListItem.Key);
                    ErrorLog.getInstance().logInfo(message, Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }

            }

            RefreshPrinterActivation(refreshDevices);
        }


        /// <summary>
        /// Check PagePack from DB
        /// </summary>
        /// <param name="printerID"></param>
        /// <param name="dsn"></param>
        /// <returns></returns>
        public bool IsPagePackPrinter(int printerID, string Dsn)
        {
            // The device is polled only when the DB holds no capability flag of 0 or 1. The answer
            // is then always read from the DB.
            if (!PagePackInfoPresentInDb(printerID))
            {
                SuppliesActivation SuppliesActivation = new SuppliesActivation(this.GS);
                List<int> ids = new List<int>();
                ids.Add(printerID);
                SuppliesActivation.GetSuppliesActivationInfo(ids);
            }
            return this.IsPPPrinterFromDb(printerID);
        }


        /// <summary>
        /// Status
        /// </summary>
        /// <param name="printerIDs"></param>
        /// <param name="pollDevice"></param>
        /// <returns></returns>
        public ActivationStatus ActivatePrinters(List<int> printerIDs, bool pollDevice)
        {
            SuppliesActivationDB suppliesActivationDB = new SuppliesActivationDB(GS.Dsn);

            ActivationStatus activationStatus = ActivationStatus.Unknown;
            List<int> activationAttemptList = new List<int>();
            DeviceDB ddb1 = new DeviceDB(GS.Dsn);
            foreach (int printerID in printerIDs)
            {
                string serialNumber = ddb1.getDeviceSerNumByID(printerID);
                if (!string.IsNullOrEmpty(serialNumber))
                {
                    if (pollDevice)
                        activationStatus = GetPrinterActivationStatus(printerID);
                    else
                        activationStatus = GetPINStatusFromDB(printerID);
                    if (activationStatus == ActivationStatus.Activated)
                    {
                        ErrorLog.getInstance().logInfo(string.Format("{0} already activated. Skipped.", printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                    }
                    else if ((activationStatus == ActivationStatus.NotCapable) || (activationStatus == ActivationStatus.NoService))
                    {
                        ErrorLog.getInstance().logInfo(string.Format("{0} cannot be activated (no service / not capable). Skipped.", printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                    }
                    else if ((activationStatus == ActivationStatus.Deactivated) || (activationStatus == ActivationStatus.Unknown))
                    {
                        // This check also increments the stored count, so a switch is counted even
                        // if the activation later fails.
                        if (this.ProceedOnFlipflop(printerID))
                        {
                            // The attempt time is stamped before activating, so the hourly wait in
                            // ActivateDeactivatePrinters applies whether or not the activation
                            // succeeds.
                            suppliesActivationDB.SetLastAttempt(printerID, DateTime.Now);
                            activationAttemptList.Add(printerID);
                        }
                        else
                        {
                            ErrorLog.getInstance().logInfo(string.Format("{0} skipped for activation as flip flop count is exceeded for the day.", printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                        }
                    }
                }
                else
                {
                    ErrorLog.getInstance().logInfo(string.Format("{0} cannot be activated (no serial number). Skipped.", printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
            }
            // Printers whose serial number, status or flip flop check excluded them never reach
            // the PIN step.
            PerformActivation(activationAttemptList);
            //wait
            int sleepDuration;
            // The configured delay is in seconds and is converted to milliseconds. If validation
            // fails, no wait happens at all.
            if (SecurityCommon.ValidateRequestData(out sleepDuration, (GS.gs_ppPinActivationDelaysec * 1000).ToString()))
            {
                // The wait is held within 0 to 6000 ms (up to 6 seconds). A value outside that
                // range waits for the nearest bound, so a 7 second setting waits 6 seconds.
                System.Threading.Thread.Sleep(Math.Min(Math.Max(sleepDuration, SLEEP_MIN), SLEEP_MAX));
            }
            SyncLog thisSyncLog = new SyncLog(GS, LangID);
            foreach (int printerID in activationAttemptList)
            {
                // The device is polled again after the wait to confirm the PIN took effect,
                // instead of trusting the set result.
                activationStatus = GetPrinterActivationStatus(printerID);
                string serialNumber = ddb1.getDeviceSerNumByID(printerID);
                string ipAddress = ddb1.getDeviceIPAddressByPrinterID(printerID);
                string logActivationFailed = string.Format(LangObject.getString(this.LangID, "SDE_FAILED_ACTIVATE_SUPPLIES"), ipAddress, serialNumber);
                string logActivated = string.Format(LangObject.getString(this.LangID, "SDE_ACTIVATED_SUPPLIES_FMTSTR"), ipAddress, serialNumber);

                switch (activationStatus)
                {
                    case ActivationStatus.Activated:
                        suppliesActivationDB.UpdateActivityWithCleanup(printerID, Obrefen.CWW.CWWLib.SuppliesActivationActivity.PinActivated);
                        thisSyncLog.LogNow(Obrefen.CWW.CWWLib.SyncLog._Severity.Information, Obrefen.CWW.CWWLib.SyncLog._Category.PagePackSupplies, logActivated, Environment.UserName, Environment.MachineName, null);
                        ErrorLog.getInstance().logInfo(logActivated, Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                        break;
                    // The activity stays at PinActivation, so the printer is picked up again by a
                    // later ActivateDeactivatePrinters run once the wait has elapsed.
                    default:    // retry after next polling cycle
                        thisSyncLog.LogNow(Obrefen.CWW.CWWLib.SyncLog._Severity.Warning, Obrefen.CWW.CWWLib.SyncLog._Category.PagePackSupplies, logActivationFailed, Environment.UserName, Environment.MachineName, null);
                        ErrorLog.getInstance().logInfo(logActivationFailed, Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                        break;
                }
            }
            // Holds the status of the last printer handled: the confirmed status if any attempt
            // was made, otherwise the pre-check of the last listed printer, or Unknown for an
            // empty list.
            return activationStatus;
        }


        /// <summary>
        /// Deactivate PagePack Printer
        /// </summary>
        /// <param name="printerIDs">Printers to deactivate</param>
        /// <param name="pollDevice">True to poll device status for deactivation</param>
        public void DeactivatePrinter(List<int> printerIDs, bool pollDevice)
        {
            ActivationStatus activationStatus = ActivationStatus.Unknown;
            SuppliesActivationDB suppliesActivationDB = new SuppliesActivationDB(GS.Dsn);
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            SyncLog thisSyncLog = new SyncLog(GS, LangID);
            List<int> deactivationAttemptList = new List<int>();

            foreach (int printerID in printerIDs)
            {
                // Each printer is guarded separately so one failing status or flip flop check does
                // not stop the rest of the batch.
                try
                {
                    if (pollDevice)
                        activationStatus = GetPrinterActivationStatus(printerID);
                    else
                        activationStatus = GetPINStatusFromDB(printerID);
                    if (activationStatus == ActivationStatus.Deactivated)
                    {
                        ErrorLog.getInstance().logInfo(string.Format("{0} already deactivated. Skipped.", printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                    }
                    else if ((activationStatus == ActivationStatus.NotCapable) || (activationStatus == ActivationStatus.NoService))
                    {
                        ErrorLog.getInstance().logInfo(string.Format("{0} cannot be deactivated (no service / not capable). Skipped.", printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                    }
                    else if ((activationStatus == ActivationStatus.Activated) || (activationStatus == ActivationStatus.Unknown))
                    {
                        if (this.ProceedOnFlipflop(printerID))
                        {
                            // Stamped before deactivating, so the hourly wait applies even when
                            // the deactivation fails.
                            suppliesActivationDB.SetLastAttempt(printerID, DateTime.Now);
                            deactivationAttemptList.Add(printerID);
                        }
                        else
                        {
                            ErrorLog.getInstance().logInfo(string.Format("{0} skipped for deactivation as flip flop count is exceeded for the day.", printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                        } 
                    }
                }
                catch (System.ArgumentException ae)
                {
                    ErrorLog.getInstance().logInfo(string.Format("Printer : {0} : " + ae.Message + "\n" + ae.StackTrace, printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
                catch (System.NotSupportedException nse)
                {
                    ErrorLog.getInstance().logInfo(string.Format("Printer : {0} : " + nse.Message + "\n" + nse.StackTrace, printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
                catch (System.MemberAccessException mae)
                {
                    ErrorLog.getInstance().logInfo(string.Format("Printer : {0} : " + mae.Message + "\n" + mae.StackTrace, printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    ErrorLog.getInstance().logInfo(string.Format("Printer : {0} : " + tie.Message + "\n" + tie.StackTrace, printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
                catch (System.Runtime.InteropServices.InvalidComObjectException icoe)
                {
                    ErrorLog.getInstance().logInfo(string.Format("Printer : {0} : " + icoe.Message + "\n" + icoe.StackTrace, printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
                catch (System.Runtime.InteropServices.COMException coe)
                {
                    ErrorLog.getInstance().logInfo(string.Format("Printer : {0} : " + coe.Message + "\n" + coe.StackTrace, printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
                catch (System.TypeLoadException tle)
                {
                    ErrorLog.getInstance().logInfo(string.Format("Printer : {0} : " + tle.Message + "\n" + tle.StackTrace, printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
                catch (System.Data.SqlClient.SqlException sqle)
                {
                    ErrorLog.getInstance().logInfo(string.Format("Printer : {0} : " + sqle.Message + "\n" + sqle.StackTrace, printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
                catch (System.UnauthorizedAccessException uae)
                {
                    ErrorLog.getInstance().logInfo(string.Format("Printer : {0} : " + uae.Message + "\n" + uae.StackTrace, printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
                catch (System.IO.IOException ioe)
                {
                    ErrorLog.getInstance().logInfo(string.Format("Printer : {0} : " + ioe.Message + "\n" + ioe.StackTrace, printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
                catch (System.UriFormatException ufe)
                {
                    ErrorLog.getInstance().logInfo(string.Format("Printer : {0} : " + ufe.Message + "\n" + ufe.StackTrace, printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
                catch (System.Security.SecurityException se)
                {
                    ErrorLog.getInstance().logInfo(string.Format("Printer : {0} : " + se.Message + "\n" + se.StackTrace, printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
                catch (System.Configuration.ConfigurationException ce)
                {
                    ErrorLog.getInstance().logInfo(string.Format("Printer : {0} : " + ce.Message + "\n" + ce.StackTrace, printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
                catch (Exception e) when (e is System.Data.SqlClient.SqlException || e is System.ArgumentException || e is System.ArgumentNullException || e is System.InvalidOperationException || e is System.NullReferenceException || e is System.ArgumentOutOfRangeException || e != null)
                {
                    ErrorLog.getInstance().logInfo(string.Format("Printer : {0} : " + e.Message + "\n" + e.StackTrace, printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
            }
            // Runs outside the per-printer guard, so an exception here ends the whole call.
            Dictionary<int, bool> successfulOperations = PerformDeactivation(deactivationAttemptList);
            // The technique comes from the field as last read by ActivateDeactivatePrinters or
            // TechniqueSpecified. If neither ran on this instance, it is still NotInitialized and
            // the default branch is taken.
            switch (techniqueSpecified)
            {
                // Reset is confirmed by polling each attempted printer; the result dictionary is
                // not used on this path.
                case SuppliesActivation.DeactivationTechnique.Reset:

                    GetPrinterDeactivationStatus(deactivationAttemptList);
                    break;
                // Other techniques trust the result from DeactivateSupplies without polling the
                // device again.
                default:
                    foreach (int printerID in successfulOperations.Keys)
                    {
                        string serialNumber = deviceDB.getDeviceSerNumByID(printerID);
                        string ipAddress = deviceDB.getDeviceIPAddressByPrinterID(printerID);
                        string logDeactivated = "";
                        if (successfulOperations[printerID])
                        {
                            suppliesActivationDB.UpdateActivity(printerID, Obrefen.CWW.CWWLib.SuppliesActivationActivity.PinDeactivated);

                            logDeactivated = string.Format(LangObject.getString(LangID, "SDE_PIN_DEACTIVATED_PRINTER"), ipAddress, serialNumber);
                            thisSyncLog.LogNow(Obrefen.CWW.CWWLib.SyncLog._Severity.Warning, Obrefen.CWW.CWWLib.SyncLog._Category.PagePackSupplies, logDeactivated, Environment.UserName, Environment.MachineName, null);
                            ErrorLog.getInstance().logInfo(string.Format("PIN deactivated for printer : {0}", printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                        }
                        else
                        {
                            logDeactivated = string.Format(LangObject.getString(LangID, "SDE_DEACTIVATION_FAILED_PRINTER"), ipAddress, serialNumber);
                            thisSyncLog.LogNow(Obrefen.CWW.CWWLib.SyncLog._Severity.Warning, Obrefen.CWW.CWWLib.SyncLog._Category.PagePackSupplies, logDeactivated, Environment.UserName, Environment.MachineName, null);
                            ErrorLog.getInstance().logInfo(string.Format("Deactivation failed for printer : {0}", printerID), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// GetPrinterDeactivationStatus
        /// </summary>
        /// <param name="deactivationList"></param>
        public void GetPrinterDeactivationStatus(List<int> deactivationList)
        {
            ActivationStatus activationStatus = ActivationStatus.Unknown;
            SuppliesActivationDB suppliesActivationDB = new SuppliesActivationDB(GS.Dsn);
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);

            SyncLog thisSyncLog = new SyncLog(GS, LangID);
            foreach (int printerID in deactivationList)
            {
                activationStatus = GetPrinterActivationStatus(printerID);
                string serialNumber = deviceDB.getDeviceSerNumByID(printerID);
                string ipAddress = deviceDB.getDeviceIPAddressByPrinterID(printerID);

                switch (activationStatus)
                {
                    case ActivationStatus.Deactivated:
                        // Only a polled Deactivated state moves the printer to
                        // PostDeactivationTimer and sets the force export bit.
                        suppliesActivationDB.UpdateActivity(printerID, SuppliesActivationActivity.PostDeactivationTimer);

                        PrinterServicesDB printerServicesDB = new PrinterServicesDB(GS.Dsn);
                        printerServicesDB.UpdateForcePrinterDataExportBit(printerID, true);

                        string logDeactivated = string.Format(LangObject.getString(LangID, "SDE_DEACTIVATED_SUPPLIES_FMTSTR"), ipAddress, serialNumber);
                        thisSyncLog.LogNow(Obrefen.CWW.CWWLib.SyncLog._Severity.Information, Obrefen.CWW.CWWLib.SyncLog._Category.PagePackSupplies, logDeactivated, Environment.UserName, Environment.MachineName, null);
                        ErrorLog.getInstance().logInfo(logDeactivated, Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                        break;
                    // The activity is left unchanged, so the printer stays a candidate on later
                    // cycles.
                    default:    // retry after next polling cycle
                        string logDeactivationFailed = string.Format(LangObject.getString(LangID, "SDE_FAILED_DEACTIVATE_SUPPLIES"), ipAddress, serialNumber);
                        thisSyncLog.LogNow(Obrefen.CWW.CWWLib.SyncLog._Severity.Warning, Obrefen.CWW.CWWLib.SyncLog._Category.PagePackSupplies, logDeactivationFailed, Environment.UserName, Environment.MachineName, null);
                        ErrorLog.getInstance().logInfo(logDeactivationFailed, Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                        break;
                }
            }
        }

        /// <summary>
        /// Refresh PagePack Printer
        /// </summary>
        /// <param name="printerIDs">Printers to refresh</param>
        public void RefreshPrinterActivation(List<int> printerIDs)
        {
            SuppliesActivationDB suppliesActivationDB = new SuppliesActivationDB(this.Dsn);
            List<int> refreshAttemptList = new List<int>();
            foreach (int printerID in printerIDs)
            {
                ActivationStatus activationStatus = ActivationStatus.Unknown;
                // The refresh time is stamped before polling, so the daily wait restarts even for
                // printers found not activated.
                suppliesActivationDB.SetLastRefresh(printerID, DateTime.Now);
                activationStatus = GetPrinterActivationStatus(printerID);
                // Only printers still reporting Activated get their timer extended; others are
                // dropped without a log entry.
                if (activationStatus == ActivationStatus.Activated)
                {
                    refreshAttemptList.Add(printerID);
                }
            }
            Dictionary<int, bool> successfulOperations = PerformTimerRefresh(refreshAttemptList);

            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            SyncLog thisSyncLog = new SyncLog(GS, LangID);
            foreach (int printerID in successfulOperations.Keys)
            {
                string serialNumber = deviceDB.getDeviceSerNumByID(printerID);
                string ipAddress = deviceDB.getDeviceIPAddressByPrinterID(printerID);

                if (successfulOperations[printerID])
                {
                    string logRefreshed = string.Format(LangObject.getString(this.LangID, "SDE_REFRESHED_SUPPLIES_TIMER"), ipAddress, serialNumber);
                    thisSyncLog.LogNow(Obrefen.CWW.CWWLib.SyncLog._Severity.Information, Obrefen.CWW.CWWLib.SyncLog._Category.PagePackSupplies, logRefreshed, Environment.UserName, Environment.MachineName, null);
                    ErrorLog.getInstance().logInfo(logRefreshed, Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
                else
                {
                    string logRefreshFailed = string.Format(LangObject.getString(this.LangID, "SDE_FAILED_REFRESH_SUPPLIES"), ipAddress, serialNumber);
                    thisSyncLog.LogNow(Obrefen.CWW.CWWLib.SyncLog._Severity.Warning, Obrefen.CWW.CWWLib.SyncLog._Category.PagePackSupplies, logRefreshFailed, Environment.UserName, Environment.MachineName, null);
                    ErrorLog.getInstance().logInfo(logRefreshFailed, Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
            }
        }


        /// <summary>
        /// Get Activation Status after polling device
        /// </summary>
        /// <param name="printerID"></param>
        /// <returns></returns>
        public ActivationStatus GetPrinterActivationStatus(int printerID)
        {
            ActivationStatus activationStatus = ActivationStatus.Unknown;
            List<int> l_ids = new List<int>();
            l_ids.Add(printerID);
            // Polling writes the device state to the DB, and the status is then read back from
            // there.
            SuppliesActivation SuppliesActivation = new SuppliesActivation(GS);
            SuppliesActivation.GetSuppliesActivationInfo(l_ids);
            return this.GetPINStatusFromDB(printerID);
        }

        /// <summary>
        /// Get Activation Status after polling device
        /// </summary>
        /// <param name="printerids"></param>
        public void GetPrinterActivationStatus(List<int> printerids)
        {
            SuppliesActivation SuppliesActivation = new SuppliesActivation(GS);
            SuppliesActivation.GetSuppliesActivationInfo(printerids);
        }


        /// <summary>
        /// Get PIN Status from DB
        /// </summary>
        /// <param name="printerID"></param>
        /// <returns></returns>
        public ActivationStatus GetPINStatusFromDB(int printerID)
        {
            ActivationStatus activationStatus = ActivationStatus.Unknown;
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            int status;
            // Checks run in order: service, then capability, then enabled. A value other than 1 at
            // the first two stops the chain.
            status = deviceDB.GetSuppliesActivationPINService(printerID);  // check if printer has service srv#12
            if (status.Equals(1))
            {
                status = deviceDB.GetSuppliesActivationPINCapable(printerID); // verifies capability doc#6
                if (status.Equals(1))
                {
                    // Only 1 and 0 map to Activated and Deactivated; any other stored value gives
                    // Unknown.
                    status = deviceDB.GetSuppliesActivationPINEnabled(printerID);   // verifies if already activated doc#1
                    if (status.Equals(1))
                        activationStatus = ActivationStatus.Activated;
                    else if (status.Equals(0))
                        activationStatus = ActivationStatus.Deactivated;
                    else
                        activationStatus = ActivationStatus.Unknown;
                }
                else
                {
                    activationStatus = ActivationStatus.NotCapable;
                }
            }
            else
            {
                activationStatus = ActivationStatus.NoService;
            }
            return activationStatus;
        }


        /// <summary>
        /// ProceedOnFlipflop
        /// </summary>
        /// <param name="printerId"></param>
        /// <returns></returns>
        private bool ProceedOnFlipflop(int printerId)
        {
            // Default cap used when the setting is absent or empty; a non-numeric value makes
            // Convert.ToInt32 throw here.
            int maxallowed = 4;
            Configuration config = CommonConfigFileManager.GetConfiguration();
            AppSettingsSection appSettings = config.AppSettings;
            if (config.AppSettings != null)
            {
                string max = appSettings.Settings["SuppliesActivationMaxFlipFlopCount"].Value;
                if (!string.IsNullOrEmpty(max))
                {
                    maxallowed = Convert.ToInt32(max);
                }
            }
            SuppliesActivationDB suppliesActivationDB = new SuppliesActivationDB(GS.Dsn);
            int flipflopcount = suppliesActivationDB.GetFlipFlopCount(printerId);
            DateTime? lastflipflop = suppliesActivationDB.GetLastFlipflop(printerId);
            bool ret = false;
            // A missing timestamp or a negative count is treated as a fresh start and allowed at
            // once.
            if (!lastflipflop.HasValue || flipflopcount < 0)
            {
                suppliesActivationDB.SetFlipFlopCount(printerId, 1);
                suppliesActivationDB.SetLastFlipflop(printerId, DateTime.Now);
                ret = true;
                ErrorLog.getInstance().logInfo("Flip flop init for " + printerId, Verbosity.MIN, typeof(SuppliesActivationManager).Name);
            }
            else
            {
                TimeSpan? tspan = DateTime.Now - lastflipflop;
                // The window runs 24 hours from the stored last flip flop time. That time is only
                // rewritten when the count restarts, so this is a rolling window from the first
                // switch, not a calendar day.
                if (tspan.Value.Days < 1)
                {
                    // With the default of 4: the first call stores 1, the next three raise it to
                    // 2, 3 and 4, and the fifth call inside the window is refused. That makes four
                    // switches per window.
                    if (flipflopcount < maxallowed)
                    {
                        suppliesActivationDB.SetFlipFlopCount(printerId, flipflopcount + 1);
                        ErrorLog.getInstance().logInfo("Incremented flip flop for " + printerId, Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                        ErrorLog.getInstance().logWarning("Max daily flip flop limit hit for " + printerId, this);
                    }
                }
                else
                {
                    suppliesActivationDB.SetFlipFlopCount(printerId, 1);
                    suppliesActivationDB.SetLastFlipflop(printerId, DateTime.Now);
                    ret = true;
                    ErrorLog.getInstance().logInfo("More than a day elapsed since flip flops. Reset flip flop count for " + printerId, Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                }
            }
            return ret;
        }


        /// <summary>
        /// Check if must attempt
        /// </summary>
        /// <param name="lastAttempt"></param>
        /// <param name="AttemptInterval"></param>
        /// <param name="intervalType"></param>
        /// <returns></returns>
        private bool MustAttempt(DateTime? lastAttempt, int AttemptInterval, IntervalEnum intervalType)
        {
            bool verdict = false;
            // A printer with no recorded attempt is always due.
            if (!lastAttempt.HasValue)
            {
                verdict = true;
            }
            else
            {
                // A last attempt in the future gives a negative period, which is never due unless
                // the interval is negative.
                TimeSpan? tspan = DateTime.Now - lastAttempt;
                int period = 0;
                switch (intervalType)
                {
                    case IntervalEnum.Hourly:
                        period = (int)tspan.Value.TotalHours;
                        break;
                    case IntervalEnum.Daily:
                        // Daily uses whole elapsed days, so 1 day 23 hours counts as 1.
                        period = tspan.Value.Days;
                        break;
                }
                // The comparison is strict and hourly spans are truncated. With an interval of 3,
                // a last attempt 3h59m ago gives 3, which is not due; at 4h00m it is due.
                if (period > AttemptInterval)
                {
                    verdict = true;
                }
            }
            return verdict;
        }


        /// <summary>
        /// IsPPPrinterFromDB
        /// </summary>
        /// <param name="printerID"></param>
        /// <returns></returns>
        public bool IsPPPrinterFromDb(int printerID)
        {
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            using (IDataReader dr = deviceDB.getDeviceByPrinterID(printerID))
            {
                bool moreData = dr.Read();
                if (moreData)
                {
                    int manufacturer = Common.getDBInt32(dr, "p_manufacturerID");
                    int deviceType = Common.getDBInt32(dr, "p_type");
                    int ppPinService = Common.getDBInt32(dr, "p_pagePackPINService");
                    int ppCapable = Common.getDBInt32(dr, "p_pagePackPINCapable");
                    // All three must hold: device type 1 or 2, one of the two manufacturer ids,
                    // and the PIN service flag equal to 1.
                    if ((deviceType == 1 || deviceType == 2) && (manufacturer == 253 || manufacturer == 297) && (ppPinService == 1))
                        return true;
                }
                else
                {
                    // A printer missing from the DB is reported as not PagePack.
                    Obrefen.CWW.Discovery.Log.Info(string.Format("Printer not found: {0}", printerID), this);
                    return false;
                }
            }
            return false;
        }


        /// <summary>
        /// Checks if PagePack Info is present in DB
        /// </summary>
        /// <param name="printerId"></param>
        /// <returns></returns>
        public bool PagePackInfoPresentInDb(int printerId)
        {
            int ppCapable;
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            using (IDataReader dr = deviceDB.GetDeviceByPrinterID(printerId))
            {
                bool moreData = dr.Read();
                ppCapable = Common.getDBInt32(dr, "p_pagePackPINCapable");
                // Any stored value other than 0 or 1 counts as no PagePack information.
                if (ppCapable == 1 || ppCapable == 0)
                    return true;
            }

            return false;
        }


        /// <summary>
        /// Actually sets data for activation
        /// </summary>
        /// <param name="printerIDs"></param>
        /// <returns></returns>
        public Dictionary<int, bool> PerformActivation(List<int> printerIDs)
        {
            Dictionary<int, bool> suppliesActivationResult = new Dictionary<int, bool>();
            if (printerIDs.Count > 0)
            {
                SuppliesActivationPinGenerator suppliesPinGenerator = new SuppliesActivationPinGenerator();
                SixPinManager sixPinManager = new SixPinManager();
                DeviceDB deviceDB = new DeviceDB(this.GS.Dsn);
                SuppliesActivation suppliesActivation = new SuppliesActivation(GS);
                Dictionary<int, string> printerIDPin = new Dictionary<int, string>();
                foreach (int printerID in printerIDs)
                {                    
                    PinCapableSysObjectIds sysids = new PinCapableSysObjectIds(GS.Dsn);
                    string generateSupplyPIN = "";
                    // Printers flagged for six-digit PINs use SixPinManager; all others use the
                    // default generator. Both derive the PIN from the serial number.
                    if (sysids.GetSixPinvalueBySysObjectId(sysids.GetSysObjetIdByPrinterId(printerID.ToString())))
                    {
                        int product = 127;
                        int solution = 2;
                        // Packs product above the low three bits and solution into them: (127 <<
                        // 3) + 2 = 1016 + 2 = 1018.
                        long extension = ((product << 3) + solution);
                        generateSupplyPIN = sixPinManager.GeneratePIN(deviceDB.getDeviceSerNumByID(printerID), 0, extension);
                    }
                    else
                    {
                        generateSupplyPIN = suppliesPinGenerator.GeneratePIN(deviceDB.getDeviceSerNumByID(printerID));
                    }
                    // Adding the same printer id twice throws, so callers pass each id once.
                    printerIDPin.Add(printerID, generateSupplyPIN);
                }
                // The PIN is sent for every printer in the batch in one call; the reset and timer
                // steps then act on the survivors only.
                suppliesActivationResult = suppliesActivation.SetSuppliesActivationPin(printerIDPin);
                List<int> successfulOperations = new List<int>();
                // SplitSuccessList clears this list and refills it in place, so the reset step
                // below only reaches printers whose PIN was set.
                SplitSuccessList(suppliesActivationResult, successfulOperations, "SetSuppliesActivationPin");
                suppliesActivationResult = suppliesActivation.SetSuppliesActivationReset(successfulOperations, 1);
                // The list is narrowed again, so the timer step only reaches printers that passed
                // both the PIN and the reset step.
                SplitSuccessList(suppliesActivationResult, successfulOperations, "SetSuppliesActivationReset");
                suppliesActivationResult = suppliesActivation.SetSuppliesActivationTimer(successfulOperations, suppliesActivation.SUPPLIES_ACTIVATION_INITIAL_TIMER_VALUE);
                successfulOperations.Clear();
                SplitSuccessList(suppliesActivationResult, successfulOperations, "SetSuppliesActivationTimer");
            }
            // The returned dictionary holds only the timer step's outcome, so printers that failed
            // the PIN or reset step are absent from it.
            return suppliesActivationResult;
        }

        /// <summary>
        /// Perform Deactivation
        /// </summary>
        /// <param name="printerIDs"></param>
        /// <returns></returns>
        private Dictionary<int, bool> PerformDeactivation(List<int> printerIDs)
        {
            SuppliesActivation suppliesActivation = new SuppliesActivation(GS);
            Dictionary<int, bool> successfulOperations = suppliesActivation.DeactivateSupplies(printerIDs, techniqueSpecified);
            return successfulOperations;
        }


        /// <summary>
        /// Extends Deactivation Timer
        /// </summary>
        /// <param name="printerID"></param>
        /// <returns></returns>
        private Dictionary<int, bool> PerformTimerRefresh(List<int> printerID)
        {
            SuppliesActivation suppliesActivation = new SuppliesActivation(GS);
            // A refresh writes the same initial timer value used at activation, restarting the
            // countdown.
            Dictionary<int, bool> successfulOperations = suppliesActivation.SetSuppliesActivationTimer(printerID, suppliesActivation.SUPPLIES_ACTIVATION_INITIAL_TIMER_VALUE);
            return successfulOperations;
        }

        /// <summary>
        /// SplitSuccessList
        /// </summary>
        /// <param name="success"></param>
        /// <param name="successful"></param>
        /// <param name="unsuccessfulOperation"></param>
        private void SplitSuccessList(Dictionary<int, bool> success, List<int> successful, string unsuccessfulOperation)
        {
            // The list passed in is cleared and refilled in place, so afterwards it holds only the
            // ids marked true in this result; false entries are only logged.
            string log = "SuppliesActivation unsuccessful for id: {0}, operation: {1}";
            if (successful == null)
            {
                successful = new List<int>();
            }
            else
                successful.Clear();
            foreach (int id in success.Keys)
            {
                if (success[id])
                {
                    successful.Add(id);
                }
                else
                {
                        ErrorLog.getInstance().logInfo(string.Format(log, id, unsuccessfulOperation), Verbosity.MIN, typeof(SuppliesActivationManager).Name);
                    
                }
            }
        }
    }
}
