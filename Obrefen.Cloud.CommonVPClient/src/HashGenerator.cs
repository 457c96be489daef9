/*
 * Computes SHA-512 digests of a file or a byte array and renders them as lowercase hexadecimal,
 * 128 characters for the 64-byte digest.
 */
using System.IO;
using System.Security.Cryptography;

namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Servide to generate hash
    /// </summary>
    public class HashGenerator
    {
        /// <summary>
        /// Get hash code of file content
        /// </summary>
        /// <param name="filename">file name.</param>
        /// <returns>hash code.</returns>
        public static string GetHashSha512(string filename)
        {
            SHA512 shaM = SHA512.Create();

            // The file is hashed as a stream, so it is never loaded into memory whole; a missing
            // file makes File.OpenRead throw.
            using (FileStream stream = File.OpenRead(filename))
            {
                return BytesToString(shaM.ComputeHash(stream));
            }
        }

        /// <summary>
        /// Get hash code of file content
        /// </summary>
        /// <param name="content">image content.</param>
        /// <returns>hash code.</returns>
        public static string GetHashSha512(byte[] content)
        {
            SHA512 shaM = SHA512.Create();
            return BytesToString(shaM.ComputeHash(content));
        }

        private static string BytesToString(byte[] bytes)
        {
            string result = string.Empty;
            foreach (byte b in bytes)
            {
                // "x2" gives two lowercase digits per byte, padding with zero, so byte 10 becomes
                // "0a" and 255 becomes "ff".
                result += b.ToString("x2");
            }

            return result;
        }
    }
}
