using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Data.SqlTypes;

namespace Obrefen.DeviceManagement.Data.PrintControl
{
    /// <summary>
    /// Quota settings for one customer group, keyed by CustomerGroupID. Each property setter tracks
    /// whether a value changed, and Save writes the whole row only when something did.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract(Name = "_DataQuotaSettingsGroup")]
    public class QuotaSettingsGroup : IQuotaSettingsGroup
    {
        #region "Constructor"

        /// <summary>
        /// Leaves every field at its declared default and does not touch the database.
        /// SetFromDataReader and the data-contract serializer rely on this.
        /// </summary>
        public QuotaSettingsGroup()
        {
            return;
        }

        /// <summary>
        /// Queries the database immediately. If no row matches, the instance stays IsNew with
        /// default values.
        /// </summary>
        public QuotaSettingsGroup(int customergroupid)
        {
            _CustomerGroupID = customergroupid;
            LoadFromDB();
            return;
        }

        #endregion

        #region "Fields"

        /// <summary>
        /// -1 marks a numeric value that has not been loaded or set. A NULL column read from the
        /// database keeps that same -1.
        /// </summary>
        protected int _CustomerGroupID = -1;
        protected int _TotalImpressions = -1;
        protected int _ColorImpressions = -1;
        protected double _Budget = -1;
        protected System.DateTime _DateModified;
        protected Guid _ModifiedBy;
        protected System.DateTime _DateInserted;
        /// <summary>
        /// These flags are stored alongside the values and say which limits apply. A limit value is
        /// kept even when its flag is false.
        /// </summary>
        protected bool _TotalImpressionsSpecified;
        protected bool _ColorImpressionsSpecified;
        protected bool _BudgetSpecified;
        protected bool _UseQuotaSpecified;

        protected bool _IsNew = true;
        protected bool _Changed;

        #endregion

        #region "Properties"

        
        /// <summary>
        /// Setting IsNew does not mark the object changed, and Save does not read it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            set
            {
                _IsNew = value;
                return;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public virtual int CustomerGroupID
        {
            get { return _CustomerGroupID; }
            set
            {
                // Once _Changed is true it stays true. Assigning the value a field already holds
                // does not mark the object changed. This pattern repeats in every setter below.
                _Changed = !_Changed ? !Object.Equals(value, _CustomerGroupID) : _Changed;
                _CustomerGroupID = value;
                return;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public virtual int TotalImpressions
        {
            get { return _TotalImpressions; }
            set
            {
                _Changed = !_Changed ? !Object.Equals(value, _TotalImpressions) : _Changed;
                _TotalImpressions = value;
                return;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public virtual int ColorImpressions
        {
            get { return _ColorImpressions; }
            set
            {
                _Changed = !_Changed ? !Object.Equals(value, _ColorImpressions) : _Changed;
                _ColorImpressions = value;
                return;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public virtual double Budget
        {
            get { return _Budget; }
            set
            {
                _Changed = !_Changed ? !Object.Equals(value, _Budget) : _Changed;
                _Budget = value;
                return;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public virtual System.DateTime DateModified
        {
            get { return _DateModified; }
            set
            {
                _Changed = !_Changed ? !Object.Equals(value, _DateModified) : _Changed;
                _DateModified = value;
                return;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public virtual Guid ModifiedBy
        {
            get { return _ModifiedBy; }
            set
            {
                _Changed = !_Changed ? !Object.Equals(value, _ModifiedBy) : _Changed;
                _ModifiedBy = value;
                return;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public virtual System.DateTime DateInserted
        {
            get { return _DateInserted; }
            set
            {
                _Changed = !_Changed ? !Object.Equals(value, _DateInserted) : _Changed;
                _DateInserted = value;
                return;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public virtual bool TotalImpressionsSpecified
        {
            get { return _TotalImpressionsSpecified; }
            set
            {
                _Changed = !_Changed ? !Object.Equals(value, _TotalImpressionsSpecified) : _Changed;
                _TotalImpressionsSpecified = value;
                return;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public virtual bool ColorImpressionsSpecified
        {
            get { return _ColorImpressionsSpecified; }
            set
            {
                _Changed = !_Changed ? !Object.Equals(value, _ColorImpressionsSpecified) : _Changed;
                _ColorImpressionsSpecified = value;
                return;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public virtual bool BudgetSpecified
        {
            get { return _BudgetSpecified; }
            set
            {
                _Changed = !_Changed ? !Object.Equals(value, _BudgetSpecified) : _Changed;
                _BudgetSpecified = value;
                return;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public virtual bool UseQuotaSpecified
        {
            get { return _UseQuotaSpecified; }
            set
            {
                _Changed = !_Changed ? !Object.Equals(value, _UseQuotaSpecified) : _Changed;
                _UseQuotaSpecified = value;
                return;
            }
        }

        #endregion

        /// <summary>
        /// Copies fields directly rather than through the setters, so _Changed stays false after
        /// loading. A freshly loaded object therefore does not save until a property is modified.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            QuotaSettingsGroup quotasettingsgroup = QuotaSettingsGroup.GetByIdentity(this._CustomerGroupID);
            // When no row exists, GetByIdentity returns a new object. IsNew stays true, the
            // requested ID is kept, and the other fields keep their -1, false or default values.
            this._IsNew = quotasettingsgroup.IsNew;
            this._CustomerGroupID = quotasettingsgroup.CustomerGroupID;
            this._TotalImpressions = quotasettingsgroup.TotalImpressions;
            this._ColorImpressions = quotasettingsgroup.ColorImpressions;
            this._Budget = quotasettingsgroup.Budget;
            this._DateModified = quotasettingsgroup.DateModified;
            this._ModifiedBy = quotasettingsgroup.ModifiedBy;
            this._DateInserted = quotasettingsgroup.DateInserted;
            this._TotalImpressionsSpecified = quotasettingsgroup.TotalImpressionsSpecified;
            this._ColorImpressionsSpecified = quotasettingsgroup.ColorImpressionsSpecified;
            this._BudgetSpecified = quotasettingsgroup.BudgetSpecified;
            this._UseQuotaSpecified = quotasettingsgroup.UseQuotaSpecified;
            return;
        }

        /// <summary>
        /// Builds an object without touching _Changed, so it starts unchanged. A DBNull column
        /// leaves that field at its constructor default: -1 for numbers, false for flags, default
        /// DateTime or Guid otherwise.
        /// </summary>
        protected internal static QuotaSettingsGroup SetFromDataReader(IDataReader dr)
        {
            QuotaSettingsGroup quotasettingsgroup = new QuotaSettingsGroup();
            if (dr["CustomerGroupID"] != DBNull.Value)
            {
                // Each direct cast requires the column to hold exactly that CLR type. For example,
                // Budget must come back as double, not decimal; any other type throws
                // InvalidCastException.
                quotasettingsgroup._CustomerGroupID = (int)dr["CustomerGroupID"];
            }
            if (dr["TotalImpressions"] != DBNull.Value)
            {
                quotasettingsgroup._TotalImpressions = (int)dr["TotalImpressions"];
            }
            if (dr["ColorImpressions"] != DBNull.Value)
            {
                quotasettingsgroup._ColorImpressions = (int)dr["ColorImpressions"];
            }
            if (dr["Budget"] != DBNull.Value)
            {
                quotasettingsgroup._Budget = (double)dr["Budget"];
            }
            if (dr["DateModified"] != DBNull.Value)
            {
                quotasettingsgroup._DateModified = (System.DateTime)dr["DateModified"];
            }
            if (dr["ModifiedBy"] != DBNull.Value)
            {
                quotasettingsgroup._ModifiedBy = (Guid)dr["ModifiedBy"];
            }
            if (dr["DateInserted"] != DBNull.Value)
            {
                quotasettingsgroup._DateInserted = (System.DateTime)dr["DateInserted"];
            }
            if (dr["TotalImpressionsSpecified"] != DBNull.Value)
            {
                quotasettingsgroup._TotalImpressionsSpecified = (bool)dr["TotalImpressionsSpecified"];
            }
            if (dr["ColorImpressionsSpecified"] != DBNull.Value)
            {
                quotasettingsgroup._ColorImpressionsSpecified = (bool)dr["ColorImpressionsSpecified"];
            }
            if (dr["BudgetSpecified"] != DBNull.Value)
            {
                quotasettingsgroup._BudgetSpecified = (bool)dr["BudgetSpecified"];
            }
            if (dr["UseQuotaSpecified"] != DBNull.Value)
            {
                quotasettingsgroup._UseQuotaSpecified = (bool)dr["UseQuotaSpecified"];
            }
            return quotasettingsgroup;
        }

        /// <summary>
        /// Only the setters mark the object changed. IsNew is not consulted, because whether to
        /// insert or update is decided against the database.
        /// </summary>
        public virtual void Save()
        {
            if (this._Changed)
            {
                QuotaSettingsGroup.SaveToDB(this);
            }
            return;
        }

        protected internal static void SaveToDB(QuotaSettingsGroup quotasettingsgroup)
        {
            DbProviderFactory providerfactory = DBManager.Instance.ProviderFactory;
            String connectionstring = DBManager.Instance.ConnectionString;

            bool existingRecord = false;

            // The compact embedded provider cannot run the "if not exists" batch used below. For
            // that provider, a separate COUNT query decides beforehand whether to run UPDATE or
            // INSERT. The check and the write use two separate connections.
            if (providerfactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                using (IDbConnection conn = providerfactory.CreateConnection())
                {
                    conn.ConnectionString = connectionstring;
                    using (IDbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "select COUNT(CustomerGroupID) As CNT from [PrintControlQuotaSettingsGroup] where CustomerGroupID = @CustomerGroupID";
                        cmd.CommandType = System.Data.CommandType.Text;

                        IDbDataParameter parmCustomerGroupid = cmd.CreateParameter();
                        parmCustomerGroupid.ParameterName = "@CustomerGroupID";
                        parmCustomerGroupid.Value = quotasettingsgroup.CustomerGroupID;
                        cmd.Parameters.Add(parmCustomerGroupid);


                        cmd.Connection.Open();
                        using (IDataReader rd = cmd.ExecuteReader())
                        {
                            while (rd.Read())
                            {
                                // Any count above zero selects the UPDATE path. Zero, or no row
                                // returned, leaves existingRecord false and selects INSERT.
                                if (Convert.ToInt32(rd["CNT"]) > 0)
                                {
                                    existingRecord = true;
                                }
                            }
                        }
                        cmd.Connection.Close();
                    }
                }
            }
                       

            StringBuilder InsertSQL = new StringBuilder();
            StringBuilder UpdateSQL = new StringBuilder();
            StringBuilder sqlcmd = new StringBuilder();
            InsertSQL.AppendLine("INSERT INTO [PrintControlQuotaSettingsGroup] (");
            InsertSQL.AppendLine("CustomerGroupID,");
            InsertSQL.AppendLine("TotalImpressions,");
            InsertSQL.AppendLine("ColorImpressions,");
            InsertSQL.AppendLine("Budget,");
            InsertSQL.AppendLine("DateModified,");
            InsertSQL.AppendLine("ModifiedBy,");
            InsertSQL.AppendLine("DateInserted,");
            InsertSQL.AppendLine("TotalImpressionsSpecified,");
            InsertSQL.AppendLine("ColorImpressionsSpecified,");
            InsertSQL.AppendLine("BudgetSpecified,");
            InsertSQL.AppendLine("UseQuotaSpecified");
            InsertSQL.AppendLine(") values (");
            InsertSQL.AppendLine("@CustomerGroupID,");
            InsertSQL.AppendLine("@TotalImpressions,");
            InsertSQL.AppendLine("@ColorImpressions,");
            InsertSQL.AppendLine("@Budget,");
            InsertSQL.AppendLine("@DateModified,");
            InsertSQL.AppendLine("@ModifiedBy,");
            InsertSQL.AppendLine("@DateInserted,");
            InsertSQL.AppendLine("@TotalImpressionsSpecified,");
            InsertSQL.AppendLine("@ColorImpressionsSpecified,");
            InsertSQL.AppendLine("@BudgetSpecified,");
            InsertSQL.AppendLine("@UseQuotaSpecified");
            InsertSQL.AppendLine(")");

            UpdateSQL.AppendLine("UPDATE [PrintControlQuotaSettingsGroup] SET ");
            // The key is set to its own value, because the WHERE clause matches on that same
            // parameter. Renaming a group's ID through Save is therefore not possible.
            UpdateSQL.AppendLine("CustomerGroupID = @CustomerGroupID,");
            UpdateSQL.AppendLine("TotalImpressions = @TotalImpressions,");
            UpdateSQL.AppendLine("ColorImpressions = @ColorImpressions,");
            UpdateSQL.AppendLine("Budget = @Budget,");
            UpdateSQL.AppendLine("DateModified = @DateModified,");
            UpdateSQL.AppendLine("ModifiedBy = @ModifiedBy,");
            UpdateSQL.AppendLine("DateInserted = @DateInserted,");
            UpdateSQL.AppendLine("TotalImpressionsSpecified = @TotalImpressionsSpecified,");
            UpdateSQL.AppendLine("ColorImpressionsSpecified = @ColorImpressionsSpecified,");
            UpdateSQL.AppendLine("BudgetSpecified = @BudgetSpecified,");
            UpdateSQL.AppendLine("UseQuotaSpecified = @UseQuotaSpecified");
            UpdateSQL.AppendLine("WHERE");
            UpdateSQL.AppendLine("CustomerGroupID = @CustomerGroupID");
            
            //Sql CE will not have exists related support..
            if (providerfactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                if (existingRecord)
                {
                    sqlcmd.AppendLine(UpdateSQL.ToString());
                }
                else
                {
                    sqlcmd.AppendLine(InsertSQL.ToString());
                }
            }
            else
            {
                // For other providers, the choice between insert and update is made inside one
                // batch on the server. Both branches use the same parameter set, so every
                // parameter added below must appear in both statements.
                sqlcmd.AppendLine("if not exists(select CustomerGroupID from [PrintControlQuotaSettingsGroup] where CustomerGroupID = @CustomerGroupID)");
                sqlcmd.AppendLine("BEGIN");
                sqlcmd.AppendLine(InsertSQL.ToString());
                sqlcmd.AppendLine("END");
                sqlcmd.AppendLine("ELSE");
                sqlcmd.AppendLine("BEGIN");
                sqlcmd.AppendLine(UpdateSQL.ToString());
                sqlcmd.AppendLine("END");
            }

            string sql = "";

            // The command text that runs is the output of FormatString, not sqlcmd itself. The
            // statement text should be edited in the builders above.
            SecurityCommonDMData.FormatString(out sql, sqlcmd.ToString(), true);
            using (IDbConnection conn = providerfactory.CreateConnection())
            {
                conn.ConnectionString = connectionstring;
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.CommandType = System.Data.CommandType.Text;

                    IDbDataParameter parmCustomerGroupid = cmd.CreateParameter();
                    parmCustomerGroupid.ParameterName = "@CustomerGroupID";
                    parmCustomerGroupid.Value = quotasettingsgroup.CustomerGroupID;
                    cmd.Parameters.Add(parmCustomerGroupid);

                    IDbDataParameter parmTotalImpressions = cmd.CreateParameter();
                    parmTotalImpressions.ParameterName = "@TotalImpressions";
                    parmTotalImpressions.Value = quotasettingsgroup.TotalImpressions;
                    cmd.Parameters.Add(parmTotalImpressions);

                    IDbDataParameter parmColorImpressions = cmd.CreateParameter();
                    parmColorImpressions.ParameterName = "@ColorImpressions";
                    parmColorImpressions.Value = quotasettingsgroup.ColorImpressions;
                    cmd.Parameters.Add(parmColorImpressions);

                    IDbDataParameter parmBudget = cmd.CreateParameter();
                    parmBudget.ParameterName = "@Budget";
                    parmBudget.Value = quotasettingsgroup.Budget;
                    cmd.Parameters.Add(parmBudget);

                    IDbDataParameter parmDateModified = cmd.CreateParameter();
                    parmDateModified.ParameterName = "@DateModified";
                    // A DateTime that was never set holds 0001-01-01, which is below
                    // SqlDateTime.MinValue (1753-01-01). That value is stored as 1753-01-01
                    // instead, and reloads as 1753-01-01 rather than the default.
                    parmDateModified.Value = (quotasettingsgroup.DateModified > System.Data.SqlTypes.SqlDateTime.MinValue.Value ? quotasettingsgroup.DateModified : System.Data.SqlTypes.SqlDateTime.MinValue.Value);
                    cmd.Parameters.Add(parmDateModified);

                    IDbDataParameter parmModifiedBy = cmd.CreateParameter();
                    parmModifiedBy.ParameterName = "@ModifiedBy";
                    parmModifiedBy.Value = quotasettingsgroup.ModifiedBy;
                    cmd.Parameters.Add(parmModifiedBy);

                    IDbDataParameter parmDateInserted = cmd.CreateParameter();
                    parmDateInserted.ParameterName = "@DateInserted";
                    // Same clamp as DateModified: unset or pre-1753 dates are stored as
                    // 1753-01-01.
                    parmDateInserted.Value = (quotasettingsgroup.DateInserted > System.Data.SqlTypes.SqlDateTime.MinValue.Value ? quotasettingsgroup.DateInserted : System.Data.SqlTypes.SqlDateTime.MinValue.Value);
                    cmd.Parameters.Add(parmDateInserted);

                    IDbDataParameter parmTotalImpressionsSpecified = cmd.CreateParameter();
                    parmTotalImpressionsSpecified.ParameterName = "@TotalImpressionsSpecified";
                    parmTotalImpressionsSpecified.Value = quotasettingsgroup.TotalImpressionsSpecified;
                    cmd.Parameters.Add(parmTotalImpressionsSpecified);

                    IDbDataParameter parmColorImpressionsSpecified = cmd.CreateParameter();
                    parmColorImpressionsSpecified.ParameterName = "@ColorImpressionsSpecified";
                    parmColorImpressionsSpecified.Value = quotasettingsgroup.ColorImpressionsSpecified;
                    cmd.Parameters.Add(parmColorImpressionsSpecified);

                    IDbDataParameter parmBudgetSpecified = cmd.CreateParameter();
                    parmBudgetSpecified.ParameterName = "@BudgetSpecified";
                    parmBudgetSpecified.Value = quotasettingsgroup.BudgetSpecified;
                    cmd.Parameters.Add(parmBudgetSpecified);

                    IDbDataParameter parmUseQuotaSpecified = cmd.CreateParameter();
                    parmUseQuotaSpecified.ParameterName = "@UseQuotaSpecified";
                    parmUseQuotaSpecified.Value = quotasettingsgroup.UseQuotaSpecified;
                    cmd.Parameters.Add(parmUseQuotaSpecified);

                    // The connection is opened through the command, and the using blocks close it
                    // if ExecuteNonQuery throws.
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        public static List<QuotaSettingsGroup> ListAll()
        {
            List<QuotaSettingsGroup> _list = new List<QuotaSettingsGroup>();
            DbProviderFactory providerfactory = DBManager.Instance.ProviderFactory;
            String connectionstring = DBManager.Instance.ConnectionString;
            using (IDbConnection conn = providerfactory.CreateConnection())
            {
                conn.ConnectionString = connectionstring;
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    // Returns every row, with no ordering. An empty table gives an empty list, not
                    // null.
                    cmd.CommandText = "select * from [PrintControlQuotaSettingsGroup]";
                    cmd.CommandType = System.Data.CommandType.Text;

                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            QuotaSettingsGroup quotasettingsgroup = QuotaSettingsGroup.SetFromDataReader(dr);
                            // Rows read from the table are flagged as existing records.
                            quotasettingsgroup._IsNew = false;
                            _list.Add(quotasettingsgroup);
                        }
                    }
                    cmd.Connection.Close();
                }
            }
            return _list;
        }

        /// <summary>
        /// CustomerGroupID is the key used by SaveToDB, so this list normally holds zero or one
        /// element.
        /// </summary>
        public static List<QuotaSettingsGroup> GetListByCustomerGroupID(int customergroupid)
        {
            List<QuotaSettingsGroup> _list = new List<QuotaSettingsGroup>();
            DbProviderFactory providerfactory = DBManager.Instance.ProviderFactory;
            String connectionstring = DBManager.Instance.ConnectionString;

            using (IDbConnection conn = providerfactory.CreateConnection())
            {
                conn.ConnectionString = connectionstring;
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "select * from [PrintControlQuotaSettingsGroup] where CustomerGroupID = @CustomerGroupID";

                    IDbDataParameter parmCustomerGroupid = cmd.CreateParameter();
                    parmCustomerGroupid.ParameterName = "@CustomerGroupID";
                    parmCustomerGroupid.Value = customergroupid;
                    cmd.Parameters.Add(parmCustomerGroupid);

                    cmd.CommandType = System.Data.CommandType.Text;

                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            QuotaSettingsGroup quotasettingsgroup = QuotaSettingsGroup.SetFromDataReader(dr);
                            quotasettingsgroup._IsNew = false;
                            _list.Add(quotasettingsgroup);
                        }
                    }
                    cmd.Connection.Close();
                }
            }
            return _list;
        }

        /// <summary>
        /// Starts from a blank object carrying the requested ID, so a missing row still returns a
        /// non-null result. If several rows match, the last one read wins.
        /// </summary>
        public static QuotaSettingsGroup GetByIdentity(int customergroupid)
        {
            DbProviderFactory providerfactory = DBManager.Instance.ProviderFactory;
            String connectionstring = DBManager.Instance.ConnectionString;
            QuotaSettingsGroup a_quotasettingsgroup = new QuotaSettingsGroup();
            // The ID is assigned through the setter, which marks the placeholder object as
            // changed. LoadFromDB does not copy that flag.
            a_quotasettingsgroup.CustomerGroupID = customergroupid;
            using (IDbConnection conn = providerfactory.CreateConnection())
            {
                conn.ConnectionString = connectionstring;
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "select * from [PrintControlQuotaSettingsGroup] where CustomerGroupID= @CustomerGroupID";
                    cmd.CommandType = System.Data.CommandType.Text;

                    IDbDataParameter parmCustomerGroupid = cmd.CreateParameter();
                    parmCustomerGroupid.ParameterName = "@CustomerGroupID";
                    parmCustomerGroupid.Value = customergroupid;
                    cmd.Parameters.Add(parmCustomerGroupid);

                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            a_quotasettingsgroup = QuotaSettingsGroup.SetFromDataReader(dr);
                            a_quotasettingsgroup._IsNew = false;
                        }
                    }
                    cmd.Connection.Close();
                }
            }
            return a_quotasettingsgroup;
        }

        /// <summary>
        /// Behaves exactly like GetByIdentity: the same query, the same fallback object when no row
        /// matches, and the last matching row winning.
        /// </summary>
        public static QuotaSettingsGroup GetByCustomerGroupID(int customergroupid)
        {
            DbProviderFactory providerfactory = DBManager.Instance.ProviderFactory;
            String connectionstring = DBManager.Instance.ConnectionString;
            QuotaSettingsGroup a_quotasettingsgroup = new QuotaSettingsGroup();
            a_quotasettingsgroup.CustomerGroupID = customergroupid;
            using (IDbConnection conn = providerfactory.CreateConnection())
            {
                conn.ConnectionString = connectionstring;
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "select * from [PrintControlQuotaSettingsGroup] where CustomerGroupID= @CustomerGroupID";
                    cmd.CommandType = System.Data.CommandType.Text;

                    IDbDataParameter parmCustomerGroupid = cmd.CreateParameter();
                    parmCustomerGroupid.ParameterName = "@CustomerGroupID";
                    parmCustomerGroupid.Value = customergroupid;
                    cmd.Parameters.Add(parmCustomerGroupid);

                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            a_quotasettingsgroup = QuotaSettingsGroup.SetFromDataReader(dr);
                            a_quotasettingsgroup._IsNew = false;
                        }
                    }
                    cmd.Connection.Close();
                }
            }
            return a_quotasettingsgroup;
        }
    }
}
