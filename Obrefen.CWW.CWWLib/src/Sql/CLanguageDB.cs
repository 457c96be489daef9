/*
 * Wraps the SQL Server calls for language strings, language lists, manufacturers and model maps in
 * four data-access classes, each built from a connection string held by BaseDB as Dsn. Most
 * methods open their own connection, run one stored procedure or parameterized query, and close it
 * before returning a scalar, a flag or an output parameter. Methods that return an IDataReader
 * leave the connection open and pass its ownership to the caller through
 * CommandBehavior.CloseConnection. Closing or disposing that reader is what releases the
 * connection. No state is shared between calls beyond Dsn, so the methods can be called in any
 * order.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using MimeZo.SecurityProvider;
using Obrefen.GARDETRA.XDM.Utils;

#endregion

namespace Obrefen.CWW.CWWLib.Sql
{
	#region CLanguageDB

	/// <summary>
	/// Language lookups and edits spread over the LocalizationLanguageCulture, LocalizationString,
	/// language and printer tables and several stored procedures.
	/// </summary>
	internal class LanguageDB : BaseDB, ILanguageDB
	{
        #region Variables

        /// <summary>
        /// Holds a bracketed table name that is only read and written through LanguageTable.
        /// </summary>
        private string m_strLanguageTable = "[language]";

        #endregion

        #region Constructors
        /// <summary>
        /// Language Database access - requires DSN
        /// </summary>
        /// <param name="Dsn"></param>
        public LanguageDB(string Dsn) : base(Dsn)
        {
        }

        #endregion
        #region Properties

        public string LanguageTable
        {
            get { return m_strLanguageTable; }
            set { m_strLanguageTable = value; }
        }

        #endregion

		#region Methods

        /// <summary>
        /// Finds the culture row whose Name matches the code. A code that arrives as a quoted SQL
        /// literal is unquoted first, so "'en-US'" and "en-US" find the same row. Returns -1 when
        /// there is no row or the first column is not an int.
        /// </summary>
        public int GetLanguageCultureID(string lanugageCode)
        {
            string sql = "select  LanguageCultureID from [LocalizationLanguageCulture] where Name=@name ";
           
            // A null code is sent as DBNull.Value rather than as a missing parameter, so the query
            // still runs.
            object value = SqlHelper.ExecuteScalar(Dsn, CommandType.Text, sql,
                new SqlParameter("@name", (object)UnquoteLiteral(lanugageCode) ?? DBNull.Value));

            // ExecuteScalar gives null when no row comes back, and that fails the type test, so
            // both "no row" and "unexpected type" fall through to -1.
            if (value is int)
                return (int)value;
            
            return -1;
            
           
        }

        /// <summary>
        /// Strips one pair of outer single quotes and turns each doubled quote back into one.
        /// Example: "'O''Brien'" becomes "O'Brien".
        /// </summary>
        private static string UnquoteLiteral(string value)
        {
            // The length test keeps a lone "'" from being treated as both the opening and the
            // closing quote. A value that does not both start and end with a quote is returned
            // unchanged.
            if (value != null && value.Length >= 2 && value[0] == '\'' && value[value.Length - 1] == '\'')
                return value.Substring(1, value.Length - 2).Replace("''", "'");
            return value;
        }

        /// <summary>
        /// The ID is an int, so formatting it into the SQL text can only produce digits and an
        /// optional minus sign.
        /// </summary>
        public string GetLangugaeStringEnum(int languggeID )
        {
         
            string sql = string.Format("select LocalizedStringEnum from [LocalizationString] where LocalizedStringID={0}"
                , languggeID);
            // The result is cast straight to string, so a missing row yields null.
            return (string)SqlUtils.ExecuteScaler(Dsn, CommandType.Text, sql);
        }

        /// <summary>
        /// Looks up a string ID by culture ID and enum name. Returns -1 when nothing matches, the
        /// same sentinel GetLanguageCultureID uses, so a -1 from that method can be passed in and
        /// still give -1.
        /// </summary>
        public int GetNewLangugaeStringID(string strEnum, int languageCultureID )
        {

            string sql = "select  LocalizedStringID from [localizationString] where LanguageID=@languageID and LocalizedStringEnum=@stringEnum";

            // A null enum name is sent as an empty string, not as DBNull.
            object value = SqlHelper.ExecuteScalar(Dsn, CommandType.Text, sql,
                new SqlParameter("@languageID", languageCultureID),
                new SqlParameter("@stringEnum", (object)strEnum ?? string.Empty));

            if (value is int)
                return (int)value;
            return -1;
        }


  

        /// <summary>
        /// Stores a new status string ID on one printer row. Nothing is reported back if no printer
        /// has that ID.
        /// </summary>
        public void UpDatePrinterStatusStringID( int printerID, int newStatusStringID)
        {
            string updateStr = "update [printer] set p_statusStringID=@p_statusStringID where p_printerID=@p_printerID";
            

            // The parameter names here must match the @ placeholders in updateStr exactly.
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(new SqlParameter("@p_statusStringID", newStatusStringID));
            parameters.Add(new SqlParameter("@p_printerID", printerID));
            SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, updateStr, parameters);
           
        }

        /// <summary>
        /// The caller owns the returned reader and must close it. The connection opened here stays
        /// open until the reader is closed.
        /// </summary>
        public IDataReader getStringTableForLanguage( string strLang )
        {
            SqlCommand objCommand = new SqlCommand( "getStringTableForLanguage", new SqlConnection( Dsn ) );
            objCommand.CommandType = CommandType.StoredProcedure;
            objCommand.Parameters.Add( "@strLanguage", SqlDbType.VarChar, 25 ).Value = strLang;
            objCommand.Connection.Open();
            // CloseConnection ties the connection's lifetime to the reader, which is why no using
            // block wraps the connection.
            return objCommand.ExecuteReader( CommandBehavior.CloseConnection );
        }

        /// <summary>
        /// Same ownership rule as getStringTableForLanguage. The enum name is declared as
        /// VarChar(100) and the language as VarChar(25).
        /// </summary>
        public IDataReader getStringForLanguage( string strLang, string enumName )
        {
            SqlCommand objCommand = new SqlCommand( "getStringForLanguage", new SqlConnection( Dsn ) );
            objCommand.CommandType = CommandType.StoredProcedure;
            objCommand.Parameters.Add( "@enumName", SqlDbType.VarChar, 100 ).Value = enumName;
            objCommand.Parameters.Add( "@strLanguage", SqlDbType.VarChar, 25 ).Value = strLang;
            objCommand.Connection.Open();
            return objCommand.ExecuteReader( CommandBehavior.CloseConnection );
        }

        /// <summary>
        /// Overload of getStringForLanguage that looks up by numeric string ID through a different
        /// procedure, with the same reader ownership rule.
        /// </summary>
        public IDataReader getStringForLanguage( string strLang, int stringID )
        {
            SqlCommand objCommand = new SqlCommand( "getStringForLanguageWithID", new SqlConnection( Dsn ) );
            objCommand.CommandType = CommandType.StoredProcedure;
            objCommand.Parameters.Add( "@stringID", SqlDbType.Int ).Value = stringID;
            objCommand.Parameters.Add( "@strLanguage", SqlDbType.VarChar, 25 ).Value = strLang;
            objCommand.Connection.Open();
            return objCommand.ExecuteReader( CommandBehavior.CloseConnection );
        }

        /// <summary>
        /// Writes one enum/value pair through language_SetLanguageString. Any database error
        /// surfaces as an exception.
        /// </summary>
        public bool setStringID( string strEnumName, string strStringValue )
        {
            using( SqlConnection objConnection = new SqlConnection( Dsn ) )
            {
                using( SqlCommand objCommand = new SqlCommand( "language_SetLanguageString", objConnection ) )
                {
                    objCommand.Parameters.Add( "@enumName", strEnumName );
                    objCommand.Parameters.Add( "@stringValue", new SqlString( strStringValue ) );
                    objCommand.CommandTimeout = 30;
                    objCommand.CommandType = CommandType.StoredProcedure;
                    objConnection.Open();
                    objCommand.ExecuteNonQuery();
                    objConnection.Close();
                }
            }
            // True is returned whenever no exception was thrown, so the result never reports a
            // failure on its own.
            return true;
        }

        /// <summary>
        /// Reads the ID for an enum name from the procedure's output parameter. Returns 0 both when
        /// the procedure leaves it unset and when it sets it to 0.
        /// </summary>
        public int getStringID( string strEnumName )
        {
            using( SqlConnection objConnection = new SqlConnection( Dsn ) )
            {
                using( SqlCommand myCommand = new SqlCommand( "language_GetStringIDByEnumName", objConnection ) )
                {
                    myCommand.Parameters.Add( "@l_enumName", new SqlString( strEnumName ) );
                    // Starting the output at 0 gives the parameter a value before the call.
                    SqlParameter retval = new SqlParameter();
                    retval.Direction = ParameterDirection.Output;
                    retval.ParameterName = "@l_stringID";
                    retval.SqlDbType = SqlDbType.Int;
                    retval.Value = 0;
                    myCommand.Parameters.Add(retval);
                    myCommand.CommandTimeout = 30;
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.Connection.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Connection.Close();
                    // A DBNull output turns into an empty string through ToString, so it takes the
                    // else branch and yields 0. A value such as 42 becomes "42" and parses back to
                    // 42.
                    if( retval.Value != null && retval.Value.ToString().Length > 0 )
                        return int.Parse( retval.Value.ToString() );
                    else
                        return 0;
                }
            }
        }

        /// <summary>
        /// Returns rows whose l_&lt;language&gt; column starts with the search text, ordered by
        /// enum name. The language code chooses the column, so it has to name an existing l_
        /// column. The caller must close the reader to free the connection.
        /// </summary>
        public IDataReader findStringIdForString( string strLang, string strSearch )
        {
            string strSql = "";
            SecurityCommonDb.FormatString( out strSql, "select l_stringID, l_enumName, l_{0}, l_en from [language] where l_{0} like '{1}%' order by l_enumName", true, new string[] { strLang, strSearch } );

            SqlConnection objConnection = new SqlConnection( Dsn );

            SqlCommand objCommand = new SqlCommand( strSql, objConnection );
            objCommand.Parameters.Add( "@language", SqlDbType.NVarChar );
            objCommand.Parameters["@language"].Value = strLang;
            objCommand.Parameters.Add( "@searchString", SqlDbType.VarChar );
            objCommand.Parameters["@searchString"].Value = strSearch;
            objCommand.Connection.Open();
            return objCommand.ExecuteReader( CommandBehavior.CloseConnection );
        }

        /// <summary>
        /// Reads a localized string through an NVarChar(1024) output parameter. Returns an empty
        /// string when the procedure yields NULL.
        /// </summary>
        public string GetStringForEnum( string strEnumName )
        {
            using( SqlConnection objConnection = new SqlConnection( Dsn ) )
            {
                using( SqlCommand myCommand = new SqlCommand( "language_GetStringByEnumName", objConnection ) )
                {
                    myCommand.Parameters.AddWithValue( "@enumName", new SqlString( strEnumName ) );
                    // The output parameter needs an explicit Size because it is a variable-length
                    // type; 1024 characters is the most this method can return.
                    SqlParameter param = new SqlParameter();
                    param.Direction = ParameterDirection.Output;
                    param.ParameterName = "@string";
                    param.SqlDbType = SqlDbType.NVarChar;
                    param.Size = 1024;
                    myCommand.Parameters.Add(param);
                    myCommand.CommandTimeout = 30;
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.Connection.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Connection.Close();
                    // DBNull is checked explicitly because casting DBNull to string would throw.
                    if( param.Value is DBNull )
                        return string.Empty;
                    else
                        return (string)param.Value;
                }
            }
        }

        public DataSet getStringForSendSuppotUtility( string enumNames )
        {
            throw new DMException( "The method or operation is not implemented." );
        }

        public DataSet getStringForSendSuppotUtility( string enumNames, string langName )
        {
            throw new DMException( "The method or operation is not implemented." );
        }
        #endregion
    }

	#endregion

	#region CLanguageEnumerationsDB

	/// <summary>
	/// Reads the list of available languages through a single stored procedure.
	/// </summary>
	internal class LanguageEnumerationsDB : BaseDB, ILanguageEnumerationsDB
	{
		#region Constructors

		/// <summary>
		/// Language Enumeration Database access - requires DSN
		/// </summary>
		/// <param name="Dsn"></param>
		[Obsolete( "Don't use LanguageEnumerationsDB(); use LanguageEnumerationsDB( string Dsn ) instead" )]
		public LanguageEnumerationsDB()
		{
        }

        public LanguageEnumerationsDB(string Dsn) : base(Dsn)
        { }

        #endregion

		#region Methods

		/// <summary>
		/// Gets all Languages (name and ID)
		/// </summary>
		/// <returns></returns>
		public IDataReader getAll()
		{
            // The helper returns an open reader. The caller closes it, and that also ends its
            // connection.
            return SqlHelper.ExecuteReader( Dsn, CommandType.StoredProcedure, "languageEnumerations_GetAll" );
        }

		#endregion
	}

	#endregion

	#region CManufacturerDB

	/// <summary>
	/// Manufacturer reads and writes, each routed through a manufacturer_ stored procedure with a
	/// 30-second command timeout.
	/// </summary>
	internal class ManufacturerDB : BaseDB, IManufacturerDB
	{
		#region Constructors

		/// <summary>
		/// Manufacturer Database access - requires DSN
		/// </summary>
		/// <param name="Dsn"></param>
		public ManufacturerDB(string Dsn) : base (Dsn)
        {
        }

        #endregion

		#region Methods

        /// <summary>
        /// This method and the next two hand back open readers. Each reader owns its connection and
        /// frees it when closed.
        /// </summary>
        public IDataReader getAllNameAndID()
		{
			SqlConnection objConnection = new SqlConnection( Dsn );

			SqlCommand objCommand = new SqlCommand( "manufacturer_GetAllNameAndID", objConnection );
			objCommand.CommandTimeout = 30;
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.Connection.Open();
			return objCommand.ExecuteReader( CommandBehavior.CloseConnection );
		}

		/// <summary>
		/// Returns the manufacturer row or rows for one ID.
		/// </summary>
		public IDataReader getManufacturerByID( int intManfID )
		{
			SqlConnection objConnection = new SqlConnection( Dsn );

			SqlCommand objCommand = new SqlCommand( "manufacturer_Get", objConnection );
			objCommand.Parameters.Add( "@m_manufacturerID", intManfID );
			objCommand.CommandTimeout = 30;
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.Connection.Open();
			return objCommand.ExecuteReader( CommandBehavior.CloseConnection );
		}

		public IDataReader getAllManufacturer()
		{
			SqlConnection objConnection = new SqlConnection( Dsn );

			SqlCommand objCommand = new SqlCommand( "manufacturer_GetAll", objConnection );
			objCommand.CommandTimeout = 30;
			objCommand.CommandType = CommandType.StoredProcedure;
			objCommand.Connection.Open();
			return objCommand.ExecuteReader( CommandBehavior.CloseConnection );
		}

		/// <summary>
		/// Unlike the other reader methods, this one leaves the timeout at the helper's default.
		/// </summary>
		public IDataReader getAllManufacturersInUse()
		{
            return SqlHelper.ExecuteReader( Dsn, CommandType.StoredProcedure, "manufacturer_GetAllInUse" );
        }

		/// <summary>
		/// Reads a manufacturer name through an NVarChar(50) output parameter. Returns null, not an
		/// empty string, when the procedure gives DBNull.
		/// </summary>
		public string getManufacturerName( int intManfID )
		{
			using( SqlConnection objConnection = new SqlConnection( Dsn ) )
			{
				using( SqlCommand myCommand = new SqlCommand( "manufacturer_GetManufacturerNameByID", objConnection ) )
				{
					myCommand.Parameters.Add( "@m_manufacturerID", intManfID );
                    SqlParameter param = new SqlParameter();
                    param.Direction = ParameterDirection.Output;
                    param.ParameterName = "@m_manufacturerName";
                    param.SqlDbType = SqlDbType.NVarChar;
                    param.Size = 50;
                    myCommand.Parameters.Add(param);
					myCommand.CommandTimeout = 30;
					myCommand.CommandType = CommandType.StoredProcedure;
					myCommand.Connection.Open();
					myCommand.ExecuteNonQuery();
					objConnection.Close();
					// Callers must be ready for null here, while GetStringForEnum returns
					// string.Empty in the same case.
					if( param.Value is DBNull )
						return null;
					else
						return param.Value.ToString();
				}
			}
		}

		/// <summary>
		/// The ref flag is how a caller tells "not found" apart from a real ID, because both paths
		/// can return 0 as the value.
		/// </summary>
		public int getManufacturerID( string strManfName, ref bool boolFoundManufacturerID )
		{
			using( SqlConnection objConnection = new SqlConnection( Dsn ) )
			{
				using( SqlCommand myCommand = new SqlCommand( "manufacturer_GetManufacturerIDByName", objConnection ) )
				{
					myCommand.Parameters.Add( "@m_manufacturerName", strManfName );
                    SqlParameter param = new SqlParameter();
                    param.Direction = ParameterDirection.Output;
                    param.ParameterName = "@m_manufacturerID";
                    param.SqlDbType = SqlDbType.Int;
                    myCommand.Parameters.Add(param);
					myCommand.CommandTimeout = 30;
					myCommand.CommandType = CommandType.StoredProcedure;
					myCommand.Connection.Open();
					myCommand.ExecuteNonQuery();
					objConnection.Close();
					// DBNull means the procedure found no match. The flag is set on both branches,
					// so its incoming value never survives the call.
					if( param.Value is DBNull )
					{
						boolFoundManufacturerID = false;
						return 0;
					}
					else
					{
						boolFoundManufacturerID = true;
						return (int)param.Value;
					}
				}
			}
		}

		/// <summary>
		/// Inserts a manufacturer and returns the new ID from the output parameter, or 0 if the
		/// procedure leaves it NULL.
		/// </summary>
		public int addManufacturer( string strManfName )
		{
			using( SqlConnection objConnection = new SqlConnection( Dsn ) )
			{
				using( SqlCommand objCommand = new SqlCommand( "manufacturer_InsertNew", objConnection ) )
				{
					objCommand.Parameters.Add( "@m_manufacturerName", strManfName );
                    SqlParameter param = new SqlParameter();
                    param.Direction = ParameterDirection.Output;
                    param.ParameterName = "@m_manufacturerID";
                    param.SqlDbType = SqlDbType.Int;
                    objCommand.Parameters.Add(param);
					objCommand.CommandTimeout = 30;
					objCommand.CommandType = CommandType.StoredProcedure;
					objCommand.Connection.Open();
					objCommand.ExecuteNonQuery();
					objConnection.Close();
					// The cast to int needs the output type to stay SqlDbType.Int; a different
					// type would throw here.
					if( param.Value is DBNull )
						return 0;
					else
						return (int)param.Value;
				}
			}
		}

		/// <summary>
		/// Overwrites the name and five reference triples of one manufacturer in a single call.
		/// Each reference field is wrapped in SqlString before it is sent.
		/// </summary>
		public bool updateManufacturer( int intManfID, 
			string strManfName, 
			string strRef1Name, string strRef1URL, string strRef1Desc, 
			string strRef2Name, string strRef2URL, string strRef2Desc, 
			string strRef3Name, string strRef3URL, string strRef3Desc, 
			string strRef4Name, string strRef4URL, string strRef4Desc, 
			string strRef5Name, string strRef5URL, string strRef5Desc )
		{
			using( SqlConnection objConnection = new SqlConnection( Dsn ) )
			{
				using( SqlCommand objCommand = new SqlCommand( "manufacturer_Update", objConnection ) )
				{
					objCommand.Parameters.Add( "@m_manufacturerID", intManfID );
					objCommand.Parameters.Add( "@m_manufacturerName", strManfName );
					objCommand.Parameters.Add( "@m_ref1Name", new SqlString( strRef1Name ) );
					objCommand.Parameters.Add( "@m_ref1URL", new SqlString( strRef1URL ) );
					objCommand.Parameters.Add( "@m_ref1Desc", new SqlString( strRef1Desc ) );
					objCommand.Parameters.Add( "@m_ref2Name", new SqlString( strRef2Name ) );
					objCommand.Parameters.Add( "@m_ref2URL", new SqlString( strRef2URL ) );
					objCommand.Parameters.Add( "@m_ref2Desc", new SqlString( strRef2Desc ) );
					objCommand.Parameters.Add( "@m_ref3Name", new SqlString( strRef3Name ) );
					objCommand.Parameters.Add( "@m_ref3URL", new SqlString( strRef3URL ) );
					objCommand.Parameters.Add( "@m_ref3Desc", new SqlString( strRef3Desc ) );
					objCommand.Parameters.Add( "@m_ref4Name", new SqlString( strRef4Name ) );
					objCommand.Parameters.Add( "@m_ref4URL", new SqlString( strRef4URL ) );
					objCommand.Parameters.Add( "@m_ref4Desc", new SqlString( strRef4Desc ) );
					objCommand.Parameters.Add( "@m_ref5Name", new SqlString( strRef5Name ) );
					objCommand.Parameters.Add( "@m_ref5URL", new SqlString( strRef5URL ) );
					objCommand.Parameters.Add( "@m_ref5Desc", new SqlString( strRef5Desc ) );
					objCommand.CommandTimeout = 30;
					objCommand.CommandType = CommandType.StoredProcedure;
					objCommand.Connection.Open();
					objCommand.ExecuteNonQuery();
					objCommand.Connection.Close();
				}
			}
	  		// Returns true whenever ExecuteNonQuery finishes without throwing; the row count is
	  		// not checked.
	  		return true;
	   	}

		/// <summary>
		/// Sends only the five reference names, with no manufacturer ID, so whatever rows
		/// manufacturer_UpdateRefNames touches are chosen by the procedure alone.
		/// </summary>
		public bool updateManufacturerName( string strRef1Name, string strRef2Name, string strRef3Name, string strRef4Name, string strRef5Name )
		{
			using( SqlConnection objConnection = new SqlConnection( Dsn ) )
			{
				using( SqlCommand objCommand = new SqlCommand( "manufacturer_UpdateRefNames", objConnection ) )
				{
					objCommand.Parameters.Add( "@m_ref1Name", new SqlString( strRef1Name ) );
					objCommand.Parameters.Add( "@m_ref2Name", new SqlString( strRef2Name ) );
					objCommand.Parameters.Add( "@m_ref3Name", new SqlString( strRef3Name ) );
					objCommand.Parameters.Add( "@m_ref4Name", new SqlString( strRef4Name ) );
					objCommand.Parameters.Add( "@m_ref5Name", new SqlString( strRef5Name ) );
					objCommand.CommandTimeout = 30;
					objCommand.CommandType = CommandType.StoredProcedure;
					objCommand.Connection.Open();
					objCommand.ExecuteNonQuery();
					objCommand.Connection.Close();
				}
			}
			return true;
		}

		#endregion
	}

	#endregion

	#region CModelMapDB

	/// <summary>
	/// Maps an SNMP-style sysObjectID to a model name through modelMap_ stored procedures.
	/// </summary>
	internal class ModelMapDB : BaseDB, IModelMapDB
	{
		#region Constructors

		/// <summary>
		/// Model Map Database access - requires DSN
		/// </summary>
		/// <param name="Dsn"></param>
		[ Obsolete( "Don't use ModelMapDB(); use ModelMapDB( string Dsn ) instead" ) ]
		public ModelMapDB()
		{
		}

        public ModelMapDB(string Dsn) : base(Dsn)
        {
        }

        #endregion

		#region Methods

		/// <summary>
		/// Reads the model through a VarChar(255) output parameter. Longer model names cannot come
		/// back whole.
		/// </summary>
		public string getModelBySysObjectID( string strSysObjectID )
		{
			using( SqlConnection objConnection = new SqlConnection( Dsn ) )
			{
				using( SqlCommand myCommand = new SqlCommand( "modelMap_GetModelBySysObjectID", objConnection ) )
				{
					myCommand.Parameters.Add( "@mm_sysObjectID", new SqlString( strSysObjectID ) );
                    SqlParameter retval = new SqlParameter();
                    retval.Direction = ParameterDirection.Output;
                    retval.ParameterName = "@model";
                    retval.SqlDbType = SqlDbType.VarChar;
                    retval.Size = 255;
                    myCommand.Parameters.Add(retval);
					myCommand.CommandTimeout = 30;
					myCommand.CommandType = CommandType.StoredProcedure;
					myCommand.Connection.Open();
					myCommand.ExecuteNonQuery();
					myCommand.Connection.Close();
					// A DBNull output is not null, but DBNull's ToString gives an empty string, so
					// both unset cases end up as string.Empty.
					if (retval.Value == null)
						return string.Empty;
					else
						return retval.Value.ToString();
				}
			}
		}

		/// <summary>
		/// Returns an open reader for the sysObjectID. Closing it also closes the connection.
		/// </summary>
		public IDataReader getBySysObjectID( string strSysObjectID )
		{
			SqlConnection objConnection = new SqlConnection( Dsn );

			SqlCommand myCommand = new SqlCommand( "modelMap_GetBySysObjectID", objConnection );
			myCommand.Parameters.Add( "@mm_sysObjectID", new SqlString( strSysObjectID ) );
			myCommand.CommandTimeout = 30;
			myCommand.CommandType = CommandType.StoredProcedure;
			myCommand.Connection.Open();
			myCommand.ExecuteNonQuery();
			return myCommand.ExecuteReader( CommandBehavior.CloseConnection );
		}

		/// <summary>
		/// Asks modelMap_ExistsBySysObjectID for a bit flag and converts it to bool.
		/// </summary>
		public bool existsBySysObjectID( string strSysObjectID )
		{
			using( SqlConnection objConnection = new SqlConnection( Dsn ) )
			{
				using( SqlCommand myCommand = new SqlCommand( "modelMap_ExistsBySysObjectID", objConnection ) )
				{
					myCommand.Parameters.Add( "@mm_sysObjectID", new SqlString( strSysObjectID ) );
                    SqlParameter retval = new SqlParameter();
                    retval.Direction = ParameterDirection.Output;
                    retval.ParameterName = "@retval";
                    retval.SqlDbType = SqlDbType.Bit;
                    // The output parameter starts at 0, so it holds a value before the procedure
                    // runs.
                    retval.Value = 0;
                    myCommand.Parameters.Add(retval);
					myCommand.CommandTimeout = 30;
					myCommand.CommandType = CommandType.StoredProcedure;
					myCommand.Connection.Open();
					myCommand.ExecuteNonQuery();
					myCommand.Connection.Close();
					// Convert.ToBoolean maps a returned bit of 1 to true and 0 to false.
					return Convert.ToBoolean( retval.Value );
				}
			}
		}

		/// <summary>
		/// Adds a sysObjectID-to-model row. Any error raised by the procedure, for example on an
		/// existing ID, comes back as an exception.
		/// </summary>
		public void insert( string strSysObjectID, string strModel )
		{
			using( SqlConnection objConnection = new SqlConnection( Dsn ) )
			{
				using( SqlCommand myCommand = new SqlCommand( "modelMap_Insert", objConnection ) )
				{
					myCommand.Parameters.Add( "@mm_sysObjectID", new SqlString( strSysObjectID ) );
					myCommand.Parameters.Add( "@mm_model", new SqlString( strModel ) );
					myCommand.CommandTimeout = 30;
					myCommand.CommandType = CommandType.StoredProcedure;
					myCommand.Connection.Open();
					myCommand.ExecuteNonQuery();
					myCommand.Connection.Close();
					return;
				}
			}
		}

		/// <summary>
		/// Changes the model for an existing sysObjectID. This can pair with existsBySysObjectID
		/// and insert so a caller updates when a row exists and inserts otherwise.
		/// </summary>
		public void updateBySysObjectID( string strSysObjectID, string strModel )
		{
			using( SqlConnection objConnection = new SqlConnection( Dsn ) )
			{
				using( SqlCommand myCommand = new SqlCommand( "modelMap_UpdateBySysObjectID", objConnection ) )
				{
					myCommand.Parameters.Add( "@mm_sysObjectID", new SqlString( strSysObjectID ) );
					myCommand.Parameters.Add( "@mm_model", new SqlString( strModel ) );
					myCommand.CommandTimeout = 30;
					myCommand.CommandType = CommandType.StoredProcedure;
					myCommand.Connection.Open();
					myCommand.ExecuteNonQuery();
					myCommand.Connection.Close();
					return;
				}
			}
		}
		#endregion
	}

	#endregion
}
