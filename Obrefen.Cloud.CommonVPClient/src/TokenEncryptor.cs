/*
 * Symmetric encryption of byte arrays and of UTF-8 strings, with the string forms carried as
 * Base64. The key and IV are derived once per instance from a seed string, so any two instances
 * built from the same seed can decrypt each other's output. The byte methods stream data in
 * 4096-byte chunks through SymmetricEncryptor into a MemoryStream, and the string methods wrap
 * them.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Obrefen.Cloud.Cryptography;

namespace Obrefen.Cloud.CommonVPClient
{
    public class TokenEncryptor : IEncryptor
    {
        private const int BufferSize = 4096;

        private byte[] _symmetricKey;
        private byte[] _iv;

        public TokenEncryptor(string seed)
        {
            // The seed's own UTF-8 bytes serve as the salt, so the output depends on the seed
            // alone. The first 32 derived bytes become the key and the next 16 the IV.
            using (var keyGenerator = new Rfc2898DeriveBytes(seed, Encoding.UTF8.GetBytes(seed)))
            {
                _symmetricKey = keyGenerator.GetBytes(32);
                _iv = keyGenerator.GetBytes(16);
            }
        }

        public string Encrypt(string original)
        {
            var contentBytes = Encoding.UTF8.GetBytes(original);
            var encryptedBytes = Encrypt(contentBytes);
            return Convert.ToBase64String(encryptedBytes);
        }

        public string Decrypt(string encrypted)
        {
            string decrypted = null;
            try
            {
                var encryptedBytes = Convert.FromBase64String(encrypted);
                var contentBytes = Decrypt(encryptedBytes);
                // Trailing NUL characters are trimmed. Any failure, including invalid Base64,
                // yields null rather than an exception.
                decrypted = Encoding.UTF8.GetString(contentBytes).TrimEnd('\0');
            }
            catch (Exception)
            {
                 decrypted = null;
            }
            return decrypted;
        }

        public byte[] Encrypt(byte[] originalBytes)
        {
            byte[] encryptedBytes = null;
            var buffer = new byte[BufferSize];

            using (var writeStream = new MemoryStream())
            {
                using (Stream contentStream = new MemoryStream(originalBytes))
                {
                    using (var encrypter = new SymmetricEncryptor(_symmetricKey, _iv))
                    {
                        var tokenWriter = encrypter.OpenWrite(writeStream);
                        int numBytes;
                        // The loop ends when a read returns fewer than 4096 bytes. Example: 10,000
                        // bytes are written as 4096, 4096 and 1808; exactly 8192 bytes take a
                        // third read that writes 0.
                        do
                        {
                            numBytes = contentStream.Read(buffer, 0, buffer.Length);
                            tokenWriter.Write(buffer, 0, numBytes);
                        }
                        while (numBytes >= buffer.Length);
                    }
                }
                // Taken after the encryptor's using block closes, so output written during its
                // disposal is included; MemoryStream.ToArray works even on a closed stream.
                encryptedBytes = writeStream.ToArray();
            }

            return encryptedBytes;
        }

        public byte[] Decrypt(byte[] encryptedBytes)
        {
            byte[] decryptedBytes = null;
            var buffer = new byte[BufferSize];

            using (var writeStream = new MemoryStream())
            {
                using (Stream readStream = new MemoryStream(encryptedBytes))
                {
                    using (var decrypter = new SymmetricEncryptor(_symmetricKey, _iv))
                    {
                        var tokenReader = decrypter.OpenRead(readStream);
                        int numBytes;
                        // Same stop rule as Encrypt: a read shorter than 4096 bytes ends the loop.
                        do
                        {
                            numBytes = tokenReader.Read(buffer, 0, buffer.Length);
                            writeStream.Write(buffer, 0, numBytes);
                        }
                        while (numBytes >= buffer.Length);
                    }
                }
                decryptedBytes = writeStream.ToArray();
            }

            return decryptedBytes;
        }
    }
}
