// PrintQueueLogonAs: part of the device configuration library (Obrefen.CWW.Discovery.CWWDB) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.CWWDB
{
    public class PrintQueueLogonAs
    {
        public void CancelPrintServerConnection(string p0)
        {
            throw new NotImplementedException();
        }

        public string Comment { get; set; }

        public string DriverName { get; set; }

        public Obrefen.DotNetLib.Print.PrintErrorType Error { get; set; }

        public Obrefen.DotNetLib.Print.PrintErrorType EstablishConnectionWithRemoteMachine(string p0, bool p1, object p2, object p3, object p4)
        {
            throw new NotImplementedException();
        }

        public string IPAddress { get; set; }

        public Obrefen.DotNetLib.Print.PrintErrorType InitializeFromUNC(object p0, string p1, bool p2, bool p3)
        {
            throw new NotImplementedException();
        }

        public Obrefen.DotNetLib.Print.PrintErrorType InitializeFromUNC_Managed(string p0)
        {
            throw new NotImplementedException();
        }

        public string Location { get; set; }

        public string NetworkAddress { get; set; }

        public string PortMonitorName { get; set; }

        public string PortName { get; set; }

        public Obrefen.DotNetLib.Print.PortType PortType { get; set; }

        public string QueueName { get; set; }

        public string ShareName { get; set; }

        public bool Shared { get; set; }

        public Obrefen.CWW.CWWLib.QueueStatusType Status { get; set; }
    }
}
