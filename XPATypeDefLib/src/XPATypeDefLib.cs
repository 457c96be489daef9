using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;

namespace XPATypeDefLib
{
    class XMLSerializerUtils
    {
        public XMLSerializerUtils()
        {
        }

        //Serialization and Deserialization methods
        public static Object DeserializeObject(string objectString, Type type)
        {
            // LoadXml throws on malformed text before the try block in the other overload, so bad
            // XML raises an exception here instead of returning null.
            XmlDocument tempDoc = getAsXmlDocument(objectString);
            return DeserializeObject(tempDoc, type);
        }

        /// <summary>
        /// The bool parameter is not used; it only makes this overload, which loads from a file
        /// path or URI, differ from the one taking XML text.
        /// </summary>
        public static Object DeserializeObject(string pathToString, Type type, bool nothing)
        {
            XmlDocument tempDoc = new XmlDocument();
            tempDoc.XmlResolver = null;
            tempDoc.Load(pathToString);
            return DeserializeObject(tempDoc, type);
        }

        public static XmlDocument getAsXmlDocument(string objectString)
        {
            XmlDocument tempDoc = new XmlDocument();
            tempDoc.XmlResolver = null;
            tempDoc.LoadXml(objectString);

            return tempDoc;

        }

        /// <summary>
        /// Returns null when deserialization fails for any reason; the exception is caught and its
        /// message only kept in a local, so callers must check for null rather than expect an
        /// exception.
        /// </summary>
        public static Object DeserializeObject(XmlDocument objDoc, Type type)
        {
            Object tempObj;
            try
            {
                XmlSerializer xmlSer = new XmlSerializer(type);

                // The document is saved to a stream and read back because XmlSerializer reads from
                // a reader, and the position must be reset to 0 before reading or nothing is
                // found.
                MemoryStream memStr = new MemoryStream();

                objDoc.Save(memStr);

                memStr.Position = 0;

                XmlTextReader reader = new XmlTextReader(memStr);
                // Clearing the resolver keeps the reader from loading external entities or DTDs
                // named in the input.
                reader.XmlResolver = null;

                tempObj = xmlSer.Deserialize(reader);

                return tempObj;
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }

            return null;
        }

        public static string SerializeObject(Object objSerialize)
        {
            // Null becomes an empty string, and a batch built by SerializeCombinedDataAsString
            // simply contributes nothing for it.
            if (objSerialize == null) { return ""; } // if it is null, don't try to serialize
            // Int64 and string are returned as plain text with no XML wrapping, so these results
            // cannot be read back through DeserializeObject.
            if (objSerialize.GetType() == typeof(Int64))
            {
                return ((Int64)objSerialize).ToString();
            }
            else
            {
                if (objSerialize.GetType() == typeof(string))
                {
                    return (string)objSerialize;
                }
            }

            // Values other than null, Int64 and string go through XmlSerializer for their runtime
            // type, which must be public and have a parameterless constructor.
            XmlSerializer xmlSer = new XmlSerializer(objSerialize.GetType());

            MemoryStream memStr = new MemoryStream();

            xmlSer.Serialize(memStr, objSerialize);

            memStr.Seek(0, SeekOrigin.Begin);

            // The serialized text is reloaded into a DOM so only the root element is kept and the
            // XML declaration is left out of the returned string.
            XmlDocument doc = new XmlDocument();

            doc.Load(memStr);

            XmlElement elem = doc.DocumentElement;

            // RemoveAll drops every child, including the declaration; only the root element is
            // appended back, so output starts directly with the root element tag.
            doc.RemoveAll();

            doc.AppendChild(elem);

            return doc.OuterXml;
        }

        // Removes default namespace attributes to make the XML as compact as possible.
        public static void RemoveAllXmlnsAttributes(XmlNode node)
        {
            if (node.NodeType == XmlNodeType.Element)
            {
                XmlElement element = (XmlElement)node;
                element.RemoveAttribute("xmlns:xsi");
                element.RemoveAttribute("xmlns:xsd");
                element.RemoveAttribute("xmlns");

                foreach (XmlNode child in node.ChildNodes)
                {
                    RemoveAllXmlnsAttributes(child);
                }
            }
        }
    }

    public class PrinterConsumableData
    {
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public int Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public int MaxCapacity
        {
            get { return m_MaxCapacity; }
            set { m_MaxCapacity = value; }
        }

        public int Level
        {
            get { return m_Level; }
            set { m_Level = value; }
        }

        public string Colorant
        {
            get { return m_Colorant; }
            set { m_Colorant = value; }
        }

        public string SerialNumber
        {
            get { return m_SerialNumber; }
            set { m_SerialNumber = value; }
        }

        private string m_Name = string.Empty;
        private int m_Type;
        private int m_MaxCapacity;
        private int m_Level;
        private string m_Colorant = string.Empty;
        private string m_SerialNumber = string.Empty;
    }

    public class LocalPrinterMeterData
    {
        public string Manufacturer
        {
            get { return m_Manufacturer; }
            set { m_Manufacturer = value; }
        }

        public string Model
        {
            get { return m_Model; }
            set { m_Model = value; }
        }

        public string SerialNumber
        {
            get { return m_SerialNumber; }
            set { m_SerialNumber = value; }
        }

        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        public string Location
        {
            get { return m_Location; }
            set { m_Location = value; }
        }

        public string AssetNumber
        {
            get { return m_AssetNumber; }
            set { m_AssetNumber = value; }
        }

        public string ConsoleMessage
        {
            get { return m_ConsoleMessage; }
            set { m_ConsoleMessage = value; }
        }

        public int InstalledMemory
        {
            get { return m_InstalledMemory; }
            set { m_InstalledMemory = value; }
        }

        public string FirmWareVersion
        {
            get { return m_FirmWareVersion; }
            set { m_FirmWareVersion = value; }
        }

        public int Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        public string Error
        {
            get { return m_Error; }
            set { m_Error = value; }
        }

        public long TotalPages
        {
            get { return m_TotalPages; }
            set { m_TotalPages = value; }
        }

        public long BlackImpressions
        {
            get { return m_BlackImpressions; }
            set { m_BlackImpressions = value; }
        }

        public long ColorImpressions
        {
            get { return m_ColorImpressions; }
            set { m_ColorImpressions = value; }
        }

        public string PrintServerName
        {
            get { return m_PrintServerName; }
            set { m_PrintServerName = value; }
        }

        public string QueueName
        {
            get { return m_QueueName; }
            set { m_QueueName = value; }
        }

        public int QueueStatus
        {
            get { return m_QueueStatus; }            
            set { m_QueueStatus = value; }
        }

        public string PortName
        {
            get { return m_PortName; }
            set { m_PortName = value; }
        }

        public string DriverName
        {
            get { return m_DriverName; }            
            set { m_DriverName = value; }
        }

        public DateTime MeterReadDateTime
        {
            get { return m_MeterReadDateTime; }          
            set { m_MeterReadDateTime = value; }
        }

        /// <summary>
        /// A reading made by the public constructor starts with an empty list; the setter can
        /// replace it, including with null.
        /// </summary>
        public List<PrinterConsumableData> Consumables
        {
            get { return m_Consumables; }
            set { m_Consumables = value; }
        }

        /// <summary>
        /// Throws if Consumables has been set to null.
        /// </summary>
        public int NumConsumables
        {
            get { return m_Consumables.Count; }
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException unless 0 &lt;= index &lt; NumConsumables.
        /// </summary>
        public PrinterConsumableData GetConsumableData(int index)
        {
            return m_Consumables[index];
        }

        public void AddConsumableData(PrinterConsumableData consumableData)
        {
            m_Consumables.Add(consumableData);
        }

        public void ClearConsumableData()
        {
            m_Consumables.Clear();
        }

        public string SerializeAsString()
        {
            return XMLSerializerUtils.SerializeObject(this);
        }

        public byte[] SerializeAsByteArray()
        {
            // UTF-8 is used both here and in Deserialize(byte[]), so the two sides must keep the
            // same encoding.
            return UTF8Encoding.UTF8.GetBytes(SerializeAsString());
        }

        public static LocalPrinterMeterData Deserialize(string data)
        {
            return (LocalPrinterMeterData)XMLSerializerUtils.DeserializeObject(data, typeof(LocalPrinterMeterData));
        }

        public static LocalPrinterMeterData Deserialize(byte[] data)
        {
            return Deserialize(UTF8Encoding.UTF8.GetString(data));
        }

        public static string SerializeCombinedDataAsString(List<LocalPrinterMeterData> combinedData)
        {
            // The batch is one AllLocalPrinterMeterData root holding each reading's root element
            // in list order; an empty list gives an empty root.
            XmlDocument combinedDataXml = new XmlDocument();
            XmlElement root = combinedDataXml.CreateElement("AllLocalPrinterMeterData");
            combinedDataXml.AppendChild(root);

            string xml = string.Empty;
            foreach (LocalPrinterMeterData data in combinedData)
            {
                // Each item is added without an XML declaration, which is why SerializeObject
                // strips it; a declaration inside InnerXml would be rejected.
                xml += data.SerializeAsString();
            }

            // InnerXml parses the joined text, so it throws if the pieces do not form well-formed
            // XML.
            root.InnerXml = xml;

            return combinedDataXml.OuterXml;
        }

        public static byte[] SerializeCombinedDataAsByteArray(List<LocalPrinterMeterData> combinedData)
        {
            return UTF8Encoding.UTF8.GetBytes(SerializeCombinedDataAsString(combinedData));
        }

        public static List<LocalPrinterMeterData> DeserializeCombinedData(string combinedData)
        {
            List<LocalPrinterMeterData> localPrinterMeterData = new List<LocalPrinterMeterData>();

            XmlDocument combinedDataXml = new XmlDocument();
            combinedDataXml.XmlResolver = null;
            combinedDataXml.LoadXml(combinedData);
            
            XmlNodeReader xmlReader = new XmlNodeReader(combinedDataXml);

            // The first Read lands on the root element, the second on its first child, which may
            // be whitespace or an end tag for an empty root.
            xmlReader.Read();
            xmlReader.Read();//Move over the outer root xml

            while (!xmlReader.EOF)
            {
                // Only elements named LocalPrinterMeterData are taken; any other node is skipped,
                // so unrelated content in the batch is ignored.
                if (xmlReader.NodeType.Equals(XmlNodeType.Element))
                {
                    if (xmlReader.Name.Equals("LocalPrinterMeterData"))
                    {
                        // ReadOuterXml also moves the reader past the element, so the loop moves
                        // forward without calling Read.
                        localPrinterMeterData.Add(Deserialize(xmlReader.ReadOuterXml()));
                    }
                    else
                    {
                        xmlReader.Skip();
                    }
                }
                else
                {
                    xmlReader.Skip();
                }
            }

            return localPrinterMeterData;
        }

        public static List<LocalPrinterMeterData> DeserializeCombinedData(byte[] data)
        {
            return DeserializeCombinedData(UTF8Encoding.UTF8.GetString(data));
        }

        /// <summary>
        /// Calls to this method are only compiled when XPA_TYPE_DEF_LIB_TEST is defined; elsewhere
        /// they are removed along with their arguments.
        /// </summary>
        [Conditional("XPA_TYPE_DEF_LIB_TEST")]
        public static void TestEqual(LocalPrinterMeterData data1, LocalPrinterMeterData data2)
        {
            bool testPassed = false;

            // Consumables are compared in index order, so the same items in a different order
            // count as not equal.
            if (data1.m_Manufacturer == data2.m_Manufacturer
             && data1.m_Model == data2.m_Model
             && data1.m_SerialNumber == data2.m_SerialNumber
             && data1.m_Description == data2.m_Description
             && data1.m_Location == data2.m_Location
             && data1.m_AssetNumber == data2.m_AssetNumber
             && data1.m_ConsoleMessage == data2.m_ConsoleMessage
             && data1.m_InstalledMemory == data2.m_InstalledMemory
             && data1.m_FirmWareVersion == data2.m_FirmWareVersion
             && data1.m_Status == data2.m_Status
             && data1.m_Error == data2.m_Error
             && data1.m_TotalPages == data2.m_TotalPages
             && data1.m_BlackImpressions == data2.m_BlackImpressions
             && data1.m_ColorImpressions == data2.m_ColorImpressions
             && data1.m_PrintServerName == data2.m_PrintServerName
             && data1.m_PortName == data2.m_PortName
             && data1.m_DriverName == data2.m_DriverName
             && data1.m_QueueName == data2.m_QueueName
             && data1.m_QueueStatus == data2.m_QueueStatus
             && data1.m_MeterReadDateTime == data2.m_MeterReadDateTime
             && data1.NumConsumables == data2.NumConsumables)
            {
                bool wasEqual = true;

                for (int i = 0; i < data1.NumConsumables; i++)
                {
                    PrinterConsumableData subData1 = data1.GetConsumableData(i);
                    PrinterConsumableData subData2 = data2.GetConsumableData(i);

                    if (subData1.Colorant != subData2.Colorant
                     || subData1.Level != subData2.Level
                     || subData1.MaxCapacity != subData2.MaxCapacity
                     || subData1.Name != subData2.Name
                     || subData1.SerialNumber != subData2.SerialNumber
                     || subData1.Type != subData2.Type)
                    {
                        wasEqual = false;
                        break;
                    }
                }

                testPassed = wasEqual; 
            }

            if (!testPassed)
            {
                throw new Exception("Objects not equivalent");
            }
        }

        /// <summary>
        /// Used by XmlSerializer; readings made this way get their Consumables list only from the
        /// XML, so it is null if the XML leaves it out.
        /// </summary>
        private LocalPrinterMeterData()
        {
        }

        public LocalPrinterMeterData(string queueName)
        {
            m_QueueName = queueName;
            m_Consumables = new List<PrinterConsumableData>();
        }

        private string m_Manufacturer = string.Empty;
        private string m_Model = string.Empty;
        private string m_SerialNumber = string.Empty;
        private string m_Description = string.Empty;
        private string m_Location = string.Empty;
        private string m_AssetNumber = string.Empty;
        private string m_ConsoleMessage = string.Empty;
        private int m_InstalledMemory;
        private string m_FirmWareVersion = string.Empty;
        private int m_Status;
        private string m_Error = string.Empty;
        private long m_TotalPages;
        private long m_BlackImpressions;
        private long m_ColorImpressions;
        private string m_PrintServerName = string.Empty;
        private string m_PortName = string.Empty;
        private string m_DriverName = string.Empty;
        private string m_QueueName = string.Empty;
        private int m_QueueStatus;
        /// <summary>
        /// Defaults to the local time the object is created, so a reading that sets no time carries
        /// its creation time.
        /// </summary>
        private DateTime m_MeterReadDateTime = DateTime.Now;
        private List<PrinterConsumableData> m_Consumables;
    }
}
