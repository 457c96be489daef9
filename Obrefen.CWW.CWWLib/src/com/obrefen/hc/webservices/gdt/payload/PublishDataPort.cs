namespace com.obrefen.hc.webservices.gdt.payload
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.obrefen.com/namespace", ConfigurationName="PublishDataPort")]
    public interface PublishDataPort {
        
        [System.ServiceModel.OperationContractAttribute(Action="")]
        submitRequestResponse submitRequest(submitRequestRequest request);
    }
}
