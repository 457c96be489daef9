using System;
using System.ServiceModel;

namespace Obrefen.CWW.CWWLib
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://www.obrefen.com/namespace", ConfigurationName = "DeRegisterProxyPort")]
    public class DeRegisterProxyPortEx : System.ServiceModel.ClientBase<DeRegisterProxyPort>, DeRegisterProxyPort
    {      
        public DeRegisterProxyPortEx()
        {
        }
        
        public DeRegisterProxyPortEx(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public DeRegisterProxyPortEx(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public DeRegisterProxyPortEx(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public DeRegisterProxyPortEx(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
                
        [System.ServiceModel.OperationContractAttribute(Action="")]
        public submitRequestResponse submitRequest(submitRequestRequest request)
        {
            return base.Channel.submitRequest(request);
        }       
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class submitRequestRequest
    {   
        public submitRequestRequest()
        {
        }
        
        public submitRequestRequest(string submitRequest)
        {
            this.submitRequest = submitRequest;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obrefen.com/namespace", Order=0)]
        public string submitRequest;       
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class submitRequestResponse
    {       
        public submitRequestResponse()
        {
        }
        
    }
}
