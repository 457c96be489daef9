// Written from DeviceLogs' web-service client (DeviceLogsService): the log retrieval service's
// request and response messages that carry no fields, and the event arguments of its asynchronous
// calls, were not among the files.
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib
{
    /// <remarks/>
    [Serializable()]
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")]
    public class GetInterfaceVersionRequest
    {
    }

    /// <remarks/>
    [Serializable()]
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")]
    public class GetFileStatusRequest
    {
    }

    /// <remarks/>
    [Serializable()]
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")]
    public class DeleteFileRequest
    {
    }

    /// <remarks/>
    [Serializable()]
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")]
    public class VoidResponse
    {
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetInterfaceVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetInterfaceVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public InterfaceVersion Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((InterfaceVersion)(this.results[0]));
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CreateFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal CreateFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public VoidResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VoidResponse)(this.results[0]));
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeleteFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal DeleteFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public VoidResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VoidResponse)(this.results[0]));
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetFileStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetFileStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public GetFileStatusResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetFileStatusResponse)(this.results[0]));
            }
        }
    }
}
