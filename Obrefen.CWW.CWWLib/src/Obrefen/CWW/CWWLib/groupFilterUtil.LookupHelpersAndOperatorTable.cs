using System;
using System.Data;
using Obrefen.CWW.CWWLib;
using static Obrefen.CWW.CWWLib.Base;

namespace Obrefen.CWW.CWWLib
{
    public partial class groupFilterUtil : Base
    {
        #region Variables Table

        public string UtilGetDisplayIdentifierByValue(enumUtilMode enumMode, string strValueWanted)
        {
            DataTable dsTmp = null;

            switch (enumMode)
            {
                case enumUtilMode.lst_Variable:
                    UtilVARIABLES_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ConditionBools:
                    UtilCONDBOOLS_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ConditionStrings:
                    UtilCONDSTRINGS_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ConditionDefaultedStrings:
                    UtilCONDDEFAULTEDSTRINGS_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ConditionNumbers:
                    UtilCONDNUMBERS_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ConditionDates:
                    UtilCONDDATES_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ValueBool:
                    UtilVALUEBOOL_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ValueTriState:
                    UtilVALUETRISTATE_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ValueTrapsEnabled:
                    UtilVALUETRAPSENABLED_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ValuePRINTERSTATUS:
                    UtilPRINTERSTATUS_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ValueLANG:
                    UtilLANG_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ValueCOUNTRY:
                    UtilCOUNTRY_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ValueQSTATUS:
                    UtilQSTATUS_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ValueDISCOVERYMETHOD:
                    UtilDISCOVERYMETHOD_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ValueDISCOVERYTYPE:
                    UtilDISCOVERYTYPE_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ValuePRINTERTYPE:
                    UtilPRINTERTYPE_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ValueMARKINGTECH:
                    UtilMARKINGTECH_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ValueOSTYPE:
                    UtilOSTYPE_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lstANDorOROperator:
                    UtilOPERATOR_LoadTable(ref dsTmp, true);
                    break;

                case enumUtilMode.lstNOTOperator:
                    UtilOPERATOR_LoadTable(ref dsTmp, false);
                    break;

                case enumUtilMode.lst_ValueAMRRegistrationStatus:
                    UtilAMRRegistrationStatus_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ValueDISCOVERYPROTOCOL:
                    UtilDISCOVERYPROTOCOL_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ValueIPSOURCE:
                    UtilIPSOURCE_LoadTable(ref dsTmp);
                    break;

                case enumUtilMode.lst_ValueDeviceAccountingStatus:
                    UtilDeviceAccountingStatus_LoadTable(ref dsTmp);
                    break;
            }

            // A mode with no case above leaves the table null, so an unhandled mode returns ""
            // rather than throwing.
            if (dsTmp == null)
            {
                return "";
            }

            int iRow = 0;
            bool blResult = true;
            while (blResult)
            {
                // Each lookup loop has no row-count check and stops only at the closing row whose
                // text is empty, so every table loaded above must end with such a row or the loop
                // runs past the last row and throws.
                string strCurrentEntry = (string)dsTmp.Rows[iRow]["DisplayIdentifier"];
                string strVal = (string)dsTmp.Rows[iRow]["EnumValue"];
                // This lookup stops on an empty DisplayIdentifier, while the Variables lookups
                // below stop on an empty EnumValue. The operator row with display " " is not
                // empty, so the search continues past it to the closing row.
                if (strCurrentEntry.Length == 0)
                {
                    blResult = false;
                }
                else
                {
                    // Matching is exact and case-sensitive, and the first matching row wins if
                    // EnumValue appears more than once.
                    if (strVal.Equals(strValueWanted))
                    {
                        return strCurrentEntry;
                    }

                    iRow++;
                }
            }

            return "";
        }

        public string UtilVariablesTableGetColumnByValue(string strValueWanted)
        {
            DataTable dsTmp = null;

            UtilVARIABLES_LoadTable(ref dsTmp);

            if (dsTmp == null)
            {
                return "";
            }

            int iRow = 0;
            bool blResult = true;
            while (blResult)
            {
                string strCurrentEntry = (string)dsTmp.Rows[iRow]["column"];
                string strVal = (string)dsTmp.Rows[iRow]["EnumValue"];

                if (strVal.Length == 0)
                {
                    blResult = false;
                }
                else
                {
                    if (strVal.Equals(strValueWanted))
                    {
                        return strCurrentEntry;
                    }

                    iRow++;
                }
            }

            return "";
        }

        public int UtilVariablesTableGetWidthByValue(string strValueWanted)
        {
            DataTable dsTmp = null;

            UtilVARIABLES_LoadTable(ref dsTmp);

            if (dsTmp == null)
            {
                return 0;
            }

            int iRow = 0;
            bool blResult = true;
            while (blResult)
            {
                // The cast requires the "width" column to hold boxed int values. A column of
                // another numeric type throws InvalidCastException here.
                int iCurrentEntry = (int)dsTmp.Rows[iRow]["width"];
                string strVal = (string)dsTmp.Rows[iRow]["EnumValue"];

                if (strVal.Length == 0)
                {
                    blResult = false;
                }
                else
                {
                    if (strVal.Equals(strValueWanted))
                    {
                        return iCurrentEntry;
                    }

                    iRow++;
                }
            }

            return 0;
        }
        /// <summary>
        /// Shortens the string in place through ref, and only when it has no space. Text with
        /// spaces is left as is, however long.
        /// </summary>
        public void UtilTruncateStringForDisplay(ref string str, bool blConfigDialog)
        {
            if ((str == null) || (str.Length == 0))
            {
                return;
            }

            int strLen = str.Length;
            // Limits are 15 characters in the config dialog and 25 elsewhere.
            int maxCharDisplayed = (blConfigDialog) ? 15 : 25;

            // The +3 keeps a string from getting longer through truncation. With a limit of 15, an
            // 18-character string stays whole, while a 19-character one becomes 15 characters plus
            // "..." (18).
            if(strLen > maxCharDisplayed + 3 && str.IndexOf(" ") == -1)
            {
                // 3 for 3 dots, making it look cleaner
                str = str.Substring(0, maxCharDisplayed) + "...";
            }
        }

        public enumFieldType UtilVariablesTableGetTypeByValue(string strValueWanted)
        {
            DataTable dsTmp = null;

            UtilVARIABLES_LoadTable(ref dsTmp);

            if (dsTmp == null)
            {
                return enumFieldType.None;
            }

            int iRow = 0;
            bool blResult = true;
            while (blResult)
            {
                // As with width, "expression_type" must hold int, and the number is cast to
                // enumFieldType without checking it is a defined member.
                int iCurrentEntry = (int)dsTmp.Rows[iRow]["expression_type"];
                string strVal = (string)dsTmp.Rows[iRow]["EnumValue"];

                if (strVal.Length == 0)
                {
                    blResult = false;
                }
                else
                {
                    if (strVal.Equals(strValueWanted))
                    {
                        return (enumFieldType) iCurrentEntry;
                    }

                    iRow++;
                }
            }

            return enumFieldType.None;
        }

        /// <summary>
        /// Expects seven comma-separated integers per date, in DateTime constructor order: year,
        /// month, day, hour, minute, second, millisecond. A between-range needs 14 values. aiInts
        /// must hold at least that many entries, and adtDates needs two slots when blBetween is
        /// set.
        /// </summary>
        public bool UtilConvertDates(string str, bool blBetween, ref DateTime[] adtDates, ref int[] aiInts)
        {
            string[] strArr = str.Split(new char[] { ',' });
            bool blConverted = false;

            // Any other count returns false and leaves both arrays untouched.
            if ((blBetween && strArr.Length == 14) || (!blBetween && strArr.Length == 7))
            {
                for (int i = 0; i < strArr.Length && i < 14; i++)
                {
                    // This parse sits outside the try, so a non-numeric or overflowing part throws
                    // FormatException or OverflowException to the caller instead of returning
                    // false.
                    aiInts[i] = Convert.ToInt32(strArr[i]);
                }

                try
                {
                    // Out-of-range parts such as month 13 or day 31 in a 30-day month raise
                    // ArgumentOutOfRangeException, which is turned into false. adtDates[0] may
                    // already be set when the second date fails.
                    adtDates[0] = new DateTime(aiInts[0], aiInts[1], aiInts[2], aiInts[3], aiInts[4], aiInts[5], aiInts[6]);

                    if (blBetween)
                    {
                        adtDates[1] = new DateTime(aiInts[7], aiInts[8], aiInts[9], aiInts[10], aiInts[11], aiInts[12], aiInts[13]);
                    }
                    blConverted = true;
                }
                catch (System.ArgumentOutOfRangeException)
                {
                    blConverted = false;
                }
                catch (System.IndexOutOfRangeException)
                {
                    blConverted = false;
                }
            }

            return blConverted;
        }

        #endregion Variables Table

        #region Value Tables

        /// <summary>
        /// Builds the operator list. bAndOr chooses between the AND/OR group (values 0-3) and the
        /// NOT group (4-5). The table is always finished with an all-empty row that the lookups
        /// above rely on.
        /// </summary>
        public void UtilOPERATOR_LoadTable(ref DataTable tbl, bool bAndOr)
        {
            tbl = new DataTable("OPERATORTmp");

            DataColumn dc;
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EnumValue";
            tbl.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "CSVFileIdentifierEN";
            tbl.Columns.Add(dc);

            DataRow dr;
            if (bAndOr)
            {
                dr = tbl.NewRow();
                dr["DisplayIdentifier"] = "SDE_AND";
                dr["EnumValue"] = "0";
                // The label comes from the language object for _strCsvLangID, while
                // DisplayIdentifier keeps the untranslated key.
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_AND");
                tbl.Rows.Add(dr);

                dr = tbl.NewRow();
                dr["DisplayIdentifier"] = "SDE_OR";
                dr["EnumValue"] = "1";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_OR");
                tbl.Rows.Add(dr);

                // The negated forms are offered only when Base.CWWPro is set, so without it the
                // AND/OR list holds only values 0 and 1.
                if (base.CWWPro)
                {
                    dr = tbl.NewRow();
                    dr["DisplayIdentifier"] = "SDE_AND_NOT";
                    dr["EnumValue"] = "2";
                    dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_AND_NOT");
                    tbl.Rows.Add(dr);

                    dr = tbl.NewRow();
                    dr["DisplayIdentifier"] = "SDE_OR_NOT";
                    dr["EnumValue"] = "3";
                    dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_OR_NOT");
                    tbl.Rows.Add(dr);
                }
            }
            else
            {
                dr = tbl.NewRow();
                dr["DisplayIdentifier"] = "SDE_NOT";
                dr["EnumValue"] = "4";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_NOT");
                tbl.Rows.Add(dr);

                dr = tbl.NewRow();
                // A single space marks the "no NOT" choice. It must not be empty, or lookups would
                // treat it as the end of the table.
                dr["DisplayIdentifier"] = " ";
                dr["EnumValue"] = "5";
                dr["CSVFileIdentifierEN"] = " ";
                tbl.Rows.Add(dr);
            }

            // Closing row: lookups stop at this row, so it has to stay last.
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "";
            dr["EnumValue"] = "";
            dr["CSVFileIdentifierEN"] = "";
            tbl.Rows.Add(dr);
        }

        #endregion Value Tables
    }
}
