/*
 * Chooses a security provider from a version number under two numbering schemes. Lock version 5
 * and key version 2 select AES/SHA-256, and every other value falls back to DES/MD5. The two
 * converter methods translate between the schemes, and each provider lookup logs its choice
 * through Log.CurrentLog.
 */
using Support;

namespace BRITERIO.SecurityProviders
{
    public static class SecurityFactory
    {
        /// <summary>
        /// Only 5 returns the AES provider; any other value, including 0 or a negative one, returns
        /// DES/MD5.
        /// </summary>
        public static ISecurityProvider GetProviderByLockVersion(int version = 5)
        {
            ISecurityProvider getProvider;

            switch (version)
            {
                case 5:
                    getProvider = new AesSHA256SecurityProvider();
                    Log.CurrentLog.Output($"Security Provider type '{version}' requested [AesSHA256]");
                    break;
                default:
                    Log.CurrentLog.Output($"Security Provider type '{version}' requested [DesMD5]");
                    getProvider = new DesMD5SecurityProvider();
                    break;
            }
            return getProvider;
        }

        /// <summary>
        /// Only key version 2 returns AES; all other values give DES/MD5.
        /// </summary>
        public static ISecurityProvider GetProviderByKeyVersion(int version = 2)
        {
            ISecurityProvider getProvider;

            switch (version)
            {
                case 2:
                    getProvider = new AesSHA256SecurityProvider();
                    Log.CurrentLog.Output($"Security Provider type '{version}' requested [AesSHA256]");
                    break;
                default:
                    Log.CurrentLog.Output($"Security Provider type '{version}' requested [DesMD5]");
                    getProvider = new DesMD5SecurityProvider();
                    break;
            }
            return getProvider;
        }

        /// <summary>
        /// Lock 5 maps to key 2 and every other lock maps to key 1, so a round trip is not exact:
        /// lock 3 becomes key 1, which maps back to lock 4.
        /// </summary>
        public static byte GetKeyVersionForLockVersion(byte lockVersion)
        {
            byte keyVersion;

            switch (lockVersion)
            {
                case 5:
                    keyVersion = 2;
                    break;
                default:
                    keyVersion = 1;
                    break;
            }

            return keyVersion;
        }

        /// <summary>
        /// Key 2 maps to lock 5 and any other key maps to lock 4, so both conversions agree on
        /// which version means AES.
        /// </summary>
        public static byte GetLockVersionForKeyVersion(byte keyVersion)
        {
            byte lockVersion;

            switch (keyVersion)
            {
                case 2:
                    lockVersion = 5;
                    break;
                default:
                    lockVersion = 4;
                    break;
            }

            return lockVersion;
        }
    }
}
