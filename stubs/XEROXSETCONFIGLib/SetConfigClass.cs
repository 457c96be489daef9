// Stand-in for XEROXSETCONFIGLib.SetConfigClass (device-configuration kit COM class): writes the
// settings of the request XML into the device's table (see DeviceStore); one log line per setting,
// "OK" when it was written.
using System;
using System.IO;
using System.Xml;
using ConfigKit;

namespace XEROXSETCONFIGLib
{
    public class SetConfigClass
    {
        /// <returns>0 when the settings were written, -1 on a refused account or bad request</returns>
        public int SetConfig(string ipAddress, string userName, string password, string configIni, string xmlFile, string logFile, int flags)
        {
            StringWriter log = new StringWriter();
            try
            {
                XmlDocument table = DeviceStore.Load(ipAddress);
                if (!DeviceStore.Authorized(table, userName, password))
                {
                    log.WriteLine(ipAddress + " login FAILED");
                    return -1;
                }
                if (table.DocumentElement.SelectSingleNode("Admin") == null)
                {
                    XmlElement admin = table.CreateElement("Admin");
                    admin.InnerText = userName + ":" + password;
                    table.DocumentElement.AppendChild(admin);
                }
                XmlDocument request = new XmlDocument();
                request.Load(xmlFile);
                foreach (XmlElement leaf in DeviceStore.Leaves(request))
                {
                    string key = DeviceStore.KeyOf(leaf);
                    XmlElement stored = (XmlElement)table.DocumentElement.SelectSingleNode("Setting[@key='" + key.Replace("'", "") + "']");
                    if (stored == null)
                    {
                        stored = table.CreateElement("Setting");
                        stored.SetAttribute("key", key);
                        table.DocumentElement.AppendChild(stored);
                    }
                    stored.InnerText = leaf.InnerText;
                    log.WriteLine(key + " OK");
                }
                table.Save(DeviceStore.TablePath(ipAddress));
                return 0;
            }
            catch (XmlException ex)
            {
                log.WriteLine("request FAILED " + ex.Message);
                return -1;
            }
            finally
            {
                DeviceStore.WriteLog(logFile, log);
            }
        }
    }
}
