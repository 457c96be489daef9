namespace com.obrefen.hc.webservices.gdt.payload
{
    // The request and response messages of PublishDataPort.submitRequest, in the form of the sibling
    // port's messages (Obrefen.CWW.CWWLib.DeRegisterProxyPort): the request carries the payload text.
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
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
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class submitRequestResponse
    {
        public submitRequestResponse()
        {
        }
    }
}
