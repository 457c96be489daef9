using System;
using Obrefen.Security.Cryptography;

namespace Config_Utility
{
	/// <summary>
	/// Holds one shared provider for the whole process, so every encrypt and decrypt call uses the
	/// same key material.
	/// </summary>
	sealed class Crypt
	{
        /// <summary>
        /// The key is built once, during type initialization, by BitString.Decode.
        /// </summary>
        private static readonly string PASSWORD = Obfuscation.BitString.Decode(new byte[21]);

        private static CryptoServiceProvider oCryptoServiceProvider = new CryptoServiceProvider(PASSWORD);

		internal static String encryptString( string plain_text )
		{
			return oCryptoServiceProvider.EncryptString( plain_text );
		}

		internal static String decryptString( string cipher_text )
		{
			return oCryptoServiceProvider.DecryptString( cipher_text );
		}
	}
}
