using System;
using System.Security;
using System.Management;
using System.Security.Principal;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Web.Administration;
using Obrefen.Installer.Platform.InfoLogging;
using Obrefen.Installer.Platform.Core.Security;

namespace Obrefen.Installer.Platform.Core.Security
{
    public class SSL : LoggingClass
    {
        /// <summary>
        /// Informs user whether the SSL binding of the website uses the provided certificate
        /// </summary>
        //http://msdn.microsoft.com/en-us/library/ms998310.aspx#HOWTOSiteSSL_TopicDisplayMSDN_CodeSample
        public static bool IsSSLBoundToCertificate(string pvIssuerName, StoreName sName, StoreLocation sLocation, string pvWebSiteName, bool pvValidCertOnly)
        {
            logger.Output("[IsSSLBoundToCertificate]", 3);
            logger.Output("sName: " + sName.ToString(), 3);
            logger.Output("sLocation: " + sLocation.ToString(), 3);
            logger.Output("pvWebSiteName: " + pvWebSiteName, 3);
            logger.Output("pvValidCertOnly: " + pvValidCertOnly.ToString(), 3);

            try
            {
                if (Helpers.AreBytesEqual(IIS.GetCertHashOnWebsite(IIS.GetSiteIDByWebSiteName(pvWebSiteName)), Certificate.GetCertificateHash(sName, sLocation, pvIssuerName, pvValidCertOnly)))
                {
                    logger.Output("Certs match, SSL is bound to our certificate", 3);
                    return true;
                }
                else
                {
                    logger.Output("Certs don't match, SSL is not  bound to our certificate", 3);
                }
            }
            catch (Exception x)
            {
                logger.Output("[IsSSLBoundToCertificate]exception: " + x.Message, 3);
            }

            return false;
        }

        /// <summary>
        /// Compares as hex strings instead of bytes. String.Compare is case-sensitive, so the store
        /// thumbprint must be uppercase hex with no separators to match.
        /// </summary>
        public static bool IsSSLBoundToCertificatebyThumbprint(string pvIssuerName, StoreName sName, StoreLocation sLocation, string pvWebSiteName, bool pvValidCertOnly)
        {
            logger.Output("[IsSSLBoundToCertificate]", 3);
            logger.Output("sName: " + sName.ToString(), 3);
            logger.Output("sLocation: " + sLocation.ToString(), 3);
            logger.Output("pvWebSiteName: " + pvWebSiteName, 3);
            logger.Output("pvValidCertOnly: " + pvValidCertOnly.ToString(), 3);

            try
            {
                string tPrintOfCertInStore = Certificate.GetCertificateThumbprint(sName, sLocation, pvIssuerName, pvValidCertOnly);
                byte[] certHashInWebsite = IIS.GetCertHashOnWebsite(IIS.GetSiteIDByWebSiteName(pvWebSiteName));

                // This byte dump is best effort. If the site hash is null, the error is swallowed
                // here and the conversion below then throws into the outer catch.
                try
                {

                    logger.Output("Website byte array: ", 3);
                    foreach (byte s in certHashInWebsite)
                    {
                        logger.Output("byte: "+s.ToString(), 3);
                    }

                }
                catch { }

                // Convert the hash to a string.
                string bitConvertedHash = BitConverter.ToString(certHashInWebsite).Replace("-", string.Empty);

                logger.Output("tPrintOfCertInStore: " + tPrintOfCertInStore, 3);
                logger.Output("bitConvertedHash: " + bitConvertedHash, 3);


                if (String.Compare(tPrintOfCertInStore, bitConvertedHash) == 0)
                {
                    logger.Output("Thumbprints match, SSL is bound to our certificate", 3);
                    return true;
                }
                else
                {
                    logger.Output("Certs don't match, SSL is not  bound to our certificate", 3);
                }



            }
            catch (Exception x)
            {
                logger.Output("[IsSSLBoundToCertificate]exception: " + x.Message, 3);
            }
            return false;
        }

        /// <summary>
        /// This binds the certificate hash to the website and sets its secure bindings
        /// </summary>
        public static bool InstallCertOnWebSite(string pvIssuerName, string pvWebSiteName, StoreName sName, StoreLocation sLocation, bool pvValidCertOnly)
        {

            logger.Output("[InstallCertOnWebSite]", 3);

            logger.Output("pvIssuerName: " + pvIssuerName, 3);
            logger.Output("pvWebSiteName: " + pvWebSiteName, 3);
            logger.Output("sName: " + sName.ToString(), 3);
            logger.Output("sLocation: " + sLocation.ToString(), 3);
            logger.Output("pvValidCertOnly: " + pvValidCertOnly.ToString(), 3);

            try
            {
                // The hash goes over as an object array, the form BindCertHashToWebsite takes.
                object[] certHash = Helpers.ConvertIntByteArrayToHexObjectArray(Certificate.GetCertificateHash(sName, sLocation, pvIssuerName, pvValidCertOnly));
                if (IIS.BindCertHashToWebsite(IIS.GetSiteIDByWebSiteName(pvWebSiteName), certHash))
                {

                    logger.Output("Successfully bound the certificate has to the website, lets set the secure bindings", 3);

                    if (IIS.SetSecureBindingOnWebsite(IIS.GetSiteIDByWebSiteName(pvWebSiteName)))
                    {
                        logger.Output("Successfully set the secure bindings", 3);
                        return true;
                    }

                    logger.OutputError("Unable to set secure bindings on website", 3);

                }
                else
                {
                    logger.OutputError("Unable to bind the certificate hash to the website", 3);
                }
            }
            catch (Exception x)
            {
                logger.Output("[InstallCertOnWebSite]exception: " + x.Message, 3);
            }

            return false;
        }

        /// <summary>
        /// Unlike the other overload, this one rethrows instead of returning false. No change
        /// reaches the server until CommitChanges, so a failure before it leaves the configuration
        /// as it was.
        /// </summary>
        public static void InstallCertOnWebSite(string pvIssuerName, string pvWebSiteName, List<string> bindings, StoreName sName, StoreLocation sLocation, bool pvValidCertOnly)
        {

            logger.Output("[InstallCertOnWebSite]", 3);

            try
            {
                X509Store store = new X509Store(sName, sLocation);
                // OpenExistingOnly makes a missing store throw instead of creating it.
                store.Open(OpenFlags.OpenExistingOnly);
                X509Certificate2Collection fcollection = store.Certificates.Find(
                    X509FindType.FindByIssuerName, pvIssuerName, pvValidCertOnly);


                using (ServerManager serverManager = new ServerManager())
                {

                    // An unknown site name gives null here, which throws on the first binding. An
                    // empty bindings list commits with no changes.
                    Site site = serverManager.Sites[pvWebSiteName];
                    foreach (var newBinding in bindings)
                    {
                        // Only the first matching certificate is used, and no match throws. The
                        // store name is the enum name, for example StoreName.My gives "My".
                        site.Bindings.Add(newBinding, fcollection[0].GetCertHash(), sName.ToString());
                    }


                    serverManager.CommitChanges();
                    logger.Output("Server Manager committed changes", 3);
                }
            }
            catch (Exception x)
            {
                logger.OutputError("[InstallCertOnWebSite]exception: " + x.Message.ToString(), 3);
                throw;
            }



        }
	}
}
