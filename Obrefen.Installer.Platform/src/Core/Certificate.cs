using System;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    public class Certificate : LoggingClass
    {   
        /// <summary>
        /// Method to get certificate hash
        /// </summary>
        public static byte[] GetCertificateHash(StoreName pvStoreName, StoreLocation pvStoreLocation, string pvNameOfIssuer, bool pvValidCertOnly)
        {
            // Stays null when the store holds no match or any step throws; callers must check for
            // null rather than expect an exception.
            byte[] bCertHash = null;

            try
            {
                logger.Output("GetCertificateHash", null, Logger.LogLevel.DEBUG);
                logger.Output("Store Name: " + pvStoreName.ToString(), null, Logger.LogLevel.DEBUG);
                logger.Output("Store Location: " + pvStoreLocation.ToString(), null, Logger.LogLevel.DEBUG);
                logger.Output("Issuer Name: " + pvNameOfIssuer, null, Logger.LogLevel.DEBUG);

                X509Store st = new X509Store(pvStoreName, pvStoreLocation);
                st.Open(OpenFlags.ReadOnly);

                var certs = st.Certificates;
                // FindByIssuerName is a case-insensitive substring match on the issuer name, so
                // several certificates can match; with pvValidCertOnly true, certificates that
                // fail chain validation are left out.
                var matching = certs.Find(X509FindType.FindByIssuerName, pvNameOfIssuer, pvValidCertOnly);

                // Closing here is fine because the found certificates stay usable after the store
                // is closed. If Find throws, this line is skipped and the exception is only
                // logged.
                st.Close();

                try
                {
                    logger.Output("Number of certs in store: " + matching.Count.ToString(), null, Logger.LogLevel.DEBUG);
                }
                catch { };

                if (matching.Count > 0)
                {
                    logger.Output("Certificate was found, try getting hash", null, Logger.LogLevel.DEBUG);
                    // Only the first match is used, and collection order is not a defined ranking,
                    // so with several matches the choice of hash is arbitrary.
                    bCertHash = matching[0].GetCertHash();
                    return bCertHash;
                }  
            }

            
            catch (Exception ex)
            {
                logger.OutputError("[GetCertificateHash]exception: " + ex.Message, null, Logger.LogLevel.DEBUG);
            }

            return bCertHash;
        }
        

        /// <summary>
        /// Method to get the KeySize property of a certificate
        /// </summary>
        public static int GetCertificateKeySize(StoreName pvStoreName, StoreLocation pvStoreLocation, string pvNameOfIssuer, bool pvValidCertOnly = false)
        {
            // Result meanings: 0 means no match, -1 means the store could not be opened or
            // searched, and any other value is a key size.
            int pKeySize = 0;

            try
            {
                logger.Output("GetCertificateThumbprint", null, Logger.LogLevel.DEBUG);
                logger.Output("Store Name: " + pvStoreName.ToString(), null, Logger.LogLevel.DEBUG);
                logger.Output("Store Location: " + pvStoreLocation.ToString(), null, Logger.LogLevel.DEBUG);
                logger.Output("Issuer Name: " + pvNameOfIssuer, null, Logger.LogLevel.DEBUG);

                X509Store st = new X509Store(pvStoreName, pvStoreLocation);
                st.Open(OpenFlags.ReadOnly);

                var certs = st.Certificates;
                var matching = certs.Find(X509FindType.FindByIssuerName, pvNameOfIssuer, pvValidCertOnly);

                st.Close();

                if (matching.Count > 0)
                {
                    // Every match is read and each one overwrites pKeySize, so the result is the
                    // key size of the last certificate whose key could be read.
                    for (int certsIndex = 0; certsIndex < matching.Count; certsIndex++)
                    {
                        // A certificate whose public key cannot be loaded is logged and skipped,
                        // leaving the value from an earlier certificate, or 0, in place.
                        try
                        {
                            logger.Output("processing cert in collection: " + certsIndex.ToString(), null, Logger.LogLevel.DEBUG);

                            pKeySize = matching[certsIndex].PublicKey.Key.KeySize;
                            logger.Output("encryption bits: " + pKeySize.ToString(), null, Logger.LogLevel.DEBUG);
                        }
                        catch (Exception ex)
                        {
                            logger.OutputError("KeySize exception: " + ex.Message.ToString(), null, Logger.LogLevel.DEBUG);
                        }
                    }

                }
                else
                {
                    logger.Output("No certificates found in store", null, Logger.LogLevel.DEBUG);
                }

            }

            catch (Exception ex)
            {
                logger.OutputError("[GetCertificateKeySize]exception: " + ex.Message, null, Logger.LogLevel.DEBUG);
                // -1 marks a failure to reach the store, which keeps it apart from 0, meaning no
                // matching certificate.
                pKeySize = -1;
            }

            return pKeySize;
        }


        
        /// <summary>
        /// Method to get thumbprint somehow
        /// </summary>
        public static string GetCertificateThumbprint(StoreName pvStoreName, StoreLocation pvStoreLocation, string pvNameOfIssuer, bool pvValidCertOnly)
        {
            // An empty string means either no match or a failure; the two cases cannot be told
            // apart from the return value.
            string strCertThumbprint = string.Empty;
   
            try
            {
                logger.Output("GetCertificateThumbprint", null, Logger.LogLevel.DEBUG);
                logger.Output("Store Name: " + pvStoreName.ToString(), null, Logger.LogLevel.DEBUG);
                logger.Output("Store Location: " + pvStoreLocation.ToString(), null, Logger.LogLevel.DEBUG);
                logger.Output("Issuer Name: " + pvNameOfIssuer, null, Logger.LogLevel.DEBUG);

                X509Store st = new X509Store(pvStoreName, pvStoreLocation);
                st.Open(OpenFlags.ReadOnly);

                var certs = st.Certificates;
                var matching = certs.Find(X509FindType.FindByIssuerName, pvNameOfIssuer, pvValidCertOnly);

                st.Close();

                try
                {
                    logger.Output("Certificates in store: " + matching.Count.ToString(), null, Logger.LogLevel.DEBUG);
                }
                catch { };

                if (matching.Count > 0)
                {

                    // All thumbprints are logged when there are several matches because only the
                    // first one is returned and the rest would otherwise not show up in the log.
                    if (matching.Count > 1)
                    {
                        logger.Output("More than 1 certificate found, here are thumbprints", null, Logger.LogLevel.DEBUG);
                        try
                        {
                            for (int index = 0; index < matching.Count; index++)
                            {
                                logger.Output(string.Format("Cert {0} thumbprint: {1}", index.ToString(), matching[index].Thumbprint), null, Logger.LogLevel.DEBUG);
                            }
                        }
                        catch { };
                    }

                    logger.Output("Certificate was found, get thumbprint", null, Logger.LogLevel.DEBUG);
                    strCertThumbprint = matching[0].Thumbprint;
                    logger.Output("Returning thumbprint: " + strCertThumbprint, null, Logger.LogLevel.DEBUG);
                    return strCertThumbprint;
                }

            }
            catch (Exception ex)
            {
                logger.OutputError("[GetCertificateHash]exception: " + ex.Message, null, Logger.LogLevel.DEBUG);
            }

            return strCertThumbprint;
        }

        /// <summary>
        /// Method to find if a certificate by issuer name exists
        /// </summary>
        public static bool FindCertificateIssuerName(StoreName pvStoreName, StoreLocation pvStoreLocation, string pvNameOfIssuer)
        {
            try
            {
                logger.Output("FindCertificateIssuerName", null, Logger.LogLevel.DEBUG);
                logger.Output("Store Name: " + pvStoreName.ToString(), null, Logger.LogLevel.DEBUG);
                logger.Output("Store Location: " + pvStoreLocation.ToString(), null, Logger.LogLevel.DEBUG);
                logger.Output("Issuer Name: " + pvNameOfIssuer, null, Logger.LogLevel.DEBUG);

                X509Store st = new X509Store(pvStoreName, pvStoreLocation);
                st.Open(OpenFlags.ReadOnly);

                var certs = st.Certificates;
                // Validity is never checked here, so expired or untrusted certificates also count
                // as found.
                var matching = certs.Find(X509FindType.FindByIssuerName, pvNameOfIssuer, false);

                st.Close();


                try
                {
                    logger.Output("Number of certs in store: " + matching.Count.ToString(), null, Logger.LogLevel.DEBUG);
                }
                catch { };


                if (matching.Count > 0)
                {
                    logger.Output("Certificate found", null, Logger.LogLevel.DEBUG);
                    return true;
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[FindCertificateIssuerName]exception: " + ex.Message, null, Logger.LogLevel.DEBUG);
            }

            return false;
        }



        /// <summary>
        /// Method to remove certificate from store
        /// </summary>
        public static void RemoveCertFromStore(StoreName pvStoreName, StoreLocation pvStoreLocation, string pvIssuerName, bool pvValideCertOnly)
        {

            logger.Output("[RemoveCertFromStore]", null, Logger.LogLevel.DEBUG);
            logger.Output("Store Name: " + pvStoreName.ToString(), null, Logger.LogLevel.DEBUG);
            logger.Output("Store Location: " + pvStoreLocation.ToString(), null, Logger.LogLevel.DEBUG);
            logger.Output("pvIssuerName: " + pvIssuerName, null, Logger.LogLevel.DEBUG);


            try
            {
                X509Store st = new X509Store(pvStoreName, pvStoreLocation);
                // Removal needs ReadWrite access; for LocalMachine stores that normally means the
                // process must be elevated, or Open throws and the failure is only logged.
                st.Open(OpenFlags.ReadWrite);
                X509Certificate2Collection col = st.Certificates.Find(X509FindType.FindByIssuerName, pvIssuerName, pvValideCertOnly);


                // When nothing matches, the method returns without closing the store.
                if ((col == null || col.Count == 0))
                {
                    logger.OutputError("No certificate to remove", null, Logger.LogLevel.DEBUG);
                    return;                    
                }

                logger.Output("There is a matching cert, remove it", null, Logger.LogLevel.DEBUG);
                // Every match is removed, not just the first. Because issuer matching is by
                // substring, a short issuer string can remove certificates from other issuers too.
                st.RemoveRange(col);
                st.Close();

                logger.Output("Certificate should be removed", null, Logger.LogLevel.DEBUG);
               

            }
            catch (Exception ex)
            {
                logger.OutputError("[RemoveCertFromStore]exception: " + ex.Message, null, Logger.LogLevel.DEBUG);
            }

        }




        /// <summary>
        /// Method to insert certificate into certificate store
        /// </summary>
        public static void AddCertToStore(StoreName pvStoreName, StoreLocation pvStoreLocation, string pvCertificateLocation)
        {
            logger.Output("[AddCertToStore]", null, Logger.LogLevel.DEBUG);
            logger.Output("Store Name: " + pvStoreName.ToString(), null, Logger.LogLevel.DEBUG);
            logger.Output("Store Location: " + pvStoreLocation.ToString(), null, Logger.LogLevel.DEBUG);
            logger.Output("pvCertificateLocation: " + pvCertificateLocation, null, Logger.LogLevel.DEBUG);
   
            try
            {
                X509Store st = new X509Store(pvStoreName, pvStoreLocation);
                st.Open(OpenFlags.ReadWrite);

                // Loads a certificate file from disk. Unlike the lookup methods, failures here are
                // logged and then rethrown to the caller.
                X509Certificate2 c = new X509Certificate2(pvCertificateLocation);

                st.Add(c);
                st.Close();

                logger.Output("Certificate should be added into store", null, Logger.LogLevel.DEBUG);
               
            }
            catch (Exception ex)
            {
                logger.OutputError("[AddCertToStore]exception: " + ex.Message, null, Logger.LogLevel.DEBUG);
                throw;
            }

        }



        /// <summary>
        /// Method to insert p12/pfx certificate into certificate store
        /// </summary>
        public static void AddP12CertToStore(StoreName pvStoreName, StoreLocation pvStoreLocation, string pvCertificateLocation, string pvPassword)
        {
            logger.Output("[AddP12CertToStore]", null, Logger.LogLevel.DEBUG);
            logger.Output("Store Name: " + pvStoreName.ToString(), null, Logger.LogLevel.DEBUG);
            logger.Output("Store Location: " + pvStoreLocation.ToString(), null, Logger.LogLevel.DEBUG);
            logger.Output("pvCertificateLocation: " + pvCertificateLocation, null, Logger.LogLevel.DEBUG);

            try
            {
                X509Store st = new X509Store(pvStoreName, pvStoreLocation);
                st.Open(OpenFlags.ReadWrite);

                // MachineKeySet with PersistKeySet keeps the private key in the machine key store
                // after this object is gone, so it can still be used once the store holds the
                // certificate.
                var certificate = new X509Certificate2(pvCertificateLocation, pvPassword, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet); 

                st.Add(certificate);
                st.Close();

                logger.Output("P12 Certificate should be added into store", null, Logger.LogLevel.DEBUG);

            }
            catch (Exception ex)
            {
                logger.OutputError("[AddP12CertToStore]exception: " + ex.Message, null, Logger.LogLevel.DEBUG);
                throw;
            }

        }

        /// <summary>
        /// Turns hash bytes into an uppercase hex thumbprint with two characters per byte, e.g.
        /// {0x0A, 0xFF} becomes "0AFF". A null array is logged and gives an empty string.
        /// </summary>
        public static string CertificateHashToThumbprint(byte[] CertHash)
        {
            logger.Output("[CertificateHashToThumbprint]", null, Logger.LogLevel.DEBUG);
            StringBuilder sb = new StringBuilder();

            try
            {
                foreach (byte tByte in CertHash )
                {
                    sb.Append(tByte.ToString("X2"));
                }

                logger.Output("thumbprint: " + sb.ToString(), null, Logger.LogLevel.DEBUG);
            }
           
            catch (Exception ex)
            {
                logger.OutputError("[CertificateHashToThumbprint]exception: " + ex.Message, null, Logger.LogLevel.DEBUG);
            }

            return sb.ToString();
        }

        public static bool FindCertificateByThumbprint(StoreName StoreName, StoreLocation StoreLocation, byte[] bytes, bool ValidCertOnly)
        {
            logger.Output("Overloaded c'tor with byte array", null, Logger.LogLevel.DEBUG);
            // Converts the bytes to the hex form that FindByThumbprint expects and delegates the
            // search.
            return FindCertificateByThumbprint(StoreName, StoreLocation, CertificateHashToThumbprint(bytes), ValidCertOnly);
        }
        
        public static bool FindCertificateByThumbprint(StoreName StoreName, StoreLocation StoreLocation, string Thumbprint, bool ValidCertOnly)
        {
            
            logger.Output("tPrint: " + Thumbprint, null, Logger.LogLevel.DEBUG);

            try
            {
                X509Store st = new X509Store(StoreName, StoreLocation);
                st.Open(OpenFlags.ReadOnly);

                var certs = st.Certificates;
                // Thumbprint matching compares the hex string case-insensitively, so the uppercase
                // output of CertificateHashToThumbprint matches the same certificate as a
                // lowercase thumbprint would.
                var matching = certs.Find(X509FindType.FindByThumbprint, Thumbprint, ValidCertOnly);

                st.Close();

                if (matching.Count > 0)
                {
                    logger.Output("Found thumbprint: " + matching[0].Thumbprint, null, Logger.LogLevel.DEBUG);
                    return true;
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[FindCertificateByThumbprint]exception: " + ex.Message, null, Logger.LogLevel.DEBUG);
            }

            return false;
        }


    }
}
