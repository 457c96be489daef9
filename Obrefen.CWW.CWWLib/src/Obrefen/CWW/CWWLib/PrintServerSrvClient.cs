using System;
using System.ServiceModel;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// WCF client of a print agent's print-server service (IPrintServerSrv); PrintAgent asks it for the
    /// agent's properties and sends it the running print quotas.
    /// </summary>
    public class PrintServerSrvClient : ClientBase<IPrintServerSrv>, IPrintServerSrv
    {
        public PrintServerSrvClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public string GetAgentProperties()
        {
            return Channel.GetAgentProperties();
        }

        public void UpdatePrintServerForCurrentRunningPrintQuotas(string updatedUsersPrintQuota)
        {
            Channel.UpdatePrintServerForCurrentRunningPrintQuotas(updatedUsersPrintQuota);
        }
    }

    /// <summary>
    /// Makes the PrintServerSrvClient for a print server: net.tcp on the agent's second port, with the
    /// binding the agent opens its message ports with (no security).
    /// </summary>
    public static class PrintSrvrProxy
    {
        public static PrintServerSrvClient CreatePrintSrvrProxy(string serverName, string port)
        {
            return CreatePrintSrvrProxy("net.tcp://" + serverName + ":" + port + "/PrintServerSrv");
        }

        public static PrintServerSrvClient CreatePrintSrvrProxy(string endpoint)
        {
            NetTcpBinding binding = new NetTcpBinding();
            binding.TransactionFlow = false;
            binding.Security.Mode = SecurityMode.None;
            return new PrintServerSrvClient(binding, new EndpointAddress(endpoint));
        }
    }

    /// <summary>
    /// The mobile-print messaging service: the print-control quota cycle (PrintControlXDM) sends it the
    /// quotas of the mobile print computer's users at the endpoint that computer registered.
    /// </summary>
    public static class MessagingServiceManager
    {
        public static void UpdateMobilePrintQuotas(string endpoint, string quotaData)
        {
            PrintServerSrvClient client = PrintSrvrProxy.CreatePrintSrvrProxy(endpoint);
            client.UpdatePrintServerForCurrentRunningPrintQuotas(quotaData);
            client.Close();
        }
    }
}
