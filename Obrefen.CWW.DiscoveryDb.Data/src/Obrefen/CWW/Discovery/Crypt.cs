using Obrefen.Security.Cryptography;

namespace Obrefen.CWW.Discovery
{
    class Crypt
    {
        static readonly string PASSWORD = "<CRYPT_PASSWORD_PLACEHOLDER>";
        /// <summary>
        /// One provider built from the fixed password serves every call, so text decrypts only with
        /// that password.
        /// </summary>
        static CryptoServiceProvider oCryptoServiceProvider = new CryptoServiceProvider(PASSWORD);

        internal static string encryptString(string plain_text)
        {
            return oCryptoServiceProvider.EncryptString(plain_text);
        }

        internal static string decryptString(string cipher_text)
        {
            return oCryptoServiceProvider.DecryptString(cipher_text);
        }
    }
}
