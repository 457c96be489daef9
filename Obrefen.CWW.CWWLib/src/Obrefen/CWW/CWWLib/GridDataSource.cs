using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Obrefen.CWW.CWWLib
{
	public class GridDataSource
	{
		/// <summary>
		/// Rewrites a search query so that a filter on an empty value becomes an IS NULL test.
		/// Every occurrence of each pattern is replaced, and the match is case-sensitive.
		/// </summary>
		public static string ChangeSearchQuery(string query)
		{
			string text = query.Replace("pss_pop3HostnameOrIpAddress=N''", "pss_pop3HostnameOrIpAddress is null");
			text = text.Replace("pss_pop3Enabled=N''", "pss_pop3Enabled is null");
			text = text.Replace("pss_httpStatus=N''", "pss_httpStatus is null");
			text = text.Replace("pss_httpsStatus=N''", "pss_httpsStatus is null");
			text = text.Replace("pss_imageOverwriteFull=N''", "pss_imageOverwriteFull is null");
			text = text.Replace("pss_imageOverwriteImmediate=N''", "pss_imageOverwriteImmediate is null");
			text = text.Replace("pss_imageOverwriteStandard=N''", "pss_imageOverwriteStandard is null");
			text = text.Replace("pss_authentication=N''", "pss_authentication is null");
			text = text.Replace("bni_id=N''", "bni_id is null");
			// This must run after the empty bni_id rewrite above, because an empty filter has to
			// become "is null" and not "> 0". Any non-empty bni_id filter is cut up to the next
			// ")", so "(bni_id=N'5')" becomes "(bni_id > 0)". A ")" must follow bni_id, or
			// Substring gets a negative length and throws.
			if (text.Contains("bni_id=N'"))
			{
				int startIndex = text.IndexOf("bni_id");
				int closeIndex = text.IndexOf(")", startIndex);
				string old = text.Substring(startIndex, closeIndex - startIndex);
				text = text.Replace(old, "bni_id > 0");
			}
			return text;
		}

		/// <summary>
		/// Same rewrite for queries whose quotes are doubled once more, where N'''' is the empty
		/// literal. bni_id is not handled here.
		/// </summary>
		public static string ChangeSearchQueryQuotes(string query)
		{
			string text = query.Replace("pss_pop3HostnameOrIpAddress=N''''", "pss_pop3HostnameOrIpAddress is null");
			text = text.Replace("pss_pop3Enabled=N''''", "pss_pop3Enabled is null");
			text = text.Replace("pss_httpStatus=N''''", "pss_httpStatus is null");
			text = text.Replace("pss_httpsStatus=N''''", "pss_httpsStatus is null");
			text = text.Replace("pss_imageOverwriteFull=N''''", "pss_imageOverwriteFull is null");
			text = text.Replace("pss_imageOverwriteImmediate=N''''", "pss_imageOverwriteImmediate is null");
			text = text.Replace("pss_imageOverwriteStandard=N''''", "pss_imageOverwriteStandard is null");
			return text.Replace("pss_authentication=N''''", "pss_authentication is null");
		}

		/// <summary>
		/// Reads the whole reader into memory. Rows are reordered only in Discovery mode when
		/// sorting on pss_scheduledImageOverwriteEnabled. Every other case returns the rows in
		/// reader order.
		/// </summary>
		public static DataTable GetDataSource(GridDataSource.GridModes mode, SqlDataReader dr, string sortField, string direction)
		{
			DataTable dataTable = new DataTable();
			dataTable.Load(dr);
			if (mode != GridDataSource.GridModes.Discovery)
			{
				return dataTable;
			}
			if (!(sortField == "pss_scheduledImageOverwriteEnabled"))
			{
				return dataTable;
			}
			bool ascending = direction != null && direction.StartsWith("asc", StringComparison.OrdinalIgnoreCase);
			var sortedRows = (ascending
					  ? dataTable.AsEnumerable().OrderBy(row => row[sortField])
					  : dataTable.AsEnumerable().OrderByDescending(row => row[sortField])).ToList();
			// Clone copies only the schema. Values are copied field by field into new rows because
			// a DataRow can belong to only one table, and adding the original rows would throw.
			DataTable sortedTable = dataTable.Clone();
			sortedTable.Clear();
			foreach (DataRow dataRow in sortedRows)
			{
				DataRow sortedRow = sortedTable.NewRow();
				for (int i = 0; i < dataRow.ItemArray.Count<object>(); i++)
				{
					sortedRow[i] = dataRow[i];
				}
				sortedTable.Rows.Add(sortedRow);
			}
			return sortedTable;
		}

		public enum GridModes
		{
			Discovery
		}
	}
}
