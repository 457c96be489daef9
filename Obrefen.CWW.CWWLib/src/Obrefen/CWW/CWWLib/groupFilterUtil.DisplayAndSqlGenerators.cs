using Obrefen.CWW.DiscoveryDb.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using MimeZo.SecurityProvider;
using Obrefen.DotNetLib.Print;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// CWW group filter utilities
    /// </summary>
    public partial class groupFilterUtil : Base
    {
        /// <summary>
        /// Transforms database values in a DataTable into display values.
        /// </summary>
        /// <param name="tbl">DataTable containing criteria record set.</param>
        /// <param name="blConfigDialog">Flags whether this is being called in a configuration dialog.  This will truncate the strings shorter than normal.</param>
        /// <param name="strImagePrefix">Prefix for image url's. For SME this will typically be the raw path.  For PME this will typically be the session folder path.</param>
        public void TransmogrifyToDisplayVals(ref System.Data.DataTable tbl, bool blConfigDialog, string strImagePrefix)
        {
            string strOut;
            // These scratch buffers are reused for every row and are filled by UtilConvertDates.
            int[] intTempDate = new int[7 * 2];
            DateTime[] dateTemp = new DateTime[2];

            for (int iCount = 0; iCount < tbl.Rows.Count; iCount++)
            {
                strOut = "";
                // The stored operator index is converted to a key, then localized, then truncated,
                // and the display columns are written back into the same row.
                strOut = (string)tbl.Rows[iCount]["gf_rowOperatorIndex"];
                // The first row can carry only an optional NOT. Later rows carry the AND/OR that
                // joins them to the row before.
                if (iCount == 0)
                {
                    strOut = UtilGetDisplayIdentifierByValue(enumUtilMode.lstNOTOperator, strOut);
                }
                else
                {
                    strOut = UtilGetDisplayIdentifierByValue(enumUtilMode.lstANDorOROperator, strOut);
                }
                // A single space means no operator. It is kept as is, so that the lookup step does
                // not localize it.
                if (strOut != " ")
                {
                    strOut = _LangObject.getString(_strLangID, strOut);
                }
                UtilTruncateStringForDisplay(ref strOut, blConfigDialog);
                tbl.Rows[iCount]["gf_rowOperatorDISPLAY"] = (Object)strOut;

                // The stored counts are repeated as characters. For example, 3 becomes "(((".
                strOut = new string('(', (int)tbl.Rows[iCount]["gf_leftParens"]);
                tbl.Rows[iCount]["gf_leftParensDISPLAY"] = (Object)strOut;

                strOut = new string(')', (int)tbl.Rows[iCount]["gf_rightParens"]);
                tbl.Rows[iCount]["gf_rightParensDISPLAY"] = (Object)strOut;

                strOut = (string)tbl.Rows[iCount]["gf_variableIndex"];
                strOut = UtilGetDisplayIdentifierByValue(enumUtilMode.lst_Variable, strOut);
                strOut = _LangObject.getString(_strLangID, strOut);
                UtilTruncateStringForDisplay(ref strOut, blConfigDialog);
                tbl.Rows[iCount]["gf_variableDISPLAY"] = (Object)strOut;

                // The first switch fills the condition text and the second fills the value text.
                // Both are keyed on the same control index.
                switch ((enumConditionControlIndex)tbl.Rows[iCount]["gf_conditionControlIndex"])
                {
                    case enumConditionControlIndex.ConditionEquals:
                        strOut = _LangObject.getString(_strLangID, "SDE_EQUALS");
                        tbl.Rows[iCount]["gf_conditionDISPLAY"] = (Object)strOut;
                        break;
                    case enumConditionControlIndex.ConditionEqualsTriState:
                    case enumConditionControlIndex.ConditionEqualsTrapsEnabled:
                        strOut = _LangObject.getString(_strLangID, "SDE_EQUALS");
                        tbl.Rows[iCount]["gf_conditionDISPLAY"] = (Object)strOut;
                        break;
                    case enumConditionControlIndex.ConditionBools:
                        strOut = (string)tbl.Rows[iCount]["gf_conditionControlSelectedIndex"];
                        strOut = UtilGetDisplayIdentifierByValue(enumUtilMode.lst_ConditionBools, strOut);
                        strOut = _LangObject.getString(_strLangID, strOut);
                        UtilTruncateStringForDisplay(ref strOut, blConfigDialog);
                        tbl.Rows[iCount]["gf_conditionDISPLAY"] = (Object)strOut;
                        break;
                    case enumConditionControlIndex.ConditionStrings:
                        strOut = (string)tbl.Rows[iCount]["gf_conditionControlSelectedIndex"];
                        strOut = UtilGetDisplayIdentifierByValue(enumUtilMode.lst_ConditionStrings, strOut);
                        strOut = _LangObject.getString(_strLangID, strOut);
                        UtilTruncateStringForDisplay(ref strOut, blConfigDialog);
                        tbl.Rows[iCount]["gf_conditionDISPLAY"] = (Object)strOut;
                        break;
                    case enumConditionControlIndex.ConditionDefaultedStrings:
                        strOut = (string)tbl.Rows[iCount]["gf_conditionControlSelectedIndex"];
                        strOut = UtilGetDisplayIdentifierByValue(enumUtilMode.lst_ConditionDefaultedStrings, strOut);
                        strOut = _LangObject.getString(_strLangID, strOut);
                        UtilTruncateStringForDisplay(ref strOut, blConfigDialog);
                        tbl.Rows[iCount]["gf_conditionDISPLAY"] = (Object)strOut;
                        break;
                    case enumConditionControlIndex.ConditionNumbers:
                        strOut = (string)tbl.Rows[iCount]["gf_conditionControlSelectedIndex"];
                        strOut = UtilGetDisplayIdentifierByValue(enumUtilMode.lst_ConditionNumbers, strOut);
                        strOut = _LangObject.getString(_strLangID, strOut);
                        UtilTruncateStringForDisplay(ref strOut, blConfigDialog);
                        tbl.Rows[iCount]["gf_conditionDISPLAY"] = (Object)strOut;
                        break;
                    case enumConditionControlIndex.ConditionDates:
                        strOut = (string)tbl.Rows[iCount]["gf_conditionControlSelectedIndex"];
                        strOut = UtilGetDisplayIdentifierByValue(enumUtilMode.lst_ConditionDates, strOut);
                        strOut = _LangObject.getString(_strLangID, strOut);
                        UtilTruncateStringForDisplay(ref strOut, blConfigDialog);
                        tbl.Rows[iCount]["gf_conditionDISPLAY"] = (Object)strOut;
                        break;
                }

                switch ((enumConditionControlIndex)tbl.Rows[iCount]["gf_conditionControlIndex"])
                {
                    case enumConditionControlIndex.ConditionEquals:
                        strOut = (string)tbl.Rows[iCount]["gf_value"];
                        strOut = UtilGetDisplayIdentifierByValue(enumUtilMode.lst_ValueBool, strOut);
                        strOut = _LangObject.getString(_strLangID, strOut);
                        UtilTruncateStringForDisplay(ref strOut, blConfigDialog);
                        tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)strOut;
                        break;
                    case enumConditionControlIndex.ConditionEqualsTriState:
                        strOut = (string)tbl.Rows[iCount]["gf_value"];
                        strOut = UtilGetDisplayIdentifierByValue(enumUtilMode.lst_ValueTriState, strOut);
                        strOut = _LangObject.getString(_strLangID, strOut);
                        UtilTruncateStringForDisplay(ref strOut, blConfigDialog);
                        tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)strOut;
                        break;
                    case enumConditionControlIndex.ConditionEqualsTrapsEnabled:
                        strOut = (string)tbl.Rows[iCount]["gf_value"];
                        strOut = UtilGetDisplayIdentifierByValue(enumUtilMode.lst_ValueTrapsEnabled, strOut);
                        strOut = _LangObject.getString(_strLangID, strOut);
                        UtilTruncateStringForDisplay(ref strOut, blConfigDialog);
                        tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)strOut;
                        break;
                    case enumConditionControlIndex.ConditionBools:
                        switch (UtilVariablesTableGetTypeByValue((string)tbl.Rows[iCount]["gf_variableIndex"]))
                        {
                            case enumFieldType.PRINTERSTATUS:
                                tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)GenerateNamesString(enumUtilMode.lst_ValuePRINTERSTATUS, (string)tbl.Rows[iCount]["gf_value"]);
                                break;
                            case enumFieldType.LANGCOUNTRY:
                                // Language and country names are joined directly, with no
                                // separator between the two lists.
                                tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)(GenerateNamesString(enumUtilMode.lst_ValueLANG, (string)tbl.Rows[iCount]["gf_value"]) + GenerateNamesString(enumUtilMode.lst_ValueCOUNTRY, (string)tbl.Rows[iCount]["gf_value"]));
                                break;
                            case enumFieldType.QSTATUS:
                                tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)GenerateNamesString(enumUtilMode.lst_ValueQSTATUS, (string)tbl.Rows[iCount]["gf_value"]);
                                break;
                            case enumFieldType.DISCOVERYMETHOD:
                                tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)GenerateNamesString(enumUtilMode.lst_ValueDISCOVERYMETHOD, (string)tbl.Rows[iCount]["gf_value"]);
                                break;
                            case enumFieldType.DISCOVERYTYPE:
                                tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)GenerateNamesString(enumUtilMode.lst_ValueDISCOVERYTYPE, (string)tbl.Rows[iCount]["gf_value"]);
                                break;
                            case enumFieldType.PRINTERTYPE:
                                tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)GenerateNamesString(enumUtilMode.lst_ValuePRINTERTYPE, (string)tbl.Rows[iCount]["gf_value"]);
                                break;
                            case enumFieldType.DeviceAccountingStatus:
                                tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)GenerateNamesString(enumUtilMode.lst_ValueDeviceAccountingStatus, (string)tbl.Rows[iCount]["gf_value"]);
                                break;
                            case enumFieldType.MARKINGTECH:
                                tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)GenerateNamesString(enumUtilMode.lst_ValueMARKINGTECH, (string)tbl.Rows[iCount]["gf_value"]);
                                break;
                            case enumFieldType.OSTYPE:
                                tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)GenerateNamesString(enumUtilMode.lst_ValueOSTYPE, (string)tbl.Rows[iCount]["gf_value"]);
                                break;
                            case enumFieldType.AMRRegistrationStatus:
                                tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)GenerateNamesString(enumUtilMode.lst_ValueAMRRegistrationStatus, (string)tbl.Rows[iCount]["gf_value"]);
                                break;
                            case enumFieldType.DISCOVERYPROTOCOL:
                                tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)GenerateNamesString(enumUtilMode.lst_ValueDISCOVERYPROTOCOL, (string)tbl.Rows[iCount]["gf_value"]);
                                break;
                            case enumFieldType.IPSOURCE:
                                tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)GenerateNamesString(enumUtilMode.lst_ValueIPSOURCE, (string)tbl.Rows[iCount]["gf_value"]);
                                break;
                            case enumFieldType.ICON:
                                tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)GenerateIconHTML((string)tbl.Rows[iCount]["gf_value"], strImagePrefix);
                                break;
                            case enumFieldType.FAXSCANICON:
                                tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)GenerateFaxScanIconHTML((string)tbl.Rows[iCount]["gf_value"], strImagePrefix);
                                break;
                            case enumFieldType.FINISHING:
                                strOut = (string)tbl.Rows[iCount]["gf_value"];
                                // A non-numeric value throws from Convert.ToInt32.
                                int finValue = Convert.ToInt32(strOut);
                                strOut = Finishing.ConvertFinishingOptionsToString(finValue, this.LangObject, this.LangID);                                        
                                tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)strOut;
                                break;
                            case enumFieldType.QPORTTYPE:
                                strOut = (string)tbl.Rows[iCount]["gf_value"];
                                int intTemp4 = Convert.ToInt32(strOut);
                                strOut = "";
                                // These use the same bit mapping as GenerateQPortTypeSQL.
                                if ((intTemp4 & 1) > 0)
                                {
                                    strOut = strOut + GetPortTypeNames(PortType.PORTTYPE_PORT9100RAW, _strLangID) + ", ";
                                }
                                if ((intTemp4 & 2) > 0)
                                {
                                    strOut = strOut + GetPortTypeNames(PortType.PORTTYPE_FILE, _strLangID) + ", ";
                                }
                                if ((intTemp4 & 4) > 0)
                                {
                                    strOut = strOut + GetPortTypeNames(PortType.PORTTYPE_SAP, _strLangID) + ", ";
                                }
                                if ((intTemp4 & 8) > 0)
                                {
                                    strOut = strOut + GetPortTypeNames(PortType.PORTTYPE_PORT9100PJL, _strLangID) + ", ";
                                }
                                if ((intTemp4 & 16) > 0)
                                {
                                    strOut = strOut + GetPortTypeNames(PortType.PORTTYPE_IPP, _strLangID) + ", ";
                                }
                                if ((intTemp4 & 32) > 0)
                                {
                                    strOut = strOut + GetPortTypeNames(PortType.PORTTYPE_LPR, _strLangID) + ", ";
                                }

                                // This drops the trailing ", ". For example, bits 1 and 32 give
                                // "<raw name>, <LPR name>". A value with no known bits gives "".
                                if (strOut.Length > 0)
                                {
                                    strOut = strOut.Substring(0, strOut.Length - 2);
                                }
                                tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)strOut;
                                break;

                            case enumFieldType.DisplayLowSupply:
                                strOut = (string)tbl.Rows[iCount]["gf_value"];
                                int lowSupply = Convert.ToInt32(strOut);
                                strOut = "";
                                // Values other than 0, 1 and 2 display as an empty string.
                                switch (lowSupply)
                                {
                                    case 0:
                                        strOut += LangObject.getString(LangID, "SDE_DO_NOT_SUPPRESS1");
                                        break;
                                    case 1:
                                        strOut += LangObject.getString(LangID, "SDE_SUPPRESS_WARNINGS");
                                        break;
                                    case 2:
                                        strOut += LangObject.getString(LangID, "SDE_SUPPRESS_TONER_ONLY");
                                        break;                                   
                                }
                                tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)strOut;
                                break;
                        }
                        break;
                    case enumConditionControlIndex.ConditionStrings:
                    case enumConditionControlIndex.ConditionNumbers:
                    case enumConditionControlIndex.ConditionDefaultedStrings:
                        enumFieldType enumVarTypeTemp;
                        enumVarTypeTemp = UtilVariablesTableGetTypeByValue((string)tbl.Rows[iCount]["gf_variableIndex"]);
                        strOut = (string)tbl.Rows[iCount]["gf_value"];
                        if (enumVarTypeTemp == enumFieldType.TxtNumberAgeMins)
                        {
                            // variable contains a string in the form "1234,1"  1234 is stored number, 0/1/2 selects minutes, hours or days.
                            string[] strTemp = strOut.Split(',');
                            // For example, "90,1" becomes "90 " followed by the localized hours
                            // word. A value without a comma throws IndexOutOfRangeException on
                            // strTemp[1]. A unit digit other than 0, 1 or 2 leaves just the number
                            // and a space.
                            strOut = strTemp[0] + " ";
                            if (strTemp[1].Equals("0")) strOut += _LangObject.getString(_strLangID, "SDE_MINUTES2");
                            else if (strTemp[1].Equals("1")) strOut += _LangObject.getString(_strLangID, "SDE_HOURS");
                            else if (strTemp[1].Equals("2")) strOut += _LangObject.getString(_strLangID, "SDE_DAYS");
                        }
                        // Truncation happens before encoding, so the length limit applies to the
                        // raw text and the encoded text can be longer.
                        UtilTruncateStringForDisplay(ref strOut, blConfigDialog);
                        // XSS - Encode text before adding them to webpage
                        strOut = SecurityCommon.HttpUtilityHtmlEncode(strOut);
                        
                        tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)strOut;
                        break;
                    case enumConditionControlIndex.ConditionDates:
                        strOut = (string)tbl.Rows[iCount]["gf_value"];
                        string strTemp2;
                        strTemp2 = (string)tbl.Rows[iCount]["gf_conditionControlSelectedIndex"];
                        bool blTemp1;
                        // Selected index "0" marks a two-date range, and UtilConvertDates is told
                        // to expect both dates.
                        blTemp1 = strTemp2.Equals("0");
                        bool blTemp2;
                        blTemp2 = UtilConvertDates(strOut, blTemp1, ref dateTemp, ref intTempDate);
                        strOut = "";
                        // If the conversion fails, the value is shown as an empty string. Dates
                        // use the "G" pattern of the current culture.
                        if (blTemp2)
                        {
                            if (blTemp1)
                            {
                                strOut = _LangObject.getString(_strLangID, "SDE_1_2");
                                strOut = strOut.Replace("#1", dateTemp[0].ToString("G"));
                                strOut = strOut.Replace("#2", dateTemp[1].ToString("G"));
                            }
                            else
                            {
                                strOut = dateTemp[0].ToString("G");
                            }
                        }
                        UtilTruncateStringForDisplay(ref strOut, blConfigDialog);
                        tbl.Rows[iCount]["gf_valueDISPLAY"] = (Object)strOut;
                        break;
                }
            }
        }
       

        /// <summary>
        /// This method generates a delimited string of display items for use with criteria that have a list box or combo box control.
        /// It uses the string of values from the database to generate the strings from the multi-language dictionary.
        /// </summary>
        /// <param name="enumMode">lst_ValuePRINTERSTATUS, lst_ValueLANG, lst_ValueCOUNTRY, lst_ValueQSTATUS, lst_ValueDISCOVERYMETHOD, lst_ValueMethodType, lst_IPSOURCE</param>
        /// <param name="strValue">Delimited string of integers.</param>
        /// <returns>a comma delimited display string</returns>
        public string GenerateNamesString(groupFilterUtil.enumUtilMode enumMode, string strValue)
        {
            string strOut;
            string[] strTemp;
            string strTemp2;

            // Language/country values are stored as "langs|countries", and each mode takes its own
            // side of the bar. Without a '|', the language case throws ArgumentOutOfRangeException
            // from Substring, while the country case uses the whole string.
            if (enumMode == enumUtilMode.lst_ValueLANG)
            {
                int intTemp2 = strValue.IndexOf('|');
                strValue = strValue.Substring(0, intTemp2);
            }
            else if (enumMode == enumUtilMode.lst_ValueCOUNTRY)
            {
                int intTemp2 = strValue.IndexOf('|');
                strValue = strValue.Substring(intTemp2 + 1);
            }

            strOut = "";
            strTemp = strValue.Split(',');
            if (strTemp.Length == 0)
            {
                return strOut;
            }
            for (int iCount = 0; iCount < strTemp.Length; iCount++)
            {
                strTemp2 = UtilGetDisplayIdentifierByValue(enumMode, strTemp[iCount]);
                strTemp2 = _LangObject.getString(_strLangID, strTemp2);
                strOut = strOut + strTemp2 + ", "; 
            }

            // This drops the final ", ". For example, "1,3" becomes "Name1, Name3". An empty input
            // still yields one item, so the separator always exists here.
            strOut = strOut.Remove(strOut.Length - 2, 2);

            return strOut;
        }
        /// <summary>
        /// This method generates a delimited string of display items for use with criteria that have a list box or combo box control
        /// by retrieving the data from the manufacturers table.
        /// </summary>
        /// <param name="strManufList">Delimited string of integers.</param>
        /// <returns>a comma delimited display string</returns>
        public string GenerateManufacturerNamesString(string strManufList)
        {
            string strOut;
            string[] strTemp;
            string strTemp2;
            int intTemp;

            strOut = "";
            strTemp = strManufList.Split(',');
            if (strTemp.Length == 0)
            {
                return strOut;
            }

            // get the manufacturer name(s) out of the manufacturers table:
            ManufacturerDB manufDB = new ManufacturerDB(this.GS.Dsn);
            string strTemp1 = "";
            for (int iCount = 0; iCount < strTemp.Length; iCount++)
            {
                // A non-numeric item throws from Convert.ToInt32.
                intTemp = Convert.ToInt32(strTemp[iCount]);
                strTemp1 = manufDB.getManufacturerName(intTemp);
                if (strTemp1 == null || strTemp1.Length == 0)
                {
                    // -1 is the "none" choice and is shown localized. Other ids with no name in
                    // the table are left out, so the result may be shorter than the input.
                    if (-1 == intTemp)
                    {
                        strTemp1 = _LangObject.getString(_strLangID, "SDE_NONE");
                        strOut = strOut + strTemp1 + ", "; 
                    }
                    else
                    {
                        // don't match any manufacturers in the database, so don't waste UI space or sql query space by showing in SDE or sending them in. They're redundant.
                    }
                }
                else
                {
                    strOut = strOut + strTemp1 + ", ";
                }
            }

            // This guard is needed because every id may have been skipped, leaving nothing to
            // trim.
            if (strOut.Length > 0)
            {
                strOut = strOut.Remove(strOut.Length - 2, 2);
            }

            return strOut;
        }

        /// <summary>
        /// This method creates an appropriate html img source tag for each direction status icon in the strEnumICONSelection enum.
        /// </summary>
        /// <param name="strImagePrefix">Prefix to use in html generated for url sources, typically:<code>GetApplicationPath()</code> for PME, a blank string for SME.</param>
        /// <param name="strEnumICONSelection">Number string for a bitwise OR'ed enumeration of DirectionStatus bits.</param>
        /// <returns>Appropriate string of html IMG tags to decorate a criteria for this condition.</returns>
        public string GenerateIconHTML(string strEnumICONSelection, string strImagePrefix)
        {
            string strOut;
            string strOut1 = "";
            // The prefix is inserted into the src attribute as is. #1 is the image stem and #2 is
            // the localized label. Each entry ends with "<br>" so that the icons stack.
            string strTemplate = "<img src=\"" + strImagePrefix + "/#1.gif\" height=\"16\" width=\"16\"> #2<br>";
            int intTemp = Convert.ToInt32(strEnumICONSelection);

            if ((intTemp & (int)ClientInterface.DeviceIconStatus.ICON_OK) > 0)
            {
                strOut = strTemplate;
                strOut = strOut.Replace("#1", "3okay");
                strOut = strOut.Replace("#2", _LangObject.getString(_strLangID, "SDE_OK"));
                strOut1 = strOut1 + strOut;
            }

            if ((intTemp & (int)ClientInterface.DeviceIconStatus.ICON_WARNING) > 0)
            {
                strOut = strTemplate;
                strOut = strOut.Replace("#1", "2warning");
                strOut = strOut.Replace("#2", _LangObject.getString(_strLangID, "SDE_WARNING"));
                strOut1 = strOut1 + strOut;
            }

            if ((intTemp & (int)ClientInterface.DeviceIconStatus.ICON_ERROR) > 0)
            {
                strOut = strTemplate;
                strOut = strOut.Replace("#1", "1error");
                strOut = strOut.Replace("#2", _LangObject.getString(_strLangID, "SDE_ERROR"));
                strOut1 = strOut1 + strOut;
            }

            if ((intTemp & (int)ClientInterface.DeviceIconStatus.ICON_DONT_CARE) > 0)
            {
                strOut = strTemplate;
                strOut = strOut.Replace("#1", "3dontcare");
                strOut = strOut.Replace("#2", _LangObject.getString(_strLangID, "SDE_IGNORED_ERROR_WARNING"));
                strOut1 = strOut1 + strOut;
            }

            if ((intTemp & (int)ClientInterface.DeviceIconStatus.ICON_CNC) > 0)
            {
                strOut = strTemplate;
                strOut = strOut.Replace("#1", "0unsupported");
                strOut = strOut.Replace("#2", _LangObject.getString(_strLangID, "SDE_NONCOMPLIANT"));
                strOut1 = strOut1 + strOut;
            }

            if ((intTemp & (int)ClientInterface.DeviceIconStatus.ICON_NONNET) > 0)
            {
                strOut = strTemplate;
                strOut = strOut.Replace("#1", "4nonnet");
                strOut = strOut.Replace("#2", _LangObject.getString(_strLangID, "SDE_NONNETWORKED_PRINTER"));
                strOut1 = strOut1 + strOut;
            }

            if ((intTemp & (int)ClientInterface.DeviceIconStatus.ICON_UKNOWN) > 0)
            {
                strOut = strTemplate;
                strOut = strOut.Replace("#1", "0unknown");
                strOut = strOut.Replace("#2", _LangObject.getString(_strLangID, "SDE_UNKNOWN"));
                strOut1 = strOut1 + strOut;
            }

            //remove the closing <br> tag
            if (strOut1.Length > 0)
            {
                strOut1 = strOut1.Remove(strOut1.Length - 4, 4);
            }
            return strOut1;
        }
        /// <summary>
        /// This method creates an appropriate html img source tag for each direction status icon in the strEnumFAXSCANICONSelection enum.
        /// </summary>
        /// <param name="strImagePrefix">Prefix to use in html generated for url sources, typically:<code>GetApplicationPath()</code> for PME, a blank string for SME.</param>
        /// <param name="strEnumFAXSCANICONSelection">Number string for a bitwise OR'ed enumeration of DirectionStatus bits.</param>
        /// <returns>Appropriate string of html IMG tags to decorate a criteria for this condition.</returns>
        public string GenerateFaxScanIconHTML(string strEnumFAXSCANICONSelection, string strImagePrefix)
        {
            string strOut;
            string strOut1 = "";
            string strTemplate = "<img src=\"" + strImagePrefix + "/#1.gif\" height=\"16\" width=\"16\"> #2<br>";
            int intTemp = Convert.ToInt32(strEnumFAXSCANICONSelection);

            if ((intTemp & (int)QueueInterface.FaxScanStatus.FAXSCANICON_OK) > 0)
            {
                strOut = strTemplate;
                strOut = strOut.Replace("#1", "3okay");
                strOut = strOut.Replace("#2", _LangObject.getString(_strLangID, "SDE_OK"));
                strOut1 = strOut1 + strOut;
            }

            if ((intTemp & (int)QueueInterface.FaxScanStatus.FAXSCANICON_WARNING) > 0)
            {
                strOut = strTemplate;
                strOut = strOut.Replace("#1", "2warning");
                strOut = strOut.Replace("#2", _LangObject.getString(_strLangID, "SDE_WARNING"));
                strOut1 = strOut1 + strOut;
            }

            if ((intTemp & (int)QueueInterface.FaxScanStatus.FAXSCANICON_ERROR) > 0)
            {
                strOut = strTemplate;
                strOut = strOut.Replace("#1", "1error");
                strOut = strOut.Replace("#2", _LangObject.getString(_strLangID, "SDE_ERROR"));
                strOut1 = strOut1 + strOut;
            }

            if ((intTemp & (int)QueueInterface.FaxScanStatus.FAXSCANICON_UNKNOWN) > 0)
            {
                strOut = strTemplate;
                strOut = strOut.Replace("#1", "0unknown");
                strOut = strOut.Replace("#2", _LangObject.getString(_strLangID, "SDE_UNKNOWN"));
                strOut1 = strOut1 + strOut;
            }

            //remove the closing <br> tag
            if (strOut1.Length > 0)
            {
                strOut1 = strOut1.Remove(strOut1.Length - 4, 4);
            }
            return strOut1;
        }
        
        /// <summary>
        /// Generate an SQL fragment defining a set of OS types
        /// </summary>
        /// <param name="blEquals">Filter out the devices in list (vs the devices not in list</param>
        /// <param name="strOSTypeList">Comma-separated list of OS types</param>
        /// <returns>SQL fragment</returns>
        public string GenerateOSTYPESQL(bool blEquals, string strColumnName, string strOSTypeList)
        {
            string strOut = "";
            string[] strTemp = Array.ConvertAll(strOSTypeList.Split(','), FormatSqlNumber);

            if (strTemp.Length == 0)
            {
                return strOut;
            }

            // For example, "2, 5" becomes "(C IN(2,5))", and with blEquals false it becomes "(NOT
            // (C IN(2,5)))". Items are trimmed and validated by FormatSqlNumber.
            strOut = "(" + strColumnName + " IN(";

            // form the sql clause
            for (int iCount = 0; iCount < strTemp.Length; iCount++)
            {
                strOut = strOut + strTemp[iCount] + ",";
            }

            strOut = strOut.Remove(strOut.Length - 1, 1);

            strOut += "))";

            if (!blEquals)
            {
                strOut = "(NOT " + strOut + ")";
            }

            return strOut;
        }

        /// <summary>
        /// Generate marking technologies SQL condition
        /// </summary>
        /// <param name="blEquals">Filter out the devices in list (vs the devices not in list</param>
        /// <param name="strMarkingTechList">Comma-separated list of marking technologies</param>
        /// <returns>SQL fragment</returns>
        public string GenerateMARKINGTECHSQL(bool blEquals, string strColumnName, string strMarkingTechList)
        {
            string sqlCondition = "";
            string markingTechUnknown = MarkingTechType.Unknown.ToString();
            string[] markingTechs = Array.ConvertAll(strMarkingTechList.Split(','), FormatSqlNumber);

            if (markingTechs.Length == 0)
            {
                return sqlCondition;
            }

            sqlCondition = "(" + strColumnName + " IN(";

            for (int i = 0; i < markingTechs.Length; i++)
            {
                sqlCondition = sqlCondition + markingTechs[i] + ",";

                // Treat old and new unknown marking technology as one
                if (Convert.ToInt32(markingTechs[i]) == (int)MarkingTechType.Unknown) sqlCondition += "-1,";
            }

            sqlCondition = sqlCondition.Remove(sqlCondition.Length - 1, 1);
            sqlCondition += "))";

            if (!blEquals)
            {
                sqlCondition = "(NOT " + sqlCondition + ")";
            }

            return sqlCondition;
        }

        public string GenerateDeviceAccountingStatusSQL(bool blEquals, string strColumnName, string strStatusList)
        {
            string strOut = "";
            // Each comma item may be a '+' joined group, such as "1+2". Every number in a group is
            // validated, and the group later expands into separate IN values.
            string[] strTemp = Array.ConvertAll(strStatusList.Split(','), s => string.Join("+", Array.ConvertAll(s.Split('+'), FormatSqlNumber)));

            // An IN list is built when there are several items, or when there is at least one item
            // and "-1" is not among them. A list of only "-1" skips the IN list and produces just
            // the clause below.
            if ((strTemp.Length > 1) || 
                ((!strStatusList.Contains("-1"))&&(strTemp.Length > 0)))
            {
                strOut = "(" + strColumnName + " IN(";

                // form the sql clause
                for (int iCount = 0; iCount < strTemp.Length; iCount++)
                {
                    // "-1" is never placed in the IN list. It is handled by the separate clause
                    // below.
                    if (strTemp[iCount] != "-1")
                        strOut = strOut + strTemp[iCount].Replace("+", ",") + ",";
                }

                strOut = strOut.Remove(strOut.Length - 1, 1);

                strOut += "))";

                if (!blEquals)
                {
                    strOut = "(NOT " + strOut + ")";
                }
            }

            // For example, "1+2,-1" with blEquals true yields "(C IN(1,2)) OR (C NOT
            // IN(0,128,262144,524288))". The test is a substring check, so any item containing
            // "-1" triggers it. When blEquals is false, the NOT is omitted from this clause while
            // the IN list above is negated.
            if (strStatusList.Contains("-1"))
            {
                // If "Not Available" is specified, use this which won't conflict with unknown OS enums that are already defined:
                if (strOut.Length > 0)
                {
                    strOut += blEquals ? " OR " : " AND ";
                }

                strOut = strOut + "(" + strColumnName + " ";
                if (blEquals)
                {
                    strOut += "NOT ";
                }
                strOut += string.Format("IN({0},{1},{2},{3}))", 0, 128, 262144, 524288);
            }

            return strOut;
        }

        public string GeneratePRINTERTYPESQL(bool blEquals, string strColumnName, string strPrinterTypeList)
        {
            string strOut = "";
            string[] strTemp = Array.ConvertAll(strPrinterTypeList.Split(','), FormatSqlNumber);

            if (strTemp.Length == 0)
            {
                return strOut;
            }

            // For example, "2,5" becomes "(C IN(2,5))". When blEquals is false, the whole fragment
            // is wrapped in NOT.
            strOut = "(" + strColumnName + " IN(";

            // form the sql clause
            for (int iCount = 0; iCount < strTemp.Length; iCount++)
            {
                strOut = strOut + strTemp[iCount] + ",";
            }

            strOut = strOut.Remove(strOut.Length - 1, 1);

            strOut += "))";

            if (!blEquals)
            {
                strOut = "(NOT " + strOut + ")";
            }

            return strOut;

        }

        public string GenerateDisplayLowSupplySQL(bool blEquals, string strColumnName, string strDisplayLowSupplyList)
        {
            string strOut = "";
            string[] strTemp = Array.ConvertAll(strDisplayLowSupplyList.Split(','), FormatSqlNumber);

            if (strTemp.Length == 0)
            {
                return strOut;
            }

            // For example, "0,2" becomes "(C IN(0,2))". When blEquals is false, the whole fragment
            // is wrapped in NOT.
            strOut = "(" + strColumnName + " IN(";

            // form the sql clause
            for (int iCount = 0; iCount < strTemp.Length; iCount++)
            {
                strOut = strOut + strTemp[iCount] + ",";
            }

            strOut = strOut.Remove(strOut.Length - 1, 1);

            strOut += "))";

            if (!blEquals)
            {
                strOut = "(NOT " + strOut + ")";
            }

            return strOut;

        }

        public string GenerateDISCOVERYMETHODSQL(bool blEquals, string strColumnName, string strDiscMethodList)
        {
            string strOut = "(";
            string[] strTemp = Array.ConvertAll(strDiscMethodList.Split(','), FormatSqlNumber);

            if (strTemp.Length == 0)
            {
                return strOut;
            }

            // Method "0" does not appear as a key. It instead matches rows whose method name is
            // NULL or blank, so it is pulled out of the IN list.
            bool blMatchMethodsWithNullName = false;
            string strDiscMethodList2 = "";
            for (int iCount = 0; iCount < strTemp.Length; iCount++)
            {
                if (strTemp[iCount] == "0")
                    blMatchMethodsWithNullName = true;
                else
                    strDiscMethodList2 = strDiscMethodList2 + strTemp[iCount] + ",";
            }

            // form the sql clause
            if (strDiscMethodList2.Length > 0)
            {
                strDiscMethodList2 = strDiscMethodList2.Remove(strDiscMethodList2.Length - 1, 1);
                // This clause uses the fixed [MethodSettings] columns and does not use
                // strColumnName. Any query using this fragment must join that table.
                strOut = "([MethodSettings].[PrimKey] IN(" + strDiscMethodList2 + ")";
            }
            // With "0,3", the result reads "([MethodSettings].[PrimKey] IN(3) OR
            // ([MethodSettings].[MethodName] IS NULL) OR (...= ''))". The closing parenthesis is
            // added just below.
            if (blMatchMethodsWithNullName)
            {
                if (strDiscMethodList2.Length > 0)
                    strOut += " OR ";
                strOut += "([MethodSettings].[MethodName] IS NULL) OR (LTRIM([MethodSettings].[MethodName]) = \'\')";
            }
            strOut += ")";

            if (!blEquals)
            {
                strOut = "(NOT " + strOut + ")";
            }

            return strOut;

        }

        public string GenerateDISCOVERYTYPESQL(bool blEquals, string strColumnName, string strDiscTypeList)
        {
            string strOut = "";
            string[] strTemp = Array.ConvertAll(strDiscTypeList.Split(','), FormatSqlNumber);

            if (strTemp.Length == 0)
            {
                return strOut;
            }

            // This fragment is wrapped in an extra pair of parentheses when negated: "(NOT ((C
            // IN(1))))".
            strOut += "(" + strColumnName + " IN(";
            for (int iCount = 0; iCount < strTemp.Length; iCount++)
            {
                strOut = strOut + strTemp[iCount] + ",";
            }

            strOut = strOut.Remove(strOut.Length - 1, 1);
            strOut += "))";

            if (!blEquals)
            {
                strOut = "(NOT (" + strOut + "))";
            }
            return strOut;
        }

        public string GenerateAMRRegistrationStatusSQL(bool blEquals, string strColumnName, string strAMRStatusList)
        {
            string strOut = "";
            string[] strTemp = Array.ConvertAll(strAMRStatusList.Split(','), FormatSqlNumber);

            if (strTemp.Length == 0)
            {
                return strOut;
            }

            // For example, "1,4" becomes "(C IN(1,4))". When blEquals is false, the whole fragment
            // is wrapped in NOT.
            strOut = "(" + strColumnName + " IN(";
            for (int iCount = 0; iCount < strTemp.Length; iCount++)
            {
                strOut = strOut + strTemp[iCount] + ",";
            }

            strOut = strOut.Remove(strOut.Length - 1, 1);
            strOut += "))";

            if (!blEquals)
            {
                strOut = "(NOT " + strOut + ")";
            }
            return strOut;
        }

        /// <summary>
        /// Generates SQL criteria for queries that evaluate this criteria variable.
        /// </summary>
        /// <param name="blEquals">filter type</param>
        /// <param name="strColumnName">Name of the DB column on which to filter.</param>
        /// <returns></returns>
        public string GenerateQSTATUSSQL(bool blEquals, string strColumnName, string strQSTATUSList)
        {
            string strOut = "";
            string strResult = "";

            // For a worked case, take column Q and list "0x1,0x4" with blEquals true. The
            // enumerated clause becomes "(((Q&0x1)>0)OR((Q&0x4)>0))". If "0x0" is also in the
            // list, "OR (Q=0)" is appended. When blEquals is false, each test is negated and
            // joined with AND, and the zero test becomes "(NOT(Q=0))".
            string strOut2a = blEquals ? "(#1=0)" : "(NOT(#1=0))";  //oldest variable and contains all go in first clause
            string strOut1 = "";
            
            string strOut2b = blEquals ? "((#1&#2)>0)OR" : "(NOT((#1&#2)>0))AND";  //enumerated queue statuses go in second clause
            string strOut2 = "";

            int conditionCount = 0;

            string[] strTemp = Array.ConvertAll(strQSTATUSList.Split(','), FormatSqlNumber);
            for (int queueStatusSelection = 0; queueStatusSelection < strTemp.Length; queueStatusSelection++)
            {
                // An item of "0x0" fills the first clause, which tests the column for equality
                // with zero. A repeat of "0x0" just rebuilds the same text. Any other item becomes
                // a bitwise AND test in the second clause. Items are compared as formatted text,
                // so "0" is not treated like "0x0" here.
                if (strTemp[queueStatusSelection] == "0x0")
                {
                    strOut1 = strOut2a;
                    strOut1 = strOut1.Replace("#1", strColumnName);
                }
                else
                {
                    strOut = strOut2b;
                    strOut = strOut.Replace("#1", strColumnName);
                    strOut = strOut.Replace("#2", strTemp[queueStatusSelection]);
                    strOut2 += strOut;
                    conditionCount++;
                }
            }

            // This strips the trailing joiner left by the template: "OR" is two characters and
            // "AND" is three. The lengths must match strOut2b if the template changes.
            if (strOut2.Length > 0)
            {
                if(blEquals)
                    strOut2 = strOut2.Remove(strOut2.Length - 2, 2);
                else
                    strOut2 = strOut2.Remove(strOut2.Length - 3, 3);
            }

            // The parentheses keep several OR/AND tests grouped before they are combined with the
            // zero clause. A single test is already parenthesised by its template.
            if (conditionCount > 1)
            {
                strOut2 = "(" + strOut2 + ")";
            }

            // package the main bit and the all bit into a single conditional:
            if ((strOut1.Length == 0) || (strOut1 == null))
                strResult += strOut2;
            else if ((strOut.Length == 0) || (strOut == null))
                strResult += strOut1;
            else // both have length
            {
                // "NOT" appears at index 1 of the negated zero clause, so this selects AND for the
                // negated form and OR for the plain form. strOut holds only the last enumerated
                // test, so here it works as a flag showing that at least one test was built.
                if (strOut1.IndexOf("NOT") > 0) // implies basic case, many conditions
                    strResult = strResult + strOut2 + "AND " + strOut1;
                else // all case
                    strResult = strResult + strOut2 + "OR " + strOut1;
            }

            return strResult;
        }

        /// <summary>
        /// This method generates the manuf part of the sql-string for those queues that have a numeric field as unique key
        /// </summary>
        /// <param name="strColumnName">Name of the SQL column</param>
        /// <param name="strManufList">string containing a list of manufacturers separated by ','</param>
        /// <returns>string containing for the manufacturer-part of .our sql-string.</returns>
        public string GenerateManufSQL(bool blEquals, string strColumnName, string strManufList)
        {
            string strOut = "";
            string[] strTemp = Array.ConvertAll(strManufList.Split(','), FormatSqlNumber);

            if (strTemp.Length == 0)
            {
                return strOut;
            }

            // Manufacturer ids are inserted as validated numbers. For example, "3,-1" becomes "(C
            // IN(3,-1))".
            strOut = "(" + strColumnName + " IN(";

            // form the sql clause
            for (int iCount = 0; iCount < strTemp.Length; iCount++)
            {
                strOut = strOut + strTemp[iCount] + ",";
            }

            strOut = strOut.Remove(strOut.Length - 1, 1);

            strOut += "))";

            if (!blEquals)
            {
                strOut = "(NOT " + strOut + ")";
            }

            return strOut;
        }

        /// <summary>
        /// This method generates the qporttype part of the sql-string for those queues that have a 
        /// numeric field as unique key
        /// </summary>
        /// <param name="strColumnName">Name of the SQL column</param>
        /// <param name="strEnumQPortTypeSelection">string containing the port types.</param>
        /// <returns>string containing for the qporttype-part of .our sql-string.</returns>
        public string GenerateQPortTypeSQL(bool blEquals, string strColumnName, string strEnumQPortTypeSelection)
        {

            string strOut = "(" + strColumnName + " IN(";
            int iCount = 0;
            int intTemp = Convert.ToInt32(strEnumQPortTypeSelection);

            // The selection bits 1, 2, 4, 8, 16 and 32 map to the PortType values written into the
            // IN list. This order and mapping must match the QPORTTYPE display code in
            // TransmogrifyToDisplayVals.
            if ((intTemp & 1) > 0)
            {
                strOut = strOut + Convert.ToString((int)PortType.PORTTYPE_PORT9100RAW) + ",";
                iCount++;
            }
            if ((intTemp & 2) > 0)
            {
                strOut = strOut + Convert.ToString((int)PortType.PORTTYPE_FILE) + ",";
                iCount++;
            }
            if ((intTemp & 4) > 0)
            {
                strOut = strOut + Convert.ToString((int)PortType.PORTTYPE_SAP) + ",";
                iCount++;
            }
            if ((intTemp & 8) > 0)
            {
                strOut = strOut + Convert.ToString((int)PortType.PORTTYPE_PORT9100PJL) + ",";
                iCount++;
            }
            if ((intTemp & 16) > 0)
            {
                strOut = strOut + Convert.ToString((int)PortType.PORTTYPE_IPP) + ",";
                iCount++;
            }
            if ((intTemp & 32) > 0)
            {
                strOut = strOut + Convert.ToString((int)PortType.PORTTYPE_LPR) + ",";
                iCount++;
            }

            // When no known bit is set, the result is an empty string rather than an empty IN(),
            // so callers can test the length and leave out the condition.
            if (iCount > 0)
            {
                strOut = strOut.Remove(strOut.Length - 1, 1);

                strOut += "))";

                if (!blEquals)
                {
                    strOut = "(NOT " + strOut + ")";
                }
            }
            else
            {
                strOut = "";
            }

            return strOut;
        }


        /// <summary>
        /// Generates a SQL condition string based on the condition-enumeration value.
        /// </summary>
        /// <param name="strEnumICONSelection">Number string for a bitwise OR'ed enumeration of DirectionStatus bits.</param>
        /// <returns>SQL Condition for filtering based on strEnumICONSelection bits.</returns>
        public string GenerateIconSQL(bool blEquals, string strColumnName, string strEnumICONSelection)
        {
            string strOut = "(" + strColumnName + " IN(";
            int iCount = 0;
            int intTemp = Convert.ToInt32(strEnumICONSelection);

            // These quoted names are the icon values stored in the column, and they are the same
            // stems used for the .gif files in GenerateIconHTML. Renaming one without the other
            // breaks either the filter or the image.
            if ((intTemp & (int)ClientInterface.DeviceIconStatus.ICON_OK) > 0)
            {
                strOut = strOut + "'" + "3okay" + "',";
                iCount++;
            }

            if ((intTemp & (int)ClientInterface.DeviceIconStatus.ICON_WARNING) > 0)
            {
                strOut = strOut + "'" + "2warning" + "',";
                iCount++;
            }

            if ((intTemp & (int)ClientInterface.DeviceIconStatus.ICON_ERROR) > 0)
            {
                strOut = strOut + "'" + "1error" + "',";
                iCount++;
            }

            if ((intTemp & (int)ClientInterface.DeviceIconStatus.ICON_DONT_CARE) > 0)
            {
                strOut = strOut + "'" + "3dontcare" + "',";
                iCount++;
            }
            if ((intTemp & (int)ClientInterface.DeviceIconStatus.ICON_CNC) > 0)
            {
                strOut = strOut + "'" + "0unsupported" + "',";
                iCount++;
            }
            if ((intTemp & (int)ClientInterface.DeviceIconStatus.ICON_NONNET) > 0)
            {
                strOut = strOut + "'" + "4nonnet" + "',";
                iCount++;
            }
            if ((intTemp & (int)ClientInterface.DeviceIconStatus.ICON_UKNOWN) > 0)
            {
                strOut = strOut + "'" + "0unknown" + "',";
                iCount++;
            }

            // When no bit is set, an empty string is returned so that no invalid "IN()" is
            // emitted.
            if (iCount > 0)
            {
                strOut = strOut.Remove(strOut.Length - 1, 1);

                strOut += "))";

                if (!blEquals)
                {
                    strOut = "(NOT " + strOut + ")";
                }
            }
            else
            {
                strOut = "";
            }

            return strOut;


        }

        /// <summary>
        /// Generates a SQL condition string based on the condition-enumeration value.
        /// </summary>
        /// <param name="strEnumFAXSCANICONSelection">Number string for a bitwise OR'ed enumeration of DirectionStatus bits.</param>
        /// <returns>SQL Condition for filtering based on strEnumFAXSCANICONSelection bits.</returns>
        public string GenerateFaxScanIconSQL(bool blEquals, string strColumnName, string strEnumFAXSCANICONSelection)
        {
            string strOut = "(" + strColumnName + " IN(";
            int iCount = 0;
            int intTemp = Convert.ToInt32(strEnumFAXSCANICONSelection);

            // The quoted names must match the stems used in GenerateFaxScanIconHTML and the values
            // stored in the column.
            if ((intTemp & (int)QueueInterface.FaxScanStatus.FAXSCANICON_OK) > 0)
            {
                strOut = strOut + "'" + "3okay" + "',";
                iCount++;
            }

            if ((intTemp & (int)QueueInterface.FaxScanStatus.FAXSCANICON_WARNING) > 0)
            {
                strOut = strOut + "'" + "2warning" + "',";
                iCount++;
            }

            if ((intTemp & (int)QueueInterface.FaxScanStatus.FAXSCANICON_ERROR) > 0)
            {
                strOut = strOut + "'" + "1error" + "',";
                iCount++;
            }

            if ((intTemp & (int)QueueInterface.FaxScanStatus.FAXSCANICON_UNKNOWN) > 0)
            {
                strOut = strOut + "'" + "0unknown" + "',";
                iCount++;
            }

            // When no bit is set, an empty string is returned so that no invalid "IN()" is
            // emitted.
            if (iCount > 0)
            {
                strOut = strOut.Remove(strOut.Length - 1, 1);

                strOut += "))";

                if (!blEquals)
                {
                    strOut = "(NOT " + strOut + ")";
                }
            }
            else
            {
                strOut = "";
            }

            return strOut;
        }

        /// <summary>
        /// This method generates the discoveryprotocol part of the sql-string
        /// </summary>
        /// <param name="strColumnName">Name of the SQL column</param>
        /// <param name="strDiscProtocolList">string containing a list of discovery protocols separated by ','</param>
        /// <returns>string containing for the discoveryprotocol-part of .our sql-string.</returns>
        public string GenerateDISCOVERYPROTOCOLSQL(bool blEquals, string strColumnName, string strDiscProtocolList)
        {
            string strOut = "(";
            string[] strTemp = Array.ConvertAll(strDiscProtocolList.Split(','), FormatSqlNumber);

            if (strTemp.Length == 0)
            {
                return strOut;
            }

            // The outer parenthesis is opened before the IN list and closed at the end, so
            // negation nests inside it. For example, "1,2" with blEquals false gives "((NOT ((C
            // IN(1,2)))))".
            strOut = strOut + strColumnName + " IN(";

            // form the sql clause
            for (int iCount = 0; iCount < strTemp.Length; iCount++)
            {
                strOut = strOut + strTemp[iCount] + ",";
            }

            strOut = strOut.Remove(strOut.Length - 1, 1);

            strOut += ")";

            if (!blEquals)
            {
                strOut = "(NOT (" + strOut + "))";
            }

            strOut += ")";
            return strOut;
        }


        /// <summary>
        /// This method generates the ipsource part of the sql-string
        /// </summary>
        /// <param name="strColumnName">Name of the SQL column</param>
        /// <param name="strIPSourceList">string containing a list of IP sources separated by ','</param>
        /// <returns>string containing for the ipsource-part of .our sql-string.</returns>
        public string GenerateIPSOURCESQL(bool blEquals, string strColumnName, string strIPSourceList)
        {
            string strOut = "(";
            string[] strTemp = Array.ConvertAll(strIPSourceList.Split(','), FormatSqlNumber);

            if (strTemp.Length == 0)
            {
                return strOut;
            }

            // The outer parenthesis is opened before the IN list and closed at the end, so
            // negation nests inside it. For example, "1,2" with blEquals false gives "((NOT ((C
            // IN(1,2)))))".
            strOut = strOut + strColumnName + " IN(";

            // form the sql clause
            for (int iCount = 0; iCount < strTemp.Length; iCount++)
            {
                strOut = strOut + strTemp[iCount] + ",";
            }

            strOut = strOut.Remove(strOut.Length - 1, 1);

            strOut += ")";

            if (!blEquals)
            {
                strOut = "(NOT (" + strOut + "))";
            }

            strOut += ")";
            return strOut;
        }

        /// <summary>
        /// Checks that a list item is a decimal or 0x hexadecimal integer literal and returns it trimmed.
        /// </summary>
        private static string FormatSqlNumber(string strValue)
        {
            // Each list item is parsed to prove it is a plain integer before it is pasted into SQL
            // text. A non-numeric item throws FormatException and an out-of-range item throws
            // OverflowException, so nothing else can reach the query through these lists.
            string strTrimmed = strValue.Trim();
            // An empty or whitespace-only item is returned as given, without trimming. It is not
            // rejected here.
            if (strTrimmed.Length == 0)
            {
                return strValue;
            }
            // The "0x" form is accepted because queue status values arrive as hex literals, such
            // as "0x0". The digits are parsed as unsigned, so a sign is not allowed after the
            // prefix.
            if (strTrimmed.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                ulong.Parse(strTrimmed.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
                // The trimmed text is returned rather than the parsed number, so the hex spelling
                // is kept for comparisons like "0x0" in GenerateQSTATUSSQL.
                return strTrimmed;
            }
            // Decimal items may carry a leading sign, which keeps values such as "-1" valid.
            long.Parse(strTrimmed, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
            return strTrimmed;
        }
    }
}
