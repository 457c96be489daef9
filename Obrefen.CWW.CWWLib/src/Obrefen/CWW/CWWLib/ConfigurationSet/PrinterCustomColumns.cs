using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    /// <summary>
    /// Description of PrinterCustomColumns.
    /// </summary>
    public class PrinterCustomColumns : ConfigSetBase, IPrinterCustomColumns
    {

        #region Members

        /// <summary>
        /// Set by the property setters when a value differs from the one held; once true it stays
        /// true for the life of the object, since nothing here clears it after a save.
        /// </summary>
        protected bool _Changed;
        /// <summary>
        /// -1 marks an instance with no printer; a row is only read in when an id is passed to the
        /// constructor.
        /// </summary>
        protected int _pcc_PrinterID = -1;
        protected string _pcc_Cust1 = "";
        protected string _pcc_Cust2 = "";
        protected string _pcc_Cust3 = "";
        protected string _pcc_Cust4 = "";
        protected string _pcc_Cust5 = "";
        protected string _ConnectionString = Common.getDSN();

        #endregion

        #region Constructor

        /// <summary>
        /// Leaves every custom field empty and the printer id at -1; the list methods use this
        /// before filling each instance from a reader row.
        /// </summary>
        public PrinterCustomColumns()
        {
        }

        /// <summary>
        /// Reads the row for this printer at once; if there is none, the fields stay empty and
        /// _Changed stays false.
        /// </summary>
        public PrinterCustomColumns(int id)
        {
            _pcc_PrinterID = id;
            LoadFromDB();
        }

        #endregion

        #region Properties

        public virtual int pcc_PrinterID
        {
            get { return _pcc_PrinterID; }
            set { 
                // Sticky flag: once any property has changed, later sets cannot make it false
                // again, even if a value is set back to what it was at first.
                _Changed =  !_Changed ? !value.Equals(_pcc_PrinterID) : _Changed; 
                _pcc_PrinterID = value; }
        }

        public virtual string pcc_Cust1
        {
            get { return _pcc_Cust1; }
            set { 
                // Setting null throws here, because value.Equals is called on the new value.
                _Changed =  !_Changed ? !value.Equals(_pcc_Cust1) : _Changed; 
                _pcc_Cust1 = value; }
        }

        public virtual string pcc_Cust2
        {
            get { return _pcc_Cust2; }
            set { 
                _Changed =  !_Changed ? !value.Equals(_pcc_Cust2) : _Changed; 
                _pcc_Cust2 = value; }
        }

        public virtual string pcc_Cust3
        {
            get { return _pcc_Cust3; }
            set { 
                _Changed =  !_Changed ? !value.Equals(_pcc_Cust3) : _Changed; 
                _pcc_Cust3 = value; }
        }

        public virtual string pcc_Cust4
        {
            get { return _pcc_Cust4; }
            set { 
                _Changed =  !_Changed ? !value.Equals(_pcc_Cust4) : _Changed; 
                _pcc_Cust4 = value; }
        }

        public virtual string pcc_Cust5
        {
            get { return _pcc_Cust5; }
            set { 
                _Changed =  !_Changed ? !value.Equals(_pcc_Cust5) : _Changed; 
                _pcc_Cust5 = value; }
        }

        #endregion


        /// <summary>
        /// Reads at most one row; any further rows with the same printer id are ignored.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            using (SqlCommand cmd = new SqlCommand(
                @"select * from PrinterCustomColumns where pcc_PrinterID = @pcc_PrinterID", new SqlConnection(_ConnectionString)))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@pcc_PrinterID", SqlDbType.Int).Value = _pcc_PrinterID;
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // With no matching row, nothing is copied and the defaults stay.
                    if (dr.Read())
                        SetFromDataReader(dr);
                }
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Fills this instance, not the unused local obj, and returns this so the list methods can
        /// add it straight away. A NULL column keeps the current value rather than clearing it.
        /// </summary>
        protected virtual PrinterCustomColumns SetFromDataReader(SqlDataReader dr)
        {
            PrinterCustomColumns obj = new PrinterCustomColumns();
            if (dr["pcc_PrinterID"] != DBNull.Value) _pcc_PrinterID = (int)dr["pcc_PrinterID"];
            if (dr["pcc_Cust1"] != DBNull.Value) _pcc_Cust1 = dr["pcc_Cust1"].ToString();
            if (dr["pcc_Cust2"] != DBNull.Value) _pcc_Cust2 = dr["pcc_Cust2"].ToString();
            if (dr["pcc_Cust3"] != DBNull.Value) _pcc_Cust3 = dr["pcc_Cust3"].ToString();
            if (dr["pcc_Cust4"] != DBNull.Value) _pcc_Cust4 = dr["pcc_Cust4"].ToString();
            if (dr["pcc_Cust5"] != DBNull.Value) _pcc_Cust5 = dr["pcc_Cust5"].ToString();

            return this;
        }

        /// <summary>
        /// Writes only when some property has changed since construction; a freshly loaded object
        /// that is saved unchanged makes no database call.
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
            StringBuilder builder = new StringBuilder();
            // One batch does insert-or-update, so the caller need not know whether a row already
            // exists for this printer.
            builder.AppendLine("if not exists(select pcc_PrinterID from dbo.PrinterCustomColumns where pcc_PrinterID = @pcc_PrinterID)");
            builder.AppendLine("BEGIN");
            builder.AppendLine("  INSERT INTO dbo.PrinterCustomColumns (");
            builder.AppendLine("pcc_PrinterID,");
            builder.AppendLine("pcc_Cust1,");
            builder.AppendLine("pcc_Cust2,");
            builder.AppendLine("pcc_Cust3,");
            builder.AppendLine("pcc_Cust4,");
            builder.AppendLine("pcc_Cust5");
            builder.AppendLine(") values (");
            builder.AppendLine("@pcc_PrinterID,");
            builder.AppendLine("@pcc_Cust1,");
            builder.AppendLine("@pcc_Cust2,");
            builder.AppendLine("@pcc_Cust3,");
            builder.AppendLine("@pcc_Cust4,");
            builder.AppendLine("@pcc_Cust5");
            builder.AppendLine(")");
            builder.AppendLine("END");
            builder.AppendLine("ELSE");
            builder.AppendLine("BEGIN");
            builder.AppendLine("UPDATE dbo.PrinterCustomColumns SET ");
            builder.AppendLine("pcc_PrinterID = @pcc_PrinterID,");
            builder.AppendLine("pcc_Cust1 = @pcc_Cust1,");
            builder.AppendLine("pcc_Cust2 = @pcc_Cust2,");
            builder.AppendLine("pcc_Cust3 = @pcc_Cust3,");
            builder.AppendLine("pcc_Cust4 = @pcc_Cust4,");
            builder.AppendLine("pcc_Cust5 = @pcc_Cust5");
            builder.AppendLine("WHERE");
            builder.AppendLine("	pcc_PrinterID = @pcc_PrinterID");
            builder.AppendLine("END");

            string query = "";
            // The query text is passed through FormatString before use, so what runs is its output
            // and not the builder text itself.
            SecurityCommonDb.FormatString(out query, builder.ToString(), true);

            using (SqlCommand cmd = new SqlCommand(query, new SqlConnection(_ConnectionString)))
            {
                cmd.CommandType = CommandType.Text;
                // Each parameter name must match a placeholder in the batch above; renaming one
                // means changing both places.
                cmd.Parameters.Add("@pcc_PrinterID", SqlDbType.Int).Value = _pcc_PrinterID;
                cmd.Parameters.Add("@pcc_Cust1", SqlDbType.NVarChar).Value = _pcc_Cust1;
                cmd.Parameters.Add("@pcc_Cust2", SqlDbType.NVarChar).Value = _pcc_Cust2;
                cmd.Parameters.Add("@pcc_Cust3", SqlDbType.NVarChar).Value = _pcc_Cust3;
                cmd.Parameters.Add("@pcc_Cust4", SqlDbType.NVarChar).Value = _pcc_Cust4;
                cmd.Parameters.Add("@pcc_Cust5", SqlDbType.NVarChar).Value = _pcc_Cust5;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }


        /// <summary>
        /// Exact-match lookup on the first custom field; returns an empty list when nothing
        /// matches, and each entry is a new instance whose _Changed is false. The
        /// GetListBypcc_Cust2 to GetListBypcc_Cust5 methods below do the same for their own field.
        /// </summary>
        public static List<PrinterCustomColumns> GetListBypcc_Cust1(string pcc_cust1)
        {
            List<PrinterCustomColumns> list = new List<PrinterCustomColumns>();
            using (SqlCommand cmd = new SqlCommand(
                @"select * from PrinterCustomColumns where pcc_Cust1 = @pcc_Cust1", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@pcc_Cust1", SqlDbType.NVarChar).Value = pcc_cust1;
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        PrinterCustomColumns entity = new PrinterCustomColumns();
                        list.Add(entity.SetFromDataReader(dr));
                    }
                }
                cmd.Connection.Close();
            }
            return list;
        }

        public static List<PrinterCustomColumns> GetListBypcc_Cust2(string pcc_cust2)
        {
            List<PrinterCustomColumns> list = new List<PrinterCustomColumns>();
            using (SqlCommand cmd = new SqlCommand(
                @"select * from PrinterCustomColumns where pcc_Cust2 = @pcc_Cust2", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@pcc_Cust2", SqlDbType.NVarChar).Value = pcc_cust2;
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        PrinterCustomColumns entity = new PrinterCustomColumns();
                        list.Add(entity.SetFromDataReader(dr));
                    }
                }
                cmd.Connection.Close();
            }
            return list;
        }

        public static List<PrinterCustomColumns> GetListBypcc_Cust3(string pcc_cust3)
        {
            List<PrinterCustomColumns> list = new List<PrinterCustomColumns>();
            using (SqlCommand cmd = new SqlCommand(
                @"select * from PrinterCustomColumns where pcc_Cust3 = @pcc_Cust3", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@pcc_Cust3", SqlDbType.NVarChar).Value = pcc_cust3;
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        PrinterCustomColumns entity = new PrinterCustomColumns();
                        list.Add(entity.SetFromDataReader(dr));
                    }
                }
                cmd.Connection.Close();
            }
            return list;
        }

        public static List<PrinterCustomColumns> GetListBypcc_Cust4(string pcc_cust4)
        {
            List<PrinterCustomColumns> list = new List<PrinterCustomColumns>();
            using (SqlCommand cmd = new SqlCommand(
                @"select * from PrinterCustomColumns where pcc_Cust4 = @pcc_Cust4", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@pcc_Cust4", SqlDbType.NVarChar).Value = pcc_cust4;
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        PrinterCustomColumns entity = new PrinterCustomColumns();
                        list.Add(entity.SetFromDataReader(dr));
                    }
                }
                cmd.Connection.Close();
            }
            return list;
        }

        public static List<PrinterCustomColumns> GetListBypcc_Cust5(string pcc_cust5)
        {
            List<PrinterCustomColumns> list = new List<PrinterCustomColumns>();
            using (SqlCommand cmd = new SqlCommand(
                @"select * from PrinterCustomColumns where pcc_Cust5 = @pcc_Cust5", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@pcc_Cust5", SqlDbType.NVarChar).Value = pcc_cust5;
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        PrinterCustomColumns entity = new PrinterCustomColumns();
                        list.Add(entity.SetFromDataReader(dr));
                    }
                }
                cmd.Connection.Close();
            }
            return list;
        }
    } // end class PrinterCustomColumns
}
