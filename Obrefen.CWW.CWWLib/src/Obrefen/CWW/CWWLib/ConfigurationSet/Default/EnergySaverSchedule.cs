using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>
    /// One row of a weekly energy-saving schedule, belonging to an energy-saver set through
    /// EnergySaverID. Int fields start at -1 so that a value never loaded or set can be told apart
    /// from a real zero.
    /// </summary>
    public class EnergySaverSchedule : ConfigSetBase
    {
        #region Private members

        /// <summary>
        /// Becomes true on the first setter call that changes a value and stays true after that.
        /// Save does nothing while it is false, and loading from the database writes the fields
        /// directly so that the flag is not raised.
        /// </summary>
        protected bool _Changed;
        protected Guid _EnergySaverSchedID;
        protected Guid _EnergySaverID;
        protected Int32 _Day = -1;
        protected Int32 _SchedBasedOn = -1;
        protected Int32 _WarmUpTime = -1;
        protected Int32 _EnergySaveTime = -1;

        #endregion

        #region Constructor

        public EnergySaverSchedule() : base()
        {
        }

        /// <summary>
        /// Loads the row with this id at once. If no row matches, the id is kept and every other
        /// field keeps its default.
        /// </summary>
        public EnergySaverSchedule(Guid id) : base()
        {
            _EnergySaverSchedID = id;
            LoadFromDB();
        }

        #endregion

        #region Getters and Setters

        public virtual Guid EnergySaverSchedID
        {
            get { return _EnergySaverSchedID; }
            set
            {
                // Once the flag is set it stays set: setting a value back to its old one does not
                // clear it.
                _Changed = _Changed ? _Changed : (value != _EnergySaverSchedID);
                _EnergySaverSchedID = value;
            }
        }

        public virtual Guid EnergySaverID
        {
            get { return _EnergySaverID; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _EnergySaverID);
                _EnergySaverID = value;
            }
        }

        public virtual Int32 Day
        {
            get { return _Day; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _Day);
                _Day = value;
            }
        }

        public virtual Int32 SchedBasedOn
        {
            get { return _SchedBasedOn; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _SchedBasedOn);
                _SchedBasedOn = value;
            }
        }

        public virtual Int32 WarmUpTime
        {
            get { return _WarmUpTime; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _WarmUpTime);
                _WarmUpTime = value;
            }
        }

        public virtual Int32 EnergySaveTime
        {
            get { return _EnergySaveTime; }
            set
            {
                _Changed = _Changed ? _Changed : (value != _EnergySaveTime);
                _EnergySaveTime = value;
            }
        }

        #endregion

        #region Load - Save Member Functions

        /// <summary>
        /// Saves the configuration based on where it is loaded from
        /// </summary>
        public virtual void Save()
        {
            // An object that was never changed is never written, even if its row does not exist
            // yet.
            if (_Changed)
            {
                //if the printer was loaded from the printer
                if (IsPrinter)
                    SaveToDevice();
                else SaveToDB(); //the configuration was loaded from database
            }
        }

        protected virtual void LoadFromDB()
        {
            // The connection is created inline and is not inside its own using block. It is only
            // closed by the explicit Close below, so an exception thrown before that line leaves
            // it open.
            using (SqlCommand cmd = new SqlCommand("select * from NewCSDefaultEnergySaverSched where EnergySaverSchedID = @EnergySaverSchedID", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.Text;

                cmd.Parameters.Add("@EnergySaverSchedID", SqlDbType.UniqueIdentifier).Value = _EnergySaverSchedID;
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // Only the first matching row is read. The id is expected to be unique.
                    if (dr.Read())
                    {
                        // A column that is NULL leaves the field at its default (-1 or an empty
                        // Guid) rather than failing on the cast.
                        if (dr["EnergySaverSchedID"] != DBNull.Value)
                            _EnergySaverSchedID = (Guid)dr["EnergySaverSchedID"];
            
                        if (dr["EnergySaverID"] != DBNull.Value)
                            _EnergySaverID = (Guid)dr["EnergySaverID"];
            
                        if (dr["Day"] != DBNull.Value)
                            _Day = (Int32)dr["Day"];
            
                        if (dr["SchedBasedOn"] != DBNull.Value)
                            _SchedBasedOn = (Int32)dr["SchedBasedOn"];
            
                        if (dr["WarmUpTime"] != DBNull.Value)
                            _WarmUpTime = (Int32)dr["WarmUpTime"];
            
                        if (dr["EnergySaveTime"] != DBNull.Value)
                            _EnergySaveTime = (Int32)dr["EnergySaveTime"];
            
                    }
                }
                cmd.Connection.Close();
            }
        }
        /// <summary>
        /// An upsert keyed on EnergySaverSchedID: the row is inserted when that id is absent and
        /// updated in place otherwise. Running it twice with the same values gives the same row.
        /// </summary>
        protected virtual void SaveToDB()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("if not exists(select EnergySaverSchedID from dbo.NewCSDefaultEnergySaverSched where EnergySaverSchedID = @EnergySaverSchedID)");
            sb.AppendLine("BEGIN");
            sb.AppendLine("  INSERT INTO dbo.NewCSDefaultEnergySaverSched (");
            sb.AppendLine("EnergySaverSchedID,");
            sb.AppendLine("EnergySaverID,");
            sb.AppendLine("Day,");
            sb.AppendLine("SchedBasedOn,");
            sb.AppendLine("WarmUpTime,");
            sb.AppendLine("EnergySaveTime");
            sb.AppendLine(") values (");
            sb.AppendLine("@EnergySaverSchedID,");
            sb.AppendLine("@EnergySaverID,");
            sb.AppendLine("@Day,");
            sb.AppendLine("@SchedBasedOn,");
            sb.AppendLine("@WarmUpTime,");
            sb.AppendLine("@EnergySaveTime");

            sb.AppendLine(")");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("BEGIN");
            sb.AppendLine("UPDATE dbo.NewCSDefaultEnergySaverSched SET ");
            sb.AppendLine("EnergySaverSchedID = @EnergySaverSchedID,");
            sb.AppendLine("EnergySaverID = @EnergySaverID,");
            sb.AppendLine("Day = @Day,");
            sb.AppendLine("SchedBasedOn = @SchedBasedOn,");
            sb.AppendLine("WarmUpTime = @WarmUpTime,");
            sb.AppendLine("EnergySaveTime = @EnergySaveTime");

            sb.AppendLine("WHERE");
            sb.AppendLine("\tEnergySaverSchedID = @EnergySaverSchedID");
            sb.AppendLine("END");
            // The identity value selected here is never read, because ExecuteNonQuery discards
            // result sets.
            sb.AppendLine("Select @@Identity");

            string cmd;
            // The SQL text passes through FormatString before use. Every value still goes in as a
            // typed parameter.
            SecurityCommonDb.FormatString(out cmd, sb.ToString(), true);
            using (SqlCommand dbCommand = new SqlCommand(cmd, new SqlConnection(Common.getDSN())))
            {
                dbCommand.CommandType = CommandType.Text;

                dbCommand.Parameters.Add("@EnergySaverSchedID", SqlDbType.UniqueIdentifier).Value = _EnergySaverSchedID;
                dbCommand.Parameters.Add("@EnergySaverID", SqlDbType.UniqueIdentifier).Value = _EnergySaverID;
                dbCommand.Parameters.Add("@Day", SqlDbType.Int).Value = _Day;
                dbCommand.Parameters.Add("@SchedBasedOn", SqlDbType.Int).Value = _SchedBasedOn;
                dbCommand.Parameters.Add("@WarmUpTime", SqlDbType.Int).Value = _WarmUpTime;
                dbCommand.Parameters.Add("@EnergySaveTime", SqlDbType.Int).Value = _EnergySaveTime;
                dbCommand.Connection.Open();
                dbCommand.ExecuteNonQuery();
                dbCommand.Connection.Close();
            }

        }

        protected virtual void LoadFromDevice()
        {

        }

        protected virtual void SaveToDevice()
        {

        }

        #endregion

        #region Overridden methods

        /// <summary>
        /// Gives the copy a fresh id before the base copy runs, so a later Save inserts a new row
        /// instead of overwriting the source. Going through the property also raises the changed
        /// flag.
        /// </summary>
        public override void Copy()
        {
            EnergySaverSchedID = Guid.NewGuid();
            base.Copy();
        }

        #endregion

        #region Static Member functions

        /// <summary>
        /// Returns every schedule row for one energy-saver set. The list is empty when none match,
        /// and row order is whatever the database returns.
        /// </summary>
        public static List<EnergySaverSchedule> GetListByEnergySaverID(Guid energysaverid)
        {
            List<EnergySaverSchedule> ret = new List<EnergySaverSchedule>();
            using (SqlCommand cmd = new SqlCommand("select * from NewCSDefaultEnergySaverSched where EnergySaverID = @EnergySaverID", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.Text;

                cmd.Parameters.Add("@EnergySaverID", SqlDbType.UniqueIdentifier).Value = energysaverid;
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The fields are filled through the property setters, so each returned
                        // object is marked changed. A Save with no edits will therefore still
                        // write it back.
                        EnergySaverSchedule obj = new EnergySaverSchedule();
                        if (dr["EnergySaverSchedID"] != DBNull.Value)
                            obj.EnergySaverSchedID = (Guid)dr["EnergySaverSchedID"];
            
                        if (dr["EnergySaverID"] != DBNull.Value)
                            obj.EnergySaverID = (Guid)dr["EnergySaverID"];
            
                        if (dr["Day"] != DBNull.Value)
                            obj.Day = (Int32)dr["Day"];
            
                        if (dr["SchedBasedOn"] != DBNull.Value)
                            obj.SchedBasedOn = (Int32)dr["SchedBasedOn"];
            
                        if (dr["WarmUpTime"] != DBNull.Value)
                            obj.WarmUpTime = (Int32)dr["WarmUpTime"];
            
                        if (dr["EnergySaveTime"] != DBNull.Value)
                            obj.EnergySaveTime = (Int32)dr["EnergySaveTime"];
            
                        ret.Add(obj);
                    }
                }
                cmd.Connection.Close();
            }

            return ret;
        }

        #endregion
    }
}
