using System;
using System.IO;

namespace InstallerResources
{
    /// <summary>
    /// Fixed product values shared by the installer and its custom actions.
    /// </summary>
    public static class ProductConstants
    {
        /// <summary>Key of the upgrade code in the installer's parameter dictionary.</summary>
        public const string UpgradeCodePropertyName = "UpgradeCode";

        /// <summary>SQL Server versions the product accepts, as SqlServerTests reads them.</summary>
        public const string SupportedSqlServerVersions = "2012,2014,2016,2017,2019";

        public const string IWS_WWW_VDIRNAME = "ObrefenCentreWareWeb";

        public const string CERTIFICATE_ISSUER = "Obrefen Device Manager CA";
        public const string HOST_NAME = "localhost";
        public const string INTERMEDIATE_CHAIN_PEM = "ca-chain.cert.pem";
        public const string NEW_CERT_NAME = "localhost.cert.pfx";

        public static readonly string DefaultCertFolderLocation =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obrefen", "Certificates");

        public const string DefaultNetFrameworkAdvancedServices = ".NET Framework 4.8 Advanced Services";
        public const string HttpActivationServerRegPath = @"SOFTWARE\Microsoft\ServerManager\ServicingStorage\ServerComponentCache\NET-WCF-HTTP-Activation45";
        public const string HttpActivationServeValueName = "InstallState";
        public const string HttpActivationClientRegPath = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\WCF";
        public const string HttpActivationClientValueName = "HTTPActivation";
    }
}
