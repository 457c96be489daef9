using System;
using System.Linq;
using System.Text;
using System.Transactions;

using System.Web.Services.Protocols;

using System.Data.SqlClient;

using System.Data;
using System.Timers;


using Obrefen.CWW.CWWLib;
using CaldaNex.Utilities;

using CaldaNex.Process.ADFF;

using System.Data.OleDb;


using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>
    /// Default date and time settings for a configuration set, kept in the NewCSDefaultTime table.
    /// Save writes only after a property setter has seen a new value.
    /// </summary>
    public class TimeBase : ConfigSetBase, ITimeBase
    {
        protected bool _Changed = false;

        protected Guid _TimeID;

        /// <summary>
        /// -1 and false are the values an instance holds until a loaded row supplies non-null
        /// columns.
        /// </summary>
        protected int _SyncTimeZoneValue = -1;
        protected bool _SyncTimeZoneEnabled = false;
        protected int _DeviceTimeZoneID = -1;
        protected bool _DeviceAutoDSTEnabled = false;
        protected int _DeviceAutoDST = -1;
        protected bool _DSTOn = false;
        protected bool _LegacyModeEnabled = false;
        protected string _PrimaryServerValue = "";
        protected bool _PrimaryServerEnabled = false;
        protected string _SecondaryServerValue = "";
        protected bool _SecondaryServerEnabled = false;
        protected bool _NTPPortEnabled = false;
        protected int _NTPPortValue = -1;
        protected bool _LegacyModeValue = false;
        protected bool _DeviceTimeZoneIDEnabled = false;
        protected bool _DSTOnEnabled = false;
        /// <summary>
        /// Read once per instance when it is constructed. Both the load and the save use this
        /// string.
        /// </summary>
        protected string _ConnectionString = Obrefen.CWW.CWWLib.Common.getDSN();
        protected int _DateFormatValue = -1;
        protected bool _DateFormatEnabled = false;
        protected bool _TimeFormatValue = false;
        protected bool _TimeFormatEnabled = false;

        /// <summary>
        /// Loads nothing. All fields keep their defaults and the object starts unchanged.
        /// </summary>
        public TimeBase()
        {
        }

        /// <summary>
        /// Loads by TimeID. PolicyID is not set here, so the TimeID query runs unless the base
        /// class gives PolicyID a positive default.
        /// </summary>
        public TimeBase(Guid id)
        {
            _TimeID = id;
            LoadFromDB();
        }

        /// <summary>
        /// Loads through the policy stored procedure. This needs policyId greater than zero, or the
        /// TimeID query runs with an empty Guid.
        /// </summary>
        public TimeBase(int policyId)
        {
            PolicyID = policyId;
            LoadFromDB();
        }

        public virtual Guid TimeID
        {
            get { return _TimeID; }
            set
            {
                // The flag latches. Once any setter sees a different value it stays true, and
                // setting the old value back does not clear it. No code in this class resets it.
                _Changed = !_Changed ? !value.Equals(_TimeID) : _Changed;
                _TimeID = value;
            }
        }

        public virtual int SyncTimeZoneValue
        {
            get { return _SyncTimeZoneValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_SyncTimeZoneValue) : _Changed;
                _SyncTimeZoneValue = value;
            }
        }

        public virtual bool SyncTimeZoneEnabled
        {
            get { return _SyncTimeZoneEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_SyncTimeZoneEnabled) : _Changed;
                _SyncTimeZoneEnabled = value;
            }
        }

        public virtual int DeviceTimeZoneID
        {
            get { return _DeviceTimeZoneID; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_DeviceTimeZoneID) : _Changed;
                _DeviceTimeZoneID = value;
            }
        }

        public virtual bool DeviceAutoDSTEnabled
        {
            get { return _DeviceAutoDSTEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_DeviceAutoDSTEnabled) : _Changed;
                _DeviceAutoDSTEnabled = value;
            }
        }

        public virtual int DeviceAutoDST
        {
            get { return _DeviceAutoDST; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_DeviceAutoDST) : _Changed;
                _DeviceAutoDST = value;
            }
        }

        public virtual bool DSTOn
        {
            get { return _DSTOn; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_DSTOn) : _Changed;
                _DSTOn = value;
            }
        }

        public virtual bool LegacyModeEnabled
        {
            get { return _LegacyModeEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_LegacyModeEnabled) : _Changed;
                _LegacyModeEnabled = value;
            }
        }

        public virtual string PrimaryServerValue
        {
            get { return _PrimaryServerValue; }
            set
            {
                // value must not be null, because calling Equals on a null string throws
                // NullReferenceException before the field is set.
                _Changed = !_Changed ? !value.Equals(_PrimaryServerValue) : _Changed;
                _PrimaryServerValue = value;
            }
        }

        public virtual bool PrimaryServerEnabled
        {
            get { return _PrimaryServerEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_PrimaryServerEnabled) : _Changed;
                _PrimaryServerEnabled = value;
            }
        }

        public virtual string SecondaryServerValue
        {
            get { return _SecondaryServerValue; }
            set
            {
                // Same null rule as PrimaryServerValue.
                _Changed = !_Changed ? !value.Equals(_SecondaryServerValue) : _Changed;
                _SecondaryServerValue = value;
            }
        }

        public virtual bool SecondaryServerEnabled
        {
            get { return _SecondaryServerEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_SecondaryServerEnabled) : _Changed;
                _SecondaryServerEnabled = value;
            }
        }

        public virtual int NTPPortValue
        {
            get { return _NTPPortValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_NTPPortValue) : _Changed;
                _NTPPortValue = value;
            }
        }

        public virtual bool NTPPortEnabled
        {
            get { return _NTPPortEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_NTPPortEnabled) : _Changed;
                _NTPPortEnabled = value;
            }
        }

        public virtual bool LegacyModeValue
        {
            get { return _LegacyModeValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_LegacyModeValue) : _Changed;
                _LegacyModeValue = value;
            }
        }

        public virtual bool DeviceTimeZoneIDEnabled
        {
            get { return _DeviceTimeZoneIDEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_DeviceTimeZoneIDEnabled) : _Changed;
                _DeviceTimeZoneIDEnabled = value;
            }
        }

        public virtual bool DSTOnEnabled
        {
            get { return _DSTOnEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_DSTOnEnabled) : _Changed;
                _DSTOnEnabled = value;
            }
        }

        public virtual int DateFormatValue
        {
            get { return _DateFormatValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_DateFormatValue) : _Changed;
                _DateFormatValue = value;
            }
        }

        public virtual bool DateFormatEnabled
        {
            get { return _DateFormatEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_DateFormatEnabled) : _Changed;
                _DateFormatEnabled = value;
            }
        }

        public virtual bool TimeFormatValue
        {
            get { return _TimeFormatValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_TimeFormatValue) : _Changed;
                _TimeFormatValue = value;
            }
        }

        public virtual bool TimeFormatEnabled
        {
            get { return _TimeFormatEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_TimeFormatEnabled) : _Changed;
                _TimeFormatEnabled = value;
            }
        }

        protected virtual void LoadFromDB()
        {
            string query = "select * from NewCSDefaultTime where TimeID = @TimeID";
            // A positive PolicyID takes precedence over TimeID. When PolicyID is zero or negative,
            // the lookup is by TimeID.
            if (PolicyID > 0) query = "Policy_Get_NewCSDefaultTimeByPolicyID";

            using (SqlCommand cmd = new SqlCommand(query, new SqlConnection(_ConnectionString)))
            {
                if (PolicyID > 0)
                {
                    // The procedure name is the command text, so it must be run as a
                    // StoredProcedure and not as Text.
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyID;
                }
                else
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@TimeID", SqlDbType.UniqueIdentifier).Value = _TimeID;
                }

                // The connection is opened here, after the parameters are bound, and closed once
                // the reader is disposed.
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // Only the first row is read. If no row comes back, every field keeps its
                    // prior value, which is the field default for a fresh instance.
                    if (dr.Read()) SetFromDataReader(dr);
                }
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Writes the backing fields directly rather than through the setters, so loading never
        /// marks the object as changed. It fills and returns this instance.
        /// </summary>
        protected virtual TimeBase SetFromDataReader(SqlDataReader dr)
        {
            TimeBase credReader = new TimeBase();

            // A NULL column leaves its field at the default the field already holds. A non-null
            // column must be of the cast type (uniqueidentifier, int or bit), or the cast throws
            // InvalidCastException.
            if (dr["TimeID"] != DBNull.Value) _TimeID = (Guid)dr["TimeID"];
            if (dr["SyncTimeZoneValue"] != DBNull.Value) _SyncTimeZoneValue = (int)dr["SyncTimeZoneValue"];
            if (dr["SyncTimeZoneEnabled"] != DBNull.Value) _SyncTimeZoneEnabled = (bool)dr["SyncTimeZoneEnabled"];
            if (dr["DeviceTimeZoneID"] != DBNull.Value) _DeviceTimeZoneID = (int)dr["DeviceTimeZoneID"];
            if (dr["DSTOn"] != DBNull.Value) _DSTOn = (bool)dr["DSTOn"];
            if (dr["LegacyModeEnabled"] != DBNull.Value) _LegacyModeEnabled = (bool)dr["LegacyModeEnabled"];
            if (dr["PrimaryServerValue"] != DBNull.Value) _PrimaryServerValue = dr["PrimaryServerValue"].ToString();
            if (dr["PrimaryServerEnabled"] != DBNull.Value) _PrimaryServerEnabled = (bool)dr["PrimaryServerEnabled"];
            if (dr["SecondaryServerValue"] != DBNull.Value) _SecondaryServerValue = dr["SecondaryServerValue"].ToString();
            if (dr["SecondaryServerEnabled"] != DBNull.Value) _SecondaryServerEnabled = (bool)dr["SecondaryServerEnabled"];
            if (dr["LegacyModeValue"] != DBNull.Value) _LegacyModeValue = (bool)dr["LegacyModeValue"];
            if (dr["DeviceTimeZoneIDEnabled"] != DBNull.Value) _DeviceTimeZoneIDEnabled = (bool)dr["DeviceTimeZoneIDEnabled"];
            if (dr["DSTOnEnabled"] != DBNull.Value) _DSTOnEnabled = (bool)dr["DSTOnEnabled"];
            if (dr["DateFormatValue"] != DBNull.Value) _DateFormatValue = (int)dr["DateFormatValue"];
            if (dr["DateFormatEnabled"] != DBNull.Value) _DateFormatEnabled = (bool)dr["DateFormatEnabled"];
            if (dr["TimeFormatValue"] != DBNull.Value) _TimeFormatValue = (bool)dr["TimeFormatValue"];
            if (dr["TimeFormatEnabled"] != DBNull.Value) _TimeFormatEnabled = (bool)dr["TimeFormatEnabled"];

            return this;
        }

        public virtual void Save()
        {
            // With nothing changed this call does no I/O. An object that was only loaded is never
            // written back.
            if (_Changed)
            {
                // Printer sets go to the device path and never touch the database.
                if (IsPrinter) SaveToDevice();
                else SaveToDB();
            }
        }

        protected virtual void SaveToDB()
        {

            StringBuilder strQuery = new StringBuilder();
            // This is a single batch that inserts when no row has this TimeID and otherwise
            // updates that row. TimeID is the key, so it must be set before saving. A default Guid
            // would insert or overwrite the row keyed by the empty Guid.
            strQuery.AppendLine("if not exists(select TimeID from dbo.NewCSDefaultTime where TimeID = @TimeID)");
            strQuery.AppendLine("BEGIN");
            strQuery.AppendLine("  INSERT INTO dbo.NewCSDefaultTime (");
            strQuery.AppendLine("TimeID,");
            strQuery.AppendLine("SyncTimeZoneValue,");
            strQuery.AppendLine("SyncTimeZoneEnabled,");
            strQuery.AppendLine("DeviceTimeZoneID,");
            strQuery.AppendLine("DSTOn,");
            strQuery.AppendLine("LegacyModeEnabled,");
            strQuery.AppendLine("PrimaryServerValue,");
            strQuery.AppendLine("PrimaryServerEnabled,");
            strQuery.AppendLine("SecondaryServerValue,");
            strQuery.AppendLine("SecondaryServerEnabled,");
            strQuery.AppendLine("LegacyModeValue,");
            strQuery.AppendLine("DeviceTimeZoneIDEnabled,");
            strQuery.AppendLine("DSTOnEnabled,");
            strQuery.AppendLine("DateFormatValue,");
            strQuery.AppendLine("DateFormatEnabled,");
            strQuery.AppendLine("TimeFormatValue,");
            strQuery.AppendLine("TimeFormatEnabled");
            strQuery.AppendLine(") values (");
            strQuery.AppendLine("@TimeID,");
            strQuery.AppendLine("@SyncTimeZoneValue,");
            strQuery.AppendLine("@SyncTimeZoneEnabled,");
            strQuery.AppendLine("@DeviceTimeZoneID,");
            strQuery.AppendLine("@DSTOn,");
            strQuery.AppendLine("@LegacyModeEnabled,");
            strQuery.AppendLine("@PrimaryServerValue,");
            strQuery.AppendLine("@PrimaryServerEnabled,");
            strQuery.AppendLine("@SecondaryServerValue,");
            strQuery.AppendLine("@SecondaryServerEnabled,");
            strQuery.AppendLine("@LegacyModeValue,");
            strQuery.AppendLine("@DeviceTimeZoneIDEnabled,");
            strQuery.AppendLine("@DSTOnEnabled,");
            strQuery.AppendLine("@DateFormatValue,");
            strQuery.AppendLine("@DateFormatEnabled,");
            strQuery.AppendLine("@TimeFormatValue,");
            strQuery.AppendLine("@TimeFormatEnabled");
            strQuery.AppendLine(")");
            strQuery.AppendLine("END");
            strQuery.AppendLine("ELSE");
            strQuery.AppendLine("BEGIN");
            strQuery.AppendLine("UPDATE dbo.NewCSDefaultTime SET ");
            // Assigning TimeID to itself leaves the key unchanged. Only the other columns are
            // updated.
            strQuery.AppendLine("TimeID = @TimeID,");
            strQuery.AppendLine("SyncTimeZoneValue = @SyncTimeZoneValue,");
            strQuery.AppendLine("SyncTimeZoneEnabled = @SyncTimeZoneEnabled,");
            strQuery.AppendLine("DeviceTimeZoneID = @DeviceTimeZoneID,");
            strQuery.AppendLine("DSTOn = @DSTOn,");
            strQuery.AppendLine("LegacyModeEnabled = @LegacyModeEnabled,");
            strQuery.AppendLine("PrimaryServerValue = @PrimaryServerValue,");
            strQuery.AppendLine("PrimaryServerEnabled = @PrimaryServerEnabled,");
            strQuery.AppendLine("SecondaryServerValue = @SecondaryServerValue,");
            strQuery.AppendLine("SecondaryServerEnabled = @SecondaryServerEnabled,");
            strQuery.AppendLine("LegacyModeValue = @LegacyModeValue,");
            strQuery.AppendLine("DeviceTimeZoneIDEnabled = @DeviceTimeZoneIDEnabled,");
            strQuery.AppendLine("DSTOnEnabled = @DSTOnEnabled,");
            strQuery.AppendLine("DateFormatValue = @DateFormatValue,");
            strQuery.AppendLine("DateFormatEnabled = @DateFormatEnabled,");
            strQuery.AppendLine("TimeFormatValue = @TimeFormatValue,");
            strQuery.AppendLine("TimeFormatEnabled = @TimeFormatEnabled");
            strQuery.AppendLine("WHERE");
            strQuery.AppendLine("	TimeID = @TimeID");
            strQuery.AppendLine("END");

            string sqlQuery = "";
            // The text is run through FormatString before execution. The parameters below must
            // still match the @names in whatever text it produces.
            SecurityCommonDb.FormatString(out sqlQuery, strQuery.ToString(), true);

            using (SqlCommand cmd = new SqlCommand(sqlQuery, new SqlConnection(_ConnectionString)))
            {
                cmd.CommandType = CommandType.Text;
                // Every @name in the batch needs a parameter here. A name that is missing or
                // misspelled makes SQL Server reject the whole batch.
                cmd.Parameters.Add("@TimeID", SqlDbType.UniqueIdentifier).Value = _TimeID;
                cmd.Parameters.Add("@SyncTimeZoneValue", SqlDbType.Int).Value = _SyncTimeZoneValue;
                cmd.Parameters.Add("@SyncTimeZoneEnabled", SqlDbType.Bit).Value = _SyncTimeZoneEnabled;
                cmd.Parameters.Add("@DeviceTimeZoneID", SqlDbType.Int).Value = _DeviceTimeZoneID;
                cmd.Parameters.Add("@DSTOn", SqlDbType.Bit).Value = _DSTOn;
                cmd.Parameters.Add("@LegacyModeEnabled", SqlDbType.Bit).Value = _LegacyModeEnabled;
                // No size is given, so ADO.NET sizes the NVarChar from the string's length. A null
                // string is not DBNull and would fail when the command runs.
                cmd.Parameters.Add("@PrimaryServerValue", SqlDbType.NVarChar).Value = _PrimaryServerValue;
                cmd.Parameters.Add("@PrimaryServerEnabled", SqlDbType.Bit).Value = _PrimaryServerEnabled;
                cmd.Parameters.Add("@SecondaryServerValue", SqlDbType.NVarChar).Value = _SecondaryServerValue;
                cmd.Parameters.Add("@SecondaryServerEnabled", SqlDbType.Bit).Value = _SecondaryServerEnabled;
                cmd.Parameters.Add("@LegacyModeValue", SqlDbType.Bit).Value = _LegacyModeValue;
                cmd.Parameters.Add("@DeviceTimeZoneIDEnabled", SqlDbType.Bit).Value = _DeviceTimeZoneIDEnabled;
                cmd.Parameters.Add("@DSTOnEnabled", SqlDbType.Bit).Value = _DSTOnEnabled;
                cmd.Parameters.Add("@DateFormatValue", SqlDbType.Int).Value = _DateFormatValue;
                cmd.Parameters.Add("@DateFormatEnabled", SqlDbType.Bit).Value = _DateFormatEnabled;
                cmd.Parameters.Add("@TimeFormatValue", SqlDbType.Bit).Value = _TimeFormatValue;
                cmd.Parameters.Add("@TimeFormatEnabled", SqlDbType.Bit).Value = _TimeFormatEnabled;

                // The batch runs as one statement. No rows affected is not checked, and no result
                // is returned.
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        protected virtual void LoadFromDevice()
        {

        }

        protected virtual void SaveToDevice()
        {

        }
    }
}
