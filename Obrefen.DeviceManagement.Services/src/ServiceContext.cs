/*
 * Carries the calling application's identifier in a SOAP message header for WCF operations.
 * Current reads it from the incoming headers, preferring a full ServiceContext header and falling
 * back to a bare SourceApplication string header. Its setter writes a ServiceContext header onto
 * the outgoing message. Both accessors use OperationContext.Current, so they work only inside a
 * running service operation.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.ServiceModel.Description;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Security;
using System.Security.Permissions;

namespace Obrefen.DeviceManagement.Services
{
    [DataContract(Namespace = "urn:www.obrefen.com:v1", Name = ServiceContext.HeaderServiceContext)]
    [Serializable]
    public class ServiceContext
    {
        internal const string HeaderServiceContext = "ServiceContext";
        internal const string HeaderSourceApplication = "SourceApplication";	// Backward Compatibility
        internal const string HeaderNamespace = "urn:www.obrefen.com:v1";

        private string _Source = "";

        [DataMember(Name = ServiceContext.HeaderSourceApplication, IsRequired = true)]
        public string SourceApplication
        {
            get
            {
                return _Source;
            }
            set
            {
                _Source = value;
            }
        }

        public ServiceContext() { }

        public ServiceContext(string source)
        {
            _Source = source;
        }

        public static ServiceContext Current
        {
            get
            {
                // FindHeader returns -1 when no header with this name and namespace exists, and
                // that result selects the fallback path.
                if (OperationContext.Current.IncomingMessageHeaders.FindHeader(HeaderServiceContext, HeaderNamespace) == -1)
                {
                    if (OperationContext.Current.IncomingMessageHeaders.FindHeader(HeaderSourceApplication, HeaderNamespace) == -1)
                    {
                        // When neither header is present the caller can't be identified, so any
                        // operation that reads Current fails here.
                        throw new ApplicationException("Client Application not found!");
                    }
                    // The fallback wraps the plain string in a new ServiceContext, so callers get
                    // the same type whichever header the client sent.
                    return new ServiceContext(OperationContext.Current.IncomingMessageHeaders.GetHeader<string>(HeaderSourceApplication, HeaderNamespace));
                }
                return OperationContext.Current.IncomingMessageHeaders.GetHeader<ServiceContext>(HeaderServiceContext, HeaderNamespace);
            }

            set
            {
                MessageHeader<ServiceContext> mh = new MessageHeader<ServiceContext>(value);
                OperationContext.Current.OutgoingMessageHeaders.Add(mh.GetUntypedHeader(HeaderServiceContext, HeaderNamespace));
            }
        }

        
    }
}
