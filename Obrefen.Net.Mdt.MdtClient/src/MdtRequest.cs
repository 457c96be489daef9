using System.Net;
using System;
using Obrefen.Net.Mdt.MdtClientInterfaces;

namespace Obrefen.Net.Mdt.MdtClient
{
    /// <summary>
    /// Base class on which is derived all client requests
    /// </summary>
    public class MdtRequest : IMdtRequest
    {
        /// <summary>
        /// This is a string identifier for the service vendor you are connecting to.
        /// If you leave this value as null or empty spaces, we will provide a default value
        /// to test against.  Theoretically, a software update can modify the configuration
        /// to check against production even though you provide an empty end point name.
        /// </summary>
        public string MdtEndpointName { get; private set; }
        /// <summary>
        /// This is a string identifier for the username.
        /// </summary>
        public string MdtUserName { get; private set; }
        /// <summary>
        /// You can optionally create a Web Proxy.
        /// Please ensure that you do not expose private proxy information in 
        /// your client application.
        /// </summary>
        public WebProxy Proxy { get; private set; }

     
        /// <summary>
        /// This is the webPublisherId that will be provided later in the control flow.
        /// It is not used in this task (Export).
        /// It may be used in an Import request for your data in the future.
        /// See IMdtAssigner.ServiceKeys.
        /// </summary>
        public string PublisherId { get; private set; }

 
        /// <summary>
        /// Initializes the request parameters common to all the queries
        /// </summary>
        public void Initialize(string mdtEndpointName, string publisherId)
        {
            Initialize(mdtEndpointName, publisherId,  null);
        }

        /// <summary>
        /// Initializes the request parameters common to all the queries
        /// </summary>
        public void Initialize(string mdtEndpointName, string publisherId, WebProxy proxy = null)
        {
            // Validation runs before any member is set, so an invalid publisher id leaves the
            // request's earlier values unchanged.
            ValidateParameters(publisherId);

            MdtEndpointName = mdtEndpointName;
            // The user name is always the publisher id. Nothing sets them separately.
            MdtUserName = publisherId;
            Proxy = proxy;
    
            // Non-empty is required by ValidateParameters, which rejects only null and zero
            // length. A whitespace-only id is accepted.
            PublisherId = publisherId;

            //set default proxy so we can use this for the session server too later.
            if (proxy != null)
            {
                WebRequest.DefaultWebProxy = proxy;
            }

            // Only null or empty gets the configured default. A whitespace-only endpoint name is
            // kept as given.
            if (string.IsNullOrEmpty(MdtEndpointName))
            {
                MdtEndpointName = AppSettings.MdtDefaultEndPoint;
            }
        }
        private static void ValidateParameters(string publisherId)
        {
            if (publisherId == null)
            {
                throw new ArgumentNullException("publisherId");
            }
            // Length cannot be negative, so this test only rejects an empty string.
            if (publisherId.Length <= 0)
            {
                throw new ArgumentException("A zero-length value was provided.", "publisherId");
            }

        }
        /// <summary>
        /// Required default constructor.
        /// </summary>
        public MdtRequest(){}
    }
}
