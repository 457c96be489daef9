using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Summary description for DocumentTypeDB.
	/// </summary>
	internal class DocumentTypeDB : BaseDB, IDocumentTypeDB
	{
		/// <summary>
		/// Default constructor, just calls base class version
		/// </summary>
		[System.Obsolete("Don't use DocumentTypeDB(); use DocumentTypeDB( String Dsn ) instead")]
		public DocumentTypeDB() : base()
		{
		}

		/// <summary>
		/// Construct a specific dsn.  Used for configurations other than the 'default' settings
		/// </summary>
		/// <param name="Dsn">String of the name of the DSN to be used</param>
		public DocumentTypeDB( String Dsn ) : base( Dsn )
		{
		}

		/// <summary>
		/// Returns an open reader on the DocumentType_GetAll_NoLock procedure. The caller must
		/// close it.
		/// </summary>
		public IDataReader GetAll_NoLock()
		{
			SqlConnection conn = new SqlConnection( Dsn );

			SqlCommand cmd = new SqlCommand( "DocumentType_GetAll_NoLock", conn );
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			// CloseConnection makes the caller own the connection: disposing or closing the
			// returned reader is the only thing that closes it. If the caller forgets, the pooled
			// connection is never released.
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// Returns the dt_Name of the first row, or an empty string when the type ID matches
		/// nothing. A NULL name throws an InvalidCastException on the cast.
		/// </summary>
		public String GetDocumentNameByTypeID( int typeID )
		{
			SqlConnection conn = new SqlConnection(Dsn);

			SqlCommand cmd = new SqlCommand("DocumentType_GetByTypeID", conn);
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Parameters.Add("@TypeID", typeID);

			cmd.Connection.Open();

			String retVal = "";

			try
			{
				using(SqlDataReader dr = cmd.ExecuteReader())
				{
					if (dr.Read())
					{
						retVal = (String)( dr["dt_Name"] );
					}
				}
			}
			finally
			{
				cmd.Connection.Close();
			}

			return retVal;
		}

		/// <summary>
		/// Collects the first column of every row, boxed as returned by the database. An empty
		/// table gives an empty list, never null.
		/// </summary>
		public ArrayList GetAllIDs()
		{
			SqlConnection conn = new SqlConnection(Dsn);

			SqlCommand cmd = new SqlCommand("DocumentType_GetAllIDs", conn);
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();

			ArrayList retVal = new ArrayList();

			try
			{
				using(SqlDataReader dr = cmd.ExecuteReader())
				{
					while (dr.Read())
					{
						retVal.Add(dr[0]);
					}
				}
			}
			finally
			{
				cmd.Connection.Close();
			}

			return retVal;
		}

		/// <summary>
		/// Id is set on every path that returns normally: it is -1 when no row matches, and the
		/// method then returns false. Open happens before the try, so a failed Open leaves the
		/// connection unclosed.
		/// </summary>
		public bool GetID(string Name, out int Id)
		{
			bool bRetVal = false;

			SqlConnection conn = new SqlConnection(Dsn);

			SqlCommand cmd = new SqlCommand("DocumentType_GetIDByName", conn);
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Parameters.Add("@Name", Name);

			cmd.Connection.Open();

			try
			{
				using(SqlDataReader dr = cmd.ExecuteReader())
				{
					if( dr.Read() )
					{
						Id = (int)dr[0];
						bRetVal = true;
					}
					else
					{
						Id = -1;
					}

					// Drains the reader past the single expected row before it is disposed.
					// GetData does the same with a stated reason about the MSDE connection pool.
					dr.Read();
				}
			}
			finally
			{
				cmd.Connection.Close();
			}

			return bRetVal;
		}

		/// <summary>
		/// Returns null when no row has this ID. The Enterprise Library helper owns the connection,
		/// so closing the reader in finally is what releases it.
		/// </summary>
		public DocumentTypeData GetData( int ID )
		{
			DocumentTypeData retval = null;

			SqlDataReader theReader = null;

			try
			{
				// Create and fill SQLParameter array
				SqlParameter Parameter0 = new SqlParameter("@ID", ID);

				// Run the query using the sql helper object from enterprise library.
				// This automatically creates the SQLCommand and SQLConnection objects.
				theReader = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "DocumentType_GetByID", Parameter0);

				if( theReader.Read() )
				{
					retval = new DocumentTypeData();

					// Each column must be non-null here. The Get* accessors throw on DBNull rather
					// than returning a default.
					retval.Name = theReader.GetString( theReader.GetOrdinal("dt_Name") );
					retval.IsSystemType = theReader.GetBoolean( theReader.GetOrdinal("dt_systemType") );
					retval.LastEditedBy = theReader.GetString( theReader.GetOrdinal("LastEditedBy") );
					retval.DateLastEdited = theReader.GetDateTime( theReader.GetOrdinal("DateLastEdited") );

					// Process the prefixes
					char[] sep = new char[] {','};
					// Split drops empty entries, so a stored value of "" gives an empty collection
					// and ",a,,b" gives two entries, "a" and "b". A NULL column makes GetString
					// throw instead.
					String[] prefs = theReader.GetString( theReader.GetOrdinal("dt_filePrefixes") ).Split( sep, StringSplitOptions.RemoveEmptyEntries );

					StringCollection sc = new StringCollection();
					sc.AddRange( prefs );

					retval.Prefixes = sc;

					// Now process the substrings
					String[] subs = theReader.GetString( theReader.GetOrdinal("dt_fileSubStrings") ).Split( sep, StringSplitOptions.RemoveEmptyEntries );

					sc = new StringCollection();
					sc.AddRange( subs );

					retval.Substrings = sc;

					// Now process the file extensions
					String[] exts = theReader.GetString( theReader.GetOrdinal("dt_fileExtensions") ).Split( sep, StringSplitOptions.RemoveEmptyEntries );

					sc = new StringCollection();
					sc.AddRange( exts );

					retval.Extensions = sc;
				}
				
				// Need to do this to fix MSDE connection pool bug
				theReader.Read();
			}
			finally
			{
				if( theReader != null )
					theReader.Close();
			}

			return retval;
		}

		public bool SetData( int ID, DocumentTypeData data)
		{
			int retVal = 0;

			// Private sql connection object
			using( SqlConnection conn = new SqlConnection(Dsn) )
			{
				// Private command object
				using( SqlCommand cmd = new SqlCommand("DocumentType_SetData", conn) )
				{
					// make sure this is up-to-date
					data.UpdateLastEditedDateTime();

					cmd.Parameters.Add("@ID", ID );
					cmd.Parameters.Add("@Name", (SqlString)data.Name );
					cmd.Parameters.Add("@SystemType", data.IsSystemType );

					cmd.Parameters.Add("@LastEditedBy", (SqlString)data.LastEditedBy );
					// The SqlDateTime conversion throws for dates outside its range, before year
					// 1753. So DateLastEdited must hold a real date, not DateTime.MinValue.
					cmd.Parameters.Add("@DateLastEdited", (SqlDateTime)data.DateLastEdited );

					// build a comma sepperated list of the prefixes
					StringBuilder sb = new StringBuilder();
					// Joins the items with commas and no escaping, so an item that itself contains
					// a comma comes back as two entries when GetData splits it. For example, "a"
					// and "b,c" are read back as "a", "b" and "c".
					for( int i=0; i<data.Prefixes.Count; i++)
					{
						if( i>0 )
							sb.Append(",");

						sb.Append( data.Prefixes[i] );
					}

					cmd.Parameters.Add("@Prefixes", (SqlString)sb.ToString() );

					// build a comma sepperated list of the substrings
					sb.Length = 0;

					for( int i=0; i<data.Substrings.Count; i++)
					{
						if( i>0 )
							sb.Append(",");

						sb.Append( data.Substrings[i] );
					}

					cmd.Parameters.Add("@SubStrings", (SqlString)sb.ToString() );

					// build a comma sepperated list of the extensions
					sb.Length = 0;

					for( int i=0; i<data.Extensions.Count; i++)
					{
						if( i>0 )
							sb.Append(",");

						sb.Append( data.Extensions[i] );
					}

					cmd.Parameters.Add("@Extensions", (SqlString)sb.ToString() );

					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;

					cmd.Connection.Open();

					try
					{
						retVal = cmd.ExecuteNonQuery();
					}
					finally
					{
						// Close is redundant with the enclosing using blocks but harmless. Closing
						// an already closed connection does nothing.
						cmd.Connection.Close();
					}
				}
			}

			// SetData reports success only when exactly one row is affected. Zero rows, for
			// instance an unknown ID, gives false. So does any other count.
			if (retVal == 1)
				return true;
			else
				return false;
		}

		public bool Exists(String name)
		{
			SqlConnection conn = new SqlConnection( Dsn );

			SqlCommand cmd = new SqlCommand( "DocumentType_Exists", conn );

			cmd.Parameters.Add("@Name", (SqlString)name );

			SqlParameter oRetVal = new SqlParameter();
			oRetVal.Direction = System.Data.ParameterDirection.Output;
			oRetVal.ParameterName = "@retval";
			oRetVal.SqlDbType = System.Data.SqlDbType.Bit;
			// The procedure must set @retval. The value read back is cast straight to bool, so a
			// NULL output would throw.
			oRetVal.Value = false;
			
			cmd.Parameters.Add( oRetVal );

			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			try
			{
				cmd.Connection.Open();

				cmd.ExecuteNonQuery();
			}
			finally
			{
				cmd.Connection.Close();
			}

			return (bool)oRetVal.Value;
		}

		/// <summary>
		/// Asks the procedure whether another type, judged against id, already uses the same
		/// prefix, substring and extension lists. The lists are joined the same way SetData joins
		/// them, so the comparisons match the stored form.
		/// </summary>
		public bool EntryExists(DocumentTypeData data, int id)
		{
			SqlConnection conn = new SqlConnection( Dsn );

			SqlCommand cmd = new SqlCommand( "DocumentType_EntryExists", conn );

			cmd.Parameters.Add("@dt_id", id );

			// build a comma sepperated list of the prefixes
			StringBuilder sb = new StringBuilder();

			for( int i=0; i < data.Prefixes.Count; i++)
			{
				if( i>0 )
					sb.Append(",");

				sb.Append( data.Prefixes[i] );
			}

			cmd.Parameters.Add("@dt_filePrefixes", (SqlString)sb.ToString() );

			// build a comma sepperated list of the substrings
			sb.Length = 0;

			for( int i=0; i<data.Substrings.Count; i++)
			{
				if( i>0 )
					sb.Append(",");

				sb.Append( data.Substrings[i] );
			}

			cmd.Parameters.Add("@dt_fileSubStrings", (SqlString)sb.ToString() );

			// build a comma sepperated list of the extensions
			sb.Length = 0;

			for( int i=0; i<data.Extensions.Count; i++)
			{
				if( i>0 )
					sb.Append(",");

				sb.Append( data.Extensions[i] );
			}

			cmd.Parameters.Add("@dt_fileExtensions", (SqlString)sb.ToString() );

			SqlParameter oRetVal = new SqlParameter();
			oRetVal.Direction = System.Data.ParameterDirection.Output;
			oRetVal.ParameterName = "@retval";
			oRetVal.SqlDbType = System.Data.SqlDbType.Bit;
			oRetVal.Value = false;
			
			cmd.Parameters.Add( oRetVal );

			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			try
			{
				cmd.Connection.Open();

				cmd.ExecuteNonQuery();
			}
			finally
			{
				cmd.Connection.Close();
			}


			return (bool)oRetVal.Value;
		}

		public int AddDocumentType(DocumentTypeData data)
		{
			SqlConnection conn = new SqlConnection( Dsn );

			SqlCommand cmd = new SqlCommand( "DocumentType_Add", conn );

			// make sure this is up-to-date
			data.UpdateLastEditedDateTime();

			cmd.Parameters.Add("@Name", (SqlString)data.Name );
			cmd.Parameters.Add("@SystemType", data.IsSystemType );

			cmd.Parameters.Add("@LastEditedBy", (SqlString)data.LastEditedBy );
			cmd.Parameters.Add("@DateLastEdited", (SqlDateTime)data.DateLastEdited );

			// build a comma sepperated list of the prefixes
			StringBuilder sb = new StringBuilder();
			for( int i=0; i<data.Prefixes.Count; i++)
			{
				if( i>0 )
					sb.Append(",");

				sb.Append( data.Prefixes[i] );
			}

			cmd.Parameters.Add("@Prefixes", (SqlString)sb.ToString() );

			// build a comma sepperated list of the substrings
			sb.Length = 0;

			for( int i=0; i<data.Substrings.Count; i++)
			{
				if( i>0 )
					sb.Append(",");

				sb.Append( data.Substrings[i] );
			}

			cmd.Parameters.Add("@SubStrings", (SqlString)sb.ToString() );

			// build a comma sepperated list of the extensions
			sb.Length = 0;

			for( int i=0; i<data.Extensions.Count; i++)
			{
				if( i>0 )
					sb.Append(",");

				sb.Append( data.Extensions[i] );
			}

			cmd.Parameters.Add("@Extensions", (SqlString)sb.ToString() );

			SqlParameter oRetVal = new SqlParameter();
			oRetVal.Direction = System.Data.ParameterDirection.Output;
			// The new row's ID comes back through this output parameter. If the procedure leaves
			// it NULL, the int cast at the return throws.
			oRetVal.ParameterName = "@ID";
			oRetVal.SqlDbType = System.Data.SqlDbType.Int;
			oRetVal.Size = 4;
			
			cmd.Parameters.Add( oRetVal );

			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			try
			{
				cmd.Connection.Open();

				cmd.ExecuteNonQuery();
			}
			finally
			{
				cmd.Connection.Close();
			}

			// Value is read only after the connection is closed. Output values stay available once
			// ExecuteNonQuery has finished.
			return (int)oRetVal.Value;
		}

		public void Delete(string name )
		{
			SqlConnection conn = new SqlConnection(Dsn);

			SqlCommand cmd = new SqlCommand("DocumentType_DeleteByName", conn);

			cmd.Parameters.Add("@Name", (SqlString)name );
			SqlParameter spRetVal = new SqlParameter();
			spRetVal.ParameterName = "ReturnValue";
			spRetVal.DbType = DbType.Int32;
			spRetVal.Direction = ParameterDirection.ReturnValue;
			

			cmd.Parameters.Add( spRetVal );

			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			try
			{
				cmd.Connection.Open();

				cmd.ExecuteNonQuery();

				// Any non-zero return code is treated as a failure. The exception is thrown inside
				// the try, so the connection is still closed.
				if ( (int)spRetVal.Value != 0)
				{
					throw new System.Exception("Error deleting document type, is this document type currently assigned to a print control rule?");
				}
			}
			finally
			{
				cmd.Connection.Close();
			}

		}

		/// <summary>
		/// Unlike the name overload, this one ignores the procedure's return code. A missing ID or
		/// a blocked delete passes silently unless SQL raises an error.
		/// </summary>
		public void Delete(int ID)
		{
			SqlConnection conn = new SqlConnection(Dsn);

			SqlCommand cmd = new SqlCommand("DocumentType_DeleteByID", conn);

			try
			{
				cmd.Parameters.Add("@ID", ID );

				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();

				cmd.ExecuteNonQuery();
			}
			finally
			{
				cmd.Connection.Close();
			}
		}

	}
}
