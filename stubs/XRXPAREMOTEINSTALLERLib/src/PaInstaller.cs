// Stand-in for the print agent remote-installer COM library (XRXPAREMOTEINSTALLERLib): instead of
// reading a remote computer's installer database, it reads its own table, one file per computer
// "<host>.xml" (the agent's installer properties, as the library returns them) in the folder the
// appSetting "PaInstallerDirectory" names (default: "PrintAgents" beside the program).
// Results come back as installer error codes in the ref retCode argument (0 = success).
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace XRXPAREMOTEINSTALLERLib
{
    public interface PaInstaller
    {
        void isPrintAgentInstalled(string host, ref int installed);
        void getAgentProperties(string host, ref object msiProperties, ref int retCode);
        void getReportingServer(string host, ref object reportingServer, ref int retCode);
    }

    public class PaInstallerClass : PaInstaller
    {
        // ERROR_UNKNOWN_PRODUCT: the agent is not installed on that computer.
        private const int UnknownProduct = 1605;

        private static string TableFile(string host)
        {
            string dir = ConfigurationManager.AppSettings["PaInstallerDirectory"];
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintAgents");
            return Path.Combine(dir, Path.GetFileName(host ?? string.Empty) + ".xml");
        }

        /// <summary>1 when the computer has an agent in the table, else 0.</summary>
        public void isPrintAgentInstalled(string host, ref int installed)
        {
            installed = File.Exists(TableFile(host)) ? 1 : 0;
        }

        /// <summary>The agent's installer properties as XML text.</summary>
        public void getAgentProperties(string host, ref object msiProperties, ref int retCode)
        {
            string file = TableFile(host);
            if (!File.Exists(file)) { retCode = UnknownProduct; return; }
            msiProperties = File.ReadAllText(file);
            retCode = 0;
        }

        /// <summary>The server the agent reports to (its ReportingServer property).</summary>
        public void getReportingServer(string host, ref object reportingServer, ref int retCode)
        {
            string file = TableFile(host);
            if (!File.Exists(file)) { retCode = UnknownProduct; return; }
            XElement server = XDocument.Load(file).Descendants().FirstOrDefault(e => e.Name.LocalName == "ReportingServer");
            if (server == null) { retCode = UnknownProduct; return; }
            reportingServer = server.Value;
            retCode = 0;
        }
    }
}
