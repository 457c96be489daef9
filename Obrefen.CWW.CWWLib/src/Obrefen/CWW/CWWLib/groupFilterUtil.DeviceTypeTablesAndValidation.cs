using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Obrefen.CWW.CWWLib;
using System.Web.UI.WebControls;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting;

namespace Obrefen.CWW.CWWLib
{
    // do not let .net complain, Common/Base is a "foreign" assembly
#pragma warning disable 1591

    public partial class groupFilterUtil : Obrefen.CWW.CWWLib.Base
    {
        public void UtilMARKINGTECH_LoadTable(ref DataTable tbl)
        {
            tbl = new DataTable("MARKINGTECHEnumTmp");

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EnumValue";
            tbl.Columns.Add(dc);

            DataRow dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_OTHER";
            dr["EnumValue"] = "1";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_UNKNOWN";
            dr["EnumValue"] = "2";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_ELECTROPHOTOGRAPHIC_LED";
            dr["EnumValue"] = "3";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_ELECTROPHOTOGRAPHIC_LASER";
            dr["EnumValue"] = "4";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_ELECTROPHOTOGRAPHIC_OTHER";
            dr["EnumValue"] = "5";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_DOT_MATRIX_9";
            dr["EnumValue"] = "6";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_DOT_MATRIX_24";
            dr["EnumValue"] = "7";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_DOT_MATRIX_OTHER";
            dr["EnumValue"] = "8";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_FULLY_FORMED";
            dr["EnumValue"] = "9";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IMPACT_BAND";
            dr["EnumValue"] = "10";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IMPACT_OTHER";
            dr["EnumValue"] = "11";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_INKJET_AQUEOUS";
            dr["EnumValue"] = "12";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_INKJET_SOLID";
            dr["EnumValue"] = "13";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_INKJET_OTHER";
            dr["EnumValue"] = "14";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_PEN";
            dr["EnumValue"] = "15";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_THERMAL_TRANSFER";
            dr["EnumValue"] = "16";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_THERMAL_SENSITIVE";
            dr["EnumValue"] = "17";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_THERMAL_DIFFUSION";
            dr["EnumValue"] = "18";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_THERMAL_OTHER";
            dr["EnumValue"] = "19";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_ELECTROEROSION";
            dr["EnumValue"] = "20";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_ELECTROSTATIC";
            dr["EnumValue"] = "21";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_PHOTOGRAPHIC_MICROFICHE";
            dr["EnumValue"] = "22";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_PHOTOGRAPHIC_IMAGE_SETTER";
            dr["EnumValue"] = "23";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_PHOTOGRAPHIC_OTHER";
            dr["EnumValue"] = "24";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_ION_DEPOSITION";
            dr["EnumValue"] = "25";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_E_BEAM";
            dr["EnumValue"] = "26";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_TYPE_SETTER";
            dr["EnumValue"] = "27";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "";
            dr["EnumValue"] = "";
            tbl.Rows.Add(dr);

        }


        public void UtilPRINTERTYPE_LoadTable(ref DataTable tbl)
        {
            tbl = new DataTable("PRINTERTYPEEnumTmp");

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EnumValue";
            tbl.Columns.Add(dc);

            DataRow dr = tbl.NewRow();
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_NETWORK_PRINTER";
            dr["EnumValue"] = "1";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_NONCOMPLIANT";
            dr["EnumValue"] = "2";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_NONNETWORKED";
            dr["EnumValue"] = "3";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_DIRECT_PRINTER";
            dr["EnumValue"] = "8";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "";
            dr["EnumValue"] = "";
            tbl.Rows.Add(dr);
        }

        public void UtilDeviceAccountingStatus_LoadTable(ref DataTable tbl)

        {
            tbl = new DataTable("DeviceAccountingStatusTmp");

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EnumValue";
            tbl.Columns.Add(dc);

            var dbaDevice = new Device(GS);

            DataRow dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_UNKNOWN";
            dr["EnumValue"] = "-1";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = DbaUtil.GetDisplayStringForAccountingState(eServiceDetailStatus.UNKNOWN, LangObject, _strLangID);
            dr["EnumValue"] = ((int)eServiceDetailStatus.UNKNOWN).ToString();
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = DbaUtil.GetDisplayStringForAccountingState(eServiceDetailStatus.NOT_AVAILABLE, LangObject, _strLangID);
            dr["EnumValue"] = ((int)eServiceDetailStatus.NOT_AVAILABLE).ToString();
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = DbaUtil.GetDisplayStringForAccountingState(eServiceDetailStatus.AUDIT_DEVICE_STATE, LangObject, _strLangID);
            dr["EnumValue"] = $"{(int)eServiceDetailStatus.AUDIT_SERVER_STATE}+{(int)eServiceDetailStatus.AUDIT_DEVICE_STATE}";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "";
            dr["EnumValue"] = "";
            tbl.Rows.Add(dr);
        }

        public void UtilDISCOVERYMETHOD_LoadTable(ref DataTable tbl)
        {
            tbl = new DataTable("DISCOVERYMETHODEnumTmp");

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");     
            dc.ColumnName = "EnumValue";
            tbl.Columns.Add(dc);

            IDiscovery disc = Common.getDiscovery();
            DataRow dr = tbl.NewRow();

            dr["DisplayIdentifier"] = LangObject.getString(LangID, "SDE_NONE");
            dr["EnumValue"] = "0";
            tbl.Rows.Add(dr);

            string desc;
            int[] arr = disc.GetAllVisibleDiscoveryMethodPks();

            foreach (int itemPk in arr)
            {
                desc = Common.GetDiscoveryMethodName(itemPk, GS, LangObject, LangID);
                if (!string.IsNullOrEmpty(desc))
                {
                    dr = tbl.NewRow();
                    dr["DisplayIdentifier"] = desc;
                    dr["EnumValue"] = itemPk.ToString();
                    tbl.Rows.Add(dr);
                }
            }

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "";
            dr["EnumValue"] = "";
            tbl.Rows.Add(dr);
        }
        public void UtilDISCOVERYTYPE_LoadTable(ref DataTable tbl)
        {
            tbl = new DataTable("DISCOVERYTYPEEnumTmp");

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EnumValue";
            tbl.Columns.Add(dc);

            DataRow dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_UNKNOWN";
            dr["EnumValue"] = ((int)Obrefen.CWW.Discovery.DiscoveryProtocol.eDiscoveryMethod.UNKNOWN).ToString();
            tbl.Rows.Add(dr);
            

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IP_BROADCAST";
            dr["EnumValue"] = ((int)Obrefen.CWW.Discovery.DiscoveryProtocol.eDiscoveryMethod.IP_BROADCAST_WITHOUT_SNMP).ToString();
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_SNMP_V3_IP";
            dr["EnumValue"] = ((int)Obrefen.CWW.Discovery.DiscoveryProtocol.eDiscoveryMethod.IP_SWEEP_WITHOUT_SNMP).ToString();
            tbl.Rows.Add(dr);


            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IP_SWEEP";
            dr["EnumValue"] = ((int)Obrefen.CWW.Discovery.DiscoveryProtocol.eDiscoveryMethod.IP_SWEEP).ToString();
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IPX_SERVERS";
            dr["EnumValue"] = ((int)Obrefen.CWW.Discovery.DiscoveryProtocol.eDiscoveryMethod.IPX_SERVERS).ToString();
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IPX_ADDRESSES";
            dr["EnumValue"] = ((int)Obrefen.CWW.Discovery.DiscoveryProtocol.eDiscoveryMethod.IPX_ADDRESSES).ToString();
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IP_ARP_CACHE";
            dr["EnumValue"] = ((int)Obrefen.CWW.Discovery.DiscoveryProtocol.eDiscoveryMethod.IP_ARP_CACHE).ToString();
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_REDISCOVERY";
            dr["EnumValue"] = ((int)Obrefen.CWW.Discovery.DiscoveryProtocol.eDiscoveryMethod.IDRGENERATED).ToString();
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IP_EASY_DISCOVERY";
            dr["EnumValue"] = ((int)Obrefen.CWW.Discovery.DiscoveryProtocol.eDiscoveryMethod.IP_SWEEP_EASY_DISCOVERY).ToString();
            tbl.Rows.Add(dr);

            if (CWWPro)
            {
                dr = tbl.NewRow();
                dr["DisplayIdentifier"] = "SDE_IP_DOMAIN_SCAN";
                dr["EnumValue"] = ((int)Obrefen.CWW.Discovery.DiscoveryProtocol.eDiscoveryMethod.IP_DOMAIN_SCAN).ToString();
                tbl.Rows.Add(dr);

                dr = tbl.NewRow();
                dr["DisplayIdentifier"] = "SDE_JOB_ACCOUNTING";
                dr["EnumValue"] = ((int)Obrefen.CWW.Discovery.DiscoveryProtocol.eDiscoveryMethod.JOB_ACCOUNTING).ToString();
                tbl.Rows.Add(dr);
            }

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_MANUALLY";
            dr["EnumValue"] = ((int)Obrefen.CWW.Discovery.DiscoveryProtocol.eDiscoveryMethod.MANUALLY).ToString();
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_QUEUE_ENUMERATION";
            dr["EnumValue"] = ((int)Obrefen.CWW.Discovery.DiscoveryProtocol.eDiscoveryMethod.QUEUE_ENUMERATION).ToString();
            tbl.Rows.Add(dr);


            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "";
            dr["EnumValue"] = "";
            tbl.Rows.Add(dr);
        }

        public void UtilAMRRegistrationStatus_LoadTable(ref DataTable tbl)
        {
            tbl = new DataTable("AMRRegistrationStatusEnumTmp");

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EnumValue";
            tbl.Columns.Add(dc);

            DataRow dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_UNKNOWN";
            dr["EnumValue"] = "0";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_REGISTRATION_NOT_REQUESTED";
            dr["EnumValue"] = "1";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_REGISTERED_BILLING_SERVICE";
            dr["EnumValue"] = "2";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_REGISTERED_BILLING_SERVICE1";
            dr["EnumValue"] = "3";
            tbl.Rows.Add(dr);


            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_ALREADY_REGISTERED_DIRECTLY";
            dr["EnumValue"] = "4";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_REJECTED";
            dr["EnumValue"] = "5";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "";
            dr["EnumValue"] = "";
            tbl.Rows.Add(dr);
        }
        public void UtilDISCOVERYPROTOCOL_LoadTable(ref DataTable tbl)
        {
            tbl = new DataTable("DISCOVERYPROTOCOLEnumTmp");

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EnumValue";
            tbl.Columns.Add(dc);

            DataRow dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_UNKNOWN";
            dr["EnumValue"] = "0";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_SNMP_V1V2";
            dr["EnumValue"] = "1";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_SNMP_V3";
            dr["EnumValue"] = "3";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_INTERNET_PRINTING_PROTOCOL";
            dr["EnumValue"] = "4";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_ICMP";
            dr["EnumValue"] = "5";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_WMI";
            dr["EnumValue"] = "6";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_SNMP_V2";
            dr["EnumValue"] = "7";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "";
            dr["EnumValue"] = "";
            tbl.Rows.Add(dr);
        }
        public void UtilIPSOURCE_LoadTable(ref DataTable tbl)
        {
            tbl = new DataTable("IPSOURCEEnumTmp");

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EnumValue";
            tbl.Columns.Add(dc);

            DataRow dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_INVALID";
            dr["EnumValue"] = "-1";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_OTHER";
            dr["EnumValue"] = "0";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_STATIC";
            dr["EnumValue"] = "1";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_RARP";
            dr["EnumValue"] = "2";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_BOOTP";
            dr["EnumValue"] = "3";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_DHCP";
            dr["EnumValue"] = "4";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "";
            dr["EnumValue"] = "";
            tbl.Rows.Add(dr);
        }


        /// <summary>
        /// This method populates a drop list with the data depending on the mode
        /// </summary>
        /// <param name="enumMode">Mode value which will decide how to populate the droplist</param>
        /// <param name="langID">Language used to localise the display strings</param>
        /// <returns> ListItemCollection</returns>
        public ListItemCollection UtilGetDropListCollection(enumUtilMode enumMode, string langID)
        {
            ListItemCollection listCollection = new ListItemCollection();
            bool bReturnEarly = false;
            int intCounter = 0;
            System.Data.DataTable dataTable = null;

            switch (enumMode)
            {
                case enumUtilMode.lst_Variable:
                    UtilVARIABLES_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ConditionBools:
                    UtilCONDBOOLS_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ConditionStrings:
                    UtilCONDSTRINGS_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ConditionDefaultedStrings:
                    UtilCONDDEFAULTEDSTRINGS_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ConditionStrings_minusEmpty:
                    UtilCONDSTRINGS_MINUSEMPTY_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ConditionNumbers:
                    UtilCONDNUMBERS_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ConditionDates:
                    UtilCONDDATES_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ValueBool:
                    UtilVALUEBOOL_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lstANDorOROperator:
                    UtilOPERATOR_LoadTable(ref dataTable, true);
                    break;
                case enumUtilMode.lstNOTOperator:
                    UtilOPERATOR_LoadTable(ref dataTable, false);
                    break;
                case enumUtilMode.lstLeftParens:
                    for (intCounter = 0; intCounter <= 5; intCounter++)
                    {
                        listCollection.Add(new ListItem(new string('(', intCounter), intCounter.ToString()));
                    }
                    bReturnEarly = true;
                    break;
                case enumUtilMode.lstRightParens:
                    for (intCounter = 0; intCounter <= 5; intCounter++)
                    {
                        listCollection.Add(new ListItem(new string(')', intCounter), intCounter.ToString()));
                    }
                    bReturnEarly = true;
                    break;
                case enumUtilMode.lst_ValueTriState:
                    UtilVALUETRISTATE_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ValueTrapsEnabled:
                    UtilVALUETRAPSENABLED_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ValuePRINTERSTATUS:
                    UtilPRINTERSTATUS_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ValueLANG:
                    UtilLANG_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ValueCOUNTRY:
                    UtilCOUNTRY_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ValueQSTATUS:
                    UtilQSTATUS_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ValueDISCOVERYMETHOD:
                    UtilDISCOVERYMETHOD_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ValueDISCOVERYTYPE:
                    UtilDISCOVERYTYPE_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ValuePRINTERTYPE:
                    UtilPRINTERTYPE_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ValueMARKINGTECH:
                    UtilMARKINGTECH_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ValueOSTYPE:
                    UtilOSTYPE_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ValueAMRRegistrationStatus:
                    UtilAMRRegistrationStatus_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ValueDISCOVERYPROTOCOL:
                    UtilDISCOVERYPROTOCOL_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ValueIPSOURCE:
                    UtilIPSOURCE_LoadTable(ref dataTable);
                    break;
                case enumUtilMode.lst_ValueDeviceAccountingStatus:
                    UtilDeviceAccountingStatus_LoadTable(ref dataTable);
                    break;
            }


            if (bReturnEarly) return listCollection;
            if (dataTable == null) return listCollection;

            /////////// OK, LOAD BOTH COLUMNS Into Our Array ///
            bool bLoopOne = true;
            string strValue1;
            string strValue2;
            System.Collections.SortedList sortedList = new System.Collections.SortedList();

            while (bLoopOne)
            {
                strValue1 = (string)dataTable.Rows[intCounter]["DisplayIdentifier"];
                strValue2 = (string)dataTable.Rows[intCounter]["EnumValue"];
                if (strValue1.Length == 0)
                {
                    bLoopOne = false;
                }
                else
                {
                    string strDisplay = strValue1;
                    // don't localise an empty entry as localisation removes all spaces

                    if (!strValue1.Equals(" "))
                    {
                        if (strValue1 == "None") strDisplay = LangObject.getString(langID, "SDE_NONE");
                        else
                            strDisplay = LangObject.getString(langID, strValue1);

                        if (strValue1.StartsWith("SDE_CUSTPROP"))
                            strDisplay += "*";   // special char because no resource file has to be updated
                    }
                    while (sortedList.Contains(strDisplay))
                    {
                        strDisplay += " ";   // make the name unique, users can not add spaces, so not a chance to create a new duplicate..
                    }


                    sortedList.Add(strDisplay, strValue2);
                    intCounter++;
                }
            }

            /////// POPULATE LIST COLLECTION ORDERED BY LOCALIZED STRING ////
            for (intCounter = 0; intCounter < sortedList.Count; intCounter++)
            {
                listCollection.Add(new ListItem(
                    MimeZo.SecurityProvider.SecurityCommon.Escape((string)sortedList.GetKey(intCounter)), 
                    MimeZo.SecurityProvider.SecurityCommon.Escape((string)sortedList.GetByIndex(intCounter))));
            }

            return listCollection;
        }

        public bool ValidateEntries(string strVariableSelected, string strUserEnteredValue, bool blUsingWildcards, out string strErrorEnum)
        {
            strErrorEnum = "";
            bool bRet = true;

            groupFilterUtil.enumFieldType enumVariableType = UtilVariablesTableGetTypeByValue(strVariableSelected);

            bool bFilledIn = true;
            bool bValidated = true;

            if (strUserEnteredValue == null || strUserEnteredValue.Length == 0)
            {
                bFilledIn = false;
            }
            else
            {
                if (blUsingWildcards)
                {
                    string strVariableSelectedColumn = UtilVariablesTableGetColumnByValue(strVariableSelected);
                    Obrefen.CWW.CWWLib.GroupFilterDB filters = new Obrefen.CWW.CWWLib.GroupFilterDB(GS.Dsn);
                    string strWhereClause = GenerateUsingWildcardsSQL(strVariableSelectedColumn, strUserEnteredValue);

                    try
                    {
                        filters.testSQLWhereClause(strWhereClause);
                    }
                    catch (ObjectDisposedException)
                    {
                        bValidated = false;
                    }
                    catch (InvalidOperationException)
                    {
                        bValidated = false;
                    }
                    catch (System.Data.SqlClient.SqlException)
                    {
                        bValidated = false;
                    }
                    catch (System.Configuration.ConfigurationErrorsException)
                    {
                        bValidated = false;
                    }
                    catch (System.ArgumentException)
                    {
                        bValidated = false;
                    }
                    catch (System.IO.IOException)
                    {
                        bValidated = false;
                    }
                    catch (System.NotSupportedException)
                    {
                        bValidated = false;
                    }
                    catch (System.Reflection.TargetInvocationException)
                    {
                        bValidated = false;
                    }
                    catch (System.MethodAccessException)
                    {
                        bValidated = false;
                    }
                    catch (System.MemberAccessException)
                    {
                        bValidated = false;
                    }
                    catch (System.TypeLoadException)
                    {
                        bValidated = false;
                    }
                    catch (System.Runtime.InteropServices.COMException)
                    {
                        bValidated = false;
                    }
                    catch (System.Runtime.InteropServices.InvalidComObjectException)
                    {
                        bValidated = false;
                    }
                }
                else
                {
                    switch (enumVariableType)
                    {
                        case groupFilterUtil.enumFieldType.TxtString:
                        case groupFilterUtil.enumFieldType.TxtStringDefaulted:
                            // nothing
                            break;
                        case groupFilterUtil.enumFieldType.TxtStringHex:
                            bValidated = ValidateTxtStringHex(strUserEnteredValue);
                            break;
                        case groupFilterUtil.enumFieldType.TxtStringIP:
                            bValidated = ValidateTxtStringIP(strUserEnteredValue);
                            break;
                        case groupFilterUtil.enumFieldType.TxtNumber:
                        case groupFilterUtil.enumFieldType.TxtNumberAgeMins:
                            bValidated = ValidateTxtNumber(strUserEnteredValue);
                            break;
                        case groupFilterUtil.enumFieldType.TxtNumberPercent:
                            bValidated = ValidateTxtNumberPercent(strUserEnteredValue);
                            break;
                    }
                }
            }

            if (blUsingWildcards)
            {
                if (!bFilledIn || !bValidated)
                {
                    strErrorEnum = "SDE_WILDCARDS_EXPRESSION_ENTERED";
                    bRet = false;
                }

            }
            else
            {
                if (!bFilledIn || !bValidated)
                {
                    bRet = false;
                    switch (enumVariableType)
                    {
                        case groupFilterUtil.enumFieldType.TxtString:
                        case groupFilterUtil.enumFieldType.TxtStringDefaulted:
                            strErrorEnum = "SDE_ENTER_STRING";
                            break;
                        case groupFilterUtil.enumFieldType.TxtStringHex:
                            strErrorEnum = "SDE_ENTER_HEXADECIMAL_NUMBER";
                            break;
                        case groupFilterUtil.enumFieldType.TxtStringIP:
                            strErrorEnum = "SDE_ENTER_IP_ADDRESS";
                            break;
                        case groupFilterUtil.enumFieldType.TxtNumber:
                        case groupFilterUtil.enumFieldType.TxtNumberAgeMins:
                            strErrorEnum = "SDE_ENTER_POSITIVE_NUMBER";
                            break;
                        case groupFilterUtil.enumFieldType.TxtNumberPercent:
                            strErrorEnum = "SDE_ENTER_0_100";
                            break;
                    }
                }
            }

            return bRet;

        }

        protected bool ValidateTxtStringHex(string strTextToValidate)
        {
            strTextToValidate = MimeZo.SecurityProvider.SecurityCommon.Escape(strTextToValidate);
            string strRegExp = @"[a-fA-F0-9]{#1}";
            strRegExp = strRegExp.Replace("#1", strTextToValidate.Length.ToString());
            System.Text.RegularExpressions.Regex oRE;
            oRE = new System.Text.RegularExpressions.Regex(strRegExp, System.Text.RegularExpressions.RegexOptions.IgnoreCase, System.TimeSpan.FromSeconds(1));

            if (oRE.IsMatch(strTextToValidate))
            {
                return true;
            }
            else
                return false;
        }

        protected bool ValidateTxtStringIP(string strTextToValidate)
        {
            if (!ValidateTxtStringIPv4(strTextToValidate))
            {
                if (!ValidateTxtStringIPv6(strTextToValidate))
                {
                    return false;
                }
            }
            return true;
        }

        private bool ValidateTxtStringIPv6(string strTextToValidate)
        {
            System.Text.RegularExpressions.Regex oRE =
                    new System.Text.RegularExpressions.Regex("^([0-9a-fA-F]{0,4})$");

            if (strTextToValidate.Contains("::"))
            {
                if (strTextToValidate.IndexOf("::") != strTextToValidate.LastIndexOf("::"))
                {
                    return false;
                }
            }

            string[] strArray = strTextToValidate.Split(':');
            if (strArray.Length > 8)
            {
                return false;
            }

            foreach (string s in strArray)
            {
                if (!oRE.IsMatch(s)) return false;
            }

            return true;
        }
    }
#pragma warning restore 1591
}
