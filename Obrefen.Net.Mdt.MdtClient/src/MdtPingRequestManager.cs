using System;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using Obrefen.Net.Mdt.MdtClientInterfaces;
using Obrefen.Net.Mdt.MdtServiceProxyInterfaces;

namespace Obrefen.Net.Mdt.MdtClient
{
    /// <summary>
    /// This is the Ping Request Manager.  It allows a client to check if the server is available.
    /// </summary>
    internal class MdtPingRequestManager
    {
        /// <summary>
        /// Holds the per-call state of one ping: it is created by Initialize, which must run before
        /// Execute.
        /// </summary>
        private MdtResponseLogger _responseLogger;
        private IMdtServiceProxy _serviceProxy;
        private X509Certificate2 _certificate;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MdtPingRequestManager()
        {
        }

        /// <summary>
        /// This provides a way of mocking the service proxy for unit tests.
        /// </summary>
        /// <param name="serviceProxy"></param>
        public MdtPingRequestManager(IMdtServiceProxy serviceProxy)
        {
            _serviceProxy = serviceProxy;
        }

        /// <summary>
        /// This provides a way of mocking the service proxy and authentication for unit tests.
        /// We don't test authentication much, because it is really provided by Microsoft's WCF stack.
        /// But the choice is us.
        /// </summary>
        /// <param name="serviceProxy"></param>
        public MdtPingRequestManager(IMdtServiceProxy serviceProxy, X509Certificate2 certificate)
        {
            _serviceProxy = serviceProxy;
            _certificate = certificate;
        }

        /// <summary>
        /// This is the request to be executed
        /// </summary>
        private IMdtPingRequest Request { get; set; }
        /// <summary>
        /// This is the result of the execution.
        /// </summary
        private IMdtResponse Response { get; set; }
        /// <summary>
        /// Clear and restart when starting a new step.
        /// </summary>
        private Stopwatch Stopwatch { get; set; }

        /// <summary>
        /// This method will validate the request and the populate the response.
        /// Use GetResponseData to return the result of the query.
        /// </summary>
        public void Initialize(IMdtPingRequest request)
        {
            // Only a null request is rejected. The endpoint and user name are read when Execute
            // runs.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            Request = request;
            Response = new MdtResponse();
            Stopwatch = new Stopwatch();

            // The logger wraps this Response object, so it must be created after Response.
            Response.Initialize();
            _responseLogger = new MdtResponseLogger(Response);
          
        }


        /// <summary>
        /// This is the key entry point of this class.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// In theory the result of this method could include the server time for clock synchronization.
        /// This appears to be a very difficult problem to solve.
        /// Although the WCF service provides the server time, it apparently also adds
        /// a variable amount of latency - especially the first time.
        /// </remarks>
        public IMdtResponse Execute()
        {
            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogBegin("Ping");
            }

            Stopwatch.Reset();
            Stopwatch.Start();

            try
            {
                // Always uses the default endpoint with no session server, because a ping runs
                // without a session.
                IPingResponse pingResponse = GetServiceProxy.Get(Request.MdtEndpointName, null, Request.MdtUserName, _serviceProxy, _certificate).Ping();

                if (_responseLogger.TraceSwitch.TraceInfo)
                {
                    _responseLogger.LogMessage("Ping", "Succeeded");
                    if (pingResponse != null)
                    {
                        _responseLogger.LogMessage("Ping", "ServerTime = {0}", pingResponse.ServerTime);
                    }
                    else
                    {
                        _responseLogger.LogMessage("Ping", "PingResponse = null");
                    }

                }
                // Running means the service answered. A null ping response still counts as success
                // and is only logged.
                Response.Status = MdtClientStatus.Running;
            }
            catch (Exception ex)
            {
                if (_responseLogger.TraceSwitch.TraceError)
                {
                    _responseLogger.LogMessage("Ping", "Failed. Exception = {0}", ex.Message);
                }

                Response.Exception = ex;

                // Any exception is a ping failure. Unlike begin-session, a ping is not retried.
                Response.Status = MdtClientStatus.PingFailed;
            }

            if (_responseLogger.TraceSwitch.TraceInfo)
            {
                _responseLogger.LogEnd("Ping", "Duration = {0}", Stopwatch.Elapsed);
            }


            return Response;
        }

    }
}
