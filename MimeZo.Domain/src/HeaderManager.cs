/*
 * Builds the page header from global settings: the account, the site, the asset manager URL and
 * whether the link to it is shown. The link flag combines three settings with a check of the
 * stored registration error code.
 */
using MimeZo.Domain.Interfaces;
using MimeZo.Models;
using GlobalSettings = Obrefen.CWW.CWWLib.GlobalSettings;

namespace MimeZo.Domain
{
    public class HeaderManager : IHeader
    {
        public HeaderManager()
        {
        }

        /// <summary>
        /// Reads the global settings instance afresh on every call, so the header always reflects
        /// the current settings.
        /// </summary>
        public Header GetHeader()
        {
            Header header = new Header();

            header.Account = GlobalSettings.Instance.gs_Account;
            header.Site = GlobalSettings.Instance.gs_Site;
            header.XSMUrl = GlobalSettings.Instance.gs_assetMgrURL;
            // All four conditions must hold. The registration check runs last and is skipped by
            // short-circuit evaluation when an earlier setting is false.
            header.XSMLinkEnabled = GlobalSettings.Instance.CWWPro && GlobalSettings.Instance.gs_assetMgrPushEnabled && GlobalSettings.Instance.gs_assetMgrWebService && IsXSMRegistrationValid();

            return header;
        }

        private bool IsXSMRegistrationValid()
        {
            bool bRetVal = true;
            // The stored integer is cast without range checks; a value with no named member falls
            // to the default branch and counts as valid.
            AMPushError enumAMPushError = (AMPushError)GlobalSettings.Instance.gs_xcgRegistrationError;

            // Only these eight codes mark registration as invalid. For example, 21
            // (AUTHENTICATION_ERROR) gives false, while 7 (PENDING_REGISTRATION) or 3
            // (NOT_REGISTERED) gives true.
            switch (enumAMPushError)
            {
                case AMPushError.COULD_NOT_COMMUNICATE:
                case AMPushError.INVALID_URL:
                case AMPushError.INVALID_COMPANY:
                case AMPushError.VERSION_INCOMPATIBLE:
                case AMPushError.GENERAL_XAM_ERROR:
                case AMPushError.SITE_ID_NOT_SPECIFIED:
                case AMPushError.AUTHENTICATION_ERROR:
                case AMPushError.DUPLICATE_REGISTRATION:
                    bRetVal = false;
                    break;
                default:
                    bRetVal = true;
                    break;
            }

            return bRetVal;
        }

        /// <summary>
        /// Members map one-to-one to the integer codes stored in gs_xcgRegistrationError; their
        /// numbers must stay as written for the cast above to work.
        /// </summary>
        private enum AMPushError : int
        {
            NO_ERROR = 0,
            DEFAULT_ERROR = 1,
            COULD_NOT_COMMUNICATE = 2,
            NOT_REGISTERED = 3,
            COULD_NOT_INIT = 4,
            COULD_NOT_SEND = 5,
            INVALID_URL = 6,
            PENDING_REGISTRATION = 7,
            EXPORT_DB = 8,
            COMPRESS_DB_FILE = 9,
            EMAIL_SEND = 10,
            NO_ERROR_SEND_VIA_WEBSERVICE = 11,
            NO_ERROR_SEND_VIA_EMAIL = 12,
            EXPORT_BUSY = 13,
            EXPORT_STARTED = 14,
            ENCRYPT_EMAIL = 15,
            EMAIL_TOO_LARGE = 16,
            INVALID_COMPANY = 17,
            VERSION_INCOMPATIBLE = 18,
            GENERAL_XAM_ERROR = 19,
            SITE_ID_NOT_SPECIFIED = 20,
            AUTHENTICATION_ERROR = 21,
            DUPLICATE_REGISTRATION = 22,
            REGISTRATION_STARTED = 23,
            REGISTRATION_IN_PROGRESS = 24,
            REGISTRATION_ONLY_PROGRESS = 25,
            REGISTRATION_REJECTED = 26,
            REGISTRATION_SUCCESSFUL = 27,
            DECOMPRESS_PRINTERS = 28,
            COMPRESS_PRINTERS = 29,
            REGISTRATION_IN_PROGRESS_IN_HIGHSECURITY_MODE = 30,
            REGISTRATION_NULL_POLICYXML_RETURNED = 31,
            REGISTRATION_WRONG_CHARGEBACK_SPECIFIED = 32,
        }
    }
}
