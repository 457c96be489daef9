using System;
using Obrefen.Security.Cryptography;

namespace Obrefen.CWW.Discovery {
	/// <summary>
	/// Class Name: Crypt
	/// Description: Encryption/Decryption class
	/// </summary>
	internal class Crypt
	{
		/// <summary>
		/// Static field initializers run in textual order, so PASSWORD must stay declared above the
		/// provider that consumes it.
		/// </summary>
		readonly static private string PASSWORD = SNMPSupport.CBitSetArray.DecodeString(new Byte [] {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00});
		/// <summary>
		/// One provider instance serves every call to encryptString and decryptString.
		/// </summary>
		static private CryptoServiceProvider oCryptoServiceProvider = new CryptoServiceProvider(PASSWORD);

		/// <summary>
		/// Encryption routine
		/// </summary>
		/// <param name="plain_text">string to be encrypted</param>
		/// <returns>encrypted string</returns>
		internal static string encryptString(string plain_text) {
			return oCryptoServiceProvider.EncryptString(plain_text);
		}

		/// <summary>
		/// Decryption routine
		/// </summary>
		/// <param name="cipher_text">encrypted string</param>
		/// <returns>decrypted string</returns>
		internal static string decryptString(string cipher_text) {
			return oCryptoServiceProvider.DecryptString(cipher_text);
		}
	}
}
