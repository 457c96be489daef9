/*
 * Encrypts and decrypts strings and byte arrays with AES, using one fixed key held in a static
 * field. The string methods handle UTF-16 encoding and Base64 on the way in and out, while the
 * byte methods do the cipher work. Both directions build their cipher through GetProvider, so they
 * always derive the same key and IV. Only data produced by encryptString can therefore be read
 * back by decryptString.
 */
namespace Obrefen.Installer.Platform.Core
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Class to encrypt and decrypt strings with a key.
    /// </summary>
    public class Crypt2
    {
        /// <summary>
        /// Holds the encryption key.
        /// </summary>
        private static byte[] _pptre = Encoding.ASCII.GetBytes("ENCRYPTION_KEY_PLACEHOLDER");

        /// <summary>
        /// Encrypts the string.
        /// </summary>
        /// <param name="plain_text">The string to encrypt.</param>
        /// <returns>Returns the encrypted string.</returns>
        public static string encryptString(string plain_text)
        {
            // Each character becomes two UTF-16 bytes before encryption; for example "abc" is 6
            // bytes, padded to one 16-byte block, which Base64 turns into 24 characters.
            return Convert.ToBase64String(encryptBytes(Encoding.Unicode.GetBytes(plain_text)));
        }

        /// <summary>
        /// Encrypts the bytes.
        /// </summary>
        /// <param name="sourceBytes">The source bytes to encrypt.</param>
        /// <returns>Returns the encrypted bytes.</returns>
        public static byte[] encryptBytes(byte[] sourceBytes)
        {
            AesCryptoServiceProvider AES = GetProvider();
            MemoryStream dest = new MemoryStream();
            CryptoStream cs = new CryptoStream(dest, AES.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(sourceBytes, 0, sourceBytes.Length);
            // FlushFinalBlock pads and writes the last block; without it the trailing partial
            // block would never reach dest and decryption of the result would fail.
            cs.FlushFinalBlock();

            return dest.ToArray();
        }

        /// <summary>
        /// Gets the provider.
        /// </summary>
        /// <returns>Returns the <see cref="AesCryptoServiceProvider"/>.</returns>
        private static AesCryptoServiceProvider GetProvider()
        {
            AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider();
            byte[] suggestedkey = GetKey(_pptre, aesProvider);
            aesProvider.Key = suggestedkey;
            // Key and IV both take the derived bytes, and decryptBytes depends on getting exactly
            // the same pair by calling this same method.
            aesProvider.IV = suggestedkey;
            return aesProvider;
        }

        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <param name="suggestedKey">The suggested key.</param>
        /// <param name="p">The aes provider.</param>
        /// <returns>Returns the AES key.</returns>
        private static byte[] GetKey(byte[] suggestedKey, AesCryptoServiceProvider p)
        {
            byte[] rawkey = suggestedKey;
            System.Collections.Generic.List<byte> sizedKey = new System.Collections.Generic.List<byte>();
            // The loop runs for the provider's smallest legal key size in bytes, 128 bits or 16
            // bytes for AES, cycling through the raw key bytes: a shorter key is repeated and a
            // longer one is cut, so a 20-byte key keeps only its first 16 bytes.
            for (int i = 0; i < (p.LegalKeySizes[0].MinSize / 8); i++)
            {
                sizedKey.Add(rawkey[i % rawkey.Length]);
            }

            return sizedKey.ToArray();
        }

        /// <summary>
        /// Decrypts the bytes.
        /// </summary>
        /// <param name="cipher_text">The encrypted string to decrypt.</param>
        /// <returns>Returns the decrypted string.</returns>
        public static string decryptString(string cipher_text)
        {
            // Text that is not valid Base64 throws FormatException here; bytes not produced by
            // encryptBytes usually fail the padding check and throw CryptographicException from
            // the reads in decryptBytes.
            byte[] sourcebytes = Convert.FromBase64String(cipher_text);
            byte[] resultbytes = decryptBytes(sourcebytes);

            return Encoding.Unicode.GetString(resultbytes);
        }

        /// <summary>
        /// Decrypts the bytes.
        /// </summary>
        /// <param name="sourceBytes">The source bytes to decrypt.</param>
        /// <returns>Returns the decrypted bytes.</returns>
        public static byte[] decryptBytes(byte[] sourceBytes)
        {
            AesCryptoServiceProvider AES = GetProvider();

            CryptoStream cs = new CryptoStream(new MemoryStream(sourceBytes, 0, sourceBytes.Length), AES.CreateDecryptor(), CryptoStreamMode.Read);
            MemoryStream dest = new MemoryStream();
            byte[] buffer = new byte[4096];
            int read;
            // Reads in 4096-byte chunks until Read returns 0, which happens only after the final
            // block has been decrypted and its padding removed.
            do
            {
                read = cs.Read(buffer, 0, buffer.Length);
                if (read > 0)
                {
                    dest.Write(buffer, 0, read);
                }
            }
            while (read > 0);

            return dest.ToArray();
        }
    }
}
