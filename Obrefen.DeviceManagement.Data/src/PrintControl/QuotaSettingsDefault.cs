using System;
using Obrefen.DeviceManagement.Data;
using System.Data.Common;
using System.Data;
using System.Text;

namespace Obrefen.DeviceManagement.Data.PrintControl
{
    #region "QuotaSettingsDefault"
	///<Summary>
	/// Defines object type for the dbo.QuotaSettingsDefault DataBase Table.
	///</Summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract(Name = "_DataQuotaSettingsDefault")]
    public class QuotaSettingsDefault : IQuotaSettingsDefault
    {
        #region "PROPERTIES"
        /// <summary>
        /// Once true, this flag stays true: setters only OR into it, and nothing in this class
        /// clears it, not even a successful Save.
        /// </summary>
        protected bool _Changed = false;

        protected bool _IsNew = true;
        protected Guid _ItemID;
        /// <summary>
        /// SetFromDataReader overwrites these only for non-NULL columns, so -1 survives for a NULL
        /// column or when no row was found.
        /// </summary>
        protected int _AllocationMode = -1;
        protected bool _TotalImpressionsSpecified;
        protected bool _ColorImpressionsSpecified;
        protected bool _BudgetSpecified;
        protected int _TotalImpressions = -1;
        protected int _ColorImpressions = -1;
        protected double _Budget = -1;
        protected int _RollOverPercentage = -1;
        protected int _ItemType = -1;
        protected DateTime _DateModified;
        protected Guid _ModifiedBy;
        protected DateTime _DateInserted;
        protected DateTime _CycleStartDate;
        protected bool _NotExportQuotaDataToXSM = false;
        protected int _QuotasInclusions; 

        #endregion

        #region "CONTRUCTOR"
      
        /// <summary>
        /// _Changed starts false, so Save does nothing until some setter receives a different
        /// value.
        /// </summary>
        public QuotaSettingsDefault()
        {
            
        }

        //Directly load the specified ItemType
        public QuotaSettingsDefault(int itemtype)
        {
            // _ItemType is set before loading because the lookup is keyed on it; writing the field
            // directly leaves _Changed false.
            this._ItemType = itemtype;
            LoadFromDB();
        }
        #endregion

        #region "GETTER/SETTER"
        [System.Runtime.Serialization.DataMemberAttribute()]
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

            [System.Runtime.Serialization.DataMemberAttribute()]
		public virtual System.Guid ItemID {
			get {
				return this._ItemID;
			}
			set {
				// Equals against the current value, OR'ed into the flag, so changing and then
				// restoring a value still counts as changed.
				this._Changed = (this._Changed || (_ItemID.Equals(value) != true));
				this._ItemID = value;
			}
		}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual System.Int32 AllocationMode
        {
            get
            {
                return this._AllocationMode;
            }
            set
            {
                this._Changed = (this._Changed || (_AllocationMode.Equals(value) != true));
                this._AllocationMode = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual System.Boolean TotalImpressionsSpecified
        {
            get
            {
                return this._TotalImpressionsSpecified;
            }
            set
            {
                this._Changed = (this._Changed || (_TotalImpressionsSpecified.Equals(value) != true));
                this._TotalImpressionsSpecified = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual System.Boolean ColorImpressionsSpecified
        {
            get
            {
                return this._ColorImpressionsSpecified;
            }
            set
            {
                this._Changed = (this._Changed || (_ColorImpressionsSpecified.Equals(value) != true));
                this._ColorImpressionsSpecified = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual System.Boolean BudgetSpecified
        {
            get
            {
                return this._BudgetSpecified;
            }
            set
            {
                this._Changed = (this._Changed || (_BudgetSpecified.Equals(value) != true));
                this._BudgetSpecified = value;
            }
        }

            [System.Runtime.Serialization.DataMemberAttribute()]
		public virtual System.Int32 TotalImpressions {
			get {
				return this._TotalImpressions;
			}
			set {
				this._Changed = (this._Changed || (_TotalImpressions.Equals(value) != true));
				this._TotalImpressions = value;
			}
		}

            [System.Runtime.Serialization.DataMemberAttribute()]
		public virtual System.Int32 ColorImpressions {
			get {
				return this._ColorImpressions;
			}
			set {
				this._Changed = (this._Changed || (_ColorImpressions.Equals(value) != true));
				this._ColorImpressions = value;
			}
		}

            [System.Runtime.Serialization.DataMemberAttribute()]
		public virtual System.Double Budget {
			get {
				return this._Budget;
			}
			set {
				this._Changed = (this._Changed || (_Budget.Equals(value) != true));
				this._Budget = value;
			}
		}

            [System.Runtime.Serialization.DataMemberAttribute()]
		public virtual System.Int32 RollOverPercentage {
			get {
				return this._RollOverPercentage;
			}
			set {
				this._Changed = (this._Changed || (_RollOverPercentage.Equals(value) != true));
				this._RollOverPercentage = value;
			}
		}

            [System.Runtime.Serialization.DataMemberAttribute()]
		public virtual System.Int32 ItemType {
			get {
				return this._ItemType;
			}
			set {
				this._Changed = (this._Changed || (_ItemType.Equals(value) != true));
				this._ItemType = value;
			}
		}

            [System.Runtime.Serialization.DataMemberAttribute()]
		public virtual System.DateTime DateModified {
			get {
				return this._DateModified;
			}
			set {
				this._Changed = (this._Changed || (_DateModified.Equals(value) != true));
				this._DateModified = value;
			}
		}

            [System.Runtime.Serialization.DataMemberAttribute()]
		public virtual System.Guid ModifiedBy {
			get {
				return this._ModifiedBy;
			}
			set {
				this._Changed = (this._Changed || (_ModifiedBy.Equals(value) != true));
				this._ModifiedBy = value;
			}
		}

            [System.Runtime.Serialization.DataMemberAttribute()]
		public virtual System.DateTime DateInserted {
			get {
				return this._DateInserted;
			}
			set {
				this._Changed = (this._Changed || (_DateInserted.Equals(value) != true));
				this._DateInserted = value;
			}
		}

            [System.Runtime.Serialization.DataMemberAttribute()]
		public virtual System.DateTime CycleStartDate {
			get {
				return this._CycleStartDate;
			}
			set {
				this._Changed = (this._Changed || (_CycleStartDate.Equals(value) != true));
				// Stored as UTC; a value of Kind Local or Unspecified that differs from the current
				// value is converted using the machine's offset, and an equal value is kept as is.
				// Change detection compares the value as passed, before that
				// conversion. Values loaded from the database go straight to the field and skip
				// the conversion.
				this._CycleStartDate = _CycleStartDate.Equals(value) ? value : value.ToUniversalTime();
			}
		}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual System.Boolean NotExportQuotaDataToXSM
        {
            get
            {
                return this._NotExportQuotaDataToXSM;
            }
            set
            {
                this._Changed = (this._Changed || (_NotExportQuotaDataToXSM.Equals(value) != true));
                this._NotExportQuotaDataToXSM = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual System.Int32 QuotasInclusions
        {
            get
            {
                return this._QuotasInclusions;
            }
            set
            {
                this._Changed = (this._Changed || (_QuotasInclusions.Equals(value) != true));
                this._QuotasInclusions = value;
            }
        }
        #endregion

        #region "LoadFromDB"
        // Uses the Primary Key to load a specific Identity that has been previously saved in the DataBase.
		protected virtual void LoadFromDB() {
			// GetByIdentity never returns null. With no matching row, temp has IsNew true, the
			// requested ItemType, and every other field at its default, and those defaults are
			// copied in here. _Changed is not copied, so this object's flag keeps its own value.
			QuotaSettingsDefault temp = GetByIdentity(this._ItemType);
            _IsNew = temp.IsNew;
			_ItemID = temp.ItemID;
            _AllocationMode = temp.AllocationMode;
            _TotalImpressionsSpecified = temp.TotalImpressionsSpecified;
            _ColorImpressionsSpecified = temp.ColorImpressionsSpecified;
            _BudgetSpecified = temp.BudgetSpecified;
            _TotalImpressions = temp.TotalImpressions;
			_ColorImpressions = temp.ColorImpressions;
			_Budget = temp.Budget;
			_RollOverPercentage = temp.RollOverPercentage;
			_ItemType = temp.ItemType;
			_DateModified = temp.DateModified;
			_ModifiedBy = temp.ModifiedBy;
			_DateInserted = temp.DateInserted;
			_CycleStartDate = temp.CycleStartDate;
            _NotExportQuotaDataToXSM = temp.NotExportQuotaDataToXSM;
            _QuotasInclusions = temp.QuotasInclusions;
		}
		#endregion

        #region "SetFromDataReader"
		/// <summary>
		/// Internal method to avoid code replication.  It takes a IDataReader and sets the values contained with
		/// the Query Order, that is:  ItemID, AllocationMode, TotalImpressionsSpecified, ColorImpressionsSpecified,BudgetSpecified,TotalImpressions,ColorImpressions,Budget,RollOverPercentage,ItemType,DateModified,ModifiedBy,DateInserted,CycleStartDate,NotExportQuotaDataToXSM,QuotasInclusions
		///</summary>
		///<returns>QuotaSettingsDefault</returns>
		protected internal static QuotaSettingsDefault SetFromDataReader(IDataReader dr) {
			// Columns are read by name, so the column order returned by "select *" does not
			// matter. Each cast is an unboxing cast, so the provider must return exactly that CLR
			// type; for example, a decimal Budget column would throw InvalidCastException.
			QuotaSettingsDefault item = new QuotaSettingsDefault();
				if (dr["ItemID"] != System.DBNull.Value)
				{
					item._ItemID = (System.Guid)dr["ItemID"];
				}
				if (dr["AllocationMode"] != System.DBNull.Value)
				{
					item._AllocationMode = (System.Int32)dr["AllocationMode"];
				}
				if(dr["TotalImpressionsSpecified"] != System.DBNull.Value)
				{
					item._TotalImpressionsSpecified = (System.Boolean)dr["TotalImpressionsSpecified"];
				}
				if (dr["ColorImpressionsSpecified"] != System.DBNull.Value)
				{
					item._ColorImpressionsSpecified = (System.Boolean)dr["ColorImpressionsSpecified"];
				}
				if (dr["BudgetSpecified"] != System.DBNull.Value)
				{
					item._BudgetSpecified = (System.Boolean)dr["BudgetSpecified"];
				}
				if (dr["TotalImpressions"] != System.DBNull.Value)
				{
					item._TotalImpressions = (System.Int32)dr["TotalImpressions"];
				}
				if (dr["ColorImpressions"] != System.DBNull.Value)
				{
					item._ColorImpressions = (System.Int32)dr["ColorImpressions"];
				}
				if (dr["Budget"] != System.DBNull.Value)
				{
					item._Budget = (System.Double)dr["Budget"];
				}
				if (dr["RollOverPercentage"] != System.DBNull.Value)
				{
					item._RollOverPercentage = (System.Int32)dr["RollOverPercentage"];
				}
				if (dr["ItemType"] != System.DBNull.Value)
				{
					item._ItemType = (System.Int32)dr["ItemType"];
				}
				if (dr["DateModified"] != System.DBNull.Value)
				{
					item._DateModified = (System.DateTime)dr["DateModified"];
				}
				if (dr["ModifiedBy"] != System.DBNull.Value)
				{
					item._ModifiedBy = (System.Guid)dr["ModifiedBy"];
				}
				if (dr["DateInserted"] != System.DBNull.Value)
				{
					item._DateInserted = (System.DateTime)dr["DateInserted"];
				}
				if (dr["CycleStartDate"] != System.DBNull.Value)
				{
					item._CycleStartDate = (System.DateTime)dr["CycleStartDate"];
				}
                if (dr["NotExportQuotaDataToXSM"] != System.DBNull.Value)
                {
                    item._NotExportQuotaDataToXSM = (System.Boolean)dr["NotExportQuotaDataToXSM"];
                }
                if (dr["QuotasInclusions"] != System.DBNull.Value)
                {
                    item._QuotasInclusions = (System.Int32)dr["QuotasInclusions"];
                }
            return item;
		}
		#endregion

        #region "Save"
        public virtual void Save() {
			// IsNew is not consulted; whether a row is inserted or updated is decided when the SQL
			// runs.
			if (this._Changed) {
                SaveToDB(this);
			}
		}


		/// <summary>
		/// Class method to save changes made to the passed data object.  If
		/// the record identity is not already present in database, the records will be
		/// added. If already there, the records will be updated
		///
		/// </summary>
		/// <param name="quotasettingsdefault"> A QuotaSettingsDefault object</param>
		protected internal static void SaveToDB(QuotaSettingsDefault quotasettingsdefault)
		{
            DbProviderFactory f = DBManager.Instance.ProviderFactory;
            bool itemTypeExists = false;
            string strConn = DBManager.Instance.ConnectionString;

            // The provider is identified by the factory's type name. SQL Server Compact cannot run
            // the IF ... ELSE batch built below, so on that provider existence is checked with a
            // separate query first.
            if (f.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                using (IDbConnection conn = f.CreateConnection())
                {
                    conn.ConnectionString = strConn;
                    using (IDbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "select COUNT(ItemType) As CNT from [PrintControlQuotaSettingsDefault] where ItemType = @ItemType";
                        cmd.CommandType = CommandType.Text;
                        IDbDataParameter param = cmd.CreateParameter(); param.ParameterName = "@ItemType"; param.Value = quotasettingsdefault.ItemType; cmd.Parameters.Add(param);
                        cmd.Connection.Open();
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // COUNT yields a single row, so at most one iteration matters; any
                                // count above zero selects the UPDATE.
                                if (Convert.ToInt32(reader["CNT"]) > 0)
                                {
                                    itemTypeExists = true;
                                    break;
                                }
                            }

                        }
                        cmd.Connection.Close();

                    }
                }
            }

            StringBuilder sbInsert = new StringBuilder();
            StringBuilder sbUpdate = new StringBuilder();
            StringBuilder sbSQLScript = new StringBuilder();
            
            //Insert command
            sbInsert.AppendLine("INSERT INTO [PrintControlQuotaSettingsDefault] (");
            sbInsert.AppendLine("ItemID,");
            sbInsert.AppendLine("AllocationMode,");
            sbInsert.AppendLine("TotalImpressionsSpecified,");
            sbInsert.AppendLine("ColorImpressionsSpecified,");
            sbInsert.AppendLine("BudgetSpecified,");
            sbInsert.AppendLine("TotalImpressions,");
            sbInsert.AppendLine("ColorImpressions,");
            sbInsert.AppendLine("Budget,");
            sbInsert.AppendLine("RollOverPercentage,");
            sbInsert.AppendLine("ItemType,");
            sbInsert.AppendLine("DateModified,");
            sbInsert.AppendLine("ModifiedBy,");
            sbInsert.AppendLine("DateInserted,");
            sbInsert.AppendLine("CycleStartDate,");
            sbInsert.AppendLine("NotExportQuotaDataToXSM,");
            sbInsert.AppendLine("QuotasInclusions");
            sbInsert.AppendLine(") values (");
            sbInsert.AppendLine("@ItemID,");
            sbInsert.AppendLine("@AllocationMode,");
            sbInsert.AppendLine("@TotalImpressionsSpecified,");
            sbInsert.AppendLine("@ColorImpressionsSpecified,");
            sbInsert.AppendLine("@BudgetSpecified,");
            sbInsert.AppendLine("@TotalImpressions,");
            sbInsert.AppendLine("@ColorImpressions,");
            sbInsert.AppendLine("@Budget,");
            sbInsert.AppendLine("@RollOverPercentage,");
            sbInsert.AppendLine("@ItemType,");
            sbInsert.AppendLine("@DateModified,");
            sbInsert.AppendLine("@ModifiedBy,");
            sbInsert.AppendLine("@DateInserted,");
            sbInsert.AppendLine("@CycleStartDate,");
            sbInsert.AppendLine("@NotExportQuotaDataToXSM,");
            sbInsert.AppendLine("@QuotasInclusions");
            sbInsert.AppendLine(")");
            //Update command
            sbUpdate.AppendLine("UPDATE [PrintControlQuotaSettingsDefault] SET ");
            // The UPDATE also rewrites ItemID with the object's value, replacing whatever ItemID
            // the stored row had.
            sbUpdate.AppendLine("ItemID = @ItemID,");
            sbUpdate.AppendLine("AllocationMode = @AllocationMode,");
            sbUpdate.AppendLine("TotalImpressionsSpecified = @TotalImpressionsSpecified,");
            sbUpdate.AppendLine("ColorImpressionsSpecified = @ColorImpressionsSpecified,");
            sbUpdate.AppendLine("BudgetSpecified = @BudgetSpecified,");
            sbUpdate.AppendLine("TotalImpressions = @TotalImpressions,");
            sbUpdate.AppendLine("ColorImpressions = @ColorImpressions,");
            sbUpdate.AppendLine("Budget = @Budget,");
            sbUpdate.AppendLine("RollOverPercentage = @RollOverPercentage,");
            // ItemType is set to the same value the WHERE clause matches, so it is effectively
            // unchanged.
            sbUpdate.AppendLine("ItemType = @ItemType,");
            sbUpdate.AppendLine("DateModified = @DateModified,");
            sbUpdate.AppendLine("ModifiedBy = @ModifiedBy,");
            sbUpdate.AppendLine("DateInserted = @DateInserted,");
            sbUpdate.AppendLine("CycleStartDate = @CycleStartDate,");
            sbUpdate.AppendLine("NotExportQuotaDataToXSM = @NotExportQuotaDataToXSM,");
            sbUpdate.AppendLine("QuotasInclusions = @QuotasInclusions");
            //WHERE
            sbUpdate.AppendLine("WHERE");
            // ItemType is the key for this table; every row with this ItemType is updated.
            sbUpdate.AppendLine("ItemType = @ItemType");

            if (f.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                if (itemTypeExists)
                    sbSQLScript.AppendLine(sbUpdate.ToString());
                else
                    sbSQLScript.AppendLine(sbInsert.ToString());
            }
            else
            {
                // On SQL Server the existence test and the write run in one batch. Both reuse
                // @ItemType, so the single parameter serves both.
                sbSQLScript.AppendLine("if not exists(select ItemType from [PrintControlQuotaSettingsDefault] where ItemType = @ItemType)");
                sbSQLScript.AppendLine("BEGIN");
                sbSQLScript.AppendLine(sbInsert.ToString());
                sbSQLScript.AppendLine("END");
                sbSQLScript.AppendLine("ELSE");
                sbSQLScript.AppendLine("BEGIN");
                sbSQLScript.AppendLine(sbUpdate.ToString());
                sbSQLScript.AppendLine("END");
            }
            // The script in SQLScript, as returned by SecurityCommonDMData.FormatString, is what
            // gets executed.
            string SQLScript = "";
            SecurityCommonDMData.FormatString(out SQLScript,sbSQLScript.ToString(), true);
            
            using (IDbConnection conn = f.CreateConnection())
			{
				conn.ConnectionString = strConn;
				using(IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = SQLScript;
					cmd.CommandType = CommandType.Text;
					// All sixteen parameters are always added because both the INSERT and the
					// UPDATE text reference every one of them.
					IDbDataParameter param = cmd.CreateParameter();  param.ParameterName = "@ItemID"; param.Value = quotasettingsdefault.ItemID; cmd.Parameters.Add(param);
					param = cmd.CreateParameter();  param.ParameterName = "@AllocationMode"; param.Value = quotasettingsdefault.AllocationMode; cmd.Parameters.Add(param);
					param = cmd.CreateParameter(); param.ParameterName = "@TotalImpressionsSpecified"; param.Value = quotasettingsdefault.TotalImpressionsSpecified; cmd.Parameters.Add(param);
                    param = cmd.CreateParameter(); param.ParameterName = "@ColorImpressionsSpecified"; param.Value = quotasettingsdefault.ColorImpressionsSpecified; cmd.Parameters.Add(param);
                    param = cmd.CreateParameter(); param.ParameterName = "@BudgetSpecified"; param.Value = quotasettingsdefault.BudgetSpecified; cmd.Parameters.Add(param);
                    param = cmd.CreateParameter();  param.ParameterName = "@TotalImpressions"; param.Value = quotasettingsdefault.TotalImpressions; cmd.Parameters.Add(param);
					param = cmd.CreateParameter();  param.ParameterName = "@ColorImpressions"; param.Value = quotasettingsdefault.ColorImpressions; cmd.Parameters.Add(param);
					// Budget and the impression limits are written as-is, including -1; whether
					// each is in use is stored separately in the *Specified columns.
					param = cmd.CreateParameter();  param.ParameterName = "@Budget"; param.Value = quotasettingsdefault.Budget; cmd.Parameters.Add(param);
					param = cmd.CreateParameter();  param.ParameterName = "@RollOverPercentage"; param.Value = quotasettingsdefault.RollOverPercentage; cmd.Parameters.Add(param);
					param = cmd.CreateParameter();  param.ParameterName = "@ItemType"; param.Value = quotasettingsdefault.ItemType; cmd.Parameters.Add(param);
					// A default DateTime (year 1) is below SqlDateTime.MinValue, the lowest
					// datetime SQL Server accepts, so it is clamped to that minimum. When the row
					// is read back, the value is SqlDateTime.MinValue rather than
					// default(DateTime), so comparisons against default fail after a round trip.
					param = cmd.CreateParameter();  param.ParameterName = "@DateModified"; param.Value = (quotasettingsdefault.DateModified <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : quotasettingsdefault.DateModified; cmd.Parameters.Add(param);
					param = cmd.CreateParameter();  param.ParameterName = "@ModifiedBy"; param.Value = quotasettingsdefault.ModifiedBy; cmd.Parameters.Add(param);
					param = cmd.CreateParameter();  param.ParameterName = "@DateInserted"; param.Value = (quotasettingsdefault.DateInserted <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : quotasettingsdefault.DateInserted; cmd.Parameters.Add(param);
					param = cmd.CreateParameter();  param.ParameterName = "@CycleStartDate"; param.Value = (quotasettingsdefault.CycleStartDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : quotasettingsdefault.CycleStartDate; cmd.Parameters.Add(param);
                    param = cmd.CreateParameter(); param.ParameterName = "@NotExportQuotaDataToXSM"; param.Value = quotasettingsdefault.NotExportQuotaDataToXSM; cmd.Parameters.Add(param);
                    param = cmd.CreateParameter(); param.ParameterName = "@QuotasInclusions"; param.Value = quotasettingsdefault.QuotasInclusions; cmd.Parameters.Add(param);
                    cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();

				}
			}
		} 
        #endregion

        #region "GetByIdentity"
        /// <summary>
        /// Never returns null. When no row matches, the result has IsNew true and all defaults.
        /// Because ItemType is set through its property, _Changed is true whenever itemtype differs
        /// from -1, so calling Save on that result inserts a row of defaults.
        /// </summary>
        public static QuotaSettingsDefault GetByIdentity(int itemtype)
        {
            DbProviderFactory f = DBManager.Instance.ProviderFactory;
            string strConn = DBManager.Instance.ConnectionString;
            QuotaSettingsDefault item = new QuotaSettingsDefault();
            item.ItemType = itemtype;
            using (IDbConnection conn = f.CreateConnection())
            {
                conn.ConnectionString = strConn;
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "select * from [PrintControlQuotaSettingsDefault] where ItemType= @ItemType";
                    cmd.CommandType = CommandType.Text;

                    IDbDataParameter param = cmd.CreateParameter();
                    param.ParameterName = "@ItemType";
                    param.Value = itemtype;
                    cmd.Parameters.Add(param);

                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {

                        // If several rows share the ItemType, the last one read wins.
                        while (reader.Read())
                        {
                            // The item is replaced by a fresh object whose _Changed is false, so a
                            // loaded record is saved only after a setter changes something.
                            item = SetFromDataReader(reader);
                            // IsNew becomes false only when a row was actually found.
                            item._IsNew = false;
                        }
                    }
                    cmd.Connection.Close();

                }
            }
            return item;
        }
        #endregion
    }
	#endregion
}
