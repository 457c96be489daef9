using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>
    /// Scan template record. A template whose dirty flag is set is written to the device when
    /// IsPrinter is true, and to the NewCSScanServiceScanTemplate table otherwise.
    /// </summary>
    public class ScanTemplateBase : ConfigSetBase, IScanTemplateBase
    {
        /// <summary>
        /// Dirty flag. Once a setter sets it, it stays true, and only Save reads it. Nothing in
        /// this class clears it after a save.
        /// </summary>
        protected bool _Changed;

        protected Guid _ScanTemplateID;
        protected Guid _ScanningDefaultID;
        protected Guid _TemplatePoolID;

        protected string _TemplateName = "";
        protected string _TemplateOwner = "";
        protected string _TemplateComment = "";

        protected bool _LocalEnabled = false;
        protected bool _WriteTemplatePoolToDevices = false;

        protected bool _SuppressJobLogEnabled = false;
        protected bool _SuppressJobLogValue = false;

        protected bool _ConfirmationSheetEnabled = false;
        /// <summary>
        /// A value of -1 means no value has been loaded or set yet. The Int32 columns are saved
        /// with -1 when nothing else has been assigned.
        /// </summary>
        protected Int32 _ConfirmationSheetValue = -1;

        protected bool _AttachmentTypeEnabled = false;
        protected Int32 _AttachmentTypeValue = -1;

        protected Int32 _DestinationOption = -1;
        protected Int32 _FileDestination = -1;
        protected Int32 _FilingPolicy = -1;

        protected bool _RefreshStartTimeEnabled = false;
        protected bool _RefreshStartTimeValue = false;

        /// <summary>
        /// The connection string is read once, when the object is built. SaveToDB uses it, but
        /// LoadFromDB calls Common.getDSN() again.
        /// </summary>
        protected string _ConnectionString = Common.getDSN();

        protected bool _DocumentNameEnabled = false;
        protected string _DocumentNameValue = "";


        public ScanTemplateBase()
        {

        }

        /// <summary>
        /// Loads the row for this ID at once. If no row matches, every field keeps its default,
        /// with no error raised.
        /// </summary>
        public ScanTemplateBase(Guid id)
        {
            _ScanTemplateID = id;
            LoadFromDB();
        }

        public virtual Guid ScanTemplateID
        {
            get { return _ScanTemplateID; }
            set
            {
                // The flag can only go from false to true. Setting a value equal to the current
                // one never clears an earlier change.
                _Changed = (!_Changed) ? !value.Equals(_ScanTemplateID) : _Changed;
                _ScanTemplateID = value;
            }
        }

        public virtual String TemplateName
        {
            get { return _TemplateName; }
            set
            {
                // value.Equals throws on a null string. Callers must pass "" and not null.
                _Changed = (!_Changed) ? !value.Equals(_TemplateName) : _Changed;
                _TemplateName = value;
            }
        }

        public virtual String TemplateOwner
        {
            get { return _TemplateOwner; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_TemplateOwner) : _Changed;
                _TemplateOwner = value;
            }
        }

        public virtual String TemplateComment
        {
            get { return _TemplateComment; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_TemplateComment) : _Changed;
                _TemplateComment = value;
            }
        }

        public virtual bool LocalEnabled
        {
            get { return _LocalEnabled; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_LocalEnabled) : _Changed;
                _LocalEnabled = value;
            }
        }

        public virtual bool WriteTemplatePoolToDevices
        {
            get { return _WriteTemplatePoolToDevices; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_WriteTemplatePoolToDevices) : _Changed;
                _WriteTemplatePoolToDevices = value;
            }
        }

        public virtual bool SuppressJobLogEnabled
        {
            get { return _SuppressJobLogEnabled; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_SuppressJobLogEnabled) : _Changed;
                _SuppressJobLogEnabled = value;
            }
        }

        public virtual bool SuppressJobLogValue
        {
            get { return _SuppressJobLogValue; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_SuppressJobLogValue) : _Changed;
                _SuppressJobLogValue = value;
            }
        }

        public virtual bool ConfirmationSheetEnabled
        {
            get { return _ConfirmationSheetEnabled; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_ConfirmationSheetEnabled) : _Changed;
                _ConfirmationSheetEnabled = value;
            }
        }

        public virtual Int32 ConfirmationSheetValue
        {
            get { return _ConfirmationSheetValue; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_ConfirmationSheetValue) : _Changed;
                _ConfirmationSheetValue = value;
            }
        }

        public virtual bool AttachmentTypeEnabled
        {
            get { return _AttachmentTypeEnabled; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_AttachmentTypeEnabled) : _Changed;
                _AttachmentTypeEnabled = value;
            }
        }

        public virtual Int32 AttachmentTypeValue
        {
            get { return _AttachmentTypeValue; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_AttachmentTypeValue) : _Changed;
                _AttachmentTypeValue = value;
            }
        }

        public virtual Int32 DestinationOption
        {
            get { return _DestinationOption; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_DestinationOption) : _Changed;
                _DestinationOption = value;
            }
        }

        public virtual Int32 FileDestination
        {
            get { return _FileDestination; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_FileDestination) : _Changed;
                _FileDestination = value;
            }
        }

        public virtual Int32 FilingPolicy
        {
            get { return _FilingPolicy; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_FilingPolicy) : _Changed;
                _FilingPolicy = value;
            }
        }

        public virtual Guid ScanningDefaultID
        {
            get { return _ScanningDefaultID; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_ScanningDefaultID) : _Changed;
                _ScanningDefaultID = value;
            }
        }

        public virtual Guid TemplatePoolID
        {
            get { return _TemplatePoolID; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_TemplatePoolID) : _Changed;
                _TemplatePoolID = value;
            }
        }

        public virtual bool RefreshStartTimeEnabled
        {
            get { return _RefreshStartTimeEnabled; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_RefreshStartTimeEnabled) : _Changed;
                _RefreshStartTimeEnabled = value;
            }
        }

        public virtual bool RefreshStartTimeValue
        {
            get { return _RefreshStartTimeValue; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_RefreshStartTimeValue) : _Changed;
                _RefreshStartTimeValue = value;
            }
        }

        public virtual bool DocumentNameEnabled
        {
            get { return _DocumentNameEnabled; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_DocumentNameEnabled) : _Changed;
                _DocumentNameEnabled = value;
            }
        }

        public virtual string DocumentNameValue
        {
            get { return _DocumentNameValue; }
            set
            {
                _Changed = (!_Changed) ? !value.Equals(_DocumentNameValue) : _Changed;
                _DocumentNameValue = value;
            }
        }

        /// <summary>
        /// Reads one row into this instance. Any extra rows are ignored.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            string loadCmdText = "select * from NewCSScanServiceScanTemplate where ScanTemplateID = @ScanTemplateID";

            // With a positive PolicyID, the stored procedure selects the template by policy, and
            // _ScanTemplateID is ignored. A PolicyID of zero or less loads by the ID.
            if (PolicyID > 0)
                loadCmdText = "Policy_Get_NewCSScanServiceScanTemplateByPolicyID"; //use stored procedure to get scan template config set

            // The connection is owned by the command and closed by hand. If ExecuteReader throws,
            // the connection is never closed, because disposing the command does not dispose its
            // connection.
            using (SqlCommand loadCmd = new SqlCommand(loadCmdText, new SqlConnection(Common.getDSN())))
            {
                if (PolicyID > 0)
                {
                    loadCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    loadCmd.Parameters.Add("@PolicyID", System.Data.SqlDbType.Int).Value = PolicyID;
                }
                else
                {
                    loadCmd.CommandType = System.Data.CommandType.Text;
                    loadCmd.Parameters.Add("@ScanTemplateID", System.Data.SqlDbType.UniqueIdentifier).Value = _ScanTemplateID;
                }

                loadCmd.Connection.Open();
                using (SqlDataReader dr = loadCmd.ExecuteReader())
                    if (dr.Read())
                        SetFromDataReader(dr);
                loadCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Copies the non-null columns into this instance and returns this. A NULL column leaves
        /// the current field value in place. The object created at the start is never used.
        /// </summary>
        protected virtual ScanTemplateBase SetFromDataReader(SqlDataReader dr)
        {
            ScanTemplateBase result = new ScanTemplateBase();

            if (dr["ScanTemplateID"] != DBNull.Value)
                _ScanTemplateID = (Guid)dr["ScanTemplateID"];
            if (dr["TemplateName"] != DBNull.Value)
                _TemplateName = dr["TemplateName"].ToString();
            if (dr["TemplateOwner"] != DBNull.Value)
                _TemplateOwner = dr["TemplateOwner"].ToString();
            if (dr["TemplateComment"] != DBNull.Value)
                _TemplateComment = dr["TemplateComment"].ToString();

            if (dr["LocalEnabled"] != DBNull.Value)
                _LocalEnabled = (bool)dr["LocalEnabled"];
            if (dr["WriteTemplatePoolToDevices"] != DBNull.Value)
                _WriteTemplatePoolToDevices = (bool)dr["WriteTemplatePoolToDevices"];

            if (dr["SuppressJobLogEnabled"] != DBNull.Value)
                _SuppressJobLogEnabled = (bool)dr["SuppressJobLogEnabled"];
            if (dr["SuppressJobLogValue"] != DBNull.Value)
                _SuppressJobLogValue = (bool)dr["SuppressJobLogValue"];

            if (dr["ConfirmationSheetEnabled"] != DBNull.Value)
                _ConfirmationSheetEnabled = (bool)dr["ConfirmationSheetEnabled"];
            if (dr["ConfirmationSheetValue"] != DBNull.Value)
                _ConfirmationSheetValue = (Int32)dr["ConfirmationSheetValue"];

            if (dr["AttachmentTypeEnabled"] != DBNull.Value)
                _AttachmentTypeEnabled = (bool)dr["AttachmentTypeEnabled"];
            if (dr["AttachmentTypeValue"] != DBNull.Value)
                _AttachmentTypeValue = (Int32)dr["AttachmentTypeValue"];

            if (dr["DestinationOption"] != DBNull.Value)
                _DestinationOption = (Int32)dr["DestinationOption"];
            if (dr["FileDestination"] != DBNull.Value)
                _FileDestination = (Int32)dr["FileDestination"];
            if (dr["FilingPolicy"] != DBNull.Value)
                _FilingPolicy = (Int32)dr["FilingPolicy"];

            if (dr["ScanningDefaultID"] != DBNull.Value)
                _ScanningDefaultID = (Guid)dr["ScanningDefaultID"];
            if (dr["TemplatePoolID"] != DBNull.Value)
                _TemplatePoolID = (Guid)dr["TemplatePoolID"];

            if (dr["RefreshStartTimeEnabled"] != DBNull.Value)
                _RefreshStartTimeEnabled = (bool)dr["RefreshStartTimeEnabled"];

            if (dr["RefreshStartTimeValue"] != DBNull.Value)
                _RefreshStartTimeValue = (bool)dr["RefreshStartTimeValue"];

            // The DocumentNameValueEnabled column maps to the DocumentNameEnabled property. The
            // INSERT and UPDATE use the same column name.
            if (dr["DocumentNameValueEnabled"] != DBNull.Value)
                _DocumentNameEnabled = (bool)dr["DocumentNameValueEnabled"];

            if (dr["DocumentNameValue"] != DBNull.Value)
                _DocumentNameValue = (string)dr["DocumentNameValue"];

            return this;
        }

        /// <summary>
        /// Does nothing unless a setter has marked a change. Subclasses that must always write can
        /// set _Changed before they call this.
        /// </summary>
        public virtual void Save()
        {
            if (_Changed)
            {
                if (IsPrinter)
                    SaveToDevice();
                else
                    SaveToDB();
            }
        }

        /// <summary>
        /// Upsert keyed on ScanTemplateID. Inserts the row if it is missing, otherwise updates
        /// every column. The column list and parameter list must stay in the same order and keep
        /// the same names as the parameters added below.
        /// </summary>
        protected virtual void SaveToDB()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("if not exists(select ScanTemplateID from dbo.NewCSScanServiceScanTemplate where ScanTemplateID = @ScanTemplateID)");
            sql.AppendLine("BEGIN");
            sql.AppendLine("  INSERT INTO dbo.NewCSScanServiceScanTemplate (");
            sql.AppendLine("ScanTemplateID,");
            sql.AppendLine("TemplateName,");
            sql.AppendLine("TemplateOwner,");
            sql.AppendLine("TemplateComment,");
            sql.AppendLine("LocalEnabled,");
            sql.AppendLine("WriteTemplatePoolToDevices,");

            sql.AppendLine("SuppressJobLogEnabled,");
            sql.AppendLine("SuppressJobLogValue,");
            sql.AppendLine("ConfirmationSheetEnabled,");
            sql.AppendLine("ConfirmationSheetValue,");
            sql.AppendLine("AttachmentTypeEnabled,");
            sql.AppendLine("AttachmentTypeValue,");
            sql.AppendLine("DestinationOption,");
            sql.AppendLine("FileDestination,");
            sql.AppendLine("FilingPolicy,");
            sql.AppendLine("ScanningDefaultID,");
            sql.AppendLine("TemplatePoolID,");
            sql.AppendLine("RefreshStartTimeEnabled,");
            sql.AppendLine("RefreshStartTimeValue,");

            sql.AppendLine("DocumentNameValueEnabled,");
            sql.AppendLine("DocumentNameValue");
            
            sql.AppendLine(") values (");
            sql.AppendLine("@ScanTemplateID,");
            sql.AppendLine("@TemplateName,");
            sql.AppendLine("@TemplateOwner,");
            sql.AppendLine("@TemplateComment,");
            sql.AppendLine("@LocalEnabled,");
            sql.AppendLine("@WriteTemplatePoolToDevices,");

            sql.AppendLine("@SuppressJobLogEnabled,");
            sql.AppendLine("@SuppressJobLogValue,");
            sql.AppendLine("@ConfirmationSheetEnabled,");
            sql.AppendLine("@ConfirmationSheetValue,");
            sql.AppendLine("@AttachmentTypeEnabled,");
            sql.AppendLine("@AttachmentTypeValue,");
            sql.AppendLine("@DestinationOption,");
            sql.AppendLine("@FileDestination,");
            sql.AppendLine("@FilingPolicy,");
            sql.AppendLine("@ScanningDefaultID,");
            sql.AppendLine("@TemplatePoolID,");
            sql.AppendLine("@RefreshStartTimeEnabled,");
            sql.AppendLine("@RefreshStartTimeValue,");

            sql.AppendLine("@DocumentNameValueEnabled,");
            sql.AppendLine("@DocumentNameValue");            
            
            sql.AppendLine(")");
            sql.AppendLine("END");
            sql.AppendLine("ELSE");
            sql.AppendLine("BEGIN");
            sql.AppendLine("UPDATE dbo.NewCSScanServiceScanTemplate SET ");
            // Assigning the key to itself leaves the row unchanged. The WHERE clause is what picks
            // the row.
            sql.AppendLine("ScanTemplateID = @ScanTemplateID,");
            sql.AppendLine("TemplateName = @TemplateName,");
            sql.AppendLine("TemplateOwner = @TemplateOwner,");
            sql.AppendLine("TemplateComment = @TemplateComment,");
            sql.AppendLine("LocalEnabled = @LocalEnabled,");
            sql.AppendLine("WriteTemplatePoolToDevices = @WriteTemplatePoolToDevices,");

            sql.AppendLine("SuppressJobLogEnabled = @SuppressJobLogEnabled,");
            sql.AppendLine("SuppressJobLogValue = @SuppressJobLogValue,");
            sql.AppendLine("ConfirmationSheetEnabled = @ConfirmationSheetEnabled,");
            sql.AppendLine("ConfirmationSheetValue = @ConfirmationSheetValue,");
            sql.AppendLine("AttachmentTypeEnabled = @AttachmentTypeEnabled,");
            sql.AppendLine("AttachmentTypeValue = @AttachmentTypeValue,");
            sql.AppendLine("DestinationOption = @DestinationOption,");
            sql.AppendLine("FileDestination = @FileDestination,");
            sql.AppendLine("FilingPolicy = @FilingPolicy,");
            sql.AppendLine("ScanningDefaultID = @ScanningDefaultID,");
            sql.AppendLine("TemplatePoolID = @TemplatePoolID,");
            sql.AppendLine("RefreshStartTimeEnabled = @RefreshStartTimeEnabled,");
            sql.AppendLine("RefreshStartTimeValue = @RefreshStartTimeValue,");

            sql.AppendLine("DocumentNameValueEnabled = @DocumentNameValueEnabled,");
            sql.AppendLine("DocumentNameValue = @DocumentNameValue");
            sql.AppendLine("WHERE");
            sql.AppendLine("	ScanTemplateID = @ScanTemplateID");
            sql.AppendLine("END");

            string cmdText;
            // The SQL text goes through FormatString before it runs. Only the statement text is
            // passed; the values go in as parameters.
            MimeZo.SecurityProvider.SecurityCommonDb.FormatString(out cmdText, sql.ToString(), true);

            using (SqlCommand insertCmd = new SqlCommand(cmdText, new SqlConnection(_ConnectionString)))
            {
                insertCmd.CommandType = System.Data.CommandType.Text;

                insertCmd.Parameters.Add("@ScanTemplateID", System.Data.SqlDbType.UniqueIdentifier).Value = _ScanTemplateID;
                // NVarChar is added with no size, so the size is taken from the value. A null
                // string would go as a null CLR value rather than DBNull, so keep these strings
                // non-null.
                insertCmd.Parameters.Add("@TemplateName", System.Data.SqlDbType.NVarChar).Value = _TemplateName;
                insertCmd.Parameters.Add("@TemplateOwner", System.Data.SqlDbType.NVarChar).Value = _TemplateOwner;
                insertCmd.Parameters.Add("@TemplateComment", System.Data.SqlDbType.NVarChar).Value = _TemplateComment;
                insertCmd.Parameters.Add("@LocalEnabled", System.Data.SqlDbType.Bit).Value = _LocalEnabled;
                insertCmd.Parameters.Add("@WriteTemplatePoolToDevices", System.Data.SqlDbType.Bit).Value = _WriteTemplatePoolToDevices;

                insertCmd.Parameters.Add("@SuppressJobLogEnabled", System.Data.SqlDbType.Bit).Value = _SuppressJobLogEnabled;
                insertCmd.Parameters.Add("@SuppressJobLogValue", System.Data.SqlDbType.Bit).Value = _SuppressJobLogValue;
                insertCmd.Parameters.Add("@ConfirmationSheetEnabled", System.Data.SqlDbType.Bit).Value = _ConfirmationSheetEnabled;
                insertCmd.Parameters.Add("@ConfirmationSheetValue", System.Data.SqlDbType.Int).Value = _ConfirmationSheetValue;
                insertCmd.Parameters.Add("@AttachmentTypeEnabled", System.Data.SqlDbType.Bit).Value = _AttachmentTypeEnabled;
                insertCmd.Parameters.Add("@AttachmentTypeValue", System.Data.SqlDbType.Int).Value = _AttachmentTypeValue;
                insertCmd.Parameters.Add("@DestinationOption", System.Data.SqlDbType.Int).Value = _DestinationOption;
                insertCmd.Parameters.Add("@FileDestination", System.Data.SqlDbType.Int).Value = _FileDestination;
                insertCmd.Parameters.Add("@FilingPolicy", System.Data.SqlDbType.Int).Value = _FilingPolicy;
                insertCmd.Parameters.Add("@ScanningDefaultID", System.Data.SqlDbType.UniqueIdentifier).Value = _ScanningDefaultID;
                insertCmd.Parameters.Add("@TemplatePoolID", System.Data.SqlDbType.UniqueIdentifier).Value = _TemplatePoolID;
                insertCmd.Parameters.Add("@RefreshStartTimeEnabled", System.Data.SqlDbType.Bit).Value = _RefreshStartTimeEnabled;
                insertCmd.Parameters.Add("@RefreshStartTimeValue", System.Data.SqlDbType.Bit).Value = _RefreshStartTimeValue;

                insertCmd.Parameters.Add("@DocumentNameValueEnabled", System.Data.SqlDbType.Bit).Value = _DocumentNameEnabled;
                insertCmd.Parameters.Add("@DocumentNameValue", System.Data.SqlDbType.NVarChar).Value = _DocumentNameValue;
                
                insertCmd.Connection.Open();
                insertCmd.ExecuteNonQuery();
                insertCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Empty hooks for subclasses. The base class does nothing on device load or save.
        /// </summary>
        protected virtual void LoadFromDevice()
        {
        }

        protected virtual void SaveToDevice()
        {
        }
    }
}
