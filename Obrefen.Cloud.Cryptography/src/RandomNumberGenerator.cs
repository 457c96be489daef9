using System.Security.Cryptography;

namespace Obrefen.Cloud.Cryptography
{
    /// <summary>
    /// Generate a random number e.g. a key.
    /// </summary>
    public class RandomNumberGenerator
    {
        /// <summary>
        /// Geerate a key.
        /// </summary>
        /// <param name="numberofBytes">
        /// The key length.
        /// </param>
        /// <returns>
        /// Returns a random number in form of byte[].
        /// </returns>
        public byte[] Generate(int numberofBytes)
        {
            // The length is taken as given. A negative value throws when the array is allocated,
            // and zero returns an empty array.
            byte[] random = new byte[numberofBytes];

            using (RNGCryptoServiceProvider cryptoRandomDataGenerator = new RNGCryptoServiceProvider())
            {
                // The bytes come from the platform CSPRNG, so they are suitable for keys and IVs.
                cryptoRandomDataGenerator.GetBytes(random);
            }

            return random;
        }
    }
}
