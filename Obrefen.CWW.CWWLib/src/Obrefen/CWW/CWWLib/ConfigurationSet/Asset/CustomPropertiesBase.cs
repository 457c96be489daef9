using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    public class CustomPropertiesBase : ConfigSetBase, ICustomPropertiesBase
    {
        #region Privates
        protected bool _Changed;
        protected Guid _CustomPropertiesID;
        protected bool _CustomProp1Enabled = false;
        protected string _CustomProp1Value = "";
        protected bool _CustomProp2Enabled = false;
        protected string _CustomProp2Value = "";
        protected bool _CustomProp3Enabled = false;
        protected string _CustomProp3Value = "";
        protected bool _CustomProp4Enabled = false;
        protected string _CustomProp4Value = "";
        protected bool _CustomProp5Enabled = false;
        protected string _CustomProp5Value = "";
        /// <summary>
        /// The connection string is read once per instance, when the object is constructed.
        /// </summary>
        protected string _ConnectionString = Common.getDSN();
        #endregion


        #region Properties
        public virtual Guid CustomPropertiesID
        {
            get { return _CustomPropertiesID; }
            set
            {
                // _Changed is sticky. Once true it stays true, and setting a value back to its
                // original does not clear it. Nothing shown here resets it.
                _Changed = (_Changed != true) ? !value.Equals(_CustomPropertiesID) : _Changed;
                _CustomPropertiesID = value;
            }
        }

        public virtual bool CustomProp1Enabled
        {
            get { return _CustomProp1Enabled; }
            set
            {
                _Changed = (_Changed != true) ? !value.Equals(_CustomProp1Enabled) : _Changed;
                _CustomProp1Enabled = value;
            }
        }

        public virtual string CustomProp1Value
        {
            get { return _CustomProp1Value; }
            set
            {
                // value.Equals is called on the incoming value, so assigning null throws
                // NullReferenceException before any field changes. The same applies to each Value
                // setter.
                _Changed = (_Changed != true) ? !value.Equals(_CustomProp1Value) : _Changed;
                _CustomProp1Value = value;
            }
        }

        public virtual bool CustomProp2Enabled
        {
            get { return _CustomProp2Enabled; }
            set
            {
                _Changed = (_Changed != true) ? !value.Equals(_CustomProp2Enabled) : _Changed;
                _CustomProp2Enabled = value;
            }
        }

        public virtual string CustomProp2Value
        {
            get { return _CustomProp2Value; }
            set
            {
                _Changed = (_Changed != true) ? !value.Equals(_CustomProp2Value) : _Changed;
                _CustomProp2Value = value;
            }
        }

        public virtual bool CustomProp3Enabled
        {
            get { return _CustomProp3Enabled; }
            set
            {
                _Changed = (_Changed != true) ? !value.Equals(_CustomProp3Enabled) : _Changed;
                _CustomProp3Enabled = value;
            }
        }

        public virtual string CustomProp3Value
        {
            get { return _CustomProp3Value; }
            set
            {
                _Changed = (_Changed != true) ? !value.Equals(_CustomProp3Value) : _Changed;
                _CustomProp3Value = value;
            }
        }

        public virtual bool CustomProp4Enabled
        {
            get { return _CustomProp4Enabled; }
            set
            {
                _Changed = (_Changed != true) ? !value.Equals(_CustomProp4Enabled) : _Changed;
                _CustomProp4Enabled = value;
            }
        }

        public virtual string CustomProp4Value
        {
            get { return _CustomProp4Value; }
            set
            {
                _Changed = (_Changed != true) ? !value.Equals(_CustomProp4Value) : _Changed;
                _CustomProp4Value = value;
            }
        }

        public virtual bool CustomProp5Enabled
        {
            get { return _CustomProp5Enabled; }
            set
            {
                _Changed = (_Changed != true) ? !value.Equals(_CustomProp5Enabled) : _Changed;
                _CustomProp5Enabled = value;
            }
        }

        public virtual string CustomProp5Value
        {
            get { return _CustomProp5Value; }
            set
            {
                _Changed = (_Changed != true) ? !value.Equals(_CustomProp5Value) : _Changed;
                _CustomProp5Value = value;
            }
        }

        #endregion

        #region Methods
        // constructor
        public CustomPropertiesBase()
        {
        }

        // constructor with initialization
        public CustomPropertiesBase(Guid id)
        {
            _CustomPropertiesID = id;
            // This call is virtual, so an override runs before the derived constructor body.
            // Derived fields set only in that body are still unset at this point.
            LoadFromDB();
        }

        // constructor with initialization
        public CustomPropertiesBase(int policyId)
        {
            this.PolicyID = policyId;
            LoadFromDB();
        }

        // additional data load functions here
        protected virtual void LoadFromDB()
        {
            // A positive PolicyID takes priority. The stored ID is used only when no policy is
            // set. If zero or one rows are found, the fields keep their defaults (empty strings,
            // false).
            if (PolicyID > 0)
            {
                GetByIdentity(PolicyID);
            }
            else
            {
                // we assume that this configuration set already exists and pull the data in from by id
                const string LOAD_STORED_PROC = "select * from NewCSAssetCustomProperties where CustomPropertiesID = @CustomPropertiesID";
                using (SqlConnection conn = new SqlConnection(_ConnectionString))
                using (SqlCommand getData = new SqlCommand(LOAD_STORED_PROC, conn))
                {
                    getData.CommandType = CommandType.Text;
                    getData.Parameters.Add("@CustomPropertiesID", SqlDbType.UniqueIdentifier).Value = _CustomPropertiesID;

                    conn.Open();
                    using (SqlDataReader dr = getData.ExecuteReader())
                    {
                        // advance one
                        if (dr.Read())
                            SetFromDataReader(dr);
                    }
                    conn.Close();
                }
            }
        }

        public void GetByIdentity(int policyID)
        {
            const string _CUSTOM_PROPERTIES_LOAD_STORED_PROC = "Policy_Get_NewCSAssetCustomPropertiesByPolicyID";
            string _sConnection = Common.getDSN();
            SqlCommand _SQLcommand = new SqlCommand();
            _SQLcommand.Connection = new SqlConnection(_sConnection);
            _SQLcommand.CommandText = _CUSTOM_PROPERTIES_LOAD_STORED_PROC;
            _SQLcommand.CommandType = System.Data.CommandType.StoredProcedure;
            _SQLcommand.Parameters.Add("@PolicyID", System.Data.SqlDbType.Int).Value = policyID;
            _SQLcommand.Connection.Open();
            using (SqlDataReader dr = _SQLcommand.ExecuteReader())
            {
                // advance one
                while (dr.Read())
                {
                    SetFromDataReader(dr);
                }
            }
            _SQLcommand.Connection.Close();
        }

        protected virtual CustomPropertiesBase SetFromDataReader(SqlDataReader dr)
        {
            CustomPropertiesBase returnObj = new CustomPropertiesBase();
            // A DBNull column is skipped and keeps whatever value the field already held. It is
            // not reset to a default. The bool casts require bit columns and throw
            // InvalidCastException otherwise.
            if (dr["CustomPropertiesID"] != DBNull.Value) _CustomPropertiesID = (System.Guid)dr["CustomPropertiesID"];
            if (dr["CustomProp1Enabled"] != DBNull.Value) _CustomProp1Enabled = (bool)dr["CustomProp1Enabled"];
            if (dr["CustomProp1Value"] != DBNull.Value) _CustomProp1Value = dr["CustomProp1Value"].ToString();
            if (dr["CustomProp2Enabled"] != DBNull.Value) _CustomProp2Enabled = (bool)dr["CustomProp2Enabled"];
            if (dr["CustomProp2Value"] != DBNull.Value) _CustomProp2Value = dr["CustomProp2Value"].ToString();
            if (dr["CustomProp3Enabled"] != DBNull.Value) _CustomProp3Enabled = (bool)dr["CustomProp3Enabled"];
            if (dr["CustomProp3Value"] != DBNull.Value) _CustomProp3Value = dr["CustomProp3Value"].ToString();
            if (dr["CustomProp4Enabled"] != DBNull.Value) _CustomProp4Enabled = (bool)dr["CustomProp4Enabled"];
            if (dr["CustomProp4Value"] != DBNull.Value) _CustomProp4Value = dr["CustomProp4Value"].ToString();
            if (dr["CustomProp5Enabled"] != DBNull.Value) _CustomProp5Enabled = (bool)dr["CustomProp5Enabled"];
            if (dr["CustomProp5Value"] != DBNull.Value) _CustomProp5Value = dr["CustomProp5Value"].ToString();

            // The fields are written directly, bypassing the setters, so a load never sets
            // _Changed.
            return this;
        }
        // save file
        public virtual void Save()
        {
            // save if changed
            if (_Changed)
            {
                // The database is written only when something changed. A fresh load followed by
                // Save writes nothing.
                if (IsPrinter) // then it goes to the device
                {
                    SaveToDevice();
                }
                else // else, it gets saved locally
                {
                    SaveToDB();
                }
            }
        }

        // save data to database
        protected virtual void SaveToDB()
        {
            // build string
            StringBuilder sqlCommand = new StringBuilder();
            // This is an upsert keyed on CustomPropertiesID. A new Guid (as after Copy) inserts a
            // row, and an existing one is overwritten in place.
            sqlCommand.AppendLine("if not exists(select CustomPropertiesID from dbo.NewCSAssetCustomProperties where CustomPropertiesID = @CustomPropertiesID)");
            sqlCommand.AppendLine("BEGIN");
            sqlCommand.AppendLine("  INSERT INTO dbo.NewCSAssetCustomProperties (");
            sqlCommand.AppendLine("CustomPropertiesID,");
            sqlCommand.AppendLine("CustomProp1Enabled,");
            sqlCommand.AppendLine("CustomProp1Value,");
            sqlCommand.AppendLine("CustomProp2Enabled,");
            sqlCommand.AppendLine("CustomProp2Value,");
            sqlCommand.AppendLine("CustomProp3Enabled,");
            sqlCommand.AppendLine("CustomProp3Value,");
            sqlCommand.AppendLine("CustomProp4Enabled,");
            sqlCommand.AppendLine("CustomProp4Value,");
            sqlCommand.AppendLine("CustomProp5Enabled,");
            sqlCommand.AppendLine("CustomProp5Value");
            sqlCommand.AppendLine(") values (");
            sqlCommand.AppendLine("@CustomPropertiesID,");
            sqlCommand.AppendLine("@CustomProp1Enabled,");
            sqlCommand.AppendLine("@CustomProp1Value,");
            sqlCommand.AppendLine("@CustomProp2Enabled,");
            sqlCommand.AppendLine("@CustomProp2Value,");
            sqlCommand.AppendLine("@CustomProp3Enabled,");
            sqlCommand.AppendLine("@CustomProp3Value,");
            sqlCommand.AppendLine("@CustomProp4Enabled,");
            sqlCommand.AppendLine("@CustomProp4Value,");
            sqlCommand.AppendLine("@CustomProp5Enabled,");
            sqlCommand.AppendLine("@CustomProp5Value");
            sqlCommand.AppendLine(")");
            sqlCommand.AppendLine("END");
            sqlCommand.AppendLine("ELSE");
            sqlCommand.AppendLine("BEGIN");
            sqlCommand.AppendLine("UPDATE dbo.NewCSAssetCustomProperties SET ");
            // This reassigns the key to the value it is matched on, so the row's ID never changes
            // here.
            sqlCommand.AppendLine("CustomPropertiesID = @CustomPropertiesID,");
            sqlCommand.AppendLine("CustomProp1Enabled = @CustomProp1Enabled,");
            sqlCommand.AppendLine("CustomProp1Value = @CustomProp1Value,");
            sqlCommand.AppendLine("CustomProp2Enabled = @CustomProp2Enabled,");
            sqlCommand.AppendLine("CustomProp2Value = @CustomProp2Value,");
            sqlCommand.AppendLine("CustomProp3Enabled = @CustomProp3Enabled,");
            sqlCommand.AppendLine("CustomProp3Value = @CustomProp3Value,");
            sqlCommand.AppendLine("CustomProp4Enabled = @CustomProp4Enabled,");
            sqlCommand.AppendLine("CustomProp4Value = @CustomProp4Value,");
            sqlCommand.AppendLine("CustomProp5Enabled = @CustomProp5Enabled,");
            sqlCommand.AppendLine("CustomProp5Value = @CustomProp5Value");
            sqlCommand.AppendLine("WHERE");
            sqlCommand.AppendLine("	CustomPropertiesID = @CustomPropertiesID");
            sqlCommand.AppendLine("END");
            string strargs = "";
            SecurityCommonDb.FormatString(out strargs, sqlCommand.ToString(), true, new string[] { });
            // insert or update the custom properties
            using (SqlConnection conn = new SqlConnection(_ConnectionString))
            using (SqlCommand saveData = new SqlCommand(strargs, conn))
            {
                saveData.CommandType = CommandType.Text;

                saveData.Parameters.Add("@CustomPropertiesID", SqlDbType.UniqueIdentifier).Value = _CustomPropertiesID;
                saveData.Parameters.Add("@CustomProp1Enabled", SqlDbType.Bit).Value = _CustomProp1Enabled;
                // NVarChar with no size takes its length from the value. A null value would fail
                // at execute time.
                saveData.Parameters.Add("@CustomProp1Value", SqlDbType.NVarChar).Value = _CustomProp1Value;
                saveData.Parameters.Add("@CustomProp2Enabled", SqlDbType.Bit).Value = _CustomProp2Enabled;
                saveData.Parameters.Add("@CustomProp2Value", SqlDbType.NVarChar).Value = _CustomProp2Value;
                saveData.Parameters.Add("@CustomProp3Enabled", SqlDbType.Bit).Value = _CustomProp3Enabled;
                saveData.Parameters.Add("@CustomProp3Value", SqlDbType.NVarChar).Value = _CustomProp3Value;
                saveData.Parameters.Add("@CustomProp4Enabled", SqlDbType.Bit).Value = _CustomProp4Enabled;
                saveData.Parameters.Add("@CustomProp4Value", SqlDbType.NVarChar).Value = _CustomProp4Value;
                saveData.Parameters.Add("@CustomProp5Enabled", SqlDbType.Bit).Value = _CustomProp5Enabled;
                saveData.Parameters.Add("@CustomProp5Value", SqlDbType.NVarChar).Value = _CustomProp5Value;

                conn.Open();
                saveData.ExecuteNonQuery();
                conn.Close();
            }
        }

        // generic means to load from and save to device
        virtual protected void LoadFromDevice()
        {
            // no defaults
        }

        /// <summary>
        /// This base version does nothing. A printer-targeted Save on a type that does not override
        /// it silently stores nothing.
        /// </summary>
        virtual protected void SaveToDevice()
        {
            // no defaults
        }
        #endregion
    }
}
