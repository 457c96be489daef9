using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Database class for the printerUpgradeFile table.
	/// </summary>
	internal class PrinterUpgradeFileDB : BaseDB, IPrinterUpgradeFileDB
	{
		// SQL Queries
		private const string ADD_UPDATE_FILE_EXACT_MODEL = "printerUpgradeFile_AddUpgradeFileExactModel";
		private const string ADD_UPDATE_FILE_MODEL_CONTAINS = "printerUpgradeFile_AddUpgradeFileModelContains";
		private const string ADD_UPDATE_FILE_NIC_MODEL = "printerUpgradeFile_AddUpgradeFileNicModel";
		private const string DELETE_FILE = "printerUpgradeFile_DeleteFileById";
		private const string IS_EXACT_MODEL = "printerUpgradeFile_IsExactModel";
		private const string GET_PATH_BY_ID = "printerUpgradeFile_GetPathById";
		private const string GET_MODEL_FROM_VIEW = "printerUpgradeFile_GetModelNameFromView";
		private const string GET_FILE_BY_ID = "printerUpgradeFile_GetFileNameById";
		private const string GET_MANUFACTURER_DOWNLOAD_URL = "printerUpgradeFile_getManufacturerDownloadURL";
		private const string GET_MANUFACTURER_BY_PUFID = "printerUpgradeFile_getManufacturerByPufID";
		private const string GET_MANUFACTURER_BY_TASKID = "printerUpgradeFile_getManufacturerByTaskID";
		private const string GET_DESCRIPTION_BY_PUFID = "printerUpgradeFile_getDescriptionByTaskID";
		private const string GET_PATCHENABLED_BY_TASKID = "printerUpgradeTasks_GetFirmwarePolicyPatchEnabled";

		private PrinterUpgradeModelDB pumDB;

		private const int SQL_COMMAND_TIMEOUT = 30;

		[Obsolete( "Don't use PrinterUpgradeFileDB( GS.Dsn ); use PrinterUpgradeFileDB( string Dsn ) instead" )]
		public PrinterUpgradeFileDB()
		{
		}

		public PrinterUpgradeFileDB( String Dsn )
			: base( Dsn )
		{
			// pumDB is only created by this constructor. The parameterless constructor leaves both
			// it and the base Dsn unset.
			pumDB = new PrinterUpgradeModelDB( Dsn );
		}

		public int addUpdateFile(
			String model ,
			String manufacturer , 
			String filePath , 
			String fileName , 
			String description ,
			int filesize , 
			String attachedFileName , 
			int upgradeFileType , 
			int upgradeMethod,
			int fileType,
			string fileVersion,
			DateTime? fileDownloadedDateTime
			)
		{
			// retrieves the file id.
			int result = -1;

			switch ( upgradeFileType )
			{
				default:
					break;

				// EXACT_MODEL
				case 0:
					// For exact-model files, the model name is first resolved to its model ID, and
					// that ID is what gets stored instead of the name.
					PrinterUpgradeModelDB pumDB = new PrinterUpgradeModelDB( Dsn );
					int pumID = pumDB.getIDByModelName( model );

					using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
					{
						SqlCommand myCommand = new SqlCommand( ADD_UPDATE_FILE_EXACT_MODEL , myConnection );

						myCommand.Parameters.AddWithValue( "@puf_pumID" , pumID );
						myCommand.Parameters.AddWithValue( "@puf_manufacturerID" , manufacturer );
						myCommand.Parameters.AddWithValue( "@puf_filePath" , filePath );
						myCommand.Parameters.AddWithValue( "@puf_filename" , fileName );
						myCommand.Parameters.AddWithValue( "@puf_description" , description );
						myCommand.Parameters.AddWithValue( "@puf_attachedFileName" , attachedFileName );
						myCommand.Parameters.AddWithValue( "@puf_filesize" , filesize );
						myCommand.Parameters.AddWithValue( "@puf_upgradeMethod" , upgradeMethod );
						myCommand.Parameters.AddWithValue("@puf_fileType", fileType);
						// A null version or a missing download date is sent as DBNull, so the
						// column is stored as NULL instead of the parameter being left out.
						if (fileVersion == null)
							myCommand.Parameters.AddWithValue("@puf_version", DBNull.Value);
						else
							myCommand.Parameters.AddWithValue("@puf_version", fileVersion);
						if (!fileDownloadedDateTime.HasValue)
							myCommand.Parameters.AddWithValue("@puf_dateDownloaded", DBNull.Value);
						else
							myCommand.Parameters.AddWithValue("@puf_dateDownloaded", fileDownloadedDateTime); 

						// add the output parameter which will contain the generated new file id.
						SqlParameter fileIdParameter = new SqlParameter( "@puf_id" , SqlDbType.Int );
						fileIdParameter.Direction = ParameterDirection.Output;
						myCommand.Parameters.Add( fileIdParameter );

						//open the connection and execute the command
						myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
						myCommand.CommandType = CommandType.StoredProcedure;
						myCommand.Connection.Open();
						myCommand.ExecuteNonQuery();
						myCommand.Connection.Close();

						// The output value can only be read after ExecuteNonQuery. The cast throws
						// if the procedure leaves @puf_id as NULL.
						result = (int)myCommand.Parameters[ "@puf_id" ].Value;
					}
					break;

				// MODEL_CONTAINS
				case 1:
					// Same as the exact-model branch, except the raw model text goes to
					// @puf_modelContains and no model-ID lookup is made.
					using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
					{
						SqlCommand myCommand = new SqlCommand( ADD_UPDATE_FILE_MODEL_CONTAINS , myConnection );

						myCommand.Parameters.AddWithValue( "@puf_modelContains" , model );
						myCommand.Parameters.AddWithValue( "@puf_manufacturerID" , manufacturer );
						myCommand.Parameters.AddWithValue( "@puf_filePath" , filePath );
						myCommand.Parameters.AddWithValue( "@puf_filename" , fileName );
						myCommand.Parameters.AddWithValue( "@puf_description" , description );
						myCommand.Parameters.AddWithValue( "@puf_attachedFileName" , attachedFileName );
						myCommand.Parameters.AddWithValue( "@puf_filesize" , filesize );
						myCommand.Parameters.AddWithValue( "@puf_upgradeMethod" , upgradeMethod );
						myCommand.Parameters.AddWithValue("@puf_fileType", fileType);
						if (fileVersion == null)
							myCommand.Parameters.AddWithValue("@puf_version", DBNull.Value);
						else
							myCommand.Parameters.AddWithValue("@puf_version", fileVersion);
						if (!fileDownloadedDateTime.HasValue)
							myCommand.Parameters.AddWithValue("@puf_dateDownloaded", DBNull.Value);
						else
							myCommand.Parameters.AddWithValue("@puf_dateDownloaded", fileDownloadedDateTime); 

						// add the output parameter which will contain the generated new file id.
						SqlParameter fileIdParameter = new SqlParameter( "@puf_id" , SqlDbType.Int );
						fileIdParameter.Direction = ParameterDirection.Output;
						myCommand.Parameters.Add( fileIdParameter );

						//open the connection and execute the command
						myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
						myCommand.CommandType = CommandType.StoredProcedure;
						myCommand.Connection.Open();
						myCommand.ExecuteNonQuery();
						myCommand.Connection.Close();

						result = (int)myCommand.Parameters[ "@puf_id" ].Value;
					}
					break;

				// NIC_MODEL
				case 2:
					// Same again, with the model text sent as @puf_nicModel.
					using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
					{
						SqlCommand myCommand = new SqlCommand( ADD_UPDATE_FILE_NIC_MODEL , myConnection );

						myCommand.Parameters.AddWithValue( "@puf_nicModel" , model );
						myCommand.Parameters.AddWithValue( "@puf_manufacturerID" , manufacturer );
						myCommand.Parameters.AddWithValue( "@puf_filePath" , filePath );
						myCommand.Parameters.AddWithValue( "@puf_filename" , fileName );
						myCommand.Parameters.AddWithValue( "@puf_description" , description );
						myCommand.Parameters.AddWithValue( "@puf_attachedFileName" , attachedFileName );
						myCommand.Parameters.AddWithValue( "@puf_filesize" , filesize );
						myCommand.Parameters.AddWithValue( "@puf_upgradeMethod" , upgradeMethod );
						myCommand.Parameters.AddWithValue( "@puf_fileType" , fileType );
						if (fileVersion == null)
							myCommand.Parameters.AddWithValue("@puf_version", DBNull.Value);
						else
							myCommand.Parameters.AddWithValue("@puf_version", fileVersion);
						if (!fileDownloadedDateTime.HasValue)
							myCommand.Parameters.AddWithValue("@puf_dateDownloaded", DBNull.Value);
						else
							myCommand.Parameters.AddWithValue("@puf_dateDownloaded", fileDownloadedDateTime);

						// add the output parameter which will contain the generated new file id.
						SqlParameter fileIdParameter = new SqlParameter( "@puf_id" , SqlDbType.Int );
						fileIdParameter.Direction = ParameterDirection.Output;
						myCommand.Parameters.Add( fileIdParameter );

						//open the connection and execute the command
						myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
						myCommand.CommandType = CommandType.StoredProcedure;
						myCommand.Connection.Open();
						myCommand.ExecuteNonQuery();
						myCommand.Connection.Close();

						result = (int)myCommand.Parameters[ "@puf_id" ].Value;
					}
					break;
			}

			return result;
		}

		/// <summary>
		/// Returns the first column of the last row read. If no row matches, it returns null.
		/// GetString throws if that column is NULL.
		/// </summary>
		public String getManufacturerDownloadURL( String id )
		{
			String result = null;

			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				SqlCommand myCommand = new SqlCommand( GET_MANUFACTURER_DOWNLOAD_URL , myConnection );
				myCommand.Parameters.AddWithValue( "@m_manufacturerID" , id );

				myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
				myCommand.CommandType = CommandType.StoredProcedure;
				myCommand.Connection.Open();

				using ( IDataReader dr = myCommand.ExecuteReader() )
				{
					while ( dr.Read() )
					{
						result = dr.GetString( 0 );
					}
				}

				myCommand.Connection.Close();
				return result;
			}
		}

		/// <summary>
		/// Returns 0 when no row comes back. GetInt32 needs the column to be a non-null int, so a
		/// NULL value throws.
		/// </summary>
		public int getManufacturerByPufID( String puf_ID )
		{
			int result = 0;

			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				SqlCommand myCommand = new SqlCommand( GET_MANUFACTURER_BY_PUFID , myConnection );
				myCommand.Parameters.AddWithValue( "@puf_ID" , puf_ID );

				myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
				myCommand.CommandType = CommandType.StoredProcedure;
				myCommand.Connection.Open();

				using ( IDataReader dr = myCommand.ExecuteReader() )
				{
					while ( dr.Read() )
					{
						result = dr.GetInt32( 0 );
					}
				}

				myCommand.Connection.Close();
				return result;
			}
		}
		/// <summary>
		/// Looks up the description by file ID. It returns null when there is no row.
		/// </summary>
		public String getDescriptionByPufID( Int32 puf_ID )
		{
			String result = null;

			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				SqlCommand myCommand = new SqlCommand( GET_DESCRIPTION_BY_PUFID , myConnection );
				myCommand.Parameters.AddWithValue( "@puf_id" , puf_ID );

				myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
				myCommand.CommandType = CommandType.StoredProcedure;
				myCommand.Connection.Open();

				using ( IDataReader dr = myCommand.ExecuteReader() )
				{
					while ( dr.Read() )
					{
						result = dr.GetString( 0 );
					}
				}

				myCommand.Connection.Close();
				return result;
			}
		}

		/// <summary>
		/// Looks up the manufacturer ID for a task. It returns 0 when no row is found.
		/// </summary>
		public int getManufacturerByTaskID( String taskId )
		{
			int result = 0;

			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				SqlCommand myCommand = new SqlCommand( GET_MANUFACTURER_BY_TASKID , myConnection );
				myCommand.Parameters.AddWithValue( "@taskId" , taskId );

				myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
				myCommand.CommandType = CommandType.StoredProcedure;
				myCommand.Connection.Open();

				using ( IDataReader dr = myCommand.ExecuteReader() )
				{
					while ( dr.Read() )
					{
						result = dr.GetInt32( 0 );
					}
				}

				myCommand.Connection.Close();
				return result;
			}
		}

		/// <summary>
		/// Reads the patch-enabled flag of the task's firmware policy. If no row is found, the
		/// result is false.
		/// </summary>
		public bool getFirmwarePolicyPatchEnabledByTaskID( Int32 taskId )
		{
			bool result = false;

			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				SqlCommand myCommand = new SqlCommand( GET_PATCHENABLED_BY_TASKID , myConnection );
				myCommand.Parameters.AddWithValue( "@taskId" , taskId );

				myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
				myCommand.CommandType = CommandType.StoredProcedure;
				myCommand.Connection.Open();

				using ( IDataReader dr = myCommand.ExecuteReader() )
				{
					while ( dr.Read() )
					{
						result = dr.GetBoolean( 0 );
					}
				}

				myCommand.Connection.Close();
				return result;
			}
		}

		/// <summary>
		/// Gets the data table representing the printerUpgradeFile table.
		/// </summary>
		/// <returns>Printer Upgrade DataTable</returns>
		public DataTable getDataTable()
		{
			DataTable myDataTable = new DataTable();

			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				SqlCommand myCommand = new SqlCommand( "SELECT * FROM printerUpgradeFile" , myConnection );

				myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
				myCommand.CommandType = CommandType.Text;
				myCommand.Connection.Open();

				// CloseConnection ends the connection when the reader is disposed. The surrounding
				// using block also closes it.
				using ( SqlDataReader myReader = myCommand.ExecuteReader( CommandBehavior.CloseConnection ) )
				{
					myDataTable.Load( myReader );
				}
			}

			return myDataTable;
		}

		/// <summary>
		/// Deletes a file from the database.
		/// </summary>
		public void deleteFileById( int id )
		{
			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				SqlCommand myCommand = new SqlCommand( DELETE_FILE , myConnection );
				myCommand.Parameters.AddWithValue( "@puf_id" , id );

				myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
				myCommand.CommandType = CommandType.StoredProcedure;
				myCommand.Connection.Open();
				myCommand.ExecuteNonQuery();
				myCommand.Connection.Close();
			}
		}

		/// <summary>
		/// Checks if the file is to be used on a specific printer.
		/// </summary>
		public int isExactModel( int puf_id )
		{
			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				SqlCommand myCommand = new SqlCommand( IS_EXACT_MODEL , myConnection );

				myCommand.Parameters.AddWithValue( "@puf_id" , puf_id );

				// add ouptut parameter
				SqlParameter resultParameter = new SqlParameter();
				resultParameter.Direction = ParameterDirection.Output;
				resultParameter.ParameterName = "@result";
				resultParameter.SqlDbType = SqlDbType.Int;
				myCommand.Parameters.Add( resultParameter );

				// execute code
				myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
				myCommand.CommandType = CommandType.StoredProcedure;
				myCommand.Connection.Open();
				myCommand.ExecuteNonQuery();
				myCommand.Connection.Close();

				return (int)resultParameter.Value;
			}
		}

		/// <summary>
		/// Get file location by file ID.
		/// </summary>
		public String getPathById( int id )
		{
			String result = null;

			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				SqlCommand myCommand = new SqlCommand( GET_PATH_BY_ID , myConnection );
				myCommand.Parameters.AddWithValue( "@puf_id" , id );

				myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
				myCommand.CommandType = CommandType.StoredProcedure;
				myCommand.Connection.Open();

				using ( IDataReader dr = myCommand.ExecuteReader() )
				{
					while ( dr.Read() )
					{
						result = dr.GetString( 0 );
					}
				}

				myCommand.Connection.Close();
				return result;
			}
		}

		/// <summary>
		/// Get file name by file id. 
		/// </summary>
		public String getFileNameById( int id )
		{
			String result = null;

			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				SqlCommand myCommand = new SqlCommand( GET_FILE_BY_ID , myConnection );
				myCommand.Parameters.AddWithValue( "@puf_id" , id );

				myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
				myCommand.CommandType = CommandType.StoredProcedure;
				myCommand.Connection.Open();

				using ( IDataReader dr = myCommand.ExecuteReader() )
				{
					while ( dr.Read() )
					{
						result = dr.GetString( 0 );
					}
				}

				myCommand.Connection.Close();
				return result;
			}
		}

		/// <summary>
		/// Get the file information such as path and attached file name.
		/// </summary>
		public IDataReader getFileInformation( int puf_id )
		{
			SqlConnection myConnection = null;
			myConnection = new SqlConnection( Dsn );
			SqlCommand myCommand = new SqlCommand( "printerUpgradeFile_GetFileInformation" , myConnection );
			myCommand.Parameters.AddWithValue( "@puf_id" , puf_id );
			myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
			myCommand.CommandType = CommandType.StoredProcedure;
			myCommand.Connection.Open();

			return myCommand.ExecuteReader( System.Data.CommandBehavior.CloseConnection );
		}

		/// <summary>
		/// Gets the model name of the file from the upgrade view.
		/// </summary>
		public String getModelNameFromUpgradeView( int puf_id )
		{
			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				SqlCommand myCommand = new SqlCommand( GET_MODEL_FROM_VIEW , myConnection );

				myCommand.Parameters.AddWithValue( "@puf_id" , puf_id );

				// add ouptut parameter
				SqlParameter resultParameter = new SqlParameter();
				resultParameter.Direction = ParameterDirection.Output;
				resultParameter.ParameterName = "@result";
				resultParameter.SqlDbType = SqlDbType.VarChar;
				// The output size is fixed at 50 characters, so a longer model name from the view
				// comes back truncated. A NULL result is returned as DBNull, and the string cast
				// throws on it.
				resultParameter.Size = 50;
				myCommand.Parameters.Add( resultParameter );

				// execute code
				myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
				myCommand.CommandType = CommandType.StoredProcedure;
				myCommand.Connection.Open();
				myCommand.ExecuteNonQuery();
				myCommand.Connection.Close();

				return (String)resultParameter.Value;
			}
		}

		/// <summary>
		/// Exact-model files are updated by model ID. Unlike the other two update methods, this one
		/// sends no upgradeMethod.
		/// </summary>
		public void updateFileInformationExact 
			( 
			int fileId ,            // file ID to be updated.
			int pumID ,             // new model ID
			String manufacturer ,   // new manufacturer ID
			String filename ,       // new filename of the model to be uploaded to the printer.
			String attachment ,     // new filename to be attached to the email message.
			String description      // new description of the file
			)
		{
			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				SqlCommand myCommand = new SqlCommand( "printerUpgradeFile_UpdateInfoExactModel" , myConnection );

				// add parameters
				myCommand.Parameters.AddWithValue( "@puf_id" , fileId );
				myCommand.Parameters.AddWithValue( "@puf_pumID" , pumID );
				myCommand.Parameters.AddWithValue( "@puf_manufacturerID" , manufacturer );
				myCommand.Parameters.AddWithValue( "@puf_filename" , filename );
				myCommand.Parameters.AddWithValue( "@puf_attachedFileName" , attachment );
				myCommand.Parameters.AddWithValue( "@puf_description" , description );

				// execute
				myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
				myCommand.CommandType = CommandType.StoredProcedure;
				myCommand.Connection.Open();
				myCommand.ExecuteNonQuery();
				myCommand.Connection.Close();
			}
		}

		public void updateFileInformationModelContains 
			( 
			int fileId ,            // file ID to be updated.
			String modelContains ,  // new model name
			String manufacturer ,   // new manufacturer ID
			String filename ,       // new filename of the model to be uploaded to the printer.
			String attachment ,     // new filename to be attached to the email message.
			String description ,    // new description of the file
			int upgradeMethod       // new method of upgrade.
			)
		{
			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				SqlCommand myCommand = new SqlCommand( "printerUpgradeFile_UpdateInfoModelContains" , myConnection );

				// add parameters
				myCommand.Parameters.AddWithValue( "@puf_id" , fileId );
				myCommand.Parameters.AddWithValue( "@puf_modelContains" , modelContains );
				myCommand.Parameters.AddWithValue( "@puf_manufacturerID" , manufacturer );
				myCommand.Parameters.AddWithValue( "@puf_filename" , filename );
				myCommand.Parameters.AddWithValue( "@puf_attachedFileName" , attachment );
				myCommand.Parameters.AddWithValue( "@puf_description" , description );
				myCommand.Parameters.AddWithValue( "@puf_upgradeMethod" , upgradeMethod );

				// execute
				myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
				myCommand.CommandType = CommandType.StoredProcedure;
				myCommand.Connection.Open();
				myCommand.ExecuteNonQuery();
				myCommand.Connection.Close();
			}
		}

		public void updateFileInformationNicModel 
			( 
			int fileId ,            // file ID to be updated.
			String nicModel ,  // new NIC model name
			String manufacturer ,   // new manufacturer ID
			String filename ,       // new filename of the NIC model to be uploaded to the printer.
			String attachment ,     // new filename to be attached to the email message.
			String description ,    // new description of the file
			int upgradeMethod       // new method of upgrade.
			)
		{
			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				SqlCommand myCommand = new SqlCommand( "printerUpgradeFile_UpdateInfoNicModel" , myConnection );

				// add parameters
				myCommand.Parameters.AddWithValue( "@puf_id" , fileId );
				myCommand.Parameters.AddWithValue( "@puf_nicModel" , nicModel );
				myCommand.Parameters.AddWithValue( "@puf_manufacturerID" , manufacturer );
				myCommand.Parameters.AddWithValue( "@puf_filename" , filename );
				myCommand.Parameters.AddWithValue( "@puf_attachedFileName" , attachment );
				myCommand.Parameters.AddWithValue( "@puf_description" , description );
				myCommand.Parameters.AddWithValue( "@puf_upgradeMethod" , upgradeMethod );

				// execute
				myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
				myCommand.CommandType = CommandType.StoredProcedure;
				myCommand.Connection.Open();
				myCommand.ExecuteNonQuery();
				myCommand.Connection.Close();
			}
		}
		
		/// <summary>
		/// Returns the row count from printerUpgradeFile_GetCount, or -1 when the scalar is null,
		/// DBNull, or not an integer. Callers can therefore tell a failure apart from a true count
		/// of 0.
		/// </summary>
		public int GetFileCount()
		{
			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				myConnection.Open();

				using ( SqlCommand myCommand = new SqlCommand( "printerUpgradeFile_GetCount" , myConnection ) )
				{
					myCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;
					myCommand.CommandType = CommandType.StoredProcedure;

					object result = myCommand.ExecuteScalar();

					// The scalar has already been read into memory, so closing the connection here
					// does not affect the checks that follow.
					myConnection.Close();

					int count = 0;

					// check that the count command executed correctly by checking the value is not null and is is an
					// integer. 
					if (
							(result != null ) &&
							( !( result is DBNull ) ) &&
							( int.TryParse( result.ToString() , out count ) )
						)
					{
						return count;
					}

					// invalid
					return -1;
				}
			}
		}
	}
}
