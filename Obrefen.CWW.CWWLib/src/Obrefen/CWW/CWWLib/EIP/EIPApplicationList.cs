using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.EIP
{
    /// <summary>
    /// One row of EIPApplicationList linking a device to an application name; setters track whether
    /// a save is needed.
    /// </summary>
    public class EIPApplicationList : IEIPApplicationList
    {
        #region Member Variables

        protected bool _Changed = false;
        /// <summary>
        /// -1 marks a record not yet stored, so SaveToDB takes the INSERT branch.
        /// </summary>
        protected int _EIPApplicationListID = -1;
        protected int _DeviceID = -1;
        protected DateTime _DateInserted = DateTime.MinValue;
        protected string _ApplicationName = string.Empty;
        /// <summary>
        /// The connection string is read once, when the object is created.
        /// </summary>
        protected string _ConnectionString = Common.getDSN();

        #endregion

        #region Constructors

        public EIPApplicationList()
        {
        }

        /// <summary>
        /// Loads the row at once; if no row matches, the fields keep their defaults and the ID
        /// stays as given.
        /// </summary>
        public EIPApplicationList(int id)
        {
            _EIPApplicationListID = id;
            LoadFromDB();
        }

        #endregion

        #region Public Properties

        public virtual Int32 EIPApplicationListID
        {
            get { return _EIPApplicationListID; }
            // Once _Changed is true it stays true; a later assignment back to the old value does
            // not clear it.
            set { _Changed = !_Changed ? !value.Equals(_EIPApplicationListID) : _Changed; _EIPApplicationListID = value; }
        }
        public virtual Int32 DeviceID
        {
            get { return _DeviceID; }
            set { _Changed = !_Changed ? !value.Equals(_DeviceID) : _Changed; _DeviceID = value; }
        }
        public virtual DateTime DateInserted
        {
            get { return _DateInserted; }
            set { _Changed = !_Changed ? !value.Equals(_DateInserted) : _Changed; _DateInserted = value; }
        }
        public virtual String ApplicationName
        {
            get { return _ApplicationName; }
            // Assigning null here throws, because Equals is called on the new value.
            set { _Changed = !_Changed ? !value.Equals(_ApplicationName) : _Changed; _ApplicationName = value; }
        }


        #endregion

        #region Persistent Management

        protected virtual void LoadFromDB()
        {
            const string sqlQuery = "SELECT * FROM EIPApplicationList WHERE EIPApplicationListID = @EIPApplicationListID";
            using (SqlConnection conn = new SqlConnection(_ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sqlQuery, conn))
            {
                #region Initialize Command Fields
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@EIPApplicationListID", SqlDbType.Int).Value = _EIPApplicationListID;
                #endregion
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // Only the first matching row is read.
                    if (dr.Read())
                        SetFromDataReader(dr);
                }
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Fills this instance and returns it; the new object created first is never used.
        /// </summary>
        protected virtual EIPApplicationList SetFromDataReader(SqlDataReader dr)
        {
            EIPApplicationList result = new EIPApplicationList();
            if (dr["EIPApplicationListID"] != DBNull.Value)
                _EIPApplicationListID = (Int32)dr["EIPApplicationListID"];
            if (dr["DeviceID"] != DBNull.Value)
                _DeviceID = (Int32)dr["DeviceID"];
            if (dr["DateInserted"] != DBNull.Value)
                _DateInserted = Convert.ToDateTime(dr["DateInserted"].ToString());
            if (dr["ApplicationName"] != DBNull.Value)
                _ApplicationName = (String)dr["ApplicationName"].ToString();
            return this;
        }

        /// <summary>
        /// Writes only if a property changed since construction or loading; nothing resets _Changed
        /// after saving, so later Saves write again.
        /// </summary>
        public virtual void Save()
        {
            if (_Changed)
            {
                SaveToDB();
            }
        }

        protected virtual void SaveToDB()
        {
            StringBuilder sqlScript = new StringBuilder();

            // Inserts when no row has this ID, otherwise updates; the ID itself is never written,
            // the table assigns it on insert.
            sqlScript.AppendLine("IF NOT EXISTS(SELECT EIPApplicationListID FROM dbo.EIPApplicationList WHERE EIPApplicationListID = @EIPApplicationListID)");
            sqlScript.AppendLine("BEGIN");
            sqlScript.AppendLine("  INSERT INTO dbo.EIPApplicationList (");
            sqlScript.AppendLine("DeviceID,");
            sqlScript.AppendLine("DateInserted,");
            sqlScript.AppendLine("ApplicationName");
            sqlScript.AppendLine(") VALUES (");
            sqlScript.AppendLine("@DeviceID,");
            sqlScript.AppendLine("@DateInserted,");
            sqlScript.AppendLine("@ApplicationName");
            sqlScript.AppendLine(")");
            sqlScript.AppendLine("END");
            sqlScript.AppendLine("ELSE");
            sqlScript.AppendLine("BEGIN");
            sqlScript.AppendLine("UPDATE dbo.EIPApplicationList SET ");
            sqlScript.AppendLine("DeviceID = @DeviceID,");
            sqlScript.AppendLine("DateInserted = @DateInserted,");
            sqlScript.AppendLine("ApplicationName = @ApplicationName");
            sqlScript.AppendLine("WHERE");
            sqlScript.AppendLine("	EIPApplicationListID = @EIPApplicationListID");
            sqlScript.AppendLine("END");
            // After an UPDATE no identity is produced in this scope, so the result may be DBNull
            // or an earlier connection's value.
            sqlScript.AppendLine("SELECT @@IDENTITY");

            string sqlClean = string.Empty;
            SecurityCommonDb.FormatString(out sqlClean, sqlScript.ToString(), true, new string[] { });

            using (SqlConnection conn = new SqlConnection(_ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sqlClean, conn))
            {
                #region Initialize Command Fields
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@EIPApplicationListID", SqlDbType.Int).Value = _EIPApplicationListID;
                cmd.Parameters.Add("@DeviceID", SqlDbType.Int).Value = _DeviceID;
                cmd.Parameters.Add("@DateInserted", SqlDbType.DateTime).Value = _DateInserted;
                cmd.Parameters.Add("@ApplicationName", SqlDbType.NVarChar).Value = _ApplicationName;
                #endregion
                cmd.Connection.Open();
                object result = cmd.ExecuteScalar();
                // Converted to text first because ExecuteScalar returns DBNull or an identity as
                // decimal; a null result throws here.
                if (result.ToString().Length > 0)
                    _EIPApplicationListID = int.Parse(result.ToString());
                cmd.Connection.Close();
            }
        }


        #endregion

        #region Static Methods

        /// <summary>
        /// Reads the EIPApplications table, not EIPApplicationList, and returns each name once;
        /// GetString throws on a NULL name.
        /// </summary>
        public static List<string> ListAll()
        {
            List<string> result = new List<string>();


            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            using (SqlCommand cmd = new SqlCommand("SELECT DISTINCT ApplicationName FROM EIPApplications", conn))
            {
                #region Initialize Command Fields
                cmd.CommandType = CommandType.Text;
                #endregion

                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        result.Add(dr.GetString(0));
                    }
                }
                cmd.Connection.Close();
            }

            return result;
        }

        #endregion
    }
}
