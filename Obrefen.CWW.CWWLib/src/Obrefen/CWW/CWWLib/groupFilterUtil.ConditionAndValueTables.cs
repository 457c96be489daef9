using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.DirectoryServices;
using System.IO.Compression;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.AssemblyLoader;
using Obrefen.CWW.DiscoveryDb;
using MimeZo.FeatureLicensing;
using MimeZo.Services.API.Client;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Class controls group filter utilities used in association with Group Filter Setup function UI
    /// </summary>
    public partial class groupFilterUtil : Base
    {
        /// <summary> 
        /// Routine returns Group Filter UI CONDBOOLS DataTable enumeration for group filtering conditions
        /// Reference Object pointer - tbl is updated to include new DataTable
        /// </summary>
        public void UtilCONDBOOLS_LoadTable(ref System.Data.DataTable tbl)
        {
            // create a new datatable with columns
            tbl = new DataTable("CONDBOOLSTmp");
            // Every column is a string, EnumValue included. Numeric codes are therefore stored as
            // text, such as "0" or "-1", and callers compare them as strings.
            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.String");
            col1.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(col1);
            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "EnumValue";
            tbl.Columns.Add(col2);
            DataColumn col3 = new DataColumn();
            col3.DataType = System.Type.GetType("System.String");
            // CSVFileIdentifierEN holds the text returned by _LangObject.getString for
            // _strCsvLangID and the display key. DisplayIdentifier keeps the untranslated key, so
            // both are carried on every row.
            col3.ColumnName = "CSVFileIdentifierEN";
            tbl.Columns.Add(col3);

            // assign the data
            DataRow row1 = tbl.NewRow();
            // The codes run from "0" upward in the order the rows are added. Inserting a new entry
            // in the middle would shift the meaning of values already saved for later rows. The
            // same holds for every table in this class.
            row1["DisplayIdentifier"] = "SDE_EQUALS";
            row1["EnumValue"] = "0";
            // The translation is looked up once per row, at load time. A change to _strCsvLangID
            // after this call is not reflected in a table that has already been built.
            row1["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_EQUALS");
            tbl.Rows.Add(row1);
            DataRow row2 = tbl.NewRow();
            row2["DisplayIdentifier"] = "SDE_NOT_EQUAL";
            row2["EnumValue"] = "1";
            row2["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_NOT_EQUAL");
            tbl.Rows.Add(row2);
            // must be followed by a blank row
            DataRow rowx = tbl.NewRow();
            // The trailing row has empty strings in every column, not DBNull. Code that walks the
            // table should expect one extra row with an empty EnumValue after the real entries.
            rowx["DisplayIdentifier"] = "";
            rowx["EnumValue"] = "";
            rowx["CSVFileIdentifierEN"] = "";
            tbl.Rows.Add(rowx);
        }

        /// <summary> 
        /// Routine returns Group Filter UI CONDSTRINGS DataTable enumeration for group filtering conditions
        /// Reference Object pointer - tbl is updated to include new DataTable
        /// </summary>
        public void UtilCONDSTRINGS_LoadTable(ref System.Data.DataTable tbl)
        {
            // create a new datatable with columns
            tbl = new DataTable("CONDSTRINGSTmp");
            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.String");
            col1.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(col1);
            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "EnumValue";
            tbl.Columns.Add(col2);
            DataColumn col3 = new DataColumn();
            col3.DataType = System.Type.GetType("System.String");
            col3.ColumnName = "CSVFileIdentifierEN";
            tbl.Columns.Add(col3);

            // assign the data
            DataRow row1 = tbl.NewRow();
            row1["DisplayIdentifier"] = "SDE_CONTAINS";
            row1["EnumValue"] = "0";
            row1["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_CONTAINS");
            tbl.Rows.Add(row1);
            DataRow row2 = tbl.NewRow();
            row2["DisplayIdentifier"] = "SDE_DOES_NOT_CONTAIN";
            row2["EnumValue"] = "1";
            row2["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_DOES_NOT_CONTAIN");
            tbl.Rows.Add(row2);
            DataRow row3 = tbl.NewRow();
            row3["DisplayIdentifier"] = "SDE_IS_EXACTLY";
            row3["EnumValue"] = "2";
            row3["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IS_EXACTLY");
            tbl.Rows.Add(row3);
            DataRow row4 = tbl.NewRow();
            row4["DisplayIdentifier"] = "SDE_IS_NOT_EXACTLY";
            row4["EnumValue"] = "3";
            row4["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IS_NOT_EXACTLY");
            tbl.Rows.Add(row4);
            DataRow row5 = tbl.NewRow();
            row5["DisplayIdentifier"] = "SDE_BEGINS_WITH";
            row5["EnumValue"] = "4";
            row5["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_BEGINS_WITH");
            tbl.Rows.Add(row5);
            DataRow row6 = tbl.NewRow();
            row6["DisplayIdentifier"] = "SDE_ENDS_WITH";
            row6["EnumValue"] = "5";
            row6["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_ENDS_WITH");
            tbl.Rows.Add(row6);
            DataRow row7 = tbl.NewRow();
            row7["DisplayIdentifier"] = "SDE_EQUALS_WILDCARDS";
            // EnumValue takes the value of UtilCONDSTRINGSWildCardIndex rather than a literal, so
            // the stored code for the wildcard condition is whatever that member holds and need
            // not follow 5. Any code that reads the stored condition back should compare against
            // the same member and not against a hard-coded number.
            row7["EnumValue"] = UtilCONDSTRINGSWildCardIndex;
            row7["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_EQUALS_WILDCARDS");
            tbl.Rows.Add(row7);
            DataRow row10 = tbl.NewRow();
            row10["DisplayIdentifier"] = "SDE_IS_EMPTY";
            // The empty and not-empty conditions also take their codes from members,
            // UtilCONDSTRINGSIsEmptyIndex and UtilCONDSTRINGSIsNotEmptyIndex. The row variables
            // skip from row7 to row10, but the rows are still added in order, so this entry is the
            // eighth in the table.
            row10["EnumValue"] = UtilCONDSTRINGSIsEmptyIndex;
            row10["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IS_EMPTY");
            tbl.Rows.Add(row10);
            DataRow row11 = tbl.NewRow();
            row11["DisplayIdentifier"] = "SDE_IS_NOT_EMPTY";
            row11["EnumValue"] = UtilCONDSTRINGSIsNotEmptyIndex;
            row11["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IS_NOT_EMPTY");
            tbl.Rows.Add(row11);
            // must be followed by a blank row
            DataRow rowx = tbl.NewRow();
            rowx["DisplayIdentifier"] = "";
            rowx["EnumValue"] = "";
            rowx["CSVFileIdentifierEN"] = "";
            tbl.Rows.Add(rowx);
        }

        /// <summary> 
        /// Routine returns Group Filter UI CONDSTRINGS_MINUSEMPTY DataTable enumeration for group filtering conditions
        /// without the empty and not empty conditions
        /// Reference Object pointer - tbl is updated to include new DataTable
        /// </summary>
        public void UtilCONDSTRINGS_MINUSEMPTY_LoadTable(ref System.Data.DataTable tbl)
        {
            // create a new datatable with columns
            tbl = new DataTable("CONDSTRINGSTmp");
            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.String");
            col1.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(col1);
            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "EnumValue";
            tbl.Columns.Add(col2);
            DataColumn col3 = new DataColumn();
            col3.DataType = System.Type.GetType("System.String");
            col3.ColumnName = "CSVFileIdentifierEN";
            tbl.Columns.Add(col3);

            // assign the data
            DataRow row1 = tbl.NewRow();
            row1["DisplayIdentifier"] = "SDE_CONTAINS";
            row1["EnumValue"] = "0";
            row1["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_CONTAINS");
            tbl.Rows.Add(row1);
            DataRow row2 = tbl.NewRow();
            row2["DisplayIdentifier"] = "SDE_DOES_NOT_CONTAIN";
            row2["EnumValue"] = "1";
            row2["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_DOES_NOT_CONTAIN");
            tbl.Rows.Add(row2);
            DataRow row3 = tbl.NewRow();
            row3["DisplayIdentifier"] = "SDE_IS_EXACTLY";
            row3["EnumValue"] = "2";
            row3["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IS_EXACTLY");
            tbl.Rows.Add(row3);
            DataRow row4 = tbl.NewRow();
            row4["DisplayIdentifier"] = "SDE_IS_NOT_EXACTLY";
            row4["EnumValue"] = "3";
            row4["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IS_NOT_EXACTLY");
            tbl.Rows.Add(row4);
            DataRow row5 = tbl.NewRow();
            row5["DisplayIdentifier"] = "SDE_BEGINS_WITH";
            row5["EnumValue"] = "4";
            row5["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_BEGINS_WITH");
            tbl.Rows.Add(row5);
            DataRow row6 = tbl.NewRow();
            row6["DisplayIdentifier"] = "SDE_ENDS_WITH";
            row6["EnumValue"] = "5";
            row6["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_ENDS_WITH");
            tbl.Rows.Add(row6);
            DataRow row7 = tbl.NewRow();
            row7["DisplayIdentifier"] = "SDE_EQUALS_WILDCARDS";
            // This table keeps the same codes as UtilCONDSTRINGS_LoadTable for the six fixed
            // conditions and the wildcard condition. A value saved with either table therefore
            // means the same condition in both. The DataTable name CONDSTRINGSTmp is also the same
            // as in the full string table.
            row7["EnumValue"] = UtilCONDSTRINGSWildCardIndex;
            row7["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_EQUALS_WILDCARDS");
            tbl.Rows.Add(row7);
            // must be followed by a blank row
            DataRow rowx = tbl.NewRow();
            rowx["DisplayIdentifier"] = "";
            rowx["EnumValue"] = "";
            rowx["CSVFileIdentifierEN"] = "";
            tbl.Rows.Add(rowx);
        }

        /// <summary> 
        /// Routine returns Group Filter UI CONDDEFAULTEDSTRINGS DataTable enumeration for group filtering conditions
        /// Reference Object pointer - tbl is updated to include new DataTable
        /// </summary>
        public void UtilCONDDEFAULTEDSTRINGS_LoadTable(ref System.Data.DataTable tbl)
        {
            // create a new datatable with columns
            tbl = new DataTable("CONDDEFAULTEDSTRINGSTmp");
            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.String");
            col1.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(col1);
            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "EnumValue";
            tbl.Columns.Add(col2);
            DataColumn col3 = new DataColumn();
            col3.DataType = System.Type.GetType("System.String");
            col3.ColumnName = "CSVFileIdentifierEN";
            tbl.Columns.Add(col3);

            // assign the data
            DataRow row1 = tbl.NewRow();
            row1["DisplayIdentifier"] = "SDE_CONTAINS";
            row1["EnumValue"] = "0";
            row1["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_CONTAINS");
            tbl.Rows.Add(row1);
            DataRow row2 = tbl.NewRow();
            row2["DisplayIdentifier"] = "SDE_DOES_NOT_CONTAIN";
            row2["EnumValue"] = "1";
            row2["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_DOES_NOT_CONTAIN");
            tbl.Rows.Add(row2);
            DataRow row3 = tbl.NewRow();
            row3["DisplayIdentifier"] = "SDE_IS_EXACTLY";
            row3["EnumValue"] = "2";
            row3["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IS_EXACTLY");
            tbl.Rows.Add(row3);
            DataRow row4 = tbl.NewRow();
            row4["DisplayIdentifier"] = "SDE_IS_NOT_EXACTLY";
            row4["EnumValue"] = "3";
            row4["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IS_NOT_EXACTLY");
            tbl.Rows.Add(row4);
            DataRow row5 = tbl.NewRow();
            row5["DisplayIdentifier"] = "SDE_BEGINS_WITH";
            row5["EnumValue"] = "4";
            row5["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_BEGINS_WITH");
            tbl.Rows.Add(row5);
            DataRow row6 = tbl.NewRow();
            row6["DisplayIdentifier"] = "SDE_ENDS_WITH";
            row6["EnumValue"] = "5";
            row6["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_ENDS_WITH");
            tbl.Rows.Add(row6);
            DataRow row7 = tbl.NewRow();
            row7["DisplayIdentifier"] = "SDE_EQUALS_WILDCARDS";
            row7["EnumValue"] = UtilCONDSTRINGSWildCardIndex;
            row7["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_EQUALS_WILDCARDS");
            tbl.Rows.Add(row7);
            DataRow row8 = tbl.NewRow();
            row8["DisplayIdentifier"] = "SDE_IS_UNKNOWN";
            // The "unknown" wording reuses the empty-condition code. A filter saved as
            // SDE_IS_UNKNOWN therefore stores the same EnumValue as SDE_IS_EMPTY in the plain
            // string table. The two labels cannot be told apart by their stored value alone.
            row8["EnumValue"] = UtilCONDSTRINGSIsEmptyIndex;
            row8["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IS_UNKNOWN");
            tbl.Rows.Add(row8);
            DataRow row9 = tbl.NewRow();
            row9["DisplayIdentifier"] = "SDE_IS_NOT_UNKNOWN";
            // Likewise, SDE_IS_NOT_UNKNOWN stores the same code as SDE_IS_NOT_EMPTY. Only the
            // display key and the translated text differ.
            row9["EnumValue"] = UtilCONDSTRINGSIsNotEmptyIndex;
            row9["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IS_NOT_UNKNOWN");
            tbl.Rows.Add(row9);
            // must be followed by a blank row
            DataRow rowx = tbl.NewRow();
            rowx["DisplayIdentifier"] = "";
            rowx["EnumValue"] = "";
            rowx["CSVFileIdentifierEN"] = "";
            tbl.Rows.Add(rowx);
        }

        /// <summary> 
        /// Routine returns Group Filter UI CONDNUMBERS DataTable enumeration for group filtering conditions
        /// Reference Object pointer - tbl is updated to include new DataTable
        /// </summary>
        public void UtilCONDNUMBERS_LoadTable(ref System.Data.DataTable tbl)
        {
            // create a new datatable with columns
            tbl = new DataTable("CONDNUMBERSTmp");
            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.String");
            col1.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(col1);
            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "EnumValue";
            tbl.Columns.Add(col2);
            DataColumn col3 = new DataColumn();
            col3.DataType = System.Type.GetType("System.String");
            col3.ColumnName = "CSVFileIdentifierEN";
            tbl.Columns.Add(col3);

            // assign the data
            DataRow row1 = tbl.NewRow();
            // The numeric conditions use the same codes, 0 and 1, for equals and not-equals as
            // UtilCONDBOOLS_LoadTable. The ordering conditions then continue from 2 to 5.
            row1["DisplayIdentifier"] = "SDE_EQUALS";
            row1["EnumValue"] = "0";
            row1["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_EQUALS");
            tbl.Rows.Add(row1);
            DataRow row2 = tbl.NewRow();
            row2["DisplayIdentifier"] = "SDE_NOT_EQUAL";
            row2["EnumValue"] = "1";
            row2["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_NOT_EQUAL");
            tbl.Rows.Add(row2);
            DataRow row3 = tbl.NewRow();
            row3["DisplayIdentifier"] = "SDE_GREATER_THAN";
            row3["EnumValue"] = "2";
            row3["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_GREATER_THAN");
            tbl.Rows.Add(row3);
            DataRow row4 = tbl.NewRow();
            row4["DisplayIdentifier"] = "SDE_LESS_THAN";
            row4["EnumValue"] = "3";
            row4["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_LESS_THAN");
            tbl.Rows.Add(row4);
            DataRow row5 = tbl.NewRow();
            row5["DisplayIdentifier"] = "SDE_LESS_THAN_EQUAL";
            row5["EnumValue"] = "4";
            row5["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_LESS_THAN_EQUAL");
            tbl.Rows.Add(row5);
            DataRow row6 = tbl.NewRow();
            row6["DisplayIdentifier"] = "SDE_GREATER_THAN_EQUAL";
            row6["EnumValue"] = "5";
            row6["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_GREATER_THAN_EQUAL");
            tbl.Rows.Add(row6);
            // must be followed by a blank row
            DataRow rowx = tbl.NewRow();
            rowx["DisplayIdentifier"] = "";
            rowx["EnumValue"] = "";
            rowx["CSVFileIdentifierEN"] = "";
            tbl.Rows.Add(rowx);
        }
        /// <summary> 
        /// Routine returns Group Filter UI CONDDATES DataTable enumeration for group filtering conditions
        /// Reference Object pointer - tbl is updated to include new DataTable
        /// </summary>
        public void UtilCONDDATES_LoadTable(ref System.Data.DataTable tbl)
        {
            // create a new datatable with columns
            tbl = new DataTable("CONDDATESTmp");
            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.String");
            col1.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(col1);
            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "EnumValue";
            tbl.Columns.Add(col2);
            DataColumn col3 = new DataColumn();
            col3.DataType = System.Type.GetType("System.String");
            col3.ColumnName = "CSVFileIdentifierEN";
            tbl.Columns.Add(col3);

            // assign the data
            DataRow row1 = tbl.NewRow();
            // The date conditions have their own numbering from 0. Code 0 here means between, not
            // equals, so a stored code only has meaning together with the table it came from.
            row1["DisplayIdentifier"] = "SDE_BETWEEN";
            row1["EnumValue"] = "0";
            row1["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_BETWEEN");
            tbl.Rows.Add(row1);
            DataRow row2 = tbl.NewRow();
            row2["DisplayIdentifier"] = "SDE_BEFORE";
            row2["EnumValue"] = "1";
            row2["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_BEFORE");
            tbl.Rows.Add(row2);
            DataRow row3 = tbl.NewRow();
            row3["DisplayIdentifier"] = "SDE_AFTER";
            row3["EnumValue"] = "2";
            row3["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_AFTER");
            tbl.Rows.Add(row3);
            DataRow row4 = tbl.NewRow();
            row4["DisplayIdentifier"] = "SDE_BEFORE_OR_ON";
            row4["EnumValue"] = "3";
            row4["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_BEFORE_OR_ON");
            tbl.Rows.Add(row4);
            DataRow row5 = tbl.NewRow();
            row5["DisplayIdentifier"] = "SDE_ON_OR_AFTER";
            row5["EnumValue"] = "4";
            row5["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_ON_OR_AFTER");
            tbl.Rows.Add(row5);
            // must be followed by a blank row
            DataRow rowx = tbl.NewRow();
            rowx["DisplayIdentifier"] = "";
            rowx["EnumValue"] = "";
            rowx["CSVFileIdentifierEN"] = "";
            tbl.Rows.Add(rowx);
        }
        /// <summary> 
        /// Routine returns Group Filter UI VALUEBOOL DataTable enumeration for group filtering values
        /// Reference Object pointer - tbl is updated to include new DataTable
        /// </summary>
        public void UtilVALUEBOOL_LoadTable(ref System.Data.DataTable tbl)
        {
            // create a new datatable with columns
            tbl = new DataTable("VALUEBOOLTmp");
            // The value tables have only two columns and no translated text column. A consumer
            // that reads CSVFileIdentifierEN must use one of the condition tables instead.
            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.String");
            col1.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(col1);
            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "EnumValue";
            tbl.Columns.Add(col2);

            // assign the data
            DataRow row1 = tbl.NewRow();
            // No is code "0" and yes is code "1".
            row1["DisplayIdentifier"] = "SDE_NO";
            row1["EnumValue"] = "0";
            tbl.Rows.Add(row1);
            DataRow row2 = tbl.NewRow();
            row2["DisplayIdentifier"] = "SDE_YES";
            row2["EnumValue"] = "1";
            tbl.Rows.Add(row2);
            // must be followed by a blank row
            DataRow rowx = tbl.NewRow();
            rowx["DisplayIdentifier"] = "";
            rowx["EnumValue"] = "";
            tbl.Rows.Add(rowx);
        }

        /// <summary> 
        /// Routine returns Group Filter UI VALUETRISTATE DataTable enumeration for group filtering values
        /// Reference Object pointer - tbl is updated to include new DataTable
        /// </summary>
        public void UtilVALUETRISTATE_LoadTable(ref System.Data.DataTable tbl)
        {
            // create a new datatable with columns
            tbl = new DataTable("VALUETRISTATETmp");
            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.String");
            col1.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(col1);
            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "EnumValue";
            tbl.Columns.Add(col2);

            // assign the data
            DataRow row1 = tbl.NewRow();
            row1["DisplayIdentifier"] = "SDE_NO";
            row1["EnumValue"] = "0";
            tbl.Rows.Add(row1);
            DataRow row2 = tbl.NewRow();
            row2["DisplayIdentifier"] = "SDE_YES";
            row2["EnumValue"] = "1";
            tbl.Rows.Add(row2);
            DataRow row3 = tbl.NewRow();
            row3["DisplayIdentifier"] = "SDE_UNKNOWN";
            // Unknown is stored as "-1" rather than 2, so the yes and no codes stay identical to
            // those in UtilVALUEBOOL_LoadTable. A stored "0" or "1" reads the same whichever of
            // the two tables produced it.
            row3["EnumValue"] = "-1";
            tbl.Rows.Add(row3);
            // must be followed by a blank row
            DataRow rowx = tbl.NewRow();
            rowx["DisplayIdentifier"] = "";
            rowx["EnumValue"] = "";
            tbl.Rows.Add(rowx);
        }

        /// <summary> 
        /// Routine returns Group Filter UI VALUETRAPSENABLED DataTable enumeration for group filtering values
        /// Reference Object pointer - tbl is updated to include new DataTable
        /// </summary>
        public void UtilVALUETRAPSENABLED_LoadTable(ref System.Data.DataTable tbl)
        {
            // create a new datatable with columns
            tbl = new DataTable("VALUETRAPSENABLEDTmp");
            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.String");
            col1.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(col1);
            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "EnumValue";
            tbl.Columns.Add(col2);

            // assign the data
            DataRow row1 = tbl.NewRow();
            row1["DisplayIdentifier"] = "SDE_NO";
            row1["EnumValue"] = "0";
            tbl.Rows.Add(row1);
            DataRow row2 = tbl.NewRow();
            row2["DisplayIdentifier"] = "SDE_YES";
            row2["EnumValue"] = "1";
            tbl.Rows.Add(row2);
            DataRow row3 = tbl.NewRow();
            row3["DisplayIdentifier"] = "SDE_ONLY_ENABLED_VIA";
            // This is the only value in the trap list beyond yes, no and unknown. It takes code 2,
            // and unknown keeps "-1" as in the tri-state table.
            row3["EnumValue"] = "2";
            tbl.Rows.Add(row3);
            DataRow row4 = tbl.NewRow();
            row4["DisplayIdentifier"] = "SDE_UNKNOWN";
            // Unknown is added last but keeps "-1", so the order of rows in the list is not the
            // order of the stored codes.
            row4["EnumValue"] = "-1";
            tbl.Rows.Add(row4);
            // must be followed by a blank row
            DataRow rowx = tbl.NewRow();
            rowx["DisplayIdentifier"] = "";
            rowx["EnumValue"] = "";
            tbl.Rows.Add(rowx);
        }

        /// <summary> 
        /// Routine returns Group Filter UI LANGEnum DataTable enumeration for LANG Device data
        /// Reference Object pointer - tbl is updated to include new DataTable
        /// </summary>
        public void UtilLANG_LoadTable(ref System.Data.DataTable tbl)
        {
            // create a new datatable with columns
            tbl = new DataTable("LANGEnumTmp");
            DataColumn col1 = new DataColumn();
            col1.DataType = System.Type.GetType("System.String");
            col1.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(col1);
            DataColumn col2 = new DataColumn();
            col2.DataType = System.Type.GetType("System.String");
            col2.ColumnName = "EnumValue";
            tbl.Columns.Add(col2);

            // assign the data
            DataRow row1 = tbl.NewRow();
            // The language codes run from 0 to 24 without gaps, in the order of these rows. Code
            // 24 is the catch-all other entry.
            row1["DisplayIdentifier"] = "SDE_ENGLISH";
            row1["EnumValue"] = "0";
            tbl.Rows.Add(row1);
            DataRow row2 = tbl.NewRow();
            row2["DisplayIdentifier"] = "SDE_FRENCH";
            row2["EnumValue"] = "1";
            tbl.Rows.Add(row2);
            DataRow row3 = tbl.NewRow();
            row3["DisplayIdentifier"] = "SDE_GERMAN";
            row3["EnumValue"] = "2";
            tbl.Rows.Add(row3);
            DataRow row4 = tbl.NewRow();
            row4["DisplayIdentifier"] = "SDE_ITALIAN";
            row4["EnumValue"] = "3";
            tbl.Rows.Add(row4);
            DataRow row5 = tbl.NewRow();
            row5["DisplayIdentifier"] = "SDE_SPANISH";
            row5["EnumValue"] = "4";
            tbl.Rows.Add(row5);
            DataRow row6 = tbl.NewRow();
            row6["DisplayIdentifier"] = "SDE_PORTUGUESE";
            row6["EnumValue"] = "5";
            tbl.Rows.Add(row6);
            DataRow row7 = tbl.NewRow();
            row7["DisplayIdentifier"] = "SDE_SWEDISH";
            row7["EnumValue"] = "6";
            tbl.Rows.Add(row7);
            DataRow row8 = tbl.NewRow();
            row8["DisplayIdentifier"] = "SDE_FINNISH";
            row8["EnumValue"] = "7";
            tbl.Rows.Add(row8);
            DataRow row9 = tbl.NewRow();
            row9["DisplayIdentifier"] = "SDE_NORWEGIAN";
            row9["EnumValue"] = "8";
            tbl.Rows.Add(row9);
            DataRow row10 = tbl.NewRow();
            row10["DisplayIdentifier"] = "SDE_DANISH";
            row10["EnumValue"] = "9";
            tbl.Rows.Add(row10);
            DataRow row11 = tbl.NewRow();
            row11["DisplayIdentifier"] = "SDE_DUTCH";
            row11["EnumValue"] = "10";
            tbl.Rows.Add(row11);
            DataRow row12 = tbl.NewRow();
            row12["DisplayIdentifier"] = "SDE_GREEK";
            row12["EnumValue"] = "11";
            tbl.Rows.Add(row12);
            DataRow row13 = tbl.NewRow();
            row13["DisplayIdentifier"] = "SDE_KOREAN";
            row13["EnumValue"] = "12";
            tbl.Rows.Add(row13);
            DataRow row14 = tbl.NewRow();
            row14["DisplayIdentifier"] = "SDE_JAPANESE";
            row14["EnumValue"] = "13";
            tbl.Rows.Add(row14);
            DataRow row15 = tbl.NewRow();
            row15["DisplayIdentifier"] = "SDE_CHINESE";
            row15["EnumValue"] = "14";
            tbl.Rows.Add(row15);
            DataRow row16 = tbl.NewRow();
            row16["DisplayIdentifier"] = "SDE_RUSSIAN";
            row16["EnumValue"] = "15";
            tbl.Rows.Add(row16);
            DataRow row17 = tbl.NewRow();
            row17["DisplayIdentifier"] = "SDE_HUNGARIAN";
            row17["EnumValue"] = "16";
            tbl.Rows.Add(row17);
            DataRow row18 = tbl.NewRow();
            row18["DisplayIdentifier"] = "SDE_ROMANIAN";
            row18["EnumValue"] = "17";
            tbl.Rows.Add(row18);
            DataRow row19 = tbl.NewRow();
            row19["DisplayIdentifier"] = "SDE_TURKISH";
            row19["EnumValue"] = "18";
            tbl.Rows.Add(row19);
            DataRow row20 = tbl.NewRow();
            // The display key is spelled SDE_CZEK. It has to match the key used wherever the text
            // for this label is looked up, so it is used here as it stands.
            row20["DisplayIdentifier"] = "SDE_CZEK";
            row20["EnumValue"] = "19";
            tbl.Rows.Add(row20);
            DataRow row21 = tbl.NewRow();
            row21["DisplayIdentifier"] = "SDE_POLISH";
            row21["EnumValue"] = "20";
            tbl.Rows.Add(row21);
            DataRow row22 = tbl.NewRow();
            row22["DisplayIdentifier"] = "SDE_ARABIC";
            row22["EnumValue"] = "21";
            tbl.Rows.Add(row22);
            DataRow row23 = tbl.NewRow();
            row23["DisplayIdentifier"] = "SDE_HINDI";
            row23["EnumValue"] = "22";
            tbl.Rows.Add(row23);
            DataRow row24 = tbl.NewRow();
            row24["DisplayIdentifier"] = "SDE_HEBREW";
            row24["EnumValue"] = "23";
            tbl.Rows.Add(row24);
            DataRow row25 = tbl.NewRow();
            // The other entry closes the real list. It is followed only by the blank row.
            row25["DisplayIdentifier"] = "SDE_OTHER";
            row25["EnumValue"] = "24";
            tbl.Rows.Add(row25);
            // must be followed by a blank row
            DataRow rowx = tbl.NewRow();
            // The language table ends with the same blank row as the other tables, here with two
            // empty columns.
            rowx["DisplayIdentifier"] = "";
            rowx["EnumValue"] = "";
            tbl.Rows.Add(rowx);
        }
    }
}
