// Stand-in for XEROXGETCONFIGLib.GetConfigClass (device-configuration kit COM class): reads the
// settings named in the request XML from the device's table (see DeviceStore) and writes them back
// into the same XML file; one log line per setting, "OK" when it was read.
using System;
using System.IO;
using System.Xml;
using ConfigKit;

namespace XEROXGETCONFIGLib
{
    public class GetConfigClass
    {
        /// <returns>0 when every setting was read, 1 when one or more were not, -1 on a refused account or bad request</returns>
        public int GetConfig(string ipAddress, string userName, string password, string configIni, string xmlFile, string logFile, int flags)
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
                XmlDocument request = new XmlDocument();
                request.Load(xmlFile);
                int missing = 0;
                foreach (XmlElement leaf in DeviceStore.Leaves(request))
                {
                    string key = DeviceStore.KeyOf(leaf);
                    XmlElement stored = (XmlElement)table.DocumentElement.SelectSingleNode("Setting[@key='" + key.Replace("'", "") + "']");
                    if (stored == null)
                    {
                        missing++;
                        log.WriteLine(key + " NOT FOUND");
                        continue;
                    }
                    leaf.InnerText = stored.InnerText;
                    log.WriteLine(key + " OK");
                }
                request.Save(xmlFile);
                return missing == 0 ? 0 : 1;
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
