using System;
using MimeZo.SecurityProvider;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    public class EIPWebletsBase : ConfigSetBase, global::Obrefen.CWW.CWWLib.ConfigurationSet.Asset.IEIPWebletsBase
    {
        protected bool _Changed;
        protected Guid _EIPWebletsID;
        protected Guid _EntityID;
        protected string _Name = string.Empty;
        protected string _Version = string.Empty;
        protected bool _Enabled = false;
        protected bool _TagforRemove = false;
        protected string _FileName = string.Empty;
        protected string _FilePath = string.Empty;
        protected string _Description = string.Empty;
        protected string _SupportLink = string.Empty;
        protected DateTime _DateUploaded = DateTime.MinValue;
        protected int _EIPActionMode = 0;
        protected string _ConnectionString = Common.getDSN();

        public EIPWebletsBase()
        {

        }
        /// <summary>
        /// The load runs while EntityID and EIPActionMode are still at their initial values, so the
        /// procedure receives those values as its other two parameters.
        /// </summary>
        public EIPWebletsBase(Guid id)
        {
            _EIPWebletsID = id;
            LoadFromDB();
        }
        public virtual Guid EIPWebletsID
        {
            get { return _EIPWebletsID; }
            set
            {
                // The flag latches: once any setter sees a different value it stays true, and none
                // of these setters clears it. Save and SaveToTemp write nothing while it is false.
                _Changed = (!_Changed ? !value.Equals(_EIPWebletsID) : _Changed);
                _EIPWebletsID = value;
            }
        }
        public virtual Guid EntityID
        {
            get { return _EntityID; }
            set
            {
                _Changed = (!_Changed ? !value.Equals(_EntityID) : _Changed);
                _EntityID = value;
            }
        }
        public virtual string Name
        {
            get { return _Name; }
            set
            {
                // Equals is called on the incoming value, so a null string throws
                // NullReferenceException here. Callers pass string.Empty rather than null.
                _Changed = (!_Changed ? !value.Equals(_Name) : _Changed);
                _Name = value;
            }
        }
        public virtual string Version
        {
            get { return _Version; }
            set
            {
                _Changed = (!_Changed ? !value.Equals(_Version) : _Changed);
                _Version = value;
            }
        }
        public virtual bool Enabled
        {
            get { return _Enabled; }
            set
            {
                _Changed = (!_Changed ? !value.Equals(_Enabled) : _Changed);
                _Enabled = value;
            }
        }
        public virtual bool TagforRemove
        {
            get { return _TagforRemove; }
            set
            {
                _Changed = (!_Changed ? !value.Equals(_TagforRemove) : _Changed);
                _TagforRemove = value;
            }
        }
        public virtual string FileName
        {
            get { return _FileName; }
            set
            {
                _Changed = (!_Changed ? !value.Equals(_FileName) : _Changed);
                _FileName = value;
            }
        }
        public virtual string FilePath
        {
            get { return _FilePath; }
            set
            {
                _Changed = (!_Changed ? !value.Equals(_FilePath) : _Changed);
                _FilePath = value;
            }
        }
        public virtual string Description
        {
            get { return _Description; }
            set
            {
                _Changed = (!_Changed ? !value.Equals(_Description) : _Changed);
                _Description = value;
            }
        }
        public virtual string SupportLink
        {
            get { return _SupportLink; }
            set
            {
                _Changed = (!_Changed ? !value.Equals(_SupportLink) : _Changed);
                _SupportLink = value;
            }
        }
        public virtual DateTime DateUploaded
        {
            // The SQL DateTime parameter cannot hold DateTime.MinValue (0001-01-01), because that
            // type starts at 1753-01-01. Replacing it with the current time lets a never-set date
            // be saved. This replacement does not set the changed flag.
            get
            {
                if (_DateUploaded == DateTime.MinValue)
                { _DateUploaded = System.DateTime.Now; }
                return _DateUploaded;
            }
            set
            {
                _Changed = (!_Changed ? !value.Equals(_DateUploaded) : _Changed);
                _DateUploaded = value;
            }
        }
        public virtual int EIPActionMode
        {
            get { return _EIPActionMode; }
            set
            {
                _Changed = (!_Changed ? !value.Equals(_EIPActionMode) : _Changed);
                _EIPActionMode = value;
            }
        }

        /// <summary>
        /// Only the first row is read. If no row comes back, every field keeps its current value.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            using (SqlCommand cmd = new SqlCommand("Get_NewCSAssetEIPWebletsbyWebletIDForConfigSet", new SqlConnection(_ConnectionString)))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@EIPActionMode", System.Data.SqlDbType.Int).Value = _EIPActionMode;
                cmd.Parameters.Add("@EntityID", System.Data.SqlDbType.UniqueIdentifier).Value = _EntityID;
                cmd.Parameters.Add("@EIPWebletsID", System.Data.SqlDbType.UniqueIdentifier).Value = _EIPWebletsID;
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                        SetFromDataReader(dr);
                }
                cmd.Connection.Close();
            }
        }
        /// <summary>
        /// The reader's values are written to this instance's fields directly, so loading does not
        /// set the changed flag. The method returns this instance. A NULL column leaves that field
        /// as it was, except DateUploaded, which falls back to the current time.
        /// </summary>
        protected virtual EIPWebletsBase SetFromDataReader(SqlDataReader dr)
        {
            EIPWebletsBase item = new EIPWebletsBase();
            if (dr["EIPWebletsID"] != DBNull.Value)
                _EIPWebletsID = (System.Guid)(dr["EIPWebletsID"]);
            if (dr["EntityID"] != DBNull.Value)
                _EntityID = (System.Guid)(dr["EntityID"]);
            if (dr["Name"] != DBNull.Value)
                _Name = dr["Name"].ToString();
            if (dr["Version"] != DBNull.Value)
                _Version = dr["Version"].ToString();
            if (dr["Enabled"] != DBNull.Value)
                _Enabled = (bool)dr["Enabled"];
            if (dr["TagforRemove"] != DBNull.Value)
                _TagforRemove = (bool)dr["TagforRemove"];
            if (dr["FileName"] != DBNull.Value)
                _FileName = dr["FileName"].ToString();
            if (dr["FilePath"] != DBNull.Value)
                _FilePath = dr["FilePath"].ToString();
            if (dr["Description"] != DBNull.Value)
                _Description = dr["Description"].ToString();
            if (dr["SupportLink"] != DBNull.Value)
                _SupportLink = dr["SupportLink"].ToString();
            // The date goes through its string form and is parsed again with the current culture.
            if (dr["DateUploaded"] != DBNull.Value)
            { _DateUploaded = Convert.ToDateTime(dr["DateUploaded"].ToString()); }
            else
            {
                _DateUploaded = System.DateTime.Now;
            }
            if (dr["EIPActionMode"] != DBNull.Value)
                _EIPActionMode = (int)(dr["EIPActionMode"]);
            return this;
        }

        /// <summary>
        /// IsPrinter is inherited from the base class. Printer targets go to SaveToDevice, which is
        /// empty here, so nothing is written for them unless a subclass overrides it.
        /// </summary>
        public virtual void Save()
        {
            if (_Changed)
            {
                if (IsPrinter)
                {
                    SaveToDevice();
                }
                else
                {
                    SaveToDB();
                }
            }
        }


        /// <summary>
        /// This follows the same rule as Save but writes to the temporary table. Printer targets
        /// still go to the device.
        /// </summary>
        public virtual void SaveToTemp()
        {
            if (_Changed)
            {
                if (IsPrinter)
                {
                    SaveToDevice();
                }
                else
                {
                    SaveToTempDB();
                }
            }
        }

        /// <summary>
        /// This is an upsert into dbo.TempEIPWeblets. An existing row counts as a match when it has
        /// the same EIPWebletsID and EntityID, or the same EntityID, Name and EIPActionMode. A
        /// match is updated, and anything else is inserted.
        /// </summary>
        protected virtual void SaveToTempDB()
        {

            StringBuilder sql = new StringBuilder();
            // The second match condition means that, for one entity, at most one insert happens
            // per Name and action mode pair. A second save under a new id takes the ELSE branch.
            sql.AppendLine("IF NOT EXISTS(SELECT EIPWebletsID FROM dbo.TempEIPWeblets WHERE ((EIPWebletsID = @EIPWebletsID AND EntityID=@EntityID) OR (EntityID=@EntityID AND Name=@Name AND EIPActionMode=@EIPActionMode )))");
            sql.AppendLine("BEGIN");
            sql.AppendLine("  INSERT INTO dbo.TempEIPWeblets (");
            sql.AppendLine("EIPWebletsID,");
            sql.AppendLine("EntityID,");
            sql.AppendLine("Name,");
            sql.AppendLine("Version,");
            sql.AppendLine("Enabled,");
            sql.AppendLine("TagforRemove,");
            sql.AppendLine("FileName,");
            sql.AppendLine("FilePath,");
            sql.AppendLine("Description,");
            sql.AppendLine("SupportLink,");
            sql.AppendLine("DateUploaded,");
            sql.AppendLine("EIPActionMode");

            sql.AppendLine(") VALUES (");

            sql.AppendLine("@EIPWebletsID,");
            sql.AppendLine("@EntityID,");
            sql.AppendLine("@Name,");
            sql.AppendLine("@Version,");
            sql.AppendLine("@Enabled,");
            sql.AppendLine("@TagforRemove,");
            sql.AppendLine("@FileName,");
            sql.AppendLine("@FilePath,");
            sql.AppendLine("@Description,");
            sql.AppendLine("@SupportLink,");
            sql.AppendLine("@DateUploaded,");
            sql.AppendLine("@EIPActionMode");

            sql.AppendLine(")");
            sql.AppendLine("END");
            sql.AppendLine("ELSE");
            sql.AppendLine("BEGIN");
            sql.AppendLine("UPDATE dbo.TempEIPWeblets SET ");
            sql.AppendLine("EIPWebletsID = @EIPWebletsID,");
            sql.AppendLine("EntityID = @EntityID,");
            sql.AppendLine("Name = @Name,");
            sql.AppendLine("Version = @Version,");
            sql.AppendLine("Enabled = @Enabled,");
            sql.AppendLine("TagforRemove = @TagforRemove,");
            sql.AppendLine("FileName = @FileName,");
            sql.AppendLine("FilePath = @FilePath,");
            sql.AppendLine("Description = @Description,");
            sql.AppendLine("SupportLink = @SupportLink,");
            sql.AppendLine("DateUploaded = @DateUploaded,");
            sql.AppendLine("EIPActionMode = @EIPActionMode");
            // The update is keyed by the same condition used in the existence test above.
            sql.AppendLine("WHERE");
            sql.AppendLine("	((EIPWebletsID = @EIPWebletsID AND EntityID=@EntityID) OR (EntityID=@EntityID AND Name=@Name AND EIPActionMode=@EIPActionMode ))");
            sql.AppendLine("END");
            string strSql = "";
            SecurityCommonDb.FormatString(out strSql, sql.ToString());
            using (SqlCommand cmd = new SqlCommand(strSql, new SqlConnection(_ConnectionString)))
            {
                cmd.CommandType = CommandType.Text;
                // Values are read through the properties, not the fields, so DateUploaded goes
                // through its getter and never reaches SQL as MinValue.
                cmd.Parameters.Add("@EIPWebletsID", System.Data.SqlDbType.UniqueIdentifier).Value = this.EIPWebletsID;
                cmd.Parameters.Add("@EntityID", System.Data.SqlDbType.UniqueIdentifier).Value = this.EntityID;
                // No size is given for the NVarChar parameters, so ADO.NET infers one from each
                // value's length.
                cmd.Parameters.Add("@Name", System.Data.SqlDbType.NVarChar).Value = this.Name;
                cmd.Parameters.Add("@Version", System.Data.SqlDbType.NVarChar).Value = this.Version;
                cmd.Parameters.Add("@Enabled", System.Data.SqlDbType.Bit).Value = this.Enabled;
                cmd.Parameters.Add("@TagforRemove", System.Data.SqlDbType.Bit).Value = this.TagforRemove;
                cmd.Parameters.Add("@FileName", System.Data.SqlDbType.NVarChar).Value = this.FileName;
                cmd.Parameters.Add("@FilePath", System.Data.SqlDbType.NVarChar).Value = this.FilePath;
                cmd.Parameters.Add("@Description", System.Data.SqlDbType.NVarChar).Value = this.Description;
                cmd.Parameters.Add("@SupportLink", System.Data.SqlDbType.NVarChar).Value = this.SupportLink;
                cmd.Parameters.Add("@DateUploaded", System.Data.SqlDbType.DateTime).Value = this.DateUploaded;
                cmd.Parameters.Add("@EIPActionMode", System.Data.SqlDbType.Int).Value = this.EIPActionMode;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }
        /// <summary>
        /// This is the same upsert as SaveToTempDB, but against dbo.NewCSAssetEIPWeblets, which is
        /// the table LoadFromDB's procedure is named after. Keep the column lists and match
        /// conditions of the two methods in step.
        /// </summary>
        protected virtual void SaveToDB()
        {

            StringBuilder sql = new StringBuilder();
            // A row matches on the same id and entity, or on the same entity, name and action
            // mode. Changing either condition alters when an insert becomes an update.
            sql.AppendLine("IF NOT EXISTS(SELECT EIPWebletsID FROM dbo.NewCSAssetEIPWeblets WHERE ((EIPWebletsID = @EIPWebletsID AND EntityID=@EntityID) OR (EntityID=@EntityID AND Name=@Name AND EIPActionMode=@EIPActionMode )))");
            sql.AppendLine("BEGIN");
            sql.AppendLine("  INSERT INTO dbo.NewCSAssetEIPWeblets (");
            sql.AppendLine("EIPWebletsID,");
            sql.AppendLine("EntityID,");
            sql.AppendLine("Name,");
            sql.AppendLine("Version,");
            sql.AppendLine("Enabled,");
            sql.AppendLine("TagforRemove,");
            sql.AppendLine("FileName,");
            sql.AppendLine("FilePath,");
            sql.AppendLine("Description,");
            sql.AppendLine("SupportLink,");
            sql.AppendLine("DateUploaded,");
            sql.AppendLine("EIPActionMode");

            sql.AppendLine(") VALUES (");

            sql.AppendLine("@EIPWebletsID,");
            sql.AppendLine("@EntityID,");
            sql.AppendLine("@Name,");
            sql.AppendLine("@Version,");
            sql.AppendLine("@Enabled,");
            sql.AppendLine("@TagforRemove,");
            sql.AppendLine("@FileName,");
            sql.AppendLine("@FilePath,");
            sql.AppendLine("@Description,");
            sql.AppendLine("@SupportLink,");
            sql.AppendLine("@DateUploaded,");
            sql.AppendLine("@EIPActionMode");

            sql.AppendLine(")");
            sql.AppendLine("END");
            sql.AppendLine("ELSE");
            sql.AppendLine("BEGIN");
            sql.AppendLine("UPDATE dbo.NewCSAssetEIPWeblets SET ");
            sql.AppendLine("EIPWebletsID = @EIPWebletsID,");
            sql.AppendLine("EntityID = @EntityID,");
            sql.AppendLine("Name = @Name,");
            sql.AppendLine("Version = @Version,");
            sql.AppendLine("Enabled = @Enabled,");
            sql.AppendLine("TagforRemove = @TagforRemove,");
            sql.AppendLine("FileName = @FileName,");
            sql.AppendLine("FilePath = @FilePath,");
            sql.AppendLine("Description = @Description,");
            sql.AppendLine("SupportLink = @SupportLink,");
            sql.AppendLine("DateUploaded = @DateUploaded,");
            sql.AppendLine("EIPActionMode = @EIPActionMode");
            sql.AppendLine("WHERE");
            sql.AppendLine("	((EIPWebletsID = @EIPWebletsID AND EntityID=@EntityID) OR (EntityID=@EntityID AND Name=@Name AND EIPActionMode=@EIPActionMode ))");
            sql.AppendLine("END");
            string strSql = "";
            // The query text is passed through FormatString before it runs, and every value still
            // goes in as a typed parameter.
            SecurityCommonDb.FormatString(out strSql, sql.ToString());
            using (SqlCommand cmd = new SqlCommand(strSql, new SqlConnection(_ConnectionString)))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@EIPWebletsID", System.Data.SqlDbType.UniqueIdentifier).Value = this.EIPWebletsID;
                cmd.Parameters.Add("@EntityID", System.Data.SqlDbType.UniqueIdentifier).Value = this.EntityID;
                cmd.Parameters.Add("@Name", System.Data.SqlDbType.NVarChar).Value = this.Name;
                cmd.Parameters.Add("@Version", System.Data.SqlDbType.NVarChar).Value = this.Version;
                cmd.Parameters.Add("@Enabled", System.Data.SqlDbType.Bit).Value = this.Enabled;
                cmd.Parameters.Add("@TagforRemove", System.Data.SqlDbType.Bit).Value = this.TagforRemove;
                cmd.Parameters.Add("@FileName", System.Data.SqlDbType.NVarChar).Value = this.FileName;
                cmd.Parameters.Add("@FilePath", System.Data.SqlDbType.NVarChar).Value = this.FilePath;
                cmd.Parameters.Add("@Description", System.Data.SqlDbType.NVarChar).Value = this.Description;
                cmd.Parameters.Add("@SupportLink", System.Data.SqlDbType.NVarChar).Value = this.SupportLink;
                cmd.Parameters.Add("@DateUploaded", System.Data.SqlDbType.DateTime).Value = this.DateUploaded;
                cmd.Parameters.Add("@EIPActionMode", System.Data.SqlDbType.Int).Value = this.EIPActionMode;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// This is empty here and is not called from this class.
        /// </summary>
        protected virtual void LoadFromDevice()
        {
        }
        /// <summary>
        /// This is the target for Save and SaveToTemp when IsPrinter is true. It does nothing in
        /// this class.
        /// </summary>
        protected virtual void SaveToDevice()
        {
        }
    }
}
