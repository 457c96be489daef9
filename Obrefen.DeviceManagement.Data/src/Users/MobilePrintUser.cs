using Obrefen.DeviceManagement.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Runtime.Serialization;
using System.Data.Linq;

namespace Obrefen.DeviceManagement.Data.Users
{
    /// <summary>
    /// This class is one settings row per UserID in the MobilePrintUser table. It tracks changes
    /// through its property setters so that Save writes only when a value actually changed.
    /// </summary>
    [Serializable]
    [DataContract(Name = "_DataMobilePrintUser")]
    [XmlRoot("MobilePrintUser")]
    public class MobilePrintUser : IMobilePrintUser
    {
        [DataMember]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        protected Boolean _Changed = false;
        protected bool _IsNew = true;

        protected Guid _MobilePrintUserID;
        protected Guid _UserID;
        protected String _PIN = "";
        protected bool _Enabled;
        protected bool _ChallengeNonEip;
        protected String _ExtendedData = "";
        protected String _MobilePrintHistory = "";

        public MobilePrintUser()
        {
        }

        /// <summary>
        /// This constructor queries the database straight away and copies in the stored row for
        /// userid, if one exists.
        /// </summary>
        public MobilePrintUser(Guid userid)
        {
            _UserID = userid;
            LoadFromDB();
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid MobilePrintUserID
        {
            get { return _MobilePrintUserID; }
            set
            {
                // The flag is only ever set to true here, never cleared, so a value changed and
                // then changed back still counts as changed.
                _Changed |= !(object.Equals(value, _MobilePrintUserID));
                _MobilePrintUserID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid UserID
        {
            get { return _UserID; }
            set
            {
                _Changed |= !(object.Equals(value, _UserID));
                _UserID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual String PIN
        {
            get { return _PIN; }
            set
            {
                // The change flag is raised when the old and the new value differ, null included.
                _Changed |= !(object.Equals(value, _PIN));
                _PIN = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Enabled
        {
            get { return _Enabled; }
            set
            {
                _Changed |= !(object.Equals(value, _Enabled));
                _Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ChallengeNonEip
        {
            get { return _ChallengeNonEip; }
            set
            {
                _Changed |= !(object.Equals(value, _ChallengeNonEip));
                _ChallengeNonEip = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual String ExtendedData
        {
            get { return _ExtendedData; }
            set
            {
                _Changed |= !(object.Equals(value, _ExtendedData));
                _ExtendedData = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual String MobilePrintHistory
        {
            get { return _MobilePrintHistory; }
            set
            {
                _Changed |= !(object.Equals(value, _MobilePrintHistory));
                _MobilePrintHistory = value;
            }
        }

        protected virtual void LoadFromDB()
        {
            // GetByIdentity returns a default object when no row matches. In that case IsNew stays
            // true and only UserID is set, and the other fields get their defaults.
            MobilePrintUser o = GetByIdentity( _UserID);
            _IsNew = o.IsNew;
            _MobilePrintUserID = o.MobilePrintUserID;
            _UserID = o.UserID;
            _PIN = o.PIN;
            _Enabled = o.Enabled;
            _ChallengeNonEip = o.ChallengeNonEip;
            _ExtendedData = o.ExtendedData;
            _MobilePrintHistory = o.MobilePrintHistory;
        }

        internal protected static MobilePrintUser SetFromDataReader(IDataReader dr)
        {
            MobilePrintUser mobileprintuser = new MobilePrintUser();
            // A NULL column leaves the default: Guid.Empty for ids, false for flags and "" for
            // strings.
            if (dr["MobilePrintUserID"] != System.DBNull.Value)
            {
                mobileprintuser._MobilePrintUserID = (Guid)dr["MobilePrintUserID"];
            }

            if (dr["UserID"] != System.DBNull.Value)
            {
                mobileprintuser._UserID = (Guid)dr["UserID"];
            }

            if (dr["Enabled"] != System.DBNull.Value)
            {
                mobileprintuser._Enabled = (Boolean)dr["Enabled"];
            }
            if (dr["ChallengeNonEip"] != System.DBNull.Value)
            {
                mobileprintuser._ChallengeNonEip = (Boolean)dr["ChallengeNonEip"];
            }

            if (dr["PIN"] != System.DBNull.Value)
            {
                mobileprintuser._PIN = dr["PIN"].ToString();
            }

            if (dr["ExtendedData"] != System.DBNull.Value)
            {
                mobileprintuser._ExtendedData = dr["ExtendedData"].ToString();
            }
            if (dr["MobilePrintHistory"] != System.DBNull.Value)
            {
                mobileprintuser._MobilePrintHistory = dr["MobilePrintHistory"].ToString();
            }

            return mobileprintuser;
        }

        public virtual void Save()
        {
            // Only setters raise _Changed. SetFromDataReader and LoadFromDB write the fields
            // directly, so a freshly loaded record stays unchanged and Save does nothing until a
            // property is assigned a different value.
            if (_Changed)
            {
                SaveToDB(this);
            }
        }

        internal protected static void SaveToDB(MobilePrintUser mobileprintuser)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionstring = DBManager.Instance.ConnectionString;
            bool oldIsSqlCE = false;

            // The provider is told apart by the factory's type name. A different Compact factory
            // name would fall through to the server batch.
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                using (IDbConnection connection = factory.CreateConnection())
                {
                    connection.ConnectionString = connectionstring;
                    using (IDbCommand cmd = connection.CreateCommand())
                    {
                        cmd.CommandText = "SELECT COUNT([UserID]) AS CNT FROM [MobilePrintUser] WHERE [UserID] = @UserID";
                        cmd.CommandType = CommandType.Text;

                        IDbDataParameter parameter1 = cmd.CreateParameter();
                        parameter1.ParameterName = "@UserID";
                        parameter1.Value = mobileprintuser.UserID;
                        cmd.Parameters.Add(parameter1);

                        cmd.Connection.Open();
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Any count above zero means a row for this UserID already exists,
                                // so an UPDATE is sent instead of an INSERT.
                                if (Convert.ToInt32(reader["CNT"]) > 0)
                                {
                                    oldIsSqlCE = true;
                                }
                            }
                        }
                        // The connection is closed before the save command opens its own, so the
                        // check and the write are two separate round trips.
                        cmd.Connection.Close();
                    }
                }
            }

            StringBuilder insertstatement = new StringBuilder();
            StringBuilder updatestatement = new StringBuilder();
            StringBuilder sqlstatement = new StringBuilder();
            insertstatement.AppendLine("INSERT INTO [MobilePrintUser] (");
            insertstatement.AppendLine("[MobilePrintUserID],");
            insertstatement.AppendLine("[UserID],");
            insertstatement.AppendLine("[Enabled],");
            insertstatement.AppendLine("[ChallengeNonEip],");
            insertstatement.AppendLine("[PIN],");
            insertstatement.AppendLine("[ExtendedData],");
            insertstatement.AppendLine("[MobilePrintHistory]");
            insertstatement.AppendLine(") VALUES (");
            insertstatement.AppendLine("@MobilePrintUserID,");
            insertstatement.AppendLine("@UserID,");
            insertstatement.AppendLine("@Enabled,");
            insertstatement.AppendLine("@ChallengeNonEip,");
            insertstatement.AppendLine("@PIN,");
            insertstatement.AppendLine("@ExtendedData,");
            insertstatement.AppendLine("@MobilePrintHistory");
            insertstatement.AppendLine(")");

            updatestatement.AppendLine("UPDATE [MobilePrintUser] SET ");
            updatestatement.AppendLine("[MobilePrintUserID] = @MobilePrintUserID,");
            updatestatement.AppendLine("[UserID] = @UserID,");
            updatestatement.AppendLine("[Enabled] = @Enabled,");
            updatestatement.AppendLine("[ChallengeNonEip] = @ChallengeNonEip,");
            updatestatement.AppendLine("[PIN] = @PIN,");
            updatestatement.AppendLine("[ExtendedData] = @ExtendedData,");
            updatestatement.AppendLine("[MobilePrintHistory] = @MobilePrintHistory");
            updatestatement.AppendLine("WHERE");
            // Rows are matched on UserID, not on MobilePrintUserID. An existing row therefore has
            // its MobilePrintUserID overwritten with this object's value.
            updatestatement.AppendLine("[UserID] = @UserID");


            // SQL Server Compact does not accept the IF/BEGIN/END batch used below. For it, the
            // existence check runs as a separate query first and only one plain statement is sent.
            // The server path decides inside a single batch instead.
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                if (oldIsSqlCE)
                {
                    sqlstatement.AppendLine(updatestatement.ToString());
                }
                else
                {
                    sqlstatement.AppendLine(insertstatement.ToString());
                }
            }
            else
            {
                // This is an upsert keyed on UserID: an INSERT when no row has this UserID,
                // otherwise the UPDATE.
                sqlstatement.AppendLine("IF NOT EXISTS(SELECT [UserID] FROM [MobilePrintUser] WHERE [UserID] = @UserID)");
                sqlstatement.AppendLine("BEGIN");
                sqlstatement.AppendLine(insertstatement.ToString());
                sqlstatement.AppendLine("END");
                sqlstatement.AppendLine("ELSE");
                sqlstatement.AppendLine("BEGIN");
                sqlstatement.AppendLine(updatestatement.ToString());
                sqlstatement.AppendLine("END");
            }

            string strsql = "";
            // The formatted text, not the raw builder output, is what runs as the command.
            SecurityCommonDMData.FormatString(out strsql, sqlstatement.ToString(), true);

            using (IDbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionstring;

                using (IDbCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = strsql;
                    cmd.CommandType = CommandType.Text;

                    IDbDataParameter parameter1 = cmd.CreateParameter();
                    parameter1.ParameterName = "@MobilePrintUserID";
                    parameter1.Value = mobileprintuser.MobilePrintUserID;
                    cmd.Parameters.Add(parameter1);

                    IDbDataParameter parameter2 = cmd.CreateParameter();
                    parameter2.ParameterName = "@UserID";
                    parameter2.Value = mobileprintuser.UserID;
                    cmd.Parameters.Add(parameter2);

                    IDbDataParameter parameter3 = cmd.CreateParameter();
                    parameter3.ParameterName = "@Enabled";
                    parameter3.Value = mobileprintuser.Enabled;
                    cmd.Parameters.Add(parameter3);

                    IDbDataParameter parameter4 = cmd.CreateParameter();
                    parameter4.ParameterName = "@ChallengeNonEip";
                    parameter4.Value = mobileprintuser.ChallengeNonEip;
                    cmd.Parameters.Add(parameter4);


                    IDbDataParameter parameter5 = cmd.CreateParameter();
                    parameter5.ParameterName = "@PIN";
                    parameter5.Value = mobileprintuser.PIN;
                    cmd.Parameters.Add(parameter5);

                    IDbDataParameter parameter6 = cmd.CreateParameter();
                    parameter6.ParameterName = "@ExtendedData";
                    parameter6.Value = mobileprintuser.ExtendedData;
                    cmd.Parameters.Add(parameter6);

                    IDbDataParameter parameter7 = cmd.CreateParameter();
                    parameter7.ParameterName = "@MobilePrintHistory";
                    parameter7.Value = mobileprintuser.MobilePrintHistory;
                    cmd.Parameters.Add(parameter7);

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }


        }

        public static List<Guid> ListAllIds()
        {
            List<Guid> resultList = new List<Guid>();

            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionstring = DBManager.Instance.ConnectionString;
            using (IDbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionstring;

                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT UserID FROM [MobilePrintUser]";
                    command.CommandType = CommandType.Text;
                    command.Connection.Open();

                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Rows with a NULL UserID are skipped, so the list can be shorter than
                            // the row count.
                            if (reader["UserID"] != System.DBNull.Value)
                            {
                                Guid item = (Guid)reader["UserID"];

                                resultList.Add(item);
                            }
                        }
                    }
                    command.Connection.Close();
                }
            }

            return resultList;
        }

        public static void BulkSave(List<IMobilePrintUser> iMobilePrintUserList, bool isUpdate)
        {
            if (isUpdate)
            {
                List<IMobilePrintUser> listToUpdate = new List<IMobilePrintUser>();
                foreach (IMobilePrintUser item in iMobilePrintUserList)
                {
                    listToUpdate.Add(item);
                    // Updates are sent in chunks of at most 1000 items, each as its own XML batch.
                    // For example, 2500 items go as 1000, 1000 and then the remaining 500 after
                    // the loop.
                    if (listToUpdate.Count >= 1000)
                    {
                        DoBulkSave(listToUpdate, true);
                        listToUpdate.Clear();
                    }
                }
                if (listToUpdate.Count > 0)
                {
                    DoBulkSave(listToUpdate, true);
                }
            }
            else
            {

                // Inserts are not chunked here. SqlBulkCopy splits them itself with BatchSize
                // 1000.
                DoBulkSave(iMobilePrintUserList, false);
            }
        }

        private static void DoBulkSave(List<IMobilePrintUser> iMobilePrintUserList, bool isUpdate)
        {
            if (isUpdate)
            {
                List<MobilePrintUser> updateList = new List<MobilePrintUser>();
                foreach (IMobilePrintUser iMobilePrintUser in iMobilePrintUserList)
                {
                    MobilePrintUser item = new MobilePrintUser();
                    // Each item is copied into a concrete MobilePrintUser so that XmlSerializer
                    // sees one known type. Only interface properties that have both a getter and a
                    // setter are copied, and they go through the setters.
                    foreach (PropertyInfo property in typeof(IMobilePrintUser).GetProperties())
                    {
                        if (property.CanRead && property.CanWrite)
                        {
                           property.SetValue(item, property.GetValue(iMobilePrintUser, null), null);
                        }
                    }

                    updateList.Add(item);
                }
                DbProviderFactory factory = DBManager.Instance.ProviderFactory;
                string connectionstring = DBManager.Instance.ConnectionString;

                StringBuilder updateRecordStatement = new StringBuilder();
                StringBuilder updateStatement = new StringBuilder();
                StringBuilder insertStatement = new StringBuilder();
                StringBuilder sb = new StringBuilder();
                // With XACT_ABORT OFF, a statement-level error does not by itself roll back the
                // whole batch. The update may therefore stand even if the insert fails.
                updateRecordStatement.AppendLine("SET XACT_ABORT OFF");
                updateRecordStatement.AppendLine("DECLARE @hDoc int");
                updateRecordStatement.AppendLine("exec sp_xml_preparedocument @hDoc OUTPUT,@XMLData");

                updateStatement.AppendLine("Update [MobilePrintUser] ");
                updateStatement.AppendLine("SET ");
                updateStatement.AppendLine("[MobilePrintUser].[MobilePrintUserID] = xmlMobilePrintUser.MobilePrintUserID,");
                updateStatement.AppendLine("[MobilePrintUser].[UserID] = xmlMobilePrintUser.UserID,");
                updateStatement.AppendLine("[MobilePrintUser].[Enabled] = xmlMobilePrintUser.Enabled,");
                updateStatement.AppendLine("[MobilePrintUser].[ChallengeNonEip] = xmlMobilePrintUser.ChallengeNonEip,");
                updateStatement.AppendLine("[MobilePrintUser].[PIN] = xmlMobilePrintUser.PIN,");
                updateStatement.AppendLine("[MobilePrintUser].[ExtendedData] = xmlMobilePrintUser.ExtendedData,");
                updateStatement.AppendLine("[MobilePrintUser].[MobilePrintHistory] = xmlMobilePrintUser.MobilePrintHistory");
                // Flag 1 selects attribute-centric mapping. This matches the [XmlAttribute]
                // properties, which XmlSerializer writes as attributes of each MobilePrintUser
                // element under the ArrayOfMobilePrintUser root it gives a List<MobilePrintUser>.
                // Renaming a property or its XML name without changing this and the WITH list
                // stops the columns from mapping.
                updateStatement.AppendLine("FROM OPENXML(@hDoc, 'ArrayOfMobilePrintUser/MobilePrintUser',1)");
                updateStatement.AppendLine("WITH (");
                updateStatement.AppendLine("MobilePrintUserID uniqueidentifier,");
                updateStatement.AppendLine("UserID uniqueidentifier,");
                updateStatement.AppendLine("Enabled bit,");
                updateStatement.AppendLine("ChallengeNonEip bit,");
                updateStatement.AppendLine("PIN nvarchar(50),");
                updateStatement.AppendLine("ExtendedData ntext,");
                updateStatement.AppendLine("MobilePrintHistory ntext");
                updateStatement.AppendLine(") xmlMobilePrintUser");
                updateStatement.AppendLine("WHERE [MobilePrintUser].[UserID] = xmlMobilePrintUser.UserID");
                // The UPDATE runs before the INSERT. The insert's NOT IN filter then only adds
                // UserIDs that were absent, and rows it has just added are not updated a second
                // time.
                updateRecordStatement.AppendLine(updateStatement.ToString());

                insertStatement.AppendLine("Insert Into [MobilePrintUser] (");
                insertStatement.AppendLine("MobilePrintUserID,");
                insertStatement.AppendLine("UserID,");
                insertStatement.AppendLine("Enabled,");
                insertStatement.AppendLine("ChallengeNonEip,");
                insertStatement.AppendLine("PIN,");
                insertStatement.AppendLine("ExtendedData,");
                insertStatement.AppendLine("MobilePrintHistory");
                insertStatement.AppendLine(")");
                insertStatement.AppendLine("SELECT");
                insertStatement.AppendLine("MobilePrintUserID,");
                insertStatement.AppendLine("UserID,");
                insertStatement.AppendLine("Enabled,");
                insertStatement.AppendLine("ChallengeNonEip,");
                insertStatement.AppendLine("PIN,");
                insertStatement.AppendLine("ExtendedData,");
                insertStatement.AppendLine("MobilePrintHistory");

                insertStatement.AppendLine("FROM OPENXML (@hDoc, 'ArrayOfMobilePrintUser/MobilePrintUser',1)");
                insertStatement.AppendLine("WITH (");
                insertStatement.AppendLine("MobilePrintUserID uniqueidentifier,");
                insertStatement.AppendLine("UserID uniqueidentifier,");
                insertStatement.AppendLine("Enabled bit,");
                insertStatement.AppendLine("ChallengeNonEip bit,");
                insertStatement.AppendLine("PIN nvarchar(50),");
                insertStatement.AppendLine("ExtendedData ntext,");
                insertStatement.AppendLine("MobilePrintHistory ntext");
                insertStatement.AppendLine(") xmlMobilePrintUser");
                // This filter skips UserIDs that already exist, but it does not dedupe within one
                // batch. Two items with the same new UserID are both inserted.
                insertStatement.AppendLine("WHERE xmlMobilePrintUser.UserID NOT IN (Select UserID from [MobilePrintUser])");
                updateRecordStatement.AppendLine(insertStatement.ToString());
                // This releases the parsed document handle taken by sp_xml_preparedocument. It
                // must stay after both statements that read @hDoc.
                updateRecordStatement.AppendLine("EXEC sp_xml_removedocument @hDoc");

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;
                // The XML goes into a string parameter, not a byte stream, so the declaration is
                // dropped. Its encoding label could otherwise disagree with the string SQL Server
                // receives.
                settings.OmitXmlDeclaration = true;
                // The serializer is expensive to create, so it is built once and reused.
                if (MobilePrintUserSerializer == null)
                {
                    MobilePrintUserSerializer = new XmlSerializer(typeof(List<MobilePrintUser>));
                }

                using (XmlWriter writer = XmlWriter.Create(sb, settings))
                {
                    MobilePrintUserSerializer.Serialize(writer, updateList);
                    writer.Flush();
                    writer.Close();
                }

                string strsql = "";
                SecurityCommonDMData.FormatString(out strsql, updateRecordStatement.ToString(), true);

                using (IDbConnection connection = factory.CreateConnection())
                {
                    connection.ConnectionString = connectionstring;

                    using (IDbCommand cmd = connection.CreateCommand())
                    {
                        cmd.CommandText = strsql;
                        cmd.CommandType = CommandType.Text;
                        IDbDataParameter parameter0 = cmd.CreateParameter();
                        parameter0.ParameterName = "@XMLData";
                        parameter0.Value = sb.ToString();
                        cmd.Parameters.Add(parameter0);

                        cmd.Connection.Open();
                        cmd.ExecuteNonQuery();
                        cmd.Connection.Close();
                    }
                }
            }
            else
            {
                string connectionstring1 = DBManager.Instance.ConnectionString;
                // This path uses SqlBulkCopy on the connection string directly, not the provider
                // factory, so it needs SQL Server.
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connectionstring1))
                {
                    // This instance only supplies column types. The string properties start as ""
                    // rather than null, so GetType on them does not throw.
                    MobilePrintUser item = new MobilePrintUser();
                    using (DataTable tblbulkCopy = new DataTable())
                    {
                        DataColumn dc = new DataColumn();
                        dc = new DataColumn();
                        dc.DataType = item.MobilePrintUserID.GetType();
                        dc.ColumnName = "MobilePrintUserID";
                        tblbulkCopy.Columns.Add(dc);

                        dc = new DataColumn();
                        dc.DataType = item.UserID.GetType();
                        dc.ColumnName = "UserID";
                        tblbulkCopy.Columns.Add(dc);

                        dc = new DataColumn();
                        dc.DataType = item.Enabled.GetType();
                        dc.ColumnName = "Enabled";
                        tblbulkCopy.Columns.Add(dc);

                        dc = new DataColumn();
                        dc.DataType = item.ChallengeNonEip.GetType();
                        dc.ColumnName = "ChallengeNonEip";
                        tblbulkCopy.Columns.Add(dc);

                        dc = new DataColumn();
                        dc.DataType = item.PIN.GetType();
                        dc.ColumnName = "PIN";
                        tblbulkCopy.Columns.Add(dc);

                        dc = new DataColumn();
                        dc.DataType = item.ExtendedData.GetType();
                        dc.ColumnName = "ExtendedData";
                        tblbulkCopy.Columns.Add(dc);

                        dc = new DataColumn();
                        dc.DataType = item.MobilePrintHistory.GetType();
                        dc.ColumnName = "MobilePrintHistory";
                        tblbulkCopy.Columns.Add(dc);


                        foreach (IMobilePrintUser iMobilePrintUser in iMobilePrintUserList)
                        {
                            DataRow dr = tblbulkCopy.NewRow();
                            dr["MobilePrintUserID"] = iMobilePrintUser.MobilePrintUserID;
                            dr["UserID"] = iMobilePrintUser.UserID;
                            dr["Enabled"] = iMobilePrintUser.Enabled;
                            dr["ChallengeNonEip"] = iMobilePrintUser.ChallengeNonEip;
                            dr["PIN"] = iMobilePrintUser.PIN;
                            dr["ExtendedData"] = iMobilePrintUser.ExtendedData;
                            dr["MobilePrintHistory"] = iMobilePrintUser.MobilePrintHistory;
                            tblbulkCopy.Rows.Add(dr);
                        }

                        foreach (DataColumn column in tblbulkCopy.Columns)
                        {
                            // Columns are mapped by name, so the order of the DataTable columns
                            // does not have to match the table.
                            bulkCopy.ColumnMappings.Add(column.ColumnName, column.ColumnName);
                        }

                        bulkCopy.DestinationTableName = "[MobilePrintUser]";
                        // Rows are sent to the server 1000 at a time.
                        bulkCopy.BatchSize = 1000;
                        bulkCopy.WriteToServer(tblbulkCopy);
                        bulkCopy.Close();
                    }

                }
            }

        }


        public static List<MobilePrintUser> GetListByMobilePrintUserID(Guid mobileprintuserid)
        {
            List<MobilePrintUser> resultList = new List<MobilePrintUser>();

            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionstring = DBManager.Instance.ConnectionString;
            using (IDbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionstring;

                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT * FROM [MobilePrintUser] WHERE [MobilePrintUserID] = @MobilePrintUserID";
                    IDbDataParameter parameter1 = command.CreateParameter();
                    parameter1.ParameterName = "@MobilePrintUserID";
                    parameter1.Value = mobileprintuserid;
                    command.Parameters.Add(parameter1);

                    command.CommandType = CommandType.Text;
                    command.Connection.Open();

                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            MobilePrintUser item = SetFromDataReader(reader);
                            // Objects read from the database are marked not new. Their change flag
                            // stays false because the fields were set directly.
                            item._IsNew = false;

                            resultList.Add(item);
                        }
                    }
                    command.Connection.Close();
                }
            }

            return resultList;
        }

        public static List<MobilePrintUser> GetListByUserID(Guid userid)
        {
            List<MobilePrintUser> resultList = new List<MobilePrintUser>();

            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionstring = DBManager.Instance.ConnectionString;
            using (IDbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionstring;

                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT * FROM [MobilePrintUser] WHERE [UserID] = @UserID";
                    IDbDataParameter parameter1 = command.CreateParameter();
                    parameter1.ParameterName = "@UserID";
                    parameter1.Value = userid;
                    command.Parameters.Add(parameter1);

                    command.CommandType = CommandType.Text;
                    command.Connection.Open();

                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            MobilePrintUser item = SetFromDataReader(reader);
                            item._IsNew = false;

                            resultList.Add(item);
                        }
                    }
                    command.Connection.Close();
                }
            }

            return resultList;
        }

        public static MobilePrintUser GetByIdentity(Guid userid)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionstring = DBManager.Instance.ConnectionString;
            MobilePrintUser _result = new MobilePrintUser();
            // This goes through the setter, so when no row matches, the returned default object is
            // already marked changed (unless userid is Guid.Empty). A later Save then inserts it.
            _result.UserID = userid;
            using (IDbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionstring;

                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT * FROM [MobilePrintUser] WHERE [UserID] = @UserID";
                    command.CommandType = CommandType.Text;
                    IDbDataParameter parameter1 = command.CreateParameter();
                    parameter1.ParameterName = "@UserID";
                    parameter1.Value = userid;
                    command.Parameters.Add(parameter1);

                    command.Connection.Open();
                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // If more than one row matches, each row replaces the previous one and
                            // the last row read wins. With no rows, the default object from above
                            // is returned with IsNew still true.
                            _result = SetFromDataReader(reader);
                            _result._IsNew = false;
                        }
                    }
                    command.Connection.Close();
                }
            }

            return _result;
        }


        public static MobilePrintUser GetByUserID(Guid userid)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionstring = DBManager.Instance.ConnectionString;
            MobilePrintUser _result = new MobilePrintUser();
            _result.UserID = userid;
            using (IDbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionstring;

                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT * FROM [MobilePrintUser] WHERE [UserID] = @UserID";
                    command.CommandType = CommandType.Text;
                    IDbDataParameter parameter1 = command.CreateParameter();
                    parameter1.ParameterName = "@UserID";
                    parameter1.Value = userid;
                    command.Parameters.Add(parameter1);

                    command.Connection.Open();
                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            _result = SetFromDataReader(reader);
                            _result._IsNew = false;
                        }
                    }
                    command.Connection.Close();
                }
            }

            return _result;
        }

        public static MobilePrintUser GetByPIN(String pin)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionstring = DBManager.Instance.ConnectionString;
            MobilePrintUser _result = new MobilePrintUser();
            // This goes through the setter, so a pin other than "" (null included) with no
            // matching row returns an object already marked changed.
            _result.PIN = pin;
            using (IDbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionstring;

                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT * FROM [MobilePrintUser] WHERE [PIN] = @PIN";
                    command.CommandType = CommandType.Text;
                    IDbDataParameter parameter1 = command.CreateParameter();
                    parameter1.ParameterName = "@PIN";
                    parameter1.Value = pin;
                    command.Parameters.Add(parameter1);

                    command.Connection.Open();
                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            _result = SetFromDataReader(reader);
                            _result._IsNew = false;
                        }
                    }
                    command.Connection.Close();
                }
            }

            return _result;
        }

        /// <summary>
        /// One serializer is shared by all calls. It is built the first time a bulk update runs.
        /// </summary>
        protected static XmlSerializer MobilePrintUserSerializer = null;
    }
}
