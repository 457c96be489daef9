using System;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>
    /// Default capability settings of a template, kept as an enabled flag plus a value for each
    /// capability, with change tracking for Save.
    /// </summary>
    public class CapabilityBase : ConfigSetBase, ICapabilityBase
    {
        #region Constructors

        
		
        public CapabilityBase()
		{
		}
        /// <summary>
        /// Loads the row at once; if no row matches, every field keeps its default.
        /// </summary>
        public CapabilityBase(Guid id)
        {
            _CapabilityID = id;
            LoadFromDB();
        }
        #endregion
		
        #region Fields

        protected bool _Changed;
        protected Guid _CapabilityID;
        protected bool _BlackRatedPPMEnabled = false;
        /// <summary>
        /// -1 is the "no value" marker, matching the device side.
        /// </summary>
        protected decimal _BlackRatedPPMValue = decimal.MinusOne;
        protected bool _ColorRatedPPMEnabled = false;
        protected decimal _ColorRatedPPMValue = decimal.MinusOne;
        protected bool _ColorCapableEnabled = false;
        protected bool _ColorCapableValue = false;
        protected bool _DuplexCapableEnabled = false;
        protected bool _DuplexCapableValue = false;
        protected bool _FinishingEnabled = false;
        protected int _FinishingValue = -1;
        protected string _ConnectionString = Obrefen.CWW.CWWLib.Common.getDSN();

        #endregion 
        #region Properties	

        public virtual Guid CapabilityID
        {
            get { return _CapabilityID; }
            set
            {
                // Once set, _Changed stays true; a value set back to the original still counts as
                // a change. Every setter below follows the same rule.
                _Changed = !_Changed ? !value.Equals(_CapabilityID) : _Changed;
                _CapabilityID = value;
            }
        }
        public virtual Boolean BlackRatedPPMEnabled
        {
            get { return _BlackRatedPPMEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_BlackRatedPPMEnabled) : _Changed;
                _BlackRatedPPMEnabled = value;
            }
        }
        public virtual decimal BlackRatedPPMValue
        {
            get { return _BlackRatedPPMValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_BlackRatedPPMValue) : _Changed;
                _BlackRatedPPMValue = value;
            }
        }
        public virtual Boolean ColorRatedPPMEnabled
        {
            get { return _ColorRatedPPMEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_ColorRatedPPMEnabled) : _Changed;
                _ColorRatedPPMEnabled = value;
            }
        }
        public virtual decimal ColorRatedPPMValue
        {
            get { return _ColorRatedPPMValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_ColorRatedPPMValue) : _Changed;
                _ColorRatedPPMValue = value;
            }
        }
        public virtual Boolean ColorCapableEnabled
        {
            get { return _ColorCapableEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_ColorCapableEnabled) : _Changed;
                _ColorCapableEnabled = value;
            }
        }
        public virtual Boolean ColorCapableValue
        {
            get { return _ColorCapableValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_ColorCapableValue) : _Changed;
                _ColorCapableValue = value;
            }
        }
        public virtual Boolean DuplexCapableEnabled
        {
            get { return _DuplexCapableEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_DuplexCapableEnabled) : _Changed;
                _DuplexCapableEnabled = value;
            }
        }
        public virtual Boolean DuplexCapableValue
        {
            get { return _DuplexCapableValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_DuplexCapableValue) : _Changed;
                _DuplexCapableValue = value;
            }
        }
        public virtual Boolean FinishingEnabled
        {
            get { return _FinishingEnabled; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_FinishingEnabled) : _Changed;
                _FinishingEnabled = value;
            }
        }
        public virtual int FinishingValue
        {
            get { return _FinishingValue; }
            set
            {
                _Changed = !_Changed ? !value.Equals(_FinishingValue) : _Changed;
                _FinishingValue = value;
            }
        }
        #endregion

        #region Methods

        protected virtual void LoadFromDB()
        {
            using (IDbConnection conn = new SqlConnection(_ConnectionString))
            {
                //Create the command and set its properties
                IDbCommand cmd = conn.CreateCommand();

                // SetFromDataReader reads columns by name, so the select must return every column
                // it reads.
                cmd.CommandText = "select * from NewCSDefaultCapability where CapabilityID = @CapabilityID";

                //Open the connection and execute the reader.
                conn.Open();

                IDbDataParameter sourceID = cmd.CreateParameter();
                sourceID.ParameterName = "@CapabilityID";
                sourceID.DbType = DbType.Guid;
                sourceID.Value = _CapabilityID;
                cmd.Parameters.Add(sourceID);

                using (IDataReader dr = cmd.ExecuteReader())
                {
                    // Only the first row is read; CapabilityID is expected to be unique.
                    if (dr.Read()) SetFromDataReader(dr);
                }

                //Close our connection
                conn.Close();
            }
        }

        protected virtual CapabilityBase SetFromDataReader(IDataReader dr)
        {
            // This instance is never used; the fields of the current object are filled and
            // returned.
            CapabilityBase c = new CapabilityBase();

            // A NULL column leaves the field at its current value, not its default.
            if (dr["CapabilityID"] != DBNull.Value)
                _CapabilityID = (System.Guid)dr["CapabilityID"];

            if (dr["BlackRatedPPMEnabled"] != DBNull.Value)
                _BlackRatedPPMEnabled = (bool)dr["BlackRatedPPMEnabled"];

            if (dr["BlackRatedPPMValue"] != DBNull.Value)
                _BlackRatedPPMValue = (decimal)dr["BlackRatedPPMValue"];

            if (dr["ColorRatedPPMEnabled"] != DBNull.Value)
                _ColorRatedPPMEnabled = (bool)dr["ColorRatedPPMEnabled"];

            if (dr["ColorRatedPPMValue"] != DBNull.Value)
                _ColorRatedPPMValue = (decimal)dr["ColorRatedPPMValue"];

            if (dr["ColorCapableEnabled"] != DBNull.Value)
                _ColorCapableEnabled = (bool)dr["ColorCapableEnabled"];

            if (dr["ColorCapableValue"] != DBNull.Value)
                _ColorCapableValue = (bool)dr["ColorCapableValue"];

            if (dr["DuplexCapableEnabled"] != DBNull.Value)
                _DuplexCapableEnabled = (bool)dr["DuplexCapableEnabled"];

            if (dr["DuplexCapableValue"] != DBNull.Value)
                _DuplexCapableValue = (bool)dr["DuplexCapableValue"];

            if (dr["FinishingEnabled"] != DBNull.Value)
                _FinishingEnabled = (bool)dr["FinishingEnabled"];

            if (dr["FinishingValue"] != DBNull.Value)
                _FinishingValue = (int)dr["FinishingValue"];
			
			return this;
		}
        
        public virtual void Save()
        {
            // Without a change through a property setter, nothing is written; fields set directly,
            // such as by LoadFromDB or LoadFromDevice, do not mark the object changed.
            if (_Changed)
            {
                // Printer-backed instances write to the device only, never to the table.
                if (IsPrinter)
                    SaveToDevice();
                else
                    SaveToDB();
            }
        }
		
		protected virtual void SaveToDB()
		{
            // A single batch either inserts or updates, so Save works both for a new ID, such as
            // one made by Copy, and for an existing one.
            string strSql = "IF NOT EXISTS(SELECT CapabilityID FROM dbo.NewCSDefaultCapability WHERE CapabilityID = @CapabilityID) " +
" BEGIN " +
"   INSERT INTO dbo.NewCSDefaultCapability (CapabilityID, BlackRatedPPMEnabled, BlackRatedPPMValue, ColorRatedPPMEnabled, ColorRatedPPMValue," +
"ColorCapableEnabled, ColorCapableValue, DuplexCapableEnabled, DuplexCapableValue, FinishingEnabled, FinishingValue) " +
"VALUES (@CapabilityID, @BlackRatedPPMEnabled, @BlackRatedPPMValue, @ColorRatedPPMEnabled, @ColorRatedPPMValue, @ColorCapableEnabled," +
"@ColorCapableValue, @DuplexCapableEnabled, @DuplexCapableValue, @FinishingEnabled, @FinishingValue) " +
" END " +
" ELSE " +
" BEGIN " +
"   UPDATE dbo.NewCSDefaultCapability SET CapabilityID = @CapabilityID, BlackRatedPPMEnabled = @BlackRatedPPMEnabled, BlackRatedPPMValue = @BlackRatedPPMValue," +
"ColorRatedPPMEnabled = @ColorRatedPPMEnabled, ColorRatedPPMValue = @ColorRatedPPMValue, ColorCapableEnabled = @ColorCapableEnabled," +
"ColorCapableValue = @ColorCapableValue, DuplexCapableEnabled = @DuplexCapableEnabled, DuplexCapableValue = @DuplexCapableValue," +
"FinishingEnabled = @FinishingEnabled, FinishingValue = @FinishingValue WHERE CapabilityID = @CapabilityID " +
" END ";

            // The connection made here is not closed by the using block, so it is only closed by
            // the explicit Close call after a successful execute.
            using (SqlCommand _SqlCommand = new SqlCommand(strSql, new SqlConnection(_ConnectionString)))
            {
                _SqlCommand.CommandType = CommandType.Text;

                //parameters
                _SqlCommand.Parameters.Add("@CapabilityID", SqlDbType.UniqueIdentifier).Value = _CapabilityID;
                _SqlCommand.Parameters.Add("@BlackRatedPPMEnabled", SqlDbType.Bit).Value = _BlackRatedPPMEnabled;
                // Without a set precision or scale, SQL Server may round the decimal to the
                // column's declared scale.
                _SqlCommand.Parameters.Add("@BlackRatedPPMValue", SqlDbType.Decimal).Value = _BlackRatedPPMValue;
                _SqlCommand.Parameters.Add("@ColorRatedPPMEnabled", SqlDbType.Bit).Value = _ColorRatedPPMEnabled;
                _SqlCommand.Parameters.Add("@ColorRatedPPMValue", SqlDbType.Decimal).Value = _ColorRatedPPMValue;
                _SqlCommand.Parameters.Add("@ColorCapableEnabled", SqlDbType.Bit).Value = _ColorCapableEnabled;
                _SqlCommand.Parameters.Add("@ColorCapableValue", SqlDbType.Bit).Value = _ColorCapableValue;
                _SqlCommand.Parameters.Add("@DuplexCapableEnabled", SqlDbType.Bit).Value = _DuplexCapableEnabled;
                _SqlCommand.Parameters.Add("@DuplexCapableValue", SqlDbType.Bit).Value = _DuplexCapableValue;
                _SqlCommand.Parameters.Add("@FinishingEnabled", SqlDbType.Bit).Value = _FinishingEnabled;
                _SqlCommand.Parameters.Add("@FinishingValue", SqlDbType.Int).Value = _FinishingValue;
                _SqlCommand.Connection.Open();
                _SqlCommand.ExecuteNonQuery();
                _SqlCommand.Connection.Close();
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
