using System;
using System.IO;
using System.Security.Cryptography;

namespace Obrefen.CWW.Android.Services.Business
{
    /// <summary>
    /// Produces the lowercase hex SHA-256 digest used as the checksum for whole packages and for
    /// single chunks, so a device can compare it with a hash of what it received.
    /// </summary>
    public class Checksum
    {
        public static string GetSha256checksum(byte[] inputData)
        {
            //Creates an instance of the System.IO.MemoryStream class
            MemoryStream streamSource = new MemoryStream();

            streamSource.Write(inputData, 0, inputData.Length);
            streamSource.Seek(0, SeekOrigin.Begin);

            //Creates an instance of the System.Security.Cryptography.SHA256 class
            using (var sha256 = SHA256.Create())
            {
                //Converts bytes to a string and returns it
                return BitConverter.ToString(sha256.ComputeHash(streamSource)).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}
