using System;
using System.CodeDom.Compiler;
using System.ServiceModel;

namespace Obrefen.CWW.CWWLib
{
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(ConfigurationName = "IPrintServerSrv", SessionMode = SessionMode.Required)]
    public interface IPrintServerSrv
    {
        [OperationContract(Action = "http://tempuri.org/IPrintServerSrv/GetAgentProperties")]
        string GetAgentProperties();

        [OperationContract(Action = "http://tempuri.org/IPrintServerSrv/UpdatePrintServerForCurrentRunningPrintQuotas", ReplyAction = "http://tempuri.org/IPrintServerSrv/UpdatePrintServerForCurrentRunningPrintQuotasResponse")]
        void UpdatePrintServerForCurrentRunningPrintQuotas(string updatedUsersPrintQuota);
    }
}
