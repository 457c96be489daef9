using System;
using System.Xml.Serialization;
using System.Data.SqlClient;
using MimeZo.SecurityProvider;
using System.Net.NetworkInformation;
using System.Text;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Other
{
    /// <summary>
    /// Holds the OtherID to HPDefaultsID link that is stored in table NewCSOther.
    /// </summary>
    public class SmartOtherConfigSetBase : ConfigSetBase
    {
        protected bool _Changed;
        protected Guid _OtherID;
        protected Guid _HPDefaultsID;

        public SmartOtherConfigSetBase()
        { }

        /// <summary>
        /// Asset mode loads immediately. If no row matches, _OtherID keeps the value passed in and
        /// _HPDefaultsID stays Guid.Empty.
        /// </summary>
        public SmartOtherConfigSetBase(Guid id)
        {
            _OtherID = id;
            LoadFromDB();
        }

        public SmartOtherConfigSetBase(int policyID)
        {
            PolicyID = policyID;
        }

        public virtual Guid OtherID
        {
            get { return _OtherID; }
            set
            {
                // Once _Changed is set, it stays set. Assigning the same value again never clears
                // it.
                _Changed = !_Changed ? !value.Equals(_OtherID) : _Changed;
                _OtherID = value;
            }

        }

        public virtual Guid HPDefaultsID
        {
            get { return _HPDefaultsID; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_HPDefaultsID) : _Changed;
                _HPDefaultsID = value;
            }

        }
        
        /// <summary>
        /// A save is skipped unless one of the ID setters changed a value. The derived class
        /// overrides this and always writes to the database.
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

        protected virtual void LoadFromDB()
        {
            using (SqlCommand cmd = new SqlCommand("select * from NewCSOther where OtherID = @OtherID", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Add("@OtherID", System.Data.SqlDbType.UniqueIdentifier).Value = _OtherID;

                cmd.Connection.Open();

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        if (reader["OtherID"] != DBNull.Value) _OtherID = (Guid)reader["OtherID"];
                        if (reader["HPDefaultsID"] != DBNull.Value) _HPDefaultsID = (Guid)reader["HPDefaultsID"];
                    }
                }

                cmd.Connection.Close();
            }
        }

        protected virtual void SaveToDB()
        {
            StringBuilder strSQL = new StringBuilder();

            // This is an upsert keyed on OtherID, so saving twice updates the same row and does
            // not create a duplicate.
            strSQL.AppendLine("if not exists(select OtherID from dbo.NewCSOther where OtherID = @OtherID)");
            strSQL.AppendLine("BEGIN");
            strSQL.AppendLine("  INSERT INTO dbo.NewCSOther (");
            strSQL.AppendLine("OtherID,");
            strSQL.AppendLine("HPDefaultsID");
            strSQL.AppendLine(") values (");
            strSQL.AppendLine("@OtherID,");
            strSQL.AppendLine("@HPDefaultsID");
            strSQL.AppendLine(")");
            strSQL.AppendLine("END");
            strSQL.AppendLine("ELSE");
            strSQL.AppendLine("BEGIN");
            strSQL.AppendLine("UPDATE dbo.NewCSOther SET ");
            strSQL.AppendLine("OtherID = @OtherID,");
            strSQL.AppendLine("HPDefaultsID = @HPDefaultsID");
            strSQL.AppendLine("WHERE");
            strSQL.AppendLine("	OtherID = @OtherID");
            strSQL.AppendLine("END");
            // NewCSOther is keyed by Guid, and ExecuteNonQuery throws away this result.
            strSQL.AppendLine("Select @@Identity");

            string sql = "";
            // The SQL text is passed through SecurityCommonDb.FormatString before it is run.
            SecurityCommonDb.FormatString(out sql, strSQL.ToString(), true);

            using (SqlCommand cmd = new SqlCommand(sql, new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Add("@OtherID", System.Data.SqlDbType.UniqueIdentifier).Value = _OtherID;
                cmd.Parameters.Add("@HPDefaultsID", System.Data.SqlDbType.UniqueIdentifier).Value = _HPDefaultsID;

                cmd.Connection.Open();

                cmd.ExecuteNonQuery();

                cmd.Connection.Close();
            }
        }

        protected virtual void LoadFromDevice() { }
        protected virtual void SaveToDevice() { }
    }
}
