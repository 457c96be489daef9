using System.Data;
using System.Linq;
using ClosedXML.Excel;

namespace CaldaNex.Utilities
{
    /// <summary>
    /// Writes task results as an .xlsx workbook for download; DeploymentTaskDB's certificate exports
    /// use it. Each DataTable becomes one sheet named after the table, its column names as headings.
    /// </summary>
    public static class ExcelExportUtils
    {
        public static void CreateExcelDocument(DataSet ds, string filePath, bool showAutoFilter)
        {
            CreateExcelDocumentMultisheet(ds, filePath, showAutoFilter);
        }

        public static void CreateExcelDocumentMultisheet(DataSet ds, string filePath, bool showAutoFilter)
        {
            using (var workbook = new XLWorkbook())
            {
                foreach (DataTable table in ds.Tables)
                {
                    // sheet names are limited to 31 characters
                    string name = table.TableName.Length > 31 ? table.TableName.Substring(0, 31) : table.TableName;
                    workbook.Worksheets.Add(table, name).Tables.FirstOrDefault()?.SetShowAutoFilter(showAutoFilter);
                }
                workbook.SaveAs(filePath);
            }
        }
    }
}
