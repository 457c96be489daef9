#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{	
	///<summary>
	/// This class is the SQL Server implementation of the 
	/// generated data access logic for the <see cref="DiscoveryData"/> object.
	///<remarks>
	/// All custom data access logic should be done in the <see cref="DiscoveryDataProvider"/> class.
	///</remarks>
	///</summary>
	public partial class SqlDiscoveryDataProviderBase : GenericClient.GenericDiscoveryDataProviderBase
	{
		///<summary>
		/// This method is the main <see cref="Find(SqlFilterParameterCollection filters, string orderBy, int start, int pageLength)"/> method which takes a variable-length list of filters for 
		/// parameters and another list of field names not to be included in the query with their corresponding selection
		/// filters. 
		///
		///<code>
		/// TList&lt;DiscoveryData&gt; dynamicList = DataRepository.DiscoveryDataProvider.Find(transactionManager, Filter.Query.Clause.GT("Column_Name", 2007), "Column_Name DESC", 0, 50, out count);	
		///</code>
		///</summary>
		public override TList<DiscoveryData> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);

			// The command text is built from the same filter collection and column type, so the
			// parameter names added below must match the names it uses.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryData_Find_Dynamic", typeof(DiscoveryDataColumn), parameters, orderBy, start, pageLength);

			// With a null filter collection, no parameters are added and the procedure runs
			// unfiltered.
			if (parameters != null)
			{
				foreach (SqlFilterParameter p in parameters)
				{
					// Each filter supplies its own name, type and value, so the values are bound
					// as parameters and not joined into the SQL text.
					database.AddInParameter(commandWrapper, p.Name, p.DbType, p.GetValue());
				}
			}

			TList<DiscoveryData> entityList = new TList<DiscoveryData>();
			IDataReader reader = null;
			try
			{
				// Raised before execution, so handlers see the command and the still-empty list.
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", entityList));

				// When a transaction manager is given, the reader runs on its connection and
				// transaction so the read joins the caller's unit of work. Otherwise it runs on a
				// connection of its own.
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging is done by the procedure itself, since start and pageLength went into the
				// command, so every returned row is kept here with 0 and int.MaxValue.
				Fill(reader, entityList, 0, int.MaxValue);
				// Only the rows of the first result set have been counted so far. This value
				// stands as the total when the procedure sends no second result set.
				count = entityList.Count;
				// The total count comes from the first column of a second result set. It must be
				// read before the reader is closed in the finally block.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				// Only reached on success. If execution, Fill or the count read throws, this event
				// is not raised and the exception goes to the caller after the reader is closed.
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", entityList));
			}
			finally
			{
				// The reader stays null if execution failed, so the close is guarded. Closing also
				// releases the connection opened for a call made outside a transaction.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return  entityList;
		}
		
		///<summary>
		/// 	Gets all rows from the DiscoveryData table.
		///</summary>
		///<param name="start">
		/// 	Row number at which to start reading.
		///</param>
		///<param name="pageLength">
		/// 	Number of rows to return.
		///</param>		
		///<returns>
		///<see cref="TList&lt;DiscoveryData&gt;"/> class.
		///</returns>
		public override TList<DiscoveryData> GetAll(TransactionManager transactionManager, int start, int pageLength , out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryData_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			
			TList<DiscoveryData> entityList = new TList<DiscoveryData>();

			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{

					reader = Utility.ExecuteReader(database, commandWrapper);

				}
				// Paging happens on the client here. The procedure returns all rows, and Fill
				// keeps only pageLength rows starting at row start, so large tables are still read
				// from the server in full.
				Fill(reader, entityList, start, pageLength);
				// A count of -1 means the procedure returned no second result set, so the total is
				// unknown. Callers should check for it before using count as a row total.
				count = -1;
				if (reader.NextResult() && reader.Read())
				{ 
					count = reader.GetInt32(0);
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", entityList));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return entityList;
		}
		
		///<summary>
		/// 	Gets a page of rows from the DiscoveryData table.
		///</summary>
		///<param name="start">
		/// 	Row number at which to start reading.
		///</param>
		///<param name="pageLength">
		/// 	Number of rows to return.
		///</param>		
		///<returns>
		///<see cref="TList&lt;DiscoveryData&gt;"/> class.
		///</returns>
		public override TList<DiscoveryData> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetPaged", _useStoredProcedure);
			
			// The where clause and order by are passed as text for the procedure to use. What they
			// may contain is decided by the procedure.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// The start argument is sent as the page index, so callers pass a page number here,
			// not a row offset.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			TList<DiscoveryData> entityList = new TList<DiscoveryData>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{

					reader = Utility.ExecuteReader(database, commandWrapper);

				}
				// The procedure already returns only the requested page, so every row it sends is
				// kept. Passing start and pageLength again would skip rows a second time.
				Fill(reader, entityList, 0, int.MaxValue);
				// This is the number of rows on the page, not the total. It is replaced only when
				// the procedure returns a second result set with the total.
				count = entityList.Count;
				if (reader.NextResult() && reader.Read())
				{	
					count = reader.GetInt32(0);
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", entityList));
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return entityList;
		}


		#region _GetByManufacturer

		///<summary>
		///	This method wrap the '_GetByManufacturer' stored procedure. 
		///	
		///</summary>
		///<remarks>
		///	Use <see cref="IPrintManager.UseStoredProcedure"/> to switch between direct query or stored procedure fetch.
		///</remarks>
		///<param name="manufacturer">Manufacturer.</param>		
		public override TList<DiscoveryData> GetByManufacturer(TransactionManager transactionManager, System.Nullable<int> manufacturer, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByManufacturer", _useStoredProcedure);
			// A null manufacturer is sent as a null parameter value. Which rows match a null
			// depends on the procedure.
			database.AddInParameter(commandWrapper, "@Manufacturer", DbType.Int32, manufacturer);
			IDataReader reader = null;
			TList<DiscoveryData> entityList = new TList<DiscoveryData>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByManufacturer", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{

					reader = Utility.ExecuteReader(database, commandWrapper);

				}
				// Client-side paging: Fill skips the first start rows and keeps at most pageLength
				// rows. For example, with start 20 and pageLength 10, rows 20 to 29 are kept.
				Fill(reader, entityList, start, pageLength);
				// Stays -1 unless the procedure returns a second result set with the total.
				count = -1;
				if (reader.NextResult() && reader.Read())
				{	
					count = reader.GetInt32(0);
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByManufacturer", entityList));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return entityList;
		}
		#endregion


		#region DiscoveryData_GetByIpAddressInt

		///<summary>
		///	This method wrap the '_DiscoveryData_GetByIpAddressInt
		///	(<see cref="System.Byte"/>[] ipAddressInt, <see cref="System.Int32"/> start, <see cref="System.Int32"/> pageLength, out int count)
		///	' stored procedure. 
		///	
		///</summary>
		///<remarks>
		///	Use <see cref="IPrintManager.UseStoredProcedure"/> to switch between direct query or stored procedure fetch.
		///</remarks>
		///<param name="ipAddressInt">IpAddressInt.</param>		
		public override TList<DiscoveryData> GetByIpAddressInt(TransactionManager transactionManager, System.Byte[] ipAddressInt, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByIpAddressInt", _useStoredProcedure);
			
			// The address is sent as raw bytes, so the array length and byte order must match what
			// the stored column holds.
			database.AddInParameter(commandWrapper, "@IpAddressInt", DbType.Binary, ipAddressInt);

			IDataReader reader = null;
			TList<DiscoveryData> entityList = new TList<DiscoveryData>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIpAddressInt", entityList));

				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{

					reader = Utility.ExecuteReader(database, commandWrapper);

				}
				Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{	
					count = reader.GetInt32(0);
				}
				
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIpAddressInt", entityList));

			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return entityList;
		}
		#endregion
		
		#region DiscoveryData_GetByIpAddressDecimal

		///<summary>
		///	This method wrap the '_DiscoveryData_GetByIpAddressDecimal
		///	(<see cref="System.String"/> ipAddressDecimal, <see cref="System.Int32"/> start, <see cref="System.Int32"/> pageLength, out int count)
		///	' stored procedure. 
		///	
		///</summary>
		///<remarks>
		///	Use <see cref="IPrintManager.UseStoredProcedure"/> to switch between direct query or stored procedure fetch.
		///</remarks>
		///<param name="ipAddressDecimal">IpAddressDecimal.</param>		
		public override TList<DiscoveryData> GetByIpAddressDecimal(TransactionManager transactionManager, System.String ipAddressDecimal, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByIpAddressDecimal", _useStoredProcedure);
			
			// Sent as AnsiString, which maps to a non-Unicode varchar parameter, so characters
			// outside the code page of the database would not survive.
			database.AddInParameter(commandWrapper, "@IpAddressDecimal", DbType.AnsiString, ipAddressDecimal);

			IDataReader reader = null;
			TList<DiscoveryData> entityList = new TList<DiscoveryData>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIpAddressDecimal", entityList));

				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{

					reader = Utility.ExecuteReader(database, commandWrapper);

				}
				Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{	
					count = reader.GetInt32(0);
				}
				
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIpAddressDecimal", entityList));

			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return entityList;
		}
		#endregion
		
		#region DiscoveryData_GetByIPv4

		///<summary>
		///	This method wrap the '_DiscoveryData_GetByIPv4
		///	(<see cref="System.String"/> iPv4, <see cref="System.Int32"/> start, <see cref="System.Int32"/> pageLength, out int count)
		///	' stored procedure. 
		///	
		///</summary>
		///<remarks>
		///	Use <see cref="IPrintManager.UseStoredProcedure"/> to switch between direct query or stored procedure fetch.
		///</remarks>
		///<param name="iPv4">IPv4.</param>		
		public override TList<DiscoveryData> GetByIPv4(TransactionManager transactionManager, System.String iPv4, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByIPv4", _useStoredProcedure);
			// Sent as non-Unicode text. The string must be written in the same form as the stored
			// value, because no normalising is done here.
			database.AddInParameter(commandWrapper, "@IPv4", DbType.AnsiString, iPv4);
			IDataReader reader = null;
			TList<DiscoveryData> entityList = new TList<DiscoveryData>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIPv4", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{

					reader = Utility.ExecuteReader(database, commandWrapper);

				}
				Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{	
					count = reader.GetInt32(0);
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIPv4", entityList));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return entityList;
		}
		#endregion
		
		#region DiscoveryData_GetByIPv6

		///<summary>
		///	This method wrap the '_DiscoveryData_GetByIPv6
		///	(<see cref="System.String"/> iPv6, <see cref="System.Int32"/> start, <see cref="System.Int32"/> pageLength, out int count)
		///	' stored procedure. 
		///	
		///</summary>
		///<remarks>
		///	Use <see cref="IPrintManager.UseStoredProcedure"/> to switch between direct query or stored procedure fetch.
		///</remarks>
		///<param name="iPv6">IPv6.</param>		
		public override TList<DiscoveryData> GetByIPv6(TransactionManager transactionManager, System.String iPv6, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByIPv6", _useStoredProcedure);
			// Sent as non-Unicode text without normalising. Different written forms of the same
			// IPv6 address are passed through as given.
			database.AddInParameter(commandWrapper, "@IPv6", DbType.AnsiString, iPv6);
			IDataReader reader = null;
			TList<DiscoveryData> entityList = new TList<DiscoveryData>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIPv6", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{

					reader = Utility.ExecuteReader(database, commandWrapper);

				}
				Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{	
					count = reader.GetInt32(0);
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIPv6", entityList));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return entityList;
		}
		#endregion
		
		#region DiscoveryData_GetByIPXAddress

		///<summary>
		///	This method wrap the '_DiscoveryData_GetByIPXAddress
		///	(<see cref="System.String"/> iPXAddress, <see cref="System.Int32"/> start, <see cref="System.Int32"/> pageLength, out int count)
		///	' stored procedure. 
		///	
		///</summary>
		///<remarks>
		///	Use <see cref="IPrintManager.UseStoredProcedure"/> to switch between direct query or stored procedure fetch.
		///</remarks>
		///<param name="iPXAddress">IPXAddress.</param>		
		public override TList<DiscoveryData> GetByIPXAddress(TransactionManager transactionManager, System.String iPXAddress, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByIPXAddress", _useStoredProcedure);
			// Sent as non-Unicode text exactly as given.
			database.AddInParameter(commandWrapper, "@IPXAddress", DbType.AnsiString, iPXAddress);
			IDataReader reader = null;
			TList<DiscoveryData> entityList = new TList<DiscoveryData>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIPXAddress", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{

					reader = Utility.ExecuteReader(database, commandWrapper);

				}
				Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{	
					count = reader.GetInt32(0);
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIPXAddress", entityList));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return entityList;
		}
		#endregion
		
		#region DiscoveryData_GetByMACAddress

		///<summary>
		///	This method wrap the '_DiscoveryData_GetByMACAddress
		///	(<see cref="System.String"/> mACAddress, <see cref="System.Int32"/> start, <see cref="System.Int32"/> pageLength, out int count)
		///	' stored procedure. 
		///	
		///</summary>
		///<remarks>
		///	Use <see cref="IPrintManager.UseStoredProcedure"/> to switch between direct query or stored procedure fetch.
		///</remarks>
		///<param name="mACAddress">MACAddress.</param>		
		public override TList<DiscoveryData> GetByMACAddress(TransactionManager transactionManager, System.String mACAddress, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByMACAddress", _useStoredProcedure);
			// Sent as non-Unicode text exactly as given. Separators and letter case are not
			// changed here.
			database.AddInParameter(commandWrapper, "@MACAddress", DbType.AnsiString, mACAddress);
			IDataReader reader = null;
			TList<DiscoveryData> entityList = new TList<DiscoveryData>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMACAddress", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{

					reader = Utility.ExecuteReader(database, commandWrapper);

				}
				Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{	
					count = reader.GetInt32(0);
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMACAddress", entityList));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return entityList;
		}
		#endregion
		
		#region DiscoveryData_GetByPrinterUID

		///<summary>
		///	This method wrap the 'DiscoveryData_GetByPrinterUID
		///	(<see cref="System.Guid"/> printerUID, <see cref="System.Int32"/> start, <see cref="System.Int32"/> pageLength, out int count)
		///	' stored procedure. 
		///	
		///</summary>
		///<remarks>
		///	Use <see cref="IPrintManager.UseStoredProcedure"/> to switch between direct query or stored procedure fetch.
		///</remarks>
		///<param name="printerUID">PrinterUID.</param>		
		public override TList<DiscoveryData> GetByPrinterUID(TransactionManager transactionManager, System.Guid printerUID, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByPrinterUID", _useStoredProcedure);
			
			// A Guid cannot be null, so an empty Guid is sent as a normal value and is not treated
			// as a missing filter.
			database.AddInParameter(commandWrapper, "@PrinterUID", DbType.Guid, printerUID);
			
			IDataReader reader = null;
			TList<DiscoveryData> entityList = new TList<DiscoveryData>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPrinterUID", entityList));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{

					reader = Utility.ExecuteReader(database, commandWrapper);

				}
				Fill(reader, entityList, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{	
					count = reader.GetInt32(0);
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPrinterUID", entityList));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return entityList;
		}
		#endregion
	} // End Class
} // End namespace
