using System;
using System.IO;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// The machine-wide configuration written at install time: the account the client belongs to and
    /// whether sign-in is locked to it.
    /// </summary>
    public class ConfigureFile : JsonFormatFile<AccountConfigure>
    {
        public const string FileName = "Configure.json";

        public ConfigureFile(string folder)
            : base(Path.Combine(folder, FileName))
        {
        }
    }

    [DataContract(Name = "AccountConfigure", Namespace = "")]
    public class AccountConfigure
    {
        [DataMember]
        public Guid? AccountId { get; set; }

        /// <summary>
        /// True when only users of this account may sign in on this machine.
        /// </summary>
        [DataMember]
        public bool AccountLock { get; set; }
    }
}
