using Obrefen.CWW.CWWLib.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Data access for LogEntryDetailChangeName rows, the field names linked to one change. These
    /// rows have no children.
    /// </summary>
    public class LogEntryDetailChangeNameDB : BaseDB, ILogEntryDetailChangeNameDB
    {
        #region " Constructor / Destructor "
        /// <summary>
        /// Kept private so an instance always has a connection string.
        /// </summary>
        private LogEntryDetailChangeNameDB () { }
        public LogEntryDetailChangeNameDB (string connectionString) : base (connectionString){}
        #endregion  
        
        #region " Get "

        /// <summary>
        /// Returns names sorted by OrderIndex, or an empty list when the change has none or the
        /// reader is null.
        /// </summary>
        public List<Entities.LogEntryDetailChangeName> GetByLogEntryDetailChangeID(Guid logEntryDetailChangeID) 
        {
            List<Entities.LogEntryDetailChangeName> logEntryDetailChangeNames = new List<Entities.LogEntryDetailChangeName>();

            StringBuilder sql = new StringBuilder();
            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailChangeName ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChangeName.LogEntryDetailChangeID = @LogEntryDetailChangeID ");
            sql.Append("order by ");
            sql.Append("    LogEntryDetailChangeName.OrderIndex ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@LogEntryDetailChangeID", logEntryDetailChangeID)))
            {
                if (dataReader != null)
                {
                    while (dataReader.Read())
                    {
                        logEntryDetailChangeNames.Add(this.GetLogEntryDetailChangeName(dataReader));
                    }
                }
            }

            return logEntryDetailChangeNames;
        }

        /// <summary>
        /// Returns null when no row has this ID.
        /// </summary>
        public Entities.LogEntryDetailChangeName GetByLogEntryDetailChangeNameID(Guid logEntryDetailChangeNameID)
        {		
            Entities.LogEntryDetailChangeName logEntryDetailChangeName = null;

            StringBuilder sql = new StringBuilder();
            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailChangeName ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChangeName.LogEntryDetailChangeNameID = @LogEntryDetailChangeNameID ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@LogEntryDetailChangeNameID", logEntryDetailChangeNameID)))
            {
                if (dataReader != null)
                {
                    if (dataReader.Read())
                    {
                        logEntryDetailChangeName = this.GetLogEntryDetailChangeName(dataReader);
                    }
                }
            }

            return logEntryDetailChangeName;
        }
          #endregion

        #region " Save "

        /// <summary>
        /// A Guid.Empty ID means the name is new and gets inserted with a fresh ID; any other ID is
        /// taken as an existing row and updated.
        /// </summary>
        public void Save(Entities.LogEntryDetailChangeName logEntryDetailChangeName)
        { 
            if (logEntryDetailChangeName.LogEntryDetailChangeNameID == Guid.Empty)
            { this.Insert(logEntryDetailChangeName); }
            else
            { this.Update(logEntryDetailChangeName); }
        }

        /// <summary>
        /// A null list throws; an empty one does nothing.
        /// </summary>
        public void Save(List<Entities.LogEntryDetailChangeName> logEntryDetailChangeNames)
        {
            foreach (Entities.LogEntryDetailChangeName tmpObject in logEntryDetailChangeNames)
            {  this.Save(tmpObject); }
        }
      
        #endregion

        #region " Utilities "

        /// <summary>
        /// Maps one reader row to a name. ValueType is cast straight from the stored column, so the
        /// column type must unbox to the enum's underlying type.
        /// </summary>
        private Entities.LogEntryDetailChangeName GetLogEntryDetailChangeName(IDataReader dataReader)
        {
			Entities.LogEntryDetailChangeName logEntryDetailChangeName = new Entities.LogEntryDetailChangeName();
            
			logEntryDetailChangeName.LogEntryDetailChangeNameID = (Guid)dataReader["LogEntryDetailChangeNameID"];
			logEntryDetailChangeName.LogEntryDetailChangeID = (Guid)dataReader["LogEntryDetailChangeID"];
			logEntryDetailChangeName.OrderIndex = (int)dataReader["OrderIndex"];
			logEntryDetailChangeName.ValueType = (Entities.LogEntryValueTypes)dataReader["ValueType"];
			// A null database value becomes a null string; a null string is written back the same
			// way the helper handles null parameters.
			logEntryDetailChangeName.Value = (dataReader["Value"] is DBNull ? null : (string)dataReader["Value"]);
        
			return logEntryDetailChangeName;
        }
        #endregion	
		
        #region " Insert / Update / Delete "

        /// <summary>
        /// Sets LogEntryDetailChangeNameID on the passed object before writing it, so the caller
        /// can see the new key afterwards.
        /// </summary>
        private void Insert(Entities.LogEntryDetailChangeName logEntryDetailChangeName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert ");
            sql.Append("    LogEntryDetailChangeName ");
            sql.Append("( ");
            sql.Append("    LogEntryDetailChangeNameID, ");
            sql.Append("    LogEntryDetailChangeID, ");
            sql.Append("    OrderIndex, ");
            sql.Append("    ValueType, ");
            sql.Append("    Value ");
            sql.Append(") ");
            sql.Append("values ");
            sql.Append("( ");
            sql.Append("    @LogEntryDetailChangeNameID, ");
            sql.Append("    @LogEntryDetailChangeID, ");
            sql.Append("    @OrderIndex, ");
            sql.Append("    @ValueType, ");
            sql.Append("    @Value ");
            sql.Append(") ");

			logEntryDetailChangeName.LogEntryDetailChangeNameID = Guid.NewGuid();

            XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sql.ToString(),
				new KeyValuePair<string, object>("@LogEntryDetailChangeNameID", logEntryDetailChangeName.LogEntryDetailChangeNameID),
				new KeyValuePair<string, object>("@LogEntryDetailChangeID", logEntryDetailChangeName.LogEntryDetailChangeID),
				new KeyValuePair<string, object>("@OrderIndex", logEntryDetailChangeName.OrderIndex),
				new KeyValuePair<string, object>("@ValueType", (int)logEntryDetailChangeName.ValueType),
				new KeyValuePair<string, object>("@Value", logEntryDetailChangeName.Value)
                );
        }

        /// <summary>
        /// Rewrites every column but the key, including the parent ID, so a name can be moved to
        /// another change.
        /// </summary>
        private void Update(Entities.LogEntryDetailChangeName logEntryDetailChangeName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update ");
            sql.Append("    LogEntryDetailChangeName ");
            sql.Append("set ");
            sql.Append("    LogEntryDetailChangeID = @LogEntryDetailChangeID, ");
            sql.Append("    OrderIndex = @OrderIndex, ");
            sql.Append("    ValueType = @ValueType, ");
            sql.Append("    Value = @Value ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChangeName.LogEntryDetailChangeNameID = @LogEntryDetailChangeNameID ");

            XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sql.ToString(),
				new KeyValuePair<string, object>("@LogEntryDetailChangeID", logEntryDetailChangeName.LogEntryDetailChangeID),
				new KeyValuePair<string, object>("@OrderIndex", logEntryDetailChangeName.OrderIndex),
				new KeyValuePair<string, object>("@ValueType", (int)logEntryDetailChangeName.ValueType),
				new KeyValuePair<string, object>("@Value", logEntryDetailChangeName.Value),
				new KeyValuePair<string, object>("@LogEntryDetailChangeNameID", logEntryDetailChangeName.LogEntryDetailChangeNameID)
                );
        }
        #endregion
	
    }
}
