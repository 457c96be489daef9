using System;

using System.Security;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.EIP
{
    /// <summary>
    /// Holds the self-service request options, each stored as one row of the settings table keyed
    /// by the numeric IDs below. The constructor loads every value from the database, and Save
    /// writes every value back.
    /// </summary>
    public class XSSConfig
    {
        /// <summary>
        /// These IDs are the database keys for each setting. Changing one points the property at a
        /// different stored row.
        /// </summary>
        private const int XSS_SERVICE_REQUESTS_ENABLED = 7;
        private const int XSS_FAX_EMAIL_ADDR_ENABLED = 8;
        private const int XSS_SERVICE_REQUESTS_3RD_PARTY_ENABLED = 9;
        private const int XSS_3RD_PARTY_SUBMIT_ENABLED = 10;
        private const int XSS_3RD_PARTY_EMAIL_ENABLED = 11;
        private const int XSS_3RD_PARTY_USERNAME = 12;
        private const int XSS_3RD_PARTY_CODEWORD = 13;
        private const int XSS_3RD_PARTY_EMAIL_ACKNOWLEDGMENT = 14;

        private bool _ServiceRequestsEnabled;
        private bool _ServiceRequestsEmailEnabled;
        private bool _ServiceRequestsAllow3rdPartyEnabled;
        private bool _Allow3rdPartySubmitEnabled;
        private bool _Allow3rdPartyEmailEnabled;
        private SecureString _ThirdPartyPassword;
        private bool _Allow3rdPartyEmailAcknowledgment;

        public bool ServiceRequestsEnabled
        {
            get { return _ServiceRequestsEnabled; }
            set { _ServiceRequestsEnabled = value; }
        }

        public bool ServiceRequestsEmailEnabled
        {
            get { return _ServiceRequestsEmailEnabled; }
            set { _ServiceRequestsEmailEnabled = value; }
        }

        public bool ServiceRequestsAllow3rdPartyEnabled
        {
            get { return _ServiceRequestsAllow3rdPartyEnabled; }
            set { _ServiceRequestsAllow3rdPartyEnabled = value; }
        }

        public bool Allow3rdPartySubmitEnabled
        {
            get { return _Allow3rdPartySubmitEnabled; }
            set { _Allow3rdPartySubmitEnabled = value; }
        }

        public bool Allow3rdPartyEmailEnabled
        {
            get { return _Allow3rdPartyEmailEnabled; }
            set { _Allow3rdPartyEmailEnabled = value; }
        }

        public string ThirdPartyUsername
        {
            get { return _ThirdPartyUsername; }
            set { _ThirdPartyUsername = value; }
        }

        public SecureString ThirdPartyCodeword
        {
            get { return _ThirdPartyPassword; }
            set { _ThirdPartyPassword = value; }
        }


        public bool Allow3rdPartyEmailAcknowledgment
        {
            get { return _Allow3rdPartyEmailAcknowledgment; }
            set { _Allow3rdPartyEmailAcknowledgment = value; }
        }

        private XSSConfigDB _XssConfigDB = null;
        private string _ThirdPartyUsername = "";

        public XSSConfig()
        {
            _XssConfigDB = new XSSConfigDB(Common.getDSN());

            // Convert.ToBoolean accepts only "True"/"False" in any case, or null, which gives
            // false. Any other stored text throws a FormatException and stops construction.
            _ServiceRequestsEnabled = Convert.ToBoolean(_XssConfigDB.GetByID(XSS_SERVICE_REQUESTS_ENABLED));
            _ServiceRequestsEmailEnabled = Convert.ToBoolean(_XssConfigDB.GetByID(XSS_FAX_EMAIL_ADDR_ENABLED));
            _ServiceRequestsAllow3rdPartyEnabled = Convert.ToBoolean(_XssConfigDB.GetByID(XSS_SERVICE_REQUESTS_3RD_PARTY_ENABLED));
            _Allow3rdPartySubmitEnabled = Convert.ToBoolean(_XssConfigDB.GetByID(XSS_3RD_PARTY_SUBMIT_ENABLED));
            _Allow3rdPartyEmailEnabled = Convert.ToBoolean(_XssConfigDB.GetByID(XSS_3RD_PARTY_EMAIL_ENABLED));
            _ThirdPartyUsername = _XssConfigDB.GetByID(XSS_3RD_PARTY_USERNAME);

            _Allow3rdPartyEmailAcknowledgment = Convert.ToBoolean(_XssConfigDB.GetByID(XSS_3RD_PARTY_EMAIL_ACKNOWLEDGMENT));

            // The account codeword is stored encrypted. An empty or missing value becomes an empty
            // SecureString, so the property is never null after construction.
            var pass = _XssConfigDB.GetByID(XSS_3RD_PARTY_CODEWORD);
            if (string.IsNullOrEmpty(pass)) _ThirdPartyPassword = MimeZo.SecurityProvider.SecurityCommon.ConvertToSecureString(string.Empty);
            else _ThirdPartyPassword = MimeZo.SecurityProvider.SecurityCommon.ConvertToSecureString(Crypt.decryptString(pass));
        }

        /// <summary>
        /// Save the configuration information to the db.
        /// </summary>
        public void Save()
        {
            // Booleans are written with bool.ToString ("True"/"False"), the same form the
            // constructor parses back.
            _XssConfigDB.Update(XSS_SERVICE_REQUESTS_ENABLED, _ServiceRequestsEnabled.ToString());
            _XssConfigDB.Update(XSS_FAX_EMAIL_ADDR_ENABLED, _ServiceRequestsEmailEnabled.ToString());
            _XssConfigDB.Update(XSS_SERVICE_REQUESTS_3RD_PARTY_ENABLED, _ServiceRequestsAllow3rdPartyEnabled.ToString());
            _XssConfigDB.Update(XSS_3RD_PARTY_SUBMIT_ENABLED, _Allow3rdPartySubmitEnabled.ToString());
            _XssConfigDB.Update(XSS_3RD_PARTY_EMAIL_ENABLED, _Allow3rdPartyEmailEnabled.ToString());
            _XssConfigDB.Update(XSS_3RD_PARTY_USERNAME, _ThirdPartyUsername);

            _XssConfigDB.Update(XSS_3RD_PARTY_EMAIL_ACKNOWLEDGMENT, _Allow3rdPartyEmailAcknowledgment.ToString());
            // The codeword is always re-encrypted and written, even when unchanged. A null
            // SecureString assigned through the property reaches ConvertToUnsecureString here.
            _XssConfigDB.Update(XSS_3RD_PARTY_CODEWORD, Crypt.encryptString(MimeZo.SecurityProvider.SecurityCommon.ConvertToUnsecureString(_ThirdPartyPassword)));
        }


    }
}
