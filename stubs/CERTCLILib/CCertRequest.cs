// Stand-in for CERTCLILib.CCertRequest, the COM client of a Windows certificate authority.
// The authority it talks to is this stand-in's own: one CA key pair and certificate made on first
// use, a table of certificate templates per CA configuration string, and real X.509 certificates
// issued from the PKCS#10 requests submitted. Templates are added with AddTemplate.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace CERTCLILib
{
    public class CCertRequest
    {
        public const int CR_IN_BASE64HEADER = 0x0;
        public const int CR_IN_BASE64 = 0x1;
        public const int CR_OUT_BASE64 = 0x1;
        public const int CR_OUT_CHAIN = 0x100;
        public const int CR_DISP_INCOMPLETE = 0;
        public const int CR_DISP_ERROR = 1;
        public const int CR_DISP_DENIED = 2;
        public const int CR_DISP_ISSUED = 3;
        public const int CR_DISP_UNDER_SUBMISSION = 5;
        public const int CR_PROP_TEMPLATES = 29;
        public const int PROPTYPE_STRING = 4;

        private static readonly object sync = new object();
        private static readonly Dictionary<string, List<string>> templates = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        private static AsymmetricCipherKeyPair caKeys;
        private static X509Certificate caCertificate;
        private static long serial = 1;

        private X509Certificate issued;
        private string dispositionMessage = string.Empty;
        private int lastStatus;

        /// <summary>
        /// Publishes a certificate template at the CA named by its configuration string.
        /// </summary>
        public static void AddTemplate(string config, string template)
        {
            lock (sync)
            {
                List<string> list;
                if (!templates.TryGetValue(config, out list))
                    templates[config] = list = new List<string>();
                if (!list.Contains(template))
                    list.Add(template);
            }
        }

        public int Submit(int flags, string strRequest, string strAttributes, string strConfig)
        {
            issued = null;
            lastStatus = 0;
            Match m = Regex.Match(strAttributes ?? string.Empty, @"CertificateTemplate:\s*([^\r\n]+)", RegexOptions.IgnoreCase);
            string template = m.Success ? m.Groups[1].Value.Trim() : string.Empty;
            lock (sync)
            {
                List<string> list;
                if (!templates.TryGetValue(strConfig ?? string.Empty, out list) || !list.Contains(template))
                {
                    lastStatus = unchecked((int)0x80094012); // CERTSRV_E_UNSUPPORTED_CERT_TYPE
                    dispositionMessage = "Denied by Policy Module: the template " + template + " is not offered by " + strConfig;
                    return CR_DISP_DENIED;
                }
            }
            byte[] der = Convert.FromBase64String(Regex.Replace(strRequest, @"-----[^-]+-----|\s", string.Empty));
            Pkcs10CertificationRequest request = new Pkcs10CertificationRequest(der);
            if (!request.Verify())
            {
                lastStatus = unchecked((int)0x80094801); // CERTSRV_E_BAD_REQUESTSUBJECT
                dispositionMessage = "The request signature does not verify.";
                return CR_DISP_ERROR;
            }
            lock (sync)
            {
                EnsureCa();
                X509V3CertificateGenerator gen = new X509V3CertificateGenerator();
                gen.SetSerialNumber(BigInteger.ValueOf(++serial));
                gen.SetIssuerDN(caCertificate.SubjectDN);
                gen.SetSubjectDN(request.GetCertificationRequestInfo().Subject);
                gen.SetNotBefore(DateTime.UtcNow.AddMinutes(-5));
                gen.SetNotAfter(DateTime.UtcNow.AddYears(1));
                gen.SetPublicKey(request.GetPublicKey());
                issued = gen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", caKeys.Private));
            }
            dispositionMessage = "Issued";
            return CR_DISP_ISSUED;
        }

        public string GetCertificate(int flags)
        {
            if (issued == null)
                throw new InvalidOperationException("No certificate has been issued for this request.");
            byte[] data;
            if ((flags & CR_OUT_CHAIN) != 0)
            {
                // The chain travels as a degenerate PKCS#7 (certificates only) container.
                var store = Org.BouncyCastle.X509.Store.X509StoreFactory.Create("Certificate/Collection",
                    new Org.BouncyCastle.X509.Store.X509CollectionStoreParameters(new[] { issued, caCertificate }));
                var gen = new Org.BouncyCastle.Cms.CmsSignedDataGenerator();
                gen.AddCertificates(store);
                data = gen.Generate(new Org.BouncyCastle.Cms.CmsProcessableByteArray(new byte[0]), false).GetEncoded();
            }
            else
            {
                data = issued.GetEncoded();
            }
            return Convert.ToBase64String(data);
        }

        public string GetCAProperty(string strConfig, int propId, int propIndex, int propType, int flags)
        {
            if (propId != CR_PROP_TEMPLATES)
                throw new NotSupportedException("CA property " + propId + " is not kept by this authority.");
            lock (sync)
            {
                List<string> list;
                // The CA returns template name and OID pairs, one per line.
                if (!templates.TryGetValue(strConfig ?? string.Empty, out list))
                    throw new System.Runtime.InteropServices.COMException("The RPC server is unavailable: " + strConfig, unchecked((int)0x800706BA));
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < list.Count; i++)
                    sb.Append(list[i]).Append('\n').Append("1.3.6.1.4.1.311.21.8.").Append(i + 1).Append('\n');
                return sb.ToString();
            }
        }

        public string GetDispositionMessage()
        {
            return dispositionMessage;
        }

        public int GetLastStatus()
        {
            return lastStatus;
        }

        private static void EnsureCa()
        {
            if (caKeys != null)
                return;
            RsaKeyPairGenerator kpg = new RsaKeyPairGenerator();
            kpg.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            caKeys = kpg.GenerateKeyPair();
            X509Name name = new X509Name("CN=Stand-in Issuing CA");
            X509V3CertificateGenerator gen = new X509V3CertificateGenerator();
            gen.SetSerialNumber(BigInteger.One);
            gen.SetIssuerDN(name);
            gen.SetSubjectDN(name);
            gen.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            gen.SetNotAfter(DateTime.UtcNow.AddYears(5));
            gen.SetPublicKey(caKeys.Public);
            gen.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(true));
            caCertificate = gen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", caKeys.Private));
        }
    }
}
