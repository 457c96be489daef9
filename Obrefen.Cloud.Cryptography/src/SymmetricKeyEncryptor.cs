using Microsoft.IdentityModel.Tokens;
using System;
using System.Security.Cryptography.X509Certificates;

namespace Obrefen.Cloud.Cryptography
{
    /// <summary>
    /// Encrypt a symmetric key using an asymmetric certificate.
    /// </summary>
    public class SymmetricKeyEncryptor
    {
        private readonly X509Certificate2 _certificate;
        private byte[] _initilizationVector;
        private byte[] _symmetricKey;
        private string _encodedEncryptedSymmetricKey;
        private string _encodedInitializationVector;
        /// <summary>
        /// Holds the generator used for the key and IV.
        /// </summary>
        private readonly RandomNumberGenerator _randomeGenerator;

        /// <summary>
        /// Gets the initialization vector.
        /// </summary>
        public byte[] InitializationVector
        {
            get
            {
                // This stays null until Create runs.
                return _initilizationVector;
            }
        }

        /// <summary>
        /// Gets encoded encrypted symmetric key based on base 64.
        /// </summary>
        public string EncodedEncryptedSymmetricKey
        {
            get
            {
                // This is the RSA-encrypted key in URL-safe Base64 without padding. A 256-byte
                // ciphertext encodes to 342 characters.
                return _encodedEncryptedSymmetricKey;
            }
        }

        /// <summary>
        /// Gets encoded initialization vector based on base 64.
        /// </summary>
        public string EncodedInitializationVector
        {
            get
            {
                // The 16-byte IV encodes to 22 URL-safe Base64 characters.
                return _encodedInitializationVector;
            }
        }

        /// <summary>
        /// Gets the symetric key.
        /// </summary>
        public byte[] SymmetricKey
        {
            get
            {
                // This is the plaintext AES key. It stays null until Create runs.
                return _symmetricKey;
            }
        }

        /// <summary>
        /// Gets certificate thumbdprint.
        /// </summary>
        public string CertificateThumbprint
        {
            get
            {
                // The recipient uses the thumbprint to find the matching private key for
                // decryption.
                return _certificate.Thumbprint;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SymmetricKeyEncryptor"/> class.
        /// </summary>
        /// <param name="certificate">
        /// Certificate used to initialize the instance.
        /// </param>
        public SymmetricKeyEncryptor(X509Certificate2 certificate)
        {
            if (certificate == null)
            {
                throw new ArgumentNullException("certificate");
            }

            _certificate = certificate;
            _randomeGenerator = new RandomNumberGenerator();
        }

        /// <summary>
        /// Create the encrypt symmetric key.
        /// </summary>
        public void Create()
        {
            // The key must be generated before EncryptSymmetricKey, which reads _symmetricKey.
            // Each call replaces the key and IV.
            CreateSymmetricKey();
            EncryptSymmetricKey();
        }

        /// <summary>
        /// Create the plain symmetrickey.
        /// </summary>
        private void CreateSymmetricKey()
        {
            _symmetricKey = _randomeGenerator.Generate(SymmetricEncryptor.SymmetricKeyLength);
            _initilizationVector = _randomeGenerator.Generate(SymmetricEncryptor.InitializeVectorLength);
        }

        private void EncryptSymmetricKey()
        {
            AsymmetricEncryptor asymmetricProvider = new AsymmetricEncryptor(_certificate);
            _encodedEncryptedSymmetricKey = Base64UrlEncoder.Encode(asymmetricProvider.Encrypt(_symmetricKey));
            // The IV is only encoded, not encrypted, because it travels alongside the ciphertext.
            _encodedInitializationVector = Base64UrlEncoder.Encode(_initilizationVector);
        }
    }
}
