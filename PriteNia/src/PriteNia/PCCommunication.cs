/*
 * Builds WCF service hosts: a TCP host on localhost at a given port, whose lifecycle events are
 * logged, and a named-pipe host. Both create methods return the host through a ref parameter
 * without opening it, so the caller must call Open. Each host gets its binding from the matching
 * Create…Binding method.
 */
using System;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace PriteNia
{
  /// <summary>
  /// Provides an utility to the different message contracts for creating the service communication
  /// </summary>
  public class PCCommunication
  {
    /// <summary>
    /// Creates the messages port to be used for the communication with the JTA agents using Transport Control Protocol (TCP)
    /// </summary>
    /// <param name="msgContract">The type of the service</param>
    /// <param name="msgContractInterface">The interface to be used by the service</param>
    /// <param name="serviceName">The name of the service</param>
    /// <param name="portNumber">The port number where the service or the host runs</param>
    /// <param name="host">Host is created using the previous values</param>
    public static void CreateMsgPort(Type msgContract, 
      Type msgContractInterface, 
      String serviceName, 
      int portNumber, 
      ref ServiceHost host)
    {
      // Replaces whatever host the caller's variable held; the previous reference is not closed
      // here.
      host = new ServiceHost(msgContract);
      // The handlers are attached before any endpoint exists, so they are already in place when
      // the caller later opens the host.
      host.Opening += new EventHandler(host_Opening);
      host.Opened += new EventHandler(host_Opened);
      host.Faulted += new EventHandler(host_Faulted);
      NetTcpBinding srvItems = PCCommunication.CreateTCPBinding();

      String urlService = "net.tcp://localhost:" + portNumber.ToString() + "/" + serviceName;

      host.AddServiceEndpoint(msgContractInterface, srvItems, urlService);

      // Limits how long the caller's later Open may run before it fails with a timeout.
      host.OpenTimeout = TimeSpan.FromSeconds(6);

      String s = "urlService = " + urlService + "\n";

      EventLogger.getInstance().WriteEntry(s, EventLogger.LogLevelEnum.INFORMATION, EventLogger.XPAEventLogEventId.CREATE_MESSAGE_PORT_CALL);      
    }

    /// <summary>
    /// Creates a network binding object for TCP
    /// </summary>
    /// <returns>the network binding object reference</returns>
    public static NetTcpBinding CreateTCPBinding()
    {
      NetTcpBinding srvItems = new NetTcpBinding();
      srvItems.TransactionFlow = false;
      srvItems.Security.Transport.ProtectionLevel = ProtectionLevel.EncryptAndSign;
      srvItems.Security.Transport.ClientCredentialType = TcpClientCredentialType.Windows;
      srvItems.Security.Mode = SecurityMode.None;
      // MaxValue disables the receive and send timeouts, so WCF never cuts off an idle session or
      // a slow send.
      srvItems.ReceiveTimeout = TimeSpan.MaxValue;
      srvItems.SendTimeout = TimeSpan.MaxValue;

      return srvItems;
    }

    /// <summary>
    /// Indicates that the service is being opened
    /// </summary>
    private static void host_Opening(object sender, EventArgs e)
    {
      EventLogger.getInstance().WriteEntry("Service opening ... Stand by",
          EventLogger.LogLevelEnum.INFORMATION,
          EventLogger.XPAEventLogEventId.HOST_OPENING_CALL);
    }

    /// <summary>
    /// Notifies of service creation and provides the service url
    /// </summary>
    private static void host_Opened(object sender, EventArgs e)
    {      
      // Index 0 below is the single endpoint CreateMsgPort adds. Only TCP hosts get this handler,
      // so pipe hosts are never logged here.
      ServiceHost host = (ServiceHost)sender;
      // The first endpoint is the tcp.
      String urlService = host.Description.Endpoints[0].Address.ToString();
      String strLog = "Service opened.\n";

      strLog += "Service URL:\t" + urlService + "\n";
      strLog += "Waiting for clients...\n";

      EventLogger.getInstance().WriteEntry(strLog,
          EventLogger.LogLevelEnum.INFORMATION,
        EventLogger.XPAEventLogEventId.HOST_OPENED_CALL);
    }

    /// <summary>
    /// Indicates that the service has faulted
    /// </summary>
    private static void host_Faulted(object sender, EventArgs e)
    {
      // Logged at INFORMATION level with the HOST_FAULTED_CALL id. The handler does not recover or
      // reopen the host.
      EventLogger.getInstance().WriteEntry("Service faulted",
          EventLogger.LogLevelEnum.INFORMATION,
          EventLogger.XPAEventLogEventId.HOST_FAULTED_CALL);
    }

    /// <summary>
    /// Creates the Pipe port to be used for the server/UI communication
    /// </summary>
    /// <param name="msgContract">The type of the service</param>
    /// <param name="msgContractInterface">The interface to be used by the service</param>
    /// <param name="pipeName">The name of the pipe</param>
    /// <param name="host">Host is created using the previous values</param>
    public static void CreatePipeMsgPort(Type msgContract, 
      Type msgContractInterface,
      String pipeName,
      ref ServiceHost host)
    {
      Uri urlPipe = new Uri("net.pipe://" + pipeName);
      // No event handlers are attached, so opening or faulting this host writes nothing to the
      // Event Log.
      host = new ServiceHost(msgContract);

      //Create the Binding Info
      NetNamedPipeBinding srvItems = PCCommunication.CreatePipeBinding();

      //Add Pipe Endpoint
      host.AddServiceEndpoint(msgContractInterface, srvItems, urlPipe.ToString());

      //Set the open timeout
      host.OpenTimeout = TimeSpan.FromSeconds(6);
    }

    /// <summary>
    /// Creates the pipe binding to be used for the server/UI communication
    /// </summary>
    /// <returns>the network binding object reference</returns>
    public static NetNamedPipeBinding CreatePipeBinding()
    {
      NetNamedPipeBinding srvItems = new NetNamedPipeBinding();
      srvItems.TransactionFlow = false;
      srvItems.Security.Transport.ProtectionLevel = ProtectionLevel.EncryptAndSign;
      srvItems.Security.Mode = NetNamedPipeSecurityMode.None;
      // Uses the same unlimited receive and send timeouts as the TCP binding.
      srvItems.ReceiveTimeout = TimeSpan.MaxValue;
      srvItems.SendTimeout = TimeSpan.MaxValue;

      return srvItems;
    }
  }
}
