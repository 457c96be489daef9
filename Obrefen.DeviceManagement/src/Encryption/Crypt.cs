/*
 * Wraps one shared CryptoServiceProvider, built once from a key string that BitBuffer decodes when
 * the class is first used. The four methods forward each call unchanged to that provider, so they
 * all use the same key.
 */
using Obrefen.Security.Cryptography;


namespace Obrefen.DeviceManagement.Encryption
{
    class Crypt
    {
        private static readonly string PASSWORD = StringProtection.Decoding.BitBuffer.Decode(new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 }).ToString();
        /// <summary>
        /// Static initialisers run in textual order, so PASSWORD is assigned before the provider is
        /// constructed from it.
        /// </summary>
        private static CryptoServiceProvider oCryptoServiceProvider = new CryptoServiceProvider(PASSWORD);


        internal static string EncryptString(string plain_text)
        {
            return oCryptoServiceProvider.EncryptString(plain_text);
        }

        internal static string DecryptString(string cipher_text)
        {
            return oCryptoServiceProvider.DecryptString(cipher_text);
        }

        internal static byte[] EncryptBytes(byte[] data)
        {
            return oCryptoServiceProvider.EncryptBytes(data);
        }

        internal static byte[] DecryptBytes(byte[] cipher_data)
        {
            return oCryptoServiceProvider.DecryptBytes(cipher_data);
        }
    }
}
