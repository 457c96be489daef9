using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Obrefen.EIP.Registration {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CUIRegistrationPortClient : System.ServiceModel.ClientBase<CUIRegistrationPort>, CUIRegistrationPort {
        
        public CUIRegistrationPortClient() {
        }
        
        public CUIRegistrationPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CUIRegistrationPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CUIRegistrationPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CUIRegistrationPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        InterfaceVersionResponse CUIRegistrationPort.GetInterfaceVersion(GetInterfaceVersionRequest1 request) {
            return base.Channel.GetInterfaceVersion(request);
        }
        
        public InterfaceVersion GetInterfaceVersion(GetInterfaceVersionRequest GetInterfaceVersionRequest) {
            GetInterfaceVersionRequest1 inValue = new GetInterfaceVersionRequest1();
            inValue.GetInterfaceVersionRequest = GetInterfaceVersionRequest;
            InterfaceVersionResponse retVal = ((CUIRegistrationPort)(this)).GetInterfaceVersion(inValue);
            return retVal.InterfaceVersion;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<InterfaceVersionResponse> CUIRegistrationPort.GetInterfaceVersionAsync(GetInterfaceVersionRequest1 request) {
            return base.Channel.GetInterfaceVersionAsync(request);
        }
        
        public System.Threading.Tasks.Task<InterfaceVersionResponse> GetInterfaceVersionAsync(GetInterfaceVersionRequest GetInterfaceVersionRequest) {
            GetInterfaceVersionRequest1 inValue = new GetInterfaceVersionRequest1();
            inValue.GetInterfaceVersionRequest = GetInterfaceVersionRequest;
            return ((CUIRegistrationPort)(this)).GetInterfaceVersionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChecksumResponse1 CUIRegistrationPort.PutRegistration(PutRegistrationRequest1 request) {
            return base.Channel.PutRegistration(request);
        }
        
        public ChecksumResponse PutRegistration(SecurityHeaderType Security, PutRegistrationRequest PutRegistrationRequest) {
            PutRegistrationRequest1 inValue = new PutRegistrationRequest1();
            inValue.Security = Security;
            inValue.PutRegistrationRequest = PutRegistrationRequest;
            ChecksumResponse1 retVal = ((CUIRegistrationPort)(this)).PutRegistration(inValue);
            return retVal.ChecksumResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ChecksumResponse1> CUIRegistrationPort.PutRegistrationAsync(PutRegistrationRequest1 request) {
            return base.Channel.PutRegistrationAsync(request);
        }
        
        public System.Threading.Tasks.Task<ChecksumResponse1> PutRegistrationAsync(SecurityHeaderType Security, PutRegistrationRequest PutRegistrationRequest) {
            PutRegistrationRequest1 inValue = new PutRegistrationRequest1();
            inValue.Security = Security;
            inValue.PutRegistrationRequest = PutRegistrationRequest;
            return ((CUIRegistrationPort)(this)).PutRegistrationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VoidResponse1 CUIRegistrationPort.DeleteRegistration(DeleteRegistrationRequest1 request) {
            return base.Channel.DeleteRegistration(request);
        }
        
        public VoidResponse DeleteRegistration(SecurityHeaderType Security, DeleteRegistrationRequest DeleteRegistrationRequest) {
            DeleteRegistrationRequest1 inValue = new DeleteRegistrationRequest1();
            inValue.Security = Security;
            inValue.DeleteRegistrationRequest = DeleteRegistrationRequest;
            VoidResponse1 retVal = ((CUIRegistrationPort)(this)).DeleteRegistration(inValue);
            return retVal.VoidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VoidResponse1> CUIRegistrationPort.DeleteRegistrationAsync(DeleteRegistrationRequest1 request) {
            return base.Channel.DeleteRegistrationAsync(request);
        }
        
        public System.Threading.Tasks.Task<VoidResponse1> DeleteRegistrationAsync(SecurityHeaderType Security, DeleteRegistrationRequest DeleteRegistrationRequest) {
            DeleteRegistrationRequest1 inValue = new DeleteRegistrationRequest1();
            inValue.Security = Security;
            inValue.DeleteRegistrationRequest = DeleteRegistrationRequest;
            return ((CUIRegistrationPort)(this)).DeleteRegistrationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateChecksumResponse CUIRegistrationPort.UpdateRegistration(UpdateRegistrationRequest1 request) {
            return base.Channel.UpdateRegistration(request);
        }
        
        public ChecksumResponse UpdateRegistration(SecurityHeaderType Security, UpdateRegistrationRequest UpdateRegistrationRequest) {
            UpdateRegistrationRequest1 inValue = new UpdateRegistrationRequest1();
            inValue.Security = Security;
            inValue.UpdateRegistrationRequest = UpdateRegistrationRequest;
            UpdateChecksumResponse retVal = ((CUIRegistrationPort)(this)).UpdateRegistration(inValue);
            return retVal.ChecksumResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateChecksumResponse> CUIRegistrationPort.UpdateRegistrationAsync(UpdateRegistrationRequest1 request) {
            return base.Channel.UpdateRegistrationAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpdateChecksumResponse> UpdateRegistrationAsync(SecurityHeaderType Security, UpdateRegistrationRequest UpdateRegistrationRequest) {
            UpdateRegistrationRequest1 inValue = new UpdateRegistrationRequest1();
            inValue.Security = Security;
            inValue.UpdateRegistrationRequest = UpdateRegistrationRequest;
            return ((CUIRegistrationPort)(this)).UpdateRegistrationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRegistrationResponse1 CUIRegistrationPort.GetRegistration(GetRegistrationRequest1 request) {
            return base.Channel.GetRegistration(request);
        }
        
        public GetRegistrationResponse GetRegistration(GetRegistrationRequest GetRegistrationRequest) {
            GetRegistrationRequest1 inValue = new GetRegistrationRequest1();
            inValue.GetRegistrationRequest = GetRegistrationRequest;
            GetRegistrationResponse1 retVal = ((CUIRegistrationPort)(this)).GetRegistration(inValue);
            return retVal.GetRegistrationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetRegistrationResponse1> CUIRegistrationPort.GetRegistrationAsync(GetRegistrationRequest1 request) {
            return base.Channel.GetRegistrationAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetRegistrationResponse1> GetRegistrationAsync(GetRegistrationRequest GetRegistrationRequest) {
            GetRegistrationRequest1 inValue = new GetRegistrationRequest1();
            inValue.GetRegistrationRequest = GetRegistrationRequest;
            return ((CUIRegistrationPort)(this)).GetRegistrationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListRegistrationsResponse CUIRegistrationPort.ListRegistrations(ListRegistrationsRequest1 request) {
            return base.Channel.ListRegistrations(request);
        }
        
        public ListRegistrationsResponseElement[] ListRegistrations(ListRegistrationsRequest ListRegistrationsRequest) {
            ListRegistrationsRequest1 inValue = new ListRegistrationsRequest1();
            inValue.ListRegistrationsRequest = ListRegistrationsRequest;
            ListRegistrationsResponse retVal = ((CUIRegistrationPort)(this)).ListRegistrations(inValue);
            return retVal.ListRegistrationsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListRegistrationsResponse> CUIRegistrationPort.ListRegistrationsAsync(ListRegistrationsRequest1 request) {
            return base.Channel.ListRegistrationsAsync(request);
        }
        
        public System.Threading.Tasks.Task<ListRegistrationsResponse> ListRegistrationsAsync(ListRegistrationsRequest ListRegistrationsRequest) {
            ListRegistrationsRequest1 inValue = new ListRegistrationsRequest1();
            inValue.ListRegistrationsRequest = ListRegistrationsRequest;
            return ((CUIRegistrationPort)(this)).ListRegistrationsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PutWebletResponse CUIRegistrationPort.PutWeblet(PutWebletRequest request) {
            return base.Channel.PutWeblet(request);
        }
        
        public VoidResponse PutWeblet(SecurityHeaderType Security, PutWebletRequestType PutWebletRequest1) {
            PutWebletRequest inValue = new PutWebletRequest();
            inValue.Security = Security;
            inValue.PutWebletRequest1 = PutWebletRequest1;
            PutWebletResponse retVal = ((CUIRegistrationPort)(this)).PutWeblet(inValue);
            return retVal.VoidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PutWebletResponse> CUIRegistrationPort.PutWebletAsync(PutWebletRequest request) {
            return base.Channel.PutWebletAsync(request);
        }
        
        public System.Threading.Tasks.Task<PutWebletResponse> PutWebletAsync(SecurityHeaderType Security, PutWebletRequestType PutWebletRequest1) {
            PutWebletRequest inValue = new PutWebletRequest();
            inValue.Security = Security;
            inValue.PutWebletRequest1 = PutWebletRequest1;
            return ((CUIRegistrationPort)(this)).PutWebletAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAdditionalRegInfoResponse1 CUIRegistrationPort.GetAdditionalRegInfo(GetAdditionalRegInfoRequest1 request) {
            return base.Channel.GetAdditionalRegInfo(request);
        }
        
        public GetAdditionalRegInfoResponse GetAdditionalRegInfo(GetAdditionalRegInfoRequest GetAdditionalRegInfoRequest) {
            GetAdditionalRegInfoRequest1 inValue = new GetAdditionalRegInfoRequest1();
            inValue.GetAdditionalRegInfoRequest = GetAdditionalRegInfoRequest;
            GetAdditionalRegInfoResponse1 retVal = ((CUIRegistrationPort)(this)).GetAdditionalRegInfo(inValue);
            return retVal.GetAdditionalRegInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAdditionalRegInfoResponse1> CUIRegistrationPort.GetAdditionalRegInfoAsync(GetAdditionalRegInfoRequest1 request) {
            return base.Channel.GetAdditionalRegInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAdditionalRegInfoResponse1> GetAdditionalRegInfoAsync(GetAdditionalRegInfoRequest GetAdditionalRegInfoRequest) {
            GetAdditionalRegInfoRequest1 inValue = new GetAdditionalRegInfoRequest1();
            inValue.GetAdditionalRegInfoRequest = GetAdditionalRegInfoRequest;
            return ((CUIRegistrationPort)(this)).GetAdditionalRegInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VoidResponse1 CUIRegistrationPort.DeleteAdditionalRegInfo(DeleteAdditionalRegInfoRequest1 request) {
            return base.Channel.DeleteAdditionalRegInfo(request);
        }
        
        public VoidResponse DeleteAdditionalRegInfo(DeleteAdditionalRegInfoRequest DeleteAdditionalRegInfoRequest) {
            DeleteAdditionalRegInfoRequest1 inValue = new DeleteAdditionalRegInfoRequest1();
            inValue.DeleteAdditionalRegInfoRequest = DeleteAdditionalRegInfoRequest;
            VoidResponse1 retVal = ((CUIRegistrationPort)(this)).DeleteAdditionalRegInfo(inValue);
            return retVal.VoidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VoidResponse1> CUIRegistrationPort.DeleteAdditionalRegInfoAsync(DeleteAdditionalRegInfoRequest1 request) {
            return base.Channel.DeleteAdditionalRegInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<VoidResponse1> DeleteAdditionalRegInfoAsync(DeleteAdditionalRegInfoRequest DeleteAdditionalRegInfoRequest) {
            DeleteAdditionalRegInfoRequest1 inValue = new DeleteAdditionalRegInfoRequest1();
            inValue.DeleteAdditionalRegInfoRequest = DeleteAdditionalRegInfoRequest;
            return ((CUIRegistrationPort)(this)).DeleteAdditionalRegInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VoidResponse1 CUIRegistrationPort.CreateAdditionalRegInfo(CreateAdditionalRegInfoRequest1 request) {
            return base.Channel.CreateAdditionalRegInfo(request);
        }
        
        public VoidResponse CreateAdditionalRegInfo(CreateAdditionalRegInfoRequest CreateAdditionalRegInfoRequest) {
            CreateAdditionalRegInfoRequest1 inValue = new CreateAdditionalRegInfoRequest1();
            inValue.CreateAdditionalRegInfoRequest = CreateAdditionalRegInfoRequest;
            VoidResponse1 retVal = ((CUIRegistrationPort)(this)).CreateAdditionalRegInfo(inValue);
            return retVal.VoidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VoidResponse1> CUIRegistrationPort.CreateAdditionalRegInfoAsync(CreateAdditionalRegInfoRequest1 request) {
            return base.Channel.CreateAdditionalRegInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<VoidResponse1> CreateAdditionalRegInfoAsync(CreateAdditionalRegInfoRequest CreateAdditionalRegInfoRequest) {
            CreateAdditionalRegInfoRequest1 inValue = new CreateAdditionalRegInfoRequest1();
            inValue.CreateAdditionalRegInfoRequest = CreateAdditionalRegInfoRequest;
            return ((CUIRegistrationPort)(this)).CreateAdditionalRegInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VoidResponse1 CUIRegistrationPort.UpdateAdditionalRegInfo(UpdateAdditionalRegInfoRequest1 request) {
            return base.Channel.UpdateAdditionalRegInfo(request);
        }
        
        public VoidResponse UpdateAdditionalRegInfo(UpdateAdditionalRegInfoRequest UpdateAdditionalRegInfoRequest) {
            UpdateAdditionalRegInfoRequest1 inValue = new UpdateAdditionalRegInfoRequest1();
            inValue.UpdateAdditionalRegInfoRequest = UpdateAdditionalRegInfoRequest;
            VoidResponse1 retVal = ((CUIRegistrationPort)(this)).UpdateAdditionalRegInfo(inValue);
            return retVal.VoidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VoidResponse1> CUIRegistrationPort.UpdateAdditionalRegInfoAsync(UpdateAdditionalRegInfoRequest1 request) {
            return base.Channel.UpdateAdditionalRegInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<VoidResponse1> UpdateAdditionalRegInfoAsync(UpdateAdditionalRegInfoRequest UpdateAdditionalRegInfoRequest) {
            UpdateAdditionalRegInfoRequest1 inValue = new UpdateAdditionalRegInfoRequest1();
            inValue.UpdateAdditionalRegInfoRequest = UpdateAdditionalRegInfoRequest;
            return ((CUIRegistrationPort)(this)).UpdateAdditionalRegInfoAsync(inValue);
        }
    }
}
