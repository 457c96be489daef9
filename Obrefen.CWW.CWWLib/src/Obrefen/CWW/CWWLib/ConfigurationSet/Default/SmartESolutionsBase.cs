using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using MimeZo.SecurityProvider;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>
    /// Remote-service settings stored in NewCSDefaultSmartESolutions. Each feature has an Enabled
    /// flag and a value field; the int fields use -1 to mean not set.
    /// </summary>
    public class SmartESolutionsBase : ConfigSetBase
    {
        #region Private members

        /// <summary>
        /// Raised by the first setter call that changes a value and never cleared here. Save only
        /// writes while it is true.
        /// </summary>
        protected bool _Changed;
        protected Guid _SmartESolutionsID;
        protected Boolean _EnrolledEnabled = false;
        protected Boolean _EnrolledValue = false;
        protected Boolean _RemoteSoftwareDownloadEnabled = false;
        protected Boolean _RemoteSoftwareDownloadValue = false;
        protected Boolean _RemoteNVMWriteEnabled = false;
        protected Boolean _RemoteNVMWriteValue = false;
        protected Boolean _RemoteFeatureActivationEnabled = false;
        protected Boolean _RemoteFeatureActivationValue = false;
        protected Boolean _DailyTransmissionTimeEnabled = false;
        protected Int32 _DailyTransmissionTimeValue = -1;
        protected Boolean _AutoSendDiagnosticInfoEnabled = false;
        /// <summary>
        /// This is the one value that defaults to true. A device that does not support diagnostics
        /// therefore reports it as on.
        /// </summary>
        protected Boolean _AutoSendDiagnosticInfoValue = true;
        protected Boolean _InstallScheduleEnabled = false;
        protected Int32 _InstallScheduleFrequency = -1;
        protected Int32 _InstallScheduleTimeOfDay = -1;
        protected Int32 _InstallScheduleDayOfWeek = -1;

        #endregion

        #region Constructor

        public SmartESolutionsBase() : base()
        {
        }

        public SmartESolutionsBase(Guid id) : base()
        {
            _SmartESolutionsID = id;
            LoadFromDB();
        }

        /// <summary>
        /// Loads by policy through a stored procedure. LoadFromDB takes that path only when the
        /// policy id is greater than zero; for zero or below it queries by SmartESolutionsID, which
        /// is still empty at this point.
        /// </summary>
        public SmartESolutionsBase(Int32 policyId) : base()
        {
            PolicyID = policyId;
            LoadFromDB();
        }

        #endregion

        #region Getters and Setters

        public virtual Guid SmartESolutionsID
        {
            get { return _SmartESolutionsID; }
            set
            {
                // The flag is sticky: setting the original value back does not clear it.
                _Changed = _Changed ? _Changed : (value != _SmartESolutionsID);
                _SmartESolutionsID = value;
            }
        }

        public virtual Boolean EnrolledEnabled
        {
            get { return _EnrolledEnabled; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _EnrolledEnabled);
                _EnrolledEnabled = value;
            }
        }

        public virtual Boolean EnrolledValue
        {
            get { return _EnrolledValue; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _EnrolledValue);
                _EnrolledValue = value;
            }
        }

        public virtual Boolean RemoteSoftwareDownloadEnabled
        {
            get { return _RemoteSoftwareDownloadEnabled; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _RemoteSoftwareDownloadEnabled);
                _RemoteSoftwareDownloadEnabled = value;
            }
        }

        public virtual Boolean RemoteSoftwareDownloadValue
        {
            get { return _RemoteSoftwareDownloadValue; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _RemoteSoftwareDownloadValue);
                _RemoteSoftwareDownloadValue = value;
            }
        }

        public virtual Boolean RemoteNVMWriteEnabled
        {
            get { return _RemoteNVMWriteEnabled; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _RemoteNVMWriteEnabled);
                _RemoteNVMWriteEnabled = value;
            }
        }

        public virtual Boolean RemoteNVMWriteValue
        {
            get { return _RemoteNVMWriteValue; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _RemoteNVMWriteValue);
                _RemoteNVMWriteValue = value;
            }
        }

        public virtual Boolean RemoteFeatureActivationEnabled
        {
            get { return _RemoteFeatureActivationEnabled; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _RemoteFeatureActivationEnabled);
                _RemoteFeatureActivationEnabled = value;
            }
        }

        public virtual Boolean RemoteFeatureActivationValue
        {
            get { return _RemoteFeatureActivationValue; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _RemoteFeatureActivationValue);
                _RemoteFeatureActivationValue = value;
            }
        }

        public virtual Boolean DailyTransmissionTimeEnabled
        {
            get { return _DailyTransmissionTimeEnabled; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _DailyTransmissionTimeEnabled);
                _DailyTransmissionTimeEnabled = value;
            }
        }

        public virtual Int32 DailyTransmissionTimeValue
        {
            get { return _DailyTransmissionTimeValue; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _DailyTransmissionTimeValue);
                _DailyTransmissionTimeValue = value;
            }
        }

        public virtual Boolean AutoSendDiagnosticInfoEnabled
        {
            get { return _AutoSendDiagnosticInfoEnabled; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _AutoSendDiagnosticInfoEnabled);
                _AutoSendDiagnosticInfoEnabled = value;
            }
        }

        public virtual Boolean AutoSendDiagnosticInfoValue
        {
            get { return _AutoSendDiagnosticInfoValue; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _AutoSendDiagnosticInfoValue);
                _AutoSendDiagnosticInfoValue = value;
            }
        }

        public virtual Boolean InstallScheduleEnabled
        {
            get { return _InstallScheduleEnabled; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _InstallScheduleEnabled);
                _InstallScheduleEnabled = value;
            }
        }

        public virtual Int32 InstallScheduleFrequency
        {
            get { return _InstallScheduleFrequency; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _InstallScheduleFrequency);
                _InstallScheduleFrequency = value;
            }
        }

        public virtual Int32 InstallScheduleTimeOfDay
        {
            get { return _InstallScheduleTimeOfDay; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _InstallScheduleTimeOfDay);
                _InstallScheduleTimeOfDay = value;
            }
        }

        public virtual Int32 InstallScheduleDayOfWeek
        {
            get { return _InstallScheduleDayOfWeek; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _InstallScheduleDayOfWeek);
                _InstallScheduleDayOfWeek = value;
            }
        }

        #endregion

        #region Load - Save Member Functions

        /// <summary>
        /// Saves the configuration based on where it is loaded from
        /// </summary>
        public virtual void Save()
        {
            if (_Changed)
            {
                //if the printer was loaded from the printer
                if (IsPrinter)
                    SaveToDevice();
                else SaveToDB(); //the configuration was loaded from database
            }
        }

        protected virtual void LoadFromDB()
        {
            String sql = "SELECT * FROM NewCSDefaultSmartESolutions WHERE SmartESolutionsID = @SmartESolutionsID";
            if (PolicyID > 0)
                sql = "Policy_Get_NewCSDefaultSmartESolutionsByPolicyID";

            using (SqlCommand cmd = new SqlCommand(sql, new SqlConnection(Common.getDSN())))
            {
                if (PolicyID > 0)
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyID;
                }
                else
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@SmartESolutionsID", SqlDbType.UniqueIdentifier).Value = _SmartESolutionsID;
                }
                
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // When no row is returned, every field keeps its constructor default and the
                    // changed flag stays false.
                    if (dr.Read())
                    {
                        // This overwrites the id with the stored one, which matters on the policy
                        // path because the id is not known before the load.
                        if (dr["SmartESolutionsID"] != DBNull.Value)
                            _SmartESolutionsID = (Guid)dr["SmartESolutionsID"];
                        if (dr["EnrolledEnabled"] != DBNull.Value)
                            _EnrolledEnabled = (Boolean)dr["EnrolledEnabled"];
                        if (dr["EnrolledValue"] != DBNull.Value)
                            _EnrolledValue = (Boolean)dr["EnrolledValue"];
                        if (dr["RemoteSoftwareDownloadEnabled"] != DBNull.Value)
                            _RemoteSoftwareDownloadEnabled = (Boolean)dr["RemoteSoftwareDownloadEnabled"];
                        if (dr["RemoteSoftwareDownloadValue"] != DBNull.Value)
                            _RemoteSoftwareDownloadValue = (Boolean)dr["RemoteSoftwareDownloadValue"];
                        if (dr["RemoteNVMWriteEnabled"] != DBNull.Value)
                            _RemoteNVMWriteEnabled = (Boolean)dr["RemoteNVMWriteEnabled"];
                        if (dr["RemoteNVMWriteValue"] != DBNull.Value)
                            _RemoteNVMWriteValue = (Boolean)dr["RemoteNVMWriteValue"];
                        if (dr["RemoteFeatureActivationEnabled"] != DBNull.Value)
                            _RemoteFeatureActivationEnabled = (Boolean)dr["RemoteFeatureActivationEnabled"];
                        if (dr["RemoteFeatureActivationValue"] != DBNull.Value)
                            _RemoteFeatureActivationValue = (Boolean)dr["RemoteFeatureActivationValue"];
                        if (dr["DailyTransmissionTimeEnabled"] != DBNull.Value)
                            _DailyTransmissionTimeEnabled = (Boolean)dr["DailyTransmissionTimeEnabled"];
                        if (dr["DailyTransmissionTimeValue"] != DBNull.Value)
                            _DailyTransmissionTimeValue = (Int32)dr["DailyTransmissionTimeValue"];
                        if (dr["AutoSendDiagnosticInfoEnabled"] != DBNull.Value)
                            _AutoSendDiagnosticInfoEnabled = (Boolean)dr["AutoSendDiagnosticInfoEnabled"];
                        if (dr["AutoSendDiagnosticInfoValue"] != DBNull.Value)
                            _AutoSendDiagnosticInfoValue = (Boolean)dr["AutoSendDiagnosticInfoValue"];
                        if (dr["InstallScheduleEnabled"] != DBNull.Value)
                            _InstallScheduleEnabled = (Boolean)dr["InstallScheduleEnabled"];
                        // The column names differ from the field names: InstallScheduleValue holds
                        // the frequency and InstallScheduleTime holds the time of day. Keep this
                        // mapping in line with the parameters in SaveToDB.
                        if (dr["InstallScheduleValue"] != DBNull.Value)
                            _InstallScheduleFrequency = (Int32)dr["InstallScheduleValue"];
                        if (dr["InstallScheduleTime"] != DBNull.Value)
                            _InstallScheduleTimeOfDay = (Int32)dr["InstallScheduleTime"];
                        if (dr["InstallScheduleDayOfWeek"] != DBNull.Value)
                            _InstallScheduleDayOfWeek = (Int32)dr["InstallScheduleDayOfWeek"];
                    }
                }
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// An upsert keyed on SmartESolutionsID: the row is inserted when the id is absent and
        /// updated otherwise. The policy id is not written here.
        /// </summary>
        protected virtual void SaveToDB()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("IF NOT EXISTS(SELECT SmartESolutionsID FROM dbo.[NewCSDefaultSmartESolutions] WHERE SmartESolutionsID = @SmartESolutionsID)");
            sb.AppendLine("BEGIN");
            sb.AppendLine("INSERT INTO dbo.NewCSDefaultSmartESolutions (");
            sb.AppendLine("SmartESolutionsID,");
            sb.AppendLine("EnrolledEnabled,");
            sb.AppendLine("EnrolledValue,");
            sb.AppendLine("RemoteSoftwareDownloadEnabled,");
            sb.AppendLine("RemoteSoftwareDownloadValue,");
            sb.AppendLine("RemoteNVMWriteEnabled,");
            sb.AppendLine("RemoteNVMWriteValue,");
            sb.AppendLine("RemoteFeatureActivationEnabled,");
            sb.AppendLine("RemoteFeatureActivationValue,");
            sb.AppendLine("DailyTransmissionTimeEnabled,");
            sb.AppendLine("DailyTransmissionTimeValue,");
            sb.AppendLine("AutoSendDiagnosticInfoEnabled,");
            sb.AppendLine("AutoSendDiagnosticInfoValue,");
            sb.AppendLine("InstallScheduleEnabled,");
            sb.AppendLine("InstallScheduleValue,");
            sb.AppendLine("InstallScheduleTime,");
            sb.AppendLine("InstallScheduleDayOfWeek");
            sb.AppendLine(") VALUES (");
            sb.AppendLine("@SmartESolutionsID,");
            sb.AppendLine("@EnrolledEnabled,");
            sb.AppendLine("@EnrolledValue,");
            sb.AppendLine("@RemoteSoftwareDownloadEnabled,");
            sb.AppendLine("@RemoteSoftwareDownloadValue,");
            sb.AppendLine("@RemoteNVMWriteEnabled,");
            sb.AppendLine("@RemoteNVMWriteValue,");
            sb.AppendLine("@RemoteFeatureActivationEnabled,");
            sb.AppendLine("@RemoteFeatureActivationValue,");
            sb.AppendLine("@DailyTransmissionTimeEnabled,");
            sb.AppendLine("@DailyTransmissionTimeValue,");
            sb.AppendLine("@AutoSendDiagnosticInfoEnabled,");
            sb.AppendLine("@AutoSendDiagnosticInfoValue,");
            sb.AppendLine("@InstallScheduleEnabled,");
            sb.AppendLine("@InstallScheduleValue,");
            sb.AppendLine("@InstallScheduleTime,");
            sb.AppendLine("@InstallScheduleDayOfWeek");
            sb.AppendLine(")");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("BEGIN");
            sb.AppendLine("UPDATE dbo.NewCSDefaultSmartESolutions SET ");
            sb.AppendLine("SmartESolutionsID = @SmartESolutionsID,");
            sb.AppendLine("EnrolledEnabled = @EnrolledEnabled,");
            sb.AppendLine("EnrolledValue = @EnrolledValue,");
            sb.AppendLine("RemoteSoftwareDownloadEnabled = @RemoteSoftwareDownloadEnabled,");
            sb.AppendLine("RemoteSoftwareDownloadValue = @RemoteSoftwareDownloadValue,");
            sb.AppendLine("RemoteNVMWriteEnabled = @RemoteNVMWriteEnabled,");
            sb.AppendLine("RemoteNVMWriteValue = @RemoteNVMWriteValue,");
            sb.AppendLine("RemoteFeatureActivationEnabled = @RemoteFeatureActivationEnabled,");
            sb.AppendLine("RemoteFeatureActivationValue = @RemoteFeatureActivationValue,");
            sb.AppendLine("DailyTransmissionTimeEnabled = @DailyTransmissionTimeEnabled,");
            sb.AppendLine("DailyTransmissionTimeValue = @DailyTransmissionTimeValue,");
            sb.AppendLine("AutoSendDiagnosticInfoEnabled = @AutoSendDiagnosticInfoEnabled,");
            sb.AppendLine("AutoSendDiagnosticInfoValue = @AutoSendDiagnosticInfoValue,");
            sb.AppendLine("InstallScheduleEnabled = @InstallScheduleEnabled,");
            sb.AppendLine("InstallScheduleValue = @InstallScheduleValue,");
            sb.AppendLine("InstallScheduleTime = @InstallScheduleTime,");
            sb.AppendLine("InstallScheduleDayOfWeek = @InstallScheduleDayOfWeek");
            sb.AppendLine("WHERE");
            sb.AppendLine("SmartESolutionsID = @SmartESolutionsID");
            sb.AppendLine("END");
            // The identity value is selected but never read, since the command runs through
            // ExecuteNonQuery.
            sb.AppendLine("SELECT @@Identity");

            String cmd;
            SecurityCommonDb.FormatString(out cmd, sb.ToString(), true);
            using (SqlCommand dbCommand = new SqlCommand(cmd, new SqlConnection(Common.getDSN())))
            {
                dbCommand.CommandType = CommandType.Text;

                // Several bool and int values are sent as NVarChar parameters. The database
                // converts them to the column types, so a column type that cannot accept a text
                // value such as "True" or "-1" will make the statement fail.
                dbCommand.Parameters.Add("@SmartESolutionsID", SqlDbType.UniqueIdentifier).Value = _SmartESolutionsID;
                dbCommand.Parameters.Add("@EnrolledEnabled", SqlDbType.Bit).Value = _EnrolledEnabled;
                dbCommand.Parameters.Add("@EnrolledValue", SqlDbType.NVarChar).Value = _EnrolledValue;
                dbCommand.Parameters.Add("@RemoteSoftwareDownloadEnabled", SqlDbType.Bit).Value = _RemoteSoftwareDownloadEnabled;
                dbCommand.Parameters.Add("@RemoteSoftwareDownloadValue", SqlDbType.NVarChar).Value = _RemoteSoftwareDownloadValue;
                dbCommand.Parameters.Add("@RemoteNVMWriteEnabled", SqlDbType.Bit).Value = _RemoteNVMWriteEnabled;
                dbCommand.Parameters.Add("@RemoteNVMWriteValue", SqlDbType.NVarChar).Value = _RemoteNVMWriteValue;
                dbCommand.Parameters.Add("@RemoteFeatureActivationEnabled", SqlDbType.Bit).Value = _RemoteFeatureActivationEnabled;
                dbCommand.Parameters.Add("@RemoteFeatureActivationValue", SqlDbType.NVarChar).Value = _RemoteFeatureActivationValue;
                dbCommand.Parameters.Add("@DailyTransmissionTimeEnabled", SqlDbType.NVarChar).Value = _DailyTransmissionTimeEnabled;
                dbCommand.Parameters.Add("@DailyTransmissionTimeValue", SqlDbType.NVarChar).Value = _DailyTransmissionTimeValue;
                dbCommand.Parameters.Add("@AutoSendDiagnosticInfoEnabled", SqlDbType.Bit).Value = _AutoSendDiagnosticInfoEnabled;
                dbCommand.Parameters.Add("@AutoSendDiagnosticInfoValue", SqlDbType.NVarChar).Value = _AutoSendDiagnosticInfoValue;
                dbCommand.Parameters.Add("@InstallScheduleEnabled", SqlDbType.Bit).Value = _InstallScheduleEnabled;
                dbCommand.Parameters.Add("@InstallScheduleValue", SqlDbType.NVarChar).Value = _InstallScheduleFrequency;
                dbCommand.Parameters.Add("@InstallScheduleTime", SqlDbType.NVarChar).Value = _InstallScheduleTimeOfDay;
                dbCommand.Parameters.Add("@InstallScheduleDayOfWeek", SqlDbType.NVarChar).Value = _InstallScheduleDayOfWeek;
                dbCommand.Connection.Open();
                dbCommand.ExecuteNonQuery();
                dbCommand.Connection.Close();
            }
        }

        /// <summary>
        /// These do nothing in the base class. Device reading and writing are supplied by a
        /// subclass such as SmartESolutions.
        /// </summary>
        protected virtual void LoadFromDevice()
        {

        }

        protected virtual void SaveToDevice()
        {

        }

        #endregion
    }
}
