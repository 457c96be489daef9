namespace Obrefen.DeviceManagement.Data.ConfigurationSet.Asset
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    /// <summary>
    /// The stored mobile print settings of a configuration-set asset: a row of the
    /// [AssetMobilePrint] table, keyed by MobilePrintID and looked up by AssetID.
    /// </summary>
    [Serializable()]
    [DataContract(Name = "_DataAssetMobilePrint")]
    public class MobilePrint : IMobilePrint
    {
        protected bool _Changed;

        protected bool _IsNew = true;

        protected System.Guid _MobilePrintID;
        protected System.Guid _AssetID;
        protected bool _IsMobilePrintEnabled;
        protected bool _IsMobilePrintValue;
        protected bool _IncomingEmailAddressEnabled;
        protected string _IncomingEmailAddressValue = "";
        protected bool _OutgoingEmailAddressEnabled;
        protected string _OutgoingEmailAddressValue = "";
        protected bool _DocumentConversionEngineEnabled;
        protected System.Guid _DocumentConversionEngineValue;
        protected bool _LoggingEnabled;
        protected bool _LoggingValue;
        protected bool _EmbedFontsEnabled;
        protected bool _EmbedFontsValue;

        public MobilePrint()
        {
        }

        public virtual bool IsNew
        {
            get { return this._IsNew; }
            set { this._IsNew = value; }
        }

        public virtual System.Guid MobilePrintID
        {
            get { return this._MobilePrintID; }
            set
            {
                this._Changed = !this._Changed ? !Equals(value, this._MobilePrintID) : this._Changed;
                this._MobilePrintID = value;
            }
        }

        public virtual System.Guid AssetID
        {
            get { return this._AssetID; }
            set
            {
                this._Changed = !this._Changed ? !Equals(value, this._AssetID) : this._Changed;
                this._AssetID = value;
            }
        }

        public virtual bool IsMobilePrintEnabled
        {
            get { return this._IsMobilePrintEnabled; }
            set
            {
                this._Changed = !this._Changed ? !Equals(value, this._IsMobilePrintEnabled) : this._Changed;
                this._IsMobilePrintEnabled = value;
            }
        }

        public virtual bool IsMobilePrintValue
        {
            get { return this._IsMobilePrintValue; }
            set
            {
                this._Changed = !this._Changed ? !Equals(value, this._IsMobilePrintValue) : this._Changed;
                this._IsMobilePrintValue = value;
            }
        }

        public virtual bool IncomingEmailAddressEnabled
        {
            get { return this._IncomingEmailAddressEnabled; }
            set
            {
                this._Changed = !this._Changed ? !Equals(value, this._IncomingEmailAddressEnabled) : this._Changed;
                this._IncomingEmailAddressEnabled = value;
            }
        }

        public virtual string IncomingEmailAddressValue
        {
            get { return this._IncomingEmailAddressValue; }
            set
            {
                this._Changed = !this._Changed ? !Equals(value, this._IncomingEmailAddressValue) : this._Changed;
                this._IncomingEmailAddressValue = value;
            }
        }

        public virtual bool OutgoingEmailAddressEnabled
        {
            get { return this._OutgoingEmailAddressEnabled; }
            set
            {
                this._Changed = !this._Changed ? !Equals(value, this._OutgoingEmailAddressEnabled) : this._Changed;
                this._OutgoingEmailAddressEnabled = value;
            }
        }

        public virtual string OutgoingEmailAddressValue
        {
            get { return this._OutgoingEmailAddressValue; }
            set
            {
                this._Changed = !this._Changed ? !Equals(value, this._OutgoingEmailAddressValue) : this._Changed;
                this._OutgoingEmailAddressValue = value;
            }
        }

        public virtual bool DocumentConversionEngineEnabled
        {
            get { return this._DocumentConversionEngineEnabled; }
            set
            {
                this._Changed = !this._Changed ? !Equals(value, this._DocumentConversionEngineEnabled) : this._Changed;
                this._DocumentConversionEngineEnabled = value;
            }
        }

        public virtual System.Guid DocumentConversionEngineValue
        {
            get { return this._DocumentConversionEngineValue; }
            set
            {
                this._Changed = !this._Changed ? !Equals(value, this._DocumentConversionEngineValue) : this._Changed;
                this._DocumentConversionEngineValue = value;
            }
        }

        public virtual bool LoggingEnabled
        {
            get { return this._LoggingEnabled; }
            set
            {
                this._Changed = !this._Changed ? !Equals(value, this._LoggingEnabled) : this._Changed;
                this._LoggingEnabled = value;
            }
        }

        public virtual bool LoggingValue
        {
            get { return this._LoggingValue; }
            set
            {
                this._Changed = !this._Changed ? !Equals(value, this._LoggingValue) : this._Changed;
                this._LoggingValue = value;
            }
        }

        public virtual bool EmbedFontsEnabled
        {
            get { return this._EmbedFontsEnabled; }
            set
            {
                this._Changed = !this._Changed ? !Equals(value, this._EmbedFontsEnabled) : this._Changed;
                this._EmbedFontsEnabled = value;
            }
        }

        public virtual bool EmbedFontsValue
        {
            get { return this._EmbedFontsValue; }
            set
            {
                this._Changed = !this._Changed ? !Equals(value, this._EmbedFontsValue) : this._Changed;
                this._EmbedFontsValue = value;
            }
        }

        protected internal static MobilePrint SetFromDataReader(IDataReader dr)
        {
            MobilePrint item = new MobilePrint();
            if (dr["MobilePrintID"] != System.DBNull.Value)
            {
                item._MobilePrintID = (System.Guid)dr["MobilePrintID"];
            }
            if (dr["AssetID"] != System.DBNull.Value)
            {
                item._AssetID = (System.Guid)dr["AssetID"];
            }
            if (dr["IsMobilePrintEnabled"] != System.DBNull.Value)
            {
                item._IsMobilePrintEnabled = (bool)dr["IsMobilePrintEnabled"];
            }
            if (dr["IsMobilePrintValue"] != System.DBNull.Value)
            {
                item._IsMobilePrintValue = (bool)dr["IsMobilePrintValue"];
            }
            if (dr["IncomingEmailAddressEnabled"] != System.DBNull.Value)
            {
                item._IncomingEmailAddressEnabled = (bool)dr["IncomingEmailAddressEnabled"];
            }
            if (dr["IncomingEmailAddressValue"] != System.DBNull.Value)
            {
                item._IncomingEmailAddressValue = dr["IncomingEmailAddressValue"].ToString();
            }
            if (dr["OutgoingEmailAddressEnabled"] != System.DBNull.Value)
            {
                item._OutgoingEmailAddressEnabled = (bool)dr["OutgoingEmailAddressEnabled"];
            }
            if (dr["OutgoingEmailAddressValue"] != System.DBNull.Value)
            {
                item._OutgoingEmailAddressValue = dr["OutgoingEmailAddressValue"].ToString();
            }
            if (dr["DocumentConversionEngineEnabled"] != System.DBNull.Value)
            {
                item._DocumentConversionEngineEnabled = (bool)dr["DocumentConversionEngineEnabled"];
            }
            if (dr["DocumentConversionEngineValue"] != System.DBNull.Value)
            {
                item._DocumentConversionEngineValue = (System.Guid)dr["DocumentConversionEngineValue"];
            }
            if (dr["LoggingEnabled"] != System.DBNull.Value)
            {
                item._LoggingEnabled = (bool)dr["LoggingEnabled"];
            }
            if (dr["LoggingValue"] != System.DBNull.Value)
            {
                item._LoggingValue = (bool)dr["LoggingValue"];
            }
            if (dr["EmbedFontsEnabled"] != System.DBNull.Value)
            {
                item._EmbedFontsEnabled = (bool)dr["EmbedFontsEnabled"];
            }
            if (dr["EmbedFontsValue"] != System.DBNull.Value)
            {
                item._EmbedFontsValue = (bool)dr["EmbedFontsValue"];
            }
            return item;
        }

        /// <summary>
        /// Writes the settings only when a setter changed a value: an update where the
        /// MobilePrintID is stored, else an insert.
        /// </summary>
        public virtual void Save()
        {
            if (this._Changed)
            {
                SaveToDB(this);
            }
        }

        protected internal static void SaveToDB(MobilePrint item)
        {
            System.Data.Common.DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            bool exists;
            using (IDbConnection cn = factory.CreateConnection())
            {
                cn.ConnectionString = connectionString;
                using (IDbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select COUNT(MobilePrintID) As CNT from [AssetMobilePrint] where MobilePrintID = @MobilePrintID";
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@MobilePrintID", item.MobilePrintID);
                    cmd.Connection.Open();
                    exists = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                    cmd.Connection.Close();
                }
            }
            using (IDbConnection cn = factory.CreateConnection())
            {
                cn.ConnectionString = connectionString;
                using (IDbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = exists
                        ? "UPDATE [AssetMobilePrint] SET AssetID = @AssetID, IsMobilePrintEnabled = @IsMobilePrintEnabled, IsMobilePrintValue = @IsMobilePrintValue, IncomingEmailAddressEnabled = @IncomingEmailAddressEnabled, IncomingEmailAddressValue = @IncomingEmailAddressValue, OutgoingEmailAddressEnabled = @OutgoingEmailAddressEnabled, OutgoingEmailAddressValue = @OutgoingEmailAddressValue, DocumentConversionEngineEnabled = @DocumentConversionEngineEnabled, DocumentConversionEngineValue = @DocumentConversionEngineValue, LoggingEnabled = @LoggingEnabled, LoggingValue = @LoggingValue, EmbedFontsEnabled = @EmbedFontsEnabled, EmbedFontsValue = @EmbedFontsValue WHERE MobilePrintID = @MobilePrintID"
                        : "INSERT INTO [AssetMobilePrint] (MobilePrintID, AssetID, IsMobilePrintEnabled, IsMobilePrintValue, IncomingEmailAddressEnabled, IncomingEmailAddressValue, OutgoingEmailAddressEnabled, OutgoingEmailAddressValue, DocumentConversionEngineEnabled, DocumentConversionEngineValue, LoggingEnabled, LoggingValue, EmbedFontsEnabled, EmbedFontsValue) values (@MobilePrintID, @AssetID, @IsMobilePrintEnabled, @IsMobilePrintValue, @IncomingEmailAddressEnabled, @IncomingEmailAddressValue, @OutgoingEmailAddressEnabled, @OutgoingEmailAddressValue, @DocumentConversionEngineEnabled, @DocumentConversionEngineValue, @LoggingEnabled, @LoggingValue, @EmbedFontsEnabled, @EmbedFontsValue)";
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@MobilePrintID", item.MobilePrintID);
                    AddParameter(cmd, "@AssetID", item.AssetID);
                    AddParameter(cmd, "@IsMobilePrintEnabled", item.IsMobilePrintEnabled);
                    AddParameter(cmd, "@IsMobilePrintValue", item.IsMobilePrintValue);
                    AddParameter(cmd, "@IncomingEmailAddressEnabled", item.IncomingEmailAddressEnabled);
                    AddParameter(cmd, "@IncomingEmailAddressValue", item.IncomingEmailAddressValue);
                    AddParameter(cmd, "@OutgoingEmailAddressEnabled", item.OutgoingEmailAddressEnabled);
                    AddParameter(cmd, "@OutgoingEmailAddressValue", item.OutgoingEmailAddressValue);
                    AddParameter(cmd, "@DocumentConversionEngineEnabled", item.DocumentConversionEngineEnabled);
                    AddParameter(cmd, "@DocumentConversionEngineValue", item.DocumentConversionEngineValue);
                    AddParameter(cmd, "@LoggingEnabled", item.LoggingEnabled);
                    AddParameter(cmd, "@LoggingValue", item.LoggingValue);
                    AddParameter(cmd, "@EmbedFontsEnabled", item.EmbedFontsEnabled);
                    AddParameter(cmd, "@EmbedFontsValue", item.EmbedFontsValue);
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// The asset's stored settings; never null: with no stored row the result carries the
        /// asset id and IsNew true.
        /// </summary>
        public static MobilePrint GetByAssetID(Guid assetID)
        {
            System.Data.Common.DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            MobilePrint item = new MobilePrint();
            item.AssetID = assetID;
            using (IDbConnection cn = factory.CreateConnection())
            {
                cn.ConnectionString = connectionString;
                using (IDbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select * from [AssetMobilePrint] where AssetID = @AssetID";
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@AssetID", assetID);
                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            item = SetFromDataReader(dr);
                            item._IsNew = false;
                        }
                    }
                    cmd.Connection.Close();
                }
            }
            return item;
        }

        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            cmd.Parameters.Add(parameter);
        }
    }
}
