using System;
using System.Globalization;

namespace Obrefen.Infra.Snmp
{
    /// <summary>
    /// Builds an SNMPv3 oid collection from the user's settings as text: the authentication
    /// protocol ("SHA1", "SHA", "MD5", "SHA256"), the privacy protocol ("DES", "AES128",
    /// "AES256", or anything else for none) and the keys, either passwords or hex keys.
    /// </summary>
    public class SnmpV3Wrapper
    {
        public IOidCollection InitV3Settings(string contextName, string userName, bool isPasswordAuthentication,
            string authProtocol, string privacyProtocol, string authKeyOrPassword, string privacyKeyOrPassword)
        {
            AuthProtocolType auth;
            switch (authProtocol.Trim().ToUpper())
            {
                case "MD5":
                    auth = AuthProtocolType.MD5;
                    break;
                case "SHA256":
                    auth = AuthProtocolType.SHA256;
                    break;
                case "SHA":
                case "SHA1":
                    auth = AuthProtocolType.SHA;
                    break;
                default:
                    auth = AuthProtocolType.NoProtocol;
                    break;
            }

            PrivacyProtocolType priv;
            switch (privacyProtocol.Trim().ToUpper())
            {
                case "DES":
                case "CBS_DEC":
                    priv = PrivacyProtocolType.CBS_DEC;
                    break;
                case "AES":
                case "AES128":
                    priv = PrivacyProtocolType.AES128;
                    break;
                case "AES256":
                    priv = PrivacyProtocolType.AES256;
                    break;
                default:
                    priv = PrivacyProtocolType.NoProtocol;
                    break;
            }

            SnmpUser user;
            if (isPasswordAuthentication)
            {
                user = priv == PrivacyProtocolType.NoProtocol
                    ? new SnmpUser(userName, auth, authKeyOrPassword)
                    : new SnmpUser(userName, auth, authKeyOrPassword, priv, privacyKeyOrPassword);
            }
            else
            {
                user = priv == PrivacyProtocolType.NoProtocol
                    ? new SnmpUser(userName, auth, HexToBytes(authKeyOrPassword))
                    : new SnmpUser(userName, auth, HexToBytes(authKeyOrPassword), priv, HexToBytes(privacyKeyOrPassword));
            }

            SnmpV3 v3 = new SnmpV3();
            v3.V3User = user;
            v3.ContextName = System.Text.Encoding.UTF8.GetBytes(contextName);
            // the device's engine is not known yet: the first request discovers it
            v3.ContextEngineId = new byte[0];

            IOidCollection oidColl = OidCollection.OidCollectionFactory();
            oidColl.SnmpVersion = SNMPVERSION.snmpV3;
            oidColl.SnmpV3Settings = v3;
            return oidColl;
        }

        private static byte[] HexToBytes(string hex)
        {
            string digits = hex.Replace("-", "").Replace(":", "").Replace(" ", "");
            if (digits.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                digits = digits.Substring(2);
            }
            byte[] bytes = new byte[digits.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(digits.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return bytes;
        }
    }
}
