using System;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    /// <summary>
    /// Client information model.
    /// </summary>
    public class ClientInfoData
    {
        /// <summary>
        /// Windows GUID that uniquely identifies the machine.
        /// </summary>
        public virtual String ClientId { get; set; }

        /// <summary>
        /// Major.Minor.MajorRevision.MinorRevision format.
        /// Ex: 4.8.03928.00
        /// </summary>
        public virtual String DotNetVersion { get; set; }

        /// <summary>
        /// .NET version key in registry for easier checking and understanding.
        /// Ex: HKEY_LOCAL_MACHINE-SOFTWARE-Microsoft-NET Framework Setup-NDP-v4-Full-Version:4.8.03736
        /// </summary>
        public virtual String DotNetVersionKey { get; set; }

        /// <summary>
        /// Operating system information.
        /// </summary>
        public virtual String OperatingSystem { get; set; }

        /// <summary>
        /// User name of the person logged in to the machine.
        /// </summary>
        public virtual String LastLoggedInUser { get; set; }

        /// <summary>
        /// Supported TLS version.
        /// Ex: Tls12,Tls13
        /// </summary>
        public virtual String SupportedTLSVersion { get; set; }

        /// <summary>
        /// Holds value if local lpo is enabled or not.
        /// </summary>
        public virtual int? LocalLPOSetting { get; set; }

        /// <summary>
        /// Pass through upload threshold size on controlled network in kilobytes.
        /// Pass through upload optimization.
        /// </summary>
        public virtual int? PassThruUploadThreshold { get; set; }

        /// <summary>
        /// Holds Home account Id value.
        /// </summary>
        public virtual Guid? HomeAccountId { get; set; }

        /// <summary>
        /// Holds Client version.
        /// </summary>
        public virtual String ClientVersion { get; set; }

        /// <summary>
        /// Holds Device Id.
        /// </summary>
        public virtual Guid? DeviceId { get; set; }

        /// <summary>
        /// Holds Last Communication Date.
        /// </summary>
        public virtual DateTime? LastCommunicationDate { get; set; }
    }
}
