/*
 * Keeps the device support data current by checking an auto-update server for a newer SQL upgrade
 * script and applying it to the database. A scheduled wake-up calls CheckForUpdate, which packs
 * the application version and the stored upgrade level into one integer. When the server offers a
 * download, PerformUpgrade fetches the script, runs each newer Update element through
 * ApplySqlUpdate in its own transaction, and records the new level. Progress lives in
 * DeviceSupportUpdatesSettings, held by the GlobalSettings singleton; every method reads it,
 * changes it and writes it back through GS. Static helpers let callers start a run, ask whether
 * one is running and read the last check and upgrade dates.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Xml.Schema;
using System.Transactions;
using System.Data.SqlClient;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Serialized state of the upgrade process. The Specified properties tell XmlSerializer to
    /// leave out CheckDate and UpgradeDate while the matching value is null.
    /// </summary>
    [Serializable]
    public class DeviceSupportUpdatesSettings
    {
        [XmlIgnore]
        public const string Name = "DeviceSupportUpdate";

        [XmlElement(ElementName="CheckDate")]
        public DateTime? LastCheckDate;
        [XmlIgnore]
        public Boolean LastCheckDateSpecified { get { return LastCheckDate != null; } }

        [XmlElement(ElementName = "UpgradeDate")]
        public DateTime? LastUpgradeDate;
        [XmlIgnore]
        public Boolean LastUpgradeDateSpecified { get { return LastUpgradeDate != null; } }

        /// <summary>
        /// Highest Update version attribute already applied. At the default of 0, every update
        /// numbered above zero is run.
        /// </summary>
        [XmlElement(ElementName = "CurrentLevel")]
        public int CurrentUpgradeLevel = 0;
    }

    public class SchedDeviceSupportUpdates : SchedulerEvent
    {

        public const string SchedDeviceSupportUpdatesEventName = DeviceSupportUpdatesSettings.Name;
        public const string CwwAuUpgradeCode = "<CWW_AUTO_UPDATE_UPGRADE_CODE>";
        public const string XDMAuUpgradeCode = "<XDM_AUTO_UPDATE_UPGRADE_CODE>";
        /// <summary>
        /// Name the downloaded script is saved under in the data folder; the file is read and then
        /// deleted.
        /// </summary>
        public const string CwwUpdateScriptFilename = "CWWUpgradeScript.xml";
        public const string XDMUpdateScriptFilename = "XDMUpgradeScript.xml";
        public const string UpdateElementName = "Update";
        public const string UpdateElementVersionAttribute = "version";

        /// <summary>
        /// Sets the event name and attaches WakeUpEventHandler, so each scheduled wake-up runs a
        /// check and, when the server offers one, an upgrade.
        /// </summary>
        public SchedDeviceSupportUpdates()
            : base(false)
        {
            this.EventName = SchedDeviceSupportUpdatesEventName;
            this.WakeUpEvent += new wakeUpDelegate(WakeUpEventHandler);
        }

        public SchedDeviceSupportUpdates(GlobalSettings GS)
            : base(GS, SchedDeviceSupportUpdatesEventName, false)
        {
        }

        private static ErrorLog Logger { get { return ErrorLog.getInstance(); } }

        /// <summary>
        /// Reports one device attempted and answered, and success, only when the check and any
        /// upgrade finish without an exception. An ArgumentException, FormatException or
        /// OverflowException is logged and leaves the outputs at zero and false. These come from a
        /// bad version string, an Update element without a usable version attribute, or a version
        /// too large to encode. Other exceptions pass to the caller.
        /// </summary>
        private void WakeUpEventHandler(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            devicesAnswered = devicesAttempted = 0;
            success = false;
            try
            {

                CheckForUpdateResults results = CheckForUpdate();
                if (results.DownloadAvailable)
                {
                    // PerformUpgrade either returns true or throws, so the upgrade date is only
                    // stamped after the whole script file has been processed.
                    if (PerformUpgrade(results.DownloadID))
                    {
                        // only update last file date after we successfully perform an upgrade
                        var settings = GS.DeviceSupportUpdatesSettings;
                        settings.LastUpgradeDate = DateTime.Now;
                        GS.DeviceSupportUpdatesSettings = settings;
                    }
                }

                devicesAnswered = devicesAttempted = 1;
                success = true;
            }
            catch (System.ArgumentException ex)
            {
                Logger.logError("Error in Device Support Upgrade:", ex);
            }
            catch (System.FormatException ex)
            {
                Logger.logError("Error in Device Support Upgrade:", ex);
            }
            catch (System.OverflowException ex)
            {
                Logger.logError("Error in Device Support Upgrade:", ex);
            }
        }

        /// <summary>
        /// Asks the update server whether a newer script exists for this product and version, and
        /// returns the server's answer unchanged.
        /// </summary>
        public static CheckForUpdateResults CheckForUpdate()
        {
            string AutoUpgradeCode = "";
            string VersionTags = "";
            DeviceSupportUpdatesSettings settings = GS.DeviceSupportUpdatesSettings;

            AutoUpdate au = new AutoUpdate(GS.gs_AutoUpdateServerUrl);

            Version appVer = new Version(GS.gs_version);
            // Packs the major version into the top byte, the minor into the next and the upgrade
            // level into the low 16 bits: 3.2 at level 5 gives 3*16777216 + 2*65536 + 5 =
            // 50462725. A major version of 128 or more exceeds int, and Convert throws
            // OverflowException; a level above 65535 runs into the minor bits.
            int version = Convert.ToInt32((appVer.Major * Math.Pow(2.0, 24)) + (appVer.Minor * Math.Pow(2.0, 16)) + settings.CurrentUpgradeLevel);
            // CWWPro selects the XDM upgrade code and version tag, otherwise the CWW ones. The tag
            // carries only major.minor.
            if (GS.CWWPro)
            {
                VersionTags = string.Format("<XDMVersion>{0}.{1}</XDMVersion>", appVer.Major, appVer.Minor);
                AutoUpgradeCode = XDMAuUpgradeCode;
            }
            else // CWW
            {
                VersionTags = string.Format("<CWWVersion>{0}.{1}</CWWVersion>", appVer.Major, appVer.Minor);
                AutoUpgradeCode = CwwAuUpgradeCode;
            }
            return au.IsUpdateAvailable(AutoUpgradeCode, "1033", version, VersionTags);
        }

        /// <summary>
        /// Attached to the reader settings. Because a handler is present, schema validation
        /// problems come here instead of being thrown as exceptions, and this handler ignores them,
        /// so reading carries on.
        /// </summary>
        private static void ValidationCallBack(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
        }

        /// <summary>
        /// Downloads the script named by downloadID into the data folder and validates it against
        /// the product's schema while reading. It applies, in document order, each Update whose
        /// version attribute is above the stored level. The level is saved after every script, so
        /// if a later script fails the earlier ones are not run again next time. The downloaded
        /// file is deleted whether or not the upgrade succeeds.
        /// </summary>
        public static bool PerformUpgrade(string downloadID)
        {
            string localPath = "";
            AutoUpdate au = new AutoUpdate(GS.gs_AutoUpdateServerUrl);
            DeviceSupportUpdatesSettings settings = GS.DeviceSupportUpdatesSettings;
            Version appVer = new Version(GS.gs_version);
            Version currentUpdateVersion = new Version(appVer.Major, appVer.Minor, appVer.Build,
                settings.CurrentUpgradeLevel);

            XmlSchemaSet schemas = new XmlSchemaSet();
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.ValidationType = ValidationType.Schema;
            readerSettings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);
            // The script and schema depend on the product: XDM files under CWWPro, CWW files
            // otherwise. The script goes in the data folder and the schema is read from bin.
            if (GS.CWWPro)
            {
                localPath = Path.Combine(GS.gs_ApplicationDirectory, Path.Combine("data", XDMUpdateScriptFilename));
                schemas.Add("urn:XDMUpgradeScript-Schema", Path.Combine(GS.gs_ApplicationDirectory, Path.Combine("bin", "XDMUpgrade.xsd")));
            }
            else // CWW
            {
                localPath = Path.Combine(GS.gs_ApplicationDirectory, Path.Combine("data", CwwUpdateScriptFilename));
                schemas.Add("urn:CWWUpgradeScript-Schema", Path.Combine(GS.gs_ApplicationDirectory, Path.Combine("bin", "CWWUpgradeScript.xsd")));
            }
            readerSettings.Schemas = schemas;
            // The target path is checked against the allowed data directory before anything is
            // downloaded; a failed check throws first.
            if (!SecurityCommon.ValidatePath(localPath, SecurityCommon.PathValidatorDirectories.Data))
            {
                throw new DirectoryNotFoundException("PerformUpgrade: Invalid path " + localPath);
            }
            try
            {
                au.DownloadUpdateFile(downloadID, localPath);
                using (StreamReader sr = File.OpenText(localPath))
                {
                    using (XmlReader updates = XmlReader.Create(sr, readerSettings))
                    {
                        // Moves to the first Update element. If there is none, GetAttribute yields
                        // null and int.Parse throws ArgumentNullException.
                        updates.ReadToFollowing(UpdateElementName);
                        do
                        {
                            int updateLevel = int.Parse(updates.GetAttribute(UpdateElementVersionAttribute));
                            // Compares against the level as updated by earlier elements. From
                            // level 3, a file listing 2, 4 and 5 runs 4 and then 5 and ends at 5;
                            // a 4 placed after a 5 would be skipped.
                            if (updateLevel > settings.CurrentUpgradeLevel)
                            {
                                // Reading the content moves the reader past this element, so
                                // ReadToNextSibling continues from there.
                                string sql = updates.ReadElementContentAsString().Trim();
                                Logger.logInfo(string.Format("Applying update {0}: script: {1}", updateLevel, sql), Verbosity.Verbose);
                                ApplySqlUpdate(sql);
                                // Saved right after each script commits, before the next element
                                // is read.
                                settings.CurrentUpgradeLevel = updateLevel;
                                GS.DeviceSupportUpdatesSettings = settings;
                            }
                        } while (updates.ReadToNextSibling(UpdateElementName));
                    }
                }
                return true;
            }
            catch (IOException ex)
            {
                // These four types are logged and rethrown. Other types, such as a parse error or
                // a SqlException, pass through without being logged here.
                Logger.logError("Error performing Device Support Update: ", ex);
                throw ex;
            }
            catch (UnauthorizedAccessException ex)
            {
                Logger.logError("Error performing Device Support Update: ", ex);
                throw ex;
            }
            catch (NotSupportedException ex)
            {
                Logger.logError("Error performing Device Support Update: ", ex);
                throw ex;
            }
            catch (InvalidOperationException ex)
            {
                Logger.logError("Error performing Device Support Update: ", ex);
                throw ex;
            }
            finally
            {
                // Runs after success and failure alike, so the downloaded script is removed after
                // every attempt.
                if (File.Exists(localPath))
                    File.Delete(localPath);
            }
        }

        /// <summary>
        /// Runs one script as a single command inside a TransactionScope. The connection opened
        /// within the scope enlists in it, and the work commits on dispose only if scope.Complete
        /// was reached, so an exception rolls the script back.
        /// </summary>
        private static void ApplySqlUpdate(string sql)
        {
            using (TransactionScope scope = new TransactionScope())
            {
                using (SqlConnection conn = new SqlConnection(GS.Dsn))
                {
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    // Two minutes, given in seconds.
                    cmd.CommandTimeout = 2 * 60;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                    scope.Complete();
                }
            }
        }

        private static GlobalSettings GS
        {
            get { return GlobalSettings.getInstance(); }
        }

        /// <summary>
        /// Returns null for a missing date, otherwise the value's ToString text in the current
        /// culture.
        /// </summary>
        private static string FormatDate(DateTime? dt)
        {
            if (dt != null)
                return dt.ToString();
            return null;
        }

        /// <summary>
        /// Result of IsUpdateAvailable. LastCheckDate is formatted text, and ServerUnavailable is
        /// copied from the server check.
        /// </summary>
        public struct UpdateAvailableReturn
        {
            public string LastCheckDate;
            public bool IsUpdateAvailable;
            public bool ServerUnavailable;
        }

        public struct UpdateRunningReturn
        {
            public string LastUpgradeDate;
            public bool IsUpgradeRunning;
        }

        public static void GetUpgradeDates(out DateTime? lastCheckDate, out DateTime? lastUpgradeDate)
        {
            DeviceSupportUpdatesSettings settings = GS.DeviceSupportUpdatesSettings;
            lastCheckDate = settings.LastCheckDate;
            lastUpgradeDate = settings.LastUpgradeDate;
        }

        /// <summary>
        /// Runs the same server check as the scheduler but does not upgrade. It stamps
        /// LastCheckDate only when the check returns without throwing, even if the server reported
        /// itself unavailable. Any exception is logged and rethrown.
        /// </summary>
        public static UpdateAvailableReturn IsUpdateAvailable()
        {
            UpdateAvailableReturn ret = new UpdateAvailableReturn();
            DeviceSupportUpdatesSettings settings = GS.DeviceSupportUpdatesSettings;
            try
            {
                CheckForUpdateResults result = CheckForUpdate();
                ret.IsUpdateAvailable = result.DownloadAvailable;
                ret.ServerUnavailable = result.ServerUnavailable;
                // The copy read here, after the check, is the one that receives the new check date
                // and is written back.
                settings = GS.DeviceSupportUpdatesSettings;
                settings.LastCheckDate = DateTime.Now;
                GS.DeviceSupportUpdatesSettings = settings;
                ret.LastCheckDate = FormatDate(settings.LastCheckDate);
            }
            catch (Exception ex)
            {
                Logger.logError("Error checking for Device Support Update: ", ex);
                throw ex;
            }
            return ret;
        }

        /// <summary>
        /// LastUpgradeDate is filled only when no run is in progress; otherwise it stays null.
        /// </summary>
        public static UpdateRunningReturn IsDeviceSupportUpdateRunning()
        {
            UpdateRunningReturn ret = new UpdateRunningReturn();
            try
            {
                ret.IsUpgradeRunning = Common.getScheduler(GS).IsEventRunning(SchedDeviceSupportUpdatesEventName);
                if (!ret.IsUpgradeRunning)
                {
                    ret.LastUpgradeDate = FormatDate(GS.DeviceSupportUpdatesSettings.LastUpgradeDate);
                }
            }
            catch (Exception ex)
            {
                Logger.logError("Error checking if Device Support Update is running: ", ex);
                throw ex;
            }
            return ret;
        }

        /// <summary>
        /// Runs the event once straight away through the scheduler base. Returns true unless
        /// creating or running it throws, in which case the error is logged and rethrown.
        /// </summary>
        public static bool StartDeviceSupportUpdate()
        {
            try
            {
                SchedDeviceSupportUpdates update = new SchedDeviceSupportUpdates(GS);
                update.RunOnce();
            }
            catch (Exception ex)
            {
                Logger.logError("Error starting Device Support Update: ", ex);
                throw ex;
            }
            return true;
        }
    }
}
