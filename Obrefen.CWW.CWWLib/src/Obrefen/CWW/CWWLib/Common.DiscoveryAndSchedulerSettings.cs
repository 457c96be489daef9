using System;
using System.Configuration;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Net.Sockets;

using Microsoft.Win32; 	//registry
using System.Security;
using System.Threading;

using Obrefen.DotNetLib.Print;

using Obrefen.CWW.Discovery;
using XrxDiscoveryConst = Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.CWW.CWWLib.DotNetServiced.NonComPlus;
using US=MimeZo.Services.API.Client.UtilsServiceClient;
namespace Obrefen.CWW.CWWLib
{
    public partial class Common
    {
        #region Utilities
        public static bool isBlackout(IGlobalSettings GS)
        {
            // Returns true when the current time falls outside the allowed operating window, so
            // callers treat true as "blocked". Any limit type other than 1 or 2 never blocks.
            bool boolReturn = false;
            System.DateTime dtmCurrent = System.DateTime.Now;
            // Times are compared as HHMM integers at minute resolution, so 9:05 becomes 905 and
            // 17:30 becomes 1730. Seconds are ignored, which makes an end time of 1700 still allow
            // 17:00:59.
            int intCurrentTime = dtmCurrent.Hour * 100 + dtmCurrent.Minute;
            int intStartTime, intEndTime;
            bool noBlackoutAllowed = false;
            // Type 1 uses one window that applies to every day of the week.
            if (1 == GS.gs_operationLimitType)
            {
                boolReturn = true;
                intStartTime = GS.gs_operationStartTime.Hour * 100 + GS.gs_operationStartTime.Minute;
                intEndTime = GS.gs_operationEndTime.Hour * 100 + GS.gs_operationEndTime.Minute;
                // A window whose end is after its start lies within a single day, and both ends
                // are inclusive. For start 800 and end 1700, the time 1700 is allowed and 1701 is
                // blocked.
                if (intEndTime > intStartTime)
                {
                    if (intCurrentTime >= intStartTime && intCurrentTime <= intEndTime)
                    {
                        boolReturn = false;
                    }
                }
                else
                {
                    // When the end is not after the start, the window wraps past midnight. For
                    // start 2200 and end 600, both 2300 and 500 are allowed and 1200 is blocked.
                    // If start equals end, every time passes this test, so nothing is ever
                    // blocked.
                    if (intCurrentTime >= intStartTime || intCurrentTime <= intEndTime)
                    {
                        boolReturn = false;
                    }
                }
            }
            else if (2 == GS.gs_operationLimitType)
            {
                // Type 2 reads a separate window for each day. Unlike type 1, this test has no
                // midnight wrap, so a day whose end is before its start blocks the whole day.
                boolReturn = true;
                // per day
                switch (dtmCurrent.DayOfWeek)
                {
                    case System.DayOfWeek.Sunday:
                        if (!GS.gs_operationLimitSunday)
                        {
                            // A day whose limit flag is false ends up blocked for the whole day,
                            // because this value overrides the window test below.
                            noBlackoutAllowed = true;
                        }
                        intStartTime = GS.gs_operationStartTimeSunday.Hour * 100 + GS.gs_operationStartTimeSunday.Minute;
                        intEndTime = GS.gs_operationEndTimeSunday.Hour * 100 + GS.gs_operationEndTimeSunday.Minute;
                        break;
                    case System.DayOfWeek.Monday:
                        if (!GS.gs_operationLimitMonday)
                        {
                            noBlackoutAllowed = true;
                        }
                        intStartTime = GS.gs_operationStartTimeMonday.Hour * 100 + GS.gs_operationStartTimeMonday.Minute;
                        intEndTime = GS.gs_operationEndTimeMonday.Hour * 100 + GS.gs_operationEndTimeMonday.Minute;
                        break;
                    case System.DayOfWeek.Tuesday:
                        if (!GS.gs_operationLimitTuesday)
                        {
                            noBlackoutAllowed = true;
                        }
                        intStartTime = GS.gs_operationStartTimeTuesday.Hour * 100 + GS.gs_operationStartTimeTuesday.Minute;
                        intEndTime = GS.gs_operationEndTimeTuesday.Hour * 100 + GS.gs_operationEndTimeTuesday.Minute;
                        break;
                    case System.DayOfWeek.Wednesday:
                        if (!GS.gs_operationLimitWednesday)
                        {
                            noBlackoutAllowed = true;
                        }
                        intStartTime = GS.gs_operationStartTimeWednesday.Hour * 100 + GS.gs_operationStartTimeWednesday.Minute;
                        intEndTime = GS.gs_operationEndTimeWednesday.Hour * 100 + GS.gs_operationEndTimeWednesday.Minute;
                        break;
                    case System.DayOfWeek.Thursday:
                        if (!GS.gs_operationLimitThursday)
                        {
                            noBlackoutAllowed = true;
                        }
                        intStartTime = GS.gs_operationStartTimeThursday.Hour * 100 + GS.gs_operationStartTimeThursday.Minute;
                        intEndTime = GS.gs_operationEndTimeThursday.Hour * 100 + GS.gs_operationEndTimeThursday.Minute;
                        break;
                    case System.DayOfWeek.Friday:
                        if (!GS.gs_operationLimitFriday)
                        {
                            noBlackoutAllowed = true;
                        }
                        intStartTime = GS.gs_operationStartTimeFriday.Hour * 100 + GS.gs_operationStartTimeFriday.Minute;
                        intEndTime = GS.gs_operationEndTimeFriday.Hour * 100 + GS.gs_operationEndTimeFriday.Minute;
                        break;
                    case System.DayOfWeek.Saturday:
                        if (!GS.gs_operationLimitSaturday)
                        {
                            noBlackoutAllowed = true;
                        }
                        intStartTime = GS.gs_operationStartTimeSaturday.Hour * 100 + GS.gs_operationStartTimeSaturday.Minute;
                        intEndTime = GS.gs_operationEndTimeSaturday.Hour * 100 + GS.gs_operationEndTimeSaturday.Minute;
                        break;
                    // Every DayOfWeek value is listed above, so this branch only exists to give
                    // the time variables a definite value.
                    default:
                        intStartTime = GS.gs_operationStartTime.Hour * 100 + GS.gs_operationStartTime.Minute;
                        intEndTime = GS.gs_operationEndTime.Hour * 100 + GS.gs_operationEndTime.Minute;
                        break;
                }
                if (intCurrentTime >= intStartTime && intCurrentTime <= intEndTime)
                {
                    boolReturn = false;
                }
                // Applied after the window test so that it wins over it.
                if (noBlackoutAllowed)
                {
                    boolReturn = true;
                }
            }
            return boolReturn;
        }

        /// <summary>
        /// Joins network and node as "network:address". It returns an empty string if either part
        /// is null or empty, so a partial address is never shown.
        /// </summary>
        public static string getIPXAddressString(string ipxNetwork, string ipxAddress)
        {
            if ((null != ipxNetwork) && (ipxNetwork.Length > 0) && (null != ipxAddress) && (ipxAddress.Length > 0))
            {
                return ipxNetwork + ":" + ipxAddress;
            }
            else
            {
                return "";
            }
        }

        // 
        // General Info From SDE Dictionary and DiscoDB 
        //      

        public static string getDiscoveryMethod(int intDiscMethod, IGlobalSettings GS, LanguageDictionary LangObject, string LangID)
        {

            // Returns the method name stored in the discovery database. Callers that pass -1 get
            // the localized "none" label without a lookup.
            DiscoDB discoDB = new DiscoDB(GS.DiscoDsn);
            string strReturn = "";   

            if (-1 != intDiscMethod)
            {
                strReturn = discoDB.getMethodName(intDiscMethod);

            }

            // A null, empty or whitespace-only name from the database also falls back to the
            // "none" label.
            if ((null == strReturn) || (0 == strReturn.Trim().Length))
            {
                strReturn = LangObject.getString(LangID,"SDE_NONE");
				   
            }

            return strReturn;

        }

        /// <summary>
        /// Gets DiscoveryMethodName for passed methodID
        /// </summary>
        /// <param name="methodID"></param>
        /// <param name="GS"></param>
        /// <param name="langObject"></param>
        /// <param name="langID"></param>
        /// <returns></returns>
        public static string GetDiscoveryMethodName(int methodID, IGlobalSettings GS, LanguageDictionary langObject, string langID)
        {
            // Unlike getDiscoveryMethod, this returns null rather than a label for a negative id,
            // and it passes a missing name through unchanged.
            DiscoDB discoDB = new DiscoDB(GS.DiscoDsn);

            if (methodID >= 0)
                return discoDB.getMethodName(methodID);
            return null;
        }

        /// <summary>
        /// Maps a discovery type to its localized label. Types that have no case, or whose case is
        /// left empty, return an empty string, so callers must handle "".
        /// </summary>
        public static string getDiscoveryMethodType(XrxDiscoveryConst.E_DiscoveryType discType, LanguageDictionary LangObject, string LangID)
        {

            string strReturn = "";


            switch (discType)
            {

                case XrxDiscoveryConst.E_DiscoveryType.XDT_SNMP_IP_V3:
                    strReturn = LangObject.getString(LangID, "SDE_SNMP_V3_IP");
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_BROADCAST_IP:
                    strReturn = LangObject.getString(LangID, "SDE_IP_BROADCAST");
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_NETWORK_IP:
                    strReturn = LangObject.getString(LangID, "SDE_IP_SWEEP");
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_IPX_SERVERS:
                    strReturn = LangObject.getString(LangID, "SDE_IPX_SERVERS");
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_IPX_ADDRESSES:
                    strReturn = LangObject.getString(LangID, "SDE_IPX_ADDRESSES");
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_IPX_NETWORK:
                    strReturn = LangObject.getString(LangID, "SDE_IPX_NETWORK_SCAN");
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_ARP_CACHE:
                    strReturn = LangObject.getString(LangID, "SDE_IP_ARP_CACHE");
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_SUBNET_IP:
                    strReturn = LangObject.getString(LangID, "SDE_IP_SUBNET_SCAN");
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_RE_DISCOVERY:
                    strReturn = LangObject.getString(LangID, "SDE_RE_DISCOVERY");
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_DOMAIN_IP:
                    strReturn = LangObject.getString(LangID, "SDE_IP_DOMAIN_SCAN");
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_EASY_DISCOVERY:
                    strReturn = LangObject.getString(LangID, "SDE_IP_EASY_DISCOVERY");
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_DISCOVERY_SERVICE:
                    // The Discovery Service (DCWWS) is no longer used
                    // So this enumeration value won't be available.
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_QUEUE_DISCOVERY:
                    strReturn = LangObject.getString(LangID, "SDE_QUEUE_ENUMERATION");
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_MANUALLY:
                    strReturn = LangObject.getString(LangID, "SDE_MANUALLY");
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_HC_RANGE:
                    // For health check range. Not supported.
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_DNS_SNMP:
                    strReturn = LangObject.getString(LangID, "SDE_DNS_SNMP");
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_DNS_GET:
                    // For health check DNS range. Not supported.
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_COMPUTER_DISCOVERY:
                    strReturn = LangObject.getString(LangID, "SDE_COMPUTER_DOMAIN_DISCOVERY");
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_ACTIVE_DIRECTORY:
                    strReturn = LangObject.getString(LangID, "SDE_ADD_COMPUTERS_ASYNC");
                    break;

                // These types return an empty string.
                case XrxDiscoveryConst.E_DiscoveryType.XDT_DISCOVERY_EXTENDED:
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_FAX_NODE:
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_SEND:
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_LCDS:
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_EXTERNAL_AS:
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_UPGRADE_SNMP:
                    strReturn = LangObject.getString(LangID, "SDE_UPGRADE_SNMP");
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_UNKNOWN:
                    strReturn = LangObject.getString(LangID, "SDE_UNKNOWN");
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_ADD_PRINTER:
                    strReturn = LangObject.getString(LangID, "SDE_ADD_PRINTERS1");
                    break;

                // These types also return an empty string.
                case XrxDiscoveryConst.E_DiscoveryType.XDT_ADD_DIRECT_PRINTER:
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_ADD_DIRECT_PORT:
                    break;

                case XrxDiscoveryConst.E_DiscoveryType.XDT_JA_ENUMERATOR:
                    strReturn = LangObject.getString(LangID, "SDE_JOB_ACCOUNTING");
                    break;

            }

            return strReturn;

        }

        /// <summary>
        /// Flags 0, 2 and 3 map straight to fixed labels. Any other flag is turned into a method
        /// id, and the label comes from the stored type of that method.
        /// </summary>
        public static string getHowComputerFirstDiscoveredString(int discoveredBy, IGlobalSettings GS, LanguageDictionary LangObject, string LangID)
        {

            string strReturn = "";

            if (discoveredBy == 0)
            {
                strReturn = LangObject.getString(LangID, "SDE_MANAGED_PRINT_SERVER");
            }
            else if (2 == discoveredBy)
            {
                strReturn = LangObject.getString(LangID, "SDE_MANAGED_ACTIVE_DIRECTORY");
            }
            else if (3 == discoveredBy)
            {
                strReturn = LangObject.getString(LangID, "SDE_JOB_ACCOUNTING");
            }
            else
            {
                DiscoDB discoDB = new DiscoDB(GS.DiscoDsn);

                int methodID = Computers.GetDiscoveryMethodFromHowDiscoveredFlag(discoveredBy);
                int discType = discoDB.getMethodSettingsTypeByKey(methodID);

                // A type of zero or less means no usable method setting was found for the flag, so
                // the generic unknown label is shown.
                if (discType > 0)
                    strReturn = Common.getDiscoveryMethodType((XrxDiscoveryConst.E_DiscoveryType)discType, LangObject, LangID);
                else
                    strReturn = LangObject.getString(LangID, "SDE_UNKNOWN");
            }




            return strReturn;

        }

        /// <summary>
        /// ChassisType is treated as a bit set. Every set flag adds its label in the fixed order
        /// below, so Desktop together with Laptop gives "Desktop, Laptop". If no listed flag is
        /// set, the result is an empty string.
        /// </summary>
        public static string getChassisString(ChassisType ctChassisType, LanguageDictionary LangObject, string LangID)
        {

            string strReturn = "";

            if ((ctChassisType & ChassisType.Other) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_OTHER1") + ", ";
            }
            if ((ctChassisType & ChassisType.Unknown) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_UNKNOWN") + ", ";
            }
            if ((ctChassisType & ChassisType.Desktop) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_DESKTOP") + ", ";
            }
            if ((ctChassisType & ChassisType.LowProfileDesktop) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_LOW_PROFILE_DESKTOP") + ", ";
            }
            if ((ctChassisType & ChassisType.PizzaBox) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_PIZZA_BOX") + ", ";
            }
            if ((ctChassisType & ChassisType.MiniTower) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_MINI_TOWER") + ", ";
            }
            if ((ctChassisType & ChassisType.Tower) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_TOWER") + ", ";
            }
            if ((ctChassisType & ChassisType.Portable) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_PORTABLE") + ", ";
            }
            if ((ctChassisType & ChassisType.Laptop) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_LAPTOP") + ", ";
            }
            if ((ctChassisType & ChassisType.Notebook) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_NOTEBOOK") + ", ";
            }
            if ((ctChassisType & ChassisType.HandHeld) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_HAND_HELD") + ", ";
            }
            if ((ctChassisType & ChassisType.DockingStation) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_DOCKING_STATION") + ", ";
            }
            if ((ctChassisType & ChassisType.AllInOne) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_ALL_IN_ONE") + ", ";
            }
            if ((ctChassisType & ChassisType.SubNotebook) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_SUB_NOTEBOOK") + ", ";
            }
            if ((ctChassisType & ChassisType.SpaceSaving) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_SPACESAVING") + ", ";
            }
            if ((ctChassisType & ChassisType.LunchBox) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_LUNCH_BOX") + ", ";
            }
            if ((ctChassisType & ChassisType.MainSystemChassis) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_MAIN_SYSTEM_CHASSIS") + ", ";
            }
            if ((ctChassisType & ChassisType.ExpansionChassis) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_EXPANSION_CHASSIS") + ", ";
            }
            if ((ctChassisType & ChassisType.SubChassis) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_SUBCHASSIS") + ", ";
            }
            if ((ctChassisType & ChassisType.BusExpansionChassis) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_BUS_EXPANSION_CHASSIS") + ", ";
            }
            if ((ctChassisType & ChassisType.PeripheralChassis) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_PERIPHERAL_CHASSIS") + ", ";
            }
            if ((ctChassisType & ChassisType.StorageChassis) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_STORAGE_CHASSIS") + ", ";
            }
            if ((ctChassisType & ChassisType.RackMountChassis) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_RACK_MOUNT_CHASSIS") + ", ";
            }
            if ((ctChassisType & ChassisType.SealedCasePC) != 0)
            {
                strReturn += LangObject.getString(LangID, "SDE_SEALEDCASE_PC") + ", ";
            }

            // Every label was appended with ", ", so removing the last two characters drops the
            // trailing separator.
            if (strReturn.Length > 0)
            {
                return strReturn.Substring(0, strReturn.Length - 2);
            }
            else return strReturn;
        }

        /// <summary>
        /// Port types with no case return an empty string.
        /// </summary>
        public static string GetPortTypeNames(PortType enumPortType, LanguageDictionary LangObject, string LangID)
        {
            string strReturn = "";

            switch (enumPortType)
            {
                case PortType.Unknown:
                    strReturn = LangObject.getString(LangID, "SDE_UNKNOWN");
                    break;
                case PortType.Other:
                    strReturn = LangObject.getString(LangID, "SDE_OTHER1");
                    break;
                case PortType.TCPIP:
                    strReturn = LangObject.getString(LangID, "SDE_TCPIP");
                    break;
                case PortType.LPTCOM:
                    strReturn = LangObject.getString(LangID, "SDE_LPTCOM");
                    break;
                case PortType.USB:
                    strReturn = LangObject.getString(LangID, "SDE_USB");
                    break;
                case PortType.Fax:
                    strReturn = LangObject.getString(LangID, "SDE_FAX1");
                    break;
            }

            return strReturn;
        }

        /// <summary>
        /// Checks the five custom columns with ids 1 to 5 and builds a comma list of the enabled
        /// ones, such as "pcc_Cust1,pcc_Cust3". Columns with no metadata are skipped.
        /// </summary>
        public static string getEnabledCustomColumns(IGlobalSettings GS)
        {
            string strReturn = null;
            CustomColumnsDB ccdbObj = new CustomColumnsDB(GS.Dsn);
            Entities.CustomColumns ccObj = null;

            for (int i = 1; i < 6; i++)
            {
                ccObj = ccdbObj.getCustomColMetaData(i);
                if (ccObj != null && ccObj.enabled == true)
                {
                    // The comma is written only once there is an earlier entry, so the list never
                    // starts with a comma.
                    if (strReturn != null) strReturn += ",";
                    strReturn += "pcc_Cust" + i.ToString();
                }
            }
            // When no column matches, the method returns the literal text "nothing" instead of an
            // empty string or null. Callers compare against that text.
            if (strReturn == null) strReturn = "nothing";
            return strReturn;
        }

        /// <summary>
        /// The unique label takes precedence over the filtered label. A disabled or missing column,
        /// or a column with neither setting, returns an empty string.
        /// </summary>
        public static string getCustomColumnUniqueOrFiltered(GlobalSettings GS, LanguageDictionary LangObject, string strLangID, int intCustomColumnID)
        {
            string strReturn = "";
            Entities.CustomColumns ccObj = null;
            CustomColumnsDB ccdbObj = new CustomColumnsDB(GS.Dsn);

            ccObj = ccdbObj.getCustomColMetaData(intCustomColumnID);
            if (ccObj != null)
            {
                if (ccObj.enabled == true)
                {
                    if (ccObj.EnforceUniqness == true)
                    {
                        strReturn = LangObject.getString(strLangID, "SDE_UNIQUE");
                    }
                    else if (ccObj.FilterEnabled == true)
                    {
                        strReturn = LangObject.getString(strLangID, "SDE_FILTERED");
                    }
                }
            }
            return strReturn;
        }

        /// <summary>
        /// The default of 100 is both the fallback given to the registry read and the value
        /// returned if the conversion below throws one of the caught exceptions.
        /// </summary>
        public static int getXAMWebServiceBlockSize()
        {
            string value = GetStringValueFromRegistry(CWWConstants.XAM_WEBSERVICE_BLOCKSIZE_REGKEY, 100.ToString());
            int blockSize = 100;
            try
            {
                blockSize = Convert.ToInt32(value);
            }
            catch (SecurityException se)
            {
                ErrorLog.getInstance().logInfo(se.Message);
            }
            catch (System.UnauthorizedAccessException ue)
            {
                ErrorLog.getInstance().logInfo(ue.Message);
            }
            catch (System.IO.IOException ie)
            {
                ErrorLog.getInstance().logInfo(ie.Message);
            }
            catch (System.ObjectDisposedException ode)
            {
                ErrorLog.getInstance().logInfo(ode.Message);
            }

            return blockSize;
        }

        /// <summary>
        /// Same pattern as the web service block size, but with a default of 1000.
        /// </summary>
        public static int getXAMWebServiceBlockSizePMH()
        {
            string value = GetStringValueFromRegistry(CWWConstants.XAM_WEBSERVICE_BLOCKSIZE_PMH_REGKEY, 1000.ToString());
            int blockSize = 1000;
            try
            {
                blockSize = Convert.ToInt32(value);
            }
            catch (SecurityException se)
            {
                ErrorLog.getInstance().logInfo(se.Message);
            }
            catch (System.UnauthorizedAccessException ue)
            {
                ErrorLog.getInstance().logInfo(ue.Message);
            }
            catch (System.IO.IOException ie)
            {
                ErrorLog.getInstance().logInfo(ie.Message);
            }
            catch (System.ObjectDisposedException ode)
            {
                ErrorLog.getInstance().logInfo(ode.Message);
            }

            return blockSize;
        }

        /// <summary>
        /// Same pattern as the web service block size, using the email key and a default of 100.
        /// </summary>
        public static int getXAMEmailBlockSize()
        {
            string value = GetStringValueFromRegistry(CWWConstants.XAM_EMAIL_BLOCKSIZE_REGKEY, 100.ToString());
            int blockSize = 100;
            try
            {
                blockSize = Convert.ToInt32(value);
            }
            catch (SecurityException se)
            {
                ErrorLog.getInstance().logInfo(se.Message);
            }
            catch (System.UnauthorizedAccessException ue)
            {
                ErrorLog.getInstance().logInfo(ue.Message);
            }
            catch (System.IO.IOException ie)
            {
                ErrorLog.getInstance().logInfo(ie.Message);
            }
            catch (System.ObjectDisposedException ode)
            {
                ErrorLog.getInstance().logInfo(ode.Message);
            }

            return blockSize;
        }
        public static int getAlertThresholdDaysToKeep()
        {
            return new GlobalSettings().gs_AlertThresholdDaysToKeep;
        }
        public static int gs_RetentionDays()
        {
            return new GlobalSettings().gs_RetentionDays;
        }
        /// <summary>
        /// This can only raise the retention value. A value equal to or below the current setting
        /// is ignored, and the new value is stored only if it passes request validation.
        /// </summary>
        public static void setAlertThresholdDaysToKeep(int numDays)
        {
            GlobalSettings GS = new GlobalSettings();
            if (numDays > GS.gs_AlertThresholdDaysToKeep)
            {
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out numDays, numDays.ToString()))
                {
                    GS.gs_AlertThresholdDaysToKeep = numDays;
                }
            }
        }

        /// <summary>
        /// The location must contain a backslash. Everything before the last backslash is the key
        /// under LocalMachine and the rest is the value name, so "A\B\Port" writes value "Port"
        /// under "A\B". A location without a backslash throws before the try block.
        /// </summary>
        public static void SetStringValueFromRegistry(string registryLocation, string strValue)
        {
            string strBaseKey = registryLocation.Substring(0, registryLocation.LastIndexOf('\\'));
            string strValueName = registryLocation.Substring(registryLocation.LastIndexOf('\\') + 1);
            // Write failures are only logged and never reported to the caller, so callers cannot
            // tell whether the value was stored.
            try
            { 
                US.SetRegistryKeyValue(Microsoft.Win32.Registry.LocalMachine, strBaseKey, true, strValueName, strValue);
            }
            catch (SecurityException se)
            {
                ErrorLog.getInstance().logInfo(se.Message);
            }
            catch (System.UnauthorizedAccessException ue)
            {
                ErrorLog.getInstance().logInfo(ue.Message);
            }
            catch (System.IO.IOException ie)
            {
                ErrorLog.getInstance().logInfo(ie.Message);
            }
            catch (System.ObjectDisposedException ode)
            {
                ErrorLog.getInstance().logInfo(ode.Message);
            }
            catch (Exception e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
        }

        /// <summary>
        /// Mirror of getEnabledCustomColumns for columns whose enabled flag is false, with the same
        /// "nothing" result when none match.
        /// </summary>
        public static string getDisabledCustomColumns(IGlobalSettings GS)
        {
            string strReturn = null;
            CustomColumnsDB ccdbObj = new CustomColumnsDB(GS.Dsn);
            Entities.CustomColumns ccObj = null;

            for (int i = 1; i < 6; i++)
            {
                ccObj = ccdbObj.getCustomColMetaData(i);
                if (ccObj != null && ccObj.enabled == false)
                {
                    if (strReturn != null) strReturn += ",";
                    strReturn += "pcc_Cust" + i.ToString();
                }
            }
            if (strReturn == null) strReturn = "nothing";
            return strReturn;
        }
        #endregion
        #region Scheduler
        public static int getDiscoveryPort()
        {
            return getDiscovery().GetDiscoveryPort();
        }

        /// <summary>
        /// Reads the scheduler service port from the registry and uses 8085 when the value is
        /// absent. It returns 0 when the stored value is not a number or does not fit in an int, so
        /// callers must treat 0 as "no port".
        /// </summary>
        public static int getSchedulerPort()
        {
            int port = 8085;
            string value = "";

            try
            {
                value = Convert.ToString(US.GetRegistryKeyValue(Microsoft.Win32.Registry.LocalMachine, CWWConstants.REGKEY_BASE + "\\XrxSchedServ", false, "Port", "8085"));
                port = Convert.ToInt32(value);
            }
            catch (System.FormatException fe)
            {
                ErrorLog.getInstance().logInfo(fe.Message);
                return 0;
            }
            catch (System.OverflowException oe)
            {
                ErrorLog.getInstance().logInfo(oe.Message);
                return 0;
            }

            return port;
        }

        private static Obrefen.Scheduler.BradaVia scheduler;

        /// <summary>
        /// Clearing the cached scheduler first forces getScheduler to reconnect, and to start the
        /// service if needed, instead of returning the old proxy.
        /// </summary>
        public static void RecycleScheduler(GlobalSettings GS)
        {
            // Clear currently held scheduler
            scheduler = null;
            getScheduler(GS);
        }

        public static void setScheduler(Obrefen.Scheduler.BradaVia schedObj)
        {
            scheduler = schedObj;
        }

        /// <summary>
        /// Returns the cached scheduler when one exists, so these checks only run when a new
        /// connection has to be made.
        /// </summary>
        public static Obrefen.Scheduler.BradaVia getScheduler(IGlobalSettings GS)
        {
            if (scheduler != null)
                return scheduler;
            ApplicationEntitlement applicationEntitlement = ApplicationEntitlement.getInstance();

            // On the DSC platform family, the scheduler is created in process rather than reached
            // over TCP remoting.
            if (applicationEntitlement.PlatformFamily == Obrefen.CWW.CWWLib.FamilyType.DSC)
            {
                scheduler = new Obrefen.Scheduler.BradaVia(false);
                return scheduler;
            }

            string serverName = GS.gs_remotingServerName;
            // Remoting is only allowed to this machine, under any of the names it is known by:
            // localhost, IP address, server name or DNS name.
            if (serverName != "localhost" && serverName != GS.gs_localServerIPAddress && 
                serverName != GS.gs_localServerName && serverName != GS.gs_localServerDNSName)
            {
                // Don't allow TCP use of an unapproved server
                throw new Exception("getScheduler: Attempt to use invalid TCP remoting server: " + serverName);
            }

            // Only ports 1 to 65534 are accepted here.
            if (GS.SchedulerPort <= 0 || GS.SchedulerPort >= 65535)
            {
                string strMessage = "getScheduler: Attempt to use invalid TCP remoting server port: " + GS.SchedulerPort;
                throw new Exception(MimeZo.SecurityProvider.SecurityCommon.Escape(strMessage));
            }
            return getScheduler(GS.gs_remotingServerName, GS.SchedulerPort);

        }

        public static Obrefen.Scheduler.BradaVia getScheduler(string serverName, int port)
        {

            if (scheduler != null)
                return scheduler;
            // The port is recorded before the connection attempt, so it is kept even when the
            // attempt fails.
            schedulerPort = port;
            string schedURL = string.Format("tcp://{0}:{1}/BradaVia", serverName, port.ToString());
            CWWServices objCWWServices = new CWWServices();
            try
            {
                // If the service controller cannot connect, no remoting attempt is made and the
                // method returns null.
                if (objCWWServices.connect(serverName, "BradaViaService"))
                {
                    System.ServiceProcess.ServiceControllerStatus enumStatus = objCWWServices.getStatusEnum();
                    switch (enumStatus)
                    {
                        case System.ServiceProcess.ServiceControllerStatus.Stopped:
                        case System.ServiceProcess.ServiceControllerStatus.StopPending:
                        case System.ServiceProcess.ServiceControllerStatus.PausePending:
                        case System.ServiceProcess.ServiceControllerStatus.Paused:
                            {

                                // wait for service to complete any pending state changes
                                for (int y = 0; y < 30 && (enumStatus == System.ServiceProcess.ServiceControllerStatus.StopPending || enumStatus == System.ServiceProcess.ServiceControllerStatus.PausePending); y++)
                                {
                                    System.Threading.Thread.Sleep(1000);    //wait one second
                                    enumStatus = objCWWServices.getStatusEnum(); //get updated service status
                                }
                                if (enumStatus == System.ServiceProcess.ServiceControllerStatus.Stopped
                                    || enumStatus == System.ServiceProcess.ServiceControllerStatus.Paused)
                                {  //Scheduler Service is stopped, so restart it
                                    // Starts the service and waits on it. The timeout of 600 is
                                    // passed as is to CWWServices.start.
                                    objCWWServices.start(600, true);
                                }
                                enumStatus = objCWWServices.getStatusEnum();
                                if (enumStatus == System.ServiceProcess.ServiceControllerStatus.Running)
                                {   //Scheduler Service is Running
                                    // Activator.GetObject only builds a proxy and does not contact
                                    // the server. IsAvailable is the first real call, which is why
                                    // it is polled.
                                    scheduler = (Obrefen.Scheduler.BradaVia)Activator.GetObject(typeof(Obrefen.Scheduler.BradaVia), schedURL);
                                    bool available = false;
                                    // Polls about once a second for up to 30 tries. The caught
                                    // exceptions mean "not ready yet" and lead to another try.
                                    for (int tries = 0; tries < 30 && !available; tries++)
                                    {
                                        try
                                        {
                                            available = scheduler.IsAvailable;
                                        }
                                        catch (System.Threading.ThreadAbortException thrEx)
                                        {
                                            Log.Info("Waiting for scheduler to respond ", thrEx);
                                        }
                                        catch (System.Threading.ThreadInterruptedException tEx)
                                        {
                                            Log.Info("Waiting for scheduler to respond ", tEx);
                                        }
                                        catch (System.ServiceProcess.TimeoutException tmoEx)
                                        {
                                            Log.Info("Waiting for scheduler to respond ", tmoEx);
                                        }
                                        catch (System.TimeoutException tmEx)
                                        {
                                            Log.Info("Waiting for scheduler to respond ", tmEx);
                                        }
                                        catch (System.Threading.ThreadStateException threadEx)
                                        {
                                            Log.Info("Waiting for scheduler to respond ", threadEx);
                                        }

                                        System.Threading.Thread.Sleep(1000);
                                    }
                                    // A proxy that never answered is dropped so that it is not
                                    // cached as a working scheduler.
                                    if (!available)
                                    {
                                        scheduler = null;
                                    }
                                }
                                else
                                {
                                    scheduler = null;
                                }
                            }
                            break;
                        default:
                            {

                                // wait for service to complete any pending state changes
                                for (int y = 0; y < 30 && (enumStatus == System.ServiceProcess.ServiceControllerStatus.StartPending); y++)
                                {
                                    System.Threading.Thread.Sleep(1000);    //wait one second
                                    enumStatus = objCWWServices.getStatusEnum(); //get updated service status
                                }
                                // The status is read again because the loop may have ended with
                                // its 30 tries used up while the service was still pending.
                                enumStatus = objCWWServices.getStatusEnum();
                                if (enumStatus == System.ServiceProcess.ServiceControllerStatus.Running)
                                {   //Scheduler Service is Running
                                    scheduler = (Obrefen.Scheduler.BradaVia)Activator.GetObject(typeof(Obrefen.Scheduler.BradaVia), schedURL);
                                    bool available = false;
                                    for (int tries = 0; tries < 30 && !available; tries++)
                                    {
                                        try
                                        {
                                            available = scheduler.IsAvailable;
                                        }
                                        catch (System.Threading.ThreadAbortException thrEx)
                                        {
                                            Log.Info("Waiting for scheduler to respond ", thrEx);
                                        }
                                        catch (System.Threading.ThreadInterruptedException tEx)
                                        {
                                            Log.Info("Waiting for scheduler to respond ", tEx);
                                        }
                                        catch (System.ServiceProcess.TimeoutException tmoEx)
                                        {
                                            Log.Info("Waiting for scheduler to respond ", tmoEx);
                                        }
                                        catch (System.TimeoutException tmEx)
                                        {
                                            Log.Info("Waiting for scheduler to respond ", tmEx);
                                        }
                                        catch (System.Threading.ThreadStateException threadEx)
                                        {
                                            Log.Info("Waiting for scheduler to respond ", threadEx);
                                        }

                                        System.Threading.Thread.Sleep(1000);
                                    }
                                    if (!available)
                                    {
                                        scheduler = null;
                                    }
                                }
                                else
                                {
                                    scheduler = null;
                                }
                            }
                            break;
                    }
                }
                else
                {
                    scheduler = null;
                }
                return scheduler;
            }
            catch (System.Net.Sockets.SocketException sockEx)
            {
                // 10061 is the Winsock error for a refused connection, meaning nothing is
                // listening on the port. Only in that case is a service start attempted. Any other
                // socket error returns null.
                if (sockEx.ErrorCode == 10061)
                {
                    // Connection refused, try to start it

                    if (objCWWServices.connect(serverName, "BradaViaService") && objCWWServices.start(30, true))
                    {
                        scheduler = (Obrefen.Scheduler.BradaVia)Activator.GetObject(typeof(Obrefen.Scheduler.BradaVia), schedURL);
                        bool available = false;
                        for (int tries = 0; tries < 30 && !available; tries++)
                        {
                            try
                            {
                                available = scheduler.IsAvailable;
                            }
                            catch (System.Threading.ThreadAbortException thrEx)
                            {
                                Log.Info("Waiting for scheduler to respond ", thrEx);
                            }
                            catch (System.Threading.ThreadInterruptedException tEx)
                            {
                                Log.Info("Waiting for scheduler to respond ", tEx);
                            }
                            catch (System.ServiceProcess.TimeoutException tmoEx)
                            {
                                Log.Info("Waiting for scheduler to respond ", tmoEx);
                            }
                            catch (System.TimeoutException tmEx)
                            {
                                Log.Info("Waiting for scheduler to respond ", tmEx);
                            }
                            catch (System.Threading.ThreadStateException threadEx)
                            {
                                Log.Info("Waiting for scheduler to respond ", threadEx);
                            }
                            System.Threading.Thread.Sleep(1000);
                        }
                        if (!available)
                        {
                            scheduler = null;
                        }
                    }
                    else
                    {
                        scheduler = null;
                    }
                }
                else
                {
                    scheduler = null;
                }
                return scheduler;
            }

        }
        /// <summary>
        /// For use from pages. On failure it marks the page's first validator, if there is one, as
        /// invalid with a localized "unable to connect" message, and still returns null to the
        /// caller.
        /// </summary>
        public static Obrefen.Scheduler.BradaVia getScheduler(System.Web.UI.Page page, GlobalSettings GS, LanguageDictionary LangObject, string LangID)
        {
            Obrefen.Scheduler.BradaVia schedObj = getScheduler(GS);
            if (schedObj == null)
            {
                if (page.Validators.Count > 0)
                {
                    System.Web.UI.IValidator objValidator = page.Validators[0];
                    objValidator.IsValid = false;
                    objValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_UNABLE_CONNECT_OBREFEN"), IconType.Error);
                }
            }
            return schedObj;
        }

        public static void setDiscovery(Obrefen.CWW.Discovery.IDiscovery discObj)
        {
            Common.discObj = discObj;
        }
        /// <summary>
        /// The discovery object is created once and cached in a static field. setDiscovery can
        /// replace it.
        /// </summary>
        public static IDiscovery getDiscovery()
        {
            if (discObj != null)
            {
                return discObj;
            }
            discObj = CxrxDiscovery.GetCxrxDiscovery(false);
            return discObj;
        }
        #endregion
        #region Device Configuration

        public static CXrxDeviceInfo getDeviceInfo(IGlobalSettings GS)
        {
            return getDeviceInfo(GS, GS.DiscoverPort);
        }
        /// <summary>
        /// The port argument is not used. A new, default-constructed device info is always
        /// returned.
        /// </summary>
        public static CXrxDeviceInfo getDeviceInfo(IGlobalSettings GS, int discoveryPort)
        {
            return new CXrxDeviceInfo();
        }

        #endregion

        /// <summary>
        /// Unit codes with no mapping give an empty string, which is passed on as the dictionary
        /// key.
        /// </summary>
        public static string getMarkerUnitString(LanguageDictionary LangObject, string LangID, int markerUnit)
        {
            return LangObject.getString(LangID, GetMarkerUnitSdeEnumString(markerUnit));
        }

        /// <summary>
        /// Most units have two codes, differing by 20, that share one label, such as 5 and 25 for
        /// characters. Codes 6, 26, 68 and 12 to 19 map to a single label. Every other code,
        /// including those listed below as not implemented, returns string.Empty.
        /// </summary>
        public static string GetMarkerUnitSdeEnumString(int markerUnit)
        {
            switch (markerUnit)
            {
                case 5:case 25:
                    return "SDE_CHARACTERS";
                case 9:case 29:
                    return "SDE_DOT_ROW";
                case 16:case 36:
                    return "SDE_FEET";
                case 11:case 31:
                    return "SDE_HOURS2";
                case 7:case 27:
                    return "SDE_IMPRESSIONS";
                case 6:// OBJ_LINES
                    return "SDE_LINES";
                case 26:
                    return "SDE_IMAGES";// OBJ_IMAGES_TWO
                case 68:
                    return "SDE_DOCUMENTS";// OBJ_DOCUMENTS_TWOTWO
                case 17:case 37:
                    return "SDE_METERS";
                case 4:case 24:
                    return "SDE_MICROMETERS";
                case 8:case 28:
                    return "SDE_SHEETS";
                case 3:case 23:
                    return "SDE_TEN_THOUSANTHS_INCHES";
                case 14:
                    return "SDE_HUNDREDTHS_FLUID_OUNCES";
                case 18:// OBJ_ITEMS
                    return "SDE_ITEMS";
                case 19:// OBJ_PERCENT
                    return "SDE_PERCENT";
                case 13:// OBJ_TENTHS_GRAMS
                    return "SDE_TENTHS_OF_GRAMS";
                case 15:// OBJ_TENTHS_MILILITERS
                    return "SDE_TENTHS_MILLILITERS";
                case 12:// OBJ_THOUSANTHS_OUNCES
                    return "SDE_THOUSANDTHS_OUNCES";
                case 10:// OBJ_USCAN
                    // Not Implemented
                    break;
                case 20:// OBJ_2000_CHARACTERS
                    // Not Implemented
                    break;
                case 21:// OBJ_2400_CHARACTERS
                    // Not Implemented
                    break;
                case 22:// OBJ_300_CHARACTERS
                    // Not Implemented
                    break;
                case 30:// OBJ_1_CHARACTERS
                    // Not Implemented
                    break;
                case 32:// OBJ_SCHARACTERS
                    // Not Implemented
                    break;
                case 33:// OBJ_ODOMETER
                    // Not Implemented
                    break;
                case 34:// OBJ_DRACS
                    // Not Implemented
                    break;
                case 35:// OBJ_TOTAL
                    // Not Implemented
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Maps the port availability setting: -1 default, -2 disabled, 0 off, 1 on, -3 unknown.
        /// Any other value returns string.Empty without a lookup.
        /// </summary>
        public static string GetPortAvailabilityString(LanguageDictionary LangObject, string LangID, int paValue)
        {

            switch (paValue)
            {

                case -1:
                    return LangObject.getString(LangID, "SDE_DEFAULT");

                case -2:
                    return LangObject.getString(LangID, "SDE_DISABLED");

                case 0:
                    return LangObject.getString(LangID, "SDE_OFF");

                case 1:
                    return LangObject.getString(LangID, "SDE_ON");

                case -3:
                    return LangObject.getString(LangID, "SDE_UNKNOWN");

            }
            return string.Empty;
        }
    }     //of public class Common
}     //of namespace Obrefen.CWW.CWWLib
