using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace Obrefen.DotNetLib.Data
{
	/// <summary>
	/// Keeps one page of a query's rows: readRecordSet reads the whole result, counts it in
	/// RecordCount and keeps the rows of the requested range. GetSchemaTable returns the kept
	/// rows as a table, and enumerating the reader walks them as records.
	/// </summary>
	public class SQLSubsetDataReader : IEnumerable, IDisposable
	{
		internal ArrayList m_record_list = new ArrayList();
		private DataTable m_table;

		public long RecordCount { get; private set; }

		/// <summary>
		/// Keeps up to maxRecords rows starting at row startIndex (0-based). When startIndex lies
		/// past the last row, the last pageSize rows are kept instead.
		/// </summary>
		public void readRecordSet(IDataReader reader, long startIndex, int maxRecords, int pageSize)
		{
			m_record_list.Clear();
			m_table = new DataTable();
			for (int i = 0; i < reader.FieldCount; i++)
			{
				m_table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
			}

			var all = new ArrayList();
			var records = new DbEnumerator(reader);
			while (records.MoveNext())
			{
				all.Add(records.Current);
			}
			RecordCount = all.Count;

			long first = startIndex;
			if (first >= all.Count && pageSize > 0)
			{
				first = Math.Max(0, (all.Count - 1) / pageSize * pageSize);
			}
			for (long i = first; i < all.Count && i < first + maxRecords; i++)
			{
				var record = (DbDataRecord)all[(int)i];
				m_record_list.Add(record);
				var values = new object[record.FieldCount];
				record.GetValues(values);
				m_table.Rows.Add(values);
			}
		}

		public DataTable GetSchemaTable()
		{
			return m_table;
		}

		public IEnumerator GetEnumerator()
		{
			return new SQLSubsetEnumerator(this);
		}

		public void Dispose()
		{
			m_record_list.Clear();
			if (m_table != null)
			{
				m_table.Dispose();
			}
		}
	}
}
