using System;
using System.CodeDom;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    /// <summary>
    /// Holds one row of DeviceAccountingConf keyed by printer id. Every property marks the object
    /// as changed when set to a new value, and Save writes every column, not only the changed ones.
    /// </summary>
    public class DeviceAccountingConfiguration : ConfigSetBase
    {
        protected bool _Changed = false;
        /// <summary>
        /// -1 means no printer id has been given; the other int fields also start at -1 until
        /// loaded or set.
        /// </summary>
        protected int _da_printerID = -1;
        protected int _da_state = -1;
        protected string _da_validationServer = "";
        protected int _da_PrintActype = -1;
        protected int _da_WalkupType = -1;
        protected bool _da_setPrintActype = false;
        protected bool _da_setWalkupType = false;
        protected bool _da_setThisServerAsValidationServer = false;
        protected int _da_CommunicationProtocol = -1;
        protected int _da_CommunicationPort = -1;
        protected bool _da_OffBoxEnabled = false;
        protected bool _da_OffboxValidationFailurePolicyAcceptJob = false;
        protected int _da_ValidateWalkUpUsersOnly = -1;
        protected bool _da_OffboxServerDnsAddressing = false;
        protected bool _da_SetValidationUsers = false;
        protected bool _da_IsOffboxSupported = false;
        /// <summary>
        /// The DateTime fields start at the type's default, which is earlier than SQL datetime
        /// allows; SaveToDB raises such values to the SQL minimum before writing.
        /// </summary>
        protected DateTime _da_UserLastDeployDate=new DateTime();
        protected bool _da_UserLastDeploySuccess = false;
        protected bool _da_DataLastFetchAttemptSuccess = false;
        protected DateTime _da_DataLastFetchAttemptDate=new DateTime();
        protected bool _da_PhaserAccountingEnabled = false;
        protected bool _da_OnBoxSupported = false;
        protected bool _da_IsEFIDevice = false;
        protected int _da_EFIConnTimeOut = -1;
        protected bool _da_EFIEncryptOn = false;
        protected bool _da_IsDocuSPDevice = false;
        protected int _da_DocuSPPort = -1;
        protected int _da_DocuSPProtocol = -1;
        protected DateTime _da_DocuSPMostRecentJobCreation=new DateTime();
        protected bool _da_IsCREODevice = false;

        /// <summary>
        /// Leaves the printer id at -1 and every other field at its initial value; nothing is read
        /// from the database.
        /// </summary>
        public DeviceAccountingConfiguration()
        {}

        /// <summary>
        /// Loads straight away, so the database is queried during construction and any connection
        /// or cast failure surfaces from the constructor.
        /// </summary>
        public DeviceAccountingConfiguration(int id)
        {
            _da_printerID = id;
            LoadFromDB();
        }

        public virtual int da_printerID
        {
            get
            {
                return _da_printerID;
            }
            set
            {
                // The flag only ever goes from false to true here: once any property has changed,
                // setting a value back to its original does not clear it. Assigning the same value
                // to an unchanged object leaves the flag false, so Save writes nothing.
                _Changed = (_Changed == false ? !(value.Equals(_da_printerID)) : _Changed);
                _da_printerID = value;
            }
        }
        public virtual int da_state
        {
            get
            {
                return _da_state;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_state)) : _Changed);
                _da_state = value;
            }
        }
        public virtual string da_validationServer
        {
            get
            {
                return _da_validationServer;
            }
            set
            {
                // Assigning null throws here when the flag is still false, because Equals is
                // called on the incoming value. Once the flag is already true the check is
                // skipped, so null is stored as it stands.
                _Changed = (_Changed == false ? !(value.Equals(_da_validationServer)) : _Changed);
                _da_validationServer = value;
            }
        }
        public virtual int da_PrintActype
        {
            get
            {
                return _da_PrintActype;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_PrintActype)) : _Changed);
                _da_PrintActype = value;
            }
        }
        public virtual int da_WalkupType
        {
            get
            {
                return _da_WalkupType;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_WalkupType)) : _Changed);
                _da_WalkupType = value;
            }
        }
        public virtual bool da_setPrintActype
        {
            get
            {
                return _da_setPrintActype;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_setPrintActype)) : _Changed);
                _da_setPrintActype = value;
            }
        }
        public virtual bool da_setWalkupType
        {
            get
            {
                return _da_setWalkupType;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_setWalkupType)) : _Changed);
                _da_setWalkupType = value;
            }
        }
        public virtual bool da_setThisServerAsValidationServer
        {
            get
            {
                return _da_setThisServerAsValidationServer;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_setThisServerAsValidationServer)) : _Changed);
                _da_setThisServerAsValidationServer = value;
            }
        }
        public virtual int da_CommunicationProtocol
        {
            get
            {
                return _da_CommunicationProtocol;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_CommunicationProtocol)) : _Changed);
                _da_CommunicationProtocol = value;
            }
        }
        public virtual int da_CommunicationPort
        {
            get
            {
                return _da_CommunicationPort;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_CommunicationPort)) : _Changed);
                _da_CommunicationPort = value;
            }
        }
        public virtual bool da_OffBoxEnabled
        {
            get
            {
                return _da_OffBoxEnabled;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_OffBoxEnabled)) : _Changed);
                _da_OffBoxEnabled = value;
            }
        }
        public virtual bool da_OffboxValidationFailurePolicyAcceptJob
        {
            get
            {
                return _da_OffboxValidationFailurePolicyAcceptJob;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_OffboxValidationFailurePolicyAcceptJob)) : _Changed);
                _da_OffboxValidationFailurePolicyAcceptJob = value;
            }
        }
        public virtual int da_ValidateWalkUpUsersOnly
        {
            get
            {
                return _da_ValidateWalkUpUsersOnly;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_ValidateWalkUpUsersOnly)) : _Changed);
                _da_ValidateWalkUpUsersOnly = value;
            }
        }
        public virtual bool da_OffboxServerDnsAddressing
        {
            get
            {
                return _da_OffboxServerDnsAddressing;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_OffboxServerDnsAddressing)) : _Changed);
                _da_OffboxServerDnsAddressing = value;
            }
        }
        public virtual bool da_SetValidationUsers
        {
            get
            {
                return _da_SetValidationUsers;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_SetValidationUsers)) : _Changed);
                _da_SetValidationUsers = value;
            }
        }
        public virtual bool da_IsOffboxSupported
        {
            get
            {
                return _da_IsOffboxSupported;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_IsOffboxSupported)) : _Changed);
                _da_IsOffboxSupported = value;
            }
        }
        public virtual DateTime da_UserLastDeployDate
        {
            get
            {
                return _da_UserLastDeployDate;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_UserLastDeployDate)) : _Changed);
                _da_UserLastDeployDate = value;
            }
        }
        public virtual bool da_UserLastDeploySuccess
        {
            get
            {
                return _da_UserLastDeploySuccess;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_UserLastDeploySuccess)) : _Changed);
                _da_UserLastDeploySuccess = value;
            }
        }
        public virtual bool da_DataLastFetchAttemptSuccess
        {
            get
            {
                return _da_DataLastFetchAttemptSuccess;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_DataLastFetchAttemptSuccess)) : _Changed);
                _da_DataLastFetchAttemptSuccess = value;
            }
        }
        public virtual DateTime da_DataLastFetchAttemptDate
        {
            get
            {
                return _da_DataLastFetchAttemptDate;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_DataLastFetchAttemptDate)) : _Changed);
                _da_DataLastFetchAttemptDate = value;
            }
        }
        public virtual bool da_PhaserAccountingEnabled
        {
            get
            {
                return _da_PhaserAccountingEnabled;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_PhaserAccountingEnabled)) : _Changed);
                _da_PhaserAccountingEnabled = value;
            }
        }
        public virtual bool da_OnBoxSupported
        {
            get
            {
                return _da_OnBoxSupported;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_OnBoxSupported)) : _Changed);
                _da_OnBoxSupported = value;
            }
        }
        public virtual bool da_IsEFIDevice
        {
            get
            {
                return _da_IsEFIDevice;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_IsEFIDevice)) : _Changed);
                _da_IsEFIDevice = value;
            }
        }
        public virtual int da_EFIConnTimeOut
        {
            get
            {
                return _da_EFIConnTimeOut;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_EFIConnTimeOut)) : _Changed);
                _da_EFIConnTimeOut = value;
            }
        }
        public virtual bool da_EFIEncryptOn
        {
            get
            {
                return _da_EFIEncryptOn;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_EFIEncryptOn)) : _Changed);
                _da_EFIEncryptOn = value;
            }
        }
        public virtual bool da_IsDocuSPDevice
        {
            get
            {
                return _da_IsDocuSPDevice;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_IsDocuSPDevice)) : _Changed);
                _da_IsDocuSPDevice = value;
            }
        }
        public virtual int da_DocuSPPort
        {
            get
            {
                return _da_DocuSPPort;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_DocuSPPort)) : _Changed);
                _da_DocuSPPort = value;
            }
        }
        public virtual int da_DocuSPProtocol
        {
            get
            {
                return _da_DocuSPProtocol;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_DocuSPProtocol)) : _Changed);
                _da_DocuSPProtocol = value;
            }
        }
        public virtual DateTime da_DocuSPMostRecentJobCreation
        {
            get
            {
                return _da_DocuSPMostRecentJobCreation;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_DocuSPMostRecentJobCreation)) : _Changed);
                _da_DocuSPMostRecentJobCreation = value;
            }
        }
        public virtual bool da_IsCREODevice
        {
            get
            {
                return _da_IsCREODevice;
            }
            set
            {
                _Changed = (_Changed == false ? !(value.Equals(_da_IsCREODevice)) : _Changed);
                _da_IsCREODevice = value;
            }
        }
        /// <summary>
        /// Writes the row only when at least one setter saw a different value. An object built with
        /// the id constructor and left unchanged is never written back, even if no row for that id
        /// exists yet. The flag is not reset after a save, so a second call writes again.
        /// </summary>
        public virtual void Save()
        {
            if (_Changed == true)
                SaveToDB();
        }
        /// <summary>
        /// Fills the fields from the first row whose da_printerID matches. When there is no row,
        /// every field keeps its initial value (-1, false, empty string or DateTime default). A
        /// NULL column also leaves its field at that initial value. Each cast expects the column
        /// type to match exactly, for example an int column for an int field and a bit column for a
        /// bool field.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            // The connection is not wrapped in its own using block, so it is closed by the
            // explicit Close call further down; an exception before that point leaves it open.
            using (SqlCommand cmd = new SqlCommand("select * from DeviceAccountingConf where da_printerID = @da_printerID",new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@da_printerID",SqlDbType.Int).Value = _da_printerID;
                cmd.Connection.Open();
                using (SqlDataReader rdr = cmd.ExecuteReader()) 
                {
                    // Only one row is read; any further rows with the same printer id are ignored.
                    if (rdr.Read ()) 
                    {
                        // Values are written to the fields, not the properties, so loading never
                        // sets the change flag.
                        if (rdr["da_printerID"] != DBNull.Value)
                            _da_printerID = (int)rdr["da_printerID"];
                        if (rdr["da_state"] != DBNull.Value)
                            _da_state = (int)rdr["da_state"];
                        if (rdr["da_validationServer"] != DBNull.Value)
                            _da_validationServer = (string)rdr["da_validationServer"].ToString();
                        if (rdr["da_PrintActype"] != DBNull.Value)
                            _da_PrintActype = (int)rdr["da_PrintActype"];
                        if (rdr["da_WalkupType"] != DBNull.Value)
                            _da_WalkupType = (int)rdr["da_WalkupType"];
                        if (rdr["da_setPrintActype"] != DBNull.Value)
                            _da_setPrintActype = (bool)rdr["da_setPrintActype"];
                        if (rdr["da_setWalkupType"] != DBNull.Value)
                            _da_setWalkupType = (bool)rdr["da_setWalkupType"];
                        if (rdr["da_setThisServerAsValidationServer"] != DBNull.Value)
                            _da_setThisServerAsValidationServer = (bool)rdr["da_setThisServerAsValidationServer"];
                        if (rdr["da_CommunicationProtocol"] != DBNull.Value)
                            _da_CommunicationProtocol = (int)rdr["da_CommunicationProtocol"];
                        if (rdr["da_CommunicationPort"] != DBNull.Value)
                            _da_CommunicationPort = (int)rdr["da_CommunicationPort"];
                        if (rdr["da_OffBoxEnabled"] != DBNull.Value)
                            _da_OffBoxEnabled = (bool)rdr["da_OffBoxEnabled"];
                        if (rdr["da_OffboxValidationFailurePolicyAcceptJob"] != DBNull.Value)
                            _da_OffboxValidationFailurePolicyAcceptJob = (bool)rdr["da_OffboxValidationFailurePolicyAcceptJob"];
                        if (rdr["da_ValidateWalkUpUsersOnly"] != DBNull.Value)
                            _da_ValidateWalkUpUsersOnly = (int)rdr["da_ValidateWalkUpUsersOnly"];
                        if (rdr["da_OffboxServerDnsAddressing"] != DBNull.Value)
                            _da_OffboxServerDnsAddressing = (bool)rdr["da_OffboxServerDnsAddressing"];
                        if (rdr["da_SetValidationUsers"] != DBNull.Value)
                            _da_SetValidationUsers = (bool)rdr["da_SetValidationUsers"];
                        if (rdr["da_IsOffboxSupported"] != DBNull.Value)
                            _da_IsOffboxSupported = (bool)rdr["da_IsOffboxSupported"];
                        if (rdr["da_UserLastDeployDate"] != DBNull.Value)
                            _da_UserLastDeployDate = (DateTime)rdr["da_UserLastDeployDate"];
                        if (rdr["da_UserLastDeploySuccess"] != DBNull.Value)
                            _da_UserLastDeploySuccess = (bool)rdr["da_UserLastDeploySuccess"];
                        if (rdr["da_DataLastFetchAttemptSuccess"] != DBNull.Value)
                            _da_DataLastFetchAttemptSuccess = (bool)rdr["da_DataLastFetchAttemptSuccess"];
                        if (rdr["da_DataLastFetchAttemptDate"] != DBNull.Value)
                            _da_DataLastFetchAttemptDate = (DateTime)rdr["da_DataLastFetchAttemptDate"];
                        if (rdr["da_PhaserAccountingEnabled"] != DBNull.Value)
                            _da_PhaserAccountingEnabled = (bool)rdr["da_PhaserAccountingEnabled"];
                        if (rdr["da_OnBoxSupported"] != DBNull.Value)
                            _da_OnBoxSupported = (bool)rdr["da_OnBoxSupported"];
                        if (rdr["da_IsEFIDevice"] != DBNull.Value)
                            _da_IsEFIDevice = (bool)rdr["da_IsEFIDevice"];
                        if (rdr["da_EFIConnTimeOut"] != DBNull.Value)
                            _da_EFIConnTimeOut = (int)rdr["da_EFIConnTimeOut"];
                        if (rdr["da_EFIEncryptOn"] != DBNull.Value)
                            _da_EFIEncryptOn = (bool)rdr["da_EFIEncryptOn"];
                        if (rdr["da_IsDocuSPDevice"] != DBNull.Value)
                            _da_IsDocuSPDevice = (bool)rdr["da_IsDocuSPDevice"];
                        if (rdr["da_DocuSPPort"] != DBNull.Value)
                            _da_DocuSPPort = (int)rdr["da_DocuSPPort"];
                        if (rdr["da_DocuSPProtocol"] != DBNull.Value)
                            _da_DocuSPProtocol = (int)rdr["da_DocuSPProtocol"];
                        if (rdr["da_DocuSPMostRecentJobCreation"] != DBNull.Value)
                            _da_DocuSPMostRecentJobCreation = (DateTime)rdr["da_DocuSPMostRecentJobCreation"];
                        if (rdr["da_IsCREODevice"] != DBNull.Value)
                            _da_IsCREODevice = (bool)rdr["da_IsCREODevice"];
                    }
                }
                cmd.Connection.Close();
            }
        }
        /// <summary>
        /// Builds one batch that inserts the row when no row for the printer id exists and
        /// otherwise updates it, so the same call serves both new and existing printers. The
        /// existence check and the write are separate statements with no lock hint, so two savers
        /// running at once can both see no row and both insert.
        /// </summary>
        protected virtual void SaveToDB()
        {
            StringBuilder selInsert = new StringBuilder();

            // The printer id is the only key used; both the check and the update's WHERE clause
            // match on it.
            selInsert.AppendLine("if not exists(select da_printerID from dbo.DeviceAccountingConf where da_printerID = @da_printerID)");
            selInsert.AppendLine("BEGIN");
            selInsert.AppendLine("  INSERT INTO dbo.DeviceAccountingConf (");
            selInsert.AppendLine("da_printerID,");
            selInsert.AppendLine("da_state,");
            selInsert.AppendLine("da_validationServer,");
            selInsert.AppendLine("da_PrintActype,");
            selInsert.AppendLine("da_WalkupType,");
            selInsert.AppendLine("da_setPrintActype,");
            selInsert.AppendLine("da_setWalkupType,");
            selInsert.AppendLine("da_setThisServerAsValidationServer,");
            selInsert.AppendLine("da_CommunicationProtocol,");
            selInsert.AppendLine("da_CommunicationPort,");
            selInsert.AppendLine("da_OffBoxEnabled,");
            selInsert.AppendLine("da_OffboxValidationFailurePolicyAcceptJob,");
            selInsert.AppendLine("da_ValidateWalkUpUsersOnly,");
            selInsert.AppendLine("da_OffboxServerDnsAddressing,");
            selInsert.AppendLine("da_SetValidationUsers,");
            selInsert.AppendLine("da_IsOffboxSupported,");
            selInsert.AppendLine("da_UserLastDeployDate,");
            selInsert.AppendLine("da_UserLastDeploySuccess,");
            selInsert.AppendLine("da_DataLastFetchAttemptSuccess,");
            selInsert.AppendLine("da_DataLastFetchAttemptDate,");
            selInsert.AppendLine("da_PhaserAccountingEnabled,");
            selInsert.AppendLine("da_OnBoxSupported,");
            selInsert.AppendLine("da_IsEFIDevice,");
            selInsert.AppendLine("da_EFIConnTimeOut,");
            selInsert.AppendLine("da_EFIEncryptOn,");
            selInsert.AppendLine("da_IsDocuSPDevice,");
            selInsert.AppendLine("da_DocuSPPort,");
            selInsert.AppendLine("da_DocuSPProtocol,");
            selInsert.AppendLine("da_DocuSPMostRecentJobCreation,");
            selInsert.AppendLine("da_IsCREODevice");
            selInsert.AppendLine(") values (");
            selInsert.AppendLine("@da_printerID,");
            selInsert.AppendLine("@da_state,");
            selInsert.AppendLine("@da_validationServer,");
            selInsert.AppendLine("@da_PrintActype,");
            selInsert.AppendLine("@da_WalkupType,");
            selInsert.AppendLine("@da_setPrintActype,");
            selInsert.AppendLine("@da_setWalkupType,");
            selInsert.AppendLine("@da_setThisServerAsValidationServer,");
            selInsert.AppendLine("@da_CommunicationProtocol,");
            selInsert.AppendLine("@da_CommunicationPort,");
            selInsert.AppendLine("@da_OffBoxEnabled,");
            selInsert.AppendLine("@da_OffboxValidationFailurePolicyAcceptJob,");
            selInsert.AppendLine("@da_ValidateWalkUpUsersOnly,");
            selInsert.AppendLine("@da_OffboxServerDnsAddressing,");
            selInsert.AppendLine("@da_SetValidationUsers,");
            selInsert.AppendLine("@da_IsOffboxSupported,");
            selInsert.AppendLine("@da_UserLastDeployDate,");
            selInsert.AppendLine("@da_UserLastDeploySuccess,");
            selInsert.AppendLine("@da_DataLastFetchAttemptSuccess,");
            selInsert.AppendLine("@da_DataLastFetchAttemptDate,");
            selInsert.AppendLine("@da_PhaserAccountingEnabled,");
            selInsert.AppendLine("@da_OnBoxSupported,");
            selInsert.AppendLine("@da_IsEFIDevice,");
            selInsert.AppendLine("@da_EFIConnTimeOut,");
            selInsert.AppendLine("@da_EFIEncryptOn,");
            selInsert.AppendLine("@da_IsDocuSPDevice,");
            selInsert.AppendLine("@da_DocuSPPort,");
            selInsert.AppendLine("@da_DocuSPProtocol,");
            selInsert.AppendLine("@da_DocuSPMostRecentJobCreation,");
            selInsert.AppendLine("@da_IsCREODevice");
            selInsert.AppendLine(")");

            selInsert.AppendLine("END");
            selInsert.AppendLine("ELSE");
            selInsert.AppendLine("BEGIN");

            selInsert.AppendLine("UPDATE dbo.DeviceAccountingConf SET ");
            // Setting the id to the same value it was matched on leaves it unchanged; it keeps the
            // SET list in step with the insert column list.
            selInsert.AppendLine("da_printerID = @da_printerID,");
            selInsert.AppendLine("da_state = @da_state,");
            selInsert.AppendLine("da_validationServer = @da_validationServer,");
            selInsert.AppendLine("da_PrintActype = @da_PrintActype,");
            selInsert.AppendLine("da_WalkupType = @da_WalkupType,");
            selInsert.AppendLine("da_setPrintActype = @da_setPrintActype,");
            selInsert.AppendLine("da_setWalkupType = @da_setWalkupType,");
            selInsert.AppendLine("da_setThisServerAsValidationServer = @da_setThisServerAsValidationServer,");
            selInsert.AppendLine("da_CommunicationProtocol = @da_CommunicationProtocol,");
            selInsert.AppendLine("da_CommunicationPort = @da_CommunicationPort,");
            selInsert.AppendLine("da_OffBoxEnabled = @da_OffBoxEnabled,");
            selInsert.AppendLine("da_OffboxValidationFailurePolicyAcceptJob = @da_OffboxValidationFailurePolicyAcceptJob,");
            selInsert.AppendLine("da_ValidateWalkUpUsersOnly = @da_ValidateWalkUpUsersOnly,");
            selInsert.AppendLine("da_OffboxServerDnsAddressing = @da_OffboxServerDnsAddressing,");
            selInsert.AppendLine("da_SetValidationUsers = @da_SetValidationUsers,");
            selInsert.AppendLine("da_IsOffboxSupported = @da_IsOffboxSupported,");
            selInsert.AppendLine("da_UserLastDeployDate = @da_UserLastDeployDate,");
            selInsert.AppendLine("da_UserLastDeploySuccess = @da_UserLastDeploySuccess,");
            selInsert.AppendLine("da_DataLastFetchAttemptSuccess = @da_DataLastFetchAttemptSuccess,");
            selInsert.AppendLine("da_DataLastFetchAttemptDate = @da_DataLastFetchAttemptDate,");
            selInsert.AppendLine("da_PhaserAccountingEnabled = @da_PhaserAccountingEnabled,");
            selInsert.AppendLine("da_OnBoxSupported = @da_OnBoxSupported,");
            selInsert.AppendLine("da_IsEFIDevice = @da_IsEFIDevice,");
            selInsert.AppendLine("da_EFIConnTimeOut = @da_EFIConnTimeOut,");
            selInsert.AppendLine("da_EFIEncryptOn = @da_EFIEncryptOn,");
            selInsert.AppendLine("da_IsDocuSPDevice = @da_IsDocuSPDevice,");
            selInsert.AppendLine("da_DocuSPPort = @da_DocuSPPort,");
            selInsert.AppendLine("da_DocuSPProtocol = @da_DocuSPProtocol,");
            selInsert.AppendLine("da_DocuSPMostRecentJobCreation = @da_DocuSPMostRecentJobCreation,");
            selInsert.AppendLine("da_IsCREODevice = @da_IsCREODevice");
            selInsert.AppendLine("WHERE");
            selInsert.AppendLine("	da_printerID = @da_printerID");
            selInsert.AppendLine("END");

            // The scalar result of this select is never read, because the command is run with
            // ExecuteNonQuery.
            selInsert.AppendLine("Select @@Identity");

            string sql = "";
            // The finished batch passes through this formatter before running, so the text that
            // reaches the server is whatever it returns, not the builder's text as written.
            SecurityCommonDb.FormatString(out sql, selInsert.ToString(), true);

            // As with loading, the connection is closed explicitly after the query rather than by
            // a using block of its own.
            using (SqlCommand cmd = new SqlCommand(sql,new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.Text;
                // Every placeholder in the batch needs a parameter of the same name here; a
                // placeholder without one makes the batch fail on the server.
                cmd.Parameters.Add("@da_printerID",SqlDbType.Int).Value = _da_printerID;
                cmd.Parameters.Add("@da_state",SqlDbType.Int).Value = _da_state;
                // NVarChar is given without a size, so the size is inferred from the value. A null
                // validation server sends no value, so the parameter counts as not supplied and
                // the batch fails.
                cmd.Parameters.Add("@da_validationServer",SqlDbType.NVarChar).Value = _da_validationServer;
                cmd.Parameters.Add("@da_PrintActype",SqlDbType.Int).Value = _da_PrintActype;
                cmd.Parameters.Add("@da_WalkupType",SqlDbType.Int).Value = _da_WalkupType;
                cmd.Parameters.Add("@da_setPrintActype",SqlDbType.Bit).Value = _da_setPrintActype;
                cmd.Parameters.Add("@da_setWalkupType",SqlDbType.Bit).Value = _da_setWalkupType;
                cmd.Parameters.Add("@da_setThisServerAsValidationServer",SqlDbType.Bit).Value = _da_setThisServerAsValidationServer;
                cmd.Parameters.Add("@da_CommunicationProtocol",SqlDbType.Int).Value = _da_CommunicationProtocol;
                cmd.Parameters.Add("@da_CommunicationPort",SqlDbType.Int).Value = _da_CommunicationPort;
                cmd.Parameters.Add("@da_OffBoxEnabled",SqlDbType.Bit).Value = _da_OffBoxEnabled;
                cmd.Parameters.Add("@da_OffboxValidationFailurePolicyAcceptJob",SqlDbType.Bit).Value = _da_OffboxValidationFailurePolicyAcceptJob;
                cmd.Parameters.Add("@da_ValidateWalkUpUsersOnly",SqlDbType.Int).Value = _da_ValidateWalkUpUsersOnly;
                cmd.Parameters.Add("@da_OffboxServerDnsAddressing",SqlDbType.Bit).Value = _da_OffboxServerDnsAddressing;
                cmd.Parameters.Add("@da_SetValidationUsers",SqlDbType.Bit).Value = _da_SetValidationUsers;
                cmd.Parameters.Add("@da_IsOffboxSupported",SqlDbType.Bit).Value = _da_IsOffboxSupported;
                // SqlDateTime.MinValue is the earliest value a SQL datetime column accepts, so an
                // unset DateTime (year 1, the default of new DateTime()) is raised to that floor
                // instead of being sent out of range. Any later date is passed through unchanged.
                cmd.Parameters.Add("@da_UserLastDeployDate",SqlDbType.DateTime).Value = (_da_UserLastDeployDate > System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? _da_UserLastDeployDate : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                cmd.Parameters.Add("@da_UserLastDeploySuccess",SqlDbType.Bit).Value = _da_UserLastDeploySuccess;
                cmd.Parameters.Add("@da_DataLastFetchAttemptSuccess",SqlDbType.Bit).Value = _da_DataLastFetchAttemptSuccess;
                // Same floor as the deploy date: a fetch date that was never set or loaded is
                // written as the SQL datetime minimum, so the row always gets a non-null, storable
                // date.
                cmd.Parameters.Add("@da_DataLastFetchAttemptDate",SqlDbType.DateTime).Value = (_da_DataLastFetchAttemptDate > System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? _da_DataLastFetchAttemptDate : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                cmd.Parameters.Add("@da_PhaserAccountingEnabled",SqlDbType.Bit).Value = _da_PhaserAccountingEnabled;
                cmd.Parameters.Add("@da_OnBoxSupported",SqlDbType.Bit).Value = _da_OnBoxSupported;
                cmd.Parameters.Add("@da_IsEFIDevice",SqlDbType.Bit).Value = _da_IsEFIDevice;
                cmd.Parameters.Add("@da_EFIConnTimeOut",SqlDbType.Int).Value = _da_EFIConnTimeOut;
                cmd.Parameters.Add("@da_EFIEncryptOn",SqlDbType.Bit).Value = _da_EFIEncryptOn;
                cmd.Parameters.Add("@da_IsDocuSPDevice",SqlDbType.Bit).Value = _da_IsDocuSPDevice;
                cmd.Parameters.Add("@da_DocuSPPort",SqlDbType.Int).Value = _da_DocuSPPort;
                cmd.Parameters.Add("@da_DocuSPProtocol",SqlDbType.Int).Value = _da_DocuSPProtocol;
                // Same floor for the most recent job creation time; a date at or below the SQL
                // datetime minimum is stored as that minimum.
                cmd.Parameters.Add("@da_DocuSPMostRecentJobCreation",SqlDbType.DateTime).Value = (_da_DocuSPMostRecentJobCreation > System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? _da_DocuSPMostRecentJobCreation : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                cmd.Parameters.Add("@da_IsCREODevice",SqlDbType.Bit).Value = _da_IsCREODevice;
                cmd.Connection.Open();
                // Insert and update run in one round trip; an error anywhere in the batch throws
                // here and skips the Close call below.
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }
        /// <summary>
        /// Empty here; derived classes may override it to load settings from the device.
        /// </summary>
        protected virtual void LoadFromDevice()
        {}

        /// <summary>
        /// Empty here; derived classes may override it to push settings to the device.
        /// </summary>
        protected virtual void SaveToDevice()
        {}
    }
}
