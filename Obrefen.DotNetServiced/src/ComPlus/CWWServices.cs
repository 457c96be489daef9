using System;
using System.EnterpriseServices;

namespace Obrefen.DotNetServiced.ComPlus
{
    /// <summary>Windows service control hosted as a COM+ serviced component.</summary>
    [Transaction(TransactionOption.Disabled)]
    public class CWWServices : ServicedComponent, ICWWServices
    {
        private readonly NonComPlus.CWWServices services = new NonComPlus.CWWServices();

        public void close() { services.close(); }
        public bool connect(string strHost, string strServiceName) { return services.connect(strHost, strServiceName); }
        public string[] getProperties(string[] arrStrPropertyNames, string strServiceName, string strUnknown) { return services.getProperties(arrStrPropertyNames, strServiceName, strUnknown); }
        public string getStarted(string strServiceName, string strUnknown) { return services.getStarted(strServiceName, strUnknown); }
        public string getState(string strServiceName, string strUnknown) { return services.getState(strServiceName, strUnknown); }
        public int getStatus() { return services.getStatus(); }
        public void init(string strServerName) { services.init(strServerName); }
        public bool start(int intWaitSeconds, bool startDependentServices) { return services.start(intWaitSeconds, startDependentServices); }
        public int startService(string serviceName) { return services.startService(serviceName); }
        public bool stop(int intWaitSeconds) { return services.stop(intWaitSeconds); }
        public int stopServiceSync(string serviceName) { return services.stopServiceSync(serviceName); }
        public Exception LastException { get { return services.LastException; } }
    }
}
