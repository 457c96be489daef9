using System;
using System.Security.Cryptography;
using System.Text;

namespace Obrefen.Security.Cryptography
{
    /// <summary>
    /// Encrypts and decrypts strings with a key derived from the password it is built with:
    /// the MD5 hash of the password keys a TripleDES cipher (ECB), the text travels as UTF-16
    /// and the cipher text as base64.
    /// </summary>
    public class CryptoServiceProvider
    {
        private readonly byte[] key;

        public CryptoServiceProvider(string password)
        {
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                key = md5.ComputeHash(Encoding.ASCII.GetBytes(password ?? string.Empty));
            }
        }

        public string EncryptString(string plain_text)
        {
            if (String.IsNullOrEmpty(plain_text))
            {
                return plain_text;
            }
            byte[] clearBytes = Encoding.Unicode.GetBytes(plain_text);
            using (TripleDESCryptoServiceProvider des = CreateCipher())
            {
                byte[] encrypted = des.CreateEncryptor().TransformFinalBlock(clearBytes, 0, clearBytes.Length);
                return Convert.ToBase64String(encrypted);
            }
        }

        public string DecryptString(string cipher_text)
        {
            if (String.IsNullOrEmpty(cipher_text))
            {
                return cipher_text;
            }
            byte[] encrypted = Convert.FromBase64String(cipher_text);
            using (TripleDESCryptoServiceProvider des = CreateCipher())
            {
                return Encoding.Unicode.GetString(des.CreateDecryptor().TransformFinalBlock(encrypted, 0, encrypted.Length));
            }
        }

        public byte[] EncryptBytes(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return data;
            }
            using (TripleDESCryptoServiceProvider des = CreateCipher())
            {
                return des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
            }
        }

        public byte[] DecryptBytes(byte[] cipher_data)
        {
            if (cipher_data == null || cipher_data.Length == 0)
            {
                return cipher_data;
            }
            using (TripleDESCryptoServiceProvider des = CreateCipher())
            {
                return des.CreateDecryptor().TransformFinalBlock(cipher_data, 0, cipher_data.Length);
            }
        }

        private TripleDESCryptoServiceProvider CreateCipher()
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Key = key;
            des.Mode = CipherMode.ECB;
            return des;
        }
    }
}
