using MimeZo.SecurityProvider;
using System;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Security.Certificates;
using System.IO;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using System.Collections;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib.EIP.FollowMeDriver
{

    [Serializable]
    public class CertificateSetterException : Exception
    {
        public CertificateSetterException()
            : base()
        { }

        public CertificateSetterException(string message)
            : base(message)
        { }

        public CertificateSetterException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }


    /// <summary>
    /// Class to implement a certificate setter Generates a SelfSigned PFX format certificate
    /// </summary>
    public class SelfSignedPfxCertificateSetter : CertificateSetter
    {
        /// <summary>
        /// Constants used to set a certificate.
        /// </summary>
        private const string SERIAL_NUMBER = "1";
        /// <summary>
        /// Signature algorithm name as understood by the BouncyCastle certificate generator.
        /// </summary>
        private const string ENCRYPTION_ALGORITHM = "SHA1WithRSAEncryption"; 
        
        /// <summary>
        /// Variables used to set a certificate.
        /// </summary>
        private string country;
        private string organization;
        private string organizationUnit;
        private string locality;
        private string state;
        private string emailAddress;
        private string commonName;
        private double validityDays;
        
        public string Country
        {
            get { return country; }
            set { country = value; }
        }
        public string Organization
        {
            get { return organization; }
            set { organization = value; }
        }
        public string OrganizationUnit
        {
            get { return organizationUnit; }
            set { organizationUnit = value; }
        }
        public string Locality
        {
            get { return locality; }
            set { locality = value; }
        }
        public string State
        {
            get { return state; }
            set { state = value; }
        }
        public string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }
        public string CommonName
        {
            get { return commonName; }
            set { commonName = value; }
        }
        public double ValidityDays
        {
            get { return validityDays; }
            set { validityDays = value; }
        }

        /// <summary>
        /// Generates a SelfSigned PFX format certificate and stores in a file, Exceptions thrown in following cases:
        /// * Error generating a certificate
        /// * Error saving to a file
        /// <param name="installationPath">A path with an installation location
        /// <throw name="CertificateSetterException">This exception is thrown when a file can not be saved.</throw>
        public void SetCertificate(string installationPath, string password)
        {
            RsaKeyPairGenerator rsaKeyPairGen = new RsaKeyPairGenerator();
            // Public exponent 0x11 (17), 2048-bit modulus, and certainty 100 for the prime tests.
            RsaKeyGenerationParameters keyGenerationParameters = new RsaKeyGenerationParameters(
                BigInteger.ValueOf(0x11), new SecureRandom(), 2048, 100);
            rsaKeyPairGen.Init(keyGenerationParameters);
            AsymmetricCipherKeyPair keyPair = rsaKeyPairGen.GenerateKeyPair();

            // attributes to be used
            Hashtable attributes = new Hashtable();
            // Hashtable.Add throws ArgumentNullException on a null key, but null values are
            // allowed. Unset properties therefore reach X509Name as null.
            attributes.Add(X509Name.C, Country);
            attributes.Add(X509Name.O, Organization);
            attributes.Add(X509Name.OU, OrganizationUnit);
            attributes.Add(X509Name.L, Locality);
            attributes.Add(X509Name.ST, State);
            attributes.Add(X509Name.EmailAddress, EmailAddress);
            attributes.Add(X509Name.CN, CommonName);

            // The order list fixes the sequence of name components, from C first to CN last. The
            // Hashtable alone has no order.
            ArrayList order = new ArrayList();
            order.Add(X509Name.C);
            order.Add(X509Name.O);
            order.Add(X509Name.OU);
            order.Add(X509Name.L);
            order.Add(X509Name.ST);
            order.Add(X509Name.EmailAddress);
            order.Add(X509Name.CN);

            X509Name certName = null;
            try
            {
                certName = new X509Name(order, attributes);
            }
            catch (ArgumentException e)
            {
                string message = "Error when building certificate name, all name attributes must be set.";
                throw new CertificateSetterException(message, e);
            }

            //Generate X509 certificate using public key, x509 name
            X509V3CertificateGenerator certGenerator = new X509V3CertificateGenerator();
            // Every generated certificate gets serial number 1.
            certGenerator.SetSerialNumber(new BigInteger(SERIAL_NUMBER));
            certGenerator.SetIssuerDN(certName);
            // NotBefore is one day before today, so the certificate is already valid if clocks
            // differ slightly. ValidityDays counts from midnight today. For example, 365 gives an
            // expiry 365 days after today's date.
            certGenerator.SetNotBefore(DateTime.Today.Subtract(new TimeSpan(1, 0, 0, 0)));
            certGenerator.SetNotAfter(DateTime.Today.AddDays(ValidityDays));
            // Subject and issuer are the same name, which makes the certificate self-signed.
            certGenerator.SetSubjectDN(certName);
            certGenerator.SetPublicKey(keyPair.Public);
            certGenerator.SetSignatureAlgorithm(ENCRYPTION_ALGORITHM);

            X509Certificate x509Certificate = null;
            try
            {
                x509Certificate = certGenerator.Generate(keyPair.Private);
            }
            catch (CertificateEncodingException e)
            {
                string message = "Error when generating certificate with following attributes: " + attributes.ToString();
                throw new CertificateSetterException(message, e);
            }

            // certificate storage use pfx format
            Pkcs12Store store = new Pkcs12Store();

            // The key and its one-certificate chain are stored under a fixed alias. This is the
            // single alias that PfxCertificateReader later takes first.
            store.SetKeyEntry("CYRIRO_XMedSmartConf_Key", new AsymmetricKeyEntry(keyPair.Private),
                              new X509CertificateEntry[] { new X509CertificateEntry(x509Certificate) });

            FileStream fstream = null;
            try
            {
                if (!SecurityCommon.ValidatePath(installationPath, SecurityCommon.PathValidatorDirectories.Cert))
                    throw new DMException("SetCertificate: Invalid path " + installationPath);

                // FileMode.Create overwrites an existing certificate file at the same path.
                using (fstream = new FileStream(installationPath, FileMode.Create))
                {
                  store.Save(fstream, password.ToCharArray(), new Org.BouncyCastle.Security.SecureRandom());
                }
            }
            catch (DMException e)
            {                                                
                string message = "Error when trying to open file: " + installationPath;
                throw new CertificateSetterException(message, e);
            }
            catch (Exception e)
            {
                string message = "Error when saving file: " + installationPath;
                throw new CertificateSetterException(message, e);
            }
            finally
            {
                if (fstream != null)
                    fstream.Close();
            }                 
        }
    }
}
