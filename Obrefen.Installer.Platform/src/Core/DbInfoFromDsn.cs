using System;
using System.Configuration;
using System.Data.SqlClient;
using Microsoft.Win32;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// This class parse SQL Connection string to extract some db connection specific information. 
    /// We heavily rely on SqlConnectionStringBuilder
    /// </summary>
    public class DbInfoFromDsn : LoggingClass
    {
        #region Properties

        // Raw C# connection string builder, 
        // https://msdn.microsoft.com/en-us/library/System.Data.SqlClient.SqlConnectionStringBuilder_properties(v=vs.110).aspx#Anchor_18
        public SqlConnectionStringBuilder SqlBuilder;

        // .Net connection string, https://msdn.microsoft.com/en-us/library/1k8xabz7.aspx
        public String ConnectionString;

        // Server name, optionally with instance name
        public String DataSource;

        // Database name
        public String InitialCatalog;


        #endregion
        /// <summary>
        /// 
        /// </summary>
        /// <param name="ConString">Connection string</param>
        public DbInfoFromDsn(String ConString)
        {
            // The builder throws on malformed input. It also normalizes the string, so
            // ConnectionString may differ in key names and order from what was passed in.
            SqlBuilder = new SqlConnectionStringBuilder(ConString);
            ConnectionString = SqlBuilder.ConnectionString;
            DataSource = SqlBuilder.DataSource;
            InitialCatalog = SqlBuilder.InitialCatalog;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ConfigFile">Configuration file</param>
        /// <param name="XPath">XPath of the node. Example: /configuration/system.web/roleManager</param>
        /// <param name="ConnStringAttributeName">The attribute which contanis conn string</param>
        public DbInfoFromDsn(String ConfigFile, String XPath, String ConnStringAttributeName)
        {
            // This call sets ConnectionString first; the builder then parses it and writes back
            // the normalized form.
            GetDSNFromConfigFile(ConfigFile, XPath, ConnStringAttributeName);
            SqlBuilder = new SqlConnectionStringBuilder(ConnectionString);
            ConnectionString = SqlBuilder.ConnectionString;
            DataSource = SqlBuilder.DataSource;  
            InitialCatalog = SqlBuilder.InitialCatalog;
        }

        public DbInfoFromDsn(RegistryHive hive, String keyPath, String valueName, Boolean x86)
        {
            // A missing value gives an empty string from Convert.ToString, which yields empty
            // DataSource and InitialCatalog instead of an exception.
            object res = Registry.ReadValue(hive, keyPath, valueName, x86);
            SqlBuilder = new SqlConnectionStringBuilder(Convert.ToString(res));
            ConnectionString = SqlBuilder.ConnectionString;
            DataSource = SqlBuilder.DataSource;
            InitialCatalog = SqlBuilder.InitialCatalog;
        }

        private void GetDSNFromConfigFile(String ConfigFile, String XPath, String AttributeName)
        {
            ConnectionString = WebConfigFile.GetSingleNodeAttributeValue(ConfigFile, XPath, AttributeName);
        }
    }
}
