using System.Data.Odbc;
using Obrefen.Security.Cryptography;

namespace Obrefen.CWW.Data.DataContext
{
    //-------------------------------------------------------------
    // CLASS Crypt
    //-------------------------------------------------------------
    class Crypt
    {
        //---------------------------------------------------------
        // VARIABLE DECLARATION
        //---------------------------------------------------------
        private static readonly string PASSWORD;
        /// <summary>
        /// Created once in the static constructor and shared by every call, so all values encrypted
        /// through this class use the same key and must be decrypted through it as well.
        /// </summary>
        private static CryptoServiceProvider oCryptoServiceProvider;

        //---------------------------------------------------------
        // STATIC CONSTRUCTOR
        //---------------------------------------------------------
        static Crypt()
        {
            // The key is derived from a fixed byte array at type initialization; changing these
            // bytes makes every string already stored unreadable.
            PASSWORD = (new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 }).Unscramble(); // placeholder key bytes
            oCryptoServiceProvider = new CryptoServiceProvider(PASSWORD);
        }

        //---------------------------------------------------------
        // METHOD NAME: encryptString
        // Description: This method encrypts a string
        /// <param name="plain_text">Text to be encrypted</param>
        /// <returns>Encrypted string</returns>
        //---------------------------------------------------------
        internal static string encryptString(string plain_text)
        {
            // Output must go through decryptString with the same key to be recovered.
            return oCryptoServiceProvider.EncryptString(plain_text);
        }

        //---------------------------------------------------------
        // METHOD NAME: decryptString
        // Description: This method decrypts an encrypted string
        /// <param name="cipher_text">Text to be decrypted</param>
        /// <returns>Decrypted string</returns>

        //---------------------------------------------------------
        internal static string decryptString(string cipher_text)
        {
            // Expects text produced by encryptString under the current key.
            return oCryptoServiceProvider.DecryptString(cipher_text);
        }
    }
}
