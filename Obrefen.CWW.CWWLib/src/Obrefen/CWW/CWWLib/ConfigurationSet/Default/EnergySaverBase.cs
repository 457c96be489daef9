using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Obrefen.CWW.CWWLib;
using System.Windows.Forms;
using MimeZo.SecurityProvider; 

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>
    /// Default energy-saver settings of one configuration set, kept in the table
    /// NewCSDefaultEnergySaver and keyed by EnergySaverID. Each option is a pair: an ...Enabled
    /// flag and a ...Value. Each property setter records the edit in _Changed, and Save writes only
    /// when that flag is set.
    /// </summary>
    public class EnergySaverBase : ConfigSetBase, IEnergySaverBase
    {
        /// <summary>
        /// Sticky dirty flag: once a setter sets it to true, no shown code clears it, so after one
        /// real change every later Save writes again. Loading from the database assigns the fields
        /// directly, so a freshly loaded object starts unchanged and Save on it does nothing.
        /// </summary>
        protected bool _Changed;

        protected Guid _EnergySaverID;
        protected bool _EnergySaverModeEnabled = false;
        /// <summary>
        /// -1 is the value an int setting keeps when no row was found or its column was NULL.
        /// SaveToDB writes it back as-is, so -1 can be stored in the table.
        /// </summary>
        protected int _EnergySaverModeValue = -1;
        protected bool _FastResumeValue = false;
        protected bool _FastResumeEnabled = false;

        /// <summary>
        /// Field initializers run before any constructor body, so the connection string is already
        /// set when the constructors below call LoadFromDB.
        /// </summary>
        protected string _ConnectionString = Common.getDSN();

        protected bool _PowerSaverModeEnabled = false;
        protected int _PowerSaverModeValue = -1;
        protected bool _StandbyToLowPowerEnabled = false;
        protected int _StandbyToLowPowerValue = -1;
        protected bool _LowPowerToSleepEnabled = false;
        protected int _LowPowerToSleepValue = -1;
        protected bool _ResumeNetworkControllerEnabled = false;
        protected bool _ResumeNetworkControllerValue = false;
        protected bool _PollIntervalSleepModeEnabled = false;
        protected int _PollIntervalSleepModeValue = -1;
        protected bool _ResumeNCBroadcastSapEnabled = false;
        protected bool _ResumeNCBroadcastSapValue = false;
        protected bool _SapIntervalSleepModeEnabled = false;
        protected int _SapIntervalSleepModeValue = -1;
        protected bool _AutoOffTimeEnableEnabled = false;
        protected int _AutoOffTimeEnableValue = -1;
        protected bool _AutoOffTimeValueEnabled = false;
        protected int _AutoOffTimeValueValue = -1;
        protected bool _ProximitySensorInstalled = false;
        protected bool _SensorWakeArrivalEnabled = false;
        protected bool _SensorWakeArrivalValue = false;
        protected bool _SensorSleepDepartureEnabled = false;
        protected bool _SensorSleepDepartureValue = false;
        protected bool _SensorMaxDetectionEnabled = false;
        protected bool _SensorMaxDetectionValue = false;

        /// <summary>
        /// Leaves every setting at its field default and does not touch the database.
        /// </summary>
        public EnergySaverBase() { }

        /// <summary>
        /// Loads by record id. PolicyID is not set here, so unless the base class gives it a
        /// positive value, LoadFromDB takes the id path. If no row matches, the id is kept and the
        /// other fields keep their defaults.
        /// </summary>
        public EnergySaverBase(Guid id)
        {
            _EnergySaverID = id;
            LoadFromDB();
        }

        /// <summary>
        /// PolicyID must be assigned before LoadFromDB, because LoadFromDB reads it to choose
        /// between the stored procedure and the id query. A policyId of 0 or less makes the load
        /// use _EnergySaverID, which is still Guid.Empty here.
        /// </summary>
        public EnergySaverBase(int policyId)
        {
            PolicyID = policyId;
            LoadFromDB();
        }

        public virtual Guid EnergySaverID
        {
            get { return _EnergySaverID; }
            // This is the same pattern used by every setter. If _Changed is already true, it stays
            // true. Otherwise it becomes true only when the new value differs from the current
            // one. So assigning an equal value does not make Save write. For example, setting 5
            // over 5 leaves the flag false, and setting 6 over 5 sets it.
            set { _Changed = _Changed ? _Changed : !value.Equals(_EnergySaverID); _EnergySaverID = value; }
        }

        public virtual bool EnergySaverModeEnabled
        {
            get { return _EnergySaverModeEnabled; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_EnergySaverModeEnabled); _EnergySaverModeEnabled = value; }
        }

        public virtual int EnergySaverModeValue
        {
            get { return _EnergySaverModeValue; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_EnergySaverModeValue); _EnergySaverModeValue = value; }
        }

        public virtual bool FastResumeValue
        {
            get { return _FastResumeValue; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_FastResumeValue); _FastResumeValue = value; }
        }

        public virtual bool FastResumeEnabled
        {
            get { return _FastResumeEnabled; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_FastResumeEnabled); _FastResumeEnabled = value; }
        }

        public virtual bool PowerSaverModeEnabled
        {
            get { return _PowerSaverModeEnabled; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_PowerSaverModeEnabled); _PowerSaverModeEnabled = value; }
        }

        public virtual int PowerSaverModeValue
        {
            get { return _PowerSaverModeValue; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_PowerSaverModeValue); _PowerSaverModeValue = value; }
        }

        public virtual bool StandbyToLowPowerEnabled
        {
            get { return _StandbyToLowPowerEnabled; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_StandbyToLowPowerEnabled); _StandbyToLowPowerEnabled = value; }
        }

        public virtual int StandbyToLowPowerValue
        {
            get { return _StandbyToLowPowerValue; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_StandbyToLowPowerValue); _StandbyToLowPowerValue = value; }
        }

        public virtual bool LowPowerToSleepEnabled
        {
            get { return _LowPowerToSleepEnabled; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_LowPowerToSleepEnabled); _LowPowerToSleepEnabled = value; }
        }

        public virtual int LowPowerToSleepValue
        {
            get { return _LowPowerToSleepValue; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_LowPowerToSleepValue); _LowPowerToSleepValue = value; }
        }

        public virtual bool ResumeNetworkControllerEnabled
        {
            get { return _ResumeNetworkControllerEnabled; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_ResumeNetworkControllerEnabled); _ResumeNetworkControllerEnabled = value; }
        }

        public virtual bool ResumeNetworkControllerValue
        {
            get { return _ResumeNetworkControllerValue; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_ResumeNetworkControllerValue); _ResumeNetworkControllerValue = value; }
        }

        public virtual bool PollIntervalSleepModeEnabled
        {
            get { return _PollIntervalSleepModeEnabled; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_PollIntervalSleepModeEnabled); _PollIntervalSleepModeEnabled = value; }
        }

        public virtual int PollIntervalSleepModeValue
        {
            get { return _PollIntervalSleepModeValue; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_PollIntervalSleepModeValue); _PollIntervalSleepModeValue = value; }
        }

        public virtual bool ResumeNCBroadcastSapEnabled
        {
            get { return _ResumeNCBroadcastSapEnabled; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_ResumeNCBroadcastSapEnabled); _ResumeNCBroadcastSapEnabled = value; }
        }

        public virtual bool ResumeNCBroadcastSapValue
        {
            get { return _ResumeNCBroadcastSapValue; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_ResumeNCBroadcastSapValue); _ResumeNCBroadcastSapValue = value; }
        }

        public virtual bool SapIntervalSleepModeEnabled
        {
            get { return _SapIntervalSleepModeEnabled; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_SapIntervalSleepModeEnabled); _SapIntervalSleepModeEnabled = value; }
        }

        public virtual int SapIntervalSleepModeValue
        {
            get { return _SapIntervalSleepModeValue; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_SapIntervalSleepModeValue); _SapIntervalSleepModeValue = value; }
        }

        public virtual bool AutoOffTimeEnableEnabled
        {
            get { return _AutoOffTimeEnableEnabled; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_AutoOffTimeEnableEnabled); _AutoOffTimeEnableEnabled = value; }
        }

        public virtual int AutoOffTimeEnableValue
        {
            get { return _AutoOffTimeEnableValue; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_AutoOffTimeEnableValue); _AutoOffTimeEnableValue = value; }
        }

        public virtual bool AutoOffTimeValueEnabled
        {
            get { return _AutoOffTimeValueEnabled; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_AutoOffTimeValueEnabled); _AutoOffTimeValueEnabled = value; }
        }

        /// <summary>
        /// The property and the column are named AutoOffTimeValue, but the backing field is
        /// _AutoOffTimeValueValue. Keep the field name when editing, or the reader and the
        /// parameters will no longer match.
        /// </summary>
        public virtual int AutoOffTimeValue
        {
            get { return _AutoOffTimeValueValue; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_AutoOffTimeValueValue); _AutoOffTimeValueValue = value; }
        }

        public virtual bool ProximitySensorInstalled
        {
            get { return _ProximitySensorInstalled; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_ProximitySensorInstalled); _ProximitySensorInstalled = value; }
        }

        public virtual bool SensorWakeArrivalEnabled
        {
            get { return _SensorWakeArrivalEnabled; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_SensorWakeArrivalEnabled); _SensorWakeArrivalEnabled = value; }
        }

        public virtual bool SensorWakeArrivalValue
        {
            get { return _SensorWakeArrivalValue; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_SensorWakeArrivalValue); _SensorWakeArrivalValue = value; }
        }

        public virtual bool SensorMaxDetectionEnabled
        {
            get { return _SensorMaxDetectionEnabled; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_SensorMaxDetectionEnabled); _SensorMaxDetectionEnabled = value; }
        }

        public virtual bool SensorMaxDetectionValue
        {
            get { return _SensorMaxDetectionValue; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_SensorMaxDetectionValue); _SensorMaxDetectionValue = value; }
        }

        public virtual bool SensorSleepDepartureEnabled
        {
            get { return _SensorSleepDepartureEnabled; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_SensorSleepDepartureEnabled); _SensorSleepDepartureEnabled = value; }
        }

        public virtual bool SensorSleepDepartureValue
        {
            get { return _SensorSleepDepartureValue; }
            set { _Changed = _Changed ? _Changed : !value.Equals(_SensorSleepDepartureValue); _SensorSleepDepartureValue = value; }
        }

        protected virtual void LoadFromDB()
        {
            // Default path: a plain text query by EnergySaverID. It is replaced by the policy
            // stored procedure whenever PolicyID is positive.
            string strSql = "select * from NewCSDefaultEnergySaver where EnergySaverID = @EnergySaverID";

            // The same PolicyID > 0 test decides both the command text and the command type below.
            // The two checks must stay in step, or the procedure name would run as text, or the
            // query text would run as a procedure.
            if (PolicyID > 0) strSql = "Policy_Get_NewCSDefaultEnergySaverByPolicyID";

            using (SqlCommand cmd = new SqlCommand(strSql, new SqlConnection(_ConnectionString)))
            {
                if (PolicyID > 0)
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyID;
                }
                else
                {
                    cmd.CommandType = CommandType.Text;
                    // The Guid is passed as a typed parameter, not built into the SQL text.
                    cmd.Parameters.Add("@EnergySaverID", SqlDbType.UniqueIdentifier).Value = _EnergySaverID;
                }
                // The connection is created inline in the SqlCommand constructor, so it is reached
                // through cmd.Connection for Open and Close.
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // Only the first row is used, even if the query or procedure returns more. If
                    // it returns none, nothing is assigned and all fields keep their current
                    // values.
                    if (dr.Read()) SetFromDataReader(dr);
                }
                // Close is skipped if ExecuteReader or SetFromDataReader throws. In that case the
                // open connection is left for the garbage collector.
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Copies one row into this instance's fields, bypassing the setters so that _Changed is
        /// not raised, and returns this. A NULL column leaves the field as it was. The direct casts
        /// need the columns to be bit, int and uniqueidentifier. Any other SQL type throws
        /// InvalidCastException. A missing column throws IndexOutOfRangeException from the reader
        /// indexer.
        /// </summary>
        protected virtual EnergySaverBase SetFromDataReader(SqlDataReader dr)
        {
            EnergySaverBase EnergySaver = new EnergySaverBase();

            // Overwrites the id passed to the constructor with the stored one. After a policy
            // load, this is how the object learns its record key for a later SaveToDB.
            if (dr["EnergySaverID"] != DBNull.Value) _EnergySaverID = (Guid)dr["EnergySaverID"];
            if (dr["EnergySaverModeEnabled"] != DBNull.Value) _EnergySaverModeEnabled = (bool)dr["EnergySaverModeEnabled"];
            if (dr["EnergySaverModeValue"] != DBNull.Value) _EnergySaverModeValue = (int)dr["EnergySaverModeValue"];
            if (dr["FastResumeValue"] != DBNull.Value) _FastResumeValue = (bool)dr["FastResumeValue"];
            if (dr["FastResumeEnabled"] != DBNull.Value) _FastResumeEnabled = (bool)dr["FastResumeEnabled"];
            if (dr["PowerSaverModeEnabled"] != DBNull.Value) _PowerSaverModeEnabled = (bool)dr["PowerSaverModeEnabled"];
            if (dr["PowerSaverModeValue"] != DBNull.Value) _PowerSaverModeValue = (int)dr["PowerSaverModeValue"];
            if (dr["StandbyToLowPowerEnabled"] != DBNull.Value) _StandbyToLowPowerEnabled = (bool)dr["StandbyToLowPowerEnabled"];
            if (dr["StandbyToLowPowerValue"] != DBNull.Value) _StandbyToLowPowerValue = (int)dr["StandbyToLowPowerValue"];
            if (dr["LowPowerToSleepEnabled"] != DBNull.Value) _LowPowerToSleepEnabled = (bool)dr["LowPowerToSleepEnabled"];
            if (dr["LowPowerToSleepValue"] != DBNull.Value) _LowPowerToSleepValue = (int)dr["LowPowerToSleepValue"];
            if (dr["ResumeNetworkControllerEnabled"] != DBNull.Value) _ResumeNetworkControllerEnabled = (bool)dr["ResumeNetworkControllerEnabled"];
            if (dr["ResumeNetworkControllerValue"] != DBNull.Value) _ResumeNetworkControllerValue = (bool)dr["ResumeNetworkControllerValue"];
            if (dr["PollIntervalSleepModeEnabled"] != DBNull.Value) _PollIntervalSleepModeEnabled = (bool)dr["PollIntervalSleepModeEnabled"];
            if (dr["PollIntervalSleepModeValue"] != DBNull.Value) _PollIntervalSleepModeValue = (int)dr["PollIntervalSleepModeValue"];
            if (dr["ResumeNCBroadcastSapEnabled"] != DBNull.Value) _ResumeNCBroadcastSapEnabled = (bool)dr["ResumeNCBroadcastSapEnabled"];
            if (dr["ResumeNCBroadcastSapValue"] != DBNull.Value) _ResumeNCBroadcastSapValue = (bool)dr["ResumeNCBroadcastSapValue"];
            if (dr["SapIntervalSleepModeEnabled"] != DBNull.Value) _SapIntervalSleepModeEnabled = (bool)dr["SapIntervalSleepModeEnabled"];
            if (dr["SapIntervalSleepModeValue"] != DBNull.Value) _SapIntervalSleepModeValue = (int)dr["SapIntervalSleepModeValue"];
            if (dr["AutoOffTimeEnableEnabled"] != DBNull.Value) _AutoOffTimeEnableEnabled = (bool)dr["AutoOffTimeEnableEnabled"];
            if (dr["AutoOffTimeEnableValue"] != DBNull.Value) _AutoOffTimeEnableValue = (int)dr["AutoOffTimeEnableValue"];
            if (dr["AutoOffTimeValueEnabled"] != DBNull.Value) _AutoOffTimeValueEnabled = (bool)dr["AutoOffTimeValueEnabled"];
            // The column is AutoOffTimeValue, but the target field is _AutoOffTimeValueValue.
            if (dr["AutoOffTimeValue"] != DBNull.Value) _AutoOffTimeValueValue = (int)dr["AutoOffTimeValue"];
            // The sensor columns are read here, but ProximitySensorInstalled is not among them. It
            // keeps whatever value it had.
            if (dr["SensorWakeArrivalEnabled"] != DBNull.Value) _SensorWakeArrivalEnabled = (bool)dr["SensorWakeArrivalEnabled"];
            if (dr["SensorWakeArrivalValue"] != DBNull.Value) _SensorWakeArrivalValue = (bool)dr["SensorWakeArrivalValue"];
            if (dr["SensorSleepDepartureEnabled"] != DBNull.Value) _SensorSleepDepartureEnabled = (bool)dr["SensorSleepDepartureEnabled"];
            if (dr["SensorSleepDepartureValue"] != DBNull.Value) _SensorSleepDepartureValue = (bool)dr["SensorSleepDepartureValue"];
            if (dr["SensorMaxDetectionEnabled"] != DBNull.Value) _SensorMaxDetectionEnabled = (bool)dr["SensorMaxDetectionEnabled"];
            if (dr["SensorMaxDetectionValue"] != DBNull.Value) _SensorMaxDetectionValue = (bool)dr["SensorMaxDetectionValue"];

            return this;
        }

        /// <summary>
        /// Writes only if a setter saw a real change. IsPrinter chooses the target: the device, or
        /// the database table.
        /// </summary>
        public virtual void Save()
        {
            if (_Changed)
            {
                if (this.IsPrinter)
                    SaveToDevice();
                else
                    SaveToDB();
            }
        }

        /// <summary>
        /// Upsert keyed on EnergySaverID: insert when no row has that id, otherwise update that
        /// row. The column list and the values list must stay in the same order and have the same
        /// count. The parameter names used in both branches must match the ones added below.
        /// </summary>
        protected virtual void SaveToDB()
        {
            StringBuilder strSql = new StringBuilder();
            // The existence check and the insert or update are two statements inside one batch,
            // and no transaction is opened around them.
            strSql.AppendLine("if not exists(select EnergySaverID from dbo.NewCSDefaultEnergySaver where EnergySaverID = @EnergySaverID)");
            strSql.AppendLine("BEGIN");
            strSql.AppendLine("  INSERT INTO dbo.NewCSDefaultEnergySaver (");
            strSql.AppendLine("EnergySaverID,");
            strSql.AppendLine("EnergySaverModeEnabled,");
            strSql.AppendLine("EnergySaverModeValue,");
            strSql.AppendLine("FastResumeValue,");
            strSql.AppendLine("FastResumeEnabled,");
            strSql.AppendLine("PowerSaverModeEnabled,");
            strSql.AppendLine("PowerSaverModeValue,");
            strSql.AppendLine("StandbyToLowPowerEnabled,");
            strSql.AppendLine("StandbyToLowPowerValue,");
            strSql.AppendLine("LowPowerToSleepEnabled,");
            strSql.AppendLine("LowPowerToSleepValue,");
            strSql.AppendLine("ResumeNetworkControllerEnabled,");
            strSql.AppendLine("ResumeNetworkControllerValue,");
            strSql.AppendLine("PollIntervalSleepModeEnabled,");
            strSql.AppendLine("PollIntervalSleepModeValue,");
            strSql.AppendLine("ResumeNCBroadcastSapEnabled,");
            strSql.AppendLine("ResumeNCBroadcastSapValue,");
            strSql.AppendLine("SapIntervalSleepModeEnabled,");
            strSql.AppendLine("SapIntervalSleepModeValue,");
            strSql.AppendLine("AutoOffTimeEnableEnabled,");
            strSql.AppendLine("AutoOffTimeEnableValue,");
            strSql.AppendLine("AutoOffTimeValueEnabled,");
            strSql.AppendLine("AutoOffTimeValue,");
            strSql.AppendLine("SensorWakeArrivalEnabled,");
            strSql.AppendLine("SensorWakeArrivalValue,");
            strSql.AppendLine("SensorSleepDepartureEnabled,");
            strSql.AppendLine("SensorSleepDepartureValue,");
            strSql.AppendLine("SensorMaxDetectionEnabled,");
            // This is the last column, so it has no trailing comma. Adding a column after it means
            // adding a comma here, and doing the same in the values list and the SET list.
            strSql.AppendLine("SensorMaxDetectionValue");
            strSql.AppendLine(") values (");
            strSql.AppendLine("@EnergySaverID,");
            strSql.AppendLine("@EnergySaverModeEnabled,");
            strSql.AppendLine("@EnergySaverModeValue,");
            strSql.AppendLine("@FastResumeValue,");
            strSql.AppendLine("@FastResumeEnabled,");
            strSql.AppendLine("@PowerSaverModeEnabled,");
            strSql.AppendLine("@PowerSaverModeValue,");
            strSql.AppendLine("@StandbyToLowPowerEnabled,");
            strSql.AppendLine("@StandbyToLowPowerValue,");
            strSql.AppendLine("@LowPowerToSleepEnabled,");
            strSql.AppendLine("@LowPowerToSleepValue,");
            strSql.AppendLine("@ResumeNetworkControllerEnabled,");
            strSql.AppendLine("@ResumeNetworkControllerValue,");
            strSql.AppendLine("@PollIntervalSleepModeEnabled,");
            strSql.AppendLine("@PollIntervalSleepModeValue,");
            strSql.AppendLine("@ResumeNCBroadcastSapEnabled,");
            strSql.AppendLine("@ResumeNCBroadcastSapValue,");
            strSql.AppendLine("@SapIntervalSleepModeEnabled,");
            strSql.AppendLine("@SapIntervalSleepModeValue,");
            strSql.AppendLine("@AutoOffTimeEnableEnabled,");
            strSql.AppendLine("@AutoOffTimeEnableValue,");
            strSql.AppendLine("@AutoOffTimeValueEnabled,");
            strSql.AppendLine("@AutoOffTimeValue,");
            strSql.AppendLine("@SensorWakeArrivalEnabled,");
            strSql.AppendLine("@SensorWakeArrivalValue,");
            strSql.AppendLine("@SensorSleepDepartureEnabled,");
            strSql.AppendLine("@SensorSleepDepartureValue,");
            strSql.AppendLine("@SensorMaxDetectionEnabled,");
            strSql.AppendLine("@SensorMaxDetectionValue");
            strSql.AppendLine(")");
            strSql.AppendLine("END");
            strSql.AppendLine("ELSE");
            strSql.AppendLine("BEGIN");
            strSql.AppendLine("UPDATE dbo.NewCSDefaultEnergySaver SET ");
            // The key is assigned to its own value, so the WHERE clause still selects the same
            // row.
            strSql.AppendLine("EnergySaverID = @EnergySaverID,");
            strSql.AppendLine("EnergySaverModeEnabled = @EnergySaverModeEnabled,");
            strSql.AppendLine("EnergySaverModeValue = @EnergySaverModeValue,");
            strSql.AppendLine("FastResumeValue = @FastResumeValue,");
            strSql.AppendLine("FastResumeEnabled = @FastResumeEnabled,");
            strSql.AppendLine("PowerSaverModeEnabled = @PowerSaverModeEnabled,");
            strSql.AppendLine("PowerSaverModeValue = @PowerSaverModeValue,");
            strSql.AppendLine("StandbyToLowPowerEnabled = @StandbyToLowPowerEnabled,");
            strSql.AppendLine("StandbyToLowPowerValue = @StandbyToLowPowerValue,");
            strSql.AppendLine("LowPowerToSleepEnabled = @LowPowerToSleepEnabled,");
            strSql.AppendLine("LowPowerToSleepValue = @LowPowerToSleepValue,");
            strSql.AppendLine("ResumeNetworkControllerEnabled = @ResumeNetworkControllerEnabled,");
            strSql.AppendLine("ResumeNetworkControllerValue = @ResumeNetworkControllerValue,");
            strSql.AppendLine("PollIntervalSleepModeEnabled = @PollIntervalSleepModeEnabled,");
            strSql.AppendLine("PollIntervalSleepModeValue = @PollIntervalSleepModeValue,");
            strSql.AppendLine("ResumeNCBroadcastSapEnabled = @ResumeNCBroadcastSapEnabled,");
            strSql.AppendLine("ResumeNCBroadcastSapValue = @ResumeNCBroadcastSapValue,");
            strSql.AppendLine("SapIntervalSleepModeEnabled = @SapIntervalSleepModeEnabled,");
            strSql.AppendLine("SapIntervalSleepModeValue = @SapIntervalSleepModeValue,");
            strSql.AppendLine("AutoOffTimeEnableEnabled = @AutoOffTimeEnableEnabled,");
            strSql.AppendLine("AutoOffTimeEnableValue = @AutoOffTimeEnableValue,");
            strSql.AppendLine("AutoOffTimeValueEnabled = @AutoOffTimeValueEnabled,");
            strSql.AppendLine("AutoOffTimeValue = @AutoOffTimeValue,");
            strSql.AppendLine("SensorWakeArrivalEnabled = @SensorWakeArrivalEnabled,");
            strSql.AppendLine("SensorWakeArrivalValue = @SensorWakeArrivalValue,");
            strSql.AppendLine("SensorSleepDepartureEnabled = @SensorSleepDepartureEnabled,");
            strSql.AppendLine("SensorSleepDepartureValue = @SensorSleepDepartureValue,");
            strSql.AppendLine("SensorMaxDetectionEnabled = @SensorMaxDetectionEnabled,");
            strSql.AppendLine("SensorMaxDetectionValue = @SensorMaxDetectionValue");
            strSql.AppendLine("WHERE");
            // The UPDATE changes only the row whose id equals the id just checked for existence.
            strSql.AppendLine("\tEnergySaverID = @EnergySaverID");
            strSql.AppendLine("END");
            // The command runs the text produced by SecurityCommonDb.FormatString, not strSql
            // directly. Any edit to the SQL above passes through that call before it executes.
            string strSafe = "";
            SecurityCommonDb.FormatString(out strSafe, strSql.ToString(), true);
            

            // As in LoadFromDB, the connection is created inline and is closed only if
            // ExecuteNonQuery returns normally.
            using (SqlCommand cmd = new SqlCommand(strSafe, new SqlConnection(_ConnectionString)))
            {
                cmd.CommandType = CommandType.Text;
                // One parameter for each placeholder in the batch. A name missing here makes SQL
                // Server report an undeclared variable. Flags are sent as Bit, timer and mode
                // values as Int, and the key as UniqueIdentifier, matching the casts in
                // SetFromDataReader.
                cmd.Parameters.Add("@EnergySaverID", SqlDbType.UniqueIdentifier).Value = _EnergySaverID;
                cmd.Parameters.Add("@EnergySaverModeEnabled", SqlDbType.Bit).Value = _EnergySaverModeEnabled;
                cmd.Parameters.Add("@EnergySaverModeValue", SqlDbType.Int).Value = _EnergySaverModeValue;
                cmd.Parameters.Add("@FastResumeValue", SqlDbType.Bit).Value = _FastResumeValue;
                cmd.Parameters.Add("@FastResumeEnabled", SqlDbType.Bit).Value = _FastResumeEnabled;
                cmd.Parameters.Add("@PowerSaverModeEnabled", SqlDbType.Bit).Value = _PowerSaverModeEnabled;
                cmd.Parameters.Add("@PowerSaverModeValue", SqlDbType.Int).Value = _PowerSaverModeValue;
                cmd.Parameters.Add("@StandbyToLowPowerEnabled", SqlDbType.Bit).Value = _StandbyToLowPowerEnabled;
                cmd.Parameters.Add("@StandbyToLowPowerValue", SqlDbType.Int).Value = _StandbyToLowPowerValue;
                cmd.Parameters.Add("@LowPowerToSleepEnabled", SqlDbType.Bit).Value = _LowPowerToSleepEnabled;
                cmd.Parameters.Add("@LowPowerToSleepValue", SqlDbType.Int).Value = _LowPowerToSleepValue;
                cmd.Parameters.Add("@ResumeNetworkControllerEnabled", SqlDbType.Bit).Value = _ResumeNetworkControllerEnabled;
                cmd.Parameters.Add("@ResumeNetworkControllerValue", SqlDbType.Bit).Value = _ResumeNetworkControllerValue;
                cmd.Parameters.Add("@PollIntervalSleepModeEnabled", SqlDbType.Bit).Value = _PollIntervalSleepModeEnabled;
                cmd.Parameters.Add("@PollIntervalSleepModeValue", SqlDbType.Int).Value = _PollIntervalSleepModeValue;
                cmd.Parameters.Add("@ResumeNCBroadcastSapEnabled", SqlDbType.Bit).Value = _ResumeNCBroadcastSapEnabled;
                cmd.Parameters.Add("@ResumeNCBroadcastSapValue", SqlDbType.Bit).Value = _ResumeNCBroadcastSapValue;
                cmd.Parameters.Add("@SapIntervalSleepModeEnabled", SqlDbType.Bit).Value = _SapIntervalSleepModeEnabled;
                cmd.Parameters.Add("@SapIntervalSleepModeValue", SqlDbType.Int).Value = _SapIntervalSleepModeValue;
                cmd.Parameters.Add("@AutoOffTimeEnableEnabled", SqlDbType.Bit).Value = _AutoOffTimeEnableEnabled;
                cmd.Parameters.Add("@AutoOffTimeEnableValue", SqlDbType.Int).Value = _AutoOffTimeEnableValue;
                cmd.Parameters.Add("@AutoOffTimeValueEnabled", SqlDbType.Bit).Value = _AutoOffTimeValueEnabled;
                // The @AutoOffTimeValue parameter takes the field _AutoOffTimeValueValue.
                cmd.Parameters.Add("@AutoOffTimeValue", SqlDbType.Int).Value = _AutoOffTimeValueValue;
                cmd.Parameters.Add("@SensorWakeArrivalEnabled", SqlDbType.Bit).Value = _SensorWakeArrivalEnabled;
                cmd.Parameters.Add("@SensorWakeArrivalValue", SqlDbType.Bit).Value = _SensorWakeArrivalValue;
                cmd.Parameters.Add("@SensorSleepDepartureEnabled", SqlDbType.Bit).Value = _SensorSleepDepartureEnabled;
                cmd.Parameters.Add("@SensorSleepDepartureValue", SqlDbType.Bit).Value = _SensorSleepDepartureValue;
                cmd.Parameters.Add("@SensorMaxDetectionEnabled", SqlDbType.Bit).Value = _SensorMaxDetectionEnabled;
                cmd.Parameters.Add("@SensorMaxDetectionValue", SqlDbType.Bit).Value = _SensorMaxDetectionValue;
                cmd.Connection.Open();
                // One statement runs in the batch, either the INSERT or the UPDATE. _Changed is
                // not cleared afterwards.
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
