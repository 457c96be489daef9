/*
 * Hashes data with SHA-256 and encrypts or decrypts byte arrays with AES. Hashing uses no instance
 * state. Encrypt and Decrypt both read the same key and IV fields, so bytes from Encrypt come back
 * through Decrypt only with that same key and IV. Each cipher call builds its own algorithm
 * object, pushes the whole input through a CryptoStream into a MemoryStream, and returns that
 * buffer.
 */
using System.Security.Cryptography;
using System.IO;

namespace BRITERIO.SecurityProviders
{
    /// <summary>
    /// An AES 256bit encryption provider with SHA256 hashing.
    /// </summary>
    class AesSHA256SecurityProvider : ISecurityProvider
    {
        /// <summary>
        /// 32 bytes is the AES-256 key size; this readonly buffer is handed to every encryptor and
        /// decryptor the instance creates.
        /// </summary>
        private readonly byte[] _secretKey = new byte[32];
        /// <summary>
        /// 16 bytes matches the AES block size, which is the IV length the default CBC mode
        /// requires.
        /// </summary>
        private readonly byte[] _initializationVector = new byte[16];

        /// <summary>
        /// Equals the byte length of every SHA-256 digest that GetHash returns.
        /// </summary>
        public int GetHashLength() => 32;

        public byte[] GetHash(byte[] bytes)
        {
            var sha = new SHA256CryptoServiceProvider();
            return sha.ComputeHash(bytes);
        }

        public string GetFileHash(string filePath)
        {
            byte[] retVal;
            // FileShare.ReadWrite lets the file be hashed even while another handle has it open
            // for writing.
            using (var file = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                SHA256CryptoServiceProvider sha = new SHA256CryptoServiceProvider();
                retVal = sha.ComputeHash(file);
            }

            // BitConverter yields "0A-1B-..."; dropping the dashes leaves 64 uppercase hex
            // characters for the 32-byte digest.
            return System.BitConverter.ToString(retVal).Replace("-", string.Empty);
        }

        public byte[] Encrypt(byte[] toEncode)
        {
            byte[] output;
            using (var aesAlg = new AesCryptoServiceProvider())
            {
                aesAlg.Key = _secretKey;
                aesAlg.IV = _initializationVector;

                using (MemoryStream memoryStreamEncrypt = new MemoryStream())
                {
                    CryptoStream cryptoStreamEncrypt = new CryptoStream(memoryStreamEncrypt, aesAlg.CreateEncryptor(),
                        CryptoStreamMode.Write);
                    cryptoStreamEncrypt.Write(toEncode, 0, toEncode.Length);
                    // FlushFinalBlock pads and emits the last block, so with the default PKCS7
                    // padding the output length rounds up to the next multiple of 16: 20 bytes
                    // give 32, and 16 bytes also give 32.
                    cryptoStreamEncrypt.FlushFinalBlock();
                    output = memoryStreamEncrypt.ToArray();
                }
            }

            return output;
        }

        public byte[] Decrypt(byte[] toDecode)
        {
            byte[] output;
            using (var aesAlg = new AesCryptoServiceProvider())
            {
                aesAlg.Key = _secretKey;
                aesAlg.IV = _initializationVector;

                using (MemoryStream memoryStreamEncrypt = new MemoryStream())
                {
                    CryptoStream cryptoStreamEncrypt = new CryptoStream(memoryStreamEncrypt, aesAlg.CreateDecryptor(),
                        CryptoStreamMode.Write);
                    cryptoStreamEncrypt.Write(toDecode, 0, toDecode.Length);
                    // Here FlushFinalBlock strips the padding, and it throws
                    // CryptographicException if the input is not a whole number of blocks or the
                    // padding does not check out, for example when the key differs.
                    cryptoStreamEncrypt.FlushFinalBlock();
                    output = memoryStreamEncrypt.ToArray();
                }
            }

            return output;
        }
    }
}
