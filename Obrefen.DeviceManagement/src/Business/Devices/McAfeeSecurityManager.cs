using System;
using System.Linq;
using Obrefen.DeviceManagement.Data;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Obrefen.DeviceManagement.Entities.Security;
using Obrefen.DeviceManagement.Data.SQL;
using System.Xml.Schema;
using System.IO.Compression;
using Obrefen.DeviceManagement.Data.GlobalSettings;
using System.Web;

namespace Obrefen.DeviceManagement.Business.Devices
{
    /// <summary>
    /// Class that Interact with XDO Database--BreachItems
    /// </summary>
    public class McAfeeSecurityManager
    {
        /// <summary>
        /// Handler that receives a security breach notification
        /// </summary>
        /// <param name="alertInfo"></param>
        public delegate void SecurityBreachHandler(AlertInfoEventArgs alertInfo);

        /// <summary>
        /// event that notifies a security breach has taken place
        /// </summary>
        public event SecurityBreachHandler OnSecurityBreach;

        /// <summary>
        /// Copies an already-parsed breach item field by field into a new row and saves it at once.
        /// No schema check and no event are raised on this path.
        /// </summary>
        public static void SecurityEvent(Entities.Security.BreachNotifyItem breachNotifyItem)
        {
            var vars = new XDMObjectsDataContext();
            var breachItem = new Data.SQL.BreachNotifyItem();
            breachItem.bni_breachDateTime = breachNotifyItem.BreachDate;
            breachItem.bni_macAddress = breachNotifyItem.MacAddress;
            breachItem.bni_objectTamperedWith = breachNotifyItem.ObjectTamperedWith;
            breachItem.bni_processName = breachNotifyItem.ProcessName;
            breachItem.bni_tamperingType = breachNotifyItem.TamperingType;
            breachItem.bni_userName = breachNotifyItem.UserName;
            vars.BreachNotifyItems.InsertOnSubmit(breachItem);
            vars.SubmitChanges();
        }

        #region McAfee Security Data
        /// <summary>
        /// Publishes a security event received as xml and stores it as a breach item
        /// </summary>
        /// <param name="xmlData"></param>
        public void SecurityEvent(string xmlData)
        {
            var breachNotifyItemManager = new XDMObjectsDataContext();
            var isMFP = false;

            string oldText = "<SecurityEventItemPayload>";
            string newText = "<SecurityEventItemPayload xmlns=\"http://www.obrefen.com/webservices/SecurityEvent/1\" xmlns:se=\"http://www.obrefen.com/webservices/SecurityEvent/1\">";

            // The incoming payload has no namespace on its root element. Putting the service
            // namespace on it lets it match the schema and the serializer type. Only the exact
            // bare tag is replaced, so a root element that already has attributes is left as it
            // is.
            xmlData = xmlData.Replace(oldText, newText);

            // This throws if the XML cannot be deserialized, before any event is raised or any row
            // is written.
            var itemLoad = McAfeeSecurityManager.DeserializeToXML(xmlData);

            var e = new AlertInfoEventArgs(itemLoad);
            // Handlers run synchronously before the row is stored, so an exception thrown in a
            // handler stops the insert.
            if (OnSecurityBreach != null)
            {
                OnSecurityBreach(e);
            }

            var breachItem = new Data.SQL.BreachNotifyItem();
            try
            {
                // A MAC address counts as an MFP only when a printer with that MAC (colons
                // removed) also has a sysObjectID under this prefix. Anything else takes the plain
                // date path below.
                var _printers = from p in breachNotifyItemManager.printers where (p.p_sysObjectID.StartsWith("1.3.6.1.4.1.253.8.62.1.34.") && p.p_macAddress == itemLoad.MACAddress.Replace(":", "")) select new { p.p_ipAddress, p.p_model };
                if (_printers.FirstOrDefault() != null)
                    isMFP = true;

                if (isMFP)
                {
                    // For MFPs, only the first 10 date characters and the first 8 time characters
                    // are kept. For example, "2015-03-04..." and "12:30:45.123" become "2015-03-04
                    // 12:30:45". A shorter string throws here and the date ends up null.
                    var n_date = itemLoad.SecurityEventDate.Substring(0, 10);
                    var n_time = itemLoad.SecurityEventTime.Substring(0, 8);

                    if (!string.IsNullOrEmpty(n_date) && !string.IsNullOrEmpty(n_time))
                    {
                        breachItem.bni_breachDateTime = Convert.ToDateTime(n_date + " " + n_time);

                    }
                    else
                    {
                        breachItem.bni_breachDateTime = null;
                    }
                }
                else
                    breachItem.bni_breachDateTime = Convert.ToDateTime(itemLoad.SecurityEventDate + " " + itemLoad.SecurityEventTime);
            }
            catch (FormatException)
            {
                breachItem.bni_breachDateTime = null;
            }
            catch (NotImplementedException)
            {
                breachItem.bni_breachDateTime = null;
            }
            catch (NotSupportedException)
            {
                breachItem.bni_breachDateTime = null;
            }
            catch (Exception)
            {
                breachItem.bni_breachDateTime = null;
            }

            // Colons are stripped so the stored MAC matches the format used in the printer lookup
            // above.
            breachItem.bni_macAddress = itemLoad.MACAddress.Replace(":", "");
            breachItem.bni_objectTamperedWith = itemLoad.ObjectTamperedWith;
            breachItem.bni_processName = itemLoad.ProcessName;
            breachItem.bni_tamperingType = itemLoad.TamperingType;
            breachItem.bni_userName = itemLoad.UserName;

            breachNotifyItemManager.BreachNotifyItems.InsertOnSubmit(breachItem);

            breachNotifyItemManager.SubmitChanges();
        }
        /// <summary>
        /// Extract an xml file as security breach event (7a)
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static SecurityEventItemPayload DeserializeToXML(string data)
        {
            XmlSerializer xs = new XmlSerializer(typeof(SecurityEventItemPayload));
            StringReader sr = new StringReader(data);
            XmlSchemaSet sc = new XmlSchemaSet();

            // The schema file is loaded from the folder of the executing assembly, so the XSD must
            // be deployed next to the DLL.
            string codeBase = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
            UriBuilder uri = new UriBuilder(codeBase);
            string path = Uri.UnescapeDataString(uri.Path);
            var schemaPathPrefix = Path.GetDirectoryName(path);

            sc.Add(null, Path.Combine(schemaPathPrefix, "SecurityEventItemPayload.xsd"));

            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            settings.Schemas = sc;
            // This handler does nothing, so schema validation errors and warnings are ignored
            // rather than thrown.
            settings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);
            XmlReader sreader = XmlReader.Create(sr, settings);

            SecurityEventItemPayload securityEventItemPayload = xs.Deserialize(sreader) as SecurityEventItemPayload;
            sreader.Close();
            sr.Close();
            return securityEventItemPayload;
        }

        /// <summary>
        /// Intentionally empty. With a handler attached, the reader does not throw on validation
        /// failures.
        /// </summary>
        private static void ValidationCallBack(object sender, ValidationEventArgs args)
        {
        }

        #endregion
    }
}
