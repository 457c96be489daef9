// Stand-in for the device side of the device-configuration kit (XEROXGETCONFIGLib / XEROXSETCONFIGLib
// COM libraries). No device can be reached here: each device's settings are kept in its own XML
// table file, <store>/<ipAddress>.xml, where <store> is the directory named by the environment
// variable CONFIGKIT_STORE (default: <temp>/ConfigKitDevices). Set writes the request's values
// into the table, Get reads them back.
using System;
using System.IO;
using System.Xml;

namespace ConfigKit
{
    internal static class DeviceStore
    {
        internal static string TablePath(string ipAddress)
        {
            string dir = Environment.GetEnvironmentVariable("CONFIGKIT_STORE");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(Path.GetTempPath(), "ConfigKitDevices");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, ipAddress.Replace(':', '_') + ".xml");
        }

        internal static XmlDocument Load(string ipAddress)
        {
            XmlDocument table = new XmlDocument();
            string path = TablePath(ipAddress);
            if (File.Exists(path))
                table.Load(path);
            else
                table.AppendChild(table.CreateElement("Device"));
            return table;
        }

        /// <summary>The path of a leaf element below the request's root, e.g. "Network/Snmp/Community".</summary>
        internal static string KeyOf(XmlElement leaf)
        {
            string key = leaf.LocalName;
            for (XmlNode n = leaf.ParentNode; n is XmlElement && n.ParentNode is XmlElement; n = n.ParentNode)
                key = n.LocalName + "/" + key;
            return key;
        }

        internal static XmlNodeList Leaves(XmlDocument request)
        {
            return request.SelectNodes("/*//*[not(*)]");
        }

        /// <summary>Checks the account against the table's "Admin" entry (user:password), set with the first Set.</summary>
        internal static bool Authorized(XmlDocument table, string userName, string password)
        {
            XmlElement admin = (XmlElement)table.DocumentElement.SelectSingleNode("Admin");
            return admin == null || admin.InnerText == userName + ":" + password;
        }

        internal static void WriteLog(string logFile, StringWriter log)
        {
            File.WriteAllText(logFile, log.ToString());
        }
    }
}
