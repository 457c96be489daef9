using System.ServiceModel.Web;
using System.ServiceModel;
using System.ServiceModel.Activation;
namespace Obrefen.DeviceManagement.Services.Interfaces.Admin {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute()]
    public class SecurityEventRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public string SecurityEventSchema_SecurityEventItemPayload;
        
        public SecurityEventRequest() {
        }
        
        public SecurityEventRequest(string request) {
            this.SecurityEventSchema_SecurityEventItemPayload = request;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute()]
    public class SecurityEventResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string response;
        
        public SecurityEventResponse() {
        }
        
        public SecurityEventResponse(string response) {
            this.response = response;
        }
    }
}
