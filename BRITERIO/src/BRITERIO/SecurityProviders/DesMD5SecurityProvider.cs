/*
 * Hashes data with MD5 and encrypts or decrypts with DES, behind the same ISecurityProvider
 * contract as the AES provider. Encrypt and Decrypt share the instance's 8-byte key and IV fields,
 * so only matching key and IV reverse a ciphertext. Each cipher call creates a fresh DES object
 * and streams the whole input through a CryptoStream into memory.
 */
using System.Security.Cryptography;
using System.IO;

namespace BRITERIO.SecurityProviders
{
    /// <summary>
    /// A more archaic DES 64bit encryption provider with MD5 hashing.
    /// </summary>
    class DesMD5SecurityProvider : ISecurityProvider
    {
        /// <summary>
        /// DES takes an 8-byte key.
        /// </summary>
        private readonly byte[] _secretKey = new byte[8];
        /// <summary>
        /// 8 bytes matches the DES block size, which is the required IV length for CBC.
        /// </summary>
        private readonly byte[] _initializationVector = new byte[8];

        /// <summary>
        /// An MD5 digest is always 16 bytes, the length of every array GetHash returns.
        /// </summary>
        public int GetHashLength() => 16;

        public byte[] GetHash(byte[] bytes)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            return md5.ComputeHash(bytes);
        }

        public string GetFileHash(string filePath)
        {
            byte[] retVal;
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // FileShare.Read makes the open fail if another handle already has the file open for
            // writing, unlike the AES provider's ReadWrite share.
            using (var file = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                retVal = md5.ComputeHash(file);
            }

            // Removing the dashes leaves 32 uppercase hex characters for the 16-byte MD5 digest.
            return System.BitConverter.ToString(retVal).Replace("-", string.Empty);
        }

        public byte[] Encrypt(byte[] toEncode)
        {
            byte[] output;
            using (var des = new DESCryptoServiceProvider())
            {
                des.Key = _secretKey;
                des.IV = _initializationVector;

                using (MemoryStream memoryStreamEncrypt = new MemoryStream())
                {
                    CryptoStream cryptoStreamEncrypt = new CryptoStream(memoryStreamEncrypt, des.CreateEncryptor(), CryptoStreamMode.Write);
                    cryptoStreamEncrypt.Write(toEncode, 0, toEncode.Length);
                    // Padding fills out to 8-byte blocks: 5 bytes give 8, and 8 bytes give 16.
                    cryptoStreamEncrypt.FlushFinalBlock();
                    output = memoryStreamEncrypt.ToArray();
                }
            }

            return output;
        }

        public byte[] Decrypt(byte[] toDecode)
        {
            byte[] output;
            using (var des = new DESCryptoServiceProvider())
            {
                des.Key = _secretKey;
                des.IV = _initializationVector;

                using (MemoryStream memoryStreamEncrypt = new MemoryStream())
                {
                    CryptoStream cryptoStreamEncrypt = new CryptoStream(memoryStreamEncrypt, des.CreateDecryptor(), CryptoStreamMode.Write);
                    cryptoStreamEncrypt.Write(toDecode, 0, toDecode.Length);
                    // Strips the padding; a ciphertext that is not a multiple of 8 bytes, or has
                    // bad padding, throws CryptographicException.
                    cryptoStreamEncrypt.FlushFinalBlock();
                    output = memoryStreamEncrypt.ToArray();
                }
            }

            return output;
        }
    }
}
