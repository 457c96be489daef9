using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Management;
using System.Reflection;
using System.Security;
using System.Web.Services;
using System.Web;
using System.Net.Http;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.SqlServerCe;
using System.Configuration;

using Microsoft.Win32;



using MimeZo.SecurityProvider;


using MimeZo.Services.API.Client;

using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.CWWLib
{
    public partial class Common
    {
        /// <summary>
        /// Copies the host's network details into GS. Only the exception types listed are caught,
        /// and any other exception propagates to the caller.
        /// </summary>
        private static void Setup_NetworkParameters(IGlobalSettings GS)
        {
            String localMACAddress = "";

            // Get Local Network Properties
            bool ipEnabled;
            string ipAddress = null;
            string ipMask = "";
            bool bIPXEnabled = false;
            string ipSubnetAddressZeroFormat;
            string bestIPBroadcastAddress255Format;
            string[] allIPAddresses;
            string[] allIPSubnetMasks;
            string bestIPXAddrNetColonNodeFormat = "";
            string bestIPXNetAddress = "";
            string bestIPXNodeAddress = "";
            string[] allIPXAddrsNetColonNodeFormat;

            try
            {
                GetAllLocalNetProperties(GS, out ipEnabled, out ipAddress, out ipMask, out ipSubnetAddressZeroFormat, out bestIPBroadcastAddress255Format, out allIPAddresses, out allIPSubnetMasks, out bIPXEnabled, out bestIPXAddrNetColonNodeFormat, out bestIPXNetAddress, out bestIPXNodeAddress, out allIPXAddrsNetColonNodeFormat, out localMACAddress);
            }
            catch (ArgumentNullException)
            {
                ErrorLog.getInstance().logWarning("Obrefen.CWWLib.Common.Setup_NetworkParameters Discovery did not retrieve local net properties");
            }
            catch (ArgumentOutOfRangeException)
            {
                ErrorLog.getInstance().logWarning("Obrefen.CWWLib.Common.Setup_NetworkParameters Discovery did not retrieve local net properties");
            }
            catch (ArgumentException)
            {
                ErrorLog.getInstance().logWarning("Obrefen.CWWLib.Common.Setup_NetworkParameters Discovery did not retrieve local net properties");
            }
            catch (MethodAccessException)
            {
                ErrorLog.getInstance().logWarning("Obrefen.CWWLib.Common.Setup_NetworkParameters Discovery did not retrieve local net properties");
            }
            catch (NotImplementedException)
            {
                ErrorLog.getInstance().logWarning("Obrefen.CWWLib.Common.Setup_NetworkParameters Discovery did not retrieve local net properties");
            }
            catch (NotSupportedException)
            {
                ErrorLog.getInstance().logWarning("Obrefen.CWWLib.Common.Setup_NetworkParameters Discovery did not retrieve local net properties");
            }
            catch (System.IO.IOException)
            {
                ErrorLog.getInstance().logWarning("Obrefen.CWWLib.Common.Setup_NetworkParameters Discovery did not retrieve local net properties");
            }

            // This runs even when discovery failed, so the MAC address and IP mask become "" in
            // that case.
            GS.gs_localServerMACAddress = localMACAddress;
            // The registered MAC is set only once, while it is empty. After that, a change in the
            // local MAC does not overwrite it.
            if (String.IsNullOrEmpty(GS.gs_registeredMacAddress)) GS.gs_registeredMacAddress = GS.gs_localServerMACAddress;            
            GS.gs_localServerIPXEnabled = bIPXEnabled;
            GS.gs_localServerIPMask = ipMask;

            // The IPX address is written only when both halves are non-empty, as "net:node".
            // Otherwise the earlier GS value is kept.
            if ((null != bestIPXNetAddress) && (bestIPXNetAddress.Length > 0)
                    && (null != bestIPXNodeAddress) && (bestIPXNodeAddress.Length > 0))
                GS.gs_localServerIPXAddress = (bestIPXNetAddress) + ":" + (bestIPXNodeAddress);

            // An empty or null IP address leaves the earlier GS value in place.
            if ((null != ipAddress) && (ipAddress.Length > 0))
                GS.gs_localServerIPAddress = ipAddress;
            return;
        }

        private static void GetAllLocalNetProperties(IGlobalSettings GS, out bool ipEnabled, out string ipAddress,
            out string ipMask, out string ipSubnetAddressZeroFormat,
            out string bestIPBroadcastAddress255Format,
            out string[] allIPAddresses, out string[] allIPSubnetMasks,
            out bool bIPXEnabled, out string bestIPXAddrNetColonNodeFormat,
            out string bestIPXNetAddress, out string bestIPXNodeAddress, 
            out string[] allIPXAddrsNetColonNodeFormat, out string bestMACAddressNoDelimiters)
        {
            Obrefen.CWW.Discovery.IDiscovery d = getDiscovery();
            d.GetAllLocalNetProperties(out ipEnabled, out ipAddress, out ipMask, out ipSubnetAddressZeroFormat,
                out bestIPBroadcastAddress255Format, out allIPAddresses, out allIPSubnetMasks, out bIPXEnabled, out bestIPXAddrNetColonNodeFormat,
                out bestIPXNetAddress, out bestIPXNodeAddress, out allIPXAddrsNetColonNodeFormat,
                out bestMACAddressNoDelimiters);
        }

        /// <summary>
        /// Only SocketException is caught. On that failure localMACAddress stays "", and any other
        /// exception reaches the caller.
        /// </summary>
        public static void GetLocalMacAddress(GlobalSettings GS, out string localMACAddress)
        {
            bool ipEnabled;
            string ipAddress = null;
            string ipMask = "";
            bool bIPXEnabled = false;
            string ipSubnetAddressZeroFormat;
            string bestIPBroadcastAddress255Format;
            string[] allIPAddresses;
            string[] allIPSubnetMasks;
            string bestIPXAddrNetColonNodeFormat = "";
            string bestIPXNetAddress = "";
            string bestIPXNodeAddress = "";            
            localMACAddress = "";
            // Get Local Network Properties
            try
            {
                string[] allIPXAddrsNetColonNodeFormat;
                GetAllLocalNetProperties(GS, out ipEnabled, out ipAddress, out ipMask, out ipSubnetAddressZeroFormat, out bestIPBroadcastAddress255Format, out allIPAddresses, out allIPSubnetMasks, out bIPXEnabled, out bestIPXAddrNetColonNodeFormat, out bestIPXNetAddress, out bestIPXNodeAddress, out allIPXAddrsNetColonNodeFormat, out localMACAddress);
            }
            catch (System.Net.Sockets.SocketException se)
            {
                ErrorLog.getInstance().logInfo(se.Message);
            }
            return;
        }
        /// <summary>
        /// Returns the data source of the given dsn in upper case.
        /// </summary>
        /// <param name="localServerName"></param>
        /// <returns></returns>
        public static string getSQLServerName(string dsn, string localServerName)
        {
            // Strips a domain suffix at the first dot. For example, "host.corp.local" becomes
            // "host". A name that begins with a dot is left as it is.
            if (localServerName.IndexOf('.') > 0)
                localServerName = localServerName.Substring(0, localServerName.IndexOf('.'));

            string newDsn = dsn.Replace("(local)", localServerName.ToUpper());
            OleDbDsnBuilder c = new OleDbDsnBuilder(newDsn);
            // The result is the DataSource of dsn with "(local)" replaced by the local server
            // name, upper-cased. For example, "Data Source=(local)\inst;..." with "host" yields
            // "HOST\INST".
            return c.DataSource.ToUpper();
        }

        public static bool IsServerLocal(string serverName)
        {
            // This is a case-insensitive prefix match. With machine "PRINTSRV", both "printsrv"
            // and "PRINTSRV\SQLEXPRESS" count as local.
            if (serverName.ToLower().StartsWith(Environment.MachineName.ToLower()))
                return true;
            else
                return false;
        }

        private static int getInstallType()
        {
            // 3 is used when the registry value is absent. A value that is present but not numeric
            // makes Convert.ToInt32 throw, and nothing here catches it.
            int installType = 3;
            installType = Convert.ToInt32(GetStringValueFromRegistry(CWWConstants.INSTALLTYPE_REGKEY, installType.ToString()));
            return installType;
        }

        public static DbProviderFactory GetFactoryProvider()
        {
            DbProviderFactory factory = null;
            // DSC uses SQL Server Compact 3.5 and every other family uses SqlClient. GetFactory
            // throws if that provider is not registered on the machine.
            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                factory = DbProviderFactories.GetFactory("System.Data.SqlServerCe.3.5");
            else
                factory = DbProviderFactories.GetFactory("System.Data.SqlClient");
            return factory;
        }

        /// <summary>
        /// Returns a string marked "server=(local);Integrated Security=SSPI;database=TalriraDBCWW" unless it finds a newCWWDSN
        /// string in the registry.
        /// This is a private DSN, to be used by the CWW back end, so there is no need to return a SQL-formatted
        /// connection string.
        /// </summary>
        /// <returns></returns>
        public static string getDSN()
        {
            string dataSource = "";
            bool IsEncrypted = false;

            try
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                {
                    // appConfig is cached in a static and opened only once. When there is no entry
                    // assembly, it stays null and the DSC path returns "".
                    if (appConfig == null)
                    {
                        Assembly assembly = Assembly.GetEntryAssembly();
                        if (assembly != null)
                            appConfig = ConfigurationManager.OpenExeConfiguration(assembly.Location);
                    }
                    if (appConfig != null)
                    {
                        if (appConfig.ConnectionStrings != null &&
                            appConfig.ConnectionStrings.ConnectionStrings != null)
                        {
                            ConnectionStringSettingsCollection connCollection = appConfig.ConnectionStrings.ConnectionStrings;
                            foreach (ConnectionStringSettings connSetting in connCollection)
                            {
                                string name = connSetting.Name;
                                string conn = connSetting.ConnectionString;
                                string provName = connSetting.ProviderName;

                                // Takes the first entry with this exact, case-sensitive name. If
                                // none matches, dataSource stays "".
                                if (name == "sqlCeCWWConnectionString")
                                {
                                    dataSource = conn;
                                    break;
                                }
                            }
                        }
                                               
                    }
                }
                else
                {
                    //In Service layer registry key is readable but not writable, so we use a service to get registry key
                    try
                    {
                        object registryValue = null;
                        registryValue = Convert.ToString(UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, CWWConstants.REGKEY_BASE, false, "Encryption_Enabled", ""));
                        if (registryValue != null && registryValue.ToString().Equals("1"))
                        {
                            IsEncrypted = true;
                        }
                    }
                    catch (System.Security.SecurityException ex) { ErrorLog.getInstance().logInfo(ex.Message); /* Could not open key */ }
                    catch (System.UnauthorizedAccessException ex) { ErrorLog.getInstance().logInfo(ex.Message); }
                    catch (System.IO.IOException ex) { ErrorLog.getInstance().logInfo(ex.Message); }
                    catch (System.ObjectDisposedException ex) { ErrorLog.getInstance().logInfo(ex.Message); }

                    if (IsEncrypted)
                    {
                        //Supply decently encrypted string to start with
                        String DefaultValueEncrypted = Crypt.encryptString("server=(local);Integrated Security=SSPI;database=TalriraDBCWW");
                        //In Service layer registry key is readable but not writable, so we use a service to get registry key
                        dataSource = Crypt.decryptString(Convert.ToString(UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, CWWConstants.REGKEY_BASE, false, "newCwwDSN", DefaultValueEncrypted)));
                    }
                    else
                    {
                        //In Service layer registry key is readable but not writable, so we use a service to get registry key
                        dataSource = Convert.ToString(UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, CWWConstants.REGKEY_BASE, false, "newCwwDSN", @"server=(local);Integrated Security=SSPI;database=TalriraDBCWW"));
                    }

                    // The builder is also a parse check. A malformed DSN throws ArgumentException
                    // here, and the catch blocks below swap in the built-in default.
                    OleDbDsnBuilder connobj = new OleDbDsnBuilder(dataSource);
                    //strange but when tried with (local)\ it throws invalid exception and while reading the registry value it appends backward slash automatically
                    if (connobj.DataSource.EndsWith(@"\"))
                    {
                        // Drops one trailing backslash from the server part. For example,
                        // "(local)\" becomes "(local)", because the trailing form is rejected as
                        // invalid.
                        connobj.DataSource = connobj.DataSource.Substring(0, connobj.DataSource.Length - 1);
                    }
                    // The string is rebuilt from the builder so the trimmed DataSource is part of
                    // it before FixDsn runs.
                    dataSource = connobj.ConnectionString;
                    dataSource = FixDsn(dataSource);
                }
            }
            // At install time ... the default DSN may not be set yet.
            catch (System.ArgumentNullException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DSN;
            }
            catch (System.ArgumentException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DSN;
            }
            catch (System.Configuration.ConfigurationErrorsException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DSN;
            }
            catch (System.NotSupportedException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DSN;
            }
            catch (System.Security.SecurityException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DSN;
            }
            catch (System.ObjectDisposedException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DSN;
            }
            catch (System.UnauthorizedAccessException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DSN;
            }
            catch (System.IO.IOException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DSN;
            }

            // Unescape the data source
            if (ApplicationEntitlement.getInstance().PlatformFamily != FamilyType.DSC)
            {
                dataSource = SecurityCommon.UnEscape(dataSource);
                // Validation comes after unescaping so that it checks the final text the caller
                // will use.
                SecurityCommon.ValidateRequestData(dataSource, SecurityCommon.ObjectDataType.None);
            }
            return dataSource;
        }

        /// <summary>
        /// The registry DSN is parsed with the OLE DB builder, but the string goes to SqlClient,
        /// which refuses an OLE DB "Provider" keyword; it is dropped, the rest is kept.
        /// </summary>
        private static string FixDsn(string dsn)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = dsn;
            builder.Remove("Provider");
            return builder.ConnectionString;
        }

        /// <summary>
        /// Works like getDSN. The DSC branch reads "sqlCeConnectionString" from DataRepository, and
        /// the other families read the same newCwwDSN registry value, with the same fallbacks to
        /// DEFAULT_DSC_DISCODSN.
        /// </summary>
        public static string getDiscoDsn()
        {
            string dataSource = "";
            bool IsEncrypted = false;

            try
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                {
                    ConnectionStringSettingsCollection connCollection = DataRepository.ConnectionStrings;
                    foreach (ConnectionStringSettings connSetting in connCollection)
                    {
                        string name = connSetting.Name;
                        string conn = connSetting.ConnectionString;
                        string provName = connSetting.ProviderName;

                        // The first entry with this exact name wins. If none matches, the result
                        // is "".
                        if (name == "sqlCeConnectionString")
                        {
                            dataSource = conn;
                            break;
                        }
                    }

                }
                else
                {
                    //In Service layer registry key is readable but not writable, so we use a service to get registry key
                    try
                    {
                        object registryValue = null;
                        registryValue = Convert.ToString(UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, CWWConstants.REGKEY_BASE, false, "Encryption_Enabled", ""));
                        if (registryValue != null && registryValue.ToString().Equals("1"))
                        {
                            IsEncrypted = true;
                        }
                    }
                    catch (System.Security.SecurityException ex) { ErrorLog.getInstance().logInfo(ex.Message); /* Could not open key */ }
                    catch (System.UnauthorizedAccessException ex) { ErrorLog.getInstance().logInfo(ex.Message); }
                    catch (System.IO.IOException ex) { ErrorLog.getInstance().logInfo(ex.Message); }
                    catch (System.ObjectDisposedException ex) { ErrorLog.getInstance().logInfo(ex.Message); }

                    if (IsEncrypted)
                    {
                        //Supply decently encrypted string to start with
                        String DefaultValueEncrypted = Crypt.encryptString("server=(local);Integrated Security=SSPI;database=TalriraDBCWW");
                        //In Service layer registry key is readable but not writable, so we use a service to get registry key
                        dataSource = Crypt.decryptString(Convert.ToString(UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, CWWConstants.REGKEY_BASE, false, "newCwwDSN", DefaultValueEncrypted)));
                    }
                    else
                    {
                        //In Service layer registry key is readable but not writable, so we use a service to get registry key
                        dataSource = Convert.ToString(UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, CWWConstants.REGKEY_BASE, false, "newCwwDSN", @"server=(local);Integrated Security=SSPI;database=TalriraDBCWW"));
                    }
                    // The same trailing-backslash trim as in getDSN. A malformed DSN throws
                    // ArgumentException here and is replaced with the default.
                    OleDbDsnBuilder connobj = new OleDbDsnBuilder(dataSource);
                    //stange but when tried with (local)\ it throws invalid exception and while reading the registry value it appends backward slash automatically
                    if (connobj.DataSource.EndsWith(@"\"))
                    {
                        connobj.DataSource = connobj.DataSource.Substring(0, connobj.DataSource.Length - 1);
                    }
                    dataSource = connobj.ConnectionString;
                    dataSource = FixDsn(dataSource);
                }
            }
            // At install time ... the default DSN may not be set yet.
            catch (System.ObjectDisposedException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DISCODSN;
            }
            catch (System.Security.SecurityException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DISCODSN;
            }
            catch (System.InvalidCastException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DISCODSN;
            }
            catch (System.ArgumentNullException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DISCODSN;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DISCODSN;
            }
            catch (System.ArgumentException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DISCODSN;
            }
            catch (System.IO.DriveNotFoundException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DISCODSN;
            }
            catch (System.Data.SqlClient.SqlException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DISCODSN;
            }
            catch (System.IO.FileNotFoundException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DISCODSN;
            }
            catch (System.IO.PathTooLongException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DISCODSN;
            }
            catch (System.PlatformNotSupportedException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DISCODSN;
            }
            catch (System.NotSupportedException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DISCODSN;
            }
            catch (System.Configuration.ConfigurationErrorsException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DISCODSN;
            }
            catch (System.UnauthorizedAccessException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DISCODSN;
            }
            catch (System.IO.IOException)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                    dataSource = "server=(local);Integrated Security=SSPI;database=TalriraDBCWW";
                else
                    dataSource = DEFAULT_DSC_DISCODSN;
            }

            // Unescape the data source
            if (ApplicationEntitlement.getInstance().PlatformFamily != FamilyType.DSC)
            {
                dataSource = SecurityCommon.UnEscape(dataSource);
            }

            return dataSource;
        }

        public static bool getVerboseLogging()
        {
            bool verbose = false;
            try
            {
                // Only the value 1 enables the flag. For example, "2" gives false. A missing value
                // reads as "0".
                int i4verbose = Convert.ToInt32(UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, CWWConstants.REGKEY_BASE, false, "Verbose", "0"));
                verbose = (1 == i4verbose);
            }
            catch (System.Security.SecurityException se) { ErrorLog.getInstance().logInfo(se.Message); }
            catch (System.UnauthorizedAccessException ue) { ErrorLog.getInstance().logInfo(ue.Message); }
            catch (System.IO.IOException e) { ErrorLog.getInstance().logInfo(e.Message); }
            catch (System.ObjectDisposedException ode) { ErrorLog.getInstance().logInfo(ode.Message); }
            catch (System.InvalidCastException ex) { ErrorLog.getInstance().logInfo(ex.Message); }
            catch (Exception e)
            when(e is SqlException || e is ArgumentException || e is ArgumentNullException || e is InvalidOperationException || e is NullReferenceException || e is ArgumentOutOfRangeException)
            { ErrorLog.getInstance().logInfo(e.Message); }
            return verbose;
        }

        public static bool getServiceAssistant()
        {
            bool verbose = false;
            try
            {
                // The same rule applies: only 1 means true, and a missing value or a caught
                // failure gives false.
                int i4verbose = Convert.ToInt32(UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, CWWConstants.REGKEY_BASE, false, "ServiceAssistant", "0"));
                verbose = (1 == i4verbose);
            }
            catch (SecurityException se) { ErrorLog.getInstance().logInfo(se.Message); }
            catch (System.UnauthorizedAccessException ue) { ErrorLog.getInstance().logInfo(ue.Message); }
            catch (System.IO.IOException e) { ErrorLog.getInstance().logInfo(e.Message); }
            catch (System.ObjectDisposedException ode) { ErrorLog.getInstance().logInfo(ode.Message); }
            catch (System.InvalidCastException ex) { ErrorLog.getInstance().logInfo(ex.Message); }
            catch (Exception e)
            when (e is SqlException || e is ArgumentException || e is ArgumentNullException || e is InvalidOperationException || e is NullReferenceException || e is ArgumentOutOfRangeException)
            { ErrorLog.getInstance().logInfo(e.Message); }
            return verbose;
        }

        public static bool getDirectoryDisableDiscovery()
        {
            bool bValue = false;
            try
            {
                // Only 1 disables discovery. Any caught failure leaves discovery enabled.
                int i4value = Convert.ToInt32(UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, CWWConstants.REGKEY_BASE, false, "DirectoryDisableDiscovery", "0"));
                bValue = (1 == i4value);
            }
            catch (SecurityException se) { ErrorLog.getInstance().logInfo(se.Message); }
            catch (System.UnauthorizedAccessException ue) { ErrorLog.getInstance().logInfo(ue.Message); }
            catch (System.IO.IOException e) { ErrorLog.getInstance().logInfo(e.Message); }
            catch (System.ObjectDisposedException ode) { ErrorLog.getInstance().logInfo(ode.Message); }
            catch (System.InvalidCastException ex) { ErrorLog.getInstance().logInfo(ex.Message); }
            catch (Exception e)
            when (e is SqlException || e is ArgumentException || e is ArgumentNullException || e is InvalidOperationException || e is NullReferenceException || e is ArgumentOutOfRangeException)
            { ErrorLog.getInstance().logInfo(e.Message); }
            return bValue;
        }
               
        public static TriStateType getCleanSN()
        {
            TriStateType cleanSN = TriStateType.No;
            try
            {
                string value = Convert.ToString(UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, CWWConstants.REGKEY_BASE, false, "ADRCleanSN", "0"));
                // Enum.Parse accepts either a member name or a number. An unknown name throws
                // ArgumentException, which is caught, and the result stays TriStateType.No.
                cleanSN = (TriStateType)Enum.Parse(typeof(TriStateType), value);
            }
            catch (System.Security.SecurityException se) { ErrorLog.getInstance().logInfo(se.Message); }
            catch (System.UnauthorizedAccessException ue) { ErrorLog.getInstance().logInfo(ue.Message); }
            catch (System.IO.IOException e) { ErrorLog.getInstance().logInfo(e.Message); }
            catch (System.ObjectDisposedException ode) { ErrorLog.getInstance().logInfo(ode.Message); }
            catch (System.InvalidCastException ex) { ErrorLog.getInstance().logInfo(ex.Message); }
            catch (Exception e)
            when (e is SqlException || e is ArgumentException || e is ArgumentNullException || e is InvalidOperationException || e is NullReferenceException || e is ArgumentOutOfRangeException)
            { ErrorLog.getInstance().logInfo(e.Message); }
            return cleanSN;
        }

        public static int SSGroupID()
        {
            // 12 applies both when the value is absent and when a caught exception occurs.
            int SSGroupID = 12;
            try
            {
                SSGroupID = Convert.ToInt32(UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, CWWConstants.REGKEY_BASE, false, "SSGroupID", Convert.ToString(12)));
            }
            catch (System.Security.SecurityException se) { ErrorLog.getInstance().logInfo(se.Message); }
            catch (System.UnauthorizedAccessException ue) { ErrorLog.getInstance().logInfo(ue.Message); }
            catch (System.IO.IOException e) { ErrorLog.getInstance().logInfo(e.Message); }
            catch (System.ObjectDisposedException ode) { ErrorLog.getInstance().logInfo(ode.Message); }
            catch (System.InvalidCastException ex) { ErrorLog.getInstance().logInfo(ex.Message); }
            catch (Exception e)
            when (e is SqlException || e is ArgumentException || e is ArgumentNullException || e is InvalidOperationException || e is NullReferenceException || e is ArgumentOutOfRangeException)
            { ErrorLog.getInstance().logInfo(e.Message); }
            return SSGroupID;
        }

        public static Int32 getEdgeChunkSize()
        {
            // Write the SN Edge chunk size.
            int nChunkSize = 10;
            try
            {
                nChunkSize = Convert.ToInt32(UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, CWWConstants.REGKEY_BASE, false, "ADRBlockSize", nChunkSize.ToString()));
            }
            catch (System.Security.SecurityException se) { ErrorLog.getInstance().logInfo(se.Message); }
            catch (System.UnauthorizedAccessException ue) { ErrorLog.getInstance().logInfo(ue.Message); }
            catch (System.IO.IOException e) { ErrorLog.getInstance().logInfo(e.Message); }
            catch (System.ObjectDisposedException ode) { ErrorLog.getInstance().logInfo(ode.Message); }
            catch (System.InvalidCastException ex) { ErrorLog.getInstance().logInfo(ex.Message); }
            catch (Exception e)
            when (e is SqlException || e is ArgumentException || e is ArgumentNullException || e is InvalidOperationException || e is NullReferenceException || e is ArgumentOutOfRangeException)
            { ErrorLog.getInstance().logInfo(e.Message); }
            return nChunkSize;
        }

        /// <summary>
        /// Wrapper routine to streamline data access code to make it more readable
        /// </summary>
        /// <param name="dReader"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public static string getDBString(IDataReader dReader, string column)
        {
            Object str = null;
            try
            {
                // A column that does not exist gives null instead of an exception. DBNull also
                // gives null, so callers cannot tell the two apart.
                str = dReader[column];
            }
            catch (System.IndexOutOfRangeException) { str = null; }
            if (str != null)
            {
                if (str != DBNull.Value)
                {
                    string AValidatedString;
                    // Non-null values pass through database-value validation before they are
                    // returned.
                    SecurityCommonDb.ValidateDatabaseValue(out AValidatedString, str);
                    return AValidatedString;
                }
            }
            return null;
        }

        public static string getDBStringEmpty(IDataReader dReader, string column)
        {
            // Unlike getDBString, a missing column throws here. DBNull becomes "".
            var tmp = dReader[column];
            return Convert.IsDBNull(tmp) ? string.Empty : tmp.ToString();
        }
        public static string getDBStringEmpty(DataRow row, string column)
        {
            var tmp = row[column];
            return Convert.IsDBNull(tmp) ? string.Empty : tmp.ToString();
        }


        public static Int32 getDBInt32(IDataReader dReader, string column)
        {
            Object tmp = dReader[column];
            Int32 retVal = 0;
            // DBNull gives 0. Other values are converted through their text and validated, so a
            // column of another numeric type is also accepted.
            if (tmp != System.DBNull.Value)
            {
                SecurityCommonDb.ValidateDatabaseValue(out retVal, tmp.ToString());
            }
            return retVal;
        }

        public static Int32 getDBInt32(DataRow row, string column)
        {
            var tmp = row[column];
            // This is a direct unboxing cast, so the column must hold exactly Int32. Int16, Int64
            // or decimal values throw InvalidCastException.
            return Convert.IsDBNull(tmp) ? 0 : (Int32)tmp;
        }

        public static Int32 getDBInt32(IDataReader dReader, string column, Int32 i32NullValue)
        {
            var tmp = dReader[column];
            // Same exact-Int32 requirement. i32NullValue is returned only for DBNull.
            return Convert.IsDBNull(tmp) ? i32NullValue : (Int32)tmp;
        }

        public static Int64 getDBInt64(DataRow row, string column)
        {
            var tmp = row[column];
            // Int64 is unboxed directly. Any other type goes through its text, so Int32 5 gives 5,
            // while text such as "5.0" throws FormatException.
            if (Convert.IsDBNull(tmp)) return 0;
            else if (tmp is Int64) return (Int64)tmp;
            else return long.Parse(tmp.ToString());
        }

        public static Int64 getDBInt64NegativeIfNull(DataRow row, string column)
        {
            var tmp = row[column];
            // -1 marks DBNull so that a null can be told apart from a stored 0.
            if (Convert.IsDBNull(tmp)) return -1;
            else if (tmp is Int64) return (Int64)tmp;
            else return long.Parse(tmp.ToString());
        }

        public static Int64 getDBInt64(IDataReader dReader, string column)
        {
            var tmp = dReader[column];
            if (Convert.IsDBNull(tmp)) return 0;
            else if (tmp is Int64) return (Int64)tmp;
            else return long.Parse(tmp.ToString());
        }

        public static Int64 getDBInt64NegativeIfNull(IDataReader dReader, string column)
        {
            var tmp = dReader[column];
            if (Convert.IsDBNull(tmp)) return -1;
            else if (tmp is Int64) return (Int64)tmp;
            else return long.Parse(tmp.ToString());
        }

        public static DateTime getDBDateTime(IDataReader dReader, string column)
        {
            var tmp = dReader[column];
            // DBNull maps to SqlDateTime.MinValue, which is 1753-01-01, not DateTime.MinValue.
            // This keeps the value within SQL Server's datetime range.
            return Convert.IsDBNull(tmp) ? SqlDateTime.MinValue.Value : (DateTime)tmp;
        }

        public static Nullable<DateTime> getNullableDBDateTime(IDataReader dReader, string column)
        {
            var tmp = dReader[column];
            // A boxed DateTime matches this test, because boxing drops Nullable. DBNull, or any
            // value of another type, gives null.
            if (tmp is Nullable<DateTime>)
            {
                return (Nullable<DateTime>)tmp;
            }
            else
                return null;
        }

        public static Nullable<Int64> getNullableDBInt64(IDataReader dReader, string column)
        {
            var tmp = dReader[column];
            // Only an exact boxed Int64 matches. An Int32 column or DBNull gives null.
            if (tmp is Nullable<Int64>)
            {
                return (Nullable<Int64>)tmp;
            }
            else
                return null;
        }

        public static DateTime getDBDateTime(DataRow row, string column)
        {
            var tmp = row[column];
            return Convert.IsDBNull(tmp) ? SqlDateTime.MinValue.Value : (DateTime)tmp;
        }

        public static DateTime GetDBValidSqlDateTime(DateTime dateTime)
        {
            return Utility.GetDBValidSqlDateTime(dateTime);
        }

        public static bool getDBBit(IDataReader dReader, string column)
        {
            var tmp = dReader[column];
            // DBNull reads as false. A non-bool value throws InvalidCastException.
            return (!Convert.IsDBNull(tmp) && (bool)tmp) ? true : false;
        }

        public static bool getDBBit(DataRow row, string column)
        {
            var tmp = row[column];
            return (!Convert.IsDBNull(tmp) && (bool)tmp) ? true : false;
        }

        public static Int32 getDBTinyInt(IDataReader dReader, string column)
        {
            var tmp = dReader[column];
            if (Convert.IsDBNull(tmp))
            {
                return 0;
            }
            else
                return Convert.ToInt32(tmp);
        }

        public static Int32 getDBTinyInt(IDataReader dReader, string column, Int32 i32NullValue)
        {
            var tmp = dReader[column];
            if (Convert.IsDBNull(tmp))
            {
                return i32NullValue;
            }
            else
                return Convert.ToInt32(tmp);
        }

        /// <summary>
        /// Convert the DB value for an id to a string. If SQL returns null, return null. If SQL returns DBNull, return null.
        /// That is the same behavior we would get from assigning a string field an Object value of null or DBNull.
        /// 
        /// </summary>
        /// <param name="dReader"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public static string getGuid(IDataReader dReader, string column)
        {
            var tmp = dReader[column];
            // A Guid column is rendered with Guid.ToString in its default hyphenated form.
            return Convert.IsDBNull(tmp) ? null : tmp.ToString();
        }
    }
}
