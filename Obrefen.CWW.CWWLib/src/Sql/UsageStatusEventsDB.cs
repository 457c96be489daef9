using System;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.CWWLib.interfaces;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Stores and reads usage-status events. Old-event cleanup is left to the delete procedure.
    /// </summary>
    class UsageStatusEventsDB : BaseDB, IUsageStatusEventsDB
    {
        public UsageStatusEventsDB(string Dsn)
            : base(Dsn)
        {
        }

        public int AddEvent(string eventId, string name, string status)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("UsageStatusEvents_Insert", conn);
                // Parameters.Add(string, object) is the obsolete overload. It infers the types the
                // same way AddWithValue does.
                cmd.Parameters.Add("@EventId", eventId);
                cmd.Parameters.Add("@EventName", name);
                cmd.Parameters.Add("@Status", status);
                // The event date is the local server time at insert, not a value from the caller.
                cmd.Parameters.Add("@EventDate", DateTime.Now);
                cmd.CommandTimeout = 30; // in seconds
                cmd.CommandType = CommandType.StoredProcedure;
                conn.Open();
                // Returns the affected-row count reported by the procedure.
                return cmd.ExecuteNonQuery();
            }
        }

        public int DeleteOldEvents()
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                // Which events count as old is decided entirely by the procedure. No cutoff is
                // passed.
                SqlCommand cmd = new SqlCommand("UsageStatusEvents_Delete", conn);
                cmd.CommandTimeout = 30; // in seconds
                cmd.CommandType = CommandType.StoredProcedure;
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// This method will be used to get Usage Event Status.<br />
        /// </summary>
        /// <param name="eventId">The EventId</param> 
        /// <returns>The collection of Usage Event Status</returns>
        public IDataReader GetUsageEventStatus(string eventId)
        {
            // The caller owns the returned reader. Disposing it closes the connection through
            // CloseConnection.
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand("UsageStatusEvents_GetById", conn)
            {
                Parameters = { { "@EventId", eventId } },
                CommandTimeout = 30,
                CommandType = CommandType.StoredProcedure
            };
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// This method will be used to get All Usage Event Status.<br />
        /// </summary> 
        /// <returns>The collection of Usage Event Status</returns>
        public IDataReader GetUsageEventStatus()
        {
            // The same ownership rule applies: dispose the reader to free the connection.
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand("UsageStatusEvents_GetAll", conn)
            {
                CommandTimeout = 30,
                CommandType = CommandType.StoredProcedure
            };
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
