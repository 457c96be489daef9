using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Xml.Serialization;
using DM = MimeZo;
using DataAccess = MimeZo.SecurityProvider;
using Obrefen.Security.Cryptography;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// Database-backed user permission set. Each feature pairs a supported flag with an int value;
    /// -1 means no value was loaded.
    /// </summary>
    public class UserPermissionsBase : ConfigSetBase, IUserPermissionsBase
    {
        #region member variables...
        /// <summary>
        /// Set by any property setter that changes a value; Save does nothing while this stays
        /// false.
        /// </summary>
        protected bool _Changed = false;

        //identity value
        protected Guid _UserPermissionID;

        //control values
        protected bool _UserEmailEnabled = false;
        /// <summary>
        /// -1 is the "not set" marker kept when the device or row gives no value.
        /// </summary>
        protected int _UserEmailValue = -1;

        protected bool _UserMachineStatusToolsEnabled = false;
        protected int _UserMachineStatusToolsValue = -1;
        
        protected bool _JobDeletionEnabled = false;
        protected int _JobDeletionValue = -1;
        /// <summary>
        /// The connection string is read once per instance at construction.
        /// </summary>
        protected string _ConnectionString = Obrefen.CWW.CWWLib.Common.getDSN();
        #endregion

        #region contructors...
        public UserPermissionsBase() {}

        /// <summary>
        /// Loads the row for this id immediately; an unknown id leaves all defaults.
        /// </summary>
        public UserPermissionsBase(Guid id)
        {
            _UserPermissionID = id;
            LoadFromDB();
        }

        /// <summary>
        /// A policy id above zero makes LoadFromDB use the stored procedure instead of the id
        /// lookup.
        /// </summary>
        public UserPermissionsBase(int policyID)
        {
            PolicyID = policyID;
            LoadFromDB();
        }
        #endregion
       
        #region public properties...
        /// <summary>
        /// Setting a new id marks the set changed, so a copied set is saved even without other
        /// edits.
        /// </summary>
        public virtual Guid UserPermissionID
        {
            get
            {
                return _UserPermissionID;
            }
            set
            {
                //determine if changed and set
                _Changed = (!_Changed) ? !value.Equals(_UserPermissionID) : _Changed;
               
                _UserPermissionID = value;
            }
        }

        public virtual bool UserEmailEnabled
        {
            get
            {
                return _UserEmailEnabled;
            }
            set
            {
                //determine if changed and set
                _Changed = (!_Changed) ? !value.Equals(_UserEmailEnabled) : _Changed;
               
                _UserEmailEnabled = value;
            }
        }

        public virtual int UserEmailValue
        {
            get
            {
                return _UserEmailValue;
            }
            set
            {
                //determine if changed and set
                _Changed = (!_Changed) ? !value.Equals(_UserEmailValue) : _Changed;

                _UserEmailValue = value;
            }
        }

        public virtual bool UserMachineStatusToolsEnabled
        {
            get
            {
                return _UserMachineStatusToolsEnabled;
            }
            set
            {
                //determine if changed and set
                _Changed = (!_Changed) ? !value.Equals(_UserMachineStatusToolsEnabled) : _Changed;

                _UserMachineStatusToolsEnabled = value;
            }
        }

        public virtual int UserMachineStatusToolsValue
        {
            get
            {
                return _UserMachineStatusToolsValue;
            }
            set
            {
                //determine if changed and set
                _Changed = (!_Changed) ? !value.Equals(_UserMachineStatusToolsValue) : _Changed;

                _UserMachineStatusToolsValue = value;
            }
        }

        public virtual bool JobDeletionEnabled
        {
            get
            {
                return _JobDeletionEnabled;
            }
            set
            {
                //determine if changed and set
                _Changed = (!_Changed) ? !value.Equals(_JobDeletionEnabled) : _Changed;

                _JobDeletionEnabled = value;
            }
        }

        public virtual int JobDeletionValue
        {
            get
            {
                return _JobDeletionValue;
            }
            set
            {
                //determine if changed and set
                _Changed = (!_Changed) ? !value.Equals(_JobDeletionValue) : _Changed;

                _JobDeletionValue = value;
            }
        }
        #endregion
       
        #region public methods...
        /// <summary>
        /// Reads at most one row; if none matches, the current field values are kept.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            string sql = "select * from NewCSSecurityAuthenUserPermission where UserPermissionID = @UserPermissionID";
            // Policy lookup takes precedence over the id whenever PolicyID is positive.
            if (PolicyID > 0)
                sql = "Policy_Get_NewCSSecurityAuthenUserPermissionByPolicyID";

            using (SqlCommand cmd = new SqlCommand(sql, new SqlConnection(_ConnectionString)))
            {
                if (PolicyID > 0)
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    //add params
                    cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyID;                                        
                }
                else
                {
                    cmd.CommandType = CommandType.Text;

                    //add params
                    cmd.Parameters.Add("@UserPermissionID", SqlDbType.UniqueIdentifier).Value = _UserPermissionID;
                }


                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    //call set from db
                    if (dr.Read())
                        SetFromDataReader(dr);
                }
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Fills this instance and returns it; DBNull columns leave the existing field value
        /// unchanged.
        /// </summary>
        protected virtual UserPermissionsBase SetFromDataReader(SqlDataReader dr)
        {
            // This new instance is not filled or returned.
            UserPermissionsBase up = new UserPermissionsBase();

            if (dr["UserPermissionID"] != DBNull.Value)
                _UserPermissionID = (Guid)dr["UserPermissionID"];
            if (dr["UserEmailEnabled"] != DBNull.Value)
                _UserEmailEnabled = (bool)dr["UserEmailEnabled"];
            if (dr["UserEmailValue"] != DBNull.Value)
                _UserEmailValue = (int)dr["UserEmailValue"];

            if (dr["UserMachineStatusToolsEnabled"] != DBNull.Value)
                _UserMachineStatusToolsEnabled = (bool)dr["UserMachineStatusToolsEnabled"];
            if (dr["UserMachineStatusToolsValue"] != DBNull.Value)
                _UserMachineStatusToolsValue = (int)dr["UserMachineStatusToolsValue"];

            if (dr["JobDeletionEnabled"] != DBNull.Value)
                _JobDeletionEnabled = (bool)dr["JobDeletionEnabled"];
            if (dr["JobDeletionValue"] != DBNull.Value)
                _JobDeletionValue = (int)dr["JobDeletionValue"];

            // Returning this lets ListAll build and add a filled instance in one step.
            return this;
        }

        /// <summary>
        /// Only unchanged sets are skipped; printer-backed sets go to the device, all others to the
        /// database.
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
        #endregion

        #region helper methods...
        //**********************************************************
        // Default impl. of SaveToDB().
        //**********************************************************
        protected virtual void SaveToDB()
        {
            // Upsert keyed on UserPermissionID: inserts when the row is missing, otherwise updates
            // it, so saving twice never duplicates a row.
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("if not exists(select UserPermissionID from dbo.NewCSSecurityAuthenUserPermission where UserPermissionID = @UserPermissionID)");
            sql.AppendLine("BEGIN");
            sql.AppendLine("  INSERT INTO dbo.NewCSSecurityAuthenUserPermission (");
            sql.AppendLine("UserPermissionID,");
            sql.AppendLine("UserEmailEnabled,");
            sql.AppendLine("UserEmailValue,");
            sql.AppendLine("UserMachineStatusToolsEnabled,");
            sql.AppendLine("UserMachineStatusToolsValue,");
            sql.AppendLine("JobDeletionEnabled,");
            sql.AppendLine("JobDeletionValue");
            sql.AppendLine(") values (");
            sql.AppendLine("@UserPermissionID,");
            sql.AppendLine("@UserEmailEnabled,");
            sql.AppendLine("@UserEmailValue,");
            sql.AppendLine("@UserMachineStatusToolsEnabled,");
            sql.AppendLine("@UserMachineStatusToolsValue,");
            sql.AppendLine("@JobDeletionEnabled,");
            sql.AppendLine("@JobDeletionValue");
            sql.AppendLine(")");
            sql.AppendLine("END");
            sql.AppendLine("ELSE");
            sql.AppendLine("BEGIN");
            sql.AppendLine("UPDATE dbo.NewCSSecurityAuthenUserPermission SET ");
            sql.AppendLine("UserPermissionID = @UserPermissionID,");
            sql.AppendLine("UserEmailEnabled = @UserEmailEnabled,");
            sql.AppendLine("UserEmailValue = @UserEmailValue,");
            sql.AppendLine("UserMachineStatusToolsEnabled = @UserMachineStatusToolsEnabled,");
            sql.AppendLine("UserMachineStatusToolsValue = @UserMachineStatusToolsValue,");
            sql.AppendLine("JobDeletionEnabled = @JobDeletionEnabled,");
            sql.AppendLine("JobDeletionValue = @JobDeletionValue");
            sql.AppendLine("WHERE");
            sql.AppendLine("	UserPermissionID = @UserPermissionID");
            sql.AppendLine("END");

            string stringText = "";
            // The composed SQL is passed through FormatString before it is run.
            DataAccess.SecurityCommonDb.FormatString(out stringText, sql.ToString(), true);
            using (SqlCommand cmd = new SqlCommand(stringText, new SqlConnection(_ConnectionString)))
            {
                cmd.CommandType = CommandType.Text;

                //add params
                cmd.Parameters.Add("@UserPermissionID", SqlDbType.UniqueIdentifier).Value = _UserPermissionID;
                cmd.Parameters.Add("@UserEmailEnabled", SqlDbType.Bit).Value = _UserEmailEnabled;
                cmd.Parameters.Add("@UserEmailValue", SqlDbType.Int).Value = _UserEmailValue;

                cmd.Parameters.Add("@UserMachineStatusToolsEnabled", SqlDbType.Bit).Value = _UserMachineStatusToolsEnabled;
                cmd.Parameters.Add("@UserMachineStatusToolsValue", SqlDbType.Int).Value = _UserMachineStatusToolsValue;

                cmd.Parameters.Add("@JobDeletionEnabled", SqlDbType.Bit).Value = _JobDeletionEnabled;
                cmd.Parameters.Add("@JobDeletionValue", SqlDbType.Int).Value = _JobDeletionValue;
    
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        //**********************************************************
        // Default impl of LoadFromDevice() does nothing.  Overridden for Device Implementation
        //**********************************************************
        protected virtual void LoadFromDevice()
        {
        }

        //**********************************************************
        // Default impl of SaveToDevice() does nothing.  Overridden for Device Implementation
        //**********************************************************
        protected virtual void SaveToDevice()
        {
        }

        /// <summary>
        /// Returns one instance per table row; an empty table gives an empty list.
        /// </summary>
        public static List<UserPermissionsBase> ListAll()
        {
            List<UserPermissionsBase> upList = new List<UserPermissionsBase>();

            using (SqlCommand cmd = new SqlCommand("select * from NewCSSecurityAuthenUserPermission", new SqlConnection(Obrefen.CWW.CWWLib.Common.getDSN())))
            {
                cmd.CommandType = CommandType.Text;

                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        UserPermissionsBase upb = new UserPermissionsBase();
                        // A new instance per row keeps list entries from sharing state.
                        upList.Add(upb.SetFromDataReader(dr));
                    }
                    cmd.Connection.Close();
                }
            }

            return upList;
        }
        #endregion
    }
}
