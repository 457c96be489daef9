using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Error returned by the service. Code is numeric; XrxErrorCode is a separate string code.
    /// </summary>
    [DataContract(Namespace = "http://cloudprint.cloudapp.net/contract", Name = "Error")]
    public class Error
    {
        #region Properties

        [DataMember(Name = "Code", Order = 2)]
        public int Code { get; set; }

        [DataMember(Name = "Detail", Order = 2)]
        public string Detail { get; set; }

        [DataMember(Name = "XrxErrorCode", Order = 2)]
        public String XrxErrorCode { get; set; }

        #endregion
    }
}
