using System;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Web.Administration;
using Obrefen.Installer.Platform.InfoLogging;
using Obrefen.Installer.Platform.Core;

namespace CustomActionsShared
{
    public class XDMCerts : LoggingClass
    {
        /// <summary>
        /// Create server certificates
        /// </summary>
        public static void Create(string sslExeDir, string CertWorkingDir, ref string XdmServerCertName, ref string IntermediateChainCert, string UsePassPhrase,string OsVersionManifested)
        {
            try
            {
                // true wipes any existing working folder, so each call starts from empty key,
                // index and serial files. Keys and certificates from an earlier run are lost.
                CreateDirectoryStructure(sslExeDir,CertWorkingDir,true);

                logger.Output("Create Privacy Enhanced Mail certificate");

                #region Descrase
                //Create ROOT cert
                //The root certificate is the top-level certificate and should only be used to sign subordinate certificates.
                //It is therefore recommended that the root certificate is protected with a strong password stored on an encrypted file system.
                //The subordinate certificate file (intermediate.key.pem) is used by the certificate authority (CA).
                //The file is encrypted with a password that must be entered each time it is used.
                //It can be used to sign certificate (CSR) and revoke certificates
                #endregion

                //the root key is the top level key. don't use this for anything but to create subordinate certificates.
                string caKeyPem = Path.Combine(CertWorkingDir, @"private\ca.key.pem");
                // The root key is 4096-bit RSA, encrypted with AES-256 under UsePassPhrase. Every
                // later step that reads it must pass the same passphrase.
                OpenSSL.LaunchOpenSSLExe("openssl.exe",string.Format(@"  genrsa -aes256  -passout pass:""{0}"" -out ""{1}"" 4096", UsePassPhrase, caKeyPem),CertWorkingDir);


                logger.Output("Create signed root certificate using our PEM cert");
                string caCertChain = Path.Combine(CertWorkingDir, @"certs\ca.cert.pem");//ca.cert.pem
                OpenSSL.LaunchOpenSSLExe("openssl.exe",string.Format(@" req -config openssl.cnf -key ""{0}"" -passin pass:""{1}"" -new -x509 -days 7300  -sha256 -extensions v3_ca -subj ""/C=US/ST=NY/L=Lakeside/CN={2}"" -out ""{3}""",
                    caKeyPem, UsePassPhrase, InstallerResources.ProductConstants.CERTIFICATE_ISSUER, caCertChain), CertWorkingDir);

                logger.Output("Convert the signed root certificate to a binary pfx.");
                string PFX = Path.Combine(CertWorkingDir, @"certs\ca.cert.pfx");//
                // The root PFX reuses UsePassPhrase for both reading the key and protecting the
                // export.
                OpenSSL.LaunchOpenSSLExe("openssl.exe",string.Format(@"  pkcs12 -export -in ""{0}"" -inkey ""{1}"" -passin pass:""{2}"" -out ""{3}""  -passout pass:""{4}""",
                    caCertChain, caKeyPem, UsePassPhrase, PFX, UsePassPhrase),CertWorkingDir);

                logger.Output("Generate intermediate key");
                string intKey = Path.Combine(CertWorkingDir, @"intermediate\private\intermediate.key.pem");//intermediate.key.pem
                OpenSSL.LaunchOpenSSLExe("openssl.exe",string.Format(@" genrsa -aes256 -passout pass:""{0}""  -out ""{1}"" 4096", UsePassPhrase, intKey),CertWorkingDir);

                logger.Output("Create CSR");//intermediate.csr.pem
                string intCSR = Path.Combine(CertWorkingDir, @"intermediate\csr\intermediate.csr.pem");
                OpenSSL.LaunchOpenSSLExe("openssl.exe",string.Format(@" req -config intermediate\openssl.cnf -new -sha256 -key ""{0}"" -passin pass:""{1}"" -subj  ""/C=US/ST=NY/L=Lakeside/CN={2}"" -out ""{3}""", intKey, UsePassPhrase, InstallerResources.ProductConstants.CERTIFICATE_ISSUER, intCSR), CertWorkingDir);

                logger.Output("create intermediate cert");
                string intCERT = Path.Combine(CertWorkingDir, @"intermediate\certs\intermediate.cert.pem");//intermediate.cert.pem
                // Signing reads openssl.cnf in CertWorkingDir along with the index.txt, serial and
                // newcerts set up by CreateDirectoryStructure. If that layout is missing, the ca
                // command fails.
                OpenSSL.LaunchOpenSSLExe("openssl.exe",string.Format(@"  ca -config openssl.cnf  -extensions v3_intermediate_ca -days 3650 -notext -md sha256 -in ""{0}"" -out ""{1}"" -passin pass:{2}",
                    intCSR, intCERT, UsePassPhrase), CertWorkingDir);

                logger.Output("concat files for chain");//ProductConstants.INTERMEDIATE_CHAIN_PEM //intermediate.cert.pem]
                string OutChain = Path.Combine(CertWorkingDir, string.Format(@"intermediate\certs\{0}",InstallerResources.ProductConstants.INTERMEDIATE_CHAIN_PEM));
                logger.Output("OutChain:" + OutChain);
                // The cmd "copy a + b c" form joins the root PEM and the intermediate PEM into one
                // chain file, root first. Both certificates must already exist, so this step has
                // to follow the intermediate signing.
                CommandLine.RunDOSCommand("CMD.exe", string.Format(@"/C copy ""{0}"" + ""{1}""  ""{2}""", caCertChain, intCERT, OutChain), CertWorkingDir);

                logger.Output("hostName: " + InstallerResources.ProductConstants.HOST_NAME);
                logger.Output("create a private key for the server cert.");
                string spk = String.Format(@"intermediate\private\{0}", InstallerResources.ProductConstants.HOST_NAME + ".key.pem");//intermediate.key.pem
                // No -aes256 or -passout is passed, so the server key is written unencrypted. The
                // relative path resolves against CertWorkingDir, which is the working folder here.
                OpenSSL.LaunchOpenSSLExe("openssl.exe", string.Format(@"  genrsa -out {0}",spk),CertWorkingDir);
                string fullCertPem = String.Format(@"certs\{0}.cert.pem",InstallerResources.ProductConstants.HOST_NAME);
                string openSSLLaunch = Path.Combine(CertWorkingDir, @"openssl.exe");

                logger.Output("Create *cert.pem");
                // This step runs in the intermediate folder with a path-qualified openssl.exe, so
                // the key path has its "intermediate\" prefix stripped to stay relative.
                // fullCertPem then resolves to intermediate\certs\<HOST_NAME>.cert.pem.
                OpenSSL.LaunchOpenSSLExe(openSSLLaunch, string.Format(@"  req -config openssl.cnf -new -x509 -days 375 -passin pass:{0} -subj ""/C=US/ST=NY/L=Lakeside/CN={1}"" -key ""{2}""  -out ""{3}""",
                    UsePassPhrase, InstallerResources.ProductConstants.CERTIFICATE_ISSUER, spk.Replace(@"intermediate\", ""), fullCertPem),
                Path.Combine(CertWorkingDir, @"intermediate"));


                logger.Output("Create the server cert for IIS and port 51333");
                var sslKeyCertFullPath = Path.Combine(CertWorkingDir, String.Format(@"intermediate\certs\{0}",InstallerResources.ProductConstants.NEW_CERT_NAME));
                var keyFilePem = Path.Combine(CertWorkingDir, spk);
                var fullCertPemPath = Path.Combine(CertWorkingDir, @"intermediate\", fullCertPem);

                logger.Output("spk:" + keyFilePem);
                logger.Output("fullCertPem: " + fullCertPemPath);

                Version TruOSVersion;
                // An empty or null manifested version becomes 0.0.0, so its Build is 0 and the
                // legacy PFX branch is taken. A malformed non-empty string makes the Version
                // constructor throw, and the outer catch rethrows it.
                if (String.IsNullOrEmpty(OsVersionManifested))
                {
                    TruOSVersion = new Version("0.0.0");
                }
                else
                {
                    TruOSVersion = new Version(OsVersionManifested);
                }
                logger.Output("OSVersion: " + TruOSVersion.ToString());

                string openSslParamsTemplate = string.Format("pkcs12 -export -out \"{0}\" -passout pass:{1} -inkey \"{2}\" -in \"{3}\" -certfile \"{4}\"",
                    sslKeyCertFullPath, UsePassPhrase, keyFilePem, fullCertPemPath, OutChain);

                // Windows builds below 17763, including the 0.0.0 used when no version is given,
                // get a PFX with SHA1-3DES key and cert encryption and no MAC. Newer builds get
                // the tool's default pkcs12 algorithms.
                if (TruOSVersion.Build < 17763)
                {
                    openSslParamsTemplate = string.Format("pkcs12 -export -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -nomac -out \"{0}\" -passout pass:{1} -inkey \"{2}\" -in \"{3}\" -certfile \"{4}\"",
                        sslKeyCertFullPath, UsePassPhrase, keyFilePem, fullCertPemPath, OutChain);
                    logger.Output("Using legacy encryption for certificate");
                }
                else
                {
                    logger.Output("Not using legacy encryption for certificate");
                }

                // The passphrase is removed before the arguments are logged. If UsePassPhrase is
                // empty, string.Replace throws ArgumentException, and Create fails at this point.
                logger.Output("openSslParamsTemplate: "+openSslParamsTemplate.Replace(UsePassPhrase,""));
                OpenSSL.LaunchOpenSSLExe(openSSLLaunch,openSslParamsTemplate,Path.Combine(CertWorkingDir, @"intermediate"));

                // sslKeyCertFullPath is already rooted, so Path.Combine discards the earlier parts
                // and the result is that same path.
                XdmServerCertName = Path.Combine(CertWorkingDir, @"intermediate\", sslKeyCertFullPath);
                IntermediateChainCert = Path.Combine(CertWorkingDir, @"intermediate\certs\", InstallerResources.ProductConstants.INTERMEDIATE_CHAIN_PEM);
                logger.Output("XdmServerCertName: " + XdmServerCertName);
                logger.Output("IntermediateChainCert: " + IntermediateChainCert);
            }
            catch (Exception e)
            {
                // The message is logged and the original exception is rethrown so the caller still
                // sees the failure.
                logger.OutputError("[Create]exception: " + e.Message);
                throw;
            }
        }

        /// <summary>
        /// Build the SSL directory for creating certificates
        /// CertWorkingDir is usually &lt;appRoot&gt;\obrefen\XDMCerts
        /// </summary>
        public static void CreateDirectoryStructure(string InitialFileDirectory, string CertWorkingDir, bool DeleteWorkingDir)
        {
            //======================< delete directories = we should never be creating new certs >====================================================================
            if (Directory.Exists(CertWorkingDir))
            {
                if (DeleteWorkingDir)
                {
                    // The whole tree is deleted recursively. With DeleteWorkingDir false the old
                    // files stay, and the File.Copy calls below throw because their targets
                    // already exist.
                    Directory.Delete(CertWorkingDir, true);
                }
            }//======================</ delete directories = we should never be creating new certs >================================================================

            //======================< create directories >===========================================================================================================
            foreach (var aDir in new string[] {Path.Combine(CertWorkingDir,"private"),
                Path.Combine(CertWorkingDir,"certs"),
                Path.Combine(CertWorkingDir,"newcerts"),
                Path.Combine(CertWorkingDir,"intermediate","certs"),
                Path.Combine(CertWorkingDir,"intermediate","csr"),
                Path.Combine(CertWorkingDir,"intermediate","private"),
                Path.Combine(CertWorkingDir,"intermediate","newcerts")})
            {
                Directory.CreateDirectory(aDir);
            }
            //======================</ create directories >==========================================================================================================

            //======================< copy over stuff from install directory to working dir>==========================================================================
            File.Copy(Path.Combine(InitialFileDirectory, "openssl.exe"), Path.Combine(CertWorkingDir, "openssl.exe"));
            // The second copy of openssl.exe is needed because later steps launch it from the
            // intermediate folder. File.Copy without overwrite throws if a target exists, which is
            // why the folder is normally deleted first.
            File.Copy(Path.Combine(InitialFileDirectory, "openssl.exe"), Path.Combine(CertWorkingDir, "intermediate","openssl.exe"));
            File.Copy(Path.Combine(InitialFileDirectory, @"intermediate.openssl.cnf") , Path.Combine(CertWorkingDir,@"intermediate\openssl.cnf" ));
            File.Copy(Path.Combine(InitialFileDirectory, @"ca.openssl.cnf") , Path.Combine(CertWorkingDir, "openssl.cnf" ));
            //======================</ copy over stuff from install directory to working dir>=======================================================================


            //======================< populate some substantial files >===============================================================================================
            File.WriteAllText(Path.Combine(CertWorkingDir, "index.txt"), "ECHO is on.");
            // The serial and crlnumber files start at 1000, and index.txt gets placeholder text.
            // The ca command reads and updates these while signing.
            File.WriteAllText(Path.Combine(CertWorkingDir, "serial"), "1000");//just a serial number for certificates

            File.WriteAllText(Path.Combine(CertWorkingDir, @"intermediate\index.txt"), "ECHO is on.");
            File.WriteAllText(Path.Combine(CertWorkingDir, @"intermediate\serial"), "1000");//just a serial number for certificates
            File.WriteAllText(Path.Combine(CertWorkingDir, @"intermediate\crlnumber"), "1000");
            //======================</ populate some substantial files >==========================================================================================
        }

        #region Bind certs to IIS
        /// <summary>
        /// The ssl certificate lives in certstores, rebind the new cert used to the website using ssl on load balancer
        /// </summary>
        public static void RebindCertToExistingSSL(string WebSiteName, StoreName sName, StoreLocation sLocation, string issuer)
        {
            try
            {
                //Open the certificate store
                X509Store Certstore = new X509Store(sName, sLocation);
                Certstore.Open(OpenFlags.OpenExistingOnly);
                // validOnly is false, so expired or untrusted certificates also match. Only the
                // first match is bound. If nothing matches, indexing [0] throws inside the loop,
                // and the catch logs and rethrows.
                X509Certificate2Collection certBoundCerts = Certstore.Certificates.Find(X509FindType.FindByIssuerName, issuer, validOnly: false);

                using (ServerManager iisManager = new ServerManager())
                {
                    // Indexing Sites by a name that is absent yields null, and the loop then
                    // throws. Every https binding on the site gets the same hash.
                    foreach (Binding binding in iisManager.Sites[WebSiteName].Bindings)
                    {
                        //find ssl protocol binding
                        if (binding.Protocol.Equals("https", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // replace the cert used in the certstore
                            binding.CertificateHash = certBoundCerts[0].GetCertHash();
                        }
                    }
                    // Changes are committed once for all https bindings.
                    iisManager.CommitChanges();
                    logger.Output("Server Manager committed changes rebinding ssl to new certificate");
                }//end using
            }
            catch (Exception e)
            {
                logger.OutputError("[InstallCertOnWebSite]exception: " + e.Message.ToString());
                throw;
            }
        }
        #endregion

        #region Chain of Trust Code
        public static void DistributeAppCert(string AppCert,string INSTALLDIR)
        {
            logger.Output("[DistributeAppCert]");
            // INSTALLDIR is joined to "bin" by plain concatenation, so it must end with a
            // separator. Otherwise the result becomes "...dirbin".
            string chainCertBin = Path.Combine(new string[] { INSTALLDIR + "bin" + Path.DirectorySeparatorChar, InstallerResources.ProductConstants.INTERMEDIATE_CHAIN_PEM });//everything, cert (bin.certs combine)+intermediate+root
            string chainCertProgramData = Path.Combine(InstallerResources.ProductConstants.DefaultCertFolderLocation, InstallerResources.ProductConstants.INTERMEDIATE_CHAIN_PEM);//everything, cert (bin.certs combine)+intermediate+root

            logger.OutputWarning("chainCertBin: " + chainCertBin);
            logger.OutputWarning("chainCertProgramData: " + chainCertProgramData);

            // The shared folder is created on demand. CreateDirectory would also succeed if it
            // already existed.
            if (!Directory.Exists(InstallerResources.ProductConstants.DefaultCertFolderLocation))
            {
                Directory.CreateDirectory(InstallerResources.ProductConstants.DefaultCertFolderLocation);
            }
            // Both copies overwrite any existing chain file. The source must exist, or File.Copy
            // throws, and this method has no catch.
            File.Copy(AppCert, chainCertBin, true);
            File.Copy(AppCert, chainCertProgramData, true);
            logger.Output("[DistributeAppCert]distributed");
        }



        public static bool AreBytesEqual(byte[] b, byte[] b1)
        {
            logger.Output("[AreBytesEqual]");
            logger.Output("b.Length: " + b.Length.ToString());
            logger.Output("b1.Length: " + b1.Length.ToString());
            try
            {
                int finalIndex = 0;
                for (int i = 0; i < b.Length; i++)
                {
                    if (b[i] != b1[i])
                    {
                        break;
                    }
                    finalIndex++;
                }
                logger.Output("finalIndex length: "+finalIndex.ToString());
                // Only a full walk over b with matching length b1 returns true. If b1 is shorter
                // than b, indexing b1 throws, the catch logs it, and the method returns false. A
                // null array throws before the try, at the length logging.
                if (finalIndex == b.Length && (finalIndex == b1.Length))//only if the lengths are the same, then we're sure the byte arrays are the same
                {
                    logger.Output("Byte arrays should be the same");
                    return true;//this code is reached when the two arrays are identical
                }
                else
                {
                    logger.Output("Arrays are not equal");
                }

            }
            catch (Exception e)
            {
                logger.OutputError("[AreBytesEqual]exception: " + e.Message);
            }

            //if comparison breaks from system errors, then assume that the arrays are not the same
            return false;
        }

        public static void RedistributeAppCert(string INSTALLDIR)
        {            
            logger.Output("[RedistributeAppCert]");
            string chainCertBin = Path.Combine(new string[]{INSTALLDIR + "bin" + Path.DirectorySeparatorChar, InstallerResources.ProductConstants.INTERMEDIATE_CHAIN_PEM});//everything, cert (bin.certs combine)+intermediate+root
            string chainCertProgramData = Path.Combine(InstallerResources.ProductConstants.DefaultCertFolderLocation, InstallerResources.ProductConstants.INTERMEDIATE_CHAIN_PEM);//everything, cert (bin.certs combine)+intermediate+root

            logger.OutputWarning("chainCertBin: " + chainCertBin);
            logger.OutputWarning("chainCertProgramData: " + chainCertProgramData);

            // A missing shared chain file is only logged and is not treated as an error. The
            // method still logs that it redistributed, and the bin copy is left as it was.
            if (!File.Exists(chainCertProgramData))
            {
                logger.OutputError("File not found: " + chainCertProgramData);
            }
            else
            {
                logger.Output("Copying over file: " + chainCertProgramData);
                // The shared data copy is the source and overwrites the one in bin, the opposite
                // direction to DistributeAppCert.
                File.Copy(chainCertProgramData, chainCertBin, true);
            }
            logger.Output("[RedistributeAppCert]redistributed");
        }

        #endregion Chain of Trust Code
    }
}
