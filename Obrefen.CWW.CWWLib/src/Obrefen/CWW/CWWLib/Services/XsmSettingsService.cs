using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.Services
{
    /// <summary>
    /// Use the XsmSettingsService to manage all Obrefen Services Manager application settings.
    /// In order to perform a logged Update operation use <see cref="Validate"/>, followed by <see cref="LogChanges"/>,
    /// followed by <see cref="Save"/>.
    /// </summary>
    public class XsmSettingsService : Base
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="XsmSettingsService"/> class.
        /// </summary>
        public XsmSettingsService()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XsmSettingsService" /> class, specifying a GlobalSettings object.
        /// </summary>
        /// <param name="globalSettings">A <see cref="GlobalSettings" /> to be used by this instance.</param>
        public XsmSettingsService(IGlobalSettings globalSettings)
            : base(globalSettings)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a new <see cref="XsmSettings"/> object containing
        /// XSM system settings.
        /// </summary>
        /// <returns></returns>
        public XsmSettings Get()
        {
            // Each section is read by its own service, so the result holds whatever each service
            // returns for its part.
            XsmSettings xsmSettings = new XsmSettings();

            #region Registration

            XsmSettingsRegistrationService registrationService = new XsmSettingsRegistrationService();
            xsmSettings.Registration = registrationService.Get();

            #endregion

            #region Remote Access

            XsmSettingsRemoteAccessService remoteAccessService = new XsmSettingsRemoteAccessService();
            xsmSettings.RemoteAccess = remoteAccessService.Get();

            #endregion

            #region Data Sync

            XsmSettingsDataSyncService dataSyncService = new XsmSettingsDataSyncService();
            xsmSettings.DataSync = dataSyncService.Get();

            #endregion

            return xsmSettings;
        }

        /// <summary>
        /// Use this method to check for changes before saving the
        /// data to the data store.
        /// </summary>
        /// <param name="source">the source of the change, e.g. Web Admin page 2.15</param>
        /// <param name="username">the user associated with the change</param>
        /// <param name="oldValues">old values</param>
        /// <param name="newValues">new values</param>
        /// <param name="SourceIPAddress">The requesting host IP Address.</param>
        /// <param name="Description">Brief information about the overall change, e.g. Save Settings to File.</param>
        /// <param name="EventID">The unique Logging ID used to locate the event in the logging xml file(s).</param>
        /// <exception cref="System.ArgumentNullException">Thrown when the oldValues parameter is null.  Note that Add-type operations are NOT supported.</exception>
        /// <exception cref="System.ArgumentNullException">Thrown when the newValues parameter is null.  Note that you should use <see cref="Save"/> to save new objects.</exception>
        public void LogChanges(LogEntrySources source, string username,
            XsmSettings oldValues, XsmSettings newValues,
            string SourceIPAddress, string Description, short EventID)
        {
            // Both snapshots are required because every section is compared old against new; a
            // null old value would mean an add, which this log path does not handle.
            if (oldValues == null)
                throw new ArgumentNullException(
                    "oldValues",
                    "Cannot be null - ChangeAdd operations are not supported.");

            if (newValues == null)
                throw new ArgumentNullException(
                    "newValues",
                    "Cannot be null - not supported.");

            // Changes are gathered from all three sections first so that a single log entry covers
            // the whole update.
            List<Logging.LogEntryDetailChange> changes = new List<LogEntryDetailChange>();

            XsmSettingsRegistrationService reg = new XsmSettingsRegistrationService();
            changes.AddRange(reg.GetChangeDetails(oldValues.Registration, newValues.Registration));

            XsmSettingsRemoteAccessService rem = new XsmSettingsRemoteAccessService();
            changes.AddRange(rem.GetChangeDetails(oldValues.RemoteAccess, newValues.RemoteAccess));

            XsmSettingsDataSyncService data = new XsmSettingsDataSyncService();
            changes.AddRange(data.GetChangeDetails(oldValues.DataSync, newValues.DataSync));

            // Nothing is logged when no section reports a difference, so a save with identical
            // values leaves no audit trail.
            if (changes.Count > 0)
            {
                LogAnActivity.LogObrefenServicesManagerChanges(source, username,
                    changes, SourceIPAddress, Description, EventID);
            }
        }

        /// <summary>
        /// Use this method to save the settings data to the datastore.
        /// </summary>
        /// <param name="xsmSettings">An <see cref="XsmSettings" /> containing current XSM settings.</param>
        /// <exception cref="System.ArgumentNullException">Thrown when the xsmSettings parameter is null.</exception>
        public void Save(XsmSettings xsmSettings)
        {
            // Sections are saved in order: registration, remote access, data sync. If a later save
            // throws, the earlier sections stay saved.
            if (xsmSettings == null)
                throw new ArgumentNullException("xsmSettings", "Cannot be null.");

            #region Registration

            XsmSettingsRegistrationService reg = new XsmSettingsRegistrationService();
            reg.Save(xsmSettings.Registration);

            #endregion

            #region Remote Access

            XsmSettingsRemoteAccessService rem = new XsmSettingsRemoteAccessService();
            rem.Save(xsmSettings.RemoteAccess);

            #endregion

            #region Data Sync

            XsmSettingsDataSyncService dataSync = new XsmSettingsDataSyncService();
            dataSync.Save(xsmSettings.DataSync);

            #endregion
        }

        #endregion
    }
}
