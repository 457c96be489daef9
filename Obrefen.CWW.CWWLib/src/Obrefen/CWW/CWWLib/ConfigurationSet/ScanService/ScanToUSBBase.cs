using System;
using System.Data;
using System.Text;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Common;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>
    /// Persisted form of the scan-to-USB setting in table NewCSScanToUSB, one row per ScanToUsbID.
    /// Save writes to the device when IsPrinter is set and to the database otherwise.
    /// </summary>
    [Serializable()]
    [DataContract(Name = "_DataScanToUSBBase")]
    [XmlRootAttribute("ScanToUSBBase")]
    public class ScanToUSBBase : ConfigSetBase, IScanToUSBBase
    {
        #region Constructors

        public ScanToUSBBase()
        {
        }

        /// <summary>
        /// Loads the row for this id. If no row exists, the object keeps the given id with default
        /// values and IsNew stays true.
        /// </summary>
        public ScanToUSBBase(Guid scantousbid)
        {
            _ScanToUsbID = scantousbid;
            LoadFromDB();
        }

        #endregion

        #region Properties

        [DataMember]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid ScanToUsbID
        {
            get { return _ScanToUsbID; }
            set
            {
                // _Changed only goes from false to true here; once set it stays set, so a later
                // assignment back to the old value does not clear it.
                _Changed = (!_Changed ? !value.Equals(_ScanToUsbID) : _Changed);
                _ScanToUsbID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid ScanServiceID
        {
            get { return _ScanServiceID; }
            set
            {
                _Changed = (!_Changed ? !value.Equals(_ScanServiceID) : _Changed);
                _ScanServiceID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IsScanToUSBEnabled
        {
            get { return _IsScanToUSBEnabled; }
            set
            {
                _Changed = (!_Changed ? !value.Equals(_IsScanToUSBEnabled) : _Changed);
                _IsScanToUSBEnabled = value;
            }
        }

        /// <summary>
        /// Pairs with IsScanToUSBEnabled. The database keeps both flags as separate columns, and on
        /// load from a device this value is only read when the first flag is true.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public virtual bool IsScanToUSBEnabledValue
        {
            get { return _IsScanToUSBEnabledValue; }
            set
            {
                _Changed = (!_Changed ? !value.Equals(_IsScanToUSBEnabledValue) : _Changed);
                _IsScanToUSBEnabledValue = value;
            }
        }

        #endregion

        #region Properties - Fields

        /// <summary>
        /// Set by the property setters but not by the field writes in LoadFromDB or
        /// SetFromDataReader, so loading never marks the object as changed.
        /// </summary>
        protected bool _Changed;
        protected Guid _ScanToUsbID;
        protected Guid _ScanServiceID;
        /// <summary>
        /// True until a database read finds a row; the Get methods clear it on the objects they
        /// return.
        /// </summary>
        protected bool _IsNew = true;
        protected bool _IsScanToUSBEnabled = false;
        protected bool _IsScanToUSBEnabledValue = false;
        #endregion

        #region Methods

        /// <summary>
        /// Copies every persisted field from a fresh lookup into this instance. GetByIdentity never
        /// returns null, so for a missing row this resets the fields to defaults while keeping the
        /// id.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            ScanToUSBBase tmpObj = GetByIdentity(_ScanToUsbID);
            _IsNew = tmpObj.IsNew;
            _ScanToUsbID = tmpObj.ScanToUsbID;	
            _ScanServiceID = tmpObj.ScanServiceID;	
            _IsScanToUSBEnabled = tmpObj.IsScanToUSBEnabled;	
            _IsScanToUSBEnabledValue = tmpObj.IsScanToUSBEnabledValue;	
        }

        /// <summary>
        /// Columns holding DBNull leave the field at its default: Guid.Empty for ids and false for
        /// flags. IsNew is left true; callers set it.
        /// </summary>
        protected internal static ScanToUSBBase SetFromDataReader(IDataReader dr)
        {
            ScanToUSBBase tmpObj = new ScanToUSBBase();
            if (dr["ScanToUsbID"] != System.DBNull.Value)  tmpObj._ScanToUsbID = (Guid)dr["ScanToUsbID"];
            if (dr["ScanServiceID"] != System.DBNull.Value)  tmpObj._ScanServiceID = (Guid)dr["ScanServiceID"];
            if (dr["IsScanToUSBEnabled"] != System.DBNull.Value)  tmpObj._IsScanToUSBEnabled = (Boolean)dr["IsScanToUSBEnabled"];
            if (dr["IsScanToUSBEnabledValue"] != System.DBNull.Value)  tmpObj._IsScanToUSBEnabledValue = (Boolean)dr["IsScanToUSBEnabledValue"];
            return tmpObj;
        }

        /// <summary>
        /// Nothing is written unless a property setter recorded a change, so an object that was
        /// only loaded is never saved.
        /// </summary>
        public virtual void Save()
        {
            if (_Changed)
            {
                if (IsPrinter)
                    SaveToDevice();
                else
                    SaveToDB(this);
            }
        }

        /// <summary>
        /// Upserts by ScanToUsbID. SQL Server Compact cannot run the T-SQL IF/BEGIN/END batch, so
        /// for that provider the existence check runs as a separate query first and exactly one of
        /// INSERT or UPDATE is sent. Other providers get a single batch that decides on the server.
        /// </summary>
        internal protected static void SaveToDB(ScanToUSBBase scantousbbase)
        {
            DbProviderFactory dbFactory = Common.GetFactoryProvider();
            string providerConnectionSource = Common.getDSN();
            bool recordExist = false;
            // The provider is recognized by the factory's type name, so this string must match the
            // SQL Server Compact factory exactly or the server-side batch is used.
            if (dbFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                // SqlCe doesn't support ON DUPLICATE KEY UPDATE in INSERT SQL statement
                // Determine whether the record already exists
                using (IDbConnection connection = dbFactory.CreateConnection())
                {
                    connection.ConnectionString = providerConnectionSource;
                    using (IDbCommand cmd = connection.CreateCommand())
                    {
                    cmd.CommandText = "select COUNT([ScanToUsbID]) As CNT from [NewCSScanToUSB] where [ScanToUsbID] = @ScanToUsbID";                    cmd.CommandType = CommandType.Text;

                    IDbDataParameter parScanToUsbID = cmd.CreateParameter();
                    parScanToUsbID.ParameterName = "@ScanToUsbID";
                    parScanToUsbID.Value = scantousbbase.ScanToUsbID;
                    cmd.Parameters.Add(parScanToUsbID);
                  
                        cmd.Connection.Open();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            // A row count above zero means the id already exists; with COUNT there
                            // is exactly one result row.
                            while (dr.Read())
                                if (Convert.ToInt32(dr["CNT"]) > 0) recordExist = true;
                        }
                        cmd.Connection.Close();
                    }
                }

            }

            StringBuilder sqlInsert = new StringBuilder();
            StringBuilder sqlUpdate = new StringBuilder();
            StringBuilder sqlBase = new StringBuilder();
            sqlInsert.AppendLine("INSERT INTO [NewCSScanToUSB] (");
            sqlInsert.AppendLine("[ScanToUsbID],");
            sqlInsert.AppendLine("[ScanServiceID],");
            sqlInsert.AppendLine("[IsScanToUSBEnabled],");
            sqlInsert.AppendLine("[IsScanToUSBEnabledValue]");
            sqlInsert.AppendLine(") values (");
            sqlInsert.AppendLine("@ScanToUsbID,");
            sqlInsert.AppendLine("@ScanServiceID,");
            sqlInsert.AppendLine("@IsScanToUSBEnabled,");
            sqlInsert.AppendLine("@IsScanToUSBEnabledValue");
            sqlInsert.AppendLine(")");

            sqlUpdate.AppendLine("UPDATE [NewCSScanToUSB] SET ");
            sqlUpdate.AppendLine("[ScanToUsbID] = @ScanToUsbID,");
            sqlUpdate.AppendLine("[ScanServiceID] = @ScanServiceID,");
            sqlUpdate.AppendLine("[IsScanToUSBEnabled] = @IsScanToUSBEnabled,");
            sqlUpdate.AppendLine("[IsScanToUSBEnabledValue] = @IsScanToUSBEnabledValue");
            sqlUpdate.AppendLine("WHERE");
            // The key column is also assigned in SET, but to the same value it is matched on, so
            // the row keeps its key.
            sqlUpdate.AppendLine("[ScanToUsbID] = @ScanToUsbID");
            if (dbFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                if (recordExist)
                {
                    sqlBase.AppendLine(sqlUpdate.ToString());
                }
                else
                {
                    sqlBase.AppendLine(sqlInsert.ToString());
                }
            }
            else
            {
                sqlBase.AppendLine("if not exists(select [ScanToUsbID] from [NewCSScanToUSB] where [ScanToUsbID] = @ScanToUsbID)");
                sqlBase.AppendLine("BEGIN");
                sqlBase.AppendLine(sqlInsert.ToString());
                sqlBase.AppendLine("END");
                sqlBase.AppendLine("ELSE");
                sqlBase.AppendLine("BEGIN");
                sqlBase.AppendLine(sqlUpdate.ToString());
                sqlBase.AppendLine("END");

            }


            string tmpSql;
            // The whole statement passes through this formatter before it runs; the values still
            // travel as parameters below.
            MimeZo.SecurityProvider.SecurityCommonDb.FormatString(out tmpSql, sqlBase.ToString(), true);
            using (IDbConnection connection = dbFactory.CreateConnection())
            {
                connection.ConnectionString = providerConnectionSource;
                using (IDbCommand cmd = connection.CreateCommand())
                {
                cmd.CommandText = tmpSql;                cmd.CommandType = CommandType.Text;

                IDbDataParameter parScanToUsbID = cmd.CreateParameter();
                parScanToUsbID.ParameterName = "@ScanToUsbID";
                parScanToUsbID.Value = scantousbbase.ScanToUsbID;
                cmd.Parameters.Add(parScanToUsbID);

                IDbDataParameter parScanServiceID = cmd.CreateParameter();
                parScanServiceID.ParameterName = "@ScanServiceID";
                parScanServiceID.Value = scantousbbase.ScanServiceID;
                cmd.Parameters.Add(parScanServiceID);

                IDbDataParameter parIsScanToUSBEnabled = cmd.CreateParameter();
                parIsScanToUSBEnabled.ParameterName = "@IsScanToUSBEnabled";
                parIsScanToUSBEnabled.Value = scantousbbase.IsScanToUSBEnabled;
                cmd.Parameters.Add(parIsScanToUSBEnabled);

                IDbDataParameter parIsScanToUSBEnabledValue = cmd.CreateParameter();
                parIsScanToUSBEnabledValue.ParameterName = "@IsScanToUSBEnabledValue";
                parIsScanToUSBEnabledValue.Value = scantousbbase.IsScanToUSBEnabledValue;
                cmd.Parameters.Add(parIsScanToUSBEnabledValue);

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }
    }
        #endregion

        #region Device Operations

        protected virtual void LoadFromDevice()
        {

        }

        protected virtual void SaveToDevice()
        {

        }

        #endregion

        #region "Static Methods"

        /// <summary>
        /// Returns a new object rather than null when no row matches: the id is set, everything
        /// else has defaults, and IsNew is true. Setting the id through the property marks that
        /// placeholder as changed.
        /// </summary>
        public static ScanToUSBBase GetByIdentity(Guid scantousbid)
        {
            DbProviderFactory dbFactory = Common.GetFactoryProvider();
            string providerConnectionSource = Common.getDSN();
            var tmp = new ScanToUSBBase();
            tmp.ScanToUsbID = scantousbid;
            using (IDbConnection connection = dbFactory.CreateConnection())
            {
                connection.ConnectionString = providerConnectionSource;
                using (IDbCommand cmd = connection.CreateCommand())
                {
                cmd.CommandText = "select * from [NewCSScanToUSB] where [ScanToUsbID] = @ScanToUsbID";                
                    cmd.CommandType = CommandType.Text;
                IDbDataParameter parScanToUsbID = cmd.CreateParameter();
                parScanToUsbID.ParameterName = "@ScanToUsbID";
                parScanToUsbID.Value = scantousbid;
                cmd.Parameters.Add(parScanToUsbID);
              
               
                    cmd.Connection.Open();

                using (IDataReader dr = cmd.ExecuteReader())
                {

                    // If several rows match, the last one read wins.
                    while (dr.Read())
                    {

                        tmp = SetFromDataReader(dr);
                        tmp._IsNew = false; // mark as old
                    }
                }
                cmd.Connection.Close();
                }
            }

            return tmp;
        }

        /// <summary>
        /// Same contract as GetByIdentity, keyed by ScanServiceID. Only one object comes back even
        /// if several rows share the service id, and with no match ScanToUsbID is Guid.Empty.
        /// </summary>
        public static ScanToUSBBase GetByScanServiceID(Guid scanserviceid)
        {
            DbProviderFactory dbFactory = Common.GetFactoryProvider();
            string providerConnectionSource = Common.getDSN();
            var tmp = new ScanToUSBBase();
            tmp.ScanServiceID = scanserviceid;
            using (IDbConnection connection = dbFactory.CreateConnection())
            {
                connection.ConnectionString = providerConnectionSource;
                using (IDbCommand cmd = connection.CreateCommand())
                {
                cmd.CommandText = "select * from [NewCSScanToUSB] where [ScanServiceID] = @ScanServiceID";                
    cmd.CommandType = CommandType.Text;
                IDbDataParameter parScanServiceID = cmd.CreateParameter();
                parScanServiceID.ParameterName = "@ScanServiceID";
                parScanServiceID.Value = scanserviceid;
                cmd.Parameters.Add(parScanServiceID);
              
               
                    cmd.Connection.Open();

                using (IDataReader dr = cmd.ExecuteReader())
                {

                    while (dr.Read())
                    {

                        tmp = SetFromDataReader(dr);
                        tmp._IsNew = false; // mark as old
                    }
                }
                cmd.Connection.Close();
                }
            }

            return tmp;
        }

         /// <summary>
         /// Reads through the stored procedure Policy_Get_NewCSScanToUSBByPolicyID. The returned
         /// row must carry all four columns SetFromDataReader reads. With no row, only PolicyID is
         /// set on the result.
         /// </summary>
         public static ScanToUSBBase GetByScanPolicyID(int policyID)
        {
            DbProviderFactory dbFactory = Common.GetFactoryProvider();
            string providerConnectionSource = Common.getDSN();
            var tmp = new ScanToUSBBase();
            tmp.PolicyID = policyID;
            using (IDbConnection connection = dbFactory.CreateConnection())
            {
                connection.ConnectionString = providerConnectionSource;
                using (IDbCommand cmd = connection.CreateCommand())
                {
                cmd.CommandText = "Policy_Get_NewCSScanToUSBByPolicyID";
                cmd.CommandType = CommandType.StoredProcedure;

                IDbDataParameter param = cmd.CreateParameter();
                param.ParameterName = "@PolicyID";
                param.Value = policyID;
                cmd.Parameters.Add(param);

                cmd.Connection.Open();

                using (IDataReader dr = cmd.ExecuteReader())
                {

                    while (dr.Read())
                    {

                        tmp = SetFromDataReader(dr);
                        tmp._IsNew = false; // mark as old
                    }
                }
                cmd.Connection.Close();
                }
            }

            return tmp;
        }

        #endregion

    }
}
