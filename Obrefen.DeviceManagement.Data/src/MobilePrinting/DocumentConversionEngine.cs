namespace Obrefen.DeviceManagement.Data.MobilePrinting
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.Serialization;

    /// <summary>
    /// A document conversion engine row of the [DocumentConversionEngine] table: which conversion
    /// engines the mobile print service may use, and whether each is active.
    /// </summary>
    [Serializable()]
    [DataContract(Name = "_DataDocumentConversionEngine")]
    public class DocumentConversionEngine : IDocumentConversionEngine
    {
        protected bool _Changed;

        protected bool _IsNew = true;

        protected System.Guid _DocumentConversionEngineID;

        protected string _Name = "";

        protected string _Description = "";

        protected bool _IsActive;

        public DocumentConversionEngine()
        {
        }

        public virtual bool IsNew
        {
            get { return this._IsNew; }
            set { this._IsNew = value; }
        }

        public virtual System.Guid DocumentConversionEngineID
        {
            get { return this._DocumentConversionEngineID; }
            set
            {
                this._Changed = !this._Changed ? !value.Equals(this._DocumentConversionEngineID) : this._Changed;
                this._DocumentConversionEngineID = value;
            }
        }

        public virtual string Name
        {
            get { return this._Name; }
            set
            {
                this._Changed = !this._Changed ? !Equals(value, this._Name) : this._Changed;
                this._Name = value;
            }
        }

        public virtual string Description
        {
            get { return this._Description; }
            set
            {
                this._Changed = !this._Changed ? !Equals(value, this._Description) : this._Changed;
                this._Description = value;
            }
        }

        public virtual bool IsActive
        {
            get { return this._IsActive; }
            set
            {
                this._Changed = !this._Changed ? !value.Equals(this._IsActive) : this._Changed;
                this._IsActive = value;
            }
        }

        protected internal static DocumentConversionEngine SetFromDataReader(IDataReader dr)
        {
            DocumentConversionEngine engine = new DocumentConversionEngine();
            if (dr["DocumentConversionEngineID"] != System.DBNull.Value)
            {
                engine._DocumentConversionEngineID = (System.Guid)dr["DocumentConversionEngineID"];
            }
            if (dr["Name"] != System.DBNull.Value)
            {
                engine._Name = dr["Name"].ToString();
            }
            if (dr["Description"] != System.DBNull.Value)
            {
                engine._Description = dr["Description"].ToString();
            }
            if (dr["IsActive"] != System.DBNull.Value)
            {
                engine._IsActive = (bool)dr["IsActive"];
            }
            return engine;
        }

        /// <summary>
        /// Writes the row only when a setter changed a value: an update where the id exists, else an insert.
        /// </summary>
        public virtual void Save()
        {
            if (this._Changed)
            {
                SaveToDB(this);
            }
        }

        protected internal static void SaveToDB(DocumentConversionEngine engine)
        {
            System.Data.Common.DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            bool exists = false;
            using (IDbConnection cn = factory.CreateConnection())
            {
                cn.ConnectionString = connectionString;
                using (IDbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select COUNT(DocumentConversionEngineID) As CNT from [DocumentConversionEngine] where DocumentConversionEngineID = @DocumentConversionEngineID";
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@DocumentConversionEngineID", engine.DocumentConversionEngineID);
                    cmd.Connection.Open();
                    exists = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                    cmd.Connection.Close();
                }
            }
            using (IDbConnection cn = factory.CreateConnection())
            {
                cn.ConnectionString = connectionString;
                using (IDbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = exists
                        ? "UPDATE [DocumentConversionEngine] SET Name = @Name, Description = @Description, IsActive = @IsActive WHERE DocumentConversionEngineID = @DocumentConversionEngineID"
                        : "INSERT INTO [DocumentConversionEngine] (DocumentConversionEngineID, Name, Description, IsActive) values (@DocumentConversionEngineID, @Name, @Description, @IsActive)";
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@DocumentConversionEngineID", engine.DocumentConversionEngineID);
                    AddParameter(cmd, "@Name", engine.Name);
                    AddParameter(cmd, "@Description", engine.Description);
                    AddParameter(cmd, "@IsActive", engine.IsActive);
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        public static List<DocumentConversionEngine> ListAll()
        {
            System.Data.Common.DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            List<DocumentConversionEngine> lst = new List<DocumentConversionEngine>();
            using (IDbConnection cn = factory.CreateConnection())
            {
                cn.ConnectionString = connectionString;
                using (IDbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select * from [DocumentConversionEngine]";
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            DocumentConversionEngine o = SetFromDataReader(dr);
                            o._IsNew = false;
                            lst.Add(o);
                        }
                    }
                    cmd.Connection.Close();
                }
            }
            return lst;
        }

        /// <summary>
        /// Never null: with no matching row the result carries the requested id and IsNew true.
        /// </summary>
        public static DocumentConversionEngine GetByIdentity(System.Guid documentConversionEngineID)
        {
            System.Data.Common.DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            DocumentConversionEngine engine = new DocumentConversionEngine();
            engine.DocumentConversionEngineID = documentConversionEngineID;
            using (IDbConnection cn = factory.CreateConnection())
            {
                cn.ConnectionString = connectionString;
                using (IDbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select * from [DocumentConversionEngine] where DocumentConversionEngineID = @DocumentConversionEngineID";
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@DocumentConversionEngineID", documentConversionEngineID);
                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            engine = SetFromDataReader(dr);
                            engine._IsNew = false;
                        }
                    }
                    cmd.Connection.Close();
                }
            }
            return engine;
        }

        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            System.Data.IDbDataParameter dbDataParameter = cmd.CreateParameter();
            dbDataParameter.ParameterName = name;
            dbDataParameter.Value = value;
            cmd.Parameters.Add(dbDataParameter);
        }
    }
}
