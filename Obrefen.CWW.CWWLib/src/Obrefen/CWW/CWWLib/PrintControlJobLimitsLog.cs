using System;
using System.Data.SqlClient;
using System.IO; 
using System.Security;
using System.Xml;
using PCM_Utils; 

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// This class performs the activity logging.
    /// </summary>
    public class PrintControlJobLimitsLog : Base
    {
        #region Class Variables
        /// <summary>
        /// Static, so all instances share it and only one log entry is processed at a time across
        /// the process.
        /// </summary>
        static object m_lock = new object();
        #endregion Class Variables 
        
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public PrintControlJobLimitsLog(GlobalSettings GS) : base(GS) { }
        #endregion

        #region Private Methods
        private string CreateXMLFromJobData(
                                    string date,
                                    string document,
                                    string userName,
                                    string printer,
                                    string type,
                                    string action,
                                    string customerNotified, 
                                    string clientMachine,
                                    int color,
                                    string jobPrice,
                                    string message,
                                    string printPolicyPlan,
                                    string printPolicyRule,
                                    string printServer,
                                    int sides,
                                    string totalImpressions
                                    )
        {
            string logActivityXmlData = "";

            if (String.IsNullOrEmpty(userName))
            {
                // This default is also applied in SendXMLData, so both paths use the same user
                // name.
                userName = "JobLimitsServer";
            }
          
            // Every text value is escaped, while the message goes into CDATA so its markup is kept
            // as is; JobId and JobID are always 1.
            logActivityXmlData = logActivityXmlData + @"<PrintJobsRoot>" +
                                                                 "<PrintJobList>" +
                                                                    "<User UserName=\""  + SecurityElement.Escape(userName) + "\">" +
                                                                        "<PrintJob JobId=\"1\">" +
                                                                            "<ResponseTime>" +  SecurityElement.Escape(date) +  "</ResponseTime>" +
                                                                            "<MessageBehavior>" + SecurityElement.Escape(type) + "</MessageBehavior>" +
                                                                            "<Action>" + SecurityElement.Escape(action) + "</Action>" +
                                                                            "<ClientNotification>" + SecurityElement.Escape(customerNotified) + "</ClientNotification>" +
                                                                            "<Document>" + SecurityElement.Escape(document) + "</Document>" +
                                                                            "<Printer>" + SecurityElement.Escape(printer) + "</Printer>" +
                                                                            "<Price>" + SecurityElement.Escape(jobPrice) + "</Price>" +
                                                                            "<Impressions>" + SecurityElement.Escape(totalImpressions) + "</Impressions>" +
                                                                            "<Color>" + color.ToString() + "</Color>" +
                                                                            "<Sides>" + sides.ToString() + "</Sides>" +
                                                                            "<ServerName>" + SecurityElement.Escape(printServer) + "</ServerName>" +
                                                                            "<ClientMachine>" + SecurityElement.Escape(clientMachine) + "</ClientMachine>" +
                                                                            "<SubmitTime>" + SecurityElement.Escape(date) + "</SubmitTime>" +
                                                                            "<JobID>1</JobID>" +
                                                                            "<Message> <![CDATA[" +   CDataContent(message) + "]]></Message>" +
                                                                            "<Policy>" + SecurityElement.Escape(printPolicyPlan) + "</Policy>" +
                                                                                   "<Rules><Rule>" + SecurityElement.Escape(printPolicyRule) + "</Rule></Rules>" +
                                                                        "</PrintJob>" +
                                                                    "</User>" +
                                                                 "</PrintJobList>" +
                                                               "</PrintJobsRoot>";
            return logActivityXmlData; 
        }

        private static string CDataContent(string text)
        {
            // Splitting "]]>" across two CDATA sections stops a message from ending the section
            // early, e.g. "a]]>b" becomes "a]]]]><![CDATA[>b".
            return text == null ? null : text.Replace("]]>", "]]]]><![CDATA[>");
        }

        private static void ValidationCallBack(object sender, System.Xml.Schema.ValidationEventArgs args)
        {
            // Warnings mean the schema could not be matched and are only logged; errors are logged
            // too, but processing continues.
            if(args.Severity == System.Xml.Schema.XmlSeverityType.Warning)
                ErrorLog.getInstance().logWarning(" Matching schema not found.  No validation occurred." + args.Message);
            else
                ErrorLog.getInstance().logError(" Validation error:" + args.Message);
        }

        private void SendXMLData(string xmlLogData)
        {
            lock (m_lock)
            {
                try
                {
                    // A bare <br> has no closing tag and would make the document malformed, so it
                    // is replaced before parsing.
                    xmlLogData = xmlLogData.Replace("<br>", " ");
                    XmlDocument doc = new XmlDocument();
                    // The first parse checks that the XML is well formed without resolving
                    // external resources; the validating reader below is the one actually read.
                    doc.XmlResolver = null;
                    doc.LoadXml(xmlLogData);
                    System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                    System.Xml.Schema.XmlSchemaSet sc = new System.Xml.Schema.XmlSchemaSet();
                    string folderPath = Path.Combine(GS.gs_ApplicationDirectory, Path.Combine("bin", "PritControlLogData.xsd"));
                    sc.Add(null, folderPath);
                    // A schema that fails to load raises XmlSchemaException, which is caught and
                    // logged, so the entry is dropped.
                    settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                    settings.ValidationType = System.Xml.ValidationType.Schema;
                    settings.Schemas = sc;
                    settings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(ValidationCallBack);
                    System.Xml.XmlReader xtr = System.Xml.XmlReader.Create(new StringReader(xmlLogData), settings);
                    string userName = "";
                    // These three reads assume the exact element nesting built by
                    // CreateXMLFromJobData, with no whitespace or declaration in front; anything
                    // else ends in the ArgumentException below.
                    xtr.Read(); //print job node
                    xtr.Read(); //print job lists node
                    xtr.Read(); //user Node
                    if (xtr.Name.Equals("User"))
                    {
                        userName = xtr.GetAttribute("UserName");
                        if (String.IsNullOrEmpty(userName))
                        {
                            userName = "JobLimitsServer";
                        }
                    }
                    else
                    {
                        throw new ArgumentException("User node missing.");
                    }
                    xtr.Read(); //print job node
                    PrintControlService pcService = new PrintControlService(GS);
                    // ReadOuterXml moves to the next sibling, so each PrintJob under this User is
                    // stored once and the loop stops at the closing User tag.
                    while (xtr.Name.Equals("PrintJob"))
                    {
                        //First time we read print job node only 
                        pcService.StoreActivityLogEntry(xtr.ReadOuterXml(), userName);
                    }
                    xtr.Close();
                }
                catch (ArgumentException ae)
                {
                    ErrorLog.getInstance().logError(
                        "SendXMLData exception generated while processing log XML data. Exception=> " + ae.ToString());
                }
                catch (XmlException xe)
                {
                    ErrorLog.getInstance().logError(
                        "SendXMLData exception generated while processing log XML data. Exception=> " + xe.ToString());
                }
                catch (System.Xml.Schema.XmlSchemaException xse)
                {
                    ErrorLog.getInstance().logError(
                        "SendXMLData exception generated while processing log XML data. Exception=> " + xse.ToString());
                }
                catch (InvalidOperationException ioE)
                {
                    ErrorLog.getInstance().logError(
                        "SendXMLData exception generated while processing log XML data. Exception=> " + ioE.ToString());
                }
            }//lock
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Sends the job to log.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="document">The document.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="printer">The printer.</param>
        /// <param name="type">The type.</param>
        /// <param name="action">The action.</param>
        /// <param name="customerNotified">The customer notified.</param>
        /// <param name="clientMachine">The client machine.</param>
        /// <param name="color">The color.</param>
        /// <param name="jobPrice">The job price.</param>
        /// <param name="message">The message.</param>
        /// <param name="printPolicyPlan">The print policy plan.</param>
        /// <param name="printPolicyRule">The print policy rule.</param>
        /// <param name="printServer">The print server.</param>
        /// <param name="sides">The sides.</param>
        /// <param name="totalImpressions">The total impressions.</param>
        public void SendJobToLog(
                         string date ,
                         string document ,
                         string userName ,
                         string printer ,
                         string type ,
                         string action,
                         string customerNotified, 
                         string clientMachine ,
                         int color ,
                         string jobPrice ,
                         string message ,  
                         string printPolicyPlan ,
                         string printPolicyRule,
                         string printServer ,
                         int sides ,
                         string totalImpressions 
                         )
        {           
            string xMLLogData = CreateXMLFromJobData(date,document, userName, printer,type, action, customerNotified,
                                                        clientMachine,color,jobPrice,message,
                                                        printPolicyPlan,printPolicyRule,printServer,sides,totalImpressions);
            SendXMLData(xMLLogData); 
        }

        /// <summary>
        /// Returns the printer name associated with printer ip or "Unknown" if printer is not found in db.
        /// </summary>
        /// <param name="printerIP">The printer IP.</param>
        /// <returns></returns>
        public string GetPrinterNameFromPrinterIP (string printerIP)
        {
            string printerName = "Unknown";
            try
            {
                if (!String.IsNullOrEmpty(printerIP))
                {
                    DeviceDB db = new DeviceDB(GS.Dsn);
                    printerName = db.GetPrinterModelFromPrinterIP(printerIP);
                }
            }
            catch (ArgumentException aE)
            {
                ErrorLog.getInstance().logInfo(aE.Message);
            }
            catch (SqlException sqlE)
            {
                ErrorLog.getInstance().logInfo(sqlE.Message);
            }
            return printerName; 
        }
        #endregion
    }
}
