using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace MimeZo.SecurityProvider
{
    /// <summary>
    /// Each getter returns a new provider; the caller owns it and should dispose it after hashing.
    /// </summary>
    public class CryptoCommon
    {
        public MD5CryptoServiceProvider GetMD5CryptoServiceProvider()
        {
            return new MD5CryptoServiceProvider();
        }

        public SHA1CryptoServiceProvider GetSHA1CryptoServiceProvider()
        {
            return new SHA1CryptoServiceProvider();
        }

        public SHA512CryptoServiceProvider GetSHA512CryptoServiceProvider()
        {
            return new SHA512CryptoServiceProvider();
        }

        
    }
}
