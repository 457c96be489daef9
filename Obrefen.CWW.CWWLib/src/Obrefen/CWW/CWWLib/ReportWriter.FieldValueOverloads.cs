// The two shorter forms of ReportWriter.getFieldValue its callers use (not among the files): by column name from a
// row, and from a field value alone. Both go to the full form in ReportWriter.GetFieldValue, which formats by field name.
using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    public partial class ReportWriter
    {
        /// <summary>The named column of the row, formatted; a column the row lacks reads as a database NULL.</summary>
        private string getFieldValue(string fieldName, DataRow row, Boolean IsCSV)
        {
            object fieldData = (row != null && row.Table.Columns.Contains(fieldName)) ? row[fieldName] : DBNull.Value;
            return getFieldValue(fieldName, fieldData, row, IsCSV);
        }

        private string getFieldValue(string fieldName, object fieldData, Boolean IsCSV)
        {
            return getFieldValue(fieldName, fieldData, null, IsCSV);
        }
    }
}
