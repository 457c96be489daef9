using System;
using System.ServiceModel;

namespace com.obrefen.hc.webservices.gdt.payload
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://services.vendor.example/namespace", ConfigurationName = "PublishDataPort")]
    public class PublishDataPortEx : ClientBase<PublishDataPort>, PublishDataPort
    {
        public PublishDataPortEx()
        {
            
        }
        public PublishDataPortEx(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public PublishDataPortEx(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public PublishDataPortEx(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public PublishDataPortEx(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        [System.ServiceModel.OperationContractAttribute(Action = "")]
        public com.obrefen.hc.webservices.gdt.payload.submitRequestResponse submitRequest(com.obrefen.hc.webservices.gdt.payload.submitRequestRequest request)
        {
            return base.Channel.submitRequest(request);
        }
    }
}
