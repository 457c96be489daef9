namespace Obrefen.DeviceManagement.Data.MobilePrinting
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlTypes;    
    using System.Text;
    using System.Runtime.Serialization;

    [Serializable()]
    [DataContract(Name = "_DataMobilePrintAdmin")]
    public class MobilePrintAdmin : IMobilePrintAdmin
    {
        protected bool _Changed;

        /// <summary>
        /// Stays true until a row is read from the database.
        /// </summary>
        protected bool _IsNew = true;

        protected System.Guid _MobilePrintAdminID;

        protected bool _IsMobilePrintEnabled;

        /// <summary>
        /// -1 is the default when the row is missing or the column is NULL. The same applies to
        /// DataToKeepDays and DataToKeepHours.
        /// </summary>
        protected int _OnUnknownEmail = -1;

        protected bool _ChallengeNonEIPForUser;

        protected bool _SetMobilePrintEnabledForUser;

        protected bool _AdminEmailAddressEnabled;

        protected string _AdminEmailAddressValue = "";

        protected bool _AutomaticPruningConfigured;

        protected int _DataToKeepDays = -1;

        protected int _DataToKeepHours = -1;

        protected System.DateTime _NextScheduledTime;

        public MobilePrintAdmin()
        {
        }

        /// <summary>
        /// Loads immediately. If no row exists, the instance keeps this id and is reported as new.
        /// </summary>
        public MobilePrintAdmin(System.Guid mobileprintadminid)
        {
            this._MobilePrintAdminID = mobileprintadminid;
            this.LoadFromDB();
        }

        [DataMember()]
        public virtual bool IsNew
        {
            get
            {
                return this._IsNew;
            }
            set
            {
                this._IsNew = value;
            }
        }

        [DataMember()]
        public virtual System.Guid MobilePrintAdminID
        {
            get
            {
                return this._MobilePrintAdminID;
            }
            set
            {
                // _Changed is sticky. Once it is true, it stays true even if a later assignment
                // restores the original value. It only turns true when the new value differs from
                // the current one.
                this._Changed = !this._Changed ? !value.Equals(this._MobilePrintAdminID) : this._Changed;
                this._MobilePrintAdminID = value;
            }
        }

        [DataMember()]
        public virtual bool IsMobilePrintEnabled
        {
            get
            {
                return this._IsMobilePrintEnabled;
            }
            set
            {
                this._Changed = !this._Changed ? !value.Equals(this._IsMobilePrintEnabled) : this._Changed;
                this._IsMobilePrintEnabled = value;
            }
        }

        [DataMember()]
        public virtual int OnUnknownEmail
        {
            get
            {
                return this._OnUnknownEmail;
            }
            set
            {
                this._Changed = !this._Changed ? !value.Equals(this._OnUnknownEmail) : this._Changed;
                this._OnUnknownEmail = value;
            }
        }

        [DataMember()]
        public virtual bool ChallengeNonEIPForUser
        {
            get
            {
                return this._ChallengeNonEIPForUser;
            }
            set
            {
                this._Changed = !this._Changed ? !value.Equals(this._ChallengeNonEIPForUser) : this._Changed;
                this._ChallengeNonEIPForUser = value;
            }
        }

        [DataMember()]
        public virtual bool SetMobilePrintEnabledForUser
        {
            get
            {
                return this._SetMobilePrintEnabledForUser;
            }
            set
            {
                this._Changed = !this._Changed ? !value.Equals(this._SetMobilePrintEnabledForUser) : this._Changed;
                this._SetMobilePrintEnabledForUser = value;
            }
        }

        [DataMember()]
        public virtual bool AdminEmailAddressEnabled
        {
            get
            {
                return this._AdminEmailAddressEnabled;
            }
            set
            {
                this._Changed = !this._Changed ? !value.Equals(this._AdminEmailAddressEnabled) : this._Changed;
                this._AdminEmailAddressEnabled = value;
            }
        }

        [DataMember()]
        public virtual string AdminEmailAddressValue
        {
            get
            {
                return this._AdminEmailAddressValue;
            }
            set
            {
                // string.Equals compares safely, so null may be assigned.
                this._Changed = !this._Changed ? !string.Equals(value, this._AdminEmailAddressValue) : this._Changed;
                this._AdminEmailAddressValue = value;
            }
        }
        
        [DataMember()]
        public virtual bool AutomaticPruningConfigured
        {
            get
            {
                return this._AutomaticPruningConfigured;
            }
            set
            {
                this._Changed = !this._Changed ? !value.Equals(this._AutomaticPruningConfigured) : this._Changed;
                this._AutomaticPruningConfigured = value;
            }
        }


        [DataMember()]
        public virtual int DataToKeepDays
        {
            get
            {
                return this._DataToKeepDays;
            }
            set
            {
                this._Changed = !this._Changed ? !value.Equals(this._DataToKeepDays) : this._Changed;
                this._DataToKeepDays = value;
            }
        }

        [DataMember()]
        public virtual int DataToKeepHours
        {
            get
            {
                return this._DataToKeepHours;
            }
            set
            {
                this._Changed = !this._Changed ? !value.Equals(this._DataToKeepHours) : this._Changed;
                this._DataToKeepHours = value;
            }
        }

        [DataMember()]
        public virtual System.DateTime NextScheduledTime
        {
            get
            {
                return this._NextScheduledTime;
            }
            set
            {
                this._Changed = !this._Changed ? !value.Equals(this._NextScheduledTime) : this._Changed;
                this._NextScheduledTime = value;
            }
        }

        protected virtual void LoadFromDB()
        {
            // GetByIdentity returns a fresh object with IsNew still true when no row matches. In
            // that case only the id carries over and the other fields keep their defaults, for
            // example -1 for OnUnknownEmail, DataToKeepDays and DataToKeepHours.
            MobilePrintAdmin _MobilePrintAdmin = GetByIdentity(this._MobilePrintAdminID);
            // The fields are copied directly rather than through the setters, so loading never
            // marks this instance as changed.
            this._IsNew = _MobilePrintAdmin.IsNew;
            this._MobilePrintAdminID = _MobilePrintAdmin.MobilePrintAdminID;
            this._IsMobilePrintEnabled = _MobilePrintAdmin.IsMobilePrintEnabled;
            this._OnUnknownEmail = _MobilePrintAdmin.OnUnknownEmail;
            this._ChallengeNonEIPForUser = _MobilePrintAdmin.ChallengeNonEIPForUser;
            this._SetMobilePrintEnabledForUser = _MobilePrintAdmin.SetMobilePrintEnabledForUser;
            this._AdminEmailAddressEnabled = _MobilePrintAdmin.AdminEmailAddressEnabled;
            this._AdminEmailAddressValue = _MobilePrintAdmin.AdminEmailAddressValue;
            this._AutomaticPruningConfigured = _MobilePrintAdmin.AutomaticPruningConfigured;
            this._DataToKeepDays = _MobilePrintAdmin.DataToKeepDays;
            this._DataToKeepHours = _MobilePrintAdmin.DataToKeepHours;
            this._NextScheduledTime = _MobilePrintAdmin.NextScheduledTime;
        }

        /// <summary>
        /// The returned instance has IsNew set to true and _Changed set to false. Callers that read
        /// from the database must set _IsNew to false themselves.
        /// </summary>
        protected internal static MobilePrintAdmin SetFromDataReader(IDataReader dr)
        {
            MobilePrintAdmin _MobilePrintAdmin = new MobilePrintAdmin();
            // Columns holding DBNull are skipped, so the constructor defaults remain.
            // OnUnknownEmail, DataToKeepDays and DataToKeepHours stay -1, the e-mail address stays
            // "", and NextScheduledTime stays DateTime.MinValue.
            if ((dr["MobilePrintAdminID"] != System.DBNull.Value))
            {
                _MobilePrintAdmin._MobilePrintAdminID = ((System.Guid)(dr["MobilePrintAdminID"]));
            }
            if ((dr["IsMobilePrintEnabled"] != System.DBNull.Value))
            {
                _MobilePrintAdmin._IsMobilePrintEnabled = ((bool)(dr["IsMobilePrintEnabled"]));
            }
            if ((dr["OnUnknownEmail"] != System.DBNull.Value))
            {
                _MobilePrintAdmin._OnUnknownEmail = ((int)(dr["OnUnknownEmail"]));
            }
            if ((dr["ChallengeNonEIPForUser"] != System.DBNull.Value))
            {
                _MobilePrintAdmin._ChallengeNonEIPForUser = ((bool)(dr["ChallengeNonEIPForUser"]));
            }
            if ((dr["SetMobilePrintEnabledForUser"] != System.DBNull.Value))
            {
                _MobilePrintAdmin._SetMobilePrintEnabledForUser = ((bool)(dr["SetMobilePrintEnabledForUser"]));
            }
            if ((dr["AdminEmailAddressEnabled"] != System.DBNull.Value))
            {
                _MobilePrintAdmin._AdminEmailAddressEnabled = ((bool)(dr["AdminEmailAddressEnabled"]));
            }
            if ((dr["AdminEmailAddressValue"] != System.DBNull.Value))
            {
                // The cast to String is applied to the result of ToString(), so a non-string
                // column value is converted rather than rejected.
                _MobilePrintAdmin._AdminEmailAddressValue = ((System.String)(dr["AdminEmailAddressValue"]).ToString());
            }
            if ((dr["AutomaticPruningConfigured"] != System.DBNull.Value))
            {
                _MobilePrintAdmin._AutomaticPruningConfigured = ((bool)(dr["AutomaticPruningConfigured"]));
            }
            if ((dr["DataToKeepDays"] != System.DBNull.Value))
            {
                _MobilePrintAdmin._DataToKeepDays = ((int)(dr["DataToKeepDays"]));
            }
            if ((dr["DataToKeepHours"] != System.DBNull.Value))
            {
                _MobilePrintAdmin._DataToKeepHours = ((int)(dr["DataToKeepHours"]));
            }
            if ((dr["NextScheduledTime"] != System.DBNull.Value))
            {
                _MobilePrintAdmin._NextScheduledTime = ((System.DateTime)(dr["NextScheduledTime"]));
            }
            return _MobilePrintAdmin;
        }        

        /// <summary>
        /// Nothing is written unless a setter actually changed a value. An object built by the
        /// default constructor and never modified is not saved, even if IsNew is true. _Changed is
        /// not reset after saving, so a later Save writes again.
        /// </summary>
        public virtual void Save()
        {
            if (this._Changed)
            {
                SaveToDB(this);
            }
        }

        /// <summary>
        /// Either inserts or updates the row keyed by MobilePrintAdminID. The IsNew flag plays no
        /// part in that decision.
        /// </summary>
        protected internal static void SaveToDB(MobilePrintAdmin mobileprintadmin)
        {
            System.Data.Common.DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            bool exists = false;
            // The provider is recognised by its type name string. Only the SqlCe provider gets
            // this separate existence check, because the other branch uses a T-SQL "if not exists"
            // batch, and SqlCe cannot run such a batch.
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                using (IDbConnection cn = factory.CreateConnection())
                {
                    cn.ConnectionString = connectionString;
                    using (IDbCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandText = "select COUNT(MobilePrintAdminID) As CNT from [MobilePrintAdmin] where MobilePrintAdminID = @MobilePrintAdminID";
                        cmd.CommandType = CommandType.Text;
                        System.Data.IDbDataParameter dbDataParameter = cmd.CreateParameter();
                        dbDataParameter.ParameterName = "@MobilePrintAdminID";
                        dbDataParameter.Value = mobileprintadmin.MobilePrintAdminID;
                        cmd.Parameters.Add(dbDataParameter);
                        cmd.Connection.Open();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            // The COUNT query returns a single row. exists becomes true when at
                            // least one row has this id.
                            while (dr.Read())
                            {
                                if (Convert.ToInt32(dr["CNT"]) > 0)
                                {
                                    exists = true;
                                }
                            }
                        }
                        cmd.Connection.Close();
                    }
                }
            }

            StringBuilder strInsert = new StringBuilder();
            StringBuilder strUpdate = new StringBuilder();
            StringBuilder strSQL = new StringBuilder();
            strInsert.AppendLine("INSERT INTO [MobilePrintAdmin] (");
            strInsert.AppendLine("MobilePrintAdminID,");
            strInsert.AppendLine("IsMobilePrintEnabled,");
            strInsert.AppendLine("OnUnknownEmail,");
            strInsert.AppendLine("ChallengeNonEIPForUser,");
            strInsert.AppendLine("SetMobilePrintEnabledForUser,");
            strInsert.AppendLine("AdminEmailAddressEnabled,");
            strInsert.AppendLine("AdminEmailAddressValue,");
            strInsert.AppendLine("AutomaticPruningConfigured,");
            strInsert.AppendLine("DataToKeepDays,");
            strInsert.AppendLine("DataToKeepHours,");
            strInsert.AppendLine("NextScheduledTime");
            strInsert.AppendLine(") values (");
            strInsert.AppendLine("@MobilePrintAdminID,");
            strInsert.AppendLine("@IsMobilePrintEnabled,");
            strInsert.AppendLine("@OnUnknownEmail,");
            strInsert.AppendLine("@ChallengeNonEIPForUser,");
            strInsert.AppendLine("@SetMobilePrintEnabledForUser,");
            strInsert.AppendLine("@AdminEmailAddressEnabled,");
            strInsert.AppendLine("@AdminEmailAddressValue,");
            strInsert.AppendLine("@AutomaticPruningConfigured,");
            strInsert.AppendLine("@DataToKeepDays,");
            strInsert.AppendLine("@DataToKeepHours,");
            strInsert.AppendLine("@NextScheduledTime");
            strInsert.AppendLine(")");
            strUpdate.AppendLine("UPDATE [MobilePrintAdmin] SET ");
            // The SET clause writes the key to the same value that the WHERE clause matches on, so
            // the id itself never changes.
            strUpdate.AppendLine("MobilePrintAdminID = @MobilePrintAdminID,");
            strUpdate.AppendLine("IsMobilePrintEnabled = @IsMobilePrintEnabled,");
            strUpdate.AppendLine("OnUnknownEmail = @OnUnknownEmail,");
            strUpdate.AppendLine("ChallengeNonEIPForUser = @ChallengeNonEIPForUser,");
            strUpdate.AppendLine("SetMobilePrintEnabledForUser = @SetMobilePrintEnabledForUser,");
            strUpdate.AppendLine("AdminEmailAddressEnabled = @AdminEmailAddressEnabled,");
            strUpdate.AppendLine("AdminEmailAddressValue = @AdminEmailAddressValue,");
            strUpdate.AppendLine("AutomaticPruningConfigured = @AutomaticPruningConfigured,");
            strUpdate.AppendLine("DataToKeepDays = @DataToKeepDays,");
            strUpdate.AppendLine("DataToKeepHours = @DataToKeepHours,");
            strUpdate.AppendLine("NextScheduledTime = @NextScheduledTime");
            strUpdate.AppendLine("WHERE");
            strUpdate.AppendLine("MobilePrintAdminID = @MobilePrintAdminID");
            // For SqlCe only one statement is sent. That statement is chosen from the COUNT check
            // above, which ran on its own connection before this one.
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                if (exists)
                {
                    strSQL.AppendLine(strUpdate.ToString());
                }
                else
                {
                    strSQL.AppendLine(strInsert.ToString());
                }
            }
            else
            {
                // On the non-SqlCe path the insert-or-update choice is made inside one batch on
                // the server, so it needs no extra round trip to check for the row.
                strSQL.AppendLine("if not exists(select MobilePrintAdminID from [MobilePrintAdmin] where MobilePrintAdminID = @MobilePrintAdminID)");
                strSQL.AppendLine("BEGIN");
                strSQL.AppendLine(strInsert.ToString());
                strSQL.AppendLine("END");
                strSQL.AppendLine("ELSE");
                strSQL.AppendLine("BEGIN");
                strSQL.AppendLine(strUpdate.ToString());
                strSQL.AppendLine("END");
            }
            string fsql = "";
            // The batch is passed through FormatString before it runs. fsql, not strSQL, is the
            // text that is executed.
            SecurityCommonDMData.FormatString(out fsql, strSQL.ToString(), true);
            using (IDbConnection cn = factory.CreateConnection())
            {
                cn.ConnectionString = connectionString;
                using (IDbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = fsql;
                    cmd.CommandType = CommandType.Text;
                    // The parameters are added in the same order as the columns. The same
                    // @MobilePrintAdminID parameter serves the existence test, the insert and the
                    // update WHERE clause.
                    System.Data.IDbDataParameter dbDataParameter = cmd.CreateParameter();
                    dbDataParameter.ParameterName = "@MobilePrintAdminID";
                    dbDataParameter.Value = mobileprintadmin.MobilePrintAdminID;
                    cmd.Parameters.Add(dbDataParameter);

                    System.Data.IDbDataParameter dbDataParameter2 = cmd.CreateParameter();
                    dbDataParameter2.ParameterName = "@IsMobilePrintEnabled";
                    dbDataParameter2.Value = mobileprintadmin.IsMobilePrintEnabled;
                    cmd.Parameters.Add(dbDataParameter2);

                    System.Data.IDbDataParameter dbDataParameter3 = cmd.CreateParameter();
                    dbDataParameter3.ParameterName = "@OnUnknownEmail";
                    dbDataParameter3.Value = mobileprintadmin.OnUnknownEmail;
                    cmd.Parameters.Add(dbDataParameter3);

                    System.Data.IDbDataParameter dbDataParameter4 = cmd.CreateParameter();
                    dbDataParameter4.ParameterName = "@ChallengeNonEIPForUser";
                    dbDataParameter4.Value = mobileprintadmin.ChallengeNonEIPForUser;
                    cmd.Parameters.Add(dbDataParameter4);

                    System.Data.IDbDataParameter dbDataParameter5 = cmd.CreateParameter();
                    dbDataParameter5.ParameterName = "@SetMobilePrintEnabledForUser";
                    dbDataParameter5.Value = mobileprintadmin.SetMobilePrintEnabledForUser;
                    cmd.Parameters.Add(dbDataParameter5);

                    System.Data.IDbDataParameter dbDataParameter6 = cmd.CreateParameter();
                    dbDataParameter6.ParameterName = "@AdminEmailAddressEnabled";
                    dbDataParameter6.Value = mobileprintadmin.AdminEmailAddressEnabled;
                    cmd.Parameters.Add(dbDataParameter6);

                    System.Data.IDbDataParameter dbDataParameter7 = cmd.CreateParameter();
                    dbDataParameter7.ParameterName = "@AdminEmailAddressValue";
                    dbDataParameter7.Value = mobileprintadmin.AdminEmailAddressValue;
                    cmd.Parameters.Add(dbDataParameter7);

                    System.Data.IDbDataParameter dbDataParameter8 = cmd.CreateParameter();
                    dbDataParameter8.ParameterName = "@AutomaticPruningConfigured";
                    dbDataParameter8.Value = mobileprintadmin.AutomaticPruningConfigured;
                    cmd.Parameters.Add(dbDataParameter8);

                    System.Data.IDbDataParameter dbDataParameter9 = cmd.CreateParameter();
                    dbDataParameter9.ParameterName = "@DataToKeepDays";
                    dbDataParameter9.Value = mobileprintadmin.DataToKeepDays;
                    cmd.Parameters.Add(dbDataParameter9);

                    System.Data.IDbDataParameter dbDataParameter10 = cmd.CreateParameter();
                    dbDataParameter10.ParameterName = "@DataToKeepHours";
                    dbDataParameter10.Value = mobileprintadmin.DataToKeepHours;
                    cmd.Parameters.Add(dbDataParameter10);

                    System.Data.IDbDataParameter dbDataParameter11 = cmd.CreateParameter();
                    dbDataParameter11.ParameterName = "@NextScheduledTime";
                    // Values at or before SqlDateTime.MinValue (1753-01-01) are raised to it,
                    // because SQL Server datetime cannot hold earlier dates. A never-set DateTime
                    // (0001-01-01) is therefore stored as 1753-01-01 rather than failing the
                    // command.
                    dbDataParameter11.Value = ((System.DateTime)((mobileprintadmin.NextScheduledTime <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : mobileprintadmin.NextScheduledTime));
                    cmd.Parameters.Add(dbDataParameter11);

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Returns every row in the table with IsNew set to false. An empty table gives an empty
        /// list, never null.
        /// </summary>
        public static List<MobilePrintAdmin> ListAll()
        {
            System.Data.Common.DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            List<MobilePrintAdmin> lst = new List<MobilePrintAdmin>();
            using (IDbConnection cn = factory.CreateConnection())
            {
                cn.ConnectionString = connectionString;
                using (IDbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select * from [MobilePrintAdmin]";
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            MobilePrintAdmin o = SetFromDataReader(dr);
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
        /// This never returns null. If no row matches, the result carries the requested id with
        /// IsNew true and default field values. That result also has _Changed true for any
        /// non-empty id, because the id was set through the property, so Save on it writes a new
        /// row.
        /// </summary>
        public static MobilePrintAdmin GetByIdentity(System.Guid mobileprintadminid)
        {
            System.Data.Common.DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            MobilePrintAdmin _MobilePrintAdmin = new MobilePrintAdmin();
            // This goes through the setter on purpose or not, but either way it marks the
            // placeholder object as changed whenever the id differs from Guid.Empty.
            _MobilePrintAdmin.MobilePrintAdminID = mobileprintadminid;
            using (IDbConnection cn = factory.CreateConnection())
            {
                cn.ConnectionString = connectionString;
                using (IDbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select * from [MobilePrintAdmin] where MobilePrintAdminID= @MobilePrintAdminID";
                    cmd.CommandType = CommandType.Text;
                    System.Data.IDbDataParameter dbDataParameter = cmd.CreateParameter();
                    dbDataParameter.ParameterName = "@MobilePrintAdminID";
                    dbDataParameter.Value = mobileprintadminid;
                    cmd.Parameters.Add(dbDataParameter);
                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        // If several rows share the id, the last one read wins.
                        while (dr.Read())
                        {
                            _MobilePrintAdmin = SetFromDataReader(dr);
                            _MobilePrintAdmin._IsNew = false;
                        }
                    }
                    cmd.Connection.Close();
                }
            }
            return _MobilePrintAdmin;
        }
    }
}
