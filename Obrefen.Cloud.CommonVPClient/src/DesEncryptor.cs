/*
 * Encrypts and decrypts strings and byte arrays with DES, deriving both key and IV from one
 * passphrase. The constructor derives this material once. The string methods wrap the byte methods
 * with UTF-8 and Base64, and Decrypt(string) turns any failure into null. Dispose releases the
 * provider that the byte methods use.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// DES version of encryptor
    /// </summary>
    public class DesEncryptor : IDisposable, IEncryptor
    {
        private DESCryptoServiceProvider _provider;
        private byte[] _desKey;
        private byte[] _desIv;

        /// <summary>
        /// Initializes a new instance of the <see cref="DesEncryptor"/> class.
        /// </summary>
        /// <param name="desKey">des key</param>
        public DesEncryptor(string desKey)
        {
            _provider = new DESCryptoServiceProvider();
            // Runs PBKDF2 with the passphrase's UTF-16 bytes as its own salt, so the same
            // passphrase always gives the same key and IV. A passphrase under four characters
            // makes a salt under eight bytes, which Rfc2898DeriveBytes rejects.
            DeriveBytes getKey = new Rfc2898DeriveBytes(desKey, Encoding.Unicode.GetBytes(desKey));
            // DES key and block sizes are 64 bits, so 64 >> 3 gives an 8-byte key. The next
            // GetBytes call continues the same derived stream, making the IV the following 8
            // bytes.
            _desKey = getKey.GetBytes(_provider.KeySize >> 3);
            _desIv = getKey.GetBytes(_provider.BlockSize >> 3);
        }

        /// <summary>
        /// Encrypt original text
        /// </summary>
        /// <param name="original">original text</param>
        /// <returns>encrypted text.</returns>
        public string Encrypt(string original)
        {
            byte[] originalBytes = Encoding.UTF8.GetBytes(original);
            byte[] encryptedBytes = Encrypt(originalBytes);
            return Convert.ToBase64String(encryptedBytes);
        }

        /// <summary>
        /// Decrypt encrypted text
        /// </summary>
        /// <param name="encrypted">encrypted text.</param>
        /// <returns>decrypted text, or null on failure.</returns>
        public string Decrypt(string encrypted)
        {
            string decryptedText = null;
            try
            {
                byte[] encryptedBytes = Convert.FromBase64String(encrypted);
                byte[] decryptedBytes = Decrypt(encryptedBytes);
                // The byte overload returns a buffer as long as the ciphertext, so the bytes
                // removed as padding remain as trailing zeros, which TrimEnd strips. For example,
                // a 5-byte plaintext gives 8 bytes of ciphertext, hence an 8-byte buffer with 3
                // trailing zeros.
                decryptedText = Encoding.UTF8.GetString(decryptedBytes).TrimEnd('\0');
            }
            catch (Exception)
            {
                // Invalid Base64, a wrong key and bad padding all end here as null.
                decryptedText = null;
            }

            return decryptedText;
        }

        /// <summary>
        /// Encrypt byte array
        /// </summary>
        /// <param name="originalBytes">original byte array.</param>
        /// <returns>encrypted byte array.</returns>
        public byte[] Encrypt(byte[] originalBytes)
        {
            byte[] encryptedBytes = new byte[0];

            using (MemoryStream memoryStream = new MemoryStream())
            {
                // create and configure the Encryptor object.
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, _provider.CreateEncryptor(_desKey, _desIv), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(originalBytes, 0, originalBytes.Length);
                    // FlushFinalBlock writes the padded last block before the buffer is read;
                    // without it the output would lack its final block. With the default PKCS7
                    // padding, 5 input bytes give 8 output bytes and 8 input bytes give 16.
                    cryptoStream.FlushFinalBlock();
                    encryptedBytes = memoryStream.ToArray();
                    return encryptedBytes;
                }
            }
        }

        /// <summary>
        /// Decrypt byte array
        /// </summary>
        /// <param name="encryptedBytes">encrypted byte array.</param>
        /// <returns>decrypted byte array.</returns>
        public byte[] Decrypt(byte[] encryptedBytes)
        {
            byte[] decryptedBytes = null;
            using (MemoryStream memoryStream = new MemoryStream(encryptedBytes))
            {
                // create and configure the Decryptor object.
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, _provider.CreateDecryptor(_desKey, _desIv), CryptoStreamMode.Read))
                {
                    // Plaintext is never longer than its ciphertext, so a buffer of the ciphertext
                    // length can hold the result; the unused tail stays zero.
                    decryptedBytes = new byte[encryptedBytes.Length];

                    // start the decryption process.
                    cryptoStream.Read(decryptedBytes, 0, decryptedBytes.Length);
                    return decryptedBytes;
                }
            }
        }

        /// <summary>
        /// Dispose object
        /// </summary>
        public void Dispose()
        {
            _provider.Dispose();
        }
    }
}
