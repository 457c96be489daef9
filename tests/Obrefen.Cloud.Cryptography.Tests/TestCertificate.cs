using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace Obrefen.Cloud.Cryptography.Tests
{
    /// <summary>
    /// A self-signed RSA 2048 certificate with its private key, made for the tests.
    /// </summary>
    internal static class TestCertificate
    {
        public static X509Certificate2 Create()
        {
            var random = new SecureRandom();
            var keyGenerator = new RsaKeyPairGenerator();
            keyGenerator.Init(new KeyGenerationParameters(random, 2048));
            AsymmetricCipherKeyPair keys = keyGenerator.GenerateKeyPair();

            var name = new X509Name("CN=job-encryption-test");
            var generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(BigInteger.ProbablePrime(64, random));
            generator.SetIssuerDN(name);
            generator.SetSubjectDN(name);
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddDays(1));
            generator.SetPublicKey(keys.Public);
            Org.BouncyCastle.X509.X509Certificate certificate = generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private, random));

            var store = new Pkcs12StoreBuilder().Build();
            var entry = new X509CertificateEntry(certificate);
            store.SetCertificateEntry("test", entry);
            store.SetKeyEntry("test", new AsymmetricKeyEntry(keys.Private), new[] { entry });
            using (var pfx = new MemoryStream())
            {
                store.Save(pfx, "x".ToCharArray(), random);
                return new X509Certificate2(pfx.ToArray(), "x", X509KeyStorageFlags.Exportable);
            }
        }
    }
}
