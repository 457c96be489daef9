using System;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using Obrefen.Net.Mdt.MdtClientInterfaces;
using Obrefen.Net.Mdt.MdtServiceProxyInterfaces;

namespace Obrefen.Net.Mdt.MdtClient
{
    /// <summary>
    /// The request manager loads a client request and then executes the request for MDT.
    /// </summary>
    public class MdtRequestManager : IMdtRequestManager
    {
        #region Private Members

        private IMdtRequest _request;

        private readonly IMdtServiceProxy _serviceProxy;
        private readonly X509Certificate2 _certificate;
        #endregion Private Members

        #region Public methods

        /// <summary>
        /// Mdt request manager constructor..
        /// </summary>
        public MdtRequestManager()
        {
        }

        /// <summary>
        /// Mdt request manager constructor with mock service proxy.
        /// </summary>
        /// <param name="serviceProxy">Service proxy.</param>
        public MdtRequestManager(IMdtServiceProxy serviceProxy)
        {
            _serviceProxy = serviceProxy;
        }

        /// <summary>
        /// Mdt request manager constructor with service proxy and certificate.
        /// </summary>
        /// <param name="serviceProxy">Service proxy.</param>
        /// <param name="certificate">X509 v2 certificate.</param>
        public MdtRequestManager(IMdtServiceProxy serviceProxy, X509Certificate2 certificate)
        {
            _serviceProxy = serviceProxy;
            _certificate = certificate;
        }

        /// <summary>
        /// Executes this template method.
        /// </summary>
        /// <returns>The result of the request.</returns>
        public IMdtResponse Execute()
        {
            // The casts are to the concrete classes, so another implementation of the ping or
            // export interface is not matched here and falls through to the unrecognized-type
            // exception.
            IMdtPingRequest pingReq = _request as MdtPingRequest;
            IMdtExportRequest exportReq = _request as MdtExportRequest;

            if (pingReq != null)
            {
                // Each call builds a fresh sub-manager that shares this instance's proxy and
                // certificate; both are null when the parameterless constructor was used.
                MdtPingRequestManager mdtPingRequestManager = new MdtPingRequestManager(_serviceProxy, _certificate);
                mdtPingRequestManager.Initialize(pingReq);

                return mdtPingRequestManager.Execute();
            }

            if (exportReq != null)
            {
                MdtExportRequestManager mdtExportRequestManager = new MdtExportRequestManager(_serviceProxy, _certificate);
                mdtExportRequestManager.Initialize(exportReq);

                return mdtExportRequestManager.Execute();
            }

            // A request that is set but matches neither type is reported by its full type name;
            // only a missing request reaches the null exception below.
            if (_request != null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Unrecognized request type {0}", _request.GetType().FullName));
            }

            throw new NullReferenceException("Request is null.");
        }

        /// <summary>
        /// Called to initialize this instance.
        /// </summary>
        /// <param name="request">The Mdt request.</param>
        public void Initialize(IMdtRequest request)
        {
            // A request can be set only once per instance; passing null leaves the instance
            // uninitialized, so a later call may still set one.
            if (_request != null)
            {
                throw new InvalidOperationException("This instance has already been initialized with a request.");
            }

            _request = request;
        }

        #endregion Public methods
    }
}
