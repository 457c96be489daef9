using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ServiceProcess;
using Microsoft.Win32;

namespace Obrefen.DotNetServiced
{
    /// <summary>Event log access, implemented in-process (NonComPlus) and as a COM+ component (ComPlus).</summary>
    public interface ICWWLog
    {
        void getEventLog(string strMachineName, string strEventLogName, ArrayList arrStrSourceNames, string strNone, int maxEventLogEntriesToFetch, int logType, out DataTable logTable, out bool boolGotEventLog, out bool boolGotAllEvents);
        string getEventLogEntryMessageAndUser(string strMachineName, string strEventLogName, int intEventLogIndex, int logType, out string strUserName);
        void logError(String msg, Exception e, String source, int logType);
        void logError(String msg, int logType);
        void logError(String msg, String source, int logType);
        void logError(String msg, Exception e, int logType);
        void logInfo(String msg, int logType);
        void logInfo(String msg, CWWLog.Verbosity verbosity, String source, int logType);
        void logInfo(String msg, String source, int logType);
        void logWarning(String msg, int logType);
        void logWarning(String msg, String source, int logType);
        bool TestMe(int logType);
        void clearEventLog(string strMachineName, string strEventLogName, int logType);
    }

    /// <summary>File and registry helpers.</summary>
    public interface ICWWUtil
    {
        bool CopyFile(string sourceFullFilePath, string destinationFullFilePath);
        int SetRegValue(string keyPath, string valueName, object value, RegistryValueKind valueKind);
        int GetIntFromRegistry(string regKeyPath, string valueName, ref int regValue);
        int getRemoteRegValue(string strServerUNC, RegistryHive hive, string keyPath, string keyName, ref object keyValue);
        int getRemoteRegValueNames(string strServerUNC, RegistryHive hive, string keyPath, ref string[] valueNames);
        bool IfFileExistsDeleteIt(string fullFilePath);
        bool MarkFileReadOnlyAttribute(string fullFilePath);
        void TestFileAccess(String location);
    }

    /// <summary>Windows service control.</summary>
    public interface ICWWServices
    {
        void close();
        bool connect(string strHost, string strServiceName);
        string[] getProperties(string[] arrStrPropertyNames, string strServiceName, string strUnknown);
        string getStarted(string strServiceName, string strUnknown);
        string getState(string strServiceName, string strUnknown);
        int getStatus();
        void init(string strServerName);
        bool start(int intWaitSeconds, bool startDependentServices);
        int startService(string serviceName);
        bool stop(int intWaitSeconds);
        int stopServiceSync(string serviceName);
        Exception LastException { get; }
    }

    /// <summary>Host and port reachability checks; results are the PING_ERR_* codes of Ping.</summary>
    public interface IPing
    {
        ushort checksum(ushort[] bBuf);
        int pingPort(string ipAddress, int msTimeout, int portNum);
        int pingRPC(string ipAddress, int msTimeout);
        int pingSMTPServer(string ipAddress, int msTimeout);
        int pingSSLWebserver(string ipAddress, int msTimeout);
        int pingSSLWebserver(string ipAddress, int msTimeout, int Https_Port);
        int pingWebserver(string ipAddress, int msTimeout);
        int pingWebserver(string ipAddress, int msTimeout, int Http_Port);
    }

    /// <summary>Active Directory queries.</summary>
    public interface ICWWActiveDirectory
    {
        int canContactActiveDirectory(string strADName, out string strFQDN, out string strWindowsName, out string error);
        string getDomainControllers(String strADDistinguishedName);
        string getProperty(String strADName, String strPropertyName);
        bool getQueueUNCNames(String strADName, out ArrayList arrlistQueueUNCs);
        bool TestCredential(String path);
        List<DomainUser> GetDomainUsersAD(String path, bool subtree);
        List<DomainUser> GetDomainGroupUsersAD(String path, bool subtree, string propertyName);
        IList<IDictionary<string, string>> GetDomainGroupUsersPropertyAD(String path, bool subtree);
        List<DomainGroup> GetDomainGroupsAD(String path);
        List<ActiveDirectoryEntity> GetActiveDirectoryObjects(String path, string filter);
        Dictionary<String, String> GetDomainsAD();
        void Dispose();
        bool UseComCredentials { get; set; }
        string UserCodeword { get; set; }
        string UserName { get; set; }
    }

    /// <summary>Kind of an Active Directory group (the web API's client uses the same values).</summary>
    public enum DomainGroupType
    {
        Distributions = 0,
        Security = 1,
        Unknown = 2
    }

    /// <summary>Scope of an Active Directory group.</summary>
    public enum DomainGroupScope
    {
        Universal = 0,
        Global = 1,
        DomainLocal = 2,
        Unknown = 3
    }
}
