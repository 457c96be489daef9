#pragma warning disable 1591

// The two data contracts of the software update service that its message contracts carry and the
// generated file lacks: the chunk a package download answers with, and the empty reply of the
// report operations.
namespace Obrefen.CWW.Android.Services.Entities {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSoftwarePackageChunkResponseType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class GetSoftwarePackageChunkResponseType {

        private SoftwarePackageChunkType SoftwarePackageChunkField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public SoftwarePackageChunkType SoftwarePackageChunk {
            get {
                return this.SoftwarePackageChunkField;
            }
            set {
                this.SoftwarePackageChunkField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VoidResponseType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class VoidResponseType {
    }
}
