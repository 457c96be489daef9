using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.IdentityModel.Tokens;
using Obrefen.Cloud.Cryptography;
using Xunit;

namespace Obrefen.Cloud.Cryptography.Tests
{
    public class CloudCryptographyTests
    {
        private static readonly Lazy<X509Certificate2> Certificate = new Lazy<X509Certificate2>(TestCertificate.Create);

        [Fact]
        public void EncryptedJobFile_DecryptsWithTheCertificatesPrivateKey()
        {
            string folder = Path.Combine(Path.GetTempPath(), "cloudcrypto-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                byte[] job = Enumerable.Range(0, 600000).Select(i => (byte)(i * 31)).ToArray();
                string source = Path.Combine(folder, "JobContent.out");
                string encrypted = Path.Combine(folder, "JobContent.enc");
                File.WriteAllBytes(source, job);

                SymmetricKeyEncryptor keys = new FileEncryption(source, encrypted, Certificate.Value).Encrypt();

                Assert.Equal(Certificate.Value.Thumbprint, keys.CertificateThumbprint);
                Assert.Equal((job.Length / 16 + 1) * 16, new FileInfo(encrypted).Length);
                byte[] key;
                using (var rsa = (RSACryptoServiceProvider)Certificate.Value.PrivateKey)
                {
                    key = rsa.Decrypt(Base64UrlEncoder.DecodeBytes(keys.EncodedEncryptedSymmetricKey), false);
                }
                byte[] iv = Base64UrlEncoder.DecodeBytes(keys.EncodedInitializationVector);

                using (var decryptor = new SymmetricEncryptor(key, iv))
                using (var input = File.OpenRead(encrypted))
                using (var plain = new MemoryStream())
                {
                    decryptor.OpenRead(input).CopyTo(plain);
                    Assert.Equal(job, plain.ToArray());
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void KeysAreFreshPerEncryption_AndTravelUrlSafeWithoutPadding()
        {
            var first = new SymmetricKeyEncryptor(Certificate.Value);
            var second = new SymmetricKeyEncryptor(Certificate.Value);
            first.Create();
            second.Create();

            Assert.Equal(32, first.SymmetricKey.Length);
            Assert.Equal(16, first.InitializationVector.Length);
            Assert.NotEqual(first.SymmetricKey, second.SymmetricKey);
            Assert.Equal(22, first.EncodedInitializationVector.Length);
            Assert.Equal(342, first.EncodedEncryptedSymmetricKey.Length);
            Assert.DoesNotContain(first.EncodedEncryptedSymmetricKey, c => c == '+' || c == '/' || c == '=');
        }

        [Theory]
        [InlineData(0, 16)]
        [InlineData(20, 32)]
        [InlineData(32, 48)]
        public void CipherText_IsPaddedToTheNextWholeBlock(int plainLength, int cipherLength)
        {
            using (var encryptor = new SymmetricEncryptor(new byte[32], new byte[16]))
            using (var output = new MemoryStream())
            {
                using (Stream stream = encryptor.OpenWrite(output))
                {
                    stream.Write(new byte[plainLength], 0, plainLength);
                }

                Assert.Equal(cipherLength, output.ToArray().Length);
            }
        }

        [Theory]
        [InlineData(31, 16)]
        [InlineData(32, 15)]
        public void SymmetricEncryptor_RejectsShortKeysAndVectors(int keyLength, int ivLength)
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => new SymmetricEncryptor(new byte[keyLength], new byte[ivLength]));
        }

        [Fact]
        public void AsymmetricEncryptor_LeavesEmptyContentAsItIs_AndFillsTheModulusOtherwise()
        {
            var encryptor = new AsymmetricEncryptor(Certificate.Value);

            Assert.Empty(encryptor.Encrypt(new byte[0]));
            Assert.Null(encryptor.Encrypt(null));
            Assert.Equal(256, encryptor.Encrypt(new byte[] { 1, 2, 3 }).Length);
        }
    }
}
