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
    /// Identity and owner details for a config set. String setters compare trimmed values, so
    /// whitespace-only edits do not mark the set changed.
    /// </summary>
    public class IdentityConfigSet : ConfigSetBase
    {
        protected bool _Changed;
        protected Guid _IdentityID;
        /// <summary>
        /// Strings start as "" rather than null because setters call Trim on the current value. A
        /// null assigned through a setter would then throw on the next set.
        /// </summary>
        protected String _cs_Name = "";
        protected String _cs_OwnerName = "";
        protected String _cs_OwnerUrl = "";
        protected String _cs_OwnerEmail = "";
        protected String _cs_OwnerLocation = "";
        protected String _cs_OwnerPhone = "";
        protected String _cs_Comment = "";
        /// <summary>
        /// Captures the name before the first rename so callers can see what it was changed from.
        /// </summary>
        protected String _cs_OldName = "";
        protected DateTime _CreateDate = new DateTime();

        #region Constructors
        public IdentityConfigSet(CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Loads at construction. A missing row leaves the defaults: empty strings and
        /// DateTime.MinValue.
        /// </summary>
        public IdentityConfigSet(System.Guid id, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            _IdentityID = id;
            LoadFromDB();
        }
        #endregion

        #region Properties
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
                // Only the first change is recorded. If the original name was "", a later rename
                // overwrites it again, because "" still reads as unset.
                if(_cs_OldName == "")
                {
                    _cs_OldName = _cs_Name;
                }                
                // Trimmed comparison: "Lab " set over "Lab" does not mark a change, but the
                // untrimmed value is still stored.
                _Changed = _Changed || !value.Trim().Equals(_cs_Name.Trim());
                _cs_Name = value;

            }
        }

        public virtual String cs_OwnerName
        {
            get { return _cs_OwnerName; }
            set
            {
                _Changed = _Changed || !value.Trim().Equals(_cs_OwnerName.Trim());
                _cs_OwnerName = value;
            }
        }

        public virtual String cs_OwnerUrl
        {
            get { return _cs_OwnerUrl; }
            set
            {
                _Changed = _Changed || !value.Trim().Equals(_cs_OwnerUrl.Trim());
                _cs_OwnerUrl = value;
            }
        }

        public virtual String cs_OwnerEmail
        {
            get { return _cs_OwnerEmail; }
            set
            {
                _Changed = _Changed || !value.Trim().Equals(_cs_OwnerEmail.Trim());
                _cs_OwnerEmail = value;
            }
        }

        public virtual String cs_OwnerLocation
        {
            get { return _cs_OwnerLocation; }
            set
            {
                _Changed = _Changed || !value.Trim().Equals(_cs_OwnerLocation.Trim());
                _cs_OwnerLocation = value;
            }
        }

        public virtual String cs_OwnerPhone
        {
            get { return _cs_OwnerPhone; }
            set
            {
                _Changed = _Changed || !value.Trim().Equals(_cs_OwnerPhone.Trim());
                _cs_OwnerPhone = value;
            }
        }

        public virtual String cs_Comment
        {
            get { return _cs_Comment; }
            set
            {
                _Changed = _Changed || !value.Trim().Equals(_cs_Comment.Trim());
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

        public virtual String cs_OldName
        {
            get { return _cs_OldName; }
        }

        
        #endregion

        /// <summary>
        /// Writes only when a setter saw a difference. Values loaded by LoadFromDB do not count as
        /// changes.
        /// </summary>
        public virtual void Save()
        {
            if (_Changed)
            {
                if(this.IsPrinter)
                    SaveToDevice();
                else
                    SaveToDB();
            }

        }

        #region Database

        protected virtual void LoadFromDB()
        {
            using (SqlCommand mtSql = new SqlCommand(@"select * from NewCSIdentity where IdentityID = @IdentityID", new SqlConnection(Common.getDSN())))
            {
                mtSql.CommandType = CommandType.Text;
                mtSql.Parameters.Add("@IdentityID", SqlDbType.UniqueIdentifier).Value = _IdentityID;
                mtSql.Connection.Open();
                using (SqlDataReader dr = mtSql.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        if (!(dr["IdentityID"] == DBNull.Value))
                        {
                            Guid outValue;
                            // The ID is parsed from its string form. If validation fails, the
                            // constructor's ID is kept.
                            if (SecurityCommonDb.ValidateDatabaseValue(out outValue, dr["IdentityID"].ToString()))
                            {
                                _IdentityID = outValue;
                            }
                        }
                        if (!(dr["cs_Name"] == DBNull.Value))
                        {
                            String outValue;
                            // Unlike the ID and date, the return value is ignored here, so
                            // whatever outValue holds is assigned regardless of validation.
                            SecurityCommonDb.ValidateDatabaseValue(out outValue, dr["cs_Name"]);
                            _cs_Name = outValue;
                        }
                        if (!(dr["cs_OwnerName"] == DBNull.Value))
                        {
                            String outValue;
                            SecurityCommonDb.ValidateDatabaseValue(out outValue, dr["cs_OwnerName"]);
                            _cs_OwnerName = outValue;
                        }
                        if (!(dr["cs_OwnerUrl"] == DBNull.Value))
                        {
                            String outValue;
                            SecurityCommonDb.ValidateDatabaseValue(out outValue, dr["cs_OwnerUrl"]);
                            _cs_OwnerUrl = outValue;
                        }
                        if (!(dr["cs_OwnerEmail"] == DBNull.Value))
                        {
                            String outValue;
                            SecurityCommonDb.ValidateDatabaseValue(out outValue, dr["cs_OwnerEmail"]);
                            _cs_OwnerEmail = outValue;
                        }
                        if (!(dr["cs_OwnerLocation"] == DBNull.Value))
                        {
                            String outValue;
                            SecurityCommonDb.ValidateDatabaseValue(out outValue, dr["cs_OwnerLocation"]);
                            _cs_OwnerLocation = outValue;
                        }
                        if (!(dr["cs_OwnerPhone"] == DBNull.Value))
                        {
                            String outValue;
                            SecurityCommonDb.ValidateDatabaseValue(out outValue, dr["cs_OwnerPhone"]);
                            _cs_OwnerPhone = outValue;
                        }
                        if (!(dr["cs_Comment"] == DBNull.Value))
                        {
                            String outValue;
                            SecurityCommonDb.ValidateDatabaseValue(out outValue, dr["cs_Comment"]);
                            _cs_Comment = outValue;
                        }
                        if (!(dr["CreateDate"] == DBNull.Value))
                        {
                            DateTime outValue;
                            // CreateDate round-trips through ToString, so it is parsed with the
                            // current culture's date format. A failed parse keeps
                            // DateTime.MinValue.
                            if (SecurityCommonDb.ValidateDatabaseValue(out outValue, dr["CreateDate"].ToString()))
                            {
                                _CreateDate = outValue;
                            }
                        }
                    }
                }
                mtSql.Connection.Close();
            }
        }

        /// <summary>
        /// Upsert keyed by IdentityID, mirroring the job accounting table's write pattern.
        /// </summary>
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
            sb.AppendLine("Select @@Identity");

            String rs;
            MimeZo.SecurityProvider.SecurityCommonDb.FormatString(out rs, sb.ToString(), true);
            using (SqlCommand mtSql = new SqlCommand(rs, new SqlConnection(Common.getDSN())))
            {
                mtSql.CommandType = CommandType.Text;
                mtSql.Parameters.Add("@IdentityID", SqlDbType.UniqueIdentifier).Value = _IdentityID;
                // NVarChar parameters without a size take the length of each value.
                mtSql.Parameters.Add("@cs_Name", SqlDbType.NVarChar).Value = _cs_Name;
                mtSql.Parameters.Add("@cs_OwnerName", SqlDbType.NVarChar).Value = _cs_OwnerName;
                mtSql.Parameters.Add("@cs_OwnerUrl", SqlDbType.NVarChar).Value = _cs_OwnerUrl;
                mtSql.Parameters.Add("@cs_OwnerEmail", SqlDbType.NVarChar).Value = _cs_OwnerEmail;
                mtSql.Parameters.Add("@cs_OwnerLocation", SqlDbType.NVarChar).Value = _cs_OwnerLocation;
                mtSql.Parameters.Add("@cs_OwnerPhone", SqlDbType.NVarChar).Value = _cs_OwnerPhone;
                mtSql.Parameters.Add("@cs_Comment", SqlDbType.NVarChar).Value = _cs_Comment;
                // SQL Server datetime cannot hold dates before 1753. A default DateTime (year 1)
                // is clamped to SqlDateTime.MinValue so the insert does not overflow.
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
