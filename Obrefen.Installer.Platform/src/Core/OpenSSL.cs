using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Static helpers that build OpenSSL command lines from format templates and run the
    /// executable. Every value placed inside a quoted slot of a template goes through
    /// EscapeArgument first.
    /// </summary>
    public class OpenSSL : LoggingClass
    {
        //this is the command to generate key from passphrase
        public static string CREATE_KEY_DES_PASSPHRASE = " genrsa -des3 -passout pass:\"{0}\" -out \"{1}\" 4096";

        //this is the command to create rsa key without passphrase
        public static string CREATE_RSA_KEY = " genrsa  -out \"{0}\" 4096";

        //This is the command to create self-signed certificate
        public static string CREATE_CERT_FROM_KEY_PASSWORD = " req -config \"{0}\" -new -x509 -days 3650 -passin pass:\"{1}\" -subj \"/CN={2}\" -key \"{3}\" -out \"{4}\"";

        //this will package the key and certificate created earlier into
        //a p12 package file that can be moved around across machines. This needs a password
        //to outputFileName the p12 file.
        public static string CREATE_P12_FROM_KEY_CERT = " pkcs12 -passin pass:\"{0}\" -passout pass:\"{1}\" -export -out \"{2}\" -in \"{3}\" -inkey \"{4}\"";

        //CSR file is needed even if we are creating a self-signed certificate.
        //because it will be needed to import into a p12 certificate.
        public static string CREATE_CSR_FOR_CERT = " req -config \"{0}\" -new -subj \"/CN={1}\" -key \"{2}\" -out \"{3}\"";

        // this is the command to generate a signed certificate for client end.
        public static string CREATE_SIGNED_CERT = " x509 -req -days 3650 -passin pass:\"{0}\" -in \"{1}\" -CA \"{2}\" -CAkey \"{3}\" -set_serial \"{4}\" -out \"{5}\"";

        /// <summary>
        /// Escapes a value so that it stays a single argument inside double quotes
        /// </summary>
        /// <param name="pvValue">value to escape</param>
        /// <returns>escaped value</returns>
        private static string EscapeArgument(string pvValue)
        {
            // A null or empty value is returned unchanged, so the template's quotes around it
            // yield an empty argument.
            if (string.IsNullOrEmpty(pvValue))
            {
                return pvValue;
            }

            StringBuilder escaped = new StringBuilder();
            int backslashes = 0;
            // A backslash counts as literal only when no quote follows it, so a run of backslashes
            // is held back until the next character decides how it is written.
            foreach (char ch in pvValue)
            {
                if (ch == '\\')
                {
                    // The run is held back here rather than appended, because its escaping depends
                    // on what follows it.
                    backslashes++;
                    continue;
                }

                if (ch == '"')
                {
                    // A run of backslashes followed by a quote is doubled, and one more backslash
                    // escapes the quote itself. For example, a\" becomes a\\\" so that both the
                    // backslash and the quote reach OpenSSL.
                    escaped.Append('\\', backslashes * 2 + 1);
                    escaped.Append('"');
                }
                else
                {
                    // A run of backslashes before any other character needs no escaping, so it is
                    // written as it was. For example, C:\dir stays C:\dir.
                    escaped.Append('\\', backslashes);
                    escaped.Append(ch);
                }
                // The count is reset after every non-backslash character, so a run never carries
                // past the character that ended it.
                backslashes = 0;
            }
            // Trailing backslashes are doubled because the template puts a closing quote right
            // after this value. For example, a path ending in dir\ becomes dir\\ so that the quote
            // still closes the argument.
            escaped.Append('\\', backslashes * 2);

            return escaped.ToString();
        }
        
        /// <summary>
        /// This routine launches the OpenSSL exe to create the key and cert
        /// </summary>
        /// <param name="pvOpenSSLExe">file with exe path</param>
        /// <param name="pvArgs">arguments</param>
        /// <param name="pvWorkingDir">The initial directory for the process to be created</param>
        /// <param name="pvTimeOut">Timeout to wait for finish</param>
        public static void LaunchOpenSSLExe(string pvOpenSSLExe, string pvArgs, string pvWorkingDir, int pvTimeOut = 60 * 2)
        {
            // Runs the tool, waits up to pvTimeOut seconds and throws if it is still running. A
            // nonzero exit code is only logged, so callers check for their output file to judge
            // success.
            try
            {
                logger.Output("[LaunchOpenSSLExe]");
                logger.Output("Exe location: " + pvOpenSSLExe);
                logger.Output("Working directory: " + pvWorkingDir);
                logger.Output("pvTimeOut: " + pvTimeOut.ToString());

                //Set the path to the OpenSSL app.
                ProcessStartInfo startInfo = new ProcessStartInfo(pvOpenSSLExe);

                // pvArgs is passed as it is, so callers must already have escaped every value
                // inside it.
                startInfo.Arguments = pvArgs;
                startInfo.CreateNoWindow = true;

                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                //Specify the directory to execute the app
                if (pvWorkingDir.Length > 0)
                {
                    // An empty working directory leaves the process in the current directory of
                    // the caller. A null pvWorkingDir throws before the process starts.
                    startInfo.WorkingDirectory = pvWorkingDir;
                }

                //Start the process
                Process p = Process.Start(startInfo);

                //Wait for the task to complete
                p.WaitForExit(1000 * pvTimeOut);

                //Check the process exited within the time given
                if (p.HasExited == false)
                {
                    // The process is left running when this is thrown. It is not killed here.
                    throw new Exception("[LaunchOpenSSLExe]exception: TimedOut Exceeded > " + pvTimeOut.ToString());
                }
                //Check the process ran succesfully
                if (p.ExitCode != 0)
                {
                    // A failing exit code does not throw and the method goes on to log success, so
                    // a caller must never take a normal return as proof that OpenSSL succeeded.
                    logger.OutputError("OpenSSL exit code: " + p.ExitCode.ToString());
                }

                logger.Output("[LaunchOpenSSLExe] - Success");
            }
            catch (Exception)
            {
                logger.OutputError("[LaunchOpenSSLExe]exception");
                throw;
            }
        }

        /// <summary>
        /// Writes a 4096-bit RSA key encrypted with the passphrase, using the genrsa -des3
        /// template. Returns true only if the key file exists afterwards.
        /// </summary>
        public static bool CreateDESKey(string pvOpenSSLExe, string pvOutputKeyFile, string pvPassword)
        {
            try
            {
                // OpenSSL runs with its own folder as the working directory, so relative paths in
                // the arguments resolve against that folder.
                string openSSLDir = Path.GetDirectoryName(pvOpenSSLExe);

                // The password is placed on the command line through pass:, so it can be seen in
                // the process arguments while OpenSSL runs.
                string args = string.Format(CREATE_KEY_DES_PASSPHRASE, new object[] {EscapeArgument(pvPassword),EscapeArgument(pvOutputKeyFile)});

                // The timeout is in seconds, so 60 * 3 allows three minutes.
                LaunchOpenSSLExe(pvOpenSSLExe, args, openSSLDir, 60 * 3);

                // A key file left over from an earlier run would also pass this check.
                if (File.Exists(pvOutputKeyFile))
                {
                    logger.Output("RSA DES Key File created");
                    return true;
                }
                else
                {
                    logger.OutputError("RSA DES Key file not created");
                }
            }
            catch (Exception)
            {
                logger.OutputError("[CreateCertKey]exception");
                throw;
            }
            
            return false;
        }


        /// <summary>
        /// Writes an unencrypted 4096-bit RSA key. Returns true only if the key file exists
        /// afterwards, and rethrows any exception.
        /// </summary>
        public static bool CreateRSAKey(string pvOpenSSLExe, string pvOutputKeyFile)
        {
            try
            {
                //Get the exe directory
                string openSSLDir = Path.GetDirectoryName(pvOpenSSLExe);

                string args = string.Format(CREATE_RSA_KEY, new object[] { EscapeArgument(pvOutputKeyFile) });

                // The argument string is logged here, which is acceptable only because this
                // template carries no password.
                logger.Output("args: " + args);

                LaunchOpenSSLExe(pvOpenSSLExe, args, openSSLDir, 60 * 2);

                if (File.Exists(pvOutputKeyFile))
                {
                    logger.Output("RSA Key File created");
                    return true;
                }
                else
                {
                    logger.OutputError("RSA Key file not created");
                }
            }
            catch (Exception)
            {
                logger.OutputError("[CreateRSAKey]exception");
                throw;
            }

            return false;
        }

        /// <summary>
        /// Route to create cert from key
        /// </summary>
        /// <param name="pvOpenSSLExe"></param>
        /// <param name="pvOpenSSLCnf"></param>
        /// <param name="pvPassword"></param>
        /// <param name="pvCNName"></param>
        /// <param name="pvInputKeyFile"></param>
        /// <param name="pvOutputCertFile"></param>
        /// <returns></returns>
        public static bool CreateCertFromKeyPassword(string pvOpenSSLExe, string pvOpenSSLCnf, string pvPassword, string pvCNName, string pvInputKeyFile, string pvOutputCertFile)
        {
            // The password is left out of the logged values on purpose, since it ends up in the
            // arguments.
            logger.Output("CreateCertFromKeyPassword");
            logger.Output("pvOpenSSLExe: " + pvOpenSSLExe);
            logger.Output("pvOpenSSLCnf: " + pvOpenSSLCnf);
            logger.Output("pvCNName: " + pvCNName);
            logger.Output("pvInputKeyFile: " + pvInputKeyFile);
            logger.Output("pvOutputCertFile: " + pvOutputCertFile);

            // Unlike the key methods, this one swallows exceptions and returns false.
            try
            {
                string openSSLDir = Path.GetDirectoryName(pvOpenSSLExe);

                // The order of the values must follow the template slots {0} to {4}: config,
                // password, CN, key, output.
                string args = string.Format(CREATE_CERT_FROM_KEY_PASSWORD, new string[]{ EscapeArgument(pvOpenSSLCnf), EscapeArgument(pvPassword), EscapeArgument(pvCNName), EscapeArgument(pvInputKeyFile), EscapeArgument(pvOutputCertFile) } );

                LaunchOpenSSLExe(pvOpenSSLExe, args, openSSLDir, 60 * 2);

                if (File.Exists(pvOutputCertFile))
                {
                    logger.Output("Certificate was created");
                    return true;
                }
                else {
                    logger.OutputError("Certificate not created");
                }
            }
            catch (Exception)
            {
                logger.OutputError("[CreateCertFromKeyPassword]exception");
            }

            return false;
        }

        /// <summary>
        /// Creates a signed certificate using CSR
        /// </summary>
        /// <param name="pvOpenSSLExe"></param>
        /// <param name="pvPassword"></param>
        /// <param name="pvInputCSR"></param>
        /// <param name="pvInputp12"></param>
        /// <param name="pvInputKeyFile"></param>
        /// <param name="pvSerialNumber"></param>
        /// <param name="pvOutputCert"></param>
        /// <returns></returns>
        public static bool CreateSignedCertificate(string pvOpenSSLExe, string pvPassword, string pvInputCSR, string pvInputp12, string pvInputKeyFile, string pvSerialNumber, string pvOutputCert)
        {
            // pvInputp12 is passed into the -CA slot, so it must be the issuer certificate file.
            logger.Output("CreateSignedCertificate");
            logger.Output("pvOpenSSLExe: " + pvOpenSSLExe);
            logger.Output("pvInputCSR: " + pvInputCSR);
            logger.Output("pvInputp12: " + pvInputp12);
            logger.Output("pvInputKeyFile: " + pvInputKeyFile);
            logger.Output("pvOutputCert: " + pvOutputCert);

            try
            {
                string openSSLDir = Path.GetDirectoryName(pvOpenSSLExe);

                // The values fill the slots in order: password for the CA key, CSR, CA
                // certificate, CA key, serial, output. The serial is quoted like every other
                // value.
                string args = string.Format(CREATE_SIGNED_CERT,
                    new object[] { EscapeArgument(pvPassword), EscapeArgument(pvInputCSR), EscapeArgument(pvInputp12), EscapeArgument(pvInputKeyFile), EscapeArgument(pvSerialNumber), EscapeArgument(pvOutputCert) });

                LaunchOpenSSLExe(pvOpenSSLExe, args, openSSLDir, 60 * 2);

                if (File.Exists(pvOutputCert))
                {
                    logger.Output("Signed certificate created");
                    return true;
                }
                else
                {
                    logger.OutputError("Signed certificate not created");
                }
            }
            catch (Exception)
            {
                logger.OutputError("[CreateSignedCertificate]exception");
            }

            return false;
        }

        /// <summary>
        /// Creates a CSR file
        /// </summary>
        /// <param name="pvOpenSSLExe"></param>
        /// <param name="pvOpenSSLCnf"></param>
        /// <param name="pvCNName"></param>
        /// <param name="pvInputKeyFile"></param>
        ///  <param name="pvOutCsr"></param>
        /// <returns></returns>
        public static bool CreateCSRFile(string pvOpenSSLExe, string pvOpenSSLCnf, string pvCNName, string pvInputKeyFile, string pvOutCsr)
        {
            // The key has no passphrase at this point, so the template has no -passin.
            logger.Output("CreateCSRFile");
            logger.Output("pvOpenSSLCnf: " + pvOpenSSLCnf);
            logger.Output("pvCNName: " + pvCNName);
            logger.Output("pvInputKeyFile: " + pvInputKeyFile);
            logger.Output("pvOutCsr: " + pvOutCsr);

            try
            {
                string openSSLDir = Path.GetDirectoryName(pvOpenSSLExe);

                string args = string.Format(CREATE_CSR_FOR_CERT, new string[]{ EscapeArgument(pvOpenSSLCnf), EscapeArgument(pvCNName), EscapeArgument(pvInputKeyFile), EscapeArgument(pvOutCsr) });

                // Logging the arguments is fine here because they contain no secrets.
                logger.Output("args: " + args);

                LaunchOpenSSLExe(pvOpenSSLExe, args, openSSLDir, 60 * 3);

                if (File.Exists(pvOutCsr))
                {
                    logger.Output("CSR file was created");
                    return true;
                }
                else {
                    logger.OutputError("CSR was  not created");
                }
            }
            catch (Exception exc)
            {
                // Exceptions are rethrown, unlike in the certificate and P12 methods, which return
                // false.
                logger.OutputError("[CreateCSRFile]exception: " + exc.Message);
                throw;
            }
            
            return false;
        }

        /// <summary>
        /// Creates the p12 certificate
        /// </summary>
        /// <param name="pvOpenSSLExe"></param>
        /// <param name="pvPassword"></param>
        /// <param name="pvCNName"></param>
        /// <param name="pvInputKeyFile">UPDATED keyPassWordFullName</param>
        /// <param name="pvInputCertFile">UPDATED serverCertificateFullName</param>
        /// <param name="pvOutputP12">UPDATED p12FullName</param>
        /// <returns></returns> 
        public static bool CreateP12(string pvOpenSSLExe, string pvPassword, string pvCNName, string pvInputKeyFile, string pvInputCertFile, string pvOutputP12)
        {
            // The same password both opens the input key and protects the P12 output. pvCNName is
            // only logged.
            logger.Output("CreateP12FromCertAndKey");
            logger.Output("pvCNName: " + pvCNName);
            logger.Output("pvInputKeyFile: " + pvInputKeyFile);
            logger.Output("pvInputCertFile: " + pvInputCertFile);
            logger.Output("pvOutputP12: " + pvOutputP12);

            try
            {
                string openSSLDir = Path.GetDirectoryName(pvOpenSSLExe);
                logger.Output("openSSLDir: " + openSSLDir);

                // The certificate goes to -in and the key to -inkey, so the order in this array
                // differs from the order of the parameters.
                string args = string.Format(CREATE_P12_FROM_KEY_CERT , new string[] {EscapeArgument(pvPassword),EscapeArgument(pvPassword),EscapeArgument(pvOutputP12),EscapeArgument(pvInputCertFile),EscapeArgument(pvInputKeyFile) } );
                

                LaunchOpenSSLExe(pvOpenSSLExe, args, openSSLDir, 60 * 3);

                if (File.Exists(pvOutputP12))
                {
                    logger.Output("P12 certificate was created");
                    return true;
                }
                else {
                    logger.OutputError("P12 certificate not created");
                }
            }
            catch (Exception)
            {
                logger.OutputError("[CreateP12FromCertAndKey]exception");
            }

            return false;
        }
    }
}
