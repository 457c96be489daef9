using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Xml;
using Obrefen.ZendeNex.Utility.DTOs.Auth;

namespace Obrefen.ZendeNex.Utility.Helpers
{
    /// <summary>
    /// Endpoint builders put the given address into the URL as is, so the caller must supply a bare
    /// host or IP without a scheme.
    /// </summary>
    public class Helper
    {
        #region Web Service Endpoints
        /// <summary>
        /// This method gets the Web resource for  deploying the VCC SEDONA bundle.
        /// </summary>
        /// <param name="ipAddress">Printer Ip address</param>
        /// <returns>endPoint</returns>
        public static string GetVccBundleEndPoint(string ipAddress)
        {
            return $"http://{ipAddress}/webservices/vcc/bundles";
        }

        /// <summary>
        /// This method gets the Web resource for exporting the VCC settings.
        /// </summary>
        /// <param name="ipAddress">Printer Ip address</param>
        /// <returns>endPoint</returns>
        public static string GetVccBundleExportSettingsEndPoint(string ipAddress)
        {
            return $"http://{ipAddress}/webservices/vcc/exportSettings";
        }

        #region Auth and permission

        /// <summary>
        /// This method gets the authentication token
        /// </summary>
        /// <param name="ipAddress">Printer Ip</param>
        /// <returns></returns>
        public static string GetBearerTokenEndPoint(string ipAddress)
        {
            // This is the only endpoint here built with https, so the session request goes over
            // TLS while every other endpoint uses plain http.
            return $"https://{ipAddress}/webservices/auth/session";
        }

        /// <summary>
        /// Method to get the user details
        /// </summary>
        /// <param name="ipAddress">Printer ip</param>
        /// <returns></returns>
        public static string GetUserDetailEndPoint(string ipAddress)
        {
            return $"http://{ipAddress}/webservices/auth/config/local/userpass";
        }

        /// <summary>
        /// Method to update the user details
        /// </summary>
        /// <param name="ipAddress">Printer ip</param>
        /// <param name="id">Id</param>
        /// <returns></returns>
        public static string UpdateUserDetailEndPoint(string ipAddress, string id)
        {
            return $"http://{ipAddress}/webservices/auth/config/local/userpass/{id}";
        }
        #endregion

        #region Certificate endpoint
        /// <summary>
        /// This method gets the Web resource for createing the certificate
        /// </summary>
        /// <param name="ipAddress">Printer Ip address</param>
        /// <returns></returns>
        public static string GetDefaultCertEndPoint(string ipAddress)
        {
            return $"http://{ipAddress}/webservices/cert/device_certs_settings";
        }

        /// <summary>
        /// Method to get the certificate detail
        /// </summary>
        /// <param name="ipAddress">Printer ip address</param>
        /// <param name="id">cert id</param>
        /// <returns></returns>
        public static string GetCertDetailEndPoint(string ipAddress, string id)
        {
            return $"http://{ipAddress}/webservices/cert/device_certs/{id}";
        }

        /// <summary>
        /// Method to get the endpoint for deleting the default certificate
        /// </summary>
        /// <param name="ipAddress">Printer Ip address</param>
        /// <returns></returns>
        public static string GetDefaultCertDeleteEndPoint(string ipAddress)
        {
            return $"http://{ipAddress}/webservices/cert/device_certs/default";
        }

        #endregion

        #region Permission Endpoint

        /// <summary>
        /// This method gets the Web resource for user permission list
        /// </summary>
        /// <param name="ipAddress">Printer Ip address</param>
        /// <returns></returns>
        public static string GetPermissionListEndPoint(string ipAddress)
        {
            return $"http://{ipAddress}/webservices/auth/config/local/groups/public";
        }
        /// <summary>
        /// This method gets the Web resource for all device permission list
        /// </summary>
        /// <param name="ipAddress">Printer Ip address</param>
        /// <returns></returns>
        public static string GetAllPermissionListEndPoint(string ipAddress)
        {
            return $"http://{ipAddress}/webservices/auth/config/permissions";
        }

        #endregion

        #endregion

        #region BundlePath

        /// <summary>
        /// This method gets the Path for bundle xml file.
        /// </summary>
        /// <returns></returns>
        public static string GetBundlePath()
        {
            string appDataPath = AppDomain.CurrentDomain.BaseDirectory;
            // When running from a build output folder, everything from the last \bin\ onward is
            // cut off so the data folder sits beside the project, not inside bin.
            var lastPos = appDataPath.LastIndexOf(@"\bin\");
            // The check is greater than zero, so a path that begins with \bin\ is left unchanged.
            if (lastPos > 0)
            {
                appDataPath = appDataPath.Remove(lastPos);
            }
            string directorySeparator = System.IO.Path.DirectorySeparatorChar.ToString();
            string altDirectorySeparator = System.IO.Path.AltDirectorySeparatorChar.ToString();
            // Only one separator is added when neither kind ends the path, so the folder is never
            // joined with a doubled separator.
            if (!appDataPath.EndsWith(directorySeparator) && !appDataPath.EndsWith(altDirectorySeparator))
                appDataPath += directorySeparator;
            // This literal matches Constants.BundlePath, so a change to one must be made to the
            // other.
            return appDataPath + @"data\SedonaBundleXmlFiles";
        }

        #endregion

        #region XML Bundle

        /// <summary>
        /// This method would store a XML file in a path and then compress it to a zipped file.
        /// </summary>
        public static BundleDetailsDto GenerateBundleXml(string name, string description, List<DeviceSettingsDto> deviceSettings, bool isExportSetting = false)
        {
            try
            {
                XmlDocument doc = new XmlDocument();

                //xml declaration is recommended, but not mandatory
                XmlNode declaration = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                doc.AppendChild(declaration);

                //create the root node
                XmlNode root = doc.CreateElement("bundle");
                doc.AppendChild(root);
                XmlNode bundleInfo = doc.CreateElement("bundleInfo");
                root.AppendChild(bundleInfo);
                XmlNode bundleName = doc.CreateElement("name");
                bundleName.AppendChild(doc.CreateTextNode(name));
                bundleInfo.AppendChild(bundleName);
                XmlNode bundleDescription = doc.CreateElement("description");
                bundleDescription.AppendChild(doc.CreateTextNode(description));
                bundleInfo.AppendChild(bundleDescription);
                XmlNode innerRoot = doc.CreateElement("deviceSettings");
                root.AppendChild(innerRoot);
                foreach (var device in deviceSettings)
                {
                    XmlNode deviceSetting = doc.CreateElement("setting");
                    XmlAttribute attribute = doc.CreateAttribute("name");
                    attribute.Value = device.SettingName;
                    deviceSetting.Attributes.SetNamedItem(attribute);
                    // Only the Port9100 setting gets an index attribute, and a null Index leaves
                    // that attribute empty.
                    if (device.SettingName == Constants.DeviceSettingNames.Port9100)
                    {
                        XmlAttribute settingIndex = doc.CreateAttribute("index");
                        settingIndex.Value = device.Index;
                        deviceSetting.Attributes.SetNamedItem(settingIndex);
                    }
                    // Export requests list setting names only, so values are left out of the XML.
                    if (!isExportSetting)
                    {
                        deviceSetting.AppendChild(doc.CreateTextNode(device.SettingValue));
                    }
                    innerRoot.AppendChild(deviceSetting);
                }
                // Export settings return the XML as text, while other requests write it to disk
                // and zip it.
                if (!isExportSetting)
                {
                    string path = GetBundlePath();

                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                    // New GUID names keep concurrent calls from overwriting each other's files,
                    // and the xml file is never deleted here.
                    string xmlFileName = string.Format("{0}_bundle.xml", Guid.NewGuid());
                    doc.Save(System.IO.Path.Combine(path, xmlFileName));

                    // The zip gets its own GUID, so its name does not match the xml name.
                    string zipFileName = string.Format("{0}_bundle.zip", Guid.NewGuid());

                    return new BundleDetailsDto
                    {
                        ZipFilePath = CompressFile(path, xmlFileName, zipFileName),
                        FilePath = System.IO.Path.Combine(path, xmlFileName),
                        IsSuccess = true
                    };
                }
                return new BundleDetailsDto()
                {
                    IsSuccess = true,
                    BundleXML = GetXMLAsString(doc)
                };
            }
            catch (Exception ex)
            {
                // Any failure while building or saving is returned in the DTO, not thrown.
                return new BundleDetailsDto()
                {
                    IsSuccess = false,
                    Exception = ex
                };
            }

        }

        /// <summary>
        /// This method compresses a file in a path to a zipped file.
        /// </summary>
        public static string CompressFile(string filePath, string fileName, string zipName = "bundle.zip", string bundleFileName = "bundle.xml")
        {
            try
            {
                // Create mode throws when the zip already exists, and that error, like any other,
                // becomes a null return.
                using (var zip = System.IO.Compression.ZipFile.Open(System.IO.Path.Combine(filePath, zipName), System.IO.Compression.ZipArchiveMode.Create))
                {
                    // Inside the archive the entry is always named bundleFileName, bundle.xml by
                    // default, whatever the source file is called.
                    zip.CreateEntryFromFile(System.IO.Path.Combine(filePath, fileName), bundleFileName);
                }
                return System.IO.Path.Combine(filePath, zipName);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// This method would create a string from a XmlDocument 
        /// </summary>
        private static string GetXMLAsString(XmlDocument xmlDoc)
        {
            var stringWriter = new System.IO.StringWriter();
            // XmlTextWriter writes the document's own UTF-8 declaration even though a StringWriter
            // is UTF-16.
            var xmlTextWriter = new XmlTextWriter(stringWriter);
            xmlDoc.WriteTo(xmlTextWriter);
            return stringWriter.ToString();
        }
        #endregion
    }
}
