using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Obrefen.Security.Cryptography;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    /// <summary>
    /// Logic class to represent a Printer Network Interface Card
    /// </summary>
    public class PrinterNetworkInterfaceCard : ConfigSetBase
    {
        /// <summary>
        /// defines wether or not object has been changed
        /// </summary>
        protected bool _Changed = false;

        protected int _nic_ID = -1;
        protected int _nic_printerID = -1;
        protected string _nic_version = "";
        protected string _nic_model = "";

        /// <summary>
        /// PrinterNetworkInterfaceCard Constructor
        /// </summary>
        public PrinterNetworkInterfaceCard()
        { }

        /// <summary>
        /// PrinterNetworkInterfaceCard Constructor with id
        /// </summary>
        /// <param name="id">PrinterNetworkInterfaceCard ID</param>
        public PrinterNetworkInterfaceCard(int id)
        {
            _nic_ID = id;
            LoadFromDB();
        }

        #region Database Accessors
        public virtual int nic_ID
        {
            get
            {
                return _nic_ID;
            }
            set
            {
                // Once set, _Changed stays true until the object is discarded; assigning the
                // current value again does not mark the object as changed.
                _Changed = (_Changed ? _Changed : !value.Equals(_nic_ID));
                _nic_ID = value;
            }
        }

        public virtual int nic_printerID
        {
            get
            {
                return _nic_printerID;
            }
            set
            {
                _Changed = (_Changed ? _Changed : !value.Equals(_nic_printerID));
                _nic_printerID = value;
            }
        }

        public virtual string nic_version
        {
            get
            {
                return _nic_version;
            }
            set
            {
                // A null value throws here, because Equals is called on the incoming value.
                _Changed = (_Changed ? _Changed : !value.Equals(_nic_version));
                _nic_version = value;
            }
        }

        public virtual string nic_model
        {
            get
            {
                return _nic_model;
            }
            set
            {
                _Changed = (_Changed ? _Changed : !value.Equals(_nic_model));
                _nic_model = value;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Nothing is written unless a setter changed a value, so a freshly loaded or default
        /// object is never saved by this call.
        /// </summary>
        public virtual void Save()
        {
            if (_Changed)
            {
                SaveToDB();
            }
        }


        /// <summary>
        /// Load data from database
        /// </summary>
        protected virtual void LoadFromDB()
        {
            // Passing the connection straight into the constructor means the using block disposes
            // only the command, so the connection is closed only by the explicit Close below.
            using (SqlCommand cmd = new SqlCommand("select * from PrinterNetworkInterfaceCard where nic_ID = @nic_ID", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Add("@nic_ID", System.Data.SqlDbType.Int).Value = _nic_ID;

                cmd.Connection.Open();

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // With no matching row the fields keep their defaults, so an unknown id leaves
                    // _nic_ID as given and the other fields at -1 or empty.
                    if (reader.Read())
                    {
                        // Each column is copied only when it is not DBNull, so a NULL column
                        // leaves the matching field at its current value.
                        if (reader["nic_ID"] != System.DBNull.Value) { _nic_ID = (int)reader["nic_ID"]; }
                        if (reader["nic_printerID"] != System.DBNull.Value) { _nic_printerID = (int)reader["nic_printerID"]; }
                        if (reader["nic_version"] != System.DBNull.Value) { _nic_version = reader["nic_version"].ToString(); }
                        if (reader["nic_model"] != System.DBNull.Value) { _nic_model = reader["nic_model"].ToString(); }
                    }
                }

                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Save to database
        /// </summary>
        protected virtual void SaveToDB()
        {
            StringBuilder sb = new StringBuilder();
            // The insert-or-update decision is made in SQL from @nic_ID, so the same text serves
            // new and existing cards.
            sb.AppendLine("if not exists(select nic_ID from dbo.PrinterNetworkInterfaceCard where nic_ID = @nic_ID)");
            sb.AppendLine("BEGIN");
            sb.AppendLine("  INSERT INTO dbo.PrinterNetworkInterfaceCard (");
            sb.AppendLine("nic_printerID,");
            sb.AppendLine("nic_version,");
            sb.AppendLine("nic_model");
            sb.AppendLine(") values (");
            sb.AppendLine("@nic_printerID,");
            sb.AppendLine("@nic_version,");
            sb.AppendLine("@nic_model");
            sb.AppendLine(")");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("BEGIN");
            sb.AppendLine("UPDATE dbo.PrinterNetworkInterfaceCard SET ");
            sb.AppendLine("nic_printerID = @nic_printerID,");
            sb.AppendLine("nic_version = @nic_version,");
            sb.AppendLine("nic_model = @nic_model");
            sb.AppendLine("WHERE");
            sb.AppendLine("	nic_ID = @nic_ID");
            sb.AppendLine("END");
            // After an UPDATE no identity is generated in this scope, so the value returned
            // depends on earlier activity on the connection.
            sb.AppendLine("Select @@Identity");

            string szSQL = "";
            SecurityCommonDb.FormatString(out szSQL, sb.ToString(), true);

            using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(szSQL, new System.Data.SqlClient.SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Add("@nic_ID", System.Data.SqlDbType.Int).Value = _nic_ID;
                cmd.Parameters.Add("@nic_printerID", System.Data.SqlDbType.Int).Value = _nic_printerID;
                cmd.Parameters.Add("@nic_version", System.Data.SqlDbType.NVarChar).Value = _nic_version;
                cmd.Parameters.Add("@nic_model", System.Data.SqlDbType.NVarChar).Value = _nic_model;
                cmd.Connection.Open();

                // When the result is DBNull, ToString gives an empty string and _nic_ID is kept;
                // any other value replaces it, such as 42 after an insert.
                object idobj = cmd.ExecuteScalar();
                if (idobj.ToString().Length > 0)
                    _nic_ID = Int32.Parse(idobj.ToString());

                cmd.Connection.Close();
            }
        }


        protected virtual void LoadFromDevice()
        {

        }

        protected virtual void SaveToDevice()
        {

        }

        #endregion
    }

}
