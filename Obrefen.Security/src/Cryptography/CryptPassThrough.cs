/*
 * Implements ICrypt with no transformation: both methods return their argument exactly as given,
 * null included, so code written against ICrypt can store and read plain text through the same
 * calls.
 */
namespace Obrefen.Security.Cryptography {
    /// <summary>
    /// This class provides the methods for 
    /// encrypting and decrypting strings.
    /// </summary>
    public class CryptPassThrough : ICrypt
    {
        /// <summary>
        /// Encrypt a string
        /// </summary>
        /// <param name="plain_text">The string to encrypt</param>
        /// <returns>The encrypted string</returns>
        public string EncryptString(string plain_text) {
            return plain_text;
        }

        /// <summary>
        /// Decrypt a string
        /// </summary>
        /// <param name="cipher_text">The string to Decrypt</param>
        /// <returns>The Decrypted string</returns>
        public string DecryptString(string cipher_text) {
            return cipher_text;
        }

    }
}
