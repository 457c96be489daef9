using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Obrefen.CWW.CWWLib.Interfaces;
using Obrefen.CWW.CWWLib.Soap;

namespace Obrefen.CWW.CWWLib.EIP
{
    public class DeviceInformation : IDeviceInformation
    {
        public Display Display { get; set; }

        /// <summary>
        /// Sends GetDeviceInformation to the device over HTTP and parses its display size. Display
        /// stays null when no display element is found.
        /// </summary>
        public DeviceInformation GetDeviceInformationRequest(string ip)
        {
            string uri = this.GetDeviceInformationUri(ip);
            ISoapMessage soapMsg = this.GetDeviceInformationSoapMessage(uri);
            WebRequest webRequest = CreateSoapRequest(soapMsg);
            string soapResult = InvokeSoapRequest(webRequest, soapMsg);

            return this.ParseSoapResult(soapResult);
        }

        /// <summary>
        /// These are the only canvas sizes that ScreenSizeSupported will match, given as width and
        /// height.
        /// </summary>
        public List<CanvasSize> SupportedScreenSizes()
        {
            List<CanvasSize> listSupported = new List<CanvasSize>();

            //iGen
            listSupported.Add(new CanvasSize(480, 800));

            //Versalink, AltaLink, Baltic
            listSupported.Add(new CanvasSize(600, 800));

            //Versant 4
            listSupported.Add(new CanvasSize(600, 1024));

            return listSupported;
        }

        private ISoapMessage GetDeviceInformationSoapMessage(string uri)
        {
            ISoapMessage soapMsg = new SoapMessage();
            soapMsg.ContentType = "text/xml;charset=utf-8";
            soapMsg.ContentXml = this.GetDeviceInformationSoapContentXml();
            soapMsg.Credentials = null;
            soapMsg.Method = "POST";
            soapMsg.SoapAction = "http://www.printvendor.example/webservices/office/device_configuration/1/GetDeviceInformation";
            soapMsg.Uri = uri;

            return soapMsg;
        }

        private string GetDeviceInformationSoapContentXml()
        {
            string data = @"<?xml version=""1.0"" encoding=""UTF-8""?>
                              <soapenv:Envelope xmlns:soapenv=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:ns=""http://www.printvendor.example/webservices/office/device_configuration/1"" xmlns:xrx=""http://www.printvendor.example/webservices/office/device_configuration/1"">
                               <soapenv:Header/>
                               <soapenv:Body>
                                  <ns:GetDeviceInformationRequest/>
                               </soapenv:Body>
                            </soapenv:Envelope>";

            return data;
        }

        private WebRequest CreateSoapRequest(ISoapMessage soapMsg)
        {
            SoapHelper soapHelper = new SoapHelper();
            return soapHelper.CreateRequest(soapMsg);
        }

        private string InvokeSoapRequest(WebRequest webRequest, ISoapMessage soapMsg)
        {
            SoapHelper soapHelper = new SoapHelper();
            return soapHelper.InvokeSoapRequest(webRequest, soapMsg);
        }

        /// <summary>
        /// The IP is inserted as-is, so an IPv6 address would need brackets to form a valid URI.
        /// </summary>
        private string GetDeviceInformationUri(string ip)
        {
            string uri = "http://{0}/webservices/office/device_configuration/1";

            uri = uri.Replace("{0}", ip);

            return uri;
        }

        /// <summary>
        /// Height is matched against item.Height and width against item.Width, and the file name is
        /// height first; 800 by 480 gives "EIP_800x480.png".
        /// </summary>
        public bool ScreenSizeSupported(int height, int width, List<CanvasSize> supportedList, out string filename)
        {
            bool result = false;
            filename = string.Empty;

            if (supportedList != null)
            {
                foreach (CanvasSize item in supportedList)
                {
                    if (item.Height == height && item.Width == width)
                    {
                        result = true;
                        filename = "EIP_{0}x{1}.png";
                        filename = filename.Replace("{0}", height.ToString()).Replace("{1}", width.ToString());
                        break;
                    }
                }
            }

            return result;
        }

        public DeviceInformation ParseSoapResult(string soapResult)
        {
            return DeviceInformationReponse(soapResult);
        }

        /// <summary>
        /// The reply is validated twice. The outer SOAP XML is checked against one schema, and its
        /// text content, which holds escaped XML, is parsed and checked against a second schema.
        /// </summary>
        private static DeviceInformation DeviceInformationReponse(string soapResponse)
        {
            DeviceInformation deviceInformation = new DeviceInformation();
            XDocument xdoc = null;

            if (!string.IsNullOrEmpty(soapResponse))
            {
                //validate outer xml
                XmlDocument xmlDoc = new XmlDocument();
                // The schema files are loaded from the folder holding this assembly.
                string currentFolder = Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().CodeBase).Path));
                // If no folder is found, xmlDoc stays empty and no parsing happens, so the result
                // has no Display.
                if (currentFolder.Length > 0)
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTDs are prohibited and no resolver is set, so the device reply cannot pull
                    // in external entities.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    XmlSchemaSet schemaSetOuter = new XmlSchemaSet();
                    schemaSetOuter.Add(null, Path.Combine(currentFolder, "XDMDeviceInformation.xsd"));
                    settings.ValidationType = ValidationType.Schema;
                    settings.ValidationFlags |= System.Xml.Schema.XmlSchemaValidationFlags.AllowXmlAttributes | System.Xml.Schema.XmlSchemaValidationFlags.ReportValidationWarnings;
                    settings.Schemas = schemaSetOuter;

                    using (MemoryStream memoryStreamOuter = new MemoryStream(Encoding.UTF8.GetBytes(soapResponse)))
                    {
                        using (XmlReader myXmlReaderOuter = XmlReader.Create(memoryStreamOuter, settings))
                        {
                            // This line will throw exception if file is wrongly formatted
                            // if file is wrong formatted we could use exception to throw error
                            // and let admin know file is wrong
                            xmlDoc.Load(myXmlReaderOuter);
                        }
                    }
                }

                // InnerText joins all text nodes of the outer document; this is the inner XML
                // payload.
                if (xmlDoc.InnerText.Length > 0)
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    XmlSchemaSet schemaSetInner = new XmlSchemaSet();
                    schemaSetInner.Add(null, Path.Combine(currentFolder, "XDMDeviceInformationInner.xsd"));
                    settings.ValidationType = ValidationType.Schema;
                    settings.ValidationFlags |= System.Xml.Schema.XmlSchemaValidationFlags.AllowXmlAttributes | System.Xml.Schema.XmlSchemaValidationFlags.ReportValidationWarnings;
                    settings.Schemas = schemaSetInner;

                    using (StringReader myStringReaderInner = new StringReader(xmlDoc.InnerText))
                    {
                        using (XmlReader myXmlReaderInner = XmlReader.Create(myStringReaderInner, settings))
                        {
                            // This line will throw exception if file is wrongly formatted
                            // if file is wrong formatted we could use exception to throw error
                            // and let admin know file is wrong
                            xdoc = XDocument.Load(myXmlReaderInner);
                        }
                    }
                }
            }

            if (xdoc != null)
            {
                //Display size
                var displayData = xdoc.Descendants().Where(x => x.Name.ToString().ToLower().Contains("display")).SingleOrDefault();
                if (displayData != null)
                {
                    Display display = new Display();
                    display.CanvasSize = new CanvasSize();

                    int width = 0;
                    int height = 0;

                    // FirstOrDefault().Value throws NullReferenceException when no width or height
                    // element exists. A value that fails TryParse becomes 0.
                    string data = displayData.Descendants().Where(x => x.Name.ToString().ToLower().Contains("width")).FirstOrDefault().Value;
                    int.TryParse(data, out width);
                    data = displayData.Descendants().Where(x => x.Name.ToString().ToLower().Contains("height")).FirstOrDefault().Value;
                    int.TryParse(data, out height);

                    display.CanvasSize.Width = width;
                    display.CanvasSize.Height = height;

                    deviceInformation.Display = display;
                }
            }

            return deviceInformation;
        }
    }

    public class Display
    {
        public CanvasSize CanvasSize { get; set; }
    }
}
