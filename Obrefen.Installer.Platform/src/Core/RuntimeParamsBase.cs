using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using Obrefen.Installer.Platform.InfoLogging;
using System.Xml.Serialization;
using Microsoft.Win32;
using Obrefen.Installer.Platform.Core.Extensions;

namespace Obrefen.Installer.Platform.Core {
    /// <summary>
    /// The XML root is named XmlParametersDictionary whatever the class is called, so files written
    /// by subclasses keep the same root element.
    /// </summary>
    [XmlRoot("XmlParametersDictionary")]
    public class RuntimeParamsBase {
        #region --properties--
        public bool CreateNewDatabase { get; set; }
        public string DatabaseDeltaVersion { get; set; }
        public string DatabaseName { get; set; }
        public string DatabaseServer { get; set; }
        public string InstallationDirectory { get; set; }
        public int InstallationLcid { get; set; }
        public bool IsUpgrade { get; set; }
        public string LogFilePath { get; set; }
        public bool NamedDbInstanceExists { get; set; }
        public string ProductName { get; set; }
        public string ProductShortName { get; set; }
        public string ProductVersion { get; set; }
        public string PreviousDatabaseName { get; set; }
        public string PreviousDatabaseServer { get; set; }
        public string PreviousDatabaseVersion { get; set; }
        public string SetupExeDirectory { get; set; }
        public bool SilentInstall { get; set; }
        public string TempDirectoryPath { get; set; }
        public string UpgradeCode { get; set; }
        public ProductTests.UpgradeType UpgradeType { get; set; }
        public string UpgradeUtilsZipFile { get; set; }
        public bool UseX86Registry { get; set; }
        public string WebSiteName { get; set; }
 
        public bool IsAdminInstall { get; set; }

        #endregion --properties--

        #region --serialization methods--
        /// <summary>
        /// Serialize this object to an XML string.
        /// </summary>
        /// <returns></returns>
        public string ToXml()
        {
            // Serializing GetType() rather than RuntimeParamsBase means subclass properties are
            // written too, and Read<T> must then be given that same subclass type.
            var serializer = new XmlSerializer(this.GetType());
            var settings = new XmlWriterSettings()
            {
                Encoding = new UnicodeEncoding(false, true), //--note: XmlWriter class will NOT allow this to be null as in 'Encoding = null'--

                Indent = true,
                OmitXmlDeclaration = false
            };
            using (var textWriter = new StringWriter())
            {
                using (var xmlWriter = XmlWriter.Create(textWriter, settings))
                {
                    serializer.Serialize(xmlWriter, this);
                    // Reading the text inside the XmlWriter's using works here, because Serialize
                    // on an XmlWriter flushes when it finishes.
                    return textWriter.ToString();
                }
            }
        }
        /// <summary>
        /// Serialize this object to the specified XML File.
        /// </summary>
        /// <param name="xmlFilePath"></param>
        public void Save(string xmlFilePath, bool overwriteExistingFile = true, bool useX86Registry = false, bool encryptXml = true)
        {
            if (String.IsNullOrWhiteSpace(xmlFilePath))
            {
                throw new ArgumentNullException("xmlFilePath", "An 'xmlFilePath' value is required, but was not supplied.");
            }

            string xml = this.ToXml();

            if (encryptXml)
            {
                // The same text, encrypted or plain, goes both to the file and to the registry, so
                // both copies must be read back with the same isEncrypted setting.
                xml = Crypt2.encryptString(xml);
            }

            if (!String.IsNullOrWhiteSpace(xml))
            {
                //--if file exists and overwriting is not allowed, throw an exception--
                if (File.Exists(xmlFilePath) && !overwriteExistingFile)
                {
                    throw new ArgumentException(String.Format("The XML File '{0}' already exists, and the '{1}' argument value prevents file overwrite.", xmlFilePath, "overwriteExistingFile"));
                }

                //--we'll wrap anything that might occur in an exception--
                try
                {
                    //--on the first install, we will not likely yet have the file, so we need to opt to create it--
                    //--if it exists, we know we don't need to create it, and will just utilize the 'existing' path setting--
                    if (!File.Exists(xmlFilePath))
                    {
                        FileInfo fi = new FileInfo(xmlFilePath);
                        // Creates the parent folder chain only. Creating a folder that already
                        // exists does nothing.
                        fi.Directory.Create(); //--make this directory if it does not already exist--
                    }

                    File.WriteAllText(xmlFilePath, xml);
                }
                catch (Exception saveXmlToDiskException)
                {
                    throw new AggregateException(String.Format("Failed to save Runtime Parameters to the file '{0}' due to an exception: {1}.", xmlFilePath, saveXmlToDiskException.Message), saveXmlToDiskException);
                }
            }
            else {
                throw new FormatException(string.Format("Failed to generate Runtime Parameters XML from the type '{0}'.", GetType()));
            }

            // The registry copy is written only after the file write has succeeded, under this
            // object's UpgradeCode. An empty UpgradeCode here means Read must be given the same
            // value.
            ProductRegistry.WriteValue("RuntimeParameters", xml, UpgradeCode, useX86Registry);
        }
        /// <summary>
        /// Read the contents of a given Xml File, and de-serialize it from XML into an object of a given type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xmlFilePath"></param>
        /// <returns></returns>
        public T Read<T>(string xmlFilePath, string upgradeCode, bool useX86Registry = false, bool deleteRegAfterRead = false, bool isEncrypted = true)
        {
            // The file is tried first. Any failure there, whether missing, unreadable, failed
            // decryption or bad XML, is swallowed and the registry copy is used.
            if (String.IsNullOrWhiteSpace(xmlFilePath))
            {
                throw new ArgumentNullException("xmlFilePath", "An XML File Path is required to read Runtime Parameters from an XML File, but was not specified.");
            }
           string readXml;
           try
           {
            
            if (File.Exists(xmlFilePath))
            {
           
                if (isEncrypted)
                {
                    readXml = Crypt2.decryptString(File.ReadAllText(xmlFilePath));
                }
                else
                {
                    readXml = File.ReadAllText(xmlFilePath);
                }
                using (TextReader textReader = new StringReader(readXml))
                using (XmlReader xmlReader = XmlReader.Create(textReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(T));
                    return (T)deserializer.Deserialize(xmlReader);
                }
            } 
           }
	        catch { } //--catch all exceptions--
            
            //--otherwise, read from registry--
            string registryXml = ProductRegistry.ReadValue("RuntimeParameters", upgradeCode, useX86Registry, deleteRegAfterRead);

            if (isEncrypted)
            {
                registryXml = Crypt2.decryptString(registryXml);
            }

            using (TextReader registryReader = new StringReader(registryXml))
            using (XmlReader registryXmlReader = XmlReader.Create(registryReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                XmlSerializer regDeserializer = new XmlSerializer(typeof(T));
                return (T)regDeserializer.Deserialize(registryXmlReader);
            }
        }

        /// <summary>
        /// Lists every public property as "Name = value" on its own line, null showing as empty.
        /// </summary>
        public override string ToString()
        {
            StringBuilder output = new StringBuilder();
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(this))
            {
                string propertyName = property.Name;
                object propertyValue = property.GetValue(this);
                output.AppendLine(String.Format("{0} = {1}", propertyName, propertyValue));
            }
            return output.ToString();
        }
        public void DumpToLog(ILogger log)
        {
            log.OutputImportant("Runtime Parameter Values:");
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(this))
            {
                string propertyName = property.Name;
                object propertyValue = property.GetValue(this);
                log.Output(String.Format("[Runtime Parameter] {0} = {1}", propertyName, propertyValue));
            }
        }


        #endregion --serialization methods--
    }

}
