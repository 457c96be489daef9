using System;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using Obrefen.Workplace.IPP.Interfaces;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Reflection;
using System.Diagnostics;
using Obrefen.Workplace.IPP.CoreIPP;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Owns the HttpListeners, dispatches incoming requests to the configured printer and binds SSL
    /// certificates to ports.
    /// </summary>
    public class IPPServiceManager
    {
        private readonly IIPPLogger m_Logger;

        private ConfiguredPrinters m_configuredPrinters;

        /// <summary>
        /// Ticks at startup, used to calculate printer up time
        /// </summary>
        private long m_PrinterUpTime = DateTime.Now.Ticks;

        /// <summary>
        /// IPAddress or name of the default host
        /// </summary>
        private string m_DefaultHostAddress = null;

        public int GetServiceUpTime()
        {
            // Uses local time, so a clock change or daylight saving shift moves the reported up
            // time.
            TimeSpan elapsedSpan = new TimeSpan(DateTime.Now.Ticks - m_PrinterUpTime);
            return (int)elapsedSpan.TotalSeconds;
        }

        public string GetDefaultHostAddress()
        {
            return m_DefaultHostAddress;
        }

        /// <summary>
        /// Default certificate
        /// </summary>
        private const string DEFAULT_CERTIFICATE_NAME = "Obrefen.XMPCService";

        private IDocumentProcessor _documentProcessor;

        private JobHistoryList _jobHistoryList = new JobHistoryList();
        public IPPServiceManager(IIPPLogger logger, IDocumentProcessor documentProcessor)
        {
            this.m_configuredPrinters = new ConfiguredPrinters();
            m_Logger = logger;
            _documentProcessor = documentProcessor;
        }

        /// <summary>
        /// Handles one request and re-arms the listener before processing, so the next request can
        /// be accepted while this one runs.
        /// </summary>
        private void ListenerCallback(IAsyncResult result)
        {
            try
            {
                var listener = (HttpListener)result.AsyncState;
                var context = listener.EndGetContext(result);
                // Printers are found by the port of the request URL, so each printer needs its own
                // port.
                var configuredPrinter = this.m_configuredPrinters.GetPrinterByPort(context.Request.Url.Port);

                if (configuredPrinter == null)
                {
                    listener.BeginGetContext(new AsyncCallback(ListenerCallback), listener);
                    throw new Exception($"No printer is configured to listen to port {context.Request.Url.Port}");
                }

                if (context.Request.IsSecureConnection)
                {
                    configuredPrinter.Listener.BeginGetContext(new AsyncCallback(ListenerCallback), configuredPrinter.Listener);

                    var identity = GetIdentityFromRequest(context);

                    m_Logger.LogInfo("Request identity:[username=" + (identity != null ? identity.Name : null) + "]");

                    var processor = new CoreIPP.IppRequestProcessor(configuredPrinter.Printer, this._jobHistoryList, this, configuredPrinter.Configuration, m_Logger);
                    processor.ProcessRequest(context, identity);
                }
                else
                {
                    configuredPrinter.Listener.BeginGetContext(new AsyncCallback(ListenerCallback), configuredPrinter.Listener);

                    m_Logger.LogInfo("No Secure request:[" + context.Request.Url.AbsoluteUri + "]");

                    var processor = new CoreIPP.IppRequestProcessor(configuredPrinter.Printer, this._jobHistoryList, this, configuredPrinter.Configuration, m_Logger);
                    processor.ProcessRequest(context);
                }
            }
            catch (HttpListenerException e)
            {
                // 995 is raised when the listener is stopped while a BeginGetContext is pending.
                if (e.ErrorCode == 995) // ERROR_OPERATION_ABORTED
                {
                    //Usually expected error code when stopping the listener.
                    Console.WriteLine("HttpListener was stopped gracefully.");
                }
                else
                {
                    m_Logger.LogInfo($"HttpListenerException: {e.Message} (Error Code: {e.ErrorCode})");
                }
            }
            catch (ObjectDisposedException)
            {
                m_Logger.LogInfo("HttpListener object was disposed, stopping listener.");
            }
            catch (Exception ex)
            {
                //This maybe caused by invalid SSL cert.
                m_Logger.LogInfo($"[ex={ex}]");
            }
        }

        /// <summary>
        /// Returns the first LocalMachine\My certificate whose friendly name matches without regard
        /// to case, or null when none does.
        /// </summary>
        private static X509Certificate2 GetCertificate(string certificateName = DEFAULT_CERTIFICATE_NAME)
        {
            X509Certificate2 returnValue = null;

            X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            try
            {
                store.Open(OpenFlags.ReadOnly);

                X509Certificate2Enumerator enumerator = store.Certificates.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    X509Certificate2 certificate = enumerator.Current;

                    //lets assume the cert with the specified friendly name is the one we want
                    if (string.Compare(certificate.FriendlyName, certificateName, true) == 0)
                    {
                        returnValue = certificate;
                        break;
                    }
                }
            }
            finally
            {
                store.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Builds a listener for the configured Uri; Uri must be set or ToString throws. For SSL,
        /// the certificate is bound to the port with netsh before the listener is started.
        /// </summary>
        public HttpListener ConfigureListener(string systemHostName, string systemDomainName, string printerUuId, IIPPConfiguration iPPConfiguration)
        {
            HttpListener httpListener = new HttpListener();

            StopService(printerUuId);

            if (iPPConfiguration.ServiceConfiguration.UseSSL)
            {
                httpListener.Prefixes.Add(iPPConfiguration.ServiceConfiguration.Uri.ToString());
                httpListener.AuthenticationSchemes = AuthenticationSchemes.Anonymous;

                var seviceConfigCertificate = iPPConfiguration.ServiceConfiguration.Certificate ?? GetCertificate(iPPConfiguration.ServiceConfiguration.CertificateName);

                if(seviceConfigCertificate != null)
                {
                    // The executing assembly's GuidAttribute becomes the appid of the netsh
                    // binding; indexing [0] throws if the assembly has none.
                    var appId = ((GuidAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), true)[0]).Value;

                    AddAddress(iPPConfiguration.ServiceConfiguration.Port, seviceConfigCertificate, appId);
                }
                else
                {
                    throw new Exception(string.Format("Can not get certificate for SSL connection!"));
                }

            }
            else
            {
                httpListener = new HttpListener();

                httpListener.Prefixes.Add(iPPConfiguration.ServiceConfiguration.Uri.ToString());

                // Only the first non-SSL listener sets the default host address.
                if (m_DefaultHostAddress == null)
                {
                    m_DefaultHostAddress = iPPConfiguration.ServiceConfiguration.Uri.Host;
                }

            }

            return httpListener;
        }

        public void AddNewPrinter(CoreIPP.PrinterInfo printerInfo, HttpListener httpListener, IIPPConfiguration iPPConfiguration)
        {
            this.m_configuredPrinters.AddOrUpdatePrinter(printerInfo, httpListener, iPPConfiguration);
        }

        public void RemovePrinter(string printerId)
        {
            this.m_configuredPrinters.RemovePrinter(printerId);
        }

        /// <summary>
        /// Starts the listener on a pool thread and reports success or the start exception through
        /// the returned task.
        /// </summary>
        public Task<bool> StartService(string applicationHostDnsName, HttpListener httpListener)
        {
            var tcs = new TaskCompletionSource<bool>();
            Task.Run(() =>
            {
                try
                {
                    //Start Listening
                    httpListener.Start();

                    httpListener.BeginGetContext(new AsyncCallback(ListenerCallback), httpListener);

                    tcs.SetResult(true);

                }
                catch (Exception exception)
                {
                    m_Logger.LogInfo($"Could not start print IPP print queue {0}", exception.ToString());

                    tcs.SetException(exception);
                }
            });

            return tcs.Task;
        }

        /// <summary>
        /// Closing the listener makes its pending BeginGetContext end with an error, which
        /// ListenerCallback logs and drops.
        /// </summary>
        public void StopService(string printerUuId)
        {
            var configuredPrinter = this.m_configuredPrinters.GetByPrinterId(printerUuId);

            if (configuredPrinter != null && configuredPrinter.Listener != null)
            {
                if (configuredPrinter.Listener.IsListening)
                {
                    configuredPrinter.Listener.Stop();
                }
                configuredPrinter.Listener.Close();
                // Clearing the reference lets a later StopService for the same id do nothing.
                configuredPrinter.Listener = null;
            }
        }

        public IEnumerable<CoreIPP.PrinterInfo> GetPrinterInfoList()
        {
            return this.m_configuredPrinters.GetPrinters().Select(x => x.Printer);
        }

        private void AddAddress(int port, X509Certificate2 cert, string appId)
        {
            String arguments = String.Format("http delete sslcert ipport=0.0.0.0:{0}", port);

            string stdOut;
            string stdErr;
            RunNetsh(arguments, out stdOut, out stdErr);

            m_Logger.LogInfo("Deleting certificates binding to port {3}{2}stderr: {0}{2}stdout: {1}{2}", stdErr, stdOut, Environment.NewLine, port);

            arguments = String.Format("http add sslcert ipport=0.0.0.0:{0} certhash={1} appid={2} certstorename=MY", port, cert.Thumbprint, "{" + appId + "}");

            RunNetsh(arguments, out stdOut, out stdErr);

            m_Logger.LogInfo("Adding certificate [Name: {4} Issue: {5}] binding to port {3}{2}stderr: {0}{2}stdout: {1}{2}", stdErr, stdOut, Environment.NewLine, port, cert.Subject, cert.Issuer);
        }

        /// <summary>
        /// Runs netsh with the given arguments, hidden, and returns what it wrote to stdout and stderr.
        /// </summary>
        private void RunNetsh(string arguments, out string stdOut, out string stdErr)
        {
            ProcessStartInfo psi = new ProcessStartInfo("netsh", arguments);

            psi.Verb = "runas";
            psi.CreateNoWindow = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            psi.RedirectStandardOutput = true;

            Process process = Process.Start(psi);

            // Both pipes are read before the wait for exit, stderr on another thread, so neither
            // can fill up and block netsh.
            var stdErrTask = process.StandardError.ReadToEndAsync();
            stdOut = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            stdErr = stdErrTask.Result;
        }

        /// <summary>
        /// Returns the listener's Basic identity if present, otherwise parses an "Authorization:
        /// Basic" header; returns null on any missing or malformed part.
        /// </summary>
        private HttpListenerBasicIdentity GetIdentityFromRequest(HttpListenerContext context)
        {
            var identity = context.User?.Identity as HttpListenerBasicIdentity;

            if (identity != null)
            {
                return identity;
            }

            if (!context.Request.Headers.AllKeys.Contains("Authorization"))
            {
                return identity;
            }

            var authorization = context.Request.Headers.Get("Authorization");

            if (string.IsNullOrEmpty(authorization))
            {
                m_Logger.LogInfo("Authorization header doesn't have data:[Authorization=" + authorization + "]");

                return identity;
            }

            if (!authorization.StartsWith("Basic", StringComparison.InvariantCultureIgnoreCase))
            {
                m_Logger.LogInfo("Authorization header is not basic");

                return identity;
            }

            var plainTextCredentail = authorization.Replace("Basic", string.Empty).Trim();
            // FromBase64String throws on invalid base64; ListenerCallback catches and logs it.
            var credentailBytes = System.Convert.FromBase64String(plainTextCredentail);

            plainTextCredentail = Encoding.UTF8.GetString(credentailBytes);

            // A password containing ':' gives more than two parts and is rejected.
            var parts = plainTextCredentail.Split(new[] { ':' });

            if (2 != parts.Length)
            {
                m_Logger.LogInfo("Authorization header is not in right format");

                return identity;
            }

            identity = new HttpListenerBasicIdentity(parts[0], parts[1]);

            return identity;
        }
        
        public void DocumentParser(string parsedData, string folderPath)
        {
            _documentProcessor.JobParser(parsedData, folderPath);
        }
    }
}
