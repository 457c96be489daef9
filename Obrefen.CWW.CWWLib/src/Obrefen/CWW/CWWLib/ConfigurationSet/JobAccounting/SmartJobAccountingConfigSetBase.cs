using System;
using System.Text;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Data;
using System.Data.SqlClient;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting
{
    /// <summary>
    /// Holds the NewCSJobAccounting row: its own ID plus the IDs of the options, validation and
    /// billing-units records it points to.
    /// </summary>
    public class SmartJobAccountingConfigSetBase : ConfigSetBase
    {
        /// <summary>
        /// Set by any property setter whose value differs. It never resets inside this class, so
        /// once true every later Save writes again.
        /// </summary>
        protected bool _Changed;
        protected Guid _JobAccountingID;
        protected Guid _JobAccountingOptsID;
        protected Guid _JobValidOptsID;
        protected Guid _BillingUnitsID;

        public SmartJobAccountingConfigSetBase()
        {
        }

        /// <summary>
        /// Loads immediately. If no row matches, the ID stays as given and the other IDs stay
        /// Guid.Empty.
        /// </summary>
        public SmartJobAccountingConfigSetBase(Guid id)
        {
            _JobAccountingID = id;
            LoadFromDB();
        }

        /// <summary>
        /// This constructor only records the policy and does no database read.
        /// </summary>
        public SmartJobAccountingConfigSetBase(int policyID)
        {
            PolicyID = policyID;
        }

        public virtual Guid JobAccountingID
        {
            get { return _JobAccountingID; }
            set
            {
                _Changed = _Changed || !value.Equals(_JobAccountingID);
                _JobAccountingID = value;
            }
        }

        public virtual Guid JobAccountingOptsID
        {
            get { return _JobAccountingOptsID; }
            set
            {
                _Changed = _Changed || !value.Equals(_JobAccountingOptsID);
                _JobAccountingOptsID = value;
            }
        }

        public virtual Guid JobValidOptsID
        {
            get { return _JobValidOptsID; }
            set
            {
                _Changed = _Changed || !value.Equals(_JobValidOptsID);
                _JobValidOptsID = value;
            }
        }

        public virtual Guid BillingUnitsID
        {
            get { return _BillingUnitsID; }
            set
            {
                _Changed = _Changed || !value.Equals(_BillingUnitsID);
                _BillingUnitsID = value;
            }
        }


        /// <summary>
        /// Does nothing unless a property setter changed a value. Direct field writes, as in
        /// derived classes, do not set _Changed.
        /// </summary>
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

        #region Database

        protected virtual void LoadFromDB()
        {
            // SqlCommand does not dispose its connection, so the connection is only closed
            // explicitly at the end of the block. An exception before that leaves it open.
            using (SqlCommand mtSql = new SqlCommand(@"select * from NewCSJobAccounting where JobAccountingID = @JobAccountingID", new SqlConnection(Common.getDSN())))
            {
                mtSql.CommandType = CommandType.Text;
                mtSql.Parameters.Add("@JobAccountingID", SqlDbType.UniqueIdentifier).Value = this._JobAccountingID;
                mtSql.Connection.Open();
                using (SqlDataReader dr = mtSql.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        // NULL columns leave the current field value, usually Guid.Empty, in
                        // place.
                        if (!(dr["JobAccountingID"] == DBNull.Value))
                            _JobAccountingID = (Guid)dr["JobAccountingID"];
                        if (!(dr["JobAccountingOptsID"] == DBNull.Value))
                            _JobAccountingOptsID = (Guid)dr["JobAccountingOptsID"];
                        if (!(dr["JobValidOptsID"] == DBNull.Value))
                            _JobValidOptsID = (Guid)dr["JobValidOptsID"];
                        if (!(dr["BillingUnitsID"] == DBNull.Value))
                            _BillingUnitsID = (Guid)dr["BillingUnitsID"];
                    }
                }
                mtSql.Connection.Close();
            }

            
        }

         /// <summary>
         /// Upsert keyed by JobAccountingID: insert if absent, else update all four ID columns. The
         /// existence check and the write are separate statements.
         /// </summary>
         protected virtual void SaveToDB()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("if not exists(select JobAccountingID from dbo.NewCSJobAccounting where JobAccountingID = @JobAccountingID)");
            sb.AppendLine("BEGIN");
            sb.AppendLine("  INSERT INTO dbo.NewCSJobAccounting (");
            sb.AppendLine("JobAccountingID,");
            sb.AppendLine("JobAccountingOptsID,");
            sb.AppendLine("JobValidOptsID,");
            sb.AppendLine("BillingUnitsID");
            sb.AppendLine(") values (");
            sb.AppendLine("@JobAccountingID,");
            sb.AppendLine("@JobAccountingOptsID,");
            sb.AppendLine("@JobValidOptsID,");
            sb.AppendLine("@BillingUnitsID");
            sb.AppendLine(")");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("BEGIN");
            sb.AppendLine("UPDATE dbo.NewCSJobAccounting SET ");
            // Setting the key to its own value is a no-op, because the WHERE clause matches on the
            // same parameter.
            sb.AppendLine("JobAccountingID = @JobAccountingID,");
            sb.AppendLine("JobAccountingOptsID = @JobAccountingOptsID,");
            sb.AppendLine("JobValidOptsID = @JobValidOptsID,");
            sb.AppendLine("BillingUnitsID = @BillingUnitsID");
            sb.AppendLine("WHERE");
            sb.AppendLine("\tJobAccountingID = @JobAccountingID");
            sb.AppendLine("END");
            // ExecuteNonQuery discards this SELECT's result, so the returned identity value is
            // never read.
            sb.AppendLine("Select @@Identity");

            String rs;
            // The statement text goes through FormatString before execution. The values themselves
            // always travel as typed parameters.
            MimeZo.SecurityProvider.SecurityCommonDb.FormatString(out rs, sb.ToString(), true);
            using (SqlCommand mtSql = new SqlCommand(rs, new SqlConnection(Common.getDSN())))
            {
                mtSql.CommandType = CommandType.Text;
                // An unassigned ID is sent as Guid.Empty, not NULL.
                mtSql.Parameters.Add("@JobAccountingID", SqlDbType.UniqueIdentifier).Value = _JobAccountingID;
                mtSql.Parameters.Add("@JobAccountingOptsID", SqlDbType.UniqueIdentifier).Value = _JobAccountingOptsID;
                mtSql.Parameters.Add("@JobValidOptsID", SqlDbType.UniqueIdentifier).Value = _JobValidOptsID;
                mtSql.Parameters.Add("@BillingUnitsID", SqlDbType.UniqueIdentifier).Value = _BillingUnitsID;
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
