using System;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text;
using System.Xml;
 
namespace Obrefen.DeviceManagement.Data.CustomerChargeback{
	[Serializable()]
	[DataContract(Name="_DataCustomerChargebackEntryXref")]
    [XmlRoot("CustomerChargebackEntryXref")]
	public class  CustomerChargebackEntryXref: ICustomerChargebackEntryXref{
		[DataMember]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

		protected  bool _Changed;
		/// <summary>
		/// Stays true until a row is read from the database; lookups that find no row return an
		/// object with this still set.
		/// </summary>
		protected     bool	_IsNew =  true;
		
		protected Guid 	_CustomerID;
		[DataMember]
		[XmlAttribute()]

		public virtual Guid  CustomerID
		{
			get {return _CustomerID;}
			set
			{
				// Once set, _Changed stays true; setting a property back to its old value does not
				// clear it.
				_Changed = _Changed || (!value.Equals(_CustomerID));
				_CustomerID = value;
			}
		}
		
		protected Guid 	_CustomerChargebackEntryID;
		[DataMember]
		[XmlAttribute()]

		public virtual Guid  CustomerChargebackEntryID
		{
			get {return _CustomerChargebackEntryID;}
			set
			{
				_Changed = _Changed || (!value.Equals(_CustomerChargebackEntryID));
				_CustomerChargebackEntryID = value;
			}
		}
		
		protected static System.Xml.Serialization.XmlSerializer CustomerChargebackEntryXrefSerializer;
        
	    public CustomerChargebackEntryXref(){
		}
		
		public CustomerChargebackEntryXref(Guid customerid, Guid customerchargebackentryid){
			this._CustomerID = customerid;
			this._CustomerChargebackEntryID = customerchargebackentryid;
			
			// Looks up the row at once; when none exists the IDs given stay in place and IsNew
			// stays true.
			LoadFromDB();
		}
		
		protected virtual void LoadFromDB(){
			CustomerChargebackEntryXref tmp = GetByIdentities(this._CustomerID, this._CustomerChargebackEntryID);
            // Fields are copied from the loaded object because a constructor cannot replace the
            // instance it is building.
            this._IsNew = tmp.IsNew;
			this._CustomerID = tmp._CustomerID;
			this._CustomerChargebackEntryID = tmp._CustomerChargebackEntryID;
			this._Changed = tmp._Changed;
			
		}
		
		/// <summary>
		/// A NULL column leaves that ID at Guid.Empty. IsNew is left true here; callers that read
		/// from the database set it to false.
		/// </summary>
		protected internal static CustomerChargebackEntryXref SetFromDataReader(IDataReader dr){
			CustomerChargebackEntryXref tmp = new CustomerChargebackEntryXref();
			if (dr["CustomerID"] != System.DBNull.Value)
			{
				tmp._CustomerID = (System.Guid)dr["CustomerID"];
			}
       		if (dr["CustomerChargebackEntryID"] != System.DBNull.Value)
			{
				tmp._CustomerChargebackEntryID = (System.Guid)dr["CustomerChargebackEntryID"];
			}
       		
			return tmp;
		}
		
		public virtual void Save(){
		    // Only writes when a property setter saw a different value; a new object built with
		    // its defaults has _Changed false and is not saved.
		    if(_Changed ){
			 	SaveToDB(this);
			}
		}
		
		protected internal static void SaveToDB(CustomerChargebackEntryXref customerchargebackentryxref){

            System.Data.Common.DbProviderFactory dbFactory = Obrefen.DeviceManagement.Data.DBManager.Instance.ProviderFactory;
            string connectionString = Obrefen.DeviceManagement.Data.DBManager.Instance.ConnectionString;
            bool recordExist = false;
            // The compact embedded database cannot run the IF EXISTS batch used for other
            // providers, so a separate COUNT query decides first between INSERT and UPDATE.
            if (dbFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                using (IDbConnection connection = dbFactory.CreateConnection())
                {
                    connection.ConnectionString = connectionString;
                    using (IDbCommand cmd = connection.CreateCommand())
                    {
                        cmd.CommandText = "select COUNT(CustomerID) As CNT from [CustomerChargebackEntryXref] where CustomerID = @CustomerID and CustomerChargebackEntryID = @CustomerChargebackEntryID";
                        cmd.CommandType = CommandType.Text;
                        IDbDataParameter param;
                        param = cmd.CreateParameter();
                        param.ParameterName = "@CustomerID";
                        param.Value = customerchargebackentryxref.CustomerID;
                        cmd.Parameters.Add(param);
                        param = cmd.CreateParameter();
                        param.ParameterName = "@CustomerChargebackEntryID";
                        param.Value = customerchargebackentryxref.CustomerChargebackEntryID;
                        cmd.Parameters.Add(param);
                        cmd.Connection.Open();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                if (Convert.ToInt32(dr["CNT"]) > 0)
                                {
                                    recordExist = true;
                                }
                            }
                        }
                        cmd.Connection.Close();
                    }
                }
            }

            StringBuilder insert_sql = new StringBuilder();
            StringBuilder update_sql = new StringBuilder();
            StringBuilder sql = new StringBuilder();
            insert_sql.AppendLine("INSERT INTO [CustomerChargebackEntryXref] (");
            insert_sql.AppendLine("CustomerID,");
            insert_sql.AppendLine("CustomerChargebackEntryID");
            insert_sql.AppendLine(") values (");
            insert_sql.AppendLine("@CustomerID,");
            insert_sql.AppendLine("@CustomerChargebackEntryID");
            insert_sql.AppendLine(")");


            update_sql.AppendLine("UPDATE [CustomerChargebackEntryXref] SET ");
            update_sql.AppendLine("CustomerID = @CustomerID,");
            update_sql.AppendLine("CustomerChargebackEntryID = @CustomerChargebackEntryID");
            update_sql.AppendLine("WHERE");
            // The WHERE uses the same values as the SET, so an existing row keeps its keys and the
            // update only confirms it is there.
            update_sql.AppendLine("CustomerID = @CustomerID and ");
            update_sql.AppendLine("CustomerChargebackEntryID = @CustomerChargebackEntryID");


            if (dbFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                if (recordExist)
                {
                    sql.AppendLine(update_sql.ToString());
                }
                else
                {
                    sql.AppendLine(insert_sql.ToString());
                }
            }
            else
            {
                // For other providers the existence check and the write happen in one batch, which
                // takes one round trip instead of two.
                sql.AppendLine("if not exists(select CustomerID from [CustomerChargebackEntryXref] where CustomerID = @CustomerID and CustomerChargebackEntryID = @CustomerChargebackEntryID)");
                sql.AppendLine("BEGIN");
                sql.AppendLine(insert_sql.ToString());
                sql.AppendLine("END");

                sql.AppendLine("ELSE");
                sql.AppendLine("BEGIN");
                sql.AppendLine(update_sql.ToString());
                sql.AppendLine("END");
            }

            string strsql = "";

            // The batch text is passed through this helper before it is run; the command executes
            // its output, not the text built above.
            SecurityCommonDMData.FormatString(out strsql, sql.ToString());


            using (IDbConnection connection = dbFactory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                using (IDbCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = strsql;
                    cmd.CommandType = CommandType.Text;
                    IDbDataParameter param;
                    param = cmd.CreateParameter();
                    param.ParameterName = "@CustomerID";
                    param.Value = customerchargebackentryxref.CustomerID;
                    cmd.Parameters.Add(param);
                    param = cmd.CreateParameter();
                    param.ParameterName = "@CustomerChargebackEntryID";
                    param.Value = customerchargebackentryxref.CustomerChargebackEntryID;
                    cmd.Parameters.Add(param);
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
		}

        public static void BulkSave(List<ICustomerChargebackEntryXref> iCustomerChargebackEntryXrefList, bool isUpdate)
        {
            if (isUpdate)
            {
                List<ICustomerChargebackEntryXref> newList = new List<ICustomerChargebackEntryXref>();

                foreach (ICustomerChargebackEntryXref chargebackItem in iCustomerChargebackEntryXrefList)
                {
                    newList.Add(chargebackItem);

                    // Each batch is at most 1000 items, so the XML parameter and the OPENXML work
                    // stay bounded; 2500 items go as 1000, 1000 and 500.
                    if (newList.Count >= 1000)
                    {
                        DoBulkSave(newList, true);
                        newList.Clear();
                    }
                }
                // Sends the leftover items when the count is not a multiple of 1000; an empty
                // input list sends nothing.
                if (newList.Count > 0)
                {
                    DoBulkSave(newList, true);
                }

            }
            else
            {
                // The whole list goes through bulk copy in one call; SqlBulkCopy itself commits it
                // in batches of 1000 rows. Existing rows are not checked, so this path is only for
                // rows not yet stored.
                DoBulkSave(iCustomerChargebackEntryXrefList, false);
            }
        }


        private static void DoBulkSave(List<ICustomerChargebackEntryXref> iCustomerChargebackEntryXrefList, bool isUpdate)
        {
            if (isUpdate)
            {
                List<CustomerChargebackEntryXref> customerchargebackentryxreflist = new List<CustomerChargebackEntryXref>();

                foreach (ICustomerChargebackEntryXref entryXref in iCustomerChargebackEntryXrefList)
                {
                    CustomerChargebackEntryXref customerChargebackEntryXref = new CustomerChargebackEntryXref();
                    // Copies every readable and writable property of the interface into a concrete
                    // instance, because the serializer is built for
                    // List<CustomerChargebackEntryXref> and cannot write other implementations.
                    foreach (System.Reflection.PropertyInfo pi in typeof(ICustomerChargebackEntryXref).GetProperties())
                    {
                        //check only the properties for which both get and set methods are public            
                        if (pi.CanRead && pi.CanWrite)
                        {
                            pi.SetValue(customerChargebackEntryXref, pi.GetValue(entryXref, null), null);
                        }
                    }
                    customerchargebackentryxreflist.Add(customerChargebackEntryXref);
                }

                System.Data.Common.DbProviderFactory dbFactory = Obrefen.DeviceManagement.Data.DBManager.Instance.ProviderFactory;
                string connectionString = Obrefen.DeviceManagement.Data.DBManager.Instance.ConnectionString;

                StringBuilder sql = new StringBuilder();
                StringBuilder update_sql = new StringBuilder();
                StringBuilder insert_sql = new StringBuilder();
                StringBuilder dataItems = new StringBuilder();

                // Runs before the update and the insert in one batch; a failure in one statement
                // then does not roll back the whole batch.
                sql.AppendLine("SET XACT_ABORT OFF");

                sql.AppendLine("DECLARE @hDoc int");
                sql.AppendLine("exec sp_xml_preparedocument @hDoc OUTPUT,@XMLData");

                update_sql.AppendLine("Update [CustomerChargebackEntryXref] ");
                update_sql.AppendLine("SET ");
                update_sql.AppendLine("[CustomerChargebackEntryXref].[CustomerID] = xmlCustomerChargebackEntryXref.CustomerID,");
                update_sql.AppendLine("[CustomerChargebackEntryXref].[CustomerChargebackEntryID] = xmlCustomerChargebackEntryXref.CustomerChargebackEntryID");
                // The path must match the element names XmlSerializer writes for
                // List<CustomerChargebackEntryXref> with the XmlRoot name of this class; flag 1
                // reads the values from attributes, which is how both ID properties are
                // serialized.
                update_sql.AppendLine("FROM OPENXML(@hDoc, 'ArrayOfCustomerChargebackEntryXref/CustomerChargebackEntryXref',1)");
                update_sql.AppendLine("WITH (");
                update_sql.AppendLine("CustomerID uniqueidentifier,");
                update_sql.AppendLine("CustomerChargebackEntryID uniqueidentifier");
                update_sql.AppendLine(") xmlCustomerChargebackEntryXref");
                // Rows are matched on both CustomerID and CustomerChargebackEntryID.
                update_sql.AppendLine("WHERE [CustomerChargebackEntryXref].[CustomerID] = xmlCustomerChargebackEntryXref.CustomerID");
                update_sql.AppendLine("AND [CustomerChargebackEntryXref].[CustomerChargebackEntryID] = xmlCustomerChargebackEntryXref.CustomerChargebackEntryID");

                sql.AppendLine(update_sql.ToString());

                insert_sql.AppendLine("Insert Into [CustomerChargebackEntryXref] (");
                insert_sql.AppendLine("CustomerID,");
                insert_sql.AppendLine("CustomerChargebackEntryID");
                insert_sql.AppendLine(")");
                insert_sql.AppendLine("SELECT");
                insert_sql.AppendLine("CustomerID,");
                insert_sql.AppendLine("CustomerChargebackEntryID");
                insert_sql.AppendLine("FROM OPENXML (@hDoc, 'ArrayOfCustomerChargebackEntryXref/CustomerChargebackEntryXref',1)");
                insert_sql.AppendLine("WITH (");
                insert_sql.AppendLine("CustomerID uniqueidentifier,");
                insert_sql.AppendLine("CustomerChargebackEntryID uniqueidentifier");
                insert_sql.AppendLine(") xmlCustomerChargebackEntryXref");
                // Rows whose CustomerID and CustomerChargebackEntryID pair already appears in the
                // table are skipped.
                insert_sql.AppendLine("WHERE NOT EXISTS (Select 1 from [CustomerChargebackEntryXref] where [CustomerChargebackEntryXref].[CustomerID] = xmlCustomerChargebackEntryXref.CustomerID and [CustomerChargebackEntryXref].[CustomerChargebackEntryID] = xmlCustomerChargebackEntryXref.CustomerChargebackEntryID)");

                sql.AppendLine(insert_sql.ToString());

                // Releases the parsed document held by the server; it only runs if every statement
                // above it completes.
                sql.AppendLine("EXEC sp_xml_removedocument @hDoc");



                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;
                // The XML is sent as a string parameter, so no declaration is written ahead of the
                // root element.
                settings.OmitXmlDeclaration = true;

                // The serializer is created once and kept in a static field, since building an
                // XmlSerializer for a type costs time; two threads arriving first may each build
                // one.
                if (CustomerChargebackEntryXrefSerializer == null)
                {
                    CustomerChargebackEntryXrefSerializer = new System.Xml.Serialization.XmlSerializer(typeof(List<CustomerChargebackEntryXref>));
                }
                using (XmlWriter writer = XmlWriter.Create(dataItems, settings))
                {
                    CustomerChargebackEntryXrefSerializer.Serialize(writer, customerchargebackentryxreflist);
                    writer.Flush();
                    writer.Close();
                }

                string strsql = "";

                SecurityCommonDMData.FormatString(out strsql, sql.ToString());

                using (IDbConnection connection = dbFactory.CreateConnection())
                {
                    connection.ConnectionString = connectionString;
                    using (IDbCommand cmd = connection.CreateCommand())
                    {
                        cmd.CommandText = strsql;
                        cmd.CommandType = CommandType.Text;
                        IDbDataParameter param;

                        param = cmd.CreateParameter();
                        param.ParameterName = "@XMLData";
                        param.Value = dataItems.ToString();
                        cmd.Parameters.Add(param);

                        cmd.Connection.Open();
                        cmd.ExecuteNonQuery();
                        cmd.Connection.Close();
                    }
                }
            }
            else
            {
                string strConnection = Obrefen.DeviceManagement.Data.DBManager.Instance.ConnectionString;
                CustomerChargebackEntryXref customerchargebackentryxref = new CustomerChargebackEntryXref();
                using (DataTable dt = new DataTable())
                {
                    DataColumn dc = new DataColumn();
                    dc.DataType = customerchargebackentryxref.CustomerID.GetType();
                    dc.ColumnName = "CustomerID";
                    dt.Columns.Add(dc);
                    dc = new DataColumn();
                    dc.DataType = customerchargebackentryxref.CustomerChargebackEntryID.GetType();
                    dc.ColumnName = "CustomerChargebackEntryID";
                    dt.Columns.Add(dc);
                    

                    foreach (ICustomerChargebackEntryXref xref in iCustomerChargebackEntryXrefList)
                    {
                        DataRow newRow = dt.NewRow();
                        newRow["CustomerID"] = xref.CustomerID;
                        newRow["CustomerChargebackEntryID"] = xref.CustomerChargebackEntryID;
                        dt.Rows.Add(newRow);
                    }
                    // SqlBulkCopy is tied to SQL Server and uses the connection string directly,
                    // not the configured provider factory.
                    using (System.Data.SqlClient.SqlBulkCopy bulk = new System.Data.SqlClient.SqlBulkCopy(strConnection))
                    {
                        foreach (DataColumn dataColumn in dt.Columns)
                        {
                            // Columns are mapped by name, so the DataTable column names must equal
                            // the table's column names.
                            bulk.ColumnMappings.Add(dataColumn.ColumnName, dataColumn.ColumnName);
                        }
                        bulk.DestinationTableName = "[CustomerChargebackEntryXref]";
                        bulk.BatchSize = 1000;
                        bulk.WriteToServer(dt);
                        bulk.Close();
                    }
                }
            }
        }
        
        
		public static List<CustomerChargebackEntryXref> ListAll(){
			List<CustomerChargebackEntryXref> customerchargebackentryxreflist = new List<CustomerChargebackEntryXref>();

            System.Data.Common.DbProviderFactory dbFactory = Obrefen.DeviceManagement.Data.DBManager.Instance.ProviderFactory;
            string connectionString = Obrefen.DeviceManagement.Data.DBManager.Instance.ConnectionString;
            using (IDbConnection connection = dbFactory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                using (IDbCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = "select * from [CustomerChargebackEntryXref]";
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection.Open();
                    using (IDataReader dr1 = cmd.ExecuteReader())
                    {
                        while (dr1.Read())
                        {
                            CustomerChargebackEntryXref tmp = SetFromDataReader(dr1);
                            // Rows read here are marked as stored so callers can tell them from
                            // objects made in memory.
                            tmp._IsNew = false;
                            customerchargebackentryxreflist.Add(tmp);
                        }
                    }
                    cmd.Connection.Close();
                }
            }
			return customerchargebackentryxreflist;
		}

        
        /// <summary>
        /// Returns an empty list when the customer has no links.
        /// </summary>
        public static List<CustomerChargebackEntryXref> GetListByCustomerID(Guid customerid){
       		List<CustomerChargebackEntryXref> customerchargebackentryxreflist = new List<CustomerChargebackEntryXref>();

            System.Data.Common.DbProviderFactory dbFactory = Obrefen.DeviceManagement.Data.DBManager.Instance.ProviderFactory;
            string connectionString = Obrefen.DeviceManagement.Data.DBManager.Instance.ConnectionString;
            using (IDbConnection connection = dbFactory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                using (IDbCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = "select * from [CustomerChargebackEntryXref] where CustomerID = @CustomerID";
                    IDbDataParameter param;
                    param = cmd.CreateParameter();
                    param.ParameterName = "@CustomerID"; param.Value = customerid;
                    cmd.Parameters.Add(param);
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection.Open();
                    using (IDataReader dr1 = cmd.ExecuteReader())
                    {
                        while (dr1.Read())
                        {
                            CustomerChargebackEntryXref tmp = SetFromDataReader(dr1);
                            tmp._IsNew = false;
                            customerchargebackentryxreflist.Add(tmp);
                        }
                    }
                    cmd.Connection.Close();
                }
            }

			return customerchargebackentryxreflist;
		}

        /// <summary>
        /// When no row matches, the returned object carries the given IDs with IsNew true; its
        /// properties were set through the setters, so _Changed is true and Save would write it.
        /// </summary>
        public static CustomerChargebackEntryXref GetByIdentities(Guid customerid, Guid customerchargebackentryid){
            System.Data.Common.DbProviderFactory dbFactory = Obrefen.DeviceManagement.Data.DBManager.Instance.ProviderFactory;
            string connectionString = Obrefen.DeviceManagement.Data.DBManager.Instance.ConnectionString;
            CustomerChargebackEntryXref tmp = new CustomerChargebackEntryXref();
            tmp.CustomerID = customerid;
            tmp.CustomerChargebackEntryID = customerchargebackentryid;
            using (IDbConnection connection = dbFactory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                using (IDbCommand cmd = connection.CreateCommand())
                {

                    cmd.CommandText = "select * from [CustomerChargebackEntryXref] where CustomerID = @CustomerID and CustomerChargebackEntryID = @CustomerChargebackEntryID";
                    cmd.CommandType = CommandType.Text;
                    IDbDataParameter param;
                    param = cmd.CreateParameter();
                    param.ParameterName = "@CustomerID"; param.Value = customerid;
                    cmd.Parameters.Add(param);
                    param = cmd.CreateParameter();
                    param.ParameterName = "@CustomerChargebackEntryID"; param.Value = customerchargebackentryid;
                    cmd.Parameters.Add(param);

                    cmd.Connection.Open();
                    using (IDataReader dr1 = cmd.ExecuteReader())
                    {
                        // Should several rows match, the last one read is returned.
                        while (dr1.Read())
                        {
                            tmp = SetFromDataReader(dr1);
                            tmp._IsNew = false;
                        }
                    }
                    cmd.Connection.Close();
                }
            }
			return tmp;
		}
		
        /// <summary>
        /// Returns only the last matching row when more than one customer is linked to this entry;
        /// with none, CustomerID is Guid.Empty and IsNew stays true.
        /// </summary>
        public static CustomerChargebackEntryXref GetByCustomerChargebackEntryID(Guid customerchargebackentryid)
        {
            System.Data.Common.DbProviderFactory dbFactory = Obrefen.DeviceManagement.Data.DBManager.Instance.ProviderFactory;
            string connectionString = Obrefen.DeviceManagement.Data.DBManager.Instance.ConnectionString;
            CustomerChargebackEntryXref tmp = new CustomerChargebackEntryXref();
            tmp.CustomerChargebackEntryID = customerchargebackentryid;
            using (IDbConnection connection = dbFactory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                using (IDbCommand cmd = connection.CreateCommand())
                {

                    cmd.CommandText = "select * from [CustomerChargebackEntryXref] where CustomerChargebackEntryID = @CustomerChargebackEntryID";
                    cmd.CommandType = CommandType.Text;
                    IDbDataParameter param;
                    param = cmd.CreateParameter();
                    param.ParameterName = "@CustomerChargebackEntryID"; param.Value = customerchargebackentryid;
                    cmd.Parameters.Add(param);

                    cmd.Connection.Open();
                    using (IDataReader dr1 = cmd.ExecuteReader())
                    {
                        while (dr1.Read())
                        {
                            tmp = SetFromDataReader(dr1);
                            tmp._IsNew = false;
                        }
                    }
    
                    cmd.Connection.Close();
                }
            }
            return tmp;
        }
	}
}
