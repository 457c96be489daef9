using System;
using System.Text;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;
using System.Web.Services.Protocols;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Identity
{
    /// <summary>
    /// Shared identity base. Unlike IdentityConfigSet, its setters compare strings exactly, with no
    /// trimming and no old-name tracking.
    /// </summary>
    public class IdentityConfigSetBase : ConfigSetBase, IIdentityConfigSetBase
    {
        protected bool _Changed;
        protected Guid _IdentityID;
        protected String _cs_Name = "";
        protected String _cs_OwnerName = "";
        protected String _cs_OwnerUrl = "";
        protected String _cs_OwnerEmail = "";
        protected String _cs_OwnerLocation = "";
        protected String _cs_OwnerPhone = "";
        protected String _cs_Comment = "";
        protected DateTime _CreateDate = new DateTime();
        /// <summary>
        /// The connection string is read once per instance at construction, not per query.
        /// </summary>
        protected String _ConnectionString = Common.getDSN();

        public IdentityConfigSetBase()
        {
        }

        /// <summary>
        /// Loads in the constructor. If there is no matching row, the fields keep their defaults.
        /// </summary>
        public IdentityConfigSetBase(Guid id)
        {
            _IdentityID = id;
            LoadFromDB();
        }

        public virtual Guid IdentityID
        {
            get { return _IdentityID; }
            set
            {
                _Changed = _Changed || !value.Equals(_IdentityID);
                _IdentityID = value;
            }
        }

        public virtual String cs_Name
        {
            get { return _cs_Name; }
            set
            {
                // An exact comparison means whitespace-only edits count as changes here. The
                // current value is not trimmed, so a null field does not throw.
                _Changed = _Changed || !value.Equals(_cs_Name);
                _cs_Name = value;

            }
        }

        public virtual String cs_OwnerName
        {
            get { return _cs_OwnerName; }
            set
            {
                _Changed = _Changed || !value.Equals(_cs_OwnerName);
                _cs_OwnerName = value;
            }
        }

        public virtual String cs_OwnerUrl
        {
            get { return _cs_OwnerUrl; }
            set
            {
                _Changed = _Changed || !value.Equals(_cs_OwnerUrl);
                _cs_OwnerUrl = value;
            }
        }

        public virtual String cs_OwnerEmail
        {
            get { return _cs_OwnerEmail; }
            set
            {
                _Changed = _Changed || !value.Equals(_cs_OwnerEmail);
                _cs_OwnerEmail = value;
            }
        }

        public virtual String cs_OwnerLocation
        {
            get { return _cs_OwnerLocation; }
            set
            {
                _Changed = _Changed || !value.Equals(_cs_OwnerLocation);
                _cs_OwnerLocation = value;
            }
        }

        public virtual String cs_OwnerPhone
        {
            get { return _cs_OwnerPhone; }
            set
            {
                _Changed = _Changed || !value.Equals(_cs_OwnerPhone);
                _cs_OwnerPhone = value;
            }
        }

        public virtual String cs_Comment
        {
            get { return _cs_Comment; }
            set
            {
                _Changed = _Changed || !value.Equals(_cs_Comment);
                _cs_Comment = value;
            }
        }

        public virtual DateTime CreateDate
        {
            get { return _CreateDate; }
            set
            {
                _Changed = _Changed || !value.Equals(_CreateDate);
                _CreateDate = value;
            }
        }

        #region Database

        protected virtual void LoadFromDB()
        {
            using (SqlCommand mtSql = new SqlCommand(@"select * from NewCSIdentity where IdentityID = @IdentityID", new SqlConnection(_ConnectionString)))
            {
                mtSql.CommandType = CommandType.Text;
                mtSql.Parameters.Add("@IdentityID", SqlDbType.UniqueIdentifier).Value = _IdentityID;
                mtSql.Connection.Open();
                using (SqlDataReader dr = mtSql.ExecuteReader())
                {
                    if (dr.Read())
                        SetFromDataReader(dr);
                }
                mtSql.Connection.Close();
            }
        }

        /// <summary>
        /// Fills this instance and returns it. The new object created on the next line is never
        /// used.
        /// </summary>
        protected virtual IdentityConfigSetBase SetFromDataReader(SqlDataReader dr)
        {
            IdentityConfigSetBase cs = new IdentityConfigSetBase();

            if (!(dr["IdentityID"] == DBNull.Value))
                _IdentityID = (Guid)dr["IdentityID"];
            if (!(dr["cs_Name"] == DBNull.Value))
                _cs_Name = dr["cs_Name"].ToString();
            if (!(dr["cs_OwnerName"] == DBNull.Value))
                _cs_OwnerName = dr["cs_OwnerName"].ToString();
            if (!(dr["cs_OwnerUrl"] == DBNull.Value))
                _cs_OwnerUrl = dr["cs_OwnerUrl"].ToString();
            if (!(dr["cs_OwnerEmail"] == DBNull.Value))
                _cs_OwnerEmail = dr["cs_OwnerEmail"].ToString();
            if (!(dr["cs_OwnerLocation"] == DBNull.Value))
                _cs_OwnerLocation = dr["cs_OwnerLocation"].ToString();
            if (!(dr["cs_OwnerPhone"] == DBNull.Value))
                _cs_OwnerPhone = dr["cs_OwnerPhone"].ToString();
            if (!(dr["cs_Comment"] == DBNull.Value))
                _cs_Comment = dr["cs_Comment"].ToString();
            // A direct cast requires the column to be a SQL date type. Other types throw
            // InvalidCastException.
            if (!(dr["CreateDate"] == DBNull.Value))
                _CreateDate = (DateTime)dr["CreateDate"];

            return this;
        }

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

        protected virtual void SaveToDB()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("if not exists(select IdentityID from dbo.NewCSIdentity where IdentityID = @IdentityID)");
            sb.AppendLine("BEGIN");
            sb.AppendLine("  INSERT INTO dbo.NewCSIdentity (");
            sb.AppendLine("IdentityID,");
            sb.AppendLine("cs_Name,");
            sb.AppendLine("cs_OwnerName,");
            sb.AppendLine("cs_OwnerUrl,");
            sb.AppendLine("cs_OwnerEmail,");
            sb.AppendLine("cs_OwnerLocation,");
            sb.AppendLine("cs_OwnerPhone,");
            sb.AppendLine("cs_Comment,");
            sb.AppendLine("CreateDate");
            sb.AppendLine(") values (");
            sb.AppendLine("@IdentityID,");
            sb.AppendLine("@cs_Name,");
            sb.AppendLine("@cs_OwnerName,");
            sb.AppendLine("@cs_OwnerUrl,");
            sb.AppendLine("@cs_OwnerEmail,");
            sb.AppendLine("@cs_OwnerLocation,");
            sb.AppendLine("@cs_OwnerPhone,");
            sb.AppendLine("@cs_Comment,");
            sb.AppendLine("@CreateDate");
            sb.AppendLine(")");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("BEGIN");
            sb.AppendLine("UPDATE dbo.NewCSIdentity SET ");
            sb.AppendLine("IdentityID = @IdentityID,");
            sb.AppendLine("cs_Name = @cs_Name,");
            sb.AppendLine("cs_OwnerName = @cs_OwnerName,");
            sb.AppendLine("cs_OwnerUrl = @cs_OwnerUrl,");
            sb.AppendLine("cs_OwnerEmail = @cs_OwnerEmail,");
            sb.AppendLine("cs_OwnerLocation = @cs_OwnerLocation,");
            sb.AppendLine("cs_OwnerPhone = @cs_OwnerPhone,");
            sb.AppendLine("cs_Comment = @cs_Comment,");
            sb.AppendLine("CreateDate = @CreateDate");
            sb.AppendLine("WHERE");
            sb.AppendLine("\tIdentityID = @IdentityID");
            sb.AppendLine("END");

            String rs;
            MimeZo.SecurityProvider.SecurityCommonDb.FormatString(out rs, sb.ToString(), true);
            using (SqlCommand mtSql = new SqlCommand(rs, new SqlConnection(_ConnectionString)))
            {
                mtSql.CommandType = CommandType.Text;
                mtSql.Parameters.Add("@IdentityID", SqlDbType.UniqueIdentifier).Value = _IdentityID;
                mtSql.Parameters.Add("@cs_Name", SqlDbType.NVarChar).Value = _cs_Name;
                mtSql.Parameters.Add("@cs_OwnerName", SqlDbType.NVarChar).Value = _cs_OwnerName;
                mtSql.Parameters.Add("@cs_OwnerUrl", SqlDbType.NVarChar).Value = _cs_OwnerUrl;
                mtSql.Parameters.Add("@cs_OwnerEmail", SqlDbType.NVarChar).Value = _cs_OwnerEmail;
                mtSql.Parameters.Add("@cs_OwnerLocation", SqlDbType.NVarChar).Value = _cs_OwnerLocation;
                mtSql.Parameters.Add("@cs_OwnerPhone", SqlDbType.NVarChar).Value = _cs_OwnerPhone;
                mtSql.Parameters.Add("@cs_Comment", SqlDbType.NVarChar).Value = _cs_Comment;
                // Clamped to the SQL datetime minimum (1753-01-01) so a default CreateDate does
                // not overflow on insert.
                mtSql.Parameters.Add("@CreateDate", SqlDbType.DateTime).Value = ((_CreateDate > SqlDateTime.MinValue.Value) ? _CreateDate : SqlDateTime.MinValue.Value);
                mtSql.Connection.Open();
                mtSql.ExecuteNonQuery();
                mtSql.Connection.Close();
            }
        }
        #endregion

        #region Device

        protected virtual void LoadFromDevice()
        {

        }
        protected virtual void SaveToDevice()
        {

        }
        #endregion
    }
}
