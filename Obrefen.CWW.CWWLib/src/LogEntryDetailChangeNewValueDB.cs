using Obrefen.CWW.CWWLib.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Data access for LogEntryDetailChangeNewValue rows and their ValueParts child rows.
	/// FormatString is cut to MaximumValueLength before each write.
	/// </summary>
	public class LogEntryDetailChangeNewValueDB : BaseDB, ILogEntryDetailChangeNewValueDB
	{
        #region " Constante "

        /// <summary>
        /// Longest FormatString, in characters, that Save will write. Longer text is cut, not
        /// rejected.
        /// </summary>
        private const int MaximumValueLength = 2048;

        #endregion

        #region " Constructor / Destructor "
        private LogEntryDetailChangeNewValueDB () { }
        public LogEntryDetailChangeNewValueDB (string connectionString) : base (connectionString){}
        #endregion  

        #region " Deep Save"
        /// <summary>
        /// The value is saved first so its ID exists before the ValueParts are stamped with it and
        /// saved.
        /// </summary>
        public void DeepSave(Entities.LogEntryDetailChangeNewValue logEntryDetailChangeNewValue)
        {
            this.Save(logEntryDetailChangeNewValue);

            // A null ValueParts list is skipped and no part rows are written.
            if (logEntryDetailChangeNewValue.ValueParts != null)
            {
                foreach (Entities.LogEntryDetailChangeNewValuePart tmpObject in logEntryDetailChangeNewValue.ValueParts)
                { 
                    tmpObject.LogEntryDetailChangeNewValueID = logEntryDetailChangeNewValue.LogEntryDetailChangeNewValueID;
                }
                LogEntryDetailChangeNewValuePartDB logEntryDetailChangeNewValuePartDB = new LogEntryDetailChangeNewValuePartDB(this.Dsn);
                logEntryDetailChangeNewValuePartDB.Save(logEntryDetailChangeNewValue.ValueParts);
            }
        }
  
        public void DeepSave(List<Entities.LogEntryDetailChangeNewValue> logEntryDetailChangeNewValues)
        {
            foreach (Entities.LogEntryDetailChangeNewValue tmpObject in logEntryDetailChangeNewValues)
            { this.DeepSave(tmpObject); }
        }
        #endregion

        #region " Get "

        /// <summary>
        /// Returns values sorted by OrderIndex, each with its ValueParts loaded, or an empty list
        /// when none match.
        /// </summary>
        public List<Entities.LogEntryDetailChangeNewValue> GetByLogEntryDetailChangeID(Guid logEntryDetailChangeID) 
        {
			List<Entities.LogEntryDetailChangeNewValue> logEntryDetailChangeNewValues = new List<Entities.LogEntryDetailChangeNewValue>();

            StringBuilder sql = new StringBuilder();
            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailChangeNewValue ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChangeNewValue.LogEntryDetailChangeID = @LogEntryDetailChangeID ");
            sql.Append("order by ");
            sql.Append("    LogEntryDetailChangeNewValue.OrderIndex ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@LogEntryDetailChangeID", logEntryDetailChangeID)))
            {
                if (dataReader != null)
                {
                    while (dataReader.Read())
                    {
						logEntryDetailChangeNewValues.Add(this.GetLogEntryDetailChangeNewValue(dataReader));
                    }
                }
            }

            return logEntryDetailChangeNewValues;
        }

        /// <summary>
        /// Returns null when no row has this ID.
        /// </summary>
        public Entities.LogEntryDetailChangeNewValue GetByLogEntryDetailChangeNewValueID(Guid logEntryDetailChangeNewValueID)
        {		
            Entities.LogEntryDetailChangeNewValue logEntryDetailChangeNewValue = null;

            StringBuilder sql = new StringBuilder();
            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailChangeNewValue ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChangeNewValue.LogEntryDetailChangeNewValueID = @LogEntryDetailChangeNewValueID ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@LogEntryDetailChangeNewValueID", logEntryDetailChangeNewValueID)))
            {
                if (dataReader != null)
                {
                    if (dataReader.Read())
                    {
						logEntryDetailChangeNewValue = this.GetLogEntryDetailChangeNewValue(dataReader);
                    }
                }
            }

            return logEntryDetailChangeNewValue;
        }
		#endregion

		#region " Save "

		/// <summary>
		/// Trims FormatString on the caller's object itself, so after Save the object holds the
		/// shortened text. For example, 3000 characters become the first 2048 and the rest is lost
		/// for good.
		/// </summary>
		public void Save(Entities.LogEntryDetailChangeNewValue logEntryDetailChangeNewValue)
		{
            // A null FormatString is left as is and stored as a null value.
            if (logEntryDetailChangeNewValue.FormatString != null)
            {
                if (logEntryDetailChangeNewValue.FormatString.Length > MaximumValueLength)
                {
                    logEntryDetailChangeNewValue.FormatString = logEntryDetailChangeNewValue.FormatString.Substring(0, MaximumValueLength);
                }
            }

			// Guid.Empty selects insert with a new ID; any other ID updates that row.
			if (logEntryDetailChangeNewValue.LogEntryDetailChangeNewValueID == Guid.Empty)
            { this.Insert(logEntryDetailChangeNewValue); }
            else
            { this.Update(logEntryDetailChangeNewValue); }
		}
        
        public void Save(List<Entities.LogEntryDetailChangeNewValue> logEntryDetailChangeNewValues)
        {
			foreach (Entities.LogEntryDetailChangeNewValue tmpObject in logEntryDetailChangeNewValues)
            { this.Save(tmpObject); }
        }
      
        #endregion
		
		#region " Utilities "

		/// <summary>
		/// Maps one row and then loads its ValueParts with a further query. FormatStringType is
		/// cast straight from the column, so the stored type must fit the enum.
		/// </summary>
		private Entities.LogEntryDetailChangeNewValue GetLogEntryDetailChangeNewValue(IDataReader dataReader)
		{
			Entities.LogEntryDetailChangeNewValue logEntryDetailChangeNewValue = new Entities.LogEntryDetailChangeNewValue();
            
			logEntryDetailChangeNewValue.LogEntryDetailChangeNewValueID = (Guid)dataReader["LogEntryDetailChangeNewValueID"];
			logEntryDetailChangeNewValue.LogEntryDetailChangeID = (Guid)dataReader["LogEntryDetailChangeID"];
			logEntryDetailChangeNewValue.OrderIndex = (int)dataReader["OrderIndex"];
			logEntryDetailChangeNewValue.FormatStringType = (Entities.LogEntryFormatStringTypes)dataReader["FormatStringType"];
			logEntryDetailChangeNewValue.FormatString = (dataReader["FormatString"] is DBNull ? null : (string)dataReader["FormatString"]);

            LogEntryDetailChangeNewValuePartDB logEntryDetailChangeNewValuePartDB = new LogEntryDetailChangeNewValuePartDB(this.Dsn);
            logEntryDetailChangeNewValue.ValueParts = logEntryDetailChangeNewValuePartDB.GetByLogEntryDetailChangeNewValueID(logEntryDetailChangeNewValue.LogEntryDetailChangeNewValueID);
            logEntryDetailChangeNewValuePartDB = null;

            return logEntryDetailChangeNewValue;
		}
        #endregion	
		
		#region " Insert / Update / Delete "

		private void Insert(Entities.LogEntryDetailChangeNewValue logEntryDetailChangeNewValue)
		{
			StringBuilder sql = new StringBuilder();
            sql.Append("insert ");
            sql.Append("    LogEntryDetailChangeNewValue ");
            sql.Append("( ");
            sql.Append("    LogEntryDetailChangeNewValueID, ");
            sql.Append("    LogEntryDetailChangeID, ");
            sql.Append("    OrderIndex, ");
            sql.Append("    FormatStringType, ");
            sql.Append("    FormatString ");
            sql.Append(") ");
            sql.Append("values ");
            sql.Append("( ");
            sql.Append("    @LogEntryDetailChangeNewValueID, ");
            sql.Append("    @LogEntryDetailChangeID, ");
            sql.Append("    @OrderIndex, ");
            sql.Append("    @FormatStringType, ");
            sql.Append("    @FormatString ");
            sql.Append(") ");

			// The ID is made in code, not in the database, so DeepSave can hand it to the
			// ValueParts right after this call.
			logEntryDetailChangeNewValue.LogEntryDetailChangeNewValueID = Guid.NewGuid();

            XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sql.ToString(),
				new KeyValuePair<string, object>("@LogEntryDetailChangeNewValueID", logEntryDetailChangeNewValue.LogEntryDetailChangeNewValueID),
				new KeyValuePair<string, object>("@LogEntryDetailChangeID", logEntryDetailChangeNewValue.LogEntryDetailChangeID),
				new KeyValuePair<string, object>("@OrderIndex", logEntryDetailChangeNewValue.OrderIndex),
				new KeyValuePair<string, object>("@FormatStringType", (int)logEntryDetailChangeNewValue.FormatStringType),
				new KeyValuePair<string, object>("@FormatString", logEntryDetailChangeNewValue.FormatString)
                );
        }

        /// <summary>
        /// Rewrites every column but the key, including the parent change ID.
        /// </summary>
        private void Update(Entities.LogEntryDetailChangeNewValue logEntryDetailChangeNewValue)
		{
			StringBuilder sql = new StringBuilder();
            sql.Append("update ");
            sql.Append("    LogEntryDetailChangeNewValue ");
            sql.Append("set ");
            sql.Append("    LogEntryDetailChangeID = @LogEntryDetailChangeID, ");
            sql.Append("    OrderIndex = @OrderIndex, ");
            sql.Append("    FormatStringType = @FormatStringType, ");
            sql.Append("    FormatString = @FormatString ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChangeNewValue.LogEntryDetailChangeNewValueID = @LogEntryDetailChangeNewValueID ");

            XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sql.ToString(),
				new KeyValuePair<string, object>("@LogEntryDetailChangeID", logEntryDetailChangeNewValue.LogEntryDetailChangeID),
				new KeyValuePair<string, object>("@OrderIndex", logEntryDetailChangeNewValue.OrderIndex),
				new KeyValuePair<string, object>("@FormatStringType", (int)logEntryDetailChangeNewValue.FormatStringType),
				new KeyValuePair<string, object>("@FormatString", logEntryDetailChangeNewValue.FormatString),
				new KeyValuePair<string, object>("@LogEntryDetailChangeNewValueID", logEntryDetailChangeNewValue.LogEntryDetailChangeNewValueID)
                );
        }
        #endregion	
	}
}
