using System;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib.ConfigurationSet 
{
    /// <summary>
    /// One row of the Supplies table, loaded by id, listed by printer, and written back with a
    /// single insert-or-update batch.
    /// </summary>
    public class Supplies : ConfigSetBase, ISupplies
    {
        /// <summary>
        /// Set by any property setter whose value differs from the stored one; Save writes nothing
        /// while it is false.
        /// </summary>
        protected bool _Changed;
                /// <summary>
                /// -1 marks an id not yet assigned by the database, so the first save takes the
                /// insert branch.
                /// </summary>
                protected int _s_SuppliesID = -1; 
        protected int _s_PrinterID = -1; 
        protected System.DateTime _s_CollectedAt = new System.DateTime();
        protected bool _s_ASRSend = false; 
        protected bool _s_ASRSent = false; 
        protected int _s_prtMarkerSuppliesIndex = -1; 
        protected int _s_prtMarkerSuppliesMarkerIndex = -1; 
        protected int _s_prtMarkerSuppliesColorantIndex = -1; 
        protected int _s_prtMarkersSuppliesClass = -1; 
        protected int _s_prtMarkerSuppliesType = -1; 
        protected string _s_prtMarkersSuppliesDescription = "";
        protected int _s_prtMarkersSuppliesSupplyUnit = -1; 
        protected long _s_prtMarkersSuppliesMaxCapacity = -1L; 
        protected long _s_prtMarkersSuppliesLevel = -1L; 
        protected int _s_prtMarkersSuppliesNormalizedIndex = -1; 
        protected string _s_TonerSerialNumber = "";
                 /// <summary>
                 /// Read once per instance, when the object is constructed.
                 /// </summary>
                 protected string _ConnectionString = Common.getDSN();

        public Supplies()
        {
        }

        /// <summary>
        /// Loads at once; if no row has this id, every field except the id keeps its default.
        /// </summary>
        public Supplies(int id)
        {
            _s_SuppliesID = id;
            LoadFromDB();
        }
                public virtual int s_SuppliesID {
			get {
				return _s_SuppliesID;
			}
			set {
				// Once true, the flag stays true even if the value is set back to the original.
				_Changed = _Changed || !value.Equals(_s_SuppliesID);
				_s_SuppliesID = value;
			}
		}
        public virtual int s_PrinterID {
			get {
				return _s_PrinterID;
			}
			set {
				_Changed = _Changed || !value.Equals(_s_PrinterID);
				_s_PrinterID = value;
			}
		}
        public virtual System.DateTime s_CollectedAt {
			get {
				return _s_CollectedAt;
			}
			set {
				_Changed = _Changed || !value.Equals(_s_CollectedAt);
				_s_CollectedAt = value;
			}
		}
        public virtual bool s_ASRSend {
			get {
				return _s_ASRSend;
			}
			set {
				_Changed = _Changed || !value.Equals(_s_ASRSend);
				_s_ASRSend = value;
			}
		}
        public virtual bool s_ASRSent {
			get {
				return _s_ASRSent;
			}
			set {
				_Changed = _Changed || !value.Equals(_s_ASRSent);
				_s_ASRSent = value;
			}
		}
        public virtual int s_prtMarkerSuppliesIndex {
			get {
				return _s_prtMarkerSuppliesIndex;
			}
			set {
				_Changed = _Changed || !value.Equals(_s_prtMarkerSuppliesIndex);
				_s_prtMarkerSuppliesIndex = value;
			}
		}
        public virtual int s_prtMarkerSuppliesMarkerIndex {
			get {
				return _s_prtMarkerSuppliesMarkerIndex;
			}
			set {
				_Changed = _Changed || !value.Equals(_s_prtMarkerSuppliesMarkerIndex);
				_s_prtMarkerSuppliesMarkerIndex = value;
			}
		}
        public virtual int s_prtMarkerSuppliesColorantIndex {
			get {
				return _s_prtMarkerSuppliesColorantIndex;
			}
			set {
				_Changed = _Changed || !value.Equals(_s_prtMarkerSuppliesColorantIndex);
				_s_prtMarkerSuppliesColorantIndex = value;
			}
		}
        public virtual int s_prtMarkersSuppliesClass {
			get {
				return _s_prtMarkersSuppliesClass;
			}
			set {
				_Changed = _Changed || !value.Equals(_s_prtMarkersSuppliesClass);
				_s_prtMarkersSuppliesClass = value;
			}
		}
        public virtual int s_prtMarkerSuppliesType {
			get {
				return _s_prtMarkerSuppliesType;
			}
			set {
				_Changed = _Changed || !value.Equals(_s_prtMarkerSuppliesType);
				_s_prtMarkerSuppliesType = value;
			}
		}
        public virtual string s_prtMarkersSuppliesDescription {
			get {
				return _s_prtMarkersSuppliesDescription;
			}
			set {
				// Throws NullReferenceException when null is assigned, because Equals is called on
				// the new value.
				_Changed = _Changed || !value.Equals(_s_prtMarkersSuppliesDescription);
				_s_prtMarkersSuppliesDescription = value;
			}
		}
        public virtual int s_prtMarkersSuppliesSupplyUnit {
			get {
				return _s_prtMarkersSuppliesSupplyUnit;
			}
			set {
				_Changed = _Changed || !value.Equals(_s_prtMarkersSuppliesSupplyUnit);
				_s_prtMarkersSuppliesSupplyUnit = value;
			}
		}
        public virtual long s_prtMarkersSuppliesMaxCapacity {
			get {
				return _s_prtMarkersSuppliesMaxCapacity;
			}
			set {
				_Changed = _Changed || !value.Equals(_s_prtMarkersSuppliesMaxCapacity);
				_s_prtMarkersSuppliesMaxCapacity = value;
			}
		}
        public virtual long s_prtMarkersSuppliesLevel {
			get {
				return _s_prtMarkersSuppliesLevel;
			}
			set {
				_Changed = _Changed || !value.Equals(_s_prtMarkersSuppliesLevel);
				_s_prtMarkersSuppliesLevel = value;
			}
		}
        public virtual int s_prtMarkersSuppliesNormalizedIndex {
			get {
				return _s_prtMarkersSuppliesNormalizedIndex;
			}
			set {
				_Changed = _Changed || !value.Equals(_s_prtMarkersSuppliesNormalizedIndex);
				_s_prtMarkersSuppliesNormalizedIndex = value;
			}
		}
        public virtual string s_TonerSerialNumber {
			get {
				return _s_TonerSerialNumber;
			}
			set {
				// Same as the description setter: assigning null throws before the field is
				// changed.
				_Changed = _Changed || !value.Equals(_s_TonerSerialNumber);
				_s_TonerSerialNumber = value;
			}
		}
        
                 // LoadFromDB
        protected virtual void LoadFromDB()
        {
            // The connection is not wrapped in its own using block; it is closed explicitly below,
            // so an exception before that point leaves it open until it is collected.
            using (SqlCommand cmd = new SqlCommand(@"select * from Supplies where s_SuppliesID = @s_SuppliesID", new SqlConnection(_ConnectionString)))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@s_SuppliesID", SqlDbType.Int).Value = _s_SuppliesID;
                cmd.Connection.Open();

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // Only the first row is read; the id is expected to match at most one row.
                    if (dr.Read())
                        SetFromDataReader(dr);
                }
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Columns holding NULL leave the current field value in place, so a new instance keeps -1,
        /// false or an empty string for them. Each cast must match the column's SQL type exactly
        /// (int, bigint, bit, datetime), or an InvalidCastException is thrown. Returns this so
        /// callers can create and fill an instance in one expression.
        /// </summary>
        protected virtual Supplies SetFromDataReader(SqlDataReader dr)
        {
                if (!(dr["s_SuppliesID"] == DBNull.Value))
            	_s_SuppliesID = (int)dr["s_SuppliesID"];
                if (!(dr["s_PrinterID"] == DBNull.Value))
            	_s_PrinterID = (int)dr["s_PrinterID"];
                if (!(dr["s_CollectedAt"] == DBNull.Value))
            	_s_CollectedAt = (DateTime)dr["s_CollectedAt"];
                if (!(dr["s_ASRSend"] == DBNull.Value))
            	_s_ASRSend = (Boolean)dr["s_ASRSend"];
                if (!(dr["s_ASRSent"] == DBNull.Value))
            	_s_ASRSent = (Boolean)dr["s_ASRSent"];
                if (!(dr["s_prtMarkerSuppliesIndex"] == DBNull.Value))
            	_s_prtMarkerSuppliesIndex = (int)dr["s_prtMarkerSuppliesIndex"];
                if (!(dr["s_prtMarkerSuppliesMarkerIndex"] == DBNull.Value))
            	_s_prtMarkerSuppliesMarkerIndex = (int)dr["s_prtMarkerSuppliesMarkerIndex"];
                if (!(dr["s_prtMarkerSuppliesColorantIndex"] == DBNull.Value))
            	_s_prtMarkerSuppliesColorantIndex = (int)dr["s_prtMarkerSuppliesColorantIndex"];
                if (!(dr["s_prtMarkersSuppliesClass"] == DBNull.Value))
            	_s_prtMarkersSuppliesClass = (int)dr["s_prtMarkersSuppliesClass"];
                if (!(dr["s_prtMarkerSuppliesType"] == DBNull.Value))
            	_s_prtMarkerSuppliesType = (int)dr["s_prtMarkerSuppliesType"];
                if (!(dr["s_prtMarkersSuppliesDescription"] == DBNull.Value))
            	_s_prtMarkersSuppliesDescription = dr["s_prtMarkersSuppliesDescription"].ToString();
                if (!(dr["s_prtMarkersSuppliesSupplyUnit"] == DBNull.Value))
            	_s_prtMarkersSuppliesSupplyUnit = (int)dr["s_prtMarkersSuppliesSupplyUnit"];
                if (!(dr["s_prtMarkersSuppliesMaxCapacity"] == DBNull.Value))
            	_s_prtMarkersSuppliesMaxCapacity = (long)dr["s_prtMarkersSuppliesMaxCapacity"];
                if (!(dr["s_prtMarkersSuppliesLevel"] == DBNull.Value))
            	_s_prtMarkersSuppliesLevel = (long)dr["s_prtMarkersSuppliesLevel"];
                if (!(dr["s_prtMarkersSuppliesNormalizedIndex"] == DBNull.Value))
            	_s_prtMarkersSuppliesNormalizedIndex = (int)dr["s_prtMarkersSuppliesNormalizedIndex"];
                if (!(dr["s_TonerSerialNumber"] == DBNull.Value))
            	_s_TonerSerialNumber = dr["s_TonerSerialNumber"].ToString();
            return this;
        }

                 // Save
        public virtual void Save()
        {
            // Objects that were loaded or built but never modified cost no round trip.
            if (this._Changed)
            {
                SaveToDB();
            }
        }

                 // SaveToDB
        protected virtual void SaveToDB()
        {
        		System.Text.StringBuilder SQL = new System.Text.StringBuilder();
// The existence check and the write run as separate statements; two concurrent saves of a new row
// can both take the insert branch.
SQL.AppendLine("if not exists(select s_SuppliesID from dbo.Supplies where s_SuppliesID = @s_SuppliesID)");
SQL.AppendLine("BEGIN");
// The id is left out of the insert because the database generates it; it is read back through the
// final select.
SQL.AppendLine("  INSERT INTO dbo.Supplies (");
SQL.AppendLine("s_PrinterID,");
SQL.AppendLine("s_CollectedAt,");
SQL.AppendLine("s_ASRSend,");
SQL.AppendLine("s_ASRSent,");
SQL.AppendLine("s_prtMarkerSuppliesIndex,");
SQL.AppendLine("s_prtMarkerSuppliesMarkerIndex,");
SQL.AppendLine("s_prtMarkerSuppliesColorantIndex,");
SQL.AppendLine("s_prtMarkersSuppliesClass,");
SQL.AppendLine("s_prtMarkerSuppliesType,");
SQL.AppendLine("s_prtMarkersSuppliesDescription,");
SQL.AppendLine("s_prtMarkersSuppliesSupplyUnit,");
SQL.AppendLine("s_prtMarkersSuppliesMaxCapacity,");
SQL.AppendLine("s_prtMarkersSuppliesLevel,");
SQL.AppendLine("s_prtMarkersSuppliesNormalizedIndex,");
SQL.AppendLine("s_TonerSerialNumber");
SQL.AppendLine(") values (");
SQL.AppendLine("@s_PrinterID,");
SQL.AppendLine("@s_CollectedAt,");
SQL.AppendLine("@s_ASRSend,");
SQL.AppendLine("@s_ASRSent,");
SQL.AppendLine("@s_prtMarkerSuppliesIndex,");
SQL.AppendLine("@s_prtMarkerSuppliesMarkerIndex,");
SQL.AppendLine("@s_prtMarkerSuppliesColorantIndex,");
SQL.AppendLine("@s_prtMarkersSuppliesClass,");
SQL.AppendLine("@s_prtMarkerSuppliesType,");
SQL.AppendLine("@s_prtMarkersSuppliesDescription,");
SQL.AppendLine("@s_prtMarkersSuppliesSupplyUnit,");
SQL.AppendLine("@s_prtMarkersSuppliesMaxCapacity,");
SQL.AppendLine("@s_prtMarkersSuppliesLevel,");
SQL.AppendLine("@s_prtMarkersSuppliesNormalizedIndex,");
SQL.AppendLine("@s_TonerSerialNumber");
SQL.AppendLine(")");
SQL.AppendLine("END");
SQL.AppendLine("ELSE");
SQL.AppendLine("BEGIN");
SQL.AppendLine("UPDATE dbo.Supplies SET ");
SQL.AppendLine("s_PrinterID = @s_PrinterID,");
SQL.AppendLine("s_CollectedAt = @s_CollectedAt,");
SQL.AppendLine("s_ASRSend = @s_ASRSend,");
SQL.AppendLine("s_ASRSent = @s_ASRSent,");
SQL.AppendLine("s_prtMarkerSuppliesIndex = @s_prtMarkerSuppliesIndex,");
SQL.AppendLine("s_prtMarkerSuppliesMarkerIndex = @s_prtMarkerSuppliesMarkerIndex,");
SQL.AppendLine("s_prtMarkerSuppliesColorantIndex = @s_prtMarkerSuppliesColorantIndex,");
SQL.AppendLine("s_prtMarkersSuppliesClass = @s_prtMarkersSuppliesClass,");
SQL.AppendLine("s_prtMarkerSuppliesType = @s_prtMarkerSuppliesType,");
SQL.AppendLine("s_prtMarkersSuppliesDescription = @s_prtMarkersSuppliesDescription,");
SQL.AppendLine("s_prtMarkersSuppliesSupplyUnit = @s_prtMarkersSuppliesSupplyUnit,");
SQL.AppendLine("s_prtMarkersSuppliesMaxCapacity = @s_prtMarkersSuppliesMaxCapacity,");
SQL.AppendLine("s_prtMarkersSuppliesLevel = @s_prtMarkersSuppliesLevel,");
SQL.AppendLine("s_prtMarkersSuppliesNormalizedIndex = @s_prtMarkersSuppliesNormalizedIndex,");
SQL.AppendLine("s_TonerSerialNumber = @s_TonerSerialNumber");
SQL.AppendLine("WHERE");
SQL.AppendLine("	s_SuppliesID = @s_SuppliesID");
SQL.AppendLine("END");
// After an insert this returns the new identity value. After an update it returns whatever
// identity the session produced last, which may be NULL; the parsing step below relies on that.
SQL.AppendLine("Select @@Identity");
            string strSQL = "";
            // The batch text is passed through FormatString before it is executed; the values
            // themselves are still sent as parameters.
            MimeZo.SecurityProvider.SecurityCommonDb.FormatString(out strSQL, SQL.ToString(), true);

            using (SqlCommand cmd = new SqlCommand("" + strSQL + "", new SqlConnection(_ConnectionString)))
            {
                cmd.CommandType = CommandType.Text;
        	cmd.Parameters.Add("@s_SuppliesID", SqlDbType.Int).Value = _s_SuppliesID;
            	cmd.Parameters.Add("@s_PrinterID", SqlDbType.Int).Value = _s_PrinterID;
            	// SQL datetime cannot hold dates before 1753-01-01, so earlier values, including
            	// the default DateTime of year 1, are raised to that minimum instead of causing
            	// the command to fail.
            	cmd.Parameters.Add("@s_CollectedAt", SqlDbType.DateTime).Value = (_s_CollectedAt > System.Data.SqlTypes.SqlDateTime.MinValue.Value ? _s_CollectedAt : System.Data.SqlTypes.SqlDateTime.MinValue.Value);
            	cmd.Parameters.Add("@s_ASRSend", SqlDbType.Bit).Value = _s_ASRSend;
            	cmd.Parameters.Add("@s_ASRSent", SqlDbType.Bit).Value = _s_ASRSent;
            	cmd.Parameters.Add("@s_prtMarkerSuppliesIndex", SqlDbType.Int).Value = _s_prtMarkerSuppliesIndex;
            	cmd.Parameters.Add("@s_prtMarkerSuppliesMarkerIndex", SqlDbType.Int).Value = _s_prtMarkerSuppliesMarkerIndex;
            	cmd.Parameters.Add("@s_prtMarkerSuppliesColorantIndex", SqlDbType.Int).Value = _s_prtMarkerSuppliesColorantIndex;
            	cmd.Parameters.Add("@s_prtMarkersSuppliesClass", SqlDbType.Int).Value = _s_prtMarkersSuppliesClass;
            	cmd.Parameters.Add("@s_prtMarkerSuppliesType", SqlDbType.Int).Value = _s_prtMarkerSuppliesType;
            	// Strings are sent as NVarChar without an explicit size, so the size is taken from
            	// the value. A null string here would fail, but the setters never store null.
            	cmd.Parameters.Add("@s_prtMarkersSuppliesDescription", SqlDbType.NVarChar).Value = _s_prtMarkersSuppliesDescription;
            	cmd.Parameters.Add("@s_prtMarkersSuppliesSupplyUnit", SqlDbType.Int).Value = _s_prtMarkersSuppliesSupplyUnit;
            	cmd.Parameters.Add("@s_prtMarkersSuppliesMaxCapacity", SqlDbType.BigInt).Value = _s_prtMarkersSuppliesMaxCapacity;
            	cmd.Parameters.Add("@s_prtMarkersSuppliesLevel", SqlDbType.BigInt).Value = _s_prtMarkersSuppliesLevel;
            	cmd.Parameters.Add("@s_prtMarkersSuppliesNormalizedIndex", SqlDbType.Int).Value = _s_prtMarkersSuppliesNormalizedIndex;
            	cmd.Parameters.Add("@s_TonerSerialNumber", SqlDbType.NVarChar).Value = _s_TonerSerialNumber;

                cmd.Connection.Open();
                object RowID =  cmd.ExecuteScalar();
		// A NULL scalar comes back as DBNull, whose ToString is empty, so the id is kept after an
		// update. A non-empty result replaces the id.
		if(RowID.ToString().Length > 0) 
			_s_SuppliesID = Int32.Parse(RowID.ToString());

                // _Changed is not reset here, so a later Save writes the row again.
                cmd.Connection.Close();
            }
        }

                           /// <summary>
                           /// Returns an empty list when the printer has no rows. Each row gets its
                           /// own new instance with _Changed false.
                           /// </summary>
                           public static System.Collections.Generic.List<Supplies> GetListBys_PrinterID(int s_printerid)
        {
            System.Collections.Generic.List<Supplies> list = new System.Collections.Generic.List<Supplies>();

            using (SqlCommand cmd = new SqlCommand(@"select * from Supplies where s_PrinterID = @s_PrinterID", new SqlConnection(Obrefen.CWW.CWWLib.Common.getDSN())))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@s_PrinterID", SqlDbType.Int).Value = s_printerid;
                cmd.Connection.Open();

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The constructor without parameters does not touch the database; the
                        // fields come only from the current reader row.
                        Supplies tbl = new Supplies();
                        list.Add(tbl.SetFromDataReader(dr));
                    }
                }
                cmd.Connection.Close();
            }
            return list;
        }

			}
}
