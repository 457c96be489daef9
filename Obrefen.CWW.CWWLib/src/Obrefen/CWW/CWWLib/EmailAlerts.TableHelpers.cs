using System;
using System.Data;
using System.Text;

namespace Obrefen.CWW.CWWLib
{
    public partial class EmailAlerts : Base
    {
        #region Private_Methods

        /// <summary>
        /// Returns empty text unless Capable is exactly 1 and Count is non-negative, so a negative
        /// count or any other Capable value gives "" rather than a number. Example: 12345 with its
        /// unit prints as "12,345 " followed by the unit text.
        /// </summary>
        private string GetCountString(Int64 Count, Int64 Capable, int Units)
        {
            string strReturn = "";
            if (Capable == 1 && Count >= 0)
                strReturn = string.Format("{0:N0} {1}", Count, getMarkerUnitString(LangID, Units));
            return strReturn;
        }

        /// <summary>
        /// Every field adds two rows: the field itself and a separator row whose FieldName holds
        /// strLineEnding and whose Value is empty.
        /// </summary>
        private void AddPrinterDataRowToTable(DataTable dtPrinterData, string strFieldName, string strValue, bool boolIsDate, bool boolIsEmailOnly, string strLineEnding)
        {
            DataRow drCurrentRow = dtPrinterData.NewRow();
            drCurrentRow["FieldName"] = strFieldName;
            drCurrentRow["Value"] = strValue;
            drCurrentRow["IsDate"] = boolIsDate;
            drCurrentRow["IsEmailOnly"] = boolIsEmailOnly;
            dtPrinterData.Rows.Add(drCurrentRow);

            // Insert a blank line.
            drCurrentRow = dtPrinterData.NewRow();
            drCurrentRow["FieldName"] = strLineEnding;
            drCurrentRow["Value"] = "";
            drCurrentRow["IsDate"] = false;
            // The separator row is flagged e-mail only, so consumers that skip e-mail-only rows
            // drop it.
            drCurrentRow["IsEmailOnly"] = true;
            dtPrinterData.Rows.Add(drCurrentRow);
        }

        /// <summary>
        /// Builds a bit mask by OR-ing one value per recognised column name. Unknown names, null
        /// and empty input add nothing, and a repeated name leaves the mask unchanged.
        /// </summary>
        public static Int64 GetTableOpsToFetchForProfileColumns(string profileColumns)
        {
            Int64 returnVal = 0;
            if (profileColumns == null || profileColumns.Length == 0)
                return returnVal;

            // Names are matched exactly, so a name with spaces around it after the split matches
            // no case.
            string[] pColumns = profileColumns.Split(',');
            foreach (string pColumn in pColumns)
            {
                switch (pColumn)
                {
                    case "deviceAlerts":
                        returnVal = returnVal | 32L;
                        break;
                    case "supplyLevels":
                        returnVal = returnVal | 2147485184L;
                        break;
                    default:
                        break;
                }
            }
            return returnVal;
        }

        private void GenerateEmailHeader(ref StringBuilder msgBody, string LangID)
        {
            string systemNameString = LangObject.getString(LangID, "SDE_SYSTEM_NAME");
            string ipAddressString = LangObject.getString(LangID, "SDE_IP_ADDRESS");
            string versionString = LangObject.getString(LangID, "SDE_VERSION");
            string infoString = LangObject.getString(LangID, "SDE_INFO");

            string productNameString = Common.emptyIfNull(Common.getProductName(GS));
            // The dash underline is as long as "product info", the product name plus one space
            // plus the info text.
            string dashes = new string('-', productNameString.Length + infoString.Length + 1);

            msgBody.AppendFormat("{0} {1}", productNameString, infoString);
            msgBody.AppendLine();
            msgBody.AppendFormat("{0}", dashes);
            msgBody.AppendLine();

            msgBody.AppendFormat("{0}: {1}", systemNameString, Common.emptyIfNull(GS.gs_siteName) + ".");
            msgBody.AppendLine();
            msgBody.AppendFormat("{0}: {1}", ipAddressString, Common.emptyIfNull(GS.gs_localServerIPAddress));
            msgBody.AppendLine();
            msgBody.AppendFormat("{0}: {1}", versionString, Common.emptyIfNull(GS.gs_version));
            msgBody.AppendLine();
            msgBody.AppendLine();
        }
        #endregion

    }
}
