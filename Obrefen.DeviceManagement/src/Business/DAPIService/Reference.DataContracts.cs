// The data contracts that the generated IDAPILocalService client names in its operations and fault
// contracts. No caller in the tree reads their members, so they carry none.
namespace Obrefen.DeviceManagement.Business.DAPIService {

    [System.Runtime.Serialization.DataContractAttribute(Name="ObrefenSOAFaultException", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPCommonLib.ErrorHandling.ObrefenSOA")]
    public class ObrefenSOAFaultException {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="RunStatusDetailed", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPCommonLib")]
    public class RunStatusDetailed {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="MPMailServerIncoming", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.WCFCommonLib.Interfaces")]
    public class MPMailServerIncoming {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="MPMailServerOutgoing", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.WCFCommonLib.Interfaces")]
    public class MPMailServerOutgoing {
    }
}
