using System.Data;
using System;

namespace Obrefen.DotNetLib.Data
{
	/// <summary>
	/// Microsoft B.P.A (Best Practices Analyzer) has a string of compliands about DataSet. It suggests to 
	/// use data interface and reader if you do not need to update data back to database (Unless you are using
	/// Datagrid).
	/// </summary>
	[Serializable]
	public class DataReaderDataSet : DataSet, IDataReader
	{
		/// <summary>
		/// Starts before the first row so that the first Read moves the cursor to row 0.
		/// </summary>
		private int _nCurrentRow = -1;

		public DataReaderDataSet(DataSet oDataSet)
		{
			if (oDataSet.Tables.Count != 1)
				throw new ArgumentException("DataSet contains zero or greater than one DataTables", "oDataSet");
			
			// The constructor requires exactly one table, so Tables[0] is the only table every
			// member reads from. Merge copies that table's schema and rows into this instance.
			this.Merge(oDataSet, true, MissingSchemaAction.Add);
		}

		public void Close()
		{
		}

		public int Depth
		{
			get { return 0; }
		}

		public DataTable GetSchemaTable()
		{
			throw new InvalidOperationException("IDataReader is not connected to the database");
		}

		public bool IsClosed
		{
			// Always reports open, and Close does nothing, so the rows stay readable after it is
			// called.
			get { return false; }
		}

		public bool NextResult()
		{
			// NextResult and Read advance the same row cursor, one row per call.
			_nCurrentRow = _nCurrentRow + 1;
			return this.IsIndexValid;
		}

		public bool Read()
		{
			return NextResult();
		}

		public int RecordsAffected
		{
			get { return -1; }
		}

		public int FieldCount
		{
			get 
			{ 
				// Returns -1 once the cursor has moved past the last row.
				int nFieldCount = -1;
				if (IsIndexValid)
					nFieldCount = this.Tables[0].Columns.Count;
				return nFieldCount; 
			}
		}

		public bool GetBoolean(int nColIndex)
		{
			object oValue = GetCurrentValue(nColIndex);
			return (bool)oValue;
		}

		public byte GetByte(int nColIndex)
		{
			object oValue = GetCurrentValue(nColIndex);
			return (byte)oValue;
		}

		public long GetBytes(int nColIndex, long nFieldOffset, byte[] arBuffer, 
			int nBufferOffset, int nLength)
		{
			throw new NotImplementedException();
		}

		public char GetChar(int nColIndex)
		{
			object oValue = GetCurrentValue(nColIndex);
			return (char)oValue;
		}

		public long GetChars(int nColIndex, long nFieldOffset, char[] arBuffer, 
			int nBufferOffset, int nLength)
		{
			throw new NotImplementedException();
		}

		public IDataReader GetData(int nColIndex)
		{
			return null; 
		}

		public string GetDataTypeName(int nColIndex)
		{
			object oValue = GetCurrentValue(nColIndex);
			return oValue.GetType().ToString();
		}

		public DateTime GetDateTime(int nColIndex)
		{
			object oValue = GetCurrentValue(nColIndex);
			return (DateTime)oValue;
		}

		public decimal GetDecimal(int nColIndex)
		{
			object oValue = GetCurrentValue(nColIndex);
			return (decimal)oValue;
		}

		public double GetDouble(int nColIndex)
		{
			object oValue = GetCurrentValue(nColIndex);
			return (double)oValue;
		}

		public Type GetFieldType(int nColIndex)
		{
			// The type comes from the column, so a null cell still reports the column's type.
			return this.Tables[0].Columns[nColIndex].DataType;
		}

		public float GetFloat(int nColIndex)
		{
			object oValue = GetCurrentValue(nColIndex);
			return (float)oValue;
		}

		public Guid GetGuid(int nColIndex)
		{
			object oValue = GetCurrentValue(nColIndex);
			return (Guid)oValue;
		}

		public short GetInt16(int nColIndex)
		{
			object oValue = GetCurrentValue(nColIndex);
			return (short)oValue;
		}

		public int GetInt32(int nColIndex)
		{
			object oValue = GetCurrentValue(nColIndex);
			return (int)oValue;
		}

		public long GetInt64(int nColIndex)
		{
			object oValue = GetCurrentValue(nColIndex);
			return (long)oValue;
		}

		/// <summary>
		/// Name is considered as values 
		/// </summary>
		public string GetName(int nColIndex)
		{
			return (string)GetCurrentValue(nColIndex);
		}

		public int GetOrdinal(string strColName)
		{
			// Columns[name] returns null for an unknown name, so reading Ordinal then throws
			// NullReferenceException.
			return this.Tables[0].Columns[strColName].Ordinal;
		}

		public string GetString(int nColIndex)
		{
			object oValue = GetCurrentValue(nColIndex);
			return (string)oValue;
		}

		public object GetValue(int nColIndex)
		{
			return GetCurrentValue(nColIndex);
		}

		public int GetValues(object[] arValues)
		{
			if (arValues == null)
				throw new ArgumentNullException("arValues");
			
			int nValueCount = 0;
			// Copies min(array length, column count) values. For example, a 3-slot array over 5
			// columns fills 3 slots and returns 3.
			if (arValues.Length < this.Tables[0].Columns.Count)
				nValueCount = arValues.Length;
			else
				nValueCount = this.Tables[0].Columns.Count;

			for (int i=0;i<nValueCount;i++)
				arValues[i] = GetCurrentValue(i);
			
			return nValueCount;
		}

		public bool IsDBNull(int nColIndex)
		{
			object oValue = GetCurrentValue(nColIndex);
			return Convert.IsDBNull(oValue);
		}

		object IDataRecord.this [int nColIndex]
		{
			get { return GetCurrentValue(nColIndex); }
		}
		
		object IDataRecord.this [string strColName]
		{
			get { return GetCurrentValue(GetOrdinal(strColName)); }
		}

		private void CheckIndex()
		{
			if (!IsIndexValid)
				throw new InvalidOperationException();
		}

		private object GetCurrentValue(int nColIndex)
		{
			CheckIndex();
			// Rows are fetched through DefaultView. Row order therefore follows the view's Sort
			// and RowFilter, not the order of Rows.
			return this.Tables[0].DefaultView[_nCurrentRow][nColIndex];
		}
		
		private bool IsIndexValid
		{
			get 
			{
				// Checks the cursor only against Rows.Count, not against the view's row count.
				if (_nCurrentRow < this.Tables[0].Rows.Count)
					return true;
				else
					return false;
			}
		}
	}
}
