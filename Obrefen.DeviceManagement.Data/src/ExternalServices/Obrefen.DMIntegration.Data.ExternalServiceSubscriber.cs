using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Linq;

using System.Data.Common;
using Obrefen.Security.Cryptography;

namespace Obrefen.DeviceManagement.Data.ExternalServices
{
    /// <summary>
    /// This object represents the properties and methods of a ExternalServiceSubscriber.
    ///</summary>
    [Serializable]
    [DataContract(Name = "_DataExternalServiceSubscriber")]
    public class ExternalServiceSubscriber : IExternalServiceSubscriber
    {

        #region Declarations
        protected bool _Changed;
        /// <summary>
        /// True until a row has been read into the object. Every load path sets it to false only
        /// after a matching row was found, so a lookup that finds nothing returns an object that
        /// still reports IsNew.
        /// </summary>
        protected bool _IsNew = true;
        protected Guid _ExternalServiceSubscriberID;
        protected Guid _ExternalServiceID;
        protected string _EndPoint = "";
        /// <summary>
        /// -1 marks a Status that was never set or read. Save still writes it as an ordinary value.
        /// </summary>
        protected int _Status = -1;
        protected DateTime _LastUpdated;
        /// <summary>
        /// -1 marks a Retry that was never set or read, in the same way as Status.
        /// </summary>
        protected int _Retry = -1;
		protected string _DnsName = "";
        #endregion

        #region Constructors
        public ExternalServiceSubscriber()
        { }

        /// <summary>
        /// Loads the subscriber with this ID at once. If no row matches, the object keeps its
        /// defaults, keeps this ID and stays IsNew.
        /// </summary>
        public ExternalServiceSubscriber(Guid externalservicesubscriberid)
        {
            this._ExternalServiceSubscriberID = externalservicesubscriberid;
            LoadFromDB();
        }
        #endregion

        #region Public Properties
        [DataMember]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        [DataMember]
        public virtual System.Guid ExternalServiceSubscriberID
        {
            get { return _ExternalServiceSubscriberID; }
            set { _Changed |= !Object.Equals(_ExternalServiceSubscriberID, value); _ExternalServiceSubscriberID = value; }
        }

        [DataMember]
        public virtual System.Guid ExternalServiceID
        {
            get { return _ExternalServiceID; }
            set { _Changed |= !Object.Equals(_ExternalServiceID, value); _ExternalServiceID = value; }
        }

        [DataMember]
        public virtual string EndPoint
        {
            get { return _EndPoint; }
            // string.Equals compares safely, so this setter accepts null.
            set { _Changed = _Changed || !string.Equals(value, _EndPoint); _EndPoint = value; }
        }

        [DataMember]
        public virtual int Status
        {
            get { return _Status; }
            set { _Changed |= !Object.Equals(_Status, value); _Status = value; }
        }

        [DataMember]
        public virtual System.DateTime LastUpdated
        {
            get { return _LastUpdated; }
            set { _Changed |= !Object.Equals(_LastUpdated, value); _LastUpdated = value; }
        }
        [DataMember]
        public virtual int Retry
        {
            get { return _Retry; }
            set { _Changed |= !Object.Equals(_Retry, value); _Retry = value; }
        }

		[DataMember]
        public virtual string DnsName
        {
            get { return _DnsName; }
            // Like EndPoint, this setter accepts null.
            set { _Changed = _Changed || !string.Equals(value, _DnsName); _DnsName = value; }
        }



        #endregion

        #region Data Management

        //Load single object
        protected virtual void LoadFromDB()
        {
            ExternalServiceSubscriber _externalservicesubscriber = ExternalServiceSubscriber.GetByExternalServiceSubscriberID(_ExternalServiceSubscriberID);
            // Writes the backing fields directly so the copy does not raise _Changed. A loaded
            // object therefore does not save again until a property actually changes.
            _IsNew = _externalservicesubscriber.IsNew;
            _ExternalServiceSubscriberID = _externalservicesubscriber.ExternalServiceSubscriberID;
            _ExternalServiceID = _externalservicesubscriber.ExternalServiceID;
            _EndPoint = _externalservicesubscriber.EndPoint;
            _Status = _externalservicesubscriber.Status;
            _LastUpdated = _externalservicesubscriber.LastUpdated;
            _Retry = _externalservicesubscriber.Retry;
            _DnsName = _externalservicesubscriber.DnsName;
        }

        /// <summary>
        /// Builds an object from the current reader row. Every column goes through
        /// ValidateRequestDMData first, and a value that is DBNull or fails the check leaves the
        /// field at its default ("", -1 or Guid.Empty) without raising an error. IsNew is left
        /// true; callers set it.
        /// </summary>
        protected internal static ExternalServiceSubscriber SetFromDataReader(IDataReader dr)
        {
            ExternalServiceSubscriber _externalservicesubscriber = new ExternalServiceSubscriber();
            if (dr["ExternalServiceSubscriberID"] != DBNull.Value)
            {
                Guid guidTemp;
                if (SecurityCommonDMData.ValidateRequestDMData(out guidTemp, dr["ExternalServiceSubscriberID"].ToString()))
                {
                    _externalservicesubscriber._ExternalServiceSubscriberID = guidTemp;
                }
            }
            if (dr["ExternalServiceID"] != DBNull.Value)
            {
                Guid guidTemp;
                if (SecurityCommonDMData.ValidateRequestDMData(out guidTemp, dr["ExternalServiceID"].ToString()))
                {
                    _externalservicesubscriber._ExternalServiceID = guidTemp;
                }
            }
            if (dr["EndPoint"] != DBNull.Value)
            {
                string temp = dr["EndPoint"].ToString();
                if (SecurityCommonDMData.ValidateRequestDMData(temp, SecurityCommonDMData.ObjectDataType.URLString))
                {
                    _externalservicesubscriber._EndPoint = temp;
                }
            }
            if (dr["Status"] != DBNull.Value)
            {
                int intTemp;
                if (SecurityCommonDMData.ValidateRequestDMData(out intTemp, dr["Status"].ToString()))
                {
                    _externalservicesubscriber._Status = intTemp;
                }
            }
            if (dr["LastUpdated"] != DBNull.Value)
            {
                DateTime dateTemp;
                if (SecurityCommonDMData.ValidateRequestDMData(out dateTemp, dr["LastUpdated"].ToString()))
                {
                    _externalservicesubscriber._LastUpdated = dateTemp;
                }
            }
            if (dr["Retry"] != DBNull.Value)
            {
                int intTemp;
                if (SecurityCommonDMData.ValidateRequestDMData(out intTemp, dr["Retry"].ToString()))
                {
                    _externalservicesubscriber._Retry = intTemp;
                }
            }
			if (dr["DnsName"] != DBNull.Value)
            {
                string temp;
                // DnsName is read from the raw column through an out overload, and that string is
                // then checked as an IP address or DNS name before it is stored.
                SecurityCommonDMData.ValidateRequestDMData(out temp, dr["DnsName"]);
                if (SecurityCommonDMData.ValidateRequestDMData(temp, SecurityCommonDMData.ObjectDataType.IPAddressOrDNS))
                {
                    _externalservicesubscriber._DnsName = temp;
                }
            }
            return _externalservicesubscriber;
        }


        /// <summary>
        /// Writes only when some property setter changed a value since construction or load.
        /// Changes made through the protected fields directly are not saved.
        /// </summary>
        public virtual void Save()
        {
            if (_Changed)
            {
                SaveToDB(this);
            }
        }


        /// <summary>
        /// Upserts by ExternalServiceSubscriberID. LastUpdated appears in neither the INSERT nor
        /// the UPDATE, so its value is never written from here.
        /// </summary>
        protected internal static void SaveToDB(ExternalServiceSubscriber externalservicesubscriber)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;

            #region SQL Server CE existence check
            // Used only on SQL Server CE. On other providers the check happens inside the batch on
            // the server.
            bool exists = false;
            // The provider is identified by its type name. SQL Server CE cannot run the T-SQL
            // IF/BEGIN/ELSE batch built below, so for CE the existence check is a separate query
            // and only one plain statement is sent.
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                using (IDbConnection connection = factory.CreateConnection())
                {
                    connection.ConnectionString = connectionString;
                    using (IDbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = @"select COUNT(ExternalServiceSubscriberID) As CNT from [ExternalServiceSubscriber] where ExternalServiceSubscriberID = @ExternalServiceSubscriberID";
                        command.CommandType = CommandType.Text;

                        IDbDataParameter dbParamExternalServiceSubscriberID_Query = command.CreateParameter();
                        dbParamExternalServiceSubscriberID_Query.ParameterName = "@ExternalServiceSubscriberID";
                        dbParamExternalServiceSubscriberID_Query.Value = externalservicesubscriber.ExternalServiceSubscriberID;
                        command.Parameters.Add(dbParamExternalServiceSubscriberID_Query);
                        command.Connection.Open();
                        using (IDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                if (Convert.ToInt32(reader["CNT"]) > 0)
                                {
                                    exists = true;
                                }
                            }
                        }
                        command.Connection.Close();
                    }
                }
            }
            #endregion

            StringBuilder sbInsert = new StringBuilder();
            StringBuilder sbUpdate = new StringBuilder();
            StringBuilder sbConditions = new StringBuilder();
            sbInsert.AppendLine("INSERT INTO [ExternalServiceSubscriber] (");
            sbInsert.AppendLine("ExternalServiceSubscriberID,");
            sbInsert.AppendLine("ExternalServiceID,");
            sbInsert.AppendLine("EndPoint,");
            sbInsert.AppendLine("Status,");
            sbInsert.AppendLine("Retry,");
            sbInsert.AppendLine("DnsName");
            sbInsert.AppendLine(") values (");
            sbInsert.AppendLine("@ExternalServiceSubscriberID,");
            sbInsert.AppendLine("@ExternalServiceID,");
            sbInsert.AppendLine("@EndPoint,");
            sbInsert.AppendLine("@Status,");
            sbInsert.AppendLine("@Retry,");
            sbInsert.AppendLine("@DnsName");
            sbInsert.AppendLine(")");

            sbUpdate.AppendLine("UPDATE [ExternalServiceSubscriber] SET ");
            sbUpdate.AppendLine("ExternalServiceSubscriberID = @ExternalServiceSubscriberID,");
            sbUpdate.AppendLine("ExternalServiceID = @ExternalServiceID,");
            sbUpdate.AppendLine("EndPoint = @EndPoint,");
            sbUpdate.AppendLine("Status = @Status,");
            sbUpdate.AppendLine("Retry = @Retry,");
            sbUpdate.AppendLine("DnsName = @DnsName");
            sbUpdate.AppendLine("WHERE");
            // The key is set to itself and also used in WHERE, so an update never moves the row to
            // a different ID.
            sbUpdate.AppendLine("ExternalServiceSubscriberID = @ExternalServiceSubscriberID");	

            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                if (exists)
                {
                    sbConditions.AppendLine(sbUpdate.ToString());
                }
                else
                {
                    sbConditions.AppendLine(sbInsert.ToString());
                }
            }
            else
            {
                // On SQL Server the existence test and the write run in one batch, but nothing
                // holds a lock between the two, so two concurrent saves of a new ID can both take
                // the INSERT branch.
                sbConditions.AppendLine("if not exists(select ExternalServiceSubscriberID from [ExternalServiceSubscriber] where ExternalServiceSubscriberID = @ExternalServiceSubscriberID)");
                sbConditions.AppendLine("BEGIN");
                sbConditions.AppendLine(sbInsert.ToString());
                sbConditions.AppendLine("END");
                sbConditions.AppendLine("ELSE");
                sbConditions.AppendLine("BEGIN");
                sbConditions.AppendLine(sbUpdate.ToString());
                sbConditions.AppendLine("END");
            }	
			
            String sqlCommand = "";
            // The finished statement text passes through FormatString before execution. The values
            // are bound only as parameters below, so the text holds no caller data.
            SecurityCommonDMData.FormatString(out sqlCommand, sbConditions.ToString(), true);
            using (IDbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                using (IDbCommand command = connection.CreateCommand())
                {

                    command.CommandText = sqlCommand;
                    command.CommandType = CommandType.Text;
                    // Parameter names must match the @ names in both the INSERT and the UPDATE
                    // text, because either branch can run.
                    IDbDataParameter dbParamExternalServiceSubscriberID_Query = command.CreateParameter();
                    dbParamExternalServiceSubscriberID_Query.ParameterName = "@ExternalServiceSubscriberID";
                    dbParamExternalServiceSubscriberID_Query.Value = externalservicesubscriber.ExternalServiceSubscriberID;
                    command.Parameters.Add(dbParamExternalServiceSubscriberID_Query);
                    IDbDataParameter dbParamExternalServiceID_Query = command.CreateParameter();
                    dbParamExternalServiceID_Query.ParameterName = "@ExternalServiceID";
                    dbParamExternalServiceID_Query.Value = externalservicesubscriber.ExternalServiceID;
                    command.Parameters.Add(dbParamExternalServiceID_Query);
                    IDbDataParameter dbParamEndPoint_Query = command.CreateParameter();
                    dbParamEndPoint_Query.ParameterName = "@EndPoint";
                    dbParamEndPoint_Query.Value = externalservicesubscriber.EndPoint;
                    command.Parameters.Add(dbParamEndPoint_Query);
                    IDbDataParameter dbParamStatus_Query = command.CreateParameter();
                    dbParamStatus_Query.ParameterName = "@Status";
                    dbParamStatus_Query.Value = externalservicesubscriber.Status;
                    command.Parameters.Add(dbParamStatus_Query);
                    IDbDataParameter dbParamRetry_Query = command.CreateParameter();
                    dbParamRetry_Query.ParameterName = "@Retry";
                    dbParamRetry_Query.Value = externalservicesubscriber.Retry;
                    command.Parameters.Add(dbParamRetry_Query);
                    IDbDataParameter dbParamDnsName_Query = command.CreateParameter();
                    dbParamDnsName_Query.ParameterName = "@DnsName";
                    dbParamDnsName_Query.Value = externalservicesubscriber.DnsName;
                    command.Parameters.Add(dbParamDnsName_Query);	

                    command.Connection.Open();
                    command.ExecuteNonQuery();
                    command.Connection.Close();
                }

            }


        }

        /// <summary>
        /// Deletes zero or one row by ID. No error is raised when nothing matches.
        /// </summary>
        public static void DeleteByExternalServiceSubscriberID(Guid externalservicesubscriberid)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            using (IDbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = connectionString;

                using (IDbCommand command = conn.CreateCommand())
                {
                    command.CommandText = "delete from [ExternalServiceSubscriber] where ExternalServiceSubscriberID = @ExternalServiceSubscriberID";
                    command.CommandType = CommandType.Text;
                    IDbDataParameter dbParamExternalServiceSubscriberID_Query = command.CreateParameter();
                    dbParamExternalServiceSubscriberID_Query.ParameterName = "@ExternalServiceSubscriberID";
                    dbParamExternalServiceSubscriberID_Query.Value = externalservicesubscriberid;
                    command.Parameters.Add(dbParamExternalServiceSubscriberID_Query);
                    command.Connection.Open();
                    command.ExecuteNonQuery();
                    command.Connection.Close();
                }
            }

        }

        /// <summary>
        /// Deletes every row with this exact EndPoint, which can be several rows since EndPoint is
        /// not the key.
        /// </summary>
        public static void DeleteByEndPoint(string endpoint)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            using (IDbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = connectionString;

                using (IDbCommand command = conn.CreateCommand())
                {
                    command.CommandText = "delete from [ExternalServiceSubscriber] where EndPoint = @EndPoint";
                    command.CommandType = CommandType.Text;
                    IDbDataParameter dbParamEndPoint_Query = command.CreateParameter();
                    dbParamEndPoint_Query.ParameterName = "@EndPoint";
                    dbParamEndPoint_Query.Value = endpoint;
                    command.Parameters.Add(dbParamEndPoint_Query);
                    command.Connection.Open();
                    command.ExecuteNonQuery();
                    command.Connection.Close();
                }
            }

        }

        public static List<ExternalServiceSubscriber> ListAll()
        {
            List<ExternalServiceSubscriber> lExternalServiceSubscribers = new List<ExternalServiceSubscriber>();
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            using (IDbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = connectionString;

                using (IDbCommand command = conn.CreateCommand())
                {
                    command.CommandText = "select * from [ExternalServiceSubscriber]";
                    command.CommandType = CommandType.Text;
                    command.Connection.Open();
                    using (IDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            ExternalServiceSubscriber _externalservicesubscriber = SetFromDataReader(dr);
                            // Rows read from the table count as existing, so a later Save on them
                            // takes the UPDATE path.
                            _externalservicesubscriber._IsNew = false;
                            lExternalServiceSubscribers.Add(_externalservicesubscriber);
                        }
                    }
                    command.Connection.Close();
                }
            }
            return lExternalServiceSubscribers;
        }

        public static List<ExternalServiceSubscriber> GetListByExternalServiceID(Guid externalserviceid)
        {
            List<ExternalServiceSubscriber> lExternalServiceSubscribers = new List<ExternalServiceSubscriber>();
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            using (IDbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = connectionString;

                using (IDbCommand command = conn.CreateCommand())
                {
                    command.CommandText = "select * from [ExternalServiceSubscriber] where ExternalServiceID = @ExternalServiceID";
                    IDbDataParameter dbParamExternalServiceID_Query = command.CreateParameter();
                    dbParamExternalServiceID_Query.ParameterName = "@ExternalServiceID";
                    dbParamExternalServiceID_Query.Value = externalserviceid;
                    command.Parameters.Add(dbParamExternalServiceID_Query);
                    command.CommandType = CommandType.Text;
                    command.Connection.Open();
                    using (IDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            ExternalServiceSubscriber _externalservicesubscriber = SetFromDataReader(dr);
                            _externalservicesubscriber._IsNew = false;
                            lExternalServiceSubscribers.Add(_externalservicesubscriber);
                        }
                    }
                    command.Connection.Close();
                }
            }
            return lExternalServiceSubscribers;

        }
        /// <summary>
        /// Never returns null. On a miss it returns a new object carrying the requested ID with
        /// IsNew still true. The loop keeps the last row read, which is the only row when the ID is
        /// unique.
        /// </summary>
        public static ExternalServiceSubscriber GetByExternalServiceSubscriberID(Guid externalservicesubscriberid)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            ExternalServiceSubscriber _objExternalServiceSubscriber = new ExternalServiceSubscriber();
            // Setting the ID through the property raises _Changed on this placeholder, unless the
            // ID is Guid.Empty, so saving a miss result inserts a row with default values.
            _objExternalServiceSubscriber.ExternalServiceSubscriberID = externalservicesubscriberid;

            using (IDbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = connectionString;

                using (IDbCommand command = conn.CreateCommand())
                {
                    command.CommandText = "select * from [ExternalServiceSubscriber] where ExternalServiceSubscriberID = @ExternalServiceSubscriberID";
                    command.CommandType = CommandType.Text;
                    IDbDataParameter dbParamExternalServiceSubscriberID_Query = command.CreateParameter();
                    dbParamExternalServiceSubscriberID_Query.ParameterName = "@ExternalServiceSubscriberID";
                    dbParamExternalServiceSubscriberID_Query.Value = _objExternalServiceSubscriber.ExternalServiceSubscriberID;
                    command.Parameters.Add(dbParamExternalServiceSubscriberID_Query);
                    command.Connection.Open();
                    using (IDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            _objExternalServiceSubscriber = SetFromDataReader(dr);
                            _objExternalServiceSubscriber._IsNew = false;
                        }
                    }
                    command.Connection.Close();
                }
            }
            return _objExternalServiceSubscriber;
        }

        /// <summary>
        /// EndPoint is not unique. When several rows share it, the last row the reader returns
        /// wins, and that order is not fixed because the query has no ORDER BY. On a miss the
        /// result is IsNew and carries the requested endpoint.
        /// </summary>
        public static ExternalServiceSubscriber GetByEndPoint(string endpoint)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            ExternalServiceSubscriber _objExternalServiceSubscriber = new ExternalServiceSubscriber();
            _objExternalServiceSubscriber.EndPoint = endpoint;

            using (IDbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = connectionString;

                using (IDbCommand command = conn.CreateCommand())
                {
                    command.CommandText = "select * from [ExternalServiceSubscriber] where EndPoint = @EndPoint";
                    command.CommandType = CommandType.Text;
                    IDbDataParameter dbParamEndPoint_Query = command.CreateParameter();
                    dbParamEndPoint_Query.ParameterName = "@EndPoint";
                    dbParamEndPoint_Query.Value = endpoint;
                    command.Parameters.Add(dbParamEndPoint_Query);
                    command.Connection.Open();
                    using (IDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            _objExternalServiceSubscriber = SetFromDataReader(dr);
                            _objExternalServiceSubscriber._IsNew = false;
                        }
                    }
                    command.Connection.Close();
                }
            }
            return _objExternalServiceSubscriber;
        }



        #endregion

    }
}
