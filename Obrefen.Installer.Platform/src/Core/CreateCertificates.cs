using System;
using System.IO;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Runs the sequences of OpenSSL steps that build client and self-signed P12 bundles. Each step
    /// returns false or throws, and any exception ends up as false.
    /// </summary>
    public class CreateCertificates : LoggingClass
    {
        /// <summary>
        /// This will use the CA keys generated during setup and create client certificate
        /// </summary>
        /// <param name="pvOpenSSLExe"></param>
        /// <param name="pvOutputDir"></param>
        /// <param name="pvOpenSSLCnf"></param>
        /// <param name="pvClientCertName"></param>
        /// <param name="pvPassword"></param>
        /// <param name="pvSerialNumber"></param>
        /// <param name="pvIssuerKey"></param>
        /// <param name="pvIssuerCert"></param>
        /// <returns></returns>
        public static bool CreateSignedCertificate(string pvOpenSSLExe, string pvOutputDir, string pvOpenSSLCnf, string pvClientCertName, string pvPassword, string pvSerialNumber, string pvIssuerKey, string pvIssuerCert)
        {
            // Order matters here: key, then CSR signed by that key, then a certificate from the
            // CSR signed by the issuer, then a P12 from the certificate and key. Each step needs
            // the file the previous step wrote.
            logger.Output("[CreateSignedCertificate]");
            try
            {
                string outputKeyFile = Path.Combine(pvOutputDir, pvClientCertName + ".key");

                string outputCSRName = Path.Combine(pvOutputDir, pvClientCertName + ".csr");

                string outputCert = Path.Combine(pvOutputDir, pvClientCertName + ".cer");

                string outputP12 = Path.Combine(pvOutputDir, pvClientCertName + ".p12");

                logger.Output("pvOpenSSLExe: " + pvOpenSSLExe);
                logger.Output("clientCertName: " + pvClientCertName);
                // Only the length of the serial is logged, not its value.
                logger.Output("pvSerialNumber length: " + pvSerialNumber.Length.ToString());
                logger.Output("pvIssuerKey: " + pvIssuerKey);
                logger.Output("pvIssuerCert: " + pvIssuerCert);
                logger.Output("outputKey: " + outputKeyFile);
                logger.Output("outputCSRName: " + outputCSRName);
                logger.Output("certName: " + outputCSRName);
                logger.Output("outputP12: " + outputP12);

                // The key, CSR, certificate and P12 are all written into this directory, so it
                // must exist before the first step.
                if (Directory.Exists(pvOutputDir) == false)
                {
                    Directory.CreateDirectory(pvOutputDir);
                }

                //create a client key
                if (OpenSSL.CreateRSAKey(pvOpenSSLExe, outputKeyFile) == false)
                {
                    return false;
                }

                //create CSR file
                if (OpenSSL.CreateCSRFile(pvOpenSSLExe, pvOpenSSLCnf, pvClientCertName, outputKeyFile, outputCSRName) == false)
                {
                    return false;
                }

                //create certificate using the key
                if (OpenSSL.CreateSignedCertificate(pvOpenSSLExe, pvPassword, outputCSRName, pvIssuerCert, pvIssuerKey, pvSerialNumber, outputCert) == false)
                {
                    return false;
                }

                //create p12 certificate from certificate and key file
                if (OpenSSL.CreateP12(pvOpenSSLExe, pvPassword, pvClientCertName, outputKeyFile, outputCert, outputP12) == false)
                {
                    return false;
                }

                // CreateP12 has already confirmed its own output, so this checks only the
                // certificate from the step before it.
                if (File.Exists(outputCert))
                {
                    logger.Output("Successfully created file: " + outputCert);
                    return true;
                }
                else
                {
                    logger.OutputError("Apparently no cert was created");
                }

            }
            catch (Exception exc)
            {
                logger.OutputError("[CreateInstallP12Certificate]exception: " + exc.Message);
            }

            return false;
        }

        /// <summary>
        /// This is used during lapsed certificate recreation (and not during install)
        /// </summary>
        /// <param name="pvOpenSSLExe"></param>
        /// <param name="pvOpenSSLCnf"></param>
        /// <param name="pvOutputDir"></param>
        /// <param name="pvCNName"></param>
        /// <param name="pvPassPhrase"></param>
        /// <returns></returns>
        public static bool CreateP12Certificate(string pvOpenSSLExe, string pvOpenSSLCnf, string pvOutputDir, string pvCNName, string pvPassPhrase)
        {
            // The steps are: a passphrase-protected key, then a self-signed certificate from it,
            // then a P12. The passphrase opens the key at each step and also protects the P12.
            logger.Output("[CreateP12Certificate]");

            try
            {
                //path of certificate and private key file
                string outputKeyFile = Path.Combine(pvOutputDir, pvCNName + ".key");
                string outputCertFile = Path.Combine(pvOutputDir, pvCNName + ".cer");
                string outputP12 = Path.Combine(pvOutputDir, pvCNName + ".p12");

                logger.Output("pvOpenSSLExe: " + pvOpenSSLExe);
                logger.Output("pvOpenSSLCnf: " + pvOpenSSLCnf);
                logger.Output("pvOutputDir: " + pvOutputDir);
                logger.Output("pvCNName: " + pvCNName);

                logger.Output("keyName: " + outputKeyFile);
                logger.Output("certName: " + outputCertFile);
                logger.Output("p12Name: " + outputP12);

                // The fixed file names are CN plus .key, .cer and .p12, so an earlier set of files
                // in this directory gets overwritten.
                if (Directory.Exists(pvOutputDir) == false)
                {
                    Directory.CreateDirectory(pvOutputDir);
                }

                //create password protected key
                if (OpenSSL.CreateDESKey(pvOpenSSLExe, outputKeyFile, pvPassPhrase) == false)
                {
                    return false;
                }

                //generate certificate from password protected key
                if (OpenSSL.CreateCertFromKeyPassword(pvOpenSSLExe, pvOpenSSLCnf, pvPassPhrase, pvCNName, outputKeyFile, outputCertFile) == false)
                {
                    return false;
                }

                //create p12 certificate
                if (OpenSSL.CreateP12(pvOpenSSLExe, pvPassPhrase, pvCNName, outputKeyFile, outputCertFile, outputP12) == false)
                {
                    return false;
                }

                // CreateP12 already checked this file, so this second check only repeats it.
                bool p12Exists = File.Exists(outputP12);

                if (p12Exists == false)
                {
                    logger.OutputError("Unable to create p12 certificate:  " + outputP12);
                    return false;
                }

                logger.OutputImportant("P12 certificate successfully created");
                return true;
            }
            catch (Exception exc)
            {
                logger.OutputError("[CreateP12Certificate]exception: " + exc.Message);
            }

            return false;
        }

    }
}
