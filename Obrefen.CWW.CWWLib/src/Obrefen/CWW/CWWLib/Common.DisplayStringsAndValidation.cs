using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text.RegularExpressions;
using System.Net.Mail;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib.EIP;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// C# Equivalent of vbCommon.  
    /// Contains Some Utility Functions used by the Management Server
    /// </summary>
    public partial class Common
    {

        /// <summary>
        /// 
        /// </summary>
        /// <param name="LangObject"></param>
        /// <param name="langID"></param>
        /// <param name="i"></param>
        /// <param name="defaultD"></param>
        /// <returns></returns>
        public static string GetBoolBinder(LanguageDictionary LangObject, string langID,
            int i, string defaultD)//This is used to get localization support for binded fields of DataGrids
        {
            if (-1 == i)
            {
                return defaultD;
            }
            else
                if (0 == i)
                {
                    return LangObject.getString(langID, "SDE_NO");
                }
                else
                    if (1 <= i)
                    {
                        return LangObject.getString(langID, "SDE_YES");
                    }
            return defaultD;
        }

        /// <summary>
        /// Returns string containing the corresponding value of image overwrite we get that from printer. 
        /// If ioValue is 0 then it was not available 1 enabled 2 disabled. The string is done so that 
        /// later on external console can use that information.
        /// </summary>
        /// <param name="ioValue"></param>
        /// <returns></returns>
        public static string GetImageOverwriteString(LanguageDictionary LangObject, string LangID, int ioValue)
        {
            switch (ioValue)
            {
                case 0:
                    return LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                case 1:
                    return LangObject.getString(LangID, "SDE_ENABLED");
                case 2:
                    return LangObject.getString(LangID, "SDE_DISABLED");
                default:
                    return String.Empty;

            }
        }

        /// <summary>
        /// Method that returns a resource time double digit string from a date
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetImageOverwriteTimeString(LanguageDictionary LangObject, string LangID, DateTime dt)
        {
            // A fixed 24-hour "HH:mm" pattern is used, so the output does not depend on LangObject
            // or LangID.
            return dt.ToString("HH:mm");
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetBooleanLocalizedString(LanguageDictionary LangObject, string LangID, bool value)
        {
            if (value)
                return LangObject.getString(LangID, "SDE_TRUE");
            return LangObject.getString(LangID, "SDE_FALSE");
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="finisherUnit"></param>
        /// <returns></returns>
        /// 
        public static string getFinisherUnitString(LanguageDictionary LangObject, string LangID, int finisherUnit)
        {
            // Finisher units share the marker unit labels.
            return getMarkerUnitString(LangObject, LangID, finisherUnit);
        }


        /// <summary>
        /// translates the severity level int into an intellegible string
        /// </summary>
        /// <param name="severityLevel"></param>
        /// <returns>a string describing the severity level</returns>
        public static string GetSeverityLevelString(LanguageDictionary LangObject, string LangID, int severityLevel)
        {
            // A severity level with no mapping shows the localized "unknown" text.
            return LangObject.getString(LangID, GetSeverityLevelLocalizationEnum(severityLevel));
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="severityLevel"></param>
        /// <returns></returns>
        public static string GetSeverityLevelLocalizationEnum(int severityLevel)
        {
            string strDesc = "";
            if (3 == severityLevel)
                strDesc = "SDE_ERROR";
            else
                if ((5 == severityLevel) || (4 == severityLevel))
                    strDesc = "SDE_WARNING";
                else
                    if (1 == severityLevel)
                        strDesc = "SDE_OK";
                    else
                        strDesc = "SDE_UNKNOWN";
            return strDesc;
        }

        /// <summary>
        /// translates the severity level int into an icon string
        /// </summary>
        /// <param name="severityLevel"></param>
        /// <returns>a string describing the severity level</returns>
        public static string GetSeverityLevelIcon(int severityLevel)
        {
            string strIconLoc = "";
            switch (severityLevel)
            {
                case 3:
                    strIconLoc = "error";
                    break;
                case 4:
                case 5:
                    strIconLoc = "warning";
                    break;
                case 1:
                    strIconLoc = "okay";
                    break;
                default:
                    //We can add any other cases in future, till then leave this as it is else old client fails
                    strIconLoc = "unknown";
                    break;
            }
            return strIconLoc;
        }

        /// <summary>
        /// translate the string icon to a localized format
        /// </summary>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
        /// <param name="icon"></param>
        /// <returns></returns>
        public static string getIconString(LanguageDictionary LangObject, string LangID, string icon)
        {
            string iconString = "";
            switch (icon.ToLower())
            {
                case "3okay":
                    iconString = LangObject.getString(LangID, "SDE_OK");
                    break;
                case "2warning":
                    iconString = LangObject.getString(LangID, "SDE_WARNING");
                    break;
                case "1error":
                    iconString = LangObject.getString(LangID, "SDE_ERROR");
                    break;
                case "3dontcare":
                    iconString = LangObject.getString(LangID, "SDE_IGNORED_ERROR_WARNING");
                    break;
                case "0unsupported":
                    iconString = LangObject.getString(LangID, "SDE_NONCOMPLIANT");
                    break;
                case "4nonnet"://nonnet 
                    iconString = LangObject.getString(LangID, "SDE_NONNETWORKED_PRINTER");
                    break;
                case "0unknown":
                    iconString = LangObject.getString(LangID, "SDE_UNKNOWN");
                    break;
                default:
                    iconString = LangObject.getString(LangID, "SDE_OTHER2");
                    break;
            }
            return iconString;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
        /// <param name="markingTech"></param>
        /// <returns></returns>
        public static string getMarkingTechString(LanguageDictionary LangObject, string LangID, int markingTech)
        {
            return getMarkingTechString(LangObject, LangID, markingTech, true);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
        /// <param name="intMarkingTech"></param>
        /// <param name="boolStringOrEnum"></param>
        /// <returns></returns>
        public static string getMarkingTechString(LanguageDictionary LangObject, string LangID, int intMarkingTech, bool boolStringOrEnum)
        {
            string strMarkingTech = "SDE_UNKNOWN";
            switch (intMarkingTech)
            {
                case MarkingTechnologyType.DOTMATRIX24:
                    strMarkingTech = "SDE_DOT_MATRIX_24";
                    break;
                case MarkingTechnologyType.DOTMATRIX9:
                    strMarkingTech = "SDE_DOT_MATRIX_9";
                    break;
                case MarkingTechnologyType.DOTMATRIXOTHER:
                    strMarkingTech = "SDE_DOT_MATRIX_OTHER";
                    break;
                case MarkingTechnologyType.ENERGYBEAM:
                    strMarkingTech = "SDE_E_BEAM";
                    break;
                case MarkingTechnologyType.ELECTROERSION:
                    strMarkingTech = "SDE_ELECTROEROSION";
                    break;
                case MarkingTechnologyType.ELECTROPHOTOGRAPHICLED:
                    strMarkingTech = "SDE_ELECTROPHOTOGRAPHIC_LED";
                    break;
                case MarkingTechnologyType.ELECTROPHOTOGRAPHICOTHER:
                    strMarkingTech = "SDE_ELECTROPHOTOGRAPHIC_OTHER";
                    break;
                case MarkingTechnologyType.ELECTROPHOTOGRAPHICLASER:
                    strMarkingTech = "SDE_ELECTROPHOTOGRAPHIC_LASER";
                    break;
                case MarkingTechnologyType.ELECTROSTATIC:
                    strMarkingTech = "SDE_ELECTROSTATIC";
                    break;
                case MarkingTechnologyType.FULLYFORMED:
                    strMarkingTech = "SDE_FULLY_FORMED";
                    break;
                case MarkingTechnologyType.IMPACTBAND:
                    strMarkingTech = "SDE_IMPACT_BAND";
                    break;
                case MarkingTechnologyType.IMPACTOTHER:
                    strMarkingTech = "SDE_IMPACT_OTHER";
                    break;
                case MarkingTechnologyType.INKJETAQUEOUS:
                    strMarkingTech = "SDE_INKJET_AQUEOUS";
                    break;
                case MarkingTechnologyType.INKJETOTHER:
                    strMarkingTech = "SDE_INKJET_OTHER";
                    break;
                case MarkingTechnologyType.INKJETSOLID:
                    strMarkingTech = "SDE_INKJET_SOLID";
                    break;
                case MarkingTechnologyType.IONDEPOSITION:
                    strMarkingTech = "SDE_ION_DEPOSITION";
                    break;
                case MarkingTechnologyType.OTHER:
                    strMarkingTech = "SDE_OTHER";
                    break;
                case MarkingTechnologyType.PEN:
                    strMarkingTech = "SDE_PEN";
                    break;
                case MarkingTechnologyType.PHOTOGRAPHICIMAGESETTER:
                    strMarkingTech = "SDE_PHOTOGRAPHIC_IMAGE_SETTER";
                    break;
                case MarkingTechnologyType.PHOTOGRAPHICMICROFICHE:
                    strMarkingTech = "SDE_PHOTOGRAPHIC_MICROFICHE";
                    break;
                case MarkingTechnologyType.PHOTOGRAPHICOTHER:
                    strMarkingTech = "SDE_PHOTOGRAPHIC_OTHER";
                    break;
                case MarkingTechnologyType.THERMALDIFFUSION:
                    strMarkingTech = "SDE_THERMAL_DIFFUSION";
                    break;
                case MarkingTechnologyType.THERMALOTHER:
                    strMarkingTech = "SDE_THERMAL_OTHER";
                    break;
                case MarkingTechnologyType.THERMALSENSITIVE:
                    strMarkingTech = "SDE_THERMAL_SENSITIVE";
                    break;
                case MarkingTechnologyType.THERMALTRANSFER:
                    strMarkingTech = "SDE_THERMAL_TRANSFER";
                    break;
                case MarkingTechnologyType.TYPESETTER:
                    strMarkingTech = "SDE_TYPE_SETTER";
                    break;
                case MarkingTechnologyType.UNKNOWN:
                    strMarkingTech = "SDE_UNKNOWN";
                    break;
                default:
                    strMarkingTech = "SDE_UNKNOWN";
                    break;
            }
            string strMarkingTechString = strMarkingTech;
            if (boolStringOrEnum)
            {
                strMarkingTechString = LangObject.getString(LangID, strMarkingTech);
            }
            return strMarkingTechString;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
        /// <param name="strDnsName"></param>
        /// <returns></returns>
        public static string getDnsNameString(LanguageDictionary LangObject, string LangID, string strDnsName)
        {
            string dnsString = "";
            if (strDnsName == null)
                dnsString = LangObject.getString(LangID, "SDE_UNKNOWN");
            else
                if (strDnsName.Length == 0)
                    dnsString = LangObject.getString(LangID, "SDE_NOT_AVAILABLE1");
                else
                    dnsString = strDnsName;
            return dnsString;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
        /// <param name="iCurrentGroupID"></param>
        /// <param name="blComplete"></param>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getGroupName(LanguageDictionary LangObject, string LangID, int iCurrentGroupID, bool blComplete, IGlobalSettings GS)
        {
            string groupName = "";
            if (1 == iCurrentGroupID)
            {
                groupName = LangObject.getString(LangID, "SDE_ERROR");
            }
            else
                if (2 == iCurrentGroupID)
                {
                    groupName = LangObject.getString(LangID, "SDE_UNCONFIGURED");
                }
                else
                    if (3 == iCurrentGroupID)
                    {
                        groupName = LangObject.getString(LangID, "SDE_ALL1");
                    }
                    else
                        if (4 == iCurrentGroupID)
                        {
                            groupName = LangObject.getString(LangID, "SDE_NEWLY_DISCOVERED");
                        }
                        else
                            if (18 == iCurrentGroupID)
                            {
                                groupName = LangObject.getString(LangID, "SDE_TRELLIX_EMBEDDED_CONTROL");
                            }
                            else
                                if (17 == iCurrentGroupID)//Warning Group
                                {
                                    groupName = LangObject.getString(LangID, "SDE_WARNING");
                                }
                                else   //Our brandnew AMR group
                                    if (12 == iCurrentGroupID)
                                    {
                                        groupName = LangObject.getString(LangID, "SDE_AUTOMATIC_METER_READ");
                                    }
                                    else if (5 == iCurrentGroupID)
                                    {
                                        groupName = LangObject.getString(LangID, "SDE_OBREFEN_SERVICES_GROUPS");
                                    }
                                    else if (6 == iCurrentGroupID)
                                    {
                                        if (blComplete)
                                        {
                                            groupName = LangObject.getString(LangID, "SDE_OBREFEN_SERVICES_GROUPS")
                                                + " / " + LangObject.getString(LangID, "SDE_POSSIBLE_DISPATCH");
                                        }
                                        else
                                        {
                                            groupName = LangObject.getString(LangID, "SDE_POSSIBLE_DISPATCH");
                                        }
                                    }
                                    else
                                        if (7 == iCurrentGroupID)//Supply
                                        {
                                            if (blComplete)
                                            {
                                                groupName = LangObject.getString(LangID, "SDE_OBREFEN_SERVICES_GROUPS")
                                                    + " / " + LangObject.getString(LangID, "SDE_SUPPLIES_REPLENISHMENT");
                                            }
                                            else
                                            {
                                                groupName = LangObject.getString(LangID, "SDE_SUPPLIES_REPLENISHMENT");
                                            }
                                        }
                                        else
                                            if (8 == iCurrentGroupID)
                                            {
                                                if (blComplete)
                                                {
                                                    groupName = LangObject.getString(LangID, "SDE_OBREFEN_SERVICES_GROUPS")
                                                       + " / " + LangObject.getString(LangID, "SDE_COMMUNICATION_ERRORS");
                                                }
                                                else
                                                {
                                                    groupName = LangObject.getString(LangID, "SDE_COMMUNICATION_ERRORS");
                                                }
                                            }
                                            else
                                                if (9 == iCurrentGroupID)
                                                {
                                                    if (blComplete)
                                                    {
                                                        groupName = LangObject.getString(LangID, "SDE_OBREFEN_SERVICES_GROUPS")
                                                        + " / " + LangObject.getString(LangID, "SDE_NONCOMPLIANT");
                                                    }
                                                    else
                                                    {
                                                        groupName = LangObject.getString(LangID, "SDE_NONCOMPLIANT");
                                                    }
                                                }
                                                else
                                                    if (10 == iCurrentGroupID)
                                                    {
                                                        if (blComplete)
                                                        {
                                                            groupName = LangObject.getString(LangID, "SDE_OBREFEN_SERVICES_GROUPS")
                                                            + " / " + LangObject.getString(LangID, "SDE_EXTERNAL_PRINT_SERVERS");
                                                        }
                                                        else
                                                        {
                                                            groupName = LangObject.getString(LangID, "SDE_EXTERNAL_PRINT_SERVERS");
                                                        }
                                                    }
                                                    else
                                                        if (11 == iCurrentGroupID)
                                                        {
                                                            if (blComplete)
                                                            {
                                                                groupName = LangObject.getString(LangID, "SDE_OBREFEN_SERVICES_GROUPS")
                                                                + " / " + LangObject.getString(LangID, "SDE_DEAD_QUEUES");
                                                            }
                                                            else
                                                            {
                                                                groupName = LangObject.getString(LangID, "SDE_DEAD_QUEUES");
                                                            }
                                                        }
                                                        else
                                                            if (13 == iCurrentGroupID)
                                                            {
                                                                if (blComplete)
                                                                {
                                                                    groupName = LangObject.getString(LangID, "SDE_OBREFEN_SERVICES_GROUPS")
                                                                    + " / " + LangObject.getString(LangID, "SDE_DIRECT_PRINTERS");
                                                                }
                                                                else
                                                                {
                                                                    groupName = LangObject.getString(LangID, "SDE_DIRECT_PRINTERS");
                                                                }
                                                            }
                                                            else
                                                                    if (15 == iCurrentGroupID)
                                                                    {
                                                                        groupName = LangObject.getString(LangID, "SDE_REMOTE_MANAGEMENT") +
                                                                    " / " + LangObject.getString(LangID, "SDE_MANAGED_DEVICES");
                                                                    }
                                                                    else
                                                                        if (16 == iCurrentGroupID)
                                                                        {
                                                                            groupName = LangObject.getString(LangID, "SDE_REMOTE_MANAGEMENT") +
                                                                        " / " + LangObject.getString(LangID, "SDE_UNMANAGED_DEVICES");
                                                                        }
                                                                        else
                                                                            if (14 == iCurrentGroupID)
                                                                            {
                                                                                groupName = LangObject.getString(LangID, "SDE_REMOTE_MANAGEMENT");
                                                                            }
                                                                            else
                                                                                    if (23 == iCurrentGroupID)
                                                                                    {
                                                                                        groupName = LangObject.getString(LangID, "SDE_OBREFEN_DEVICES");
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Custom groups come from the database. blComplete
                                                                                        // selects the name with its parent names instead of
                                                                                        // the bare name.
                                                                                        GroupDB dr = new GroupDB(GS.Dsn);

                                                                                        if (blComplete)
                                                                                        {
                                                                                            groupName = dr.getGroupAndParentNames(iCurrentGroupID);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            groupName = dr.getGroupNameByID(iCurrentGroupID);
                                                                                        }
                                                                                    }

            return groupName;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
        /// <param name="iCurrentAppID"></param>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getAppNamebyID(LanguageDictionary LangObject, string LangID, int iCurrentAppID, IGlobalSettings GS)
        {
            string AppName = "";
            // The localized label is looked up with the application's own name as the resource
            // key.
            EIPApplicationList EIPObject = new EIPApplicationList(iCurrentAppID);
            AppName = LangObject.getString(LangID, EIPObject.ApplicationName);
            return AppName;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
        /// <returns></returns>
        public static List<string> getAppName(LanguageDictionary LangObject, string LangID)
        {
            List<string> eipAppList = new List<string>();
            eipAppList = EIPApplicationList.ListAll();
            return eipAppList;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
        /// <param name="currentGroupID"></param>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static String getGroupComment(LanguageDictionary LangObject, String LangID, int currentGroupID, IGlobalSettings GS)
        {
            return getGroupComment(LangObject, LangID, currentGroupID, GS, false);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
        /// <param name="currentGroupID"></param>
        /// <param name="GS"></param>
        /// <param name="blAMRPlainComment"></param>
        /// <returns></returns>
        public static String getGroupComment(LanguageDictionary LangObject, String LangID, int currentGroupID, IGlobalSettings GS, bool blAMRPlainComment)
        {
            string groupComment = "";
            switch (currentGroupID)
            {
                case 3:
                    groupComment = LangObject.getString(LangID, "SDE_EVERY_DEVICE_GROUP");
                    break;
                case -1:
                    groupComment = LangObject.getString(LangID, "SDE_DEVICES_WHICH_HAVE");
                    break;
                case 1:
                    groupComment = LangObject.getString(LangID, "SDE_DEVICES_MAY_NEED");
                    break;
                case 2:
                    groupComment = LangObject.getString(LangID, "SDE_DEVICES_NOT_ATTACHED");
                    break;
                case 4:
                    groupComment = LangObject.getString(LangID, "SDE_DEVICES_DETECTED_DURING");
                    break;
                case 18:
                    groupComment = LangObject.getString(LangID, "SDE_DEVICES_HAVE_TRELLIX");
                    break;
                //*******New Groups managed for Obrefen devices ************************
                case 5:
                    groupComment = LangObject.getString(LangID, "SDE_NONE1");
                    break;
                case 6:
                    groupComment = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE1");
                    break;
                case 7:
                    groupComment = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE2");
                    break;
                case 8:
                    groupComment = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE3");
                    break;
                case 9:
                    groupComment = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE5");
                    break;
                case 10:
                    groupComment = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE");
                    break;
                case 11:
                    groupComment = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE4");
                    break;
                case 13:
                    groupComment = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_PRINTERS");
                    break;
                case 15:
                    groupComment = LangObject.getString(LangID, "SDE_DEVICES_CURRENTLY_BEING");
                    break;
                case 16:
                    groupComment = LangObject.getString(LangID, "SDE_DEVICES_NOT_BEING");
                    break;
                case 12:
                    // The meter-read text becomes a link only when a services URL is configured
                    // and blAMRPlainComment is false. Otherwise the same sentence is filled with
                    // plain text. The "%s" in the localized string is the slot that gets filled.
                    if (emptyIfNull(GS.gs_ObrefenServicesURL).Length <= 0 || blAMRPlainComment)
                        groupComment = LangObject.getString(LangID, "SDE_PRINTERS_ENABLED_AUTOMATIC").Replace("%s",
                            LangObject.getString(LangID, "SDE_OBREFEN_METER_READ1"));
                    else
                        groupComment = LangObject.getString(LangID, "SDE_PRINTERS_ENABLED_AUTOMATIC").Replace("%s",
                            "<a href=" + validURL(GS.gs_ObrefenServicesURL.ToString()) + " target=\"_BLANK\" rel=\"noopener noreferrer\">" + LangObject.getString(LangID, "SDE_OBREFEN_METER_READ1") + "</a>");
                    break;
                default:
                    GroupDB dr = new GroupDB(GS.Dsn);
                    // The using block disposes the reader even when the group row is missing.
                    using (IDataReader r = dr.getGroupByGroupID(currentGroupID))
                    {
                        if (r.Read())
                        {
                            groupComment = getDBString(r, "g_comment");
                        }
                    }
                    break;
            }
            return groupComment;
        }

        /// <summary>
        /// The range is inclusive, so IDs 5 through 13 count, 12 among them.
        /// </summary>
        public static Boolean IsAObrefenServicesGroup(int intGroupID)
        {
            Boolean blRetVal = false;
            if ((intGroupID >= 5) && (intGroupID <= 13))
            {
                blRetVal = true;
            }
            else
            {
                blRetVal = false;
            }
            return blRetVal;
        }

        /// <summary>
        /// Any ID that is not a GroupIDType value counts as custom, including 0 and negative IDs.
        /// </summary>
        public static Boolean IsCustomGroup(int groupID)
        {
            foreach (int groupIdType in Enum.GetValues(typeof(GroupIDType)))
            {
                if (groupIdType == groupID)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// formats the time into a simple string used in xml messages
        /// </summary>
        /// <param name="inDate"></param>
        /// <returns></returns>
        public static string formatCanonicalDate(DateTime inDate)
        {
            return inDate.ToString("s");
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="strComputerID"></param>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getComputerName(string strComputerID, GlobalSettings GS)
        {
            int computerID = 0;
            string strComputerName = "";

            if (Int32.TryParse(strComputerID, out computerID) == false)
            {
                return "";
            }

            ComputersDB c = new ComputersDB(GS.Dsn);

            strComputerName = c.getComputerNameByID(computerID);


            return strComputerName;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="LangObject"></param>
        /// <param name="strCurrentContainerID"></param>
        /// <param name="GS"></param>
        /// <param name="LangID"></param>
        /// <returns></returns>
        public static string getContainerName(LanguageDictionary LangObject, string strCurrentContainerID, GlobalSettings GS, string LangID)
        {
            string containerName = "";
            int iCurrentContainerID = 0;


            if (((strCurrentContainerID == null) || (LangObject == null) || (GS == null)) || LangID.Length == 0)
            {
                return containerName;
            }

            try
            {
                iCurrentContainerID = Convert.ToInt32(strCurrentContainerID);
            }
            catch (FormatException)
            {
                return containerName;
            }
            catch (OverflowException)
            {
                return containerName;
            }

            if (0 == iCurrentContainerID)
            {
                containerName = LangObject.getString(LangID, "SDE_ALL2");
            }
            else
                if (1 == iCurrentContainerID)
                {
                    containerName = LangObject.getString(LangID, "SDE_WORKSTATIONS");
                }
                else
                    if (2 == iCurrentContainerID)
                    {
                        containerName = LangObject.getString(LangID, "SDE_SERVERS");
                    }
                    else
                        if (3 == iCurrentContainerID)
                        {
                            containerName = LangObject.getString(LangID, "SDE_AGENT_INSTALLED");
                        }
                        else
                            if (4 == iCurrentContainerID)
                            {
                                containerName = LangObject.getString(LangID, "SDE_AGENT_NOT_INSTALLED1");
                            }
                            else
                                if (5 == iCurrentContainerID)
                                {
                                    containerName = LangObject.getString(LangID, "SDE_AGENT_INSTALLED_STATE");
                                }
                                else
                                    if (6 == iCurrentContainerID)
                                    {
                                        containerName = LangObject.getString(LangID, "SDE_AGENT_REPORTS_ANOTHER");
                                    }
                                    else
                                        if (7 == iCurrentContainerID)
                                        {
                                            containerName = LangObject.getString(LangID, "SDE_AGENT_FAILURES");
                                        }
                                        else
                                        {
                                            DomainsDB r = new DomainsDB(GS.Dsn);

                                            containerName = r.getDomainNameByID(iCurrentContainerID);
                                        }

            return containerName;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="strComputerName"></param>
        /// <param name="strDomainName"></param>
        /// <param name="strComputersGroupName"></param>
        /// <returns></returns>
        public static string getComputerNameWithContext(string strComputerName, string strDomainName, string strComputersGroupName)
        {
            string strComputerNameWithContext = "";

            Boolean blComputerNameExists = ((strComputerName != null) && (strComputerName.Length > 0));
            Boolean blDomainNameExists = ((strDomainName != null) && (strDomainName.Length > 0));
            Boolean blComputersGroupNameExists = ((strComputersGroupName != null) && (strComputersGroupName.Length > 0));

            if (!blComputerNameExists)
            {
                return strComputerNameWithContext;
            }
            if (((blDomainNameExists == true) && (blComputersGroupNameExists == true)) ||
                    ((blDomainNameExists == false) && (blComputersGroupNameExists == false)))
            {
                return strComputerName;
            }

            if (blDomainNameExists)
            {
                strComputerNameWithContext = strDomainName;
            }
            else
            {
                strComputerNameWithContext = strComputersGroupName;
            }

            strComputerNameWithContext = strComputerNameWithContext + " / " + strComputerName;

            return strComputerNameWithContext;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="vSource"></param>
        /// <param name="vDefault"></param>
        /// <returns></returns>
        public static string getValueString(string vSource, string vDefault)
        {
            // Null and empty both return vDefault.
            if ((vSource == null) || (vSource.Length == 0))
            {
                return vDefault;
            }
            return vSource;
        }


        /// <summary>
        /// Accepts an address with or without a "mailto:" prefix. The input is lowercased first, so
        /// "MAILTO:" is recognised too. Null or empty input returns false.
        /// </summary>
        static public bool ValidateEMailAddress(string strAddressToValidate)
        {
            if ((strAddressToValidate == null) || (strAddressToValidate.Length == 0))
            {
                return false;
            }
            strAddressToValidate = strAddressToValidate.ToLower();
            if (false == strAddressToValidate.StartsWith("mailto:"))
            {
                // Adding the prefix when it is absent means the fixed Substring(7) below always
                // strips exactly "mailto:". Both input forms therefore reach IsValidEmailAddress
                // as the bare address.
                strAddressToValidate = "mailto:" + strAddressToValidate;
            }
            string strTemp = strAddressToValidate.Substring(7, strAddressToValidate.Length - 7);
            return Common.IsValidEmailAddress(strTemp);
        }

        /// <summary>
        /// An address must pass three checks in turn: the pattern, the character range test, and
        /// MailAddress parsing. Failing any one of them returns false.
        /// </summary>
        static public bool IsValidEmailAddress(string strAddressToValidate)
        {
            if (string.IsNullOrEmpty(strAddressToValidate))
            {
                return false;
            }

            Regex testEmailAddress = new Regex(@"^(?("")("".+?(?<!\\)""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]*\.)+[A-Za-z0-9][\-A-Za-z0-9]{0,22}[A-Za-z0-9]))$");
            if (!testEmailAddress.IsMatch(strAddressToValidate))
            {
                return false;
            }

            // Rejects any character outside tab, CR, LF, the range 0x20 to 0x7F and the range 0xC0
            // to 0xFF, even when the pattern above matched.
            Regex testNonAscii = new Regex(@"[^\x09\x0A\x0D\x20-\x7F\xC0-\xFF]");
            if (testNonAscii.IsMatch(strAddressToValidate))
                return false;

            try
            {
                // MailAddress parsing is the last check. Only its FormatException is turned into
                // false.
                MailAddress m = new MailAddress(strAddressToValidate);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Accepts any form IPAddress.TryParse accepts, including IPv6. Null or empty input returns
        /// false without parsing.
        /// </summary>
        static public bool IsValidIPAddress(string strAddressToValidate)
        {
            if ((strAddressToValidate == null) || (strAddressToValidate.Length <= 0))
            {
                return false;
            }

            IPAddress ipTemp;

            return IPAddress.TryParse(strAddressToValidate, out ipTemp);
        }

        /// <summary>
        /// Stricter than IsValidIPAddress. IPAddress.TryParse also accepts IPv6 and short forms
        /// such as "10" or "10.1". This method requires exactly four dotted decimal parts.
        /// </summary>
        static public bool IsValidIPAddressOctets(string strAddressToValidate)
        {
            if (!IsValidIPAddress(strAddressToValidate))
            {
                return false;
            }

            // The pattern allows up to three digits per part, so values such as 999 still pass it.
            // The loop below enforces 0 to 255. Three digits cannot overflow Int32, so Convert
            // here never throws.
            Regex testIPAddressOctets = new Regex(@"^([0-9]{1,3})\.([0-9]{1,3})\.([0-9]{1,3})\.([0-9]{1,3})$");

            Match m = testIPAddressOctets.Match(strAddressToValidate);

            if (!m.Success)
            {
                return false;
            }

            int iOctetValue = 0;

            for (int iOctetCounter = 1; iOctetCounter <= 4; iOctetCounter++)
            {
                iOctetValue = Convert.ToInt32(m.Groups[iOctetCounter].Captures[0].Value);

                if ((iOctetValue < 0) || (iOctetValue > 255))
                {
                    return false;
                }
            }

            return true;
        }

        static public void AddressAndPortExtract(string strIPAddressAndPort,
            out string strIPAddress, out string strPort)
        {
            strIPAddress = null;
            strPort = null;

            if (string.IsNullOrEmpty(strIPAddressAndPort))
            {
                return;
            }

            // The separator before the port may be ':' or '.', and it is optional. The port group
            // always takes part in the match, possibly as an empty string, so Captures[0] below
            // always exists.
            Regex testIPAddressAndPort = new Regex(@"^([0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3})[.:]?([0-9]*)$");

            Match m = testIPAddressAndPort.Match(strIPAddressAndPort);

            if (m.Success)
            {
                strIPAddress = m.Groups[1].Captures[0].Value;

                // An empty port capture leaves strPort null rather than "", which lets callers
                // tell "no port given" apart from a port value.
                if ((m.Groups.Count > 2) && (m.Groups[2].Captures[0].Value.Trim() != ""))
                {
                    strPort = m.Groups[2].Captures[0].Value.Trim();
                }
            }
        }

        /// <summary>
        /// Null or empty input returns false. Otherwise the result is the pattern match alone.
        /// </summary>
        static public bool IsValidDomainName(string strDomainNameToValidate)
        {
            if ((strDomainNameToValidate == null) || (strDomainNameToValidate.Length <= 0))
            {
                return false;
            }

            Regex testDomainName = new Regex(@"^[0-9a-zA-Z]([-.\w\s]*[0-9a-zA-Z])?(:(0-9)*)*(\/?)([a-zA-Z0-9\-\.\?\,\'\/\\\+&amp;%\$#_]*)?$"); //DM Fix to add support for requirement on URLs for device com log files. 9/8/2017

            return testDomainName.IsMatch(strDomainNameToValidate);
        }

        /// <summary>
        /// With length equal to Constants_SMB.NetBIOSLength, names longer than that length are
        /// rejected as well. Any other length value only rules out null or empty input. After that,
        /// the pattern checks the dot-separated labels.
        /// </summary>
        static public bool IsValidDomainNameSMB(string strDomainNameToValidate, int length)
        {
            if (length == Constants_SMB.NetBIOSLength)
            {
                if ((strDomainNameToValidate == null) || (strDomainNameToValidate.Length <= 0) ||
                ((strDomainNameToValidate.Length > Constants_SMB.NetBIOSLength)))
                {
                    return false;
                }
            }
            else
            {
                if ((strDomainNameToValidate == null) || (strDomainNameToValidate.Length <= 0))
                {
                    return false;
                }
            }

            Regex testDomainNameSMB = new Regex(@"^([a-zA-Z0-9]((-+|_+)?[a-zA-Z0-9])*)(\.([a-zA-Z0-9]((-+|_+)?[a-zA-Z0-9])*))*$");
            return testDomainNameSMB.IsMatch(strDomainNameToValidate);
        }


        /// <summary>
        /// Internal Function used to create readable time from DateTime
        /// </summary>
        /// <param name="pastDate"></param>
        /// <returns></returns>
        public static string getStatusAge(DateTime pastDate, LanguageDictionary LangObject, string LangID)
        {
            string strStatusAge = "";
            if (pastDate == SqlDateTime.MinValue)
            {
                strStatusAge = LangObject.getString(LangID, "SDE_NOT_AVAILABLE1");
            }
            else
            {
                // The age is measured against local time, so pastDate is expected in local time as
                // well.
                strStatusAge = DiscoveryUI.TimeSpanToString(DateTime.Now - pastDate, LangObject, LangID);
            }
            return strStatusAge;
        }

        /// <summary>
        /// Reads the current request, so it only works while HttpContext.Current is set.
        /// </summary>
        public static string LangID
        {
            get
            {
                string strSubLanguage = "";
                return getLanguageID(out strSubLanguage, System.Web.HttpContext.Current.Request,
                    System.Web.HttpContext.Current);
            }
        }

        public static string GetString(string sdeEnum)
        {
            return GlobalSettings.getInstance().LangObject.getString(Common.LangID, sdeEnum);
        }

        /// <summary>
        /// A date and time picked in separate lists (day, month number, year, hours, minutes, optional seconds),
        /// as the front panel control shows a message's expiry in its summary; "" when the parts make no date.
        /// </summary>
        public static string FormatDate(string day, string month, string year, string hours, string minutes, string seconds)
        {
            int d, mo, y, h, mi, s = 0;
            if (int.TryParse(day, out d) && int.TryParse(month, out mo) && int.TryParse(year, out y)
                && int.TryParse(hours, out h) && int.TryParse(minutes, out mi)
                && (string.IsNullOrEmpty(seconds) || int.TryParse(seconds, out s)))
            {
                try
                {
                    return new DateTime(y, mo, d, h, mi, s).ToString(string.IsNullOrEmpty(seconds) ? "g" : "G");
                }
                catch (ArgumentOutOfRangeException)
                {
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Whether every link in a message (a word starting with http:// or https://, as the print rule
        /// language input takes them) is a well-formed absolute address; a message without links passes.
        /// </summary>
        public static bool ValidateLinkIsInCorrectFormat(string message)
        {
            foreach (string word in (message ?? string.Empty).Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
            {
                if ((word.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || word.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                    && !Uri.IsWellFormedUriString(word, UriKind.Absolute))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Chooses the UI language from the browser's Accept-Language header. Header entries are
        /// tried in the order the browser sent them. The first entry whose two-letter main code
        /// matches the first two characters of any "lang_str" app setting wins. For "de-AT;q=0.9"
        /// the quality part after ';' is dropped, the method returns "de" and strSubLanguage is set
        /// to "AT". With no header, no match, or any of the caught exceptions, the result is
        /// langID_EN and strSubLanguage stays empty.
        /// </summary>
        public static string getLanguageID(out string strSubLanguage, System.Web.HttpRequest Request, HttpContext Context)
        {
            string langID = langID_EN;
            strSubLanguage = "";
            if (string.IsNullOrEmpty(Request.ServerVariables["HTTP_ACCEPT_LANGUAGE"]))
            {
                return langID;
            }

            try
            {
                string[] multipleLanguageCodes = Request.ServerVariables["HTTP_ACCEPT_LANGUAGE"].Split(',');
                // "lang_str" and "lang_id" are comma-separated lists read from appSettings. Only
                // "lang_str" takes part in the match below.
                string[] langStrArr = ((System.Collections.Specialized.NameValueCollection)(Context.GetConfig("appSettings")))["lang_str"].Split(',');
                string[] langIdArr = ((System.Collections.Specialized.NameValueCollection)(Context.GetConfig("appSettings")))["lang_id"].Split(',');

                int numOfLanguageCode = multipleLanguageCodes.GetLength(0);
                int numOfLangStr = langStrArr.GetLength(0);
                string langCode, mainLangCode, subLangCode;
                for (int i = 0; i < numOfLanguageCode; i++)
                {
                    langCode = "";
                    mainLangCode = "";
                    subLangCode = "";
                    // Drops the quality suffix, so "fr-CA;q=0.8" becomes "fr-CA" before it is
                    // compared.
                    if (multipleLanguageCodes[i].IndexOf(";") >= 0)
                    {
                        langCode = MimeZo.SecurityProvider.SecurityCommon.Escape(multipleLanguageCodes[i].Substring(0, multipleLanguageCodes[i].IndexOf(";")));
                    }
                    else
                    {
                        langCode = MimeZo.SecurityProvider.SecurityCommon.Escape(multipleLanguageCodes[i]);
                    }
                    // An entry shorter than two characters makes Substring throw
                    // ArgumentOutOfRangeException. The catch below then falls back to the default
                    // language instead of trying the remaining entries.
                    mainLangCode = MimeZo.SecurityProvider.SecurityCommon.Escape(langCode.Substring(0, 2));
                    if (langCode.IndexOf("-") >= 0)
                    {
                        subLangCode = MimeZo.SecurityProvider.SecurityCommon.Escape(langCode.Substring(langCode.IndexOf("-") + 1));
                    }

                    for (int j = 0; j < numOfLangStr; j++)
                    {
                        // The match uses only the main code, so any regional variant of a
                        // configured language is accepted. The region goes back to the caller
                        // through strSubLanguage.
                        if (mainLangCode == langStrArr[j].Substring(0, 2))
                        {
                            strSubLanguage = MimeZo.SecurityProvider.SecurityCommon.Escape(subLangCode);
                            return MimeZo.SecurityProvider.SecurityCommon.Escape(mainLangCode);
                        }
                    }
                }
            }
            catch (ArgumentNullException)
            {
                return langID;
            }
            catch (ArgumentOutOfRangeException)
            {
                return langID;
            }
            catch (IndexOutOfRangeException)
            {
                return langID;
            }

            return langID;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="strMessage"></param>
        /// <param name="eIconType"></param>
        /// <returns></returns>
        public static string genErrorText(string strMessage, IconType eIconType)
        {
            return genErrorText(strMessage, eIconType, null);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="strMessage"></param>
        /// <param name="eIconType"></param>
        /// <param name="currentPage"></param>
        /// <returns></returns>
        public static string genErrorText(string strMessage, IconType eIconType, Page currentPage)
        {
            Boolean blForError = false;
            string strIconToUse = "~/images/okay.gif";

            switch (eIconType)
            {
                case IconType.Warning:
                    strIconToUse = "~/images/warning.gif";
                    break;
                case IconType.Error:
                    strIconToUse = "~/images/error.gif";
                    blForError = true;
                    break;
            }

            // Without a page, the path keeps its "~/" form because it is not resolved.
            if (currentPage != null)
            {
                strIconToUse = currentPage.ResolveUrl(strIconToUse);
            }

            System.Text.StringBuilder sbErrorMsgText = new System.Text.StringBuilder();

            sbErrorMsgText.Append("<table><tr><td valign=\"top\" width=\"25\"><img src=\"" +
                    strIconToUse + "\" border=\"0\"></td>");

            sbErrorMsgText.Append("<td ");

            if (!blForError)
            {
                sbErrorMsgText.Append("class=\"bodyBold\"");
                sbErrorMsgText.Append("id=\"bodyBoldID\"");
            }
            else
            {
                sbErrorMsgText.Append("class=\"bodyError\"");
            }

            sbErrorMsgText.Append("\">" + strMessage + "</td></tr></table>");
            return sbErrorMsgText.ToString();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="strIn"></param>
        /// <returns></returns>
        public static string fixSpecialChars(string strIn)
        {
            string strOut = strIn;

            if ((strIn != null) && (strIn.Length > 0))
            {
                //wipe out <  >  "
                //note, < must be converted to "&lt;" etc.

                strOut = strOut.Replace("\"", "&quot;");
                strOut = strOut.Replace("<", "&lt;");
                strOut = strOut.Replace(">", "&gt;");
            }

            return strOut;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="strIn"></param>
        /// <returns></returns>
        public static string fixSpecialChars_FSsafe(string strIn)
        {
            string strOut = "";

            if (strIn != null)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder(strIn);

                sb.Replace("/", "_");
                sb.Replace("\\", "_");
                sb.Replace(":", "_");
                sb.Replace("*", "_");
                sb.Replace("?", "_");
                sb.Replace("\"", "_");
                sb.Replace("<", "_");
                sb.Replace(">", "_");
                sb.Replace("|", "_");

                strOut = sb.ToString();
            }

            return strOut;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="hopCount"></param>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
        /// <returns></returns>
        public static string formatHopCount(int hopCount, LanguageDictionary LangObject, string LangID)
        {
            String hopString;

            if (hopCount == 1)
                hopString = LangObject.getString(LangID, "SDE_HOP");
            else
                hopString = LangObject.getString(LangID, "SDE_HOPS1");

            return String.Format("({0} {1})", hopCount, hopString);
        }


        /// <summary>
        /// Gets the filter columns list for Devices page grid
        /// Used in FilterSelect.aspx to populate the available columns
        /// </summary>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getfilterColumns(GlobalSettings GS) //Added IsAndroidDeviceConnected and AndroidSoftwareLevel in FILTERCOLUMNS
        {
            String retVal = FILTERCOLUMNS;

            //get relevant columns
            if (GS.gs_IsAndroidEnabled)
            {
                retVal += ",p2_IsAndroidDeviceConnected,p2_AndroidSoftwareLevel";
            }

            CustomColumnsDB db = new CustomColumnsDB(GS.Dsn);
            CustomColumns custColData = null;
            // The loop covers custom column slots 1 to 5 inclusive. A slot with no metadata is
            // skipped.
            for (int i = 1; i <= 5; i++)
            {
                custColData = db.getCustomColMetaData(i);
                if ((custColData != null) && custColData.FilterEnabled)
                {
                    retVal += ",pcc_Cust" + i.ToString();
                }
            }

            return retVal;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getfilterColumnsForComputers(GlobalSettings GS)
        {
            String retVal = FILTERCOLUMNS_FORCOMPUTERS;

            return retVal;
        }

        public static string getfilterColumnsForConfigSetTasks(GlobalSettings GS)
        {
            String retVal = FILTERCOLUMNS_FORCONFIGSETTASKS;

            return retVal;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getfilterColumnsForReports(GlobalSettings GS)
        {
            String retVal = FILTERCOLUMNS_FORREPORTS;

            return retVal;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getfilterColumnsForAMRTrxLog(GlobalSettings GS)
        {
            String retVal = FILTERCOLUMNS_FORAMRTRXLOG;

            return retVal;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getfilterColumnsForUpgradeFiles(GlobalSettings GS)
        {
            String retVal = FILTERCOLUMNS_UPGRADEFILES;

            return retVal;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getfilterColumnsForUpgradeTasks(GlobalSettings GS)
        {
            String retVal = FILTERCOLUMNS_UPGRADETASKS;

            return retVal;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getfilterColumnsForDeviceBasedAccountingUsers(GlobalSettings GS)
        {
            String retVal = FILTERCOLUMNS_FORDEVICEBASEDACCOUNTINGUSERS;

            return retVal;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getfilterColumnsForDeviceBasedAccountingDomainGroups(GlobalSettings GS)
        {
            String retVal = FILTERCOLUMNS_FORDEVICEBASEDACCOUNTINGUSERS;

            return "";
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getfilterColumnsForChargebackCodes(GlobalSettings GS)
        {
            return "";
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getfilterColumnsForPrintPolicies(GlobalSettings GS)
        {
            String retVal = FILTERCOLUMNS_FORPRINTPOLICIES;

            return retVal;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getfilterColumnsForPrintControlRules(GlobalSettings GS)
        {
            String retVal = FILTERCOLUMNS_FORPRINTCONTROLRULES;

            return retVal;
        }

        /// <summary>
        /// [non-functional] There is no UI that uses document types for filter condition.
        /// If in the future the filter condition/UI is implemented; the table header strings containedin the constant FILTERCOLUMNS_FORDOCUMENTTYPES must be added into the resource strings
        /// </summary>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getfilterColumnsForDocumentTypes(GlobalSettings GS)
        {
            String retVal = "";

            return retVal;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getfilterColumnsForPrintPolicyLog(GlobalSettings GS)
        {
            String retVal = FILTERCOLUMNS_FORPRINTPOLICYLOG;

            return retVal;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getfilterColumnsForCustomerGroups(GlobalSettings GS)
        {
            String retVal = "";

            return retVal;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public static string GetFilterColumnsForCustomerGrid()
        {
            String retVal = FILTERCOLUMNS_FORDEVICEBASEDACCOUNTINGUSERS;

            return retVal;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string getAuditLogColumns(GlobalSettings GS)
        {
            String retVal = "";

            return retVal;
        }

        /// <summary>
        /// Gets the filter columns list for Android Upgrade Task page grid
        /// Used in FilterSelect.aspx to populate the available columns
        /// </summary>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string GetFilterColumnsAndroidUpgradeTasks(GlobalSettings GS)
        {
            String retVal = FILTERCOLUMNS_UPGRADE_ANDROID_TASKS;

            return retVal;
        }
    }
}
