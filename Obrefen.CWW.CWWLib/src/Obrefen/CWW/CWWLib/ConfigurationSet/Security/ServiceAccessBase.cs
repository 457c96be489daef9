using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using static Obrefen.CWW.CWWLib.Utility;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;


namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// The base class to the ServiceAccess Object
    /// </summary>
    public class ServiceAccessBase : ConfigSetBase, IServiceAccessBase
    {
        /// <summary>
        /// Dirty flag. Once a setter sees a differing value it stays true, so Save only writes when
        /// something actually changed.
        /// </summary>
        protected bool _Changed;
        protected Guid _ServiceAccessID;
        protected bool _CopyEnabled = false;
        protected string _CopyValue = "";
        protected bool _NetworkScanningEnabled = false;
        protected string _NetworkScanningValue = "";
        protected bool _EmailEnabled = false;
        protected string _EmailValue = "";
        protected bool _InternetFaxEnabled = false;
        protected string _InternetFaxValue = "";
        protected bool _EmbeddedFaxEnabled = false;
        protected string _EmbeddedFaxValue = "";
        protected bool _SaveJobReprintEnabled = false;
        protected string _SaveJobReprintValue = "";
        protected bool _ReprintSavedJobEnabled = false;
        protected string _ReprintSavedJobValue = "";
        protected bool _CustomServicesEnabled = false;
        protected string _CustomServicesValue = "";
        protected bool _IDCardCopyEnabled = false;
        protected string _IDCardCopyValue = "";
        /// <summary>
        /// The connection string is read once, when the object is constructed.
        /// </summary>
        protected string _ConnectionString = Common.getDSN();

        /// <summary>
        /// Base Default Constructor
        /// </summary>
        public ServiceAccessBase()
        {
        }

        /// <summary>
        /// Constructor that can be used to retrieve information from the database
        /// </summary>
        /// <param name="id">The ID of the row in the database to retrieve.</param>
        public ServiceAccessBase(Guid id)
        {
            // The ID is set before LoadFromDB, because the text query filters on it. If no row
            // matches, the defaults remain.
            _ServiceAccessID = id;
            LoadFromDB();
        }

        /// <summary>
        /// Constructor that can be called when a policy ID is passed in to override the default configuration for the group
        /// 
        /// this can be used when either a policy does not exist for the printer being saved or a policy exists but the manual
        /// configuration checkbox is unchecked.  In either case, we use the policyID provided to override settings.
        /// </summary>
        /// <param name="policyID">The policy ID to override</param>
        public ServiceAccessBase(int policyID)
        {
            // A positive policy ID makes LoadFromDB use the policy stored procedure instead of the
            // ID query.
            PolicyID = policyID;
            LoadFromDB();
        }

        /// <summary>
        /// The ServiceAccessID for this ServiceAccess
        /// </summary>
        public virtual Guid ServiceAccessID
        {
            get { return _ServiceAccessID; }
            set
            {
                // This pattern only ever raises the flag. Setting a value back to its original
                // does not clear it.
                _Changed = !_Changed ? !value.Equals(_ServiceAccessID) : _Changed;
                _ServiceAccessID = value;
            }
        }

        /// <summary>
        /// Is copy permitted at the MFD
        /// </summary>
        public virtual bool CopyEnabled
        {
            get { return _CopyEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_CopyEnabled) : _Changed;
                _CopyEnabled = value;
            }
        }

        /// <summary>
        /// List of users with permission to copy
        /// </summary>
        public virtual string CopyValue
        {
            get { return _CopyValue; }
            set
            {
                // The value is compared with Equals on the incoming string, so assigning null
                // throws NullReferenceException. The same holds for every string setter below.
                _Changed = !_Changed ? !value.Equals(_CopyValue) : _Changed;
                _CopyValue = value;
            }
        }

        /// <summary>
        /// Is network scanning permitted at the MFD
        /// </summary>
        public virtual bool NetworkScanningEnabled
        {
            get { return _NetworkScanningEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_NetworkScanningEnabled) : _Changed;
                _NetworkScanningEnabled = value;
            }
        }

        /// <summary>
        /// List of users with permission to network scanning
        /// </summary>
        public virtual string NetworkScanningValue
        {
            get { return _NetworkScanningValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_NetworkScanningValue) : _Changed;
                _NetworkScanningValue = value;
            }
        }

        /// <summary>
        /// Is email permitted at the MFD
        /// </summary>
        public virtual bool EmailEnabled
        {
            get { return _EmailEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_EmailEnabled) : _Changed;
                _EmailEnabled = value;
            }
        }

        /// <summary>
        /// List of users with permission to email
        /// </summary>
        public virtual string EmailValue
        {
            get { return _EmailValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_EmailValue) : _Changed;
                _EmailValue = value;
            }
        }

        /// <summary>
        /// Is internet fax permitted at the MFD
        /// </summary>
        public virtual bool InternetFaxEnabled
        {
            get { return _InternetFaxEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_InternetFaxEnabled) : _Changed;
                _InternetFaxEnabled = value;
            }
        }

        /// <summary>
        /// List of users with permission to internet fax
        /// </summary>
        public virtual string InternetFaxValue
        {
            get { return _InternetFaxValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_InternetFaxValue) : _Changed;
                _InternetFaxValue = value;
            }
        }

        /// <summary>
        /// Is embedded fax permitted at the MFD
        /// </summary>
        public virtual bool EmbeddedFaxEnabled
        {
            get { return _EmbeddedFaxEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_EmbeddedFaxEnabled) : _Changed;
                _EmbeddedFaxEnabled = value;
            }
        }

        /// <summary>
        /// List of users with permission to embeddedfax
        /// </summary>
        public virtual string EmbeddedFaxValue
        {
            get { return _EmbeddedFaxValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_EmbeddedFaxValue) : _Changed;
                _EmbeddedFaxValue = value;
            }
        }

        /// <summary>
        /// Is SaveJobReprint permitted at the MFD
        /// </summary>
        public virtual bool SaveJobReprintEnabled
        {
            get { return _SaveJobReprintEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_SaveJobReprintEnabled) : _Changed;
                _SaveJobReprintEnabled = value;
            }
        }

        /// <summary>
        /// List of users with permission to save/reprint
        /// </summary>
        public virtual string SaveJobReprintValue
        {
            get { return _SaveJobReprintValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_SaveJobReprintValue) : _Changed;
                _SaveJobReprintValue = value;
            }
        }

        /// <summary>
        /// Is ReprintSavedJob permitted at the MFD
        /// </summary>
        public virtual bool ReprintSavedJobEnabled
        {
            get { return _ReprintSavedJobEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_ReprintSavedJobEnabled) : _Changed;
                _ReprintSavedJobEnabled = value;
            }
        }

        /// <summary>
        /// List of users with permission to ReprintSavedJob
        /// </summary>
        public virtual string ReprintSavedJobValue
        {
            get { return _ReprintSavedJobValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_ReprintSavedJobValue) : _Changed;
                _ReprintSavedJobValue = value;
            }
        }

        /// <summary>
        /// Is custom services permitted at the MFD
        /// </summary>
        public virtual bool CustomServicesEnabled
        {
            get { return _CustomServicesEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_CustomServicesEnabled) : _Changed;
                _CustomServicesEnabled = value;
            }
        }

        /// <summary>
        /// List of users with permission to custom services
        /// </summary>
        public virtual string CustomServicesValue
        {
            get { return _CustomServicesValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_CustomServicesValue) : _Changed;
                _CustomServicesValue = value;
            }
        }

        /// <summary>
        /// Is idcardcopy permitted at the MFD
        /// </summary>
        public virtual bool IDCardCopyEnabled
        {
            get { return _IDCardCopyEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_IDCardCopyEnabled) : _Changed;
                _IDCardCopyEnabled = value;
            }
        }

        /// <summary>
        /// List of users with permission to idcardcopy
        /// </summary>
        public virtual string IDCardCopyValue
        {
            get { return _IDCardCopyValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_IDCardCopyValue) : _Changed;
                _IDCardCopyValue = value;
            }
        }

#region ICSETMEMBERS

        /// <summary>
        /// Load this object from the Database.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            // The policy path takes precedence whenever PolicyID > 0. Zero or a negative value
            // falls back to the lookup by ServiceAccessID.
            string sql = "select * from NewCSSecurityAuthenServiceAccess where ServiceAccessID = @ServiceAccessID";
            if (PolicyID > 0)
                sql = "Policy_Get_NewCSSecurityAuthenServiceAccessByPolicyID";
            using (SqlConnection connection = new SqlConnection(_ConnectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, connection))
                {
                    if (PolicyID > 0)
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyID;
                    }
                    else
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.Add("@ServiceAccessID", SqlDbType.UniqueIdentifier).Value = _ServiceAccessID;
                    }
                    cmd.Connection.Open();
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        // Only the first row is read. With no row, the fields keep their current
                        // values.
                        if (dr.Read())
                            SetFromDataReader(dr);
                    }
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Given a SqlDataReader, sets all the variables
        /// </summary>
        /// <param name="dr">The SqlDataReader to read from</param>
        /// <returns>A ServiceAccessBase object to be used by the Collection Manager</returns>
        protected virtual ServiceAccessBase SetFromDataReader(SqlDataReader dr)
        {
            // A DBNull column leaves the existing field value in place rather than resetting it.
            // Bit columns are cast directly to bool.
            if (dr["ServiceAccessID"] != DBNull.Value) _ServiceAccessID = (Guid)dr["ServiceAccessID"];
            if (dr["CopyEnabled"] != DBNull.Value) _CopyEnabled = (bool)dr["CopyEnabled"];
            if (dr["CopyValue"] != DBNull.Value) _CopyValue = dr["CopyValue"].ToString();
            if (dr["NetworkScanningEnabled"] != DBNull.Value) _NetworkScanningEnabled = (bool)dr["NetworkScanningEnabled"];
            if (dr["NetworkScanningValue"] != DBNull.Value) _NetworkScanningValue = dr["NetworkScanningValue"].ToString();
            if (dr["EmailEnabled"] != DBNull.Value) _EmailEnabled = (bool)dr["EmailEnabled"];
            if (dr["EmailValue"] != DBNull.Value) _EmailValue = dr["EmailValue"].ToString();
            if (dr["InternetFaxEnabled"] != DBNull.Value) _InternetFaxEnabled = (bool)dr["InternetFaxEnabled"];
            if (dr["InternetFaxValue"] != DBNull.Value) _InternetFaxValue = dr["InternetFaxValue"].ToString();
            if (dr["EmbeddedFaxEnabled"] != DBNull.Value) _EmbeddedFaxEnabled = (bool)dr["EmbeddedFaxEnabled"];
            if (dr["EmbeddedFaxValue"] != DBNull.Value) _EmbeddedFaxValue = dr["EmbeddedFaxValue"].ToString();
            if (dr["SaveJobReprintEnabled"] != DBNull.Value) _SaveJobReprintEnabled = (bool)dr["SaveJobReprintEnabled"];
            if (dr["SaveJobReprintValue"] != DBNull.Value) _SaveJobReprintValue = dr["SaveJobReprintValue"].ToString();
            if (dr["ReprintSavedJobEnabled"] != DBNull.Value) _ReprintSavedJobEnabled = (bool)dr["ReprintSavedJobEnabled"];
            if (dr["ReprintSavedJobValue"] != DBNull.Value) _ReprintSavedJobValue = dr["ReprintSavedJobValue"].ToString();
            if (dr["CustomServicesEnabled"] != DBNull.Value) _CustomServicesEnabled = (bool)dr["CustomServicesEnabled"];
            if (dr["CustomServicesValue"] != DBNull.Value) _CustomServicesValue = dr["CustomServicesValue"].ToString();
            if (dr["IDCardCopyEnabled"] != DBNull.Value) _IDCardCopyEnabled = (bool)dr["IDCardCopyEnabled"];
            if (dr["IDCardCopyValue"] != DBNull.Value) _IDCardCopyValue = dr["IDCardCopyValue"].ToString();

            // Returns this instance so ListAll can add the populated object in one call.
            return this;
        }

        /// <summary>
        /// This method will figure out if whether to save to database 
        /// or save to the device, and proceed accordingly.
        /// </summary>
        public virtual void Save()
        {
            // Unchanged objects are never written, neither to the device nor to the database.
            if (_Changed == false) return;
            // IsPrinter decides the target: a device instance goes to SaveToDevice, and a group or
            // policy instance goes to SaveToDB.
            if (IsPrinter)
                SaveToDevice();
            else
                SaveToDB();
        }

        /// <summary>
        /// Save this object to the database
        /// </summary>
        protected virtual void SaveToDB()
        {
            // Upsert keyed on ServiceAccessID. It inserts when the row is absent and otherwise
            // overwrites every column, so a partial update is not possible.
            string sql = @"
if not exists(select ServiceAccessID from dbo.NewCSSecurityAuthenServiceAccess where ServiceAccessID = @ServiceAccessID)
BEGIN
  INSERT INTO dbo.NewCSSecurityAuthenServiceAccess (
ServiceAccessID,
CopyEnabled,
CopyValue,
NetworkScanningEnabled,
NetworkScanningValue,
EmailEnabled,
EmailValue,
InternetFaxEnabled,
InternetFaxValue,
EmbeddedFaxEnabled,
EmbeddedFaxValue,
SaveJobReprintEnabled,
SaveJobReprintValue,
ReprintSavedJobEnabled,
ReprintSavedJobValue,
CustomServicesEnabled,
CustomServicesValue,
IDCardCopyEnabled,
IDCardCopyValue
) values (
@ServiceAccessID,
@CopyEnabled,
@CopyValue,
@NetworkScanningEnabled,
@NetworkScanningValue,
@EmailEnabled,
@EmailValue,
@InternetFaxEnabled,
@InternetFaxValue,
@EmbeddedFaxEnabled,
@EmbeddedFaxValue,
@SaveJobReprintEnabled,
@SaveJobReprintValue,
@ReprintSavedJobEnabled,
@ReprintSavedJobValue,
@CustomServicesEnabled,
@CustomServicesValue,
@IDCardCopyEnabled,
@IDCardCopyValue
)
END
ELSE
BEGIN
UPDATE dbo.NewCSSecurityAuthenServiceAccess SET 
ServiceAccessID = @ServiceAccessID,
CopyEnabled = @CopyEnabled,
CopyValue = @CopyValue,
NetworkScanningEnabled = @NetworkScanningEnabled,
NetworkScanningValue = @NetworkScanningValue,
EmailEnabled = @EmailEnabled,
EmailValue = @EmailValue,
InternetFaxEnabled = @InternetFaxEnabled,
InternetFaxValue = @InternetFaxValue,
EmbeddedFaxEnabled = @EmbeddedFaxEnabled,
EmbeddedFaxValue = @EmbeddedFaxValue,
SaveJobReprintEnabled = @SaveJobReprintEnabled,
SaveJobReprintValue = @SaveJobReprintValue,
ReprintSavedJobEnabled = @ReprintSavedJobEnabled,
ReprintSavedJobValue = @ReprintSavedJobValue,
CustomServicesEnabled = @CustomServicesEnabled,
CustomServicesValue = @CustomServicesValue,
IDCardCopyEnabled = @IDCardCopyEnabled,
IDCardCopyValue = @IDCardCopyValue
WHERE
	ServiceAccessID = @ServiceAccessID
END
";
            string formattedSql = "";
            // The upsert text is passed through SecurityCommonDb.FormatString before running, with
            // an empty argument array.
            SecurityCommonDb.FormatString(out formattedSql, sql, true, new string[0]);
            using (SqlConnection connection = new SqlConnection(_ConnectionString))
            {
                using (SqlCommand cmd = new SqlCommand(formattedSql, connection))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@ServiceAccessID", SqlDbType.UniqueIdentifier).Value = _ServiceAccessID;
                    cmd.Parameters.Add("@CopyEnabled", SqlDbType.Bit).Value = _CopyEnabled;
                    // NVarChar is given without a size, so ADO.NET infers the length from each
                    // value.
                    cmd.Parameters.Add("@CopyValue", SqlDbType.NVarChar).Value = _CopyValue;
                    cmd.Parameters.Add("@NetworkScanningEnabled", SqlDbType.Bit).Value = _NetworkScanningEnabled;
                    cmd.Parameters.Add("@NetworkScanningValue", SqlDbType.NVarChar).Value = _NetworkScanningValue;
                    cmd.Parameters.Add("@EmailEnabled", SqlDbType.Bit).Value = _EmailEnabled;
                    cmd.Parameters.Add("@EmailValue", SqlDbType.NVarChar).Value = _EmailValue;
                    cmd.Parameters.Add("@InternetFaxEnabled", SqlDbType.Bit).Value = _InternetFaxEnabled;
                    cmd.Parameters.Add("@InternetFaxValue", SqlDbType.NVarChar).Value = _InternetFaxValue;
                    cmd.Parameters.Add("@EmbeddedFaxEnabled", SqlDbType.Bit).Value = _EmbeddedFaxEnabled;
                    cmd.Parameters.Add("@EmbeddedFaxValue", SqlDbType.NVarChar).Value = _EmbeddedFaxValue;
                    cmd.Parameters.Add("@SaveJobReprintEnabled", SqlDbType.Bit).Value = _SaveJobReprintEnabled;
                    cmd.Parameters.Add("@SaveJobReprintValue", SqlDbType.NVarChar).Value = _SaveJobReprintValue;
                    cmd.Parameters.Add("@ReprintSavedJobEnabled", SqlDbType.Bit).Value = _ReprintSavedJobEnabled;
                    cmd.Parameters.Add("@ReprintSavedJobValue", SqlDbType.NVarChar).Value = _ReprintSavedJobValue;
                    cmd.Parameters.Add("@CustomServicesEnabled", SqlDbType.Bit).Value = _CustomServicesEnabled;
                    cmd.Parameters.Add("@CustomServicesValue", SqlDbType.NVarChar).Value = _CustomServicesValue;
                    cmd.Parameters.Add("@IDCardCopyEnabled", SqlDbType.Bit).Value = _IDCardCopyEnabled;
                    cmd.Parameters.Add("@IDCardCopyValue", SqlDbType.NVarChar).Value = _IDCardCopyValue;

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// You should never reach this method, unless you overrode this in an implmenting class
        /// </summary>
        protected virtual void LoadFromDevice()
        {
        }

        /// <summary>
        /// You should never reach this method, unless you overrode this in an implmenting class
        /// </summary>
        protected virtual void SaveToDevice()
        {
        }

        /// <summary>
        /// Used by the Collection Manager to Load all rows in this table from the DB.
        /// </summary>
        /// <returns></returns>
        public static List<ServiceAccessBase> ListAll()
        {
            // Every row becomes a base-class instance with no communication system, so these
            // objects can only be saved to the database.
            List<ServiceAccessBase> ss = new List<ServiceAccessBase>();
            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            {
                using (SqlCommand cmd = new SqlCommand("select * from NewCSSecurityAuthenServiceAccess", conn))
                {
                    cmd.CommandType = CommandType.Text;
                    conn.Open();
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            ServiceAccessBase cs = new ServiceAccessBase();
                            ss.Add(cs.SetFromDataReader(dr));
                        }
                    }
                    conn.Close();
                }
            }
            return ss;
        }
        #endregion
    }
}
