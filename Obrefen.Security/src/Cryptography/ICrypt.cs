namespace Obrefen.Security.Cryptography {
    /// <summary>
    /// This interface provides the methods for 
    /// encrypting and decrypting strings.
    /// </summary>
    public interface ICrypt {

        /// <summary>
        /// Encrypt a string
        /// </summary>
        /// <param name="plain_text">The string to encrypt</param>
        /// <returns>The encrypted string</returns>
        string EncryptString(string plain_text);

        /// <summary>
        /// Decrypt a string
        /// </summary>
        /// <param name="cipher_text">The string to Decrypt</param>
        /// <returns>The Decrypted string</returns>
        string DecryptString(string cipher_text);

    }
}
