using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Obrefen.Cloud.Cryptography
{
    /// <summary>
    /// Encrypt contents asymmetrically.
    /// </summary>
    public class AsymmetricEncryptor
    {
        private readonly X509Certificate2 _certificate;

        /// <summary>
        /// Initializes a new instance of the <see cref="AsymmetricEncryptor"/> class.
        /// </summary>
        /// <param name="certificate">
        /// Certificate used to initialize the instance.
        /// </param>
        public AsymmetricEncryptor(X509Certificate2 certificate)
        {
            if (certificate == null)
            {
                throw new ArgumentNullException("certificate");
            }

            _certificate = certificate;
        }

        /// <summary>
        /// Encrypt content using the certificate.
        /// </summary>
        /// <param name="content">
        /// Content in byte[].
        /// </param>
        /// <returns>
        /// Encrypted bytes in byte[].
        /// </returns>
        public byte[] Encrypt(byte[] content)
        {
            byte[] encryptedKey = null;

            // Empty or null input comes back unchanged, so an empty key stays empty and no RSA
            // call is made.
            if (content == null || content.Length == 0)
            {
                return content;
            }

            // The certificate's public key must be an RSACryptoServiceProvider here; any other key
            // type makes this cast throw InvalidCastException.
            // The key object is cached by the certificate and shared, so it is not disposed here.
            RSACryptoServiceProvider rsaCryptoServiceProvider =
                (RSACryptoServiceProvider)_certificate.PublicKey.Key;
            // With false, RSA uses PKCS#1 v1.5 padding. The output is as long as the modulus:
            // a 2048-bit key gives 256 bytes.
            encryptedKey = rsaCryptoServiceProvider.Encrypt(content, false);

            return encryptedKey;
        }
    }
}
