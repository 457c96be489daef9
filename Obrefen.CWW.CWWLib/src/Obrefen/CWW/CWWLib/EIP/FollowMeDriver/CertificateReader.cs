using MimeZo.SecurityProvider;
using System;
using System.Collections;
using System.IO;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Pkcs;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.GARDETRA.XDM.Utils;
using System.Security;

namespace Obrefen.CWW.CWWLib.EIP.FollowMeDriver
{



    [Serializable]
    public class CertificateExpiredException : Exception
    {
        public CertificateExpiredException()
            : base()
        { }

        public CertificateExpiredException(string message)
            : base(message)
        { }

        public CertificateExpiredException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }

    [Serializable]
    public class CertificateInvalidException : Exception
    {
        public CertificateInvalidException()
            : base()
        { }

        public CertificateInvalidException(string message)
            : base(message)
        { }

        public CertificateInvalidException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }

    [Serializable]
    public class CertificateReaderException : Exception
    {
        public CertificateReaderException()
            : base()
        { }

        public CertificateReaderException(string message)
            : base(message)
        { }

        public CertificateReaderException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
    



    /// <summary>
    /// Loads a PFX file and caches its first certificate, which the getters use. After a successful
    /// read, later calls reuse the cache and ignore their path and password.
    /// </summary>
    public class PfxCertificateReader : CertificateReader
    {
        private X509Certificate currentCertificate;


        /// <summary>
        /// Read and verify a certificate using an absolute path to a certificate, Exceptions in following cases:
        /// * An invalid certificate
        /// * An expired certificate
        ///  An invalid certificate signature
        /// * A bad password
        /// <param name="certificatePath">An relative certificate path
        /// <param name="password">A certificate password
        /// <throw name="CertificateReaderException">This exception is thrown when problem with reading a certificate occur</throw>
        /// <throw name="CertificateExpiredException">This exception is thrown when a certificate expired</throw>
        /// <throw name="CertificateSignatureException">This exception is thrown when a certificate has an invalid signature</throw>
        public void ReadCertificate(string certificatePath, string password)
        {
            try
            {
                // The path must fall under the allowed certificate directory. A rejection is
                // reported as CertificateReaderException, like any I/O failure.
                if (!SecurityCommon.ValidatePath(certificatePath, SecurityCommon.PathValidatorDirectories.Cert))
                    throw new DMException("ReadCertificate:" +
                                          " Attempt to reference invalid path:" + certificatePath);

                // FileMode.Open throws FileNotFoundException when the file is missing. That
                // exception is caught before the more general IOException, which it derives from.
                using (FileStream f = new FileStream(certificatePath, FileMode.Open))
                {

                    this.ReadCertificate(f, password);
                }
            }
            catch (DMException e)
            {
                string message = string.Format("File: \"{0}\" can not be opened.",
                                           certificatePath + ". Exception: " + e.Message);
                throw new CertificateReaderException(message, e);
            }
            catch (FileNotFoundException e)
            {
                string message = string.Format("File: \"{0}\" not found.",
                                                certificatePath + ". Exception: " + e.Message);
                throw new CertificateReaderException(message, e);
            }
            catch (IOException e)
            {
                string message = string.Format("Error reading file : \"{0}\".",
                                               certificatePath + ". Exception: " + e.Message);
                throw new CertificateReaderException(message, e);
            }
            catch (SecurityException e)
            {
                string message = string.Format("File: \"{0}\" not accessible.",
                                               certificatePath + ". Exception: " + e.Message);
                throw new CertificateReaderException(message, e);
            }

        }


        /// <summary>
        /// Read and verify a certificate. Exceptions in following cases:
        /// * An invalid certificate
        /// * An expired certificate
        ///  An invalid certificate signature
        /// * A bad password
        /// <param name="streamCertificate">An input stream representing the certificate
        /// <param name="password">A certificate password
        /// <throw name="CertificateExpiredException">This exception is thrown when a certificate expired</throw>
        /// <throw name="CertificateSignatureException">This exception is thrown when a certificate has an invalid signature</throw>
        /// <throw name="CertificateReaderException">This exception is thrown when problem with reading a certificate occur</throw>
        public void ReadCertificate(Stream streamCertificate, string password)
        {
            Pkcs12StoreBuilder storeBuilder = new Pkcs12StoreBuilder();
            Pkcs12Store store = storeBuilder.Build();
            try
            {
                // A wrong password or a corrupt file ends here as CertificateInvalidException. A
                // null password throws NullReferenceException before the load.
                store.Load(streamCertificate, password.ToCharArray());
            }
            catch (Exception e)
            {
                string message = string.Format("Certificate can not be loaded into PKCS12 store.");
                throw new CertificateInvalidException(message, e);
            }
            IEnumerator enumerator = store.Aliases.GetEnumerator();
            string alias = "";
            try
            {

                // The result of MoveNext is not checked. On an empty store, Current throws, which
                // becomes "No certificate loaded".
                enumerator.MoveNext();
                alias = (String)enumerator.Current;

            }
            catch (Exception e)
            {
                string message = string.Format("No certificate loaded into PKCS Store.");
                throw new CertificateReaderException(message, e);
            }


            // Only the first alias is used. Any further entries in the file are ignored.
            X509CertificateEntry[] certChain = store.GetCertificateChain(alias);
            if (certChain == null || certChain.Length == 0)
            {
                string message = string.Format("No certificate chain found in PKCS Store.");
                throw new CertificateReaderException(message);
            }

            //root certificte is at index 0 so don't need to search it.
            X509CertificateEntry rootCertEntry = (X509CertificateEntry)certChain.GetValue(0);
            X509Certificate rootCert = rootCertEntry.Certificate;
            // The entry at index 0 is the end certificate of the chain. It is checked for validity
            // against the current time before any signature check.
            if (!rootCert.IsValidNow)
            {
                string message = string.Format("Certificate has expired. Expiration date: " + rootCert.NotAfter.ToShortDateString());
                throw new CertificateExpiredException(message);
            }


            // A self-signed file holds one certificate, so the signature check runs only when the
            // chain has an issuer entry.
            if (certChain.Length > 1)
            {


                //it doesn't matter that is index 1 vs length-1 (since we know it has at least 2 items)
                X509CertificateEntry parentCertEntry = (X509CertificateEntry)certChain.GetValue(1);
                X509Certificate certParent = parentCertEntry.Certificate;

                try
                {
                    rootCert.Verify(certParent.GetPublicKey());
                }
                catch (Exception e)
                {
                    string message = string.Format("Certificate signature verification failed.");
                    throw new CertificateInvalidException(message, e);
                }
            }
            // The certificate is cached only after every check has passed, so a failed read leaves
            // the previous value in place.
            currentCertificate = rootCert;


        }
        /// <summary>
        /// Get certificate issuer
        /// </summary>
        /// <param name="certificatePath">An absolute certificate path
        /// <param name="password">A certificate password
        /// <returns>A certificate issuer
        /// <throw name="CertificateReaderException">This exception is thrown when problem with reading a certificate occur</throw>
        public string GetCertificateIssuer(string certificatePath, string password)
        {
            if (currentCertificate == null)
            {
                this.ReadCertificate(certificatePath, password);
            }

            try
            {
                // Only the CN values are returned, joined by ';'. An issuer without a CN gives an
                // empty string.
                return ListToString(currentCertificate.IssuerDN.GetValueList(X509Name.CN));
            }
            catch (Exception e)
            {
                string message = "Cannot get a string representation of certificate Issuer.";
                throw new CertificateReaderException(message, e);
            }
        }
        /// <summary>
        /// Get certificate subject
        /// </summary>
        /// <param name="certificatePath">An absolute certificate path
        /// <param name="password">A certificate password
        /// <returns>A certificate subject
        /// <throw name="CertificateReaderException">This exception is thrown when problem with reading a certificate occur</throw>
        public string GetCertificateSubject(string certificatePath, string password)
        {
            if (currentCertificate == null)
            {
                this.ReadCertificate(certificatePath, password);
            }
            try
            {
                return ListToString(currentCertificate.SubjectDN.GetValueList(X509Name.CN));
            }
            catch (Exception e)
            {
                string message = "Cannot get a string representation of certificate Subject.";
                throw new CertificateReaderException(message, e);
            }
        }
        /// <summary>
        /// Get a certificate expring date
        /// </summary>
        /// <param name="certificatePath">An absolute certificate path
        /// <param name="password">A certificate password
        /// <returns>A certificate expiring date represented as a string
        /// >throw name="CertificateReaderException">This exception is thrown when problem with reading a certificate occur</throw>
        public string GetCertificateExpringDate(string certificatePath, string password)
        {
            if (currentCertificate == null)
            {
                this.ReadCertificate(certificatePath, password);
            }

            try
            {
                // The date is formatted in the current thread culture, so its text varies by
                // server locale.
                DateTime dt = currentCertificate.NotAfter;
                return dt.ToShortDateString();
            }
            catch (Exception e)
            {
                string message = "Cannot get a string representation of certificate Expiring Date.";
                throw new CertificateReaderException(message, e);
            }
        }

        /// <summary>
        /// Join the items of a list into one string separated by semicolons
        /// </summary>
        private string ListToString(IList list)
        {
            string[] myArray = new string[list.Count];
            list.CopyTo(myArray, 0);
            return String.Join(";", myArray);
        }
    }
}
