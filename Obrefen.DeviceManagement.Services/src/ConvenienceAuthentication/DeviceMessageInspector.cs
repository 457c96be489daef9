using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.DeviceManagement.Services.ConvenienceAuthentication
{
    /// <summary>
    /// Inspects every request and reply on each endpoint it is attached to. As a service behavior
    /// it attaches itself to all endpoints of the host.
    /// </summary>
    public class DeviceMessageInspector : IDispatchMessageInspector, IServiceBehavior
    {
        //IDispatchMessageInspector Members
        public object AfterReceiveRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            // Buffers the whole message with no size cap, because a message can be read only once
            // and this creates a readable copy.
            MessageBuffer buffer = request.CreateBufferedCopy(int.MaxValue);
            // The request is replaced by the message that ConvertSoap11ToSoap12 returns, so later
            // dispatch sees only that message.
            request = ConvertSoap11ToSoap12(buffer);
            buffer.Close();

            // Returns null because there is no correlation state; BeforeSendReply receives this
            // value.
            return null;
        }

        public void BeforeSendReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
            // Buffers the reply and rebuilds it from the copy, so the reply sent is a fresh
            // message with the same content.
            MessageBuffer buffer = reply.CreateBufferedCopy(int.MaxValue);
            reply = buffer.CreateMessage();
            buffer.Close();
        }

        /// <summary>
        /// Builds a SOAP 1.2 message with a fixed action name and a string body, whatever the
        /// buffered message held.
        /// </summary>
        Message ConvertSoap11ToSoap12(MessageBuffer msgBuffer)
        {
            msgBuffer.CreateNavigator();

            string localName = @"InitAuthenticationSessionRequest";
            string HotFolderDir = "";

            return Message.CreateMessage(MessageVersion.Soap12, localName, HotFolderDir);
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // Runs once when the host opens, so the inspector is added to every endpoint of every
            // channel dispatcher the host has.
            foreach (var eptDispatcherBase in serviceHostBase.ChannelDispatchers)
            {
                foreach (var endpointDispatcher in ((ChannelDispatcher)eptDispatcherBase).Endpoints)
                {
                    endpointDispatcher.DispatchRuntime.MessageInspectors.Add(this);
                }
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }
}
