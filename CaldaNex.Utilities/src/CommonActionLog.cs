// Written from their callers (IActionLog, IActionLogGroup and the ConfigUtil factories): the
// action-log stores were not among the files. The SQL text is shared; each back end runs it with
// its own parameter binding (named for SQL Server, positional "?" for the local database).
using System;
using System.Collections.Generic;
using System.Data;

namespace CaldaNex.Utilities
{
    public abstract class CommonActionLogStore
    {
        /// <summary>
        /// Parameters are given in the order they appear in the statement.
        /// </summary>
        protected abstract int ExecuteNonQuery(string connectionStr, string command, params KeyValuePair<string, object>[] parameters);

        protected abstract IDataReader GetDataReader(string connectionStr, string command, params KeyValuePair<string, object>[] parameters);

        /// <summary>
        /// Parameter placeholder for the given name: @name, or ? for positional binding.
        /// </summary>
        protected abstract string Placeholder(string name);

        protected static object DbValue(DateTime value)
        {
            return value == DateTime.MinValue ? (object)DBNull.Value : value;
        }

        protected static object DbValue(string value)
        {
            return value == null ? (object)DBNull.Value : value;
        }

        protected static KeyValuePair<string, object> P(string name, object value)
        {
            return new KeyValuePair<string, object>(name, value);
        }
    }

    public abstract class CommonActionLogGroup : CommonActionLogStore, IActionLogGroup
    {
        public virtual void Insert(ActionLogGroup group)
        {
            ExecuteNonQuery(DBUtils.DBConn,
                "INSERT INTO [appActionLog] ([ID],[Description],[ArrivalTime],[StartTime],[CompleteTime],[Status],[Source]) VALUES ("
                + Placeholder("ID") + "," + Placeholder("Description") + "," + Placeholder("ArrivalTime") + "," + Placeholder("StartTime") + ","
                + Placeholder("CompleteTime") + "," + Placeholder("Status") + "," + Placeholder("Source") + ")",
                P("ID", group.ID), P("Description", DbValue(group.Description)), P("ArrivalTime", DbValue(group.ArrivalTime)),
                P("StartTime", DbValue(group.StartTime)), P("CompleteTime", DbValue(group.CompleteTime)), P("Status", DbValue(group.Status)),
                P("Source", group.Source));
        }

        /// <summary>
        /// Writes the status and every other value the group carries; values left unset keep what
        /// is stored.
        /// </summary>
        public virtual void Update(ActionLogGroup group)
        {
            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
            List<string> sets = new List<string>();
            if (group.Status != null) { sets.Add("[Status]=" + Placeholder("Status")); parameters.Add(P("Status", group.Status)); }
            if (group.Description != null) { sets.Add("[Description]=" + Placeholder("Description")); parameters.Add(P("Description", group.Description)); }
            if (group.ArrivalTime != DateTime.MinValue) { sets.Add("[ArrivalTime]=" + Placeholder("ArrivalTime")); parameters.Add(P("ArrivalTime", group.ArrivalTime)); }
            if (group.StartTime != DateTime.MinValue) { sets.Add("[StartTime]=" + Placeholder("StartTime")); parameters.Add(P("StartTime", group.StartTime)); }
            if (group.CompleteTime != DateTime.MinValue) { sets.Add("[CompleteTime]=" + Placeholder("CompleteTime")); parameters.Add(P("CompleteTime", group.CompleteTime)); }
            if (sets.Count == 0)
                return;
            parameters.Add(P("ID", group.ID));
            ExecuteNonQuery(DBUtils.DBConn, "UPDATE [appActionLog] SET " + string.Join(",", sets.ToArray()) + " WHERE [ID]=" + Placeholder("ID"), parameters.ToArray());
        }

        public virtual ActionLogGroup[] GetAll()
        {
            List<ActionLogGroup> groups = new List<ActionLogGroup>();
            using (IDataReader reader = GetDataReader(DBUtils.DBConn, "SELECT [ID],[Description],[ArrivalTime],[StartTime],[CompleteTime],[Status],[Source] FROM [appActionLog] ORDER BY [ArrivalTime] DESC"))
            {
                while (reader.Read())
                {
                    ActionLogGroup group = new ActionLogGroup();
                    group.ID = DBUtils.getDBString(reader, "ID");
                    group.Description = DBUtils.getDBString(reader, "Description");
                    group.ArrivalTime = DBUtils.getDBDateTime(reader, "ArrivalTime");
                    group.StartTime = DBUtils.getDBDateTime(reader, "StartTime");
                    group.CompleteTime = DBUtils.getDBDateTime(reader, "CompleteTime");
                    group.Status = DBUtils.getDBString(reader, "Status");
                    group.Source = DBUtils.getDBInt32(reader, "Source");
                    groups.Add(group);
                }
            }
            return groups.ToArray();
        }

        public virtual void DeleteAll()
        {
            ExecuteNonQuery(DBUtils.DBConn, "DELETE FROM [appActionLogEntry]");
            ExecuteNonQuery(DBUtils.DBConn, "DELETE FROM [appActionLog]");
        }

        public virtual void Delete(string groupID)
        {
            ExecuteNonQuery(DBUtils.DBConn, "DELETE FROM [appActionLogEntry] WHERE [GroupID]=" + Placeholder("GroupID"), P("GroupID", groupID));
            ExecuteNonQuery(DBUtils.DBConn, "DELETE FROM [appActionLog] WHERE [ID]=" + Placeholder("ID"), P("ID", groupID));
        }

        /// <summary>
        /// Removes the groups, with their entries, that arrived longer ago than importantPeriod.
        /// </summary>
        public virtual void PruneData(TimeSpan importantPeriod)
        {
            DateTime cutoff = DateTime.Now.Subtract(importantPeriod);
            ExecuteNonQuery(DBUtils.DBConn, "DELETE FROM [appActionLogEntry] WHERE [GroupID] IN (SELECT [ID] FROM [appActionLog] WHERE [ArrivalTime] < " + Placeholder("Cutoff") + ")", P("Cutoff", cutoff));
            ExecuteNonQuery(DBUtils.DBConn, "DELETE FROM [appActionLog] WHERE [ArrivalTime] < " + Placeholder("Cutoff"), P("Cutoff", cutoff));
        }
    }

    public abstract class CommonActionLog : CommonActionLogStore, IActionLog
    {
        public virtual void Insert(string groupID, ActionLogEntry entry)
        {
            ExecuteNonQuery(DBUtils.DBConn,
                "INSERT INTO [appActionLogEntry] ([GroupID],[ID],[DeviceID],[StartTime],[CompleteTime],[Status]) VALUES ("
                + Placeholder("GroupID") + "," + Placeholder("ID") + "," + Placeholder("DeviceID") + "," + Placeholder("StartTime") + ","
                + Placeholder("CompleteTime") + "," + Placeholder("Status") + ")",
                P("GroupID", groupID), P("ID", entry.ID), P("DeviceID", entry.DeviceID), P("StartTime", DbValue(entry.StartTime)),
                P("CompleteTime", DbValue(entry.CompleteTime)), P("Status", DbValue(entry.Status)));
        }

        /// <summary>
        /// Writes the status and the dates the entry carries; unset dates keep what is stored.
        /// </summary>
        public virtual void Update(string groupID, ActionLogEntry entry)
        {
            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
            List<string> sets = new List<string>();
            sets.Add("[Status]=" + Placeholder("Status")); parameters.Add(P("Status", DbValue(entry.Status)));
            if (entry.StartTime != DateTime.MinValue) { sets.Add("[StartTime]=" + Placeholder("StartTime")); parameters.Add(P("StartTime", entry.StartTime)); }
            if (entry.CompleteTime != DateTime.MinValue) { sets.Add("[CompleteTime]=" + Placeholder("CompleteTime")); parameters.Add(P("CompleteTime", entry.CompleteTime)); }
            parameters.Add(P("GroupID", groupID));
            parameters.Add(P("ID", entry.ID));
            ExecuteNonQuery(DBUtils.DBConn, "UPDATE [appActionLogEntry] SET " + string.Join(",", sets.ToArray())
                + " WHERE [GroupID]=" + Placeholder("GroupID") + " AND [ID]=" + Placeholder("ID"), parameters.ToArray());
        }

        public virtual ActionLogEntry[] GetAllGroupEntries(string groupID)
        {
            List<ActionLogEntry> entries = new List<ActionLogEntry>();
            using (IDataReader reader = GetDataReader(DBUtils.DBConn,
                "SELECT [ID],[DeviceID],[StartTime],[CompleteTime],[Status] FROM [appActionLogEntry] WHERE [GroupID]=" + Placeholder("GroupID") + " ORDER BY [StartTime]",
                P("GroupID", groupID)))
            {
                while (reader.Read())
                {
                    ActionLogEntry entry = new ActionLogEntry();
                    entry.ID = DBUtils.getDBString(reader, "ID");
                    entry.DeviceID = DBUtils.getDBInt32(reader, "DeviceID");
                    entry.StartTime = DBUtils.getDBDateTime(reader, "StartTime");
                    entry.CompleteTime = DBUtils.getDBDateTime(reader, "CompleteTime");
                    entry.Status = DBUtils.getDBString(reader, "Status");
                    entries.Add(entry);
                }
            }
            return entries.ToArray();
        }

        public virtual void DeleteAll()
        {
            ExecuteNonQuery(DBUtils.DBConn, "DELETE FROM [appActionLogEntry]");
        }

        public virtual void Delete(string groupID)
        {
            ExecuteNonQuery(DBUtils.DBConn, "DELETE FROM [appActionLogEntry] WHERE [GroupID]=" + Placeholder("GroupID"), P("GroupID", groupID));
        }
    }

    /// <summary>
    /// SQL Server back end: named parameters over SqlClient.
    /// </summary>
    internal static class ActionLogSqlRunner
    {
        public static System.Data.SqlClient.SqlCommand Command(string connectionStr, string command, KeyValuePair<string, object>[] parameters)
        {
            System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(connectionStr);
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(command, connection);
            foreach (KeyValuePair<string, object> p in parameters)
                cmd.Parameters.AddWithValue("@" + p.Key, p.Value ?? DBNull.Value);
            connection.Open();
            return cmd;
        }
    }

    public class ActionLogGroupSql : CommonActionLogGroup
    {
        protected override int ExecuteNonQuery(string connectionStr, string command, params KeyValuePair<string, object>[] parameters)
        {
            using (System.Data.SqlClient.SqlCommand cmd = ActionLogSqlRunner.Command(connectionStr, command, parameters))
            using (cmd.Connection)
                return cmd.ExecuteNonQuery();
        }

        protected override IDataReader GetDataReader(string connectionStr, string command, params KeyValuePair<string, object>[] parameters)
        {
            return ActionLogSqlRunner.Command(connectionStr, command, parameters).ExecuteReader(CommandBehavior.CloseConnection);
        }

        protected override string Placeholder(string name)
        {
            return "@" + name;
        }
    }

    public class ActionLogSql : CommonActionLog
    {
        protected override int ExecuteNonQuery(string connectionStr, string command, params KeyValuePair<string, object>[] parameters)
        {
            using (System.Data.SqlClient.SqlCommand cmd = ActionLogSqlRunner.Command(connectionStr, command, parameters))
            using (cmd.Connection)
                return cmd.ExecuteNonQuery();
        }

        protected override IDataReader GetDataReader(string connectionStr, string command, params KeyValuePair<string, object>[] parameters)
        {
            return ActionLogSqlRunner.Command(connectionStr, command, parameters).ExecuteReader(CommandBehavior.CloseConnection);
        }

        protected override string Placeholder(string name)
        {
            return "@" + name;
        }
    }

    /// <summary>
    /// Local database back end (the one ConfigUtilClassFactoryAccess serves): positional "?"
    /// parameters through OleDbHelper, as the other Access stores of this folder.
    /// </summary>
    internal static class ActionLogOleDbRunner
    {
        public static System.Data.OleDb.OleDbParameter[] Parameters(KeyValuePair<string, object>[] parameters)
        {
            System.Data.OleDb.OleDbParameter[] result = new System.Data.OleDb.OleDbParameter[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
                result[i] = new System.Data.OleDb.OleDbParameter(parameters[i].Key, parameters[i].Value ?? DBNull.Value);
            return result;
        }
    }

    public class ActionLogGroupAccess : CommonActionLogGroup
    {
        protected override int ExecuteNonQuery(string connectionStr, string command, params KeyValuePair<string, object>[] parameters)
        {
            return Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.OleDbHelper.ExecuteNonQuery(connectionStr, CommandType.Text, command, ActionLogOleDbRunner.Parameters(parameters));
        }

        protected override IDataReader GetDataReader(string connectionStr, string command, params KeyValuePair<string, object>[] parameters)
        {
            return Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.OleDbHelper.ExecuteReader(connectionStr, CommandType.Text, command, ActionLogOleDbRunner.Parameters(parameters));
        }

        protected override string Placeholder(string name)
        {
            return "?";
        }
    }

    public class ActionLogAccess : CommonActionLog
    {
        protected override int ExecuteNonQuery(string connectionStr, string command, params KeyValuePair<string, object>[] parameters)
        {
            return Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.OleDbHelper.ExecuteNonQuery(connectionStr, CommandType.Text, command, ActionLogOleDbRunner.Parameters(parameters));
        }

        protected override IDataReader GetDataReader(string connectionStr, string command, params KeyValuePair<string, object>[] parameters)
        {
            return Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.OleDbHelper.ExecuteReader(connectionStr, CommandType.Text, command, ActionLogOleDbRunner.Parameters(parameters));
        }

        protected override string Placeholder(string name)
        {
            return "?";
        }
    }
}
