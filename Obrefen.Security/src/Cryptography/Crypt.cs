/*
 * Encrypts strings to Base64 and decrypts them back with Triple DES in ECB mode. The key is the
 * MD5 hash of a fixed password string, which BitBuffer.Decode produces once when the class is
 * first used. EncryptString and DecryptString build the same 16-byte key on every call, so text
 * decrypts only through this same derivation. Plain text is handled as UTF-16 bytes.
 * upgradeEncryptedString decrypts text whose plain bytes were ASCII and re-encrypts it in the
 * UTF-16 form that EncryptString produces.
 */
using System;
using System.Text;
using Obrefen.Text.Core;
using System.Security.Cryptography;
using Obrefen.Security.Internal;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Modes;

namespace Obrefen.Security.Cryptography {
    /// <summary>
    /// This class provides the methods for 
    /// encrypting and decrypting strings.
    /// </summary>
    public class Crypt :ICrypt{

        /* The encryption/decryption password, decoded from an obfuscated byte array (placeholder bytes) */
        static string PASSWORD = BitBuffer.Decode(new byte[] {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });

        /// <summary>
        /// Constructor
        /// </summary>
        public Crypt() {
        }

        /// <summary>
        /// Encrypt a string
        /// </summary>
        /// <param name="plain_text">The string to encrypt</param>
        /// <returns>The encrypted string</returns>
        public string EncryptString(string plain_text) {

            // Null and empty input pass through unchanged, and DecryptString returns them
            // unchanged too, so they round-trip.
            if (String.IsNullOrEmpty(plain_text))
            {
                return plain_text;
            }

            // Step 0. Get key
            String key = PASSWORD;

            // Step 1. Create a MD5 Hash
            MD5CryptoServiceProvider provider1 = new MD5CryptoServiceProvider();
            // MD5 yields 16 bytes, which is the two-key Triple DES key length.
            byte[] bkey = provider1.ComputeHash(Encoding.ASCII.GetBytes(key));

            // Step 2. Perform Encryption            
            TripleDESCryptoServiceProvider provider2 = 
                new TripleDESCryptoServiceProvider();
            provider2.Key = bkey;
            // ECB takes no IV, so equal plain text always gives equal output. The provider's
            // default PKCS7 padding stays in effect.
            provider2.Mode = CipherMode.ECB;

            // UTF-16 gives two bytes per character: "abc" is 6 bytes, padded to one 8-byte block,
            // which gives 8 cipher bytes and a 12-character Base64 string.
            byte[] clearBytes = 
                Encoding.Unicode.GetBytes(plain_text);
            
            ICryptoTransform transformer = provider2.CreateEncryptor();
            
            byte[] encryptedBytes = 
                transformer.TransformFinalBlock(clearBytes, 0, clearBytes.Length);
            
            String base64 = Convert.ToBase64String(encryptedBytes);

            return base64;
        }

        /// <summary>
        /// Decrypt a string
        /// </summary>
        /// <param name="cipher_text">The string to 
        /// Decrypt</param>
        /// <returns>The Decrypted string</returns>
        public string DecryptString(string cipher_text) {
            // The public path always decodes as UTF-16, matching EncryptString.
            return DecryptString(cipher_text,false);
        }


        static String DecryptString(string cipher_text,bool useAsciiEncoding) {

            if (String.IsNullOrEmpty(cipher_text))
            {
                return cipher_text;
            }


            // Input containing a null character, or any character that
            // XmlTools.XmlCompliantCharacters refuses, throws ArgumentException before any
            // decoding starts.
            if (cipher_text.IndexOf('\0') > -1)
            {
                throw new ArgumentException
                    ("Embedded null characters cannot be encrypted by FromBase64String Method");
            }

          if (!XmlTools.XmlCompliantCharacters(cipher_text))
            { 
                throw new ArgumentException
                    ("Non Compliant Xml Characters found cannot be encrypted by FromBase64String Method");
            }


            // Step 0. Get key
            String key = PASSWORD;

            // Step 1. Create a MD5 Hash
            MD5CryptoServiceProvider provider1 
                = new MD5CryptoServiceProvider();
            // Same key derivation as EncryptString; any difference would make decryption fail or
            // return wrong text.
            byte[] bkey = provider1.ComputeHash(Encoding.ASCII.GetBytes(key));

            // Step 2. Perform Decryption with converting 
            // base64 string to byte array
            TripleDESCryptoServiceProvider provider2;
            provider2 = new TripleDESCryptoServiceProvider();
            provider2.Key = bkey;
            provider2.Mode = CipherMode.ECB;
            
            // Input that is not valid Base64 throws FormatException here.
            byte[] encryptedBytes = 
                Convert.FromBase64String(cipher_text);
            ICryptoTransform transformer = 
                provider2.CreateDecryptor();

            Encoding encoding = Encoding.Unicode;
            // Only upgradeEncryptedString asks for ASCII.
            if (useAsciiEncoding)
            {
                encoding = Encoding.ASCII;
            }

            // TransformFinalBlock removes the padding before the bytes become text.
            String temp_cryptText = encoding.GetString
            (transformer .TransformFinalBlock(encryptedBytes, 0, 
            encryptedBytes.Length ));
            return temp_cryptText;
        }

        internal String upgradeEncryptedString(String text)
        {
            // Decrypts with ASCII decoding, then re-encrypts as UTF-16, so the cipher of the two
            // ASCII bytes of "ab" becomes the cipher of its four UTF-16 bytes.
            return EncryptString(DecryptString(text,true));
        }
    }
}
