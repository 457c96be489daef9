using System.Collections;

namespace Obrefen.Net.Address
{
    /// <summary>
    /// Per-address discovery settings: the protocol, the SNMP v1/v2 community name or v3 settings,
    /// and earlier poll data.
    /// </summary>
    public class BaseLiveAddressInfo
    {
        public ITalriraAddress Address;
        public E_DiscoveryProtocol DiscoveryProtocol;
        public string CommunityName;
        public SNMNPV3Settings V3Settings = null;
        public ExistingData PollData = null;

        public BaseLiveAddressInfo()
        {
        }

        /// <summary>
        /// Shallow copy. Address and V3Settings are shared with the source, and PollData is left
        /// null, not copied.
        /// </summary>
        public BaseLiveAddressInfo(BaseLiveAddressInfo address)
        {
            this.Address = address.Address;
            this.DiscoveryProtocol = address.DiscoveryProtocol;
            this.CommunityName = address.CommunityName;
            this.DiscoveryProtocol = address.DiscoveryProtocol;
            this.V3Settings = address.V3Settings;
        }

        #region Auxiliary classes

        /// <summary>
        /// SNMP v3 credentials kept as plain strings, stored as given without checks.
        /// </summary>
        public class SNMNPV3Settings
        {
            public string UserName;
            public string AuthenticationValue;
            public string EncryptionValue;
            public string ContextName;
            public bool AccessMethodPassword;
            public string EncryptionProtocol;
            public string EncryptionPrivacyProtocol;

            public SNMNPV3Settings(
                string userName,
                string authenticationValue,
                string encryptionValue,
                string contextName,
                bool accessMethodPassword,
                string encryptionProtocol,
                string encryptionPrivacyProtocol)
            {
                UserName = userName;
                AuthenticationValue = authenticationValue;
                EncryptionValue = encryptionValue;
                ContextName = contextName;
                AccessMethodPassword = accessMethodPassword;
                EncryptionProtocol = encryptionProtocol;
                EncryptionPrivacyProtocol = encryptionPrivacyProtocol;
            }
        }

        /// <summary>
        /// Poll results from an earlier run paired with HashIndex. The constructor stores the list
        /// reference; it does not copy it.
        /// </summary>
        public class ExistingData
        {
            public int HashIndex;
            public ArrayList Data;
            
            public ExistingData(
                ArrayList data,
                int hashIndex)
            {
                HashIndex = hashIndex;
                Data = data;
            }
        }

        #endregion Auxiliary classes
    }
}
