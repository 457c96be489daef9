using System;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.XPath;
using System.Data;
using System.EnterpriseServices;
using System.Net.Mail;
using System.Net.Sockets;

namespace Obrefen.CWW.CWWLib
{
    public partial class EmailAlerts : Base
    {
        /// <summary>
        /// Replaces placeholder codes in an alert template, one code at a time in a fixed order. A
        /// value inserted early is scanned by every later step, so a device name holding "%c" gets
        /// the location spliced in. Letter codes match either case. The digit codes %1 to %5 are
        /// plain replacements.
        /// </summary>
        public string alertWildcards(
            string strCustom,
            string strStatusToEmail,
            int intQueueID,
            bool boolDidReadQueueDataReader,
            int intPrinterID,
            bool blnActiveDirectory,
            IDataReader dReaderDevice,
            IDataReader dReaderQueues)
        {
            string strIcon = "";
            string strStatus = "";

            string strEnabledCustom = "";
            strEnabledCustom = "";
            try
            {
                // A SqlException is only logged. The enabled list then stays empty, so %1 to %5
                // are left untouched in the text. Other exceptions propagate to the caller.
                strEnabledCustom = getEnabledCustomColumns();
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            //  Icon color
            if (strCustom.IndexOf("%v") > -1 || strCustom.IndexOf("%V") > -1)
            {
                //  We only store the rendered label string in custom queues. Otherwise, we use the icon name to build
                //  up a string.
                strIcon = getDBStringEmpty(dReaderDevice, "p_icon");
                // Only these three stored icon names map to a label. Any other value, including
                // empty, is reported as unknown.
                if (strIcon == "1Error")
                    strIcon = LangObject.getString(LangID, "SDE_ERROR");
                else if (strIcon == "2Warning")
                    strIcon = LangObject.getString(LangID, "SDE_WARNING");
                else if (strIcon == "3Okay")
                    strIcon = LangObject.getString(LangID, "SDE_OK");
                else
                    strIcon = LangObject.getString(LangID, "SDE_UNKNOWN");

                //  Wildcard replace %v with our icon text.
                Regex regExIcon = new Regex("%v", RegexOptions.IgnoreCase);
                // The IgnoreCase regex handles both %v and %V in one pass. The IndexOf check above
                // only skips building the regex when neither form is present.
                strCustom = regExIcon.Replace(strCustom, strIcon);
            }

            //  %g => name of fleet
            if (strCustom.IndexOf("%g") > -1 || strCustom.IndexOf("%G") > -1)
            {
                Regex regExSiteName = new Regex("%g", RegexOptions.IgnoreCase);
                // A null site name becomes an empty string, so the code is always removed.
                strCustom = regExSiteName.Replace(strCustom, Common.emptyIfNull(GS.gs_siteName));
            }

            //  Device name
            if (strCustom.IndexOf("%p") > -1 || strCustom.IndexOf("%P") > -1)
            {
                Regex regExPrinterName = new Regex("%p", RegexOptions.IgnoreCase);
                strCustom = regExPrinterName.Replace(strCustom, getDBStringEmpty(dReaderDevice, "p_printerName"));
            }

            // Without a queue row, the queue, server and print-status codes are replaced with
            // empty strings so the raw codes never reach the e-mail.
            if (boolDidReadQueueDataReader)
            {
                //  Queuename
                if (strCustom.IndexOf("%q") > -1 || strCustom.IndexOf("%Q") > -1)
                {
                    Regex regExQueueName = new Regex("%q", RegexOptions.IgnoreCase);
                    strCustom = regExQueueName.Replace(strCustom, getDBStringEmpty(dReaderQueues, "q_queueName"));
                }

                //  Server
                if (strCustom.IndexOf("%r") > -1 || strCustom.IndexOf("%R") > -1)
                {
                    Regex regExServerName = new Regex("%r", RegexOptions.IgnoreCase);
                    strCustom = regExServerName.Replace(strCustom, getDBStringEmpty(dReaderQueues, "c_Name"));
                }

                //  Print Status
                if (strCustom.IndexOf("%t") > -1 || strCustom.IndexOf("%T") > -1)
                {
                    Regex regExPrintStatus = new Regex("%t", RegexOptions.IgnoreCase);
                    strCustom = regExPrintStatus.Replace(strCustom, strStatusToEmail);
                }
            }
            else
            {
                //  Queuename
                if (strCustom.IndexOf("%q") > -1 || strCustom.IndexOf("%Q") > -1)
                {
                    Regex regExQueueName = new Regex("%q", RegexOptions.IgnoreCase);
                    strCustom = regExQueueName.Replace(strCustom, string.Empty);
                }

                //  Server
                if (strCustom.IndexOf("%r") > -1 || strCustom.IndexOf("%R") > -1)
                {
                    Regex regExServerName = new Regex("%r", RegexOptions.IgnoreCase);
                    strCustom = regExServerName.Replace(strCustom, string.Empty);
                }

                //  Print Status
                if (strCustom.IndexOf("%t") > -1 || strCustom.IndexOf("%T") > -1)
                {
                    Regex regExPrintStatus = new Regex("%t", RegexOptions.IgnoreCase);
                    strCustom = regExPrintStatus.Replace(strCustom, string.Empty);
                }
            }

            //  Status
            if (strCustom.IndexOf("%s") > -1 || strCustom.IndexOf("%S") > -1)
            {
                Regex regExStatusMsg = new Regex("%s", RegexOptions.IgnoreCase);
                // Queue ID 0 uses the status text passed in by the caller. Any other ID looks up
                // the device's status string ID through the language object.
                if (intQueueID == 0)
                    strCustom = regExStatusMsg.Replace(strCustom, strStatusToEmail);
                else
                {
                    strStatus = LangObject.getString(LangID, Convert.ToInt32(dReaderDevice["p_statusStringID"]));
                    strCustom = regExStatusMsg.Replace(strCustom, strStatus);
                }
            }

            //  Device location
            if (strCustom.IndexOf("%c") > -1 || strCustom.IndexOf("%C") > -1)
            {
                Regex regExLocation = new Regex("%c", RegexOptions.IgnoreCase);
                strCustom = regExLocation.Replace(strCustom, getDBStringEmpty(dReaderDevice, "p_location"));
            }

            //  MAC
            if (strCustom.IndexOf("%m") > -1 || strCustom.IndexOf("%M") > -1)
            {
                Regex regExAddress = new Regex("%m", RegexOptions.IgnoreCase);
                strCustom = regExAddress.Replace(strCustom, getDBStringEmpty(dReaderDevice, "p_macAddress"));
            }

            //  Manufacturer Name
            if (strCustom.IndexOf("%f") > -1 || strCustom.IndexOf("%F") > -1)
            {
                ManufacturerDB dbManu = new ManufacturerDB(Dsn);
                Regex regExAddress = new Regex("%f", RegexOptions.IgnoreCase);
                // The manufacturer name comes from a separate lookup by the device's manufacturer
                // ID, made only when the template asks for it.
                strCustom = regExAddress.Replace(strCustom, dbManu.getManufacturerName(getDBInt32(dReaderDevice, "p_manufacturerID")));
                dbManu = null;
            }

            //  Device Custom attributes
            if (strEnabledCustom.IndexOf("pcc_Cust1") > -1)
            {
                if (strCustom.IndexOf("%1") > -1)
                {
                    strCustom = strCustom.Replace("%1", getDBStringEmpty(dReaderDevice, "pcc_Cust1"));
                }
            }


            if (strEnabledCustom.IndexOf("pcc_Cust2") > -1)
            {
                if (strCustom.IndexOf("%2") > -1)
                {
                    strCustom = strCustom.Replace("%2", getDBStringEmpty(dReaderDevice, "pcc_Cust2"));
                }
            }


            if (strEnabledCustom.IndexOf("pcc_Cust3") > -1)
            {
                if (strCustom.IndexOf("%3") > -1)
                {
                    strCustom = strCustom.Replace("%3", getDBStringEmpty(dReaderDevice, "pcc_Cust3"));
                }
            }


            if (strEnabledCustom.IndexOf("pcc_Cust4") > -1)
            {
                if (strCustom.IndexOf("%4") > -1)
                {
                    strCustom = strCustom.Replace("%4", getDBStringEmpty(dReaderDevice, "pcc_Cust4"));
                }
            }


            if (strEnabledCustom.IndexOf("pcc_Cust5") > -1)
            {
                if (strCustom.IndexOf("%5") > -1)
                {
                    strCustom = strCustom.Replace("%5", getDBStringEmpty(dReaderDevice, "pcc_Cust5"));
                }
            }
            // Doubled percent signs collapse only after the codes above have been replaced, so the
            // escape cannot protect them: in "%%p" the regex still finds "%p". Serial number runs
            // after this step, so "%%n" first becomes "%n" and is then replaced by the serial
            // number.
            if (strCustom.IndexOf("%%") > -1)
            {
                strCustom = strCustom.Replace("%%", "%");
            }

            //  Serial Number
            if (strCustom.IndexOf("%n") > -1 || strCustom.IndexOf("%N") > -1)
            {
                Regex regExSerialNumber = new Regex("%n", RegexOptions.IgnoreCase);
                strCustom = regExSerialNumber.Replace(strCustom, getDBStringEmpty(dReaderDevice, "p_serialNumber"));
            }
            return strCustom;
        }

        public bool anyProfilesActive()
        {
            NotifyProfilesDB networkNotifyProfilesDB = new NotifyProfilesDB(GS.Dsn);
            ServerNotifyProfilesDB serverNotifyProfilesDB = new ServerNotifyProfilesDB(GS.Dsn);
            DirectoryNotifyProfilesDB directoryNotifyProfilesDB = new DirectoryNotifyProfilesDB(GS.Dsn);
            // The || operators short-circuit, so the server and directory profile tables are
            // queried only while no earlier kind reports an active profile.
            return networkNotifyProfilesDB.anyProfilesActive() ||
                serverNotifyProfilesDB.anyProfilesActive() ||
                directoryNotifyProfilesDB.anyProfilesActive();
        }
    }
}
