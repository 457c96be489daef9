using System;
using System.IO;
using System.Security.Cryptography;

namespace Obrefen.Cloud.Cryptography
{
    /// <summary>
    /// Encrypt data symmetrically.
    /// </summary>
    public class SymmetricEncryptor : IDisposable
    {
        /// <summary>
        /// The symmetric key length.
        /// </summary>
        public const int SymmetricKeyLength = 32;

        /// <summary>
        /// The initialization vector length.
        /// </summary>
        public const int InitializeVectorLength = 16;

        private readonly AesCryptoServiceProvider _aes;
        private CryptoStream _encryptionStream;
        private CryptoStream _decryptionStream;

        /// <summary>
        /// Initializes a new instance of the <see cref="SymmetricEncryptor"/> class.
        /// </summary>
        /// <param name="key">
        /// The symmetric key.
        /// </param>
        /// <param name="iv">
        /// The initialization vector.
        /// </param>
        public SymmetricEncryptor(byte[] key, byte[] iv)
        {
            if (key == null || iv == null)
            {
                throw new ArgumentNullException("key", "Key or iv cannot be null.");
            }

            // Keys must be at least 32 bytes, which is AES-256. A longer key fails when it is
            // assigned to _aes.Key, because AES accepts only 16, 24 or 32 bytes.
            if (key.Length < SymmetricKeyLength)
            {
                throw new ArgumentOutOfRangeException("key", "Key length should not be smaller 256.");
            }

            // The IV must be at least one 16-byte AES block. The IV setter rejects any other
            // length.
            if (iv.Length < InitializeVectorLength)
            {
                throw new ArgumentOutOfRangeException("key", "Key length should not be smaller 128.");
            }

            // Create an AesCryptoServiceProvider object using the key and IV.
            _aes = new AesCryptoServiceProvider();

            // With CBC and PKCS7, ciphertext length is the plaintext length rounded up to the next
            // 16-byte multiple. For example, 20 bytes become 32 and 32 bytes become 48.
            _aes.Mode = CipherMode.CBC;
            _aes.Padding = PaddingMode.PKCS7;
            _aes.Key = key;
            _aes.IV = iv;
        }

        /// <summary>
        /// Implements the IDisposable interface.
        /// </summary>
        public void Dispose()
        {
            _aes.Dispose();

            // Disposes the encryption stream.
            if (_encryptionStream != null)
            {
                _encryptionStream.Dispose();
            }

            // Disposes the decryption stream.
            if (_decryptionStream != null)
            {
                _decryptionStream.Dispose();
            }
        }

        /// <summary>
        /// Open a stream to write encrypted data to.
        /// </summary>
        /// <param name="sourceStream">
        /// Source stream.
        /// </param>
        /// <returns>
        /// A stream opened/encrypted stream.
        /// </returns>
        public Stream OpenWrite(Stream sourceStream)
        {
            // Only one encryption stream is created per instance. Later calls return it regardless
            // of the stream passed in.
            if (_encryptionStream != null)
            {
                return _encryptionStream;
            }

            // The CryptoStream wraps sourceStream, so disposing it also closes sourceStream.
            _encryptionStream = new CryptoStream(sourceStream, _aes.CreateEncryptor(), CryptoStreamMode.Write);

            return _encryptionStream;
        }

        /// <summary>
        /// Open a encrypted stream to read.
        /// </summary>
        /// <param name="encryptedStream">
        /// The encrypted stream.
        /// </param>
        /// <returns>
        /// Returns a decrypted stream.
        /// </returns>
        public Stream OpenRead(Stream encryptedStream)
        {
            // As with OpenWrite, the first decryption stream is cached and the argument of later
            // calls is ignored.
            if (_decryptionStream != null)
            {
                return _decryptionStream;
            }

            _decryptionStream = new CryptoStream(encryptedStream, _aes.CreateDecryptor(), CryptoStreamMode.Read);
            return _decryptionStream;
        }
    }
}
