using Obrefen.GARDETRA.XDM.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Runtime.Serialization;

namespace Obrefen.DeviceManagement.Data.Subscriptions
{
    #region public class Subscriber : ISubscriber

    /// <summary>
    /// One row of the Subscriber table. _Changed decides whether Save writes anything. It is not a
    /// data member, so a Subscriber rebuilt by the data contract serializer has it false. Save then
    /// does nothing until a property is set to a different value.
    /// </summary>
    [Serializable]
    [DataContractAttribute(Name = "_DataSubscriber")]
    public class Subscriber : ISubscriber
    {
        /// <summary>
        /// Only the property setters set this, and nothing in this class clears it. Once it is set,
        /// every later Save writes again.
        /// </summary>
        protected bool _Changed = false;

        #region Constructors

        public Subscriber()
        {
        }

        /// <summary>
        /// Fields are assigned directly, so _Changed stays false. If no row exists, the object
        /// keeps IsNew true and Data "", and Save will not insert it until a property changes.
        /// </summary>
        public Subscriber(System.Guid subscriberid)
        {
            _SubscriberID = subscriberid;
            LoadFromDB();
        }
        #endregion Constructors

        protected System.Guid _SubscriberID;
        protected bool _IsNew = true;
        protected string _Data = "";
  
        #region public properties

        [DataMember]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        [DataMember]
        public virtual System.Guid SubscriberID
        {
            get { return _SubscriberID; }
            set 
            {
                // Once true it stays true. Setting the current value back does not clear it.
                _Changed = (_Changed || !value.Equals(_SubscriberID)) ? true : false;
                _SubscriberID = value; 
            }
        }

        [DataMember]
        public virtual string Data
        {
            get { return _Data; }
            set 
            {
                // string.Equals compares safely, so null may be assigned.
                _Changed = (_Changed || !string.Equals(value, _Data)) ? true : false;
                _Data = value; 
            }
        }

        #endregion public properties

        /// <summary>
        /// Copies the loaded values but not the loaded object's _Changed.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            Subscriber subscriber = Subscriber.GetByIdentity(_SubscriberID);
            _IsNew = subscriber.IsNew;
            _SubscriberID = subscriber.SubscriberID;
            _Data = subscriber.Data;
        }

        /// <summary>
        /// The reader must have SubscriberID and Data columns, and reading a missing one throws.
        /// SubscriberID must hold a uniqueidentifier for the cast to succeed. IsNew is left true;
        /// callers that read an existing row set it false.
        /// </summary>
        protected internal static Subscriber SetFromDataReader(System.Data.IDataReader dr)
        {
            Subscriber subscriber= new Subscriber();
     
            if (dr["SubscriberID"] != System.DBNull.Value)
                subscriber._SubscriberID = (System.Guid)dr["SubscriberID"];

            if (dr["Data"] != System.DBNull.Value)
                subscriber._Data = dr["Data"].ToString();

            return subscriber;
        }

        /// <summary>
        /// Writes only when _Changed is set. IsNew is not consulted, because the SQL itself chooses
        /// between insert and update.
        /// </summary>
        public virtual void Save()
        {
            if (_Changed)
            {
                SaveToDB(this);
            }
        }

        protected internal static void SaveToDB(Subscriber subscriber)
        {
            System.Data.Common.DbProviderFactory dbfactory = DBManager.Instance.ProviderFactory;
            var connectionstring = DBManager.Instance.ConnectionString;

            var exists = false;

            // The provider is identified by the factory's full type name, which the default
            // ToString returns.
            if (dbfactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                // SQL CE cannot branch inside a command, so the row is counted first on a separate
                // connection.
                using (var myConnection = dbfactory.CreateConnection())
                {
                    myConnection.ConnectionString = connectionstring;
                    using (var myCommand = myConnection.CreateCommand())
                    {
                        myCommand.CommandText = "select COUNT(SubscriberID) As CNT from [Subscriber] where SubscriberID = @SubscriberID";
                        myCommand.CommandType = System.Data.CommandType.Text;

                        var param_SubscriberID = myCommand.CreateParameter();
                        param_SubscriberID.ParameterName = "@SubscriberID";
                        param_SubscriberID.Value = subscriber.SubscriberID;
                        myCommand.Parameters.Add(param_SubscriberID);

                        myCommand.Connection.Open();

                        using (System.Data.IDataReader dr = myCommand.ExecuteReader())
                        { 
                            while(dr.Read())
                            {
                                // COUNT always yields one row, so this test runs once.
                                if (Convert.ToInt32(dr["CNT"]) > 0)
                                    exists = true;
                            }
                        }
                        
                        myCommand.Connection.Close();
                    }
                }
            }

            StringBuilder insert = new StringBuilder();
            StringBuilder update = new StringBuilder();
            StringBuilder command = new StringBuilder();
            string SQL;

            insert.AppendLine("INSERT INTO [Subscriber] (");
            insert.AppendLine("SubscriberID,");
            insert.AppendLine("Data");
            insert.AppendLine(") values (");
            insert.AppendLine("@SubscriberID,");
            insert.AppendLine("@Data");
            insert.AppendLine(")");

            update.AppendLine("UPDATE [Subscriber] SET ");
            update.AppendLine("SubscriberID = @SubscriberID,");
            update.AppendLine("Data = @Data");
            update.AppendLine("WHERE");
            update.AppendLine("SubscriberID = @SubscriberID");

            //SQL CE doesn’t support T-SQL commands like if exists.
            if (dbfactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                // exists comes from the count above. The count and this write run as separate
                // commands.
                if (exists)
                    command.AppendLine(update.ToString());
                else
                    command.AppendLine(insert.ToString());
            }
            else
            {
                // On SQL Server, the existence check, insert and update run as one batch in a
                // single round trip.
                command.AppendLine("if not exists(select SubscriberID from [Subscriber] where SubscriberID = @SubscriberID)");
                command.AppendLine("BEGIN");
                command.AppendLine(insert.ToString());
                command.AppendLine("END");
                command.AppendLine("ELSE");
                command.AppendLine("BEGIN");
                command.AppendLine(update.ToString());
                command.AppendLine("END");
            }

            SQL = "";
            // The command text comes from FormatString's output. Every parameter added below must
            // match a name used in that text.
            SecurityCommonDMData.FormatString(out SQL, command.ToString(), true);

            using (var myConnection = dbfactory.CreateConnection())
            {
                myConnection.ConnectionString = connectionstring;

                using (var myCommand = myConnection.CreateCommand())
                {
                    myCommand.CommandText = SQL;
                    myCommand.CommandType = System.Data.CommandType.Text;

                    // @SubscriberID appears several times in the batch. One named parameter
                    // supplies every occurrence.
                    var param_SubscriberID = myCommand.CreateParameter();
                    param_SubscriberID.ParameterName = "@SubscriberID";
                    param_SubscriberID.Value = subscriber.SubscriberID;
                    myCommand.Parameters.Add(param_SubscriberID);

                    var param_Data = myCommand.CreateParameter();
                    param_Data.ParameterName = "@Data";
                    param_Data.Value = subscriber.Data;
                    myCommand.Parameters.Add(param_Data);

                    myCommand.Connection.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Connection.Close();
                }
            }
        }

        #region "static helper methods"
            
        /// <summary>
        /// Uses the configured provider factory and connection string. When nothing matches,
        /// nothing is deleted and no error is raised.
        /// </summary>
        internal static void DeleteBySubscriberID(System.Guid subscriberid)
        {
            System.Data.Common.DbProviderFactory provider = DBManager.Instance.ProviderFactory;
            var connectionstring = DBManager.Instance.ConnectionString;

            using (var myConnection = provider.CreateConnection())
            {
                myConnection.ConnectionString = connectionstring;
                string SQL = "delete from [Subscriber] where SubscriberID = @SubscriberID";

                using (var myCommand = myConnection.CreateCommand())
                {
                    myCommand.CommandText = SQL;
                    myCommand.CommandType = System.Data.CommandType.Text;

                    var param1 = myCommand.CreateParameter();
                    param1.ParameterName = "@SubscriberID";
                    param1.DbType = System.Data.DbType.Guid;
                    param1.Value = subscriberid;
                    myCommand.Parameters.Add(param1);
                    myCommand.Connection.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Connection.Close();
                }
            }

        }

        /// <summary>
        /// Deletes every row whose Data equals data. With no size given, the provider sizes the
        /// string parameter from the value.
        /// </summary>
        public static void DeleteByData(String data)
        {
            System.Data.Common.DbProviderFactory provider = DBManager.Instance.ProviderFactory;
            var connectionstring = DBManager.Instance.ConnectionString;

            using (var myConnection = provider.CreateConnection())
            {
                myConnection.ConnectionString = connectionstring;
                string SQL = "delete from [Subscriber] where Data = @Data";

                using (var myCommand = myConnection.CreateCommand())
                {
                    myCommand.CommandText = SQL;
                    myCommand.CommandType = System.Data.CommandType.Text;
                    var param1 = myCommand.CreateParameter();
                    param1.ParameterName = "@Data";
                    param1.DbType = System.Data.DbType.String;
                    param1.Value = data;
                    myCommand.Parameters.Add(param1);
                    myCommand.Connection.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Connection.Close();
                }
            }

        }

        /// <summary>
        /// Every returned subscriber has IsNew false and _Changed false. An empty table gives an
        /// empty list.
        /// </summary>
        public static List<Subscriber> ListAll()
        {
            List<Subscriber> subscribers = new List<Subscriber>();

            System.Data.Common.DbProviderFactory dbfactory = DBManager.Instance.ProviderFactory;
            var connectionstring = DBManager.Instance.ConnectionString;

            using (var myConnection = dbfactory.CreateConnection())
            {
                myConnection.ConnectionString = connectionstring;
                using (var myCommand = myConnection.CreateCommand())
                {
                    myCommand.CommandText = "select * from [Subscriber]";
                    myCommand.CommandType = System.Data.CommandType.Text;

                    myCommand.Connection.Open();
                    using (System.Data.IDataReader dr = myCommand.ExecuteReader())
                    {

                        while (dr.Read())
                        {
                            var subscriber = Subscriber.SetFromDataReader(dr);
                            subscriber._IsNew = false;
                            subscribers.Add(subscriber);
                        }
                    }
                    myCommand.Connection.Close();
                }
            }

            return subscribers;
        }

        /// <summary>
        /// If no row matches, this returns a fresh Subscriber with the given ID, IsNew true and
        /// Data "". The ID went through the property, so _Changed is true unless the ID is
        /// Guid.Empty, and Save would then insert it. If several rows match, the last one read is
        /// returned.
        /// </summary>
        public static Subscriber GetByIdentity(System.Guid subscriberid)
        {
            System.Data.Common.DbProviderFactory dbfactory = DBManager.Instance.ProviderFactory;
            var connectionstring = DBManager.Instance.ConnectionString;

            var subscriber = new Subscriber();
            subscriber.SubscriberID = subscriberid;

            using (var myConnection = dbfactory.CreateConnection())
            {
                myConnection.ConnectionString = connectionstring;
                using (var myCommand = myConnection.CreateCommand())
                {
                    myCommand.CommandText = "select * from [Subscriber] where SubscriberID = @SubscriberID";
                    myCommand.CommandType = System.Data.CommandType.Text;

                    System.Data.IDbDataParameter param = myCommand.CreateParameter();
                    param.ParameterName = "@SubscriberID";
                    param.Value = subscriberid;
                    myCommand.Parameters.Add(param);

                    myCommand.Connection.Open();
                    using (System.Data.IDataReader dr = myCommand.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            subscriber = Subscriber.SetFromDataReader(dr);
                            subscriber._IsNew = false;
                        }
                    }
                    myCommand.Connection.Close();
                }
            }

            return subscriber;
        }

        /// <summary>
        /// Same query and same results as GetByIdentity.
        /// </summary>
        public static Subscriber GetBySubscriberID(System.Guid subscriberid)
        {
            System.Data.Common.DbProviderFactory dbfactory = DBManager.Instance.ProviderFactory;
            var connectionstring = DBManager.Instance.ConnectionString;

            var subscriber = new Subscriber();
            subscriber.SubscriberID = subscriberid;

            using (var myConnection = dbfactory.CreateConnection())
            {
                myConnection.ConnectionString = connectionstring;
                using (var myCommand = myConnection.CreateCommand())
                {
                    myCommand.CommandText = "select * from [Subscriber] where SubscriberID = @SubscriberID";
                    myCommand.CommandType = System.Data.CommandType.Text;

                    System.Data.IDbDataParameter param = myCommand.CreateParameter();
                    param.ParameterName = "@SubscriberID";
                    param.Value = subscriberid;
                    myCommand.Parameters.Add(param);

                    myCommand.Connection.Open();
                    using (System.Data.IDataReader dr = myCommand.ExecuteReader())
                    { 
                        while (dr.Read())
                        {
                            subscriber = Subscriber.SetFromDataReader(dr);
                            subscriber._IsNew = false;
                        }
                    }
                    myCommand.Connection.Close();
                }
            }

            return subscriber;
        }

        /// <summary>
        /// When nothing matches, the result has IsNew true, and _Changed is true unless data is "".
        /// Data need not be unique; with several matches, the last row read is returned.
        /// </summary>
        public static Subscriber GetByData(string data)
        {
            System.Data.Common.DbProviderFactory dbfactory = DBManager.Instance.ProviderFactory;
            var connectionstring = DBManager.Instance.ConnectionString;

            var subscriber = new Subscriber();
            subscriber.Data = data;

            using (var myConnection = dbfactory.CreateConnection())
            {
                myConnection.ConnectionString = connectionstring;
                using (var myCommand = myConnection.CreateCommand())
                {
                    myCommand.CommandText = "select * from [Subscriber] where Data = @Data";
                    myCommand.CommandType = System.Data.CommandType.Text;

                    System.Data.IDbDataParameter param = myCommand.CreateParameter();
                    param.ParameterName = "@Data";
                    param.Value = data;
                    myCommand.Parameters.Add(param);

                    myCommand.Connection.Open();
                    using (System.Data.IDataReader dr = myCommand.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            subscriber = Subscriber.SetFromDataReader(dr);
                            subscriber._IsNew = false;
                        }
                    }
                    myCommand.Connection.Close();
                }
            }

            return subscriber;
        }

        #endregion "static helper methods"
    }

    #endregion Subscriber
}
