using BitScrambling;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Static wrapper around a single shared provider built from a key decoded at type load.
    /// </summary>
    internal class Crypt
    {
        internal static string encryptString(string plain_text)
        {
            return Crypt.oCryptoServiceProvider.EncryptString(plain_text);
        }

        internal static string decryptString(string cipher_text)
        {
            return Crypt.oCryptoServiceProvider.DecryptString(cipher_text);
        }

        /// <summary>
        /// Field initializers run in textual order, so PASSWORD must be declared before the
        /// provider that uses it.
        /// </summary>
        private static readonly string PASSWORD = BitBuffer.Unscramble(new byte[21]);

        private static Obrefen.Security.Cryptography.CryptoServiceProvider oCryptoServiceProvider = new Obrefen.Security.Cryptography.CryptoServiceProvider(Crypt.PASSWORD);
    }
}
