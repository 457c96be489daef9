/*
 * Relays web requests that arrive as command packages on the "XDMRemoteWeb" channel, either to the
 * local server or to an in-scope network printer, and posts each serialized reply on
 * "XDMRemoteWebResults". A dedicated thread runs Poll while a session is active. Each time data
 * arrives it calls WorkerThread, which decodes the packages and queues one PerformWebRequest per
 * command on the thread pool. PerformWebRequest checks the target with WebRequestAllowed, builds
 * and sends the outgoing request through CreateProxyRequest and CreateRealUrl, buffers the reply
 * and hands it to SetResponse. All static helpers work on the single instance in me, which holds
 * the session flag, the last-request time and a cache of admitted printers keyed by association
 * GUID. So a constructor must have run before any helper is used.
 */
namespace Obrefen.CWW.CWWLib
{
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Obrefen.CWW.Discovery;
    using Obrefen.CWW.Discovery.ConfigSet;
    using Obrefen.CWW.Discovery.Http;
    using CaldaNex.Process.CommunicationProxy;
    using CaldaNex.Utilities;
    using Obrefen.GALDELOR.RemoteDeviceManagement;

    /// <summary>
    /// The instance built last becomes me, so later constructions replace the shared state that
    /// every static method reads.
    /// </summary>
    public class SchedXCGWebRequest : SchedulerEvent
    {
        /// <summary>
        /// Initialize sets this from each constructor, and Instance() builds a new one only while
        /// it is still null.
        /// </summary>
        private static SchedXCGWebRequest me;
        /// <summary>
        /// Seconds, loaded from GS.gs_RemoteWebRequestPollSeconds and exposed through
        /// SessionPollRate; the Poll loop itself never reads it.
        /// </summary>
        private int m_pollWaitTime = 5;
        /// <summary>
        /// Keeps Poll looping. It is cleared by CheckSessionTimeout or when remote web requests are
        /// disabled, and the abort delegate given to WaitForData reads it.
        /// </summary>
        private bool m_inSession;
        /// <summary>
        /// Minutes, compared with the TotalMinutes elapsed since m_lastRequest; with 10, a gap of
        /// 10.5 minutes ends the session.
        /// </summary>
        private int m_sessionTimeOut = 10;
        /// <summary>
        /// Stamped only after data has arrived and remote web requests are enabled; until then it
        /// holds the default DateTime, so the first timeout check ends any session.
        /// </summary>
        private DateTime m_lastRequest;
        /// <summary>
        /// Both counters grow on every WorkerThread pass that gets past the timer check, including
        /// passes that find no data; only the total is exposed.
        /// </summary>
        private int m_currentNumWebServiceCalls = 0;
        private int m_totalWebRequests;
        private CommunicationManager m_CommunicationManager;
        /// <summary>
        /// Cut by 3 percent, truncated, on each timer-triggered pass that finds data: 600 becomes
        /// 582. When it drops below minimumRequestTimer it is pinned there, and the floor itself
        /// loses 1 percent, so 100 becomes 99.
        /// </summary>
        private int requestTimer = 600;
        /// <summary>
        /// Holds the timer values that produced data, created with a fixed length of 100.
        /// </summary>
        private FixedLengthQueue<int> successfulTimers = new FixedLengthQueue<int>(100);
        private int minimumRequestTimer = 100;
        private bool lastRequestFailedByTimer = false;
        /// <summary>
        /// While set, WorkerThread calls made with a false state return at once without polling.
        /// </summary>
        private bool usingRequestTimer = false;
        /// <summary>
        /// Keyed by the association GUID in Guid.ToString() form. WebRequestAllowed fills it under
        /// a lock on the dictionary, CreateRealUrl indexes it by URL host, and CheckSessionTimeout
        /// swaps in an empty one.
        /// </summary>
        private Dictionary<string, Printer> m_inSessionPrinters = new Dictionary<string, Printer>();
        private Thread m_sessionThread;
        /// <summary>
        /// Static, and read or written only through PollingRunning under a lock on me.
        /// </summary>
        private static bool m_pollingRunning = false;
        /// <summary>
        /// Resolves the printer's port once, when it is built. A positive httpPort is used, but a
        /// positive httpsPort replaces it and turns on httpSEnabled. For example, 80 and 443 give
        /// Port 443 with HTTPS, while an httpPort of 0 leaves Port 0 and HTTPS off whatever
        /// httpsPort holds.
        /// </summary>
        public class Printer
        {
            public int PrinterID;
            public string IPAddress;
            public bool httpSEnabled = false;
            public int Port;
            public Printer(int printerID, string ipAddress)
            {
                PrinterID = printerID;
                IPAddress = ipAddress;
                Device device = new Device();
                HttpConfiguration httpConfig = device.GetHttpConfiguration(ipAddress);
                if (httpConfig.httpPort > 0)
                {
                    Port = httpConfig.httpPort;
                    if (httpConfig.httpsPort > 0)
                    {
                        httpSEnabled = true;
                        Port = httpConfig.httpsPort;
                    }
                }
            }

        }
        private delegate void PerformWebRequestDelegate(DeviceWebRequestCommandType command, AutoResetEvent webRequestFinishedEvent);
        /// <summary>
        /// Thread-pool state for PerformWebRequest, which sets the event in its finally block
        /// whether the request worked or not.
        /// </summary>
        private class CommandState
        {
            public CommandState(DeviceWebRequestCommandType command, AutoResetEvent webRequestFinishedEvent)
            {
                this.command = command;
                this.webRequestFinishedEvent = webRequestFinishedEvent;
            }
            public DeviceWebRequestCommandType command;
            public AutoResetEvent webRequestFinishedEvent;
        }


        /// <summary>
        /// Unlike the GS constructor, this one also attaches the wake-up handler; Instance() uses
        /// it when it has to create the instance.
        /// </summary>
        [Obsolete("Don't use SchedXCGWebRequest(); use SchedXCGWebRequest( GlobalSettings GS ) instead")]
        public SchedXCGWebRequest()
            : base(false)
        {
            Initialize();
            WakeUpEvent += new wakeUpDelegate(SchedXCGWebRequest_WakeUpEvent);
        }

        /// <summary>
        /// Loads the session timeout and poll interval from GS and registers this object as me, but
        /// attaches no wake-up handler.
        /// </summary>
        public SchedXCGWebRequest(GlobalSettings GS)
            : base(GS, "SchedXCGWebRequest", false)
        {
            Initialize();
        }

        /// <summary>
        /// Reports zero devices and success without doing any work.
        /// </summary>
        public void SchedXCGWebRequest_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = true;
        }

        private void Initialize()
        {
            m_CommunicationManager = CommunicationManager.Instance();
            // Must come before any static helper or PollingRunning runs, because those dereference
            // me and lock on it.
            me = this;
            m_sessionTimeOut = GS.gs_RemoteWebRequestSessionTimeOut;
            m_pollWaitTime = GS.gs_RemoteWebRequestPollSeconds;
        }

        /// <summary>
        /// Returns the existing instance when there is one; otherwise it builds one with the
        /// parameterless constructor, which registers itself through Initialize.
        /// </summary>
        public static SchedXCGWebRequest Instance()
        {
            if (me == null)
            {
                me = new SchedXCGWebRequest();
            }
            return me;
        }

        public int SessionPollRate
        {
            get
            {
                return m_pollWaitTime;
            }
            set
            {
                m_pollWaitTime = value;
            }
        }

        public int TotalWebRequests
        {
            get
            {
                return m_totalWebRequests;
            }
        }

        /// <summary>
        /// Poll sets PollingRunning on the new thread, not here, so the flag stays false until that
        /// thread has started.
        /// </summary>
        public void StartPolling()
        {
            if (!PollingRunning)
            {
                m_sessionThread = new Thread(new ThreadStart(Poll));
                m_sessionThread.Start();
            }
        }

        /// <summary>
        /// Poll catches the resulting ThreadInterruptedException, which .NET raises once the thread
        /// blocks or is already blocked; Poll logs it, and its finally clears PollingRunning.
        /// </summary>
        public void StopPolling()
        {
            if (PollingRunning)
            {
                m_sessionThread.Interrupt();
            }
        }

        /// <summary>
        /// Locks on me, so reading or setting it before any instance exists throws rather than
        /// returning false.
        /// </summary>
        public static bool PollingRunning
        {
            get
            {
                lock (me)
                {
                    return m_pollingRunning;
                }
            }
            set
            {
                lock (me)
                {
                    m_pollingRunning = value;
                }
            }
        }

        /// <summary>
        /// Runs on m_sessionThread. Each wait that reports data triggers a WorkerThread pass on
        /// this same thread, and each wait without data gives the session a chance to time out.
        /// newTimeout starts at 0 and is passed back by reference on every wait.
        /// </summary>
        private void Poll()
        {
            try
            {
                PollingRunning = true;

                int newTimeout = 0;
                Discovery.ConfigSet.CommunicationSystem comm = new Discovery.ConfigSet.CommunicationSystem();
                while (m_inSession)
                {
                    // The delegate returns true once m_inSession has been cleared, and is given to
                    // the wait as its abort check.
                    if (WaitForData("XDMRemoteWeb", new Publisher.AbortWaitForData(
                        delegate { return !m_inSession; }), ref newTimeout))
                    {
                        // Passing false marks this as a non-timer pass, so it is skipped while a
                        // timer-triggered pass holds usingRequestTimer.
                        WorkerThread(false);
                    }
                    else
                    {
                        // If we are using a timer bump it down
                        bool requestTimerUsed = false;
                        // With no data, this is where an idle session ends once m_sessionTimeOut
                        // minutes have passed.
                        CheckSessionTimeout(me, requestTimerUsed);
                        if (requestTimerUsed) me.usingRequestTimer = false;
                    }
                }
            }
            catch (ThreadAbortException tae)
            {
                ErrorLog.getInstance().logInfo(tae.Message);
            }
            catch (ThreadInterruptedException tie)
            {
                ErrorLog.getInstance().logInfo(tie.Message);
            }
            catch (System.Net.WebException wex)
            {
                ErrorLog.getInstance().logError("SchedXGGWebRequest Poll caught an exception " + wex.ToString());
            }
            catch (SoapException se)
            {
                ErrorLog.getInstance().logError("SchedXGGWebRequest Poll caught an exception " + se.ToString());
            }
            finally
            {
                // Runs on every exit from the loop or from a caught exception, so StartPolling can
                // launch a fresh thread afterwards.
                PollingRunning = false;
            }
        }

        /// <summary>
        /// stateInfo must be a boxed bool, where true means the call came from the request timer;
        /// any other type throws an InvalidCastException that none of the catch blocks handle. The
        /// method fetches queued packages, decodes each as UTF-8 XML into a CommandPkgType and
        /// queues one thread-pool work item per command, then returns without waiting for them.
        /// </summary>
        private static void WorkerThread(object stateInfo)
        {
            bool usingRequestTimer = false;
            try
            {
                usingRequestTimer = (bool)stateInfo;
                if (usingRequestTimer) me.usingRequestTimer = true;
                // Drops a non-timer pass while a timer-triggered pass is marked as in progress.
                if (me.usingRequestTimer && !usingRequestTimer)
                {// this method might be called after a timer has been triggered and more web requests have hung up the process even after the timer is stopped 
                    return;
                }
                me.m_currentNumWebServiceCalls++;
                me.m_totalWebRequests++;
                byte[][] xsmData = PollXSMForData("XDMRemoteWeb", null);
                // A null result means nothing arrived, so the only work left is the session
                // timeout check.
                if (xsmData == null)
                {
                    CheckSessionTimeout(me, usingRequestTimer);
                    if (usingRequestTimer) me.usingRequestTimer = false;
                    return;
                }
                // When the setting is off, the session ends and the polling thread is interrupted,
                // and the data just fetched is left unprocessed.
                if (!me.GS.gs_xsmRemoteWebRequestsEnabled)
                {
                    me.m_inSession = false;
                    me.StopPolling();
                    return;
                }
                // Only timer-triggered passes that actually found data shorten the timer; see
                // requestTimer for the numbers.
                if (usingRequestTimer)
                {
                    me.lastRequestFailedByTimer = false;
                    me.successfulTimers.Enqueue(me.requestTimer);
                    me.requestTimer -= (int)(me.requestTimer * .03);
                    if (me.requestTimer < me.minimumRequestTimer)
                    {
                        me.minimumRequestTimer -= (int)(me.minimumRequestTimer * .01);
                        me.requestTimer = me.minimumRequestTimer;
                    }
                }
                me.m_lastRequest = DateTime.Now;

                List<AutoResetEvent> waitHandles = new List<AutoResetEvent>();
                for (int i = 0; i < xsmData.Length; i++)
                {
                    String dataString = System.Text.Encoding.UTF8.GetString(xsmData[i]);
                    CommandPkgType pkg = (CommandPkgType)XMLSerializerUtils.DeserializeObject(dataString, typeof(CommandPkgType));
                    // Payloads that fail to deserialize, or that hold no commands, are skipped,
                    // and the rest of the batch still runs.
                    if (pkg == null || pkg.command == null || pkg.command.Length == 0) continue;
                    foreach (DeviceWebRequestCommandType command in pkg.command)
                    {
                        // One event per command, set in PerformWebRequest's finally block; the
                        // list is only collected here.
                        AutoResetEvent webRequestFinishedEvent = new AutoResetEvent(false);
                        waitHandles.Add(webRequestFinishedEvent);

                        ThreadPool.QueueUserWorkItem(new WaitCallback(PerformWebRequest), new CommandState(command, webRequestFinishedEvent));
                    }
                }
            }
            catch (System.Net.WebException ex)
            {
                // Each handler clears usingRequestTimer only when this pass was the
                // timer-triggered one, so a failed timer pass no longer blocks later polls.
                if (me.usingRequestTimer & usingRequestTimer) me.usingRequestTimer = false;
                ErrorLog.getInstance().logError("XCGRemoteWebRequest caught an exception " + ex.ToString());
            }
            catch (System.InvalidOperationException ex)
            {
                if (me.usingRequestTimer & usingRequestTimer) me.usingRequestTimer = false;
                ErrorLog.getInstance().logError("XCGRemoteWebRequest caught an exception " + ex.ToString());
            }
            catch (System.ArgumentException ex)
            {
                if (me.usingRequestTimer & usingRequestTimer) me.usingRequestTimer = false;
                ErrorLog.getInstance().logError("XCGRemoteWebRequest caught an exception " + ex.ToString());
            }
            catch (System.NotSupportedException ex)
            {
                if (me.usingRequestTimer & usingRequestTimer) me.usingRequestTimer = false;
                ErrorLog.getInstance().logError("XCGRemoteWebRequest caught an exception " + ex.ToString());
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                if (me.usingRequestTimer & usingRequestTimer) me.usingRequestTimer = false;
                ErrorLog.getInstance().logError("XCGRemoteWebRequest caught an exception " + ex.ToString());
            }

        }

        /// <summary>
        /// Rebuilds the client's request, checks that its target is allowed, sends it at most twice
        /// and buffers the reply, then sends everything back through SetResponse under the command
        /// id. A WebException thrown outside the inner try, including from SetResponse, is only
        /// logged, so no reply goes out for that command.
        /// </summary>
        private static void PerformWebRequest(object stateInfo)
        {
            try
            {
                try
                {
                    DeviceWebRequestCommandType command = ((CommandState)stateInfo).command;
                    System.Net.HttpWebRequest webRequest = HttpWebRequestSerializable.Deserialize(command.commandParameters.httpWebRequestSerializable);
                    Stream postStream = null;
                    System.Net.HttpWebRequest proxyRequest = null;
                    // The post body is deserialized only when bytes were sent; otherwise
                    // postStream stays null and CreateProxyRequest copies no body.
                    if (command.commandParameters.postStream != null && command.commandParameters.postStream.Length != 0)
                        postStream = (Stream)BinarySerializer.Deserialize(command.commandParameters.postStream);
                    System.Net.HttpWebResponse webResponse = null;
                    MemoryStream responseStream = null;
                    bool isXdm;
                    // WebRequestAllowed overwrites this, so an allowed request reports Success
                    // even when its target fails. The failure then reaches the client through
                    // exceptionMessage and the error page.
                    WebRequestResponseStatusType status = WebRequestResponseStatusType.UnexpectedError;
                    string exceptionMessage = null;
                    try
                    {
                        string ip;
                        if (!WebRequestAllowed(webRequest, out isXdm, out status, out ip, new Discovery.ConfigSet.CommunicationSystem()))
                        {
                            // A rejected request still gets a reply: an HTML page naming the
                            // status, sent with HTTP 200.
                            webResponse = CreateFailedResponse(webRequest, System.Net.HttpStatusCode.OK, status.ToString());
                        }
                        else
                        {
                            bool didBasicAuth = false;
                            // Two attempts at most. A normal response ends the loop, and so does a
                            // WebException that carries a response, such as a 401, which is then
                            // relayed unchanged. A WebException without a response keeps a
                            // generated error page and tries again with a rebuilt request, so
                            // CreateRealUrl reads the device's port configuration afresh.
                            for (int i = 0; i < 2; i++)
                            {

                                try
                                {
                                    proxyRequest = CreateProxyRequest(webRequest, postStream, isXdm);
                                    if (Base.m_traceLevel.TraceVerbose)
                                    {
                                        ErrorLog.getInstance().logInfo("Performing Remote Web Request for " + proxyRequest.RequestUri.ToString() + " requestID=" + command.id);
                                    }
                                    webResponse = (System.Net.HttpWebResponse)proxyRequest.GetResponse();
                                    break;
                                }
                                catch (WebException wex)
                                {
                                    // This is an exact match on the message text. On the first
                                    // failure of this kind for a printer target,
                                    // GetHttpPortFromDevice is called for the printer's IP before
                                    // the retry.
                                    if (wex.Message.Equals("Unable to connect to the remote server"))
                                    {
                                        if (!isXdm && !didBasicAuth)
                                        {
                                            string printerIP = ip;
                                            Device d = new Device();
                                            d.GetHttpPortFromDevice(printerIP);
                                            didBasicAuth = true;
                                        }
                                    }
                                    if (Base.m_traceLevel.TraceVerbose)
                                    {
                                        ErrorLog.getInstance().logInfo("RemoteWeb - Got Web Exception " + wex.ToString());
                                    }
                                    webResponse = (System.Net.HttpWebResponse)wex.Response;
                                    if (webResponse == null)
                                    {
                                        exceptionMessage = wex.Message;
                                        webResponse = CreateFailedResponse(webRequest, System.Net.HttpStatusCode.OK, wex.Message);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        // Every branch above leaves webResponse set, either to a real or an error
                        // response or to a generated page, so this call always has a response to
                        // work on.
                        RemoveNTLM(webResponse);

                        // The whole body is held in memory and rewound to position 0 before it is
                        // handed to SetResponse.
                        responseStream = new MemoryStream();
                        if (webResponse != null) copyStream(webResponse.GetResponseStream(), (Stream)responseStream);
                        responseStream.Position = 0;
                    }
                    catch (System.IO.IOException ex)
                    {
                        ErrorLog.getInstance().logError("XCGRemoteWebRequest.PerformWebRequest caught an exception " + ex.ToString());
                        // Each of these handlers logs the exception and sets UnexpectedError, and
                        // SetResponse still runs, possibly with a null responseStream.
                        status = WebRequestResponseStatusType.UnexpectedError;
                    }
                    catch (System.FormatException ex)
                    {
                        ErrorLog.getInstance().logError("XCGRemoteWebRequest.PerformWebRequest caught an exception " + ex.ToString());
                        status = WebRequestResponseStatusType.UnexpectedError;
                    }
                    catch (System.OverflowException ex)
                    {
                        ErrorLog.getInstance().logError("XCGRemoteWebRequest.PerformWebRequest caught an exception " + ex.ToString());
                        status = WebRequestResponseStatusType.UnexpectedError;

                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        ErrorLog.getInstance().logError("XCGRemoteWebRequest.PerformWebRequest caught an exception " + ex.ToString());
                        status = WebRequestResponseStatusType.UnexpectedError;

                    }
                    catch (System.ArgumentException ex)
                    {
                        ErrorLog.getInstance().logError("XCGRemoteWebRequest.PerformWebRequest caught an exception " + ex.ToString());
                        status = WebRequestResponseStatusType.UnexpectedError;
                    }
                    catch (System.ObjectDisposedException ex)
                    {
                        ErrorLog.getInstance().logError("XCGRemoteWebRequest.PerformWebRequest caught an exception " + ex.ToString());
                        status = WebRequestResponseStatusType.UnexpectedError;

                    }
                    catch (System.Net.ProtocolViolationException ex)
                    {
                        ErrorLog.getInstance().logError("XCGRemoteWebRequest.PerformWebRequest caught an exception " + ex.ToString());
                        status = WebRequestResponseStatusType.UnexpectedError;

                    }

                    SetResponse(command.id, webResponse, responseStream, status, exceptionMessage);


                }
                catch (System.Net.WebException ex)
                {
                    ErrorLog.getInstance().logError("XCGRemoteWebRequest2 caught an exception " + ex.ToString());
                }

            }
            finally
            {
                ((CommandState)stateInfo).webRequestFinishedEvent.Set();
            }

        }

        /// <summary>
        /// Wraps the error text as "&lt;html&gt;&lt;body&gt;error&lt;/body&gt;&lt;/html&gt;" in a
        /// response marked HTTP 200 for the request's URI, and rewinds the body so it can be read
        /// from the start.
        /// </summary>
        public static HttpWebResponseSerializable CreateFailedResponse(System.Net.HttpWebRequest request, System.Net.HttpStatusCode status, string error)
        {
            HttpWebResponseSerializable webResponse = HttpWebResponseSerializable.Create(request.RequestUri, request.MediaType, System.Net.HttpStatusCode.OK, error);
            System.IO.StreamWriter writer = new StreamWriter(webResponse.GetResponseStream());
            writer.Write("<html><body>");
            writer.Write(error);
            writer.Write("</body></html>");
            writer.Flush();
            writer.BaseStream.Position = 0;
            return webResponse;
        }

        /// <summary>
        /// For the local server, a leading "/" plus the virtual directory is removed from the path,
        /// ignoring case, and remoteRequest=1 is appended. With virtual directory "App",
        /// "/app/page.aspx?x=1" becomes
        /// "{scheme}://{dns}:{port}/App/page.aspx?x=1&amp;remoteRequest=1". For a printer, the host
        /// is its association GUID and must already be in m_inSessionPrinters, or the lookup
        /// throws.
        /// </summary>
        public static string CreateRealUrl(Uri url, bool isXdm, out string hostName)
        {
            int port = 80;
            if (isXdm)
            {
                hostName = me.GS.gs_localServerDNSName;
                string pathAndQuery = url.PathAndQuery;
                string filteredPath = "/" + me.GS.gs_virtualDirectory.ToLower();
                if (pathAndQuery.ToLower().StartsWith(filteredPath))
                {
                    pathAndQuery = pathAndQuery.Substring(filteredPath.Length);
                }
                if (url.Query == null || url.Query.Length == 0)
                    pathAndQuery += "?remoteRequest=1";
                else
                    pathAndQuery += "&remoteRequest=1";
                return String.Format("{0}://{1}:{2}/{3}{4}", me.GS.gs_serverUrlScheme, me.GS.gs_localServerDNSName, me.GS.gs_serverPort, me.GS.gs_virtualDirectory, pathAndQuery);
            }
            else
            {
                hostName = url.Host;
                Device d = new Device();
                HttpConfiguration httpConfig = d.GetHttpConfiguration(hostName);
                if (httpConfig.httpPort > 1)
                {
                    port = httpConfig.httpPort;
                    if (httpConfig.httpsPort > 0)
                    {
                        port = httpConfig.httpsPort;
                        if (me.m_inSessionPrinters[url.Host].httpSEnabled)
                            return String.Format("https://{0}{1}", me.m_inSessionPrinters[url.Host].IPAddress + ":" + port, url.PathAndQuery);
                    }
                }
                string ipAdress = url.Host;
                return String.Format("http://{0}{1}", me.m_inSessionPrinters[ipAdress].IPAddress + ":" + port, url.PathAndQuery);
            }
        }

        /// <summary>
        /// Copies the method, Accept, Content-Type and User-Agent, sets Referer to the target host
        /// and turns on keep-alive. It also copies every header that WebHeaderCollection does not
        /// restrict, except Cookie in any letter case.
        /// </summary>
        private static HttpWebRequestSerializable CreateProxyRequest(System.Net.HttpWebRequest clientRequest, Stream postStream, bool isXdm)
        {
            string host;
            string request = CreateRealUrl(clientRequest.RequestUri, isXdm, out host);
            HttpWebRequestSerializable proxyRequest = HttpWebRequestSerializable.Create(new Uri(request));
            proxyRequest.Method = clientRequest.Method;
            proxyRequest.KeepAlive = true;
            proxyRequest.Accept = clientRequest.Accept;
            proxyRequest.ContentType = clientRequest.ContentType;
            proxyRequest.UserAgent = clientRequest.UserAgent;
            proxyRequest.Referer = proxyRequest.RequestUri.Host;
            // With redirects off, a 3xx response goes back to the remote client instead of being
            // followed here.
            proxyRequest.AllowAutoRedirect = false;
            // Copy the headers to our proxy request
            foreach (string header in clientRequest.Headers.AllKeys)
            {
                if (!WebHeaderCollection.IsRestricted(header))
                {
                    if (!header.ToLower().Equals("cookie"))
                    {
                        proxyRequest.Headers[header] = clientRequest.Headers[header];
                    }
                }
            }
            // If this is a post coping the content
            if (clientRequest.Method == "POST" && postStream != null)
            {
                proxyRequest.ContentLength = clientRequest.ContentLength;
                Stream requestStream = proxyRequest.GetRequestStream();
                int byteCount;
                byte[] buff = new byte[1024];
                while ((byteCount = postStream.Read(buff, 0, 1024)) > 0)
                {
                    requestStream.Write(buff, 0, byteCount);
                }
            }
            return proxyRequest;
        }

        /// <summary>
        /// Deletes every case-sensitive occurrence of "NTLM" from the WWW-Authenticate value and
        /// keeps any other schemes; for example, "Negotiate, NTLM" becomes "Negotiate, ".
        /// </summary>
        private static void RemoveNTLM(System.Net.HttpWebResponse response)
        {
            // Remove the NTLM string from the WWW-Authenticate header in the response to force the browser to ask us.
            string wwwAuth = response.Headers["WWW-Authenticate"];
            if (wwwAuth != null && wwwAuth.Length > 0)
            {
                if (wwwAuth.IndexOf("NTLM") >= 0)
                {
                    wwwAuth = wwwAuth.Replace("NTLM", "");
                    response.Headers["WWW-Authenticate"] = wwwAuth;
                }
            }
        }

        /// <summary>
        /// WorkerThread passes null data to fetch queued payloads, while SetResponse passes its
        /// serialized reply and ignores the result.
        /// </summary>
        private static byte[][] PollXSMForData(string serviceName, byte[] data)
        {
            return me.m_CommunicationManager.PollForData(serviceName, data, false);

        }

        private static bool WaitForData(string serviceName, Publisher.AbortWaitForData abortWaitDelegate, ref int newTimeout)
        {
            return me.m_CommunicationManager.WaitForData(serviceName, abortWaitDelegate, ref newTimeout);
        }



        /// <summary>
        /// Both the command id and the package id are set to requestID, and statusDesc is PASS on
        /// every call. The real outcome travels in param.status and exceptionMessage. The response,
        /// body and cookies are binary-serialized, with cookies left null when there is no
        /// response, and the package is sent as UTF-8 XML on XDMRemoteWebResults.
        /// </summary>
        private static void SetResponse(String requestID, System.Net.HttpWebResponse clientResponse, System.IO.Stream responseStream, WebRequestResponseStatusType status, string exceptionMessage)
        {
            DeviceWebRequestReturnType webRequestReturn = new DeviceWebRequestReturnType();

            DeviceWebRequestReturnParamType param = new DeviceWebRequestReturnParamType();

            param.httpWebResponse = BinarySerializer.Serialize(clientResponse);
            param.responseStream = BinarySerializer.Serialize(responseStream);
            param.status = status;
            param.exceptionMessage = exceptionMessage;
            param.cookieCollection = clientResponse != null ? BinarySerializer.Serialize(clientResponse.Cookies) : null;
            webRequestReturn.returnParameters = param;

            CommandReturnPkgType returnPkg = new CommandReturnPkgType();

            CommandStatusType returnStatus = new CommandStatusType();
            returnStatus.commandId = requestID;
            returnStatus.statusDesc = CommandStatusDesc.PASS;
            returnStatus.timeStartedSpecified = false;
            returnStatus.timeFinishedSpecified = false;
            webRequestReturn.status = returnStatus;

            returnPkg.statusReturn = new CommandReturnType[1];
            returnPkg.statusReturn[0] = webRequestReturn;

            returnPkg.id = requestID;
            returnPkg.sendDate = DateTime.Now;


            string result = XMLSerializerUtils.SerializeObject(returnPkg);
            byte[] returnData = System.Text.Encoding.UTF8.GetBytes(result);

            PollXSMForData("XDMRemoteWebResults", returnData);
            if (Base.m_traceLevel.TraceVerbose)
            {
                ErrorLog.getInstance().logInfo("RemoteWeb SetResponse for requestID=" + requestID);
            }
        }

        /// <summary>
        /// Copies in 1024-byte chunks until Read returns 0; it neither closes nor rewinds either
        /// stream.
        /// </summary>
        private static void copyStream(Stream inputStream, Stream outputStream)
        {
            Int32 progBytes = 0;
            byte[] buffer = new byte[1024];
            while ((progBytes = inputStream.Read(buffer, 0, 1024)) > 0)
            {
                outputStream.Write(buffer, 0, progBytes);
            }
        }


        /// <summary>
        /// Writes to the sync log with Information severity when status is true and Error
        /// otherwise. It uses GlobalSettings.getInstance() rather than me, and takes the language
        /// from gs_EmailAlertLangID.
        /// </summary>
        public static void LogCommandActivity(bool status, string target)
        {
            GlobalSettings gs = GlobalSettings.getInstance();

            string descriptor, name;
            String[] subtext = new String[2];
            descriptor = "SDE_FMTSTR_FMTSTR2";
            subtext[0] = "SDE_DEVICE_WEB_REQUEST";
            subtext[1] = target;//text for reason

            string languageCode = gs.gs_EmailAlertLangID;
            SyncLog logit = new SyncLog(gs, languageCode);
            logit.LogNow(status ? SyncLog._Severity.Information : SyncLog._Severity.Error, SyncLog._Category.RemoteCommand,
                descriptor, Environment.MachineName, Environment.UserName, subtext);
        }

        /// <summary>
        /// A host equal to the site GUID, ignoring case, means the local server and is always
        /// allowed. Any other host must parse as a GUID, have no single quote in its path and map
        /// to a printer ID above 0. That printer is then accepted from the cache, or checked with
        /// DeviceIsPrinter and cached. ipAddress stays empty except on the printer path.
        /// </summary>
        public static bool WebRequestAllowed(System.Net.HttpWebRequest request, out bool isXDM, out Obrefen.GALDELOR.RemoteDeviceManagement.WebRequestResponseStatusType status, out string ipAddress, Discovery.ConfigSet.CommunicationSystem comm)
        {
            isXDM = false;
            Uri url = request.RequestUri;
            ipAddress = "";
            if (url.Host.ToLower() == me.GS.gs_siteGUID.ToString().ToLower())
            {
                isXDM = true;
                status = WebRequestResponseStatusType.Success;
                return true;
            }
            Guid g;
            try
            {
                // Any parse failure of the host counts as InvalidOperation rather than an illegal
                // connection attempt.
                g = new Guid(url.Host);
            }
            catch (System.ArgumentException)
            {
                status = WebRequestResponseStatusType.InvalidOperation;
                return false;
            }
            catch (System.FormatException)
            {
                status = WebRequestResponseStatusType.InvalidOperation;
                return false;
            }
            catch (System.OverflowException)
            {
                status = WebRequestResponseStatusType.InvalidOperation;
                return false;
            }
            catch (System.InvalidOperationException)
            {
                status = WebRequestResponseStatusType.InvalidOperation;
                return false;
            }
            // Any single quote in the path rejects the request with InvalidOperation before the
            // database lookup.
            if (url.AbsolutePath.Contains("'"))
            {
                status = WebRequestResponseStatusType.InvalidOperation;
                return false;
            }
            int printerID = GetPrinterIdByAssociationID(url.Host);
            if (printerID > 0)
            {
                lock (me.m_inSessionPrinters)
                {
                    // The lock covers both the lookup and the add, so two concurrent first
                    // requests for one printer cannot both insert it.
                    if (me.m_inSessionPrinters.ContainsKey(g.ToString()))
                    {
                        ipAddress = me.m_inSessionPrinters[g.ToString()].IPAddress;
                        status = WebRequestResponseStatusType.Success;
                        return true;
                    }

                    // On rejection, status carries DeviceIsPrinter's reason, such as
                    // NotANetworkPrinter.
                    if (DeviceIsPrinter(printerID, out status, out ipAddress, comm))
                    {
                        me.m_inSessionPrinters.Add(g.ToString(), new Printer(printerID, ipAddress));
                        status = WebRequestResponseStatusType.Success;
                        // On the DSC platform family, activity is logged only when a printer is
                        // first admitted, not on later cache hits.
                        if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC) LogCommandActivity(true, ipAddress);
                        return true;
                    }
                    return false;
                }
            }
            else
            {
                status = WebRequestResponseStatusType.IllegalConnectionAttempt;
                return false;
            }

        }

        private static int GetPrinterIdByAssociationID(String associationID)
        {
            DeviceDB deviceDB = new DeviceDB(me.GS.Dsn);
            return deviceDB.GetPrinterIDByAssociationID(associationID);
        }

        /// <summary>
        /// Refreshes the device's status first, then reads its row. No row leaves the type Unknown,
        /// which yields NotANetworkPrinter. The checks run in order: network type, then a non-empty
        /// IP, then the NoResponse status bit.
        /// </summary>
        private static bool DeviceIsPrinter(int printerID, out WebRequestResponseStatusType requestStatus, out string ipAddress, Discovery.ConfigSet.CommunicationSystem comm)
        {
            Device device = new Device(me.GS);
            device.updateDeviceStatusNow(printerID, true, comm, false);
            DeviceDB deviceDB = new DeviceDB(me.GS.Dsn);
            PrinterStatusIDType statusId = PrinterStatusIDType.NoResponse;
            PrinterType type = PrinterType.Unknown;
            ipAddress = "";
            using (IDataReader reader = deviceDB.GetDeviceByPrinterID(printerID))
            {
                if (reader.Read())
                {
                    statusId = (PrinterStatusIDType)Common.getDBInt64(reader, "p_statusID");
                    type = (PrinterType)Common.getDBInt32(reader, "p_type");
                    ipAddress = Common.getDBStringEmpty(reader, "p_ipAddress");

                }
            }
            if (type != PrinterType.Network)
            {
                requestStatus = WebRequestResponseStatusType.NotANetworkPrinter;
                return false;
            }

            if (ipAddress.Length == 0)
            {
                requestStatus = WebRequestResponseStatusType.DoesntHaveAnIPAddress;
                return false;
            }
            // Tested as a bit flag, so any status with the NoResponse bit set fails, whatever
            // other bits it has.
            if ((statusId & PrinterStatusIDType.NoResponse) != 0)
            {
                requestStatus = WebRequestResponseStatusType.PrinterReturnedNoResponse;
                return false;
            }
            requestStatus = WebRequestResponseStatusType.Success;
            return true;
        }

        /// <summary>
        /// Once more than m_sessionTimeOut minutes have passed since the last request, the session
        /// ends and the printer cache is replaced. Every printer then goes through DeviceIsPrinter
        /// again on its next request.
        /// </summary>
        private static void CheckSessionTimeout(SchedXCGWebRequest me, bool requestTimerUsed)
        {
            if (me.m_inSession)
            {
                if ((DateTime.Now - me.m_lastRequest).TotalMinutes > me.m_sessionTimeOut)
                {
                    me.m_inSession = false;
                    me.m_inSessionPrinters = new Dictionary<string, Printer>();
                }
            }
        }
    }
}
