using System.Data;

namespace MimeZo.Models
{
    /// <summary>
    /// Reorders DataTable columns to the order given.
    /// </summary>
    public static class DataTableExtensions
    {
        /// <summary>
        /// Each named column must exist, or the indexer returns null and the call throws; unlisted
        /// columns move after the listed ones.
        /// </summary>
        public static void SetColumnsOrder(this DataTable table, params string[] columnNames)
        {
            int columnIndex = 0;
            foreach (var columnName in columnNames)
            {
                table.Columns[columnName].SetOrdinal(columnIndex);
                columnIndex++;
            }
        }
    }
}
