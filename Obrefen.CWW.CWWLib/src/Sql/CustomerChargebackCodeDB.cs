namespace Obrefen.CWW.CWWLib.Sql
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

	internal class CustomerChargebackCodeDB : BaseDB, ICustomerChargebackCodeDB
	{
		public CustomerChargebackCodeDB (string Dsn)
			: base (Dsn)
		{
		}

		public CustomerChargebackCodeAccountData GetAccountData ()
		{
			CustomerChargebackCodeAccountData customerchargeBackCodeAccountData = null;

			SqlDataReader dataReader = null;

			try
			{
				dataReader = SqlHelper.ExecuteReader (Dsn,
					CommandType.StoredProcedure,
					"CustomerChargebackCode_GetAccountInfo");

				if (dataReader.Read ())
				{
					customerchargeBackCodeAccountData = new CustomerChargebackCodeAccountData ();
					// AdHocValuesAllowed is read without a null check, so a NULL in that column
					// throws here.
					customerchargeBackCodeAccountData.AdhocAllowed = dataReader.GetBoolean (dataReader.GetOrdinal ("AdHocValuesAllowed"));
					if (!dataReader.IsDBNull (dataReader.GetOrdinal ("FieldSeparator")))
					{
						customerchargeBackCodeAccountData.FieldSeparator = dataReader.GetString (dataReader.GetOrdinal ("FieldSeparator"));
					}
					if (!dataReader.IsDBNull (dataReader.GetOrdinal ("AccountName")))
					{
						customerchargeBackCodeAccountData.ChargebackCodeName = dataReader.GetString (dataReader.GetOrdinal ("AccountName"));
					}
					// Fields are loaded while this reader is still open, which needs a second
					// connection from SqlHelper.
					ArrayList alFieldData = this.GetFields ();
					// The array keeps the order of GetFields; a slot stays null if an item is not
					// field data.
					CustomerChargebackCodeFieldData[] customerchargeBackCodeFieldDatas = new CustomerChargebackCodeFieldData[alFieldData.Count];

					for (int iCount = 0; iCount < alFieldData.Count; iCount++)
					{
						CustomerChargebackCodeFieldData customerchargeBackCodeFieldData = alFieldData[iCount] as CustomerChargebackCodeFieldData;
						if (customerchargeBackCodeFieldData != null)
						{
							customerchargeBackCodeFieldDatas[iCount] = customerchargeBackCodeFieldData;
						}
					}
					customerchargeBackCodeAccountData.FieldData = customerchargeBackCodeFieldDatas;
				}
				// This extra Read moves past a second row, if any; the result does not depend on
				// it.
				dataReader.Read ();
			}
			finally
			{
				if (dataReader != null)
					dataReader.Close ();
			}
			return customerchargeBackCodeAccountData;
		}

		/// <summary>
		/// retrieve field data
		/// </summary>
		public ArrayList GetFields ()
		{
			ArrayList alCustomerChargebackCodeFieldData = new ArrayList ();
			SqlDataReader dataReader = null;

			try
			{
				// An empty language code is passed, so field names come back without translation.
				SqlParameter langCodeParam = new SqlParameter ("@LanguageCode", string.Empty);
				dataReader = SqlHelper.ExecuteReader (Dsn,
					CommandType.StoredProcedure,
					"CustomerChargebackCodeField_GetAllInOrder",
					langCodeParam);

				while (dataReader.Read ())
				{
					CustomerChargebackCodeFieldData data = new CustomerChargebackCodeFieldData ();
					data.Name = dataReader.GetString (dataReader.GetOrdinal ("Name"));
					data.IsRestricted = dataReader.GetBoolean (dataReader.GetOrdinal ("IsRestricted"));
					if (!dataReader.IsDBNull (dataReader.GetOrdinal ("RegExpr")))
					{
						data.RegularExpression = dataReader.GetString (dataReader.GetOrdinal ("RegExpr"));
					}
					// MaxLength stays at its default when the column is NULL.
					if (!dataReader.IsDBNull (dataReader.GetOrdinal ("MaxLength")))
					{
						data.MaxLength = dataReader.GetInt32 (dataReader.GetOrdinal ("MaxLength"));
					}
					data.Width = dataReader.GetInt32 (dataReader.GetOrdinal ("Width"));
					alCustomerChargebackCodeFieldData.Add (data);
				}
			}
			finally
			{
				if (dataReader != null)
					dataReader.Close ();
			}

			return alCustomerChargebackCodeFieldData;
		}

		/// <summary>
		/// retrieve field translations
		/// </summary>
		public System.Collections.Specialized.StringCollection GetFieldTranslations (string languageCode)
		{
			System.Collections.Specialized.StringCollection translations = new System.Collections.Specialized.StringCollection ();
			SqlDataReader dataReader = null;
			try
			{
				dataReader = SqlHelper.ExecuteReader (Dsn,
					CommandType.StoredProcedure,
					"CustomerChargebackCodeFieldTranslations_GetAllInOrder",
					new SqlParameter ("@LanguageCode", languageCode));

				while (dataReader.Read ())
				{
					// A NULL translation becomes an empty string so the collection keeps one entry
					// per field, in field order.
					string translation = "";

					if (!dataReader.IsDBNull (dataReader.GetOrdinal ("Name")))
					{
						translation = dataReader.GetString (dataReader.GetOrdinal ("Name"));
					}
					translations.Add (translation);
				}
			}
			finally
			{
				if (dataReader != null)
					dataReader.Close ();
			}
			return translations;
		}

		/// <summary>
		/// Gets the customer chargebackCode data; returns null if not found.
		/// </summary>
		public CustomerChargebackCodeData GetData (Guid ID)
		{
			CustomerChargebackCodeData customerchargeBackCodeData = null;
			SqlDataReader dataReader = null;

			try
			{
				dataReader = SqlHelper.ExecuteReader (Dsn,
					CommandType.StoredProcedure,
					"CustomerChargebackEntry_GetByID",
					new SqlParameter ("@ID", ID));

				if (dataReader.Read ())
				{
					customerchargeBackCodeData = new CustomerChargebackCodeData ();
					if (!dataReader.IsDBNull (dataReader.GetOrdinal ("Name")))
					{
						customerchargeBackCodeData.Name = dataReader.GetString (dataReader.GetOrdinal ("Name"));
					}
					if (!dataReader.IsDBNull (dataReader.GetOrdinal ("ChargebackPIN")))
					{
						customerchargeBackCodeData.PIN = dataReader.GetString (dataReader.GetOrdinal ("ChargebackPIN"));
					}
					if (!dataReader.IsDBNull (dataReader.GetOrdinal ("Description")))
					{
						customerchargeBackCodeData.Description = dataReader.GetString (dataReader.GetOrdinal ("Description"));
					}
					// Get the values now
					using (SqlDataReader dr = SqlHelper.ExecuteReader (Dsn,
						CommandType.StoredProcedure,
						"CustomerChargebackEntry_GetFieldValuesInOrder",
						new SqlParameter ("@ID", ID)))
					{
						System.Collections.Specialized.StringCollection values =
							new System.Collections.Specialized.StringCollection ();

						while (dr.Read ())
						{
							// A NULL value is stored as an empty string so the positions still
							// line up with the field order.
							if (!dr.IsDBNull (dr.GetOrdinal ("Value")))
							{
								values.Add (dr.GetString (dr.GetOrdinal ("Value")));
							}
							else
							{
								values.Add (string.Empty);
							}
						}
						customerchargeBackCodeData.FieldValues = values;
					}
				}
				// This extra Read moves past a second row, if any; the result is already built.
				dataReader.Read ();
			}
			finally
			{
				if (dataReader != null)
					dataReader.Close ();
			}

			return customerchargeBackCodeData;
		}

		/// <summary>
		/// Deletes the customer chargebackCode.
		/// </summary>
		/// <param name="ID">The ID.</param>
		public void Delete (Guid ID)
		{
			SqlConnection connection = new SqlConnection (Dsn);
			SqlCommand command =
				new SqlCommand ("CustomerChargebackEntry_Delete", connection);
			// The cast makes Add(string, object) pick the value overload with a SqlGuid value.
			command.Parameters.Add ("@ID", (SqlGuid)ID);
			command.CommandTimeout = 90;
			command.CommandType = CommandType.StoredProcedure;

			// Open is outside the try: if it throws there is nothing to close, and the connection
			// object is not disposed.
			command.Connection.Open ();
			try
			{
				command.ExecuteNonQuery ();
			}
			finally
			{
				command.Connection.Close ();
			}
		}


		/// <summary>
		/// Deletes the customer chargebackCode, if it is not assigned to any customer.
		/// </summary>
		/// <param name="ID">The ID.</param>
		public void DeleteUnAssignedToCustomers (Guid ID)
		{
			SqlConnection connection = new SqlConnection (Dsn);
			SqlCommand command =
				new SqlCommand ("CustomerChargebackEntry_DeleteUnAssignedToCustomers", connection);
			command.Parameters.Add ("@ID", (SqlGuid)ID);
			command.CommandTimeout = 90;
			command.CommandType = CommandType.StoredProcedure;

			command.Connection.Open ();
			try
			{
				command.ExecuteNonQuery ();
			}
			finally
			{
				command.Connection.Close ();
			}
		}

		/// <summary>
		/// Deletes all customer chargebackCode.
		/// </summary>
		public void Deleteall ()
		{
			SqlConnection connection = new SqlConnection (Dsn);
			SqlCommand command =
				new SqlCommand ("CustomerChargebackEntry_DeleteAll", connection);
			command.CommandTimeout = 90;
			command.CommandType = CommandType.StoredProcedure;

			command.Connection.Open ();
			try
			{
				command.ExecuteNonQuery ();
			}
			finally
			{
				command.Connection.Close ();
			}
		}

		/// <summary>
		/// Gets all assigned customerchargebackCodeIDs.
		/// </summary>
		/// <param name="userName">Name of the user.</param>
		/// <returns></returns>
		public ArrayList GetAllAssignedCustomerChargebackCodeIDs (string userName)
		{
			ArrayList userIDs = new ArrayList ();

			SqlParameter param = new SqlParameter ("@NetworkUserName", userName);
			using (SqlDataReader dr =
				SqlHelper.ExecuteReader (Dsn,
					CommandType.StoredProcedure,
					"Customer_GetIDByNetworkUserName",
					param))
			{
				// The customer ID column may be NULL; in that case, or when no row comes back, an
				// empty list is returned.
				if (dr.Read () && !dr.IsDBNull (0))
				{
					Guid customerId = dr.GetGuid (0);
					// This calls the Guid overload, which opens a second reader while this one is
					// still open.
					userIDs = GetAllAssignedCustomerChargebackCodeIDs (customerId);
				}
			}
			return userIDs;
		}

		/// <summary>
		/// Gets all assigned customerchargebackCodeIDs.
		/// </summary>
		/// <param name="customerId">The customer id.</param>
		/// <returns></returns>
		public ArrayList GetAllAssignedCustomerChargebackCodeIDs (Guid customerId)
		{
			ArrayList userIDs = new ArrayList ();

			SqlParameter param = new SqlParameter ("@CustomerID", customerId);
			using (SqlDataReader dr =
				SqlHelper.ExecuteReader (Dsn,
					CommandType.StoredProcedure,
					"Customer_GetAssignedChargebackCodeIDs",
					param))
			{
				while (dr.Read ())
				{
					if (!dr.IsDBNull (0))
					{
						userIDs.Add (dr.GetGuid (0));
					}
				}
			}
			return userIDs;
		}

		/// <summary>
		/// Gets all the customerchargebackCode id's.
		/// </summary>
		/// <returns></returns>
		public ArrayList GetAllIDs ()
		{
			SqlConnection connection = new SqlConnection (Dsn);
			SqlCommand command =
				new SqlCommand ("CustomerChargebackEntry_GetAllIDs", connection);
			command.CommandTimeout = 30;
			command.CommandType = CommandType.StoredProcedure;
			command.Connection.Open ();

			ArrayList IDs = new ArrayList ();
			try
			{
				using (SqlDataReader re = command.ExecuteReader ())
				{
					while (re.Read ())
					{
						// Values are added as returned by the reader, boxed; a NULL becomes
						// DBNull.Value.
						IDs.Add (re[0]);
					}
					re.Close ();
				}
			}
			finally
			{
				command.Connection.Close ();
			}

			return IDs;
		}


		public IDataReader GetAllAssignedCustomerChargebackCodes (bool isConnected)
		{
			// reportCount is computed but never used in the query.
			int reportCount = System.Enum.GetNames (typeof (ReportType)).Length;
			// The cursor yields one output row per entry per field: the right join keeps every
			// CustomerChargebackCodeField even when the entry has no value for it, so a missing
			// value comes back as NULL. For example, 3 entries and 4 fields give 12 rows, ordered
			// by entry name and then by field order.
			string query = @"DECLARE @CustomerChargebackCodeFields TABLE 
            (
	            CustomerChargebackEntryID uniqueidentifier, 
                ChargebackPIN nvarchar(32),
                Description nvarchar(255),
                Name nvarchar(545),
	            CustomerChargebackCodeFieldID uniqueidentifier,        
	            value nvarchar(50) 
            )

            declare @CustomerChargebackEntryID uniqueidentifier
            declare @ChargebackPIN nvarchar(32)
            declare @Description nvarchar(255)
            declare @Name nvarchar(545)
            
            DECLARE CustomerChargebackEntry_Cursor CURSOR FAST_FORWARD FOR
			SELECT CustomerChargebackEntryID,ChargebackPIN,Description,Name FROM CustomerChargebackEntry order by Name;
			OPEN CustomerChargebackEntry_Cursor;
			FETCH NEXT FROM CustomerChargebackEntry_Cursor into @CustomerChargebackEntryID,@ChargebackPIN,@Description,@Name;

            WHILE @@FETCH_STATUS = 0
            begin
                
                INSERT INTO @CustomerChargebackCodeFields (CustomerChargebackEntryID, ChargebackPIN, Description, Name, CustomerChargebackCodeFieldID, value)

              (SELECT @CustomerChargebackEntryID, @ChargebackPIN, @Description, @Name,
                    f.CustomerChargebackCodeFieldID, FieldValue1.Value from (select *
	            FROM CustomerChargebackEntryFieldValue 
	            WHERE CustomerChargebackEntryID = @CustomerChargebackEntryID) FieldValue1
	            right JOIN CustomerChargebackCodeField f
	            ON f.CustomerChargebackCodeFieldID=FieldValue1.CustomerChargebackCodeFieldID
	            ) order by [Order]
                
                FETCH NEXT FROM CustomerChargebackEntry_Cursor into @CustomerChargebackEntryID,@ChargebackPIN,@Description,@Name;

		    END;
		    CLOSE CustomerChargebackEntry_Cursor;
		    DEALLOCATE CustomerChargebackEntry_Cursor;

            select * from @CustomerChargebackCodeFields";

			// Without a connection flag only the entry columns are returned, one row per entry,
			// with no field values.
			if (!isConnected)
			{
				query = @"SELECT CustomerChargebackEntryID,ChargebackPIN,Description,Name FROM CustomerChargebackEntry order by Name;";
			}
			// The reader is returned open; the caller must close it to release its connection.
			return SqlHelper.ExecuteReader (Dsn,
				CommandType.Text,
				query);
		}

		/// <summary>
		/// Assigns the customerchargebackCode to user.
		/// </summary>
		/// <param name="customerChargebackCodeID">The customerchargebackCode id.</param>
		/// <param name="userID">The user id.</param>
		/// <returns></returns>
		public bool AssignCustomer (Guid customerChargebackCodeID, Guid userID)
		{
			bool bRetVal = true;

			SqlConnection connection = new SqlConnection (Dsn);
			SqlCommand command =
				new SqlCommand ("CustomerChargebackEntry_AssignToUser", connection);
			// With a Guid value this Add resolves to the (string, object) overload, and the type
			// is inferred from the value.
			command.Parameters.Add ("@CustomerChargebackCodeID", customerChargebackCodeID);
			command.Parameters.Add ("@UserID", userID);

			command.CommandTimeout = 90;
			command.CommandType = CommandType.StoredProcedure;

			command.Connection.Open ();
			try
			{
				command.ExecuteNonQuery ();
			}
			catch (SqlException)
			{
				bRetVal = false;
			}
			finally
			{
				command.Connection.Close ();
			}

			return bRetVal;
		}

		public bool UnassignCustomer (Guid customerChargebackCodeID, Guid userID)
		{
			bool bRetVal = true;

			SqlConnection connection = new SqlConnection (Dsn);
			SqlCommand command =
				new SqlCommand ("CustomerChargebackEntry_UnassignToUser", connection);
			command.Parameters.Add ("@CustomerChargebackCodeID", customerChargebackCodeID);
			command.Parameters.Add ("@UserID", userID);

			command.CommandTimeout = 90;
			command.CommandType = CommandType.StoredProcedure;

			command.Connection.Open ();
			try
			{
				command.ExecuteNonQuery ();
			}
			catch (SqlException)
			{
				bRetVal = false;
			}
			finally
			{
				command.Connection.Close ();
			}

			return bRetVal;
		}

		/// <summary>
		/// This removes every code assignment for the customer. It always returns true; a failure
		/// throws instead of returning false.
		/// </summary>
		public bool UnassignCustomer (Guid userID)
		{
			string deleteCustomer = @" DELETE [dbo].[CustomerChargebackEntryXref] WHERE ( 
		        [CustomerChargebackEntryXref].[CustomerID] = @UserID)";

			using (SqlConnection connection = new SqlConnection (Dsn))
			using (SqlCommand command = new SqlCommand (deleteCustomer, connection))
			{

				command.CommandTimeout = 90;
				command.CommandType = CommandType.Text;

				command.Parameters.AddWithValue ("@UserID", userID);

				command.Connection.Open ();

				// If ExecuteNonQuery throws, the Close below is skipped; the using block still
				// disposes the connection.
				command.ExecuteNonQuery ();
				command.Connection.Close ();
			}
			return true;
		}

		/// <summary>
		/// Determines whether this [customerchargebackCode] is assigned to customer.
		/// </summary>
		/// <param name="customerChargebackCodeID">The customerchargebackCode id.</param>
		/// <param name="userID">The customer id.</param>
		/// <returns>
		/// 	<c>true</c> if the specified customerchargebackCode is assigned to user; otherwise, <c>false</c>.
		/// </returns>
		public bool IsAssignedToCustomer (Guid customerChargebackCodeID, Guid userID)
		{
			SqlConnection connection = new SqlConnection (Dsn);
			SqlCommand command =
				new SqlCommand ("CustomerChargebackEntry_IsAssignedToUser", connection);
			command.Parameters.Add ("@CustomerChargebackEntryID", customerChargebackCodeID);
			command.Parameters.Add ("@UserID", userID);

			SqlParameter param = new SqlParameter ();
			param.Direction = ParameterDirection.Output;
			param.ParameterName = "@retval";
			param.SqlDbType = SqlDbType.Bit;
			param.Value = false;
			command.Parameters.Add (param);

			command.CommandTimeout = 90;
			command.CommandType = CommandType.StoredProcedure;

			command.Connection.Open ();
			try
			{
				command.ExecuteNonQuery ();
			}
			finally
			{
				command.Connection.Close ();
			}
			// The output bit is read after the connection closes; a DBNull result makes this cast
			// throw.
			return (bool)param.Value;
		}


		/// <summary>
		/// Determines whether any customerchargebackCode exists.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if any customerchargebackCode exists; otherwise, <c>false</c>.
		/// </returns>
		public bool ExistsAny ()
		{
			SqlConnection connection = new SqlConnection (Dsn);
			SqlCommand command =
				new SqlCommand ("CustomerChargebackEntry_ExistsAny", connection);

			SqlParameter param = new SqlParameter ();
			param.Direction = ParameterDirection.Output;
			param.ParameterName = "@retval";
			param.SqlDbType = SqlDbType.Bit;
			param.Value = false;
			command.Parameters.Add (param);

			command.CommandTimeout = 90;
			command.CommandType = CommandType.StoredProcedure;

			command.Connection.Open ();
			try
			{
				command.ExecuteNonQuery ();
			}
			finally
			{
				command.Connection.Close ();
			}
			return (bool)param.Value;
		}

		/// <summary>
		/// Determines whether this customerchargebackCode exists.
		/// </summary>
		/// <param name="chargebackPIN">Chargeback code</param>
		/// <returns>
		/// 	<c>true</c> if this customerchargebackCode exists; otherwise, <c>false</c>.
		/// </returns>
		public bool Exists (string chargebackPIN)
		{
			SqlConnection connection = new SqlConnection (Dsn);
			SqlCommand command =
				new SqlCommand ("CustomerChargebackEntry_Exists", connection);
			command.Parameters.Add ("@ChargebackPIN", (SqlString)chargebackPIN);

			SqlParameter param = new SqlParameter ();
			param.Direction = ParameterDirection.Output;
			param.ParameterName = "@retval";
			param.SqlDbType = SqlDbType.Bit;
			param.Value = false;
			command.Parameters.Add (param);

			command.CommandTimeout = 90;
			command.CommandType = CommandType.StoredProcedure;

			command.Connection.Open ();
			try
			{
				command.ExecuteNonQuery ();
			}
			finally
			{
				command.Connection.Close ();
			}
			return (bool)param.Value;
		}

		/// <summary>
		/// Determines whether this customerchargebackCode name exists.
		/// </summary>
		/// <param name="chargeBackName">Chargeback Code Name</param>
		/// <returns>
		/// 	<c>true</c> if this customerchargebackCode exists; otherwise, <c>false</c>.
		/// </returns>
		public bool NameExists (string chargeBackName)
		{
			SqlConnection connection = new SqlConnection (Dsn);
			SqlCommand command =
				new SqlCommand ("CustomerChargebackEntry_NameExists", connection);
			command.Parameters.Add ("@ChargeBackName", (SqlString)chargeBackName);

			SqlParameter param = new SqlParameter ();
			param.Direction = ParameterDirection.Output;
			param.ParameterName = "@retval";
			param.SqlDbType = SqlDbType.Bit;
			param.Value = false;
			command.Parameters.Add (param);

			// No timeout is set here, so the 30 second default applies.
			command.CommandType = CommandType.StoredProcedure;

			command.Connection.Open ();
			try
			{
				command.ExecuteNonQuery ();
			}
			finally
			{
				command.Connection.Close ();
			}
			return (bool)param.Value;
		}

		/// <summary>
		/// Returns true and the first matching ID when a row is found; otherwise Id is Guid.Empty
		/// and the result is false.
		/// </summary>
		public bool GetIDByName (string chargebackName, out Guid Id)
		{
			bool bRetVal = false;
			SqlConnection connection = new SqlConnection (Dsn);
			SqlCommand command =
				new SqlCommand ("CustomerChargebackEntry_GetIDByName", connection);

			command.CommandType = CommandType.StoredProcedure;
			command.Parameters.Add ("@ChargebackName", chargebackName);

			command.Connection.Open ();

			try
			{
				using (SqlDataReader re = command.ExecuteReader ())
				{
					if (re.Read ())
					{
						// A DBNull in the first column makes this cast throw.
						Id = (Guid)re[0];
						bRetVal = true;
					}
					else
					{
						Id = Guid.Empty;
					}
					// This extra Read moves past a second row, if any; Id is already set.
					re.Read ();
				}
			}
			finally
			{
				command.Connection.Close ();
			}

			return bRetVal;
		}


		/// <summary>
		/// Gets the  customerchargebackCode ID.
		/// </summary>
		/// <param name="chargebackPIN">ChargebackCode.</param>
		/// <param name="Id">The Id.</param>
		/// <returns>
		/// 	<c>true</c> if this customerchargebackCode exists; otherwise, <c>false</c>.
		/// </returns>
		public bool GetID (string chargebackPIN, out Guid Id)
		{
			bool bRetVal = false;
			SqlConnection connection = new SqlConnection (Dsn);
			SqlCommand command =
				new SqlCommand ("CustomerChargebackEntry_GetIDByPIN", connection);

			command.CommandTimeout = 30;
			command.CommandType = CommandType.StoredProcedure;
			command.Parameters.Add ("@ChargebackPIN", chargebackPIN);

			command.Connection.Open ();

			try
			{
				using (SqlDataReader re = command.ExecuteReader ())
				{
					if (re.Read ())
					{
						Id = (Guid)re[0];
						bRetVal = true;
					}
					else
					{
						Id = Guid.Empty;
					}
					re.Read ();
				}
			}
			finally
			{
				command.Connection.Close ();
			}

			return bRetVal;
		}

		/// <summary>
		/// Adds the specified customer chargebackcode.
		/// </summary>
		/// <param name="data">The customerchargebackCode data.</param>
		/// <returns></returns>
		public Guid Add (CustomerChargebackCodeData data)
		{
			// create an id
			System.Guid customerChargebackCodeID = System.Guid.NewGuid ();
			using (SqlConnection connection = new SqlConnection (Dsn))
			{

				// add the customer chargebackCode data
				SqlCommand command = new SqlCommand ("CustomerChargebackEntry_Add", connection);

				SqlParameter param = new SqlParameter (
					"@ChargebackName",
					System.Data.SqlDbType.NVarChar);
				// IsNullable is metadata only; a null Name is not rejected here, and ADO.NET fails
				// for a parameter whose Value is null.
				param.IsNullable = false;
				param.Value = data.Name;
				command.Parameters.Add (param);

				param = new SqlParameter (
					"@ChargebackPIN",
					System.Data.SqlDbType.NVarChar);
				param.IsNullable = false;
				param.Value = data.PIN;
				command.Parameters.Add (param);

				param = new SqlParameter (
					"@Description",
					System.Data.SqlDbType.NVarChar);
				param.IsNullable = true;
				// An empty description is stored as NULL, so it reads back as unset.
				if (string.IsNullOrEmpty (data.Description))
				{
					param.Value = System.DBNull.Value;
				}
				else
				{
					param.Value = data.Description;
				}
				command.Parameters.Add (param);

				param = new SqlParameter ("@CustomerChargebackEntryID", System.Data.SqlDbType.UniqueIdentifier);
				param.Value = customerChargebackCodeID;
				command.Parameters.Add (param);

				command.CommandTimeout = 30;
				command.CommandType = CommandType.StoredProcedure;

				command.Connection.Open ();
				command.ExecuteNonQuery ();
			}
			return customerChargebackCodeID;
		}

		/// <summary>
		/// Sets the specified customer chargebackCode data.
		/// </summary>
		/// <param name="customerChargebackCodeID">The customerchargebackCode id.</param>
		/// <param name="data">The customerchargebackCode data.</param>
		public void SetData (Guid customerChargebackCodeID, CustomerChargebackCodeData data)
		{
			using (SqlConnection connection = new SqlConnection (Dsn))
			{

				SqlCommand command = new SqlCommand ("CustomerChargebackEntry_Update", connection);

				SqlParameter param = new SqlParameter (
					"@ChargebackName",
					System.Data.SqlDbType.NVarChar);
				param.IsNullable = false;
				param.Value = data.Name;
				command.Parameters.Add (param);

				param = new SqlParameter (
					"@ChargebackPIN",
					System.Data.SqlDbType.NVarChar);
				param.IsNullable = false;
				param.Value = data.PIN;
				command.Parameters.Add (param);

				param = new SqlParameter (
					"@Description",
					System.Data.SqlDbType.NVarChar);
				param.IsNullable = true;
				// An empty description is stored as NULL, the same as in Add.
				if (string.IsNullOrEmpty (data.Description))
				{
					param.Value = System.DBNull.Value;
				}
				else
				{
					param.Value = data.Description;
				}
				command.Parameters.Add (param);

				param = new SqlParameter ("@ID", System.Data.SqlDbType.UniqueIdentifier);
				param.Value = customerChargebackCodeID;
				command.Parameters.Add (param);

				command.CommandTimeout = 30;
				command.CommandType = CommandType.StoredProcedure;

				command.Connection.Open ();
				command.ExecuteNonQuery ();
			}
		}

		/// <summary>
		/// Gets the customer chargebackCode by customer id.
		/// </summary>
		/// <param name="customerId">The customer id.</param>
		/// <returns></returns>
		public System.Collections.Generic.List<string> GetChargebackCodesByCustomerList (string customerId)
		{
			System.Collections.Generic.List<string> chargebackCodeList = new System.Collections.Generic.List<string> ();
			using (SqlConnection connection = new SqlConnection (Dsn))
			{
				// The customer id is passed as a string; the procedure does its own conversion.
				SqlCommand command = new SqlCommand ("GetChargeBackCodeByCustomer", connection)
				{
					CommandType = CommandType.StoredProcedure,
					Parameters =
					{
						{ "@CustomerId", customerId }
					}
				};
				command.Connection.Open ();

				// CloseConnection releases the connection when the reader closes; the using on the
				// connection covers the same path.
				using (IDataReader reader = command.ExecuteReader (CommandBehavior.CloseConnection))
				{
					while (reader.Read ())
					{
						// A DBNull value becomes an empty string through ToString.
						chargebackCodeList.Add (reader[0].ToString ());
					}
				}
			}
			return chargebackCodeList;
		}

		/// <summary>
		/// Check chargeBack code exists or not
		/// </summary>
		/// <param name="chargebackTable"></param>
		/// <returns></returns>
		public DataTable CheckChargebackCodeNameExist (DataTable chargebackTable)
		{
			var ds = new DataSet ();
			// A DataTable can belong to only one DataSet, so a table that already belongs to
			// another DataSet makes this Add throw.
			ds.Tables.Add (chargebackTable);
			using (var dbConnection = new SqlConnection (Dsn))
			{
				SqlCommand dbCommand = new SqlCommand ("CheckChargeBackNameAndPinExist", dbConnection);
				dbCommand.CommandType = CommandType.StoredProcedure;
				// The fourth argument maps the parameter to a source column, so each row's CBNAME
				// value is bound at update time; the table must have CBNAME, CBPIN and CBERROR
				// columns.
				SqlParameter chargebackName = new SqlParameter ("@P_CBNAME", SqlDbType.VarChar, 200, "CBNAME");
				dbCommand.Parameters.Add (chargebackName);
				chargebackName = new SqlParameter ("@P_CBPIN", SqlDbType.VarChar, 200, "CBPIN");
				dbCommand.Parameters.Add (chargebackName);
				chargebackName = new SqlParameter ("@P_CBRESULT", SqlDbType.VarChar, 200, "CBERROR");
				chargebackName.Direction = ParameterDirection.Output;
				dbCommand.Parameters.Add (chargebackName);
				dbCommand.Connection.Open ();

				// The select text is never executed; only InsertCommand runs, because Update sends
				// each row in the Added state to it. Rows already Unchanged or Modified are
				// skipped, so the caller must pass freshly added rows for every one of them to be
				// checked.
				var adapter = new SqlDataAdapter ("select * from CustomerChargebackEntry", dbConnection);
				adapter.InsertCommand = dbCommand;
				// After each row runs, the @P_CBRESULT output value is copied back into that row's
				// CBERROR column, which is how the caller reads the per-row result from the
				// returned table.
				adapter.InsertCommand.UpdatedRowSource = UpdateRowSource.OutputParameters;
				// Up to 50 rows are sent to the server per round trip; the procedure still runs
				// once per row.
				adapter.UpdateBatchSize = 50;
				adapter.Update (chargebackTable);
			}
			return chargebackTable;
		}
	}
}
