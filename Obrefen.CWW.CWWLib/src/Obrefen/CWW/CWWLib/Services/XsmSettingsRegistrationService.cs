using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace Obrefen.CWW.CWWLib.Services
{
    /// <summary>
    /// A class that will get and save the CWW XSM registration service settings.
    /// </summary>
    public class XsmSettingsRegistrationService : Base
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="XsmSettingsRegistrationService" /> class.
        /// </summary>
        public XsmSettingsRegistrationService() : base() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="XsmSettingsRegistrationService" /> class request to use the
        /// specified globalSettings object.
        /// </summary>
        /// <param name="globalSettings">The global settings.</param>
        public XsmSettingsRegistrationService(GlobalSettings globalSettings) : base(globalSettings) { }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the CWW XSM registration service settings.
        /// </summary>
        public XsmSettingsRegistration Get()
        {
            var xsmRegistrationSettings = new XsmSettingsRegistration();

            // When push is off, the method is Disabled whatever the web service flag holds. When
            // push is on and the web service flag is off, neither branch runs and the entity's
            // default is kept.
            if (!GS.gs_assetMgrPushEnabled)
            {
                xsmRegistrationSettings.CommunicationMethod = XsmSettingsRegistrationCommunicationMethod.Disabled;
            }
            else if ((GS.gs_assetMgrPushEnabled) && (GS.gs_assetMgrWebService))
            {
                xsmRegistrationSettings.CommunicationMethod = XsmSettingsRegistrationCommunicationMethod.WebServiceCall;
            }

            Uri uriResult = null;

            // An empty, relative or malformed stored URL leaves WebServiceUri unset rather than
            // throwing.
            if (!string.IsNullOrEmpty(GS.gs_assetMgrURL))
            {
                if (Uri.TryCreate(GS.gs_assetMgrURL, UriKind.Absolute, out uriResult))
                {
                    xsmRegistrationSettings.WebServiceUri = uriResult;
                }
            }

            // The account GUID is copied as is, including Guid.Empty.
            xsmRegistrationSettings.WebServiceAccountID = GS.gs_assetMgrCompanyGUID;

            return xsmRegistrationSettings;
        }

        /// <summary>
        /// Compares the 2 registration settings entities and returns the differences.
        /// </summary>
        /// <param name="oldValues">The values prior to change.</param>
        /// <param name="newValues">The values after the change.</param>
        /// <returns>A list of LogEntryDetailChange for each of the registration setting that was changed.</returns>
        /// <exception cref="System.ArgumentNullException">If oldValues or newValues is null.</exception>
        public List<LogEntryDetailChange> GetChangeDetails(XsmSettingsRegistration oldValues, XsmSettingsRegistration newValues)
        {
            if (oldValues == null)
            {
                throw new ArgumentNullException("oldValues", "Cannot be null - ChangeAdd operations are not supported.");
            }

            if (newValues == null)
            {
                throw new ArgumentNullException("newValues", "Cannot be null - not supported.");
            }

            var logChangedEntryDetailsChange = new List<LogEntryDetailChange>();
           
            // Both methods are logged as localization keys, and any value other than
            // WebServiceCall is shown as disabled.
            if (oldValues.CommunicationMethod != newValues.CommunicationMethod)
            {
                logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_COMMUNICATION_METHOD_SERVICES", this.GetCommunicationMethodLocalizationEnum(oldValues.CommunicationMethod), this.GetCommunicationMethodLocalizationEnum(newValues.CommunicationMethod)));
            }

            // A missing URI is compared as an empty string, so null against null adds no entry,
            // and null against a URI logs a blank old or new value.
            string oldValue = "";
            string newValue = "";

            if (oldValues.WebServiceUri != null)
            {
                oldValue = oldValues.WebServiceUri.ToString();
            }

            if (newValues.WebServiceUri != null)
            {
                newValue = newValues.WebServiceUri.ToString();
            }

            if (!(oldValue.Equals(newValue)))
            {
                logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLiteralValues("SDE_URL", oldValue, newValue));
            }

            oldValue = "";
            newValue = "";

            // Guid.Empty is treated as blank in the same way, so an empty account on both sides
            // adds no entry.
            if (oldValues.WebServiceAccountID != Guid.Empty)
            {
                oldValue = oldValues.WebServiceAccountID.ToString();
            }

            if (newValues.WebServiceAccountID != Guid.Empty)
            {
                newValue = newValues.WebServiceAccountID.ToString();
            }

            if (!(oldValue.Equals(newValue)))
            {
                logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLiteralValues("SDE_ACCOUNT_ID", oldValue, newValue));
            }

            return logChangedEntryDetailsChange;
        }

        /// <summary>
        /// Saves/Updates the CWW XSM registration service settings.
        /// </summary>
        /// <param name="xsmRegistrationSettings">The XSM registration settings.</param>
        /// <exception cref="System.ArgumentNullException">If xsmRegistrationSettings is null.</exception>
        public void Save(XsmSettingsRegistration xsmRegistrationSettings)
        {
            if (xsmRegistrationSettings == null)
            {
                throw new ArgumentNullException("xsmRegistrationSettings", "Cannot be null.");
            }

            // Any method other than WebServiceCall, including values not listed, turns off both
            // push and the web service. The chargeback prices flag is set to true in both
            // branches.
            switch (xsmRegistrationSettings.CommunicationMethod)
            {
                case XsmSettingsRegistrationCommunicationMethod.WebServiceCall:
                    GS.gs_assetMgrPushEnabled = true;
                    GS.gs_assetMgrWebService = true;
                    GS.gs_locSyncIncludeChargebackPrices = true;
                    break;
                case XsmSettingsRegistrationCommunicationMethod.Disabled:
                default:
                    GS.gs_assetMgrPushEnabled = false;
                    GS.gs_assetMgrWebService = false;
                    GS.gs_locSyncIncludeChargebackPrices = true;
                    break;
            }

            // A null URI is stored as an empty string, which Get reads back as no URI.
            var webServiceUriValue = "";

            if (xsmRegistrationSettings.WebServiceUri != null)
            {
                webServiceUriValue = xsmRegistrationSettings.WebServiceUri.ToString();
            }

            GS.gs_assetMgrURL = webServiceUriValue;
            GS.gs_assetMgrCompanyGUID = xsmRegistrationSettings.WebServiceAccountID;
        }

        private string GetCommunicationMethodLocalizationEnum(XsmSettingsRegistrationCommunicationMethod communicationMethod)
        {
            switch (communicationMethod)
            {
                case XsmSettingsRegistrationCommunicationMethod.WebServiceCall:
                    return "SDE_WEB_SERVICE_CALL";
                case XsmSettingsRegistrationCommunicationMethod.Disabled:
                default:
                    return "SDE_DISABLE_COMMUNICATION";
            }
        }

        #endregion
    }
}
