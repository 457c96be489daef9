using System.Collections.Generic;

namespace MimeZo.CertManagement.Entity
{
    public class InCommonCertDetailsResponse
    {
        #region Public Properties
        /// <summary>
        /// The lower-case property names match the provider's JSON field names when a serializer
        /// keeps member names as written. Renaming a property changes the wire name.
        /// </summary>
        public string commonName { get; set; }
        /// <summary>
        /// Numeric fields are plain int, so a field missing from the payload deserializes as 0, not
        /// null.
        /// </summary>
        public int sslId { get; set; }
        public int id { get; set; }
        public int orgId { get; set; }
        public string status { get; set; }
        public int orderNumber { get; set; }
        public string backendCertId { get; set; }
        public string vendor { get; set; }
        public CertType certType { get; set; }
        public string subType { get; set; }
        public int term { get; set; }
        public string owner { get; set; }
        public int ownerId { get; set; }
        public string requester { get; set; }
        public int requesterId { get; set; }
        public string requestedVia { get; set; }
        public string comments { get; set; }
        public string requested { get; set; }
        public string approved { get; set; }
        public string issued { get; set; }
        public string expires { get; set; }
        public bool renewed { get; set; }
        public string serialNumber { get; set; }
        public string signatureAlg { get; set; }
        public string keyAlgorithm { get; set; }
        public int keySize { get; set; }
        public string keyType { get; set; }
        public List<string> keyUsages { get; set; }
        public List<string> extendedKeyUsages { get; set; }
        public CertificateDetails certificateDetails { get; set; }
        public AutoInstallDetails autoInstallDetails { get; set; }
        public AutoRenewDetails autoRenewDetails { get; set; }
        public bool suspendNotifications { get; set; }
        #endregion Public Properties

        #region CertType class
        public class CertType
        {
            public int id { get; set; }
            public string name { get; set; }
            public string description { get; set; }
            public List<int> terms { get; set; }
            public KeyTypes keyTypes { get; set; }
            public bool useSecondaryOrgName { get; set; }
        }
        #endregion CertType class

        #region KeyTypes class
        public class KeyTypes
        {
            /// <summary>
            /// These are the allowed key sizes or curves, listed per key algorithm.
            /// </summary>
            public List<string> RSA { get; set; }
            public List<string> EC { get; set; }
        }
        #endregion KeyTypes class

        #region CertificateDetails class
        public class CertificateDetails
        {
            public string issuer { get; set; }
            public string subject { get; set; }
            public string subjectAltNames { get; set; }
            public string md5Hash { get; set; }
            public string sha1Hash { get; set; }
        }
        #endregion CertificateDetails class

        #region AutoInstallDetails class
        public class AutoInstallDetails
        {
            public string state { get; set; }
        }
        #endregion AutoInstallDetails class

        #region AutoRenewDetails class
        public class AutoRenewDetails
        {
            public string state { get; set; }
        }
        #endregion AutoRenewDetails class
    }

    public class InCommonCertificateRequest
    {
        #region Public Properties
        public int orgId { get; set; }
        /// <summary>
        /// This is the numeric certificate type id, not the CertType object returned in
        /// InCommonCertDetailsResponse.
        /// </summary>
        public int certType { get; set; }
        /// <summary>
        /// The term is expected to be one of the values in CertType.terms for the chosen type.
        /// </summary>
        public int term { get; set; }
        /// <summary>
        /// Optional text fields start as empty strings, so they serialise as "" rather than null
        /// when the caller leaves them unset.
        /// </summary>
        public string subjAltNames { get; set; } = string.Empty;
        public string comments { get; set; } = string.Empty;
        /// <summary>
        /// The csr has no default, so it stays null unless the caller sets it.
        /// </summary>
        public string csr { get; set; }
        public string externalRequester { get; set; } = string.Empty;
        #endregion Public Properties
    }

    public class CustomField
    {
        public string name { get; set; }
        public string value { get; set; }
    }    

    public class InCommonAuthRequest : IAuthRequest
    {
        public string url { get; set; }

        public string grantType { get; set; }

        public string clientId { get; set; }
        /// <summary>
        /// The member name must stay spelled as in IAuthRequest, because the interface requires
        /// this exact name.
        /// </summary>
        public string clientScret { get; set; }
        /// <summary>
        /// This is an extra field beyond IAuthRequest, so it is visible only on the concrete type.
        /// </summary>
        public string CustomerUri { get; set; }
    }

    public class InCommonCertificateResponse
    {
        public int sslId { get; set; }
        public string renewId { get; set; }
        public bool IsSuccess { get; set; }
    }

    /// <summary>
    /// This bundles the request with the credentials and endpoints needed to send it in one call.
    /// </summary>
    public class InCommonRequestWrapper
    {
        public InCommonCertificateRequest Request { get; set; }
        public bool IncludeChain { get; set; }
        public string ClientID { get; set; }
        public string ClientSecret { get; set; }
        public string URL { get; set; }
        public string CustomerURI { get; set; }
    }

    /// <summary>
    /// The members are implemented explicitly, so they can be read or set only through an
    /// IAuthRequest reference. Unlike InCommonAuthRequest, nothing is reachable on the concrete
    /// type.
    /// </summary>
    public class MSNDESAuthRequest : IAuthRequest
    {
        string IAuthRequest.clientId { get; set; }

        string IAuthRequest.url { get; set; }

        string IAuthRequest.clientScret { get; set; }

        string IAuthRequest.grantType { get; set; }
    }

    public class MSNDESAuthResponse : IAuthResponse
    {
        /// <summary>
        /// With an internal setter, only code in this assembly can assign the status. Code
        /// elsewhere sees the default, which is Failed.
        /// </summary>
        public responsestatus AuthResponseStatus { get; internal set; }
    }

    public class MSNDESDownloadRequest : IDownloadRequest
    {
        public string URL { get; set; }
    }

    public class MSNDESDownloadResponse : IDownloadResponse
    {
        public responsestatus DownloadRequestStatus { get; internal set; }

        /// <summary>
        /// The download payload reuses the VenafiDownloadResponse shape, so the two download
        /// responses carry the same body.
        /// </summary>
        public VenafiDownloadResponse Response { get; internal set; }
    }

    public class MSNDESSignRequest:ISignRequest
    {
        public string URL { get; set; }
    }

    public class MSNDESSignResponse : ISignResponse
    {
        public responsestatus RequestStatus { get; internal set; }
    }

    /// <summary>
    /// Each stage holds a response only once that stage has run, so any of the three may be null.
    /// </summary>
    public class MSNDESResponse : IResponse
    {
        public IAuthResponse AuthResponse { get; set; }

        public ISignResponse RequestResponse { get; set; }

        public IDownloadResponse DownloadRequestResponse { get; set; }
    }

    public class VenafiUUMResponse : IResponse
    {
                public IAuthResponse AuthResponse { get; set; }

        public ISignResponse RequestResponse { get; set; }

        public IDownloadResponse DownloadRequestResponse { get; set; }
    }

    public class VenafiUUMAuthResponse : IAuthResponse
    {
        public responsestatus AuthResponseStatus { get; internal set; }

        public string AuthToken { get; internal set; }
    }

    public class AuthenticationToken
    {
        /// <summary>
        /// The snake_case names match the token endpoint's JSON fields, so they must not be
        /// renamed.
        /// </summary>
        public string access_token { get; set; }

        public string token_type { get; set; }

        /// <summary>
        /// This is a lifetime in seconds as sent by the token endpoint. For example, 3600 means one
        /// hour.
        /// </summary>
        public int expires_in { get; set; }
    }

    public class VenafiUUMAuthRequest : IAuthRequest
    {
        public string url { get; set; }

        public string grantType { get; set; }

        public string clientId { get; set; }

        public string clientScret { get; set; }
    }

    public class VenafiUUMDownloadRequest : IDownloadRequest
    {
        public string URL { get; set; }

        public CertificateDownloadRequest Request { get; set; }
    }

    public class CertificateDownloadRequest
    {
        public retrieveCert retrieveCert { get; set; }
    }

    public class retrieveCert
    {
        public string certificateDN { get; set; }

        public string format { get; set; }

        /// <summary>
        /// These are name/value pairs passed through to the provider. Null and empty arrays may
        /// serialise differently.
        /// </summary>
        public wsData[] wsData { get; set; }

        public bool includeChain { get; set; }

        /// <summary>
        /// When this is true, password is used to protect the returned private key.
        /// </summary>
        public bool includePvtKey { get; set; }

        public string password { get; set; }
    }

    public class VenafiUUMDownloadResponse : IDownloadResponse
    {
        public responsestatus DownloadRequestStatus { get; internal set; }

        public VenafiDownloadResponse Response { get; internal set; }
    }

    public class VenafiDownloadResponse
    {
        /// <summary>
        /// This is the transport-level result, while wsAppResponse holds the application-level
        /// result. A caller checks both.
        /// </summary>
        public int responseCode { get; set; }
        public string responseMessage { get; set; }

        public WsAppResponse wsAppResponse { get; set; }

        /// <summary>
        /// These are attribute lists keyed by name, and one name can hold several values.
        /// </summary>
        public List<WsAttribute> wsAttributes { get; set; }
    }

    public class VenafiUUMSignResponse : ISignResponse
    {
        public responsestatus RequestStatus { get; internal set; }
        public VenafiRequestResponse Response { get; internal set; }
    }

    public class WsAppResponse
    {
        public string appResponseCode { get; set; }
        public string appResponseMessage { get; set; }
    }

    public class WsAttribute
    {
        public string name { get; set; }
        public List<string> values { get; set; }
    }

    public class VenafiRequestResponse
    {
        public int responseCode { get; set; }
        public string responseMessage { get; set; }
        public WsAppResponse wsAppResponse { get; set; }
        public List<WsAttribute> wsAttributes { get; set; }
    }

    public class VenafiUUMSignRequest : ISignRequest
    {
        public string URL { get; set; }
        public CertificateSignRequest Request { get; set; }
    }

    public class CertificateSignRequest
    {
        public certRequest certRequest { get; set; }
    }

    public class certRequest
    {
        public string subject { get; set; }
        public string organizationalUnit { get; set; }
        public string organization { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string country { get; set; }
        /// <summary>
        /// The key size is carried as a string, for example "2048", rather than as an int.
        /// </summary>
        public string keyBitSize { get; set; }
        public string policyDN { get; set; }
        public string certificateType { get; set; }
        public wsData[] wsData { get; set; }
        public certMetaData[] certMetaData { get; set; }

    }

    public class wsData
    {
        public string name { get; set; }
        public string value { get; set; }
    }

    public class certMetaData
    {
        public string name { get; set; }
        public string[] values { get; set; }
    }

    public enum CertificateName
    {
        /// <summary>
        /// There is no member with value 0, so an uninitialised CertificateName is not a named
        /// value.
        /// </summary>
        DeviceSerialNumber = 1,
        DeviceDNSName = 2
    }

    public enum DeploymentTaskStatus
    {
        /// <summary>
        /// Pending is 0, so a new or unset task status reads as Pending. Renumbering these members
        /// changes the meaning of any status values already stored as integers.
        /// </summary>
        Pending = 0,
        Running = 1,
        Verifying = 2,
        Completed = 3,
        Stopped = 4,
        Error = 5,
        CompletedError = 6,
        UnhandledError = 7,
        Hold = 8
    }

    public interface IAuthRequest
    {
        #region Public Methods

        string url { get; set; }
        string grantType { get; set; }
        string clientId { get; set; }
        string clientScret { get; set; }
        #endregion Public Methods
    }

    public interface IAuthResponse
    {
        #region Public Properties

        responsestatus AuthResponseStatus { get; }
        #endregion Public Properties
    }

    public interface IDownloadRequest
    {
        #region Public Methods
        string URL { get; set; }
        #endregion Public Methods
    }
    public interface IDownloadResponse
    {
        #region Public Methods
        responsestatus DownloadRequestStatus { get; }
        #endregion Public Methods
    }

    public interface IResponse
    {
        #region
        /// <summary>
        /// The interface exposes getters only, so consumers cannot replace a stage result through
        /// it.
        /// </summary>
        IAuthResponse AuthResponse { get; }
        ISignResponse RequestResponse { get; }

        IDownloadResponse DownloadRequestResponse { get; }
        #endregion
    }

    public interface ISignRequest
    {
        #region Public Methods
        string URL { get; set; }
        #endregion Public Methods
    }

    public interface ISignResponse
    {
        #region Public Properties
        responsestatus RequestStatus { get; }
        #endregion
    }

    public enum provider
    {
        /// <summary>
        /// There is no member with value 0, so an unset provider field holds a value that matches
        /// neither VenafiUUM nor MSNDES. A switch over this enum needs a default branch.
        /// </summary>
        VenafiUUM = 1,
        MSNDES = 2
    }

    public enum responsestatus
    {
        Success = 1,
        /// <summary>
        /// Failed is 0, so an unset responsestatus field or a default(responsestatus) reads as
        /// Failed, and a response reports Success only when Success is assigned explicitly.
        /// </summary>
        Failed = 0
    }
}
