using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;
using System.Runtime.Serialization;
using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.DeviceManagement.Data.LogEntry
{
  /// <summary>
  /// Data-access record for one stored old value of a logged change. An instance is dirty-tracked
  /// through _Changed, so Save writes only after a property setter saw a different value.
  /// </summary>
  [Serializable()]
  [System.Runtime.Serialization.DataContractAttribute(Name = "_DataLogEntryDetailChangeOldValue")]
  public class LogEntryDetailChangeOldValue : ILogEntryDetailChangeOldValue
  {
    
    /// <summary>
    /// Set only by property setters and never cleared in this class, so after one change every
    /// later Save writes again. Direct field writes in loading code leave it false.
    /// </summary>
    protected bool _Changed;
    protected System.Guid _LogEntryDetailChangeOldValueID;
    protected System.Guid _LogEntryDetailChangeID;
    /// <summary>
    /// Starts true and is set false only when a row was actually read. Saving does not consult it;
    /// insert or update is decided against the database.
    /// </summary>
    protected bool _IsNew = true;
    /// <summary>
    /// Defaults of empty string and -1 are what an instance keeps when no row is found or a column
    /// is null.
    /// </summary>
    protected string _FormatString = "";
    protected int _FormatStringType = -1;
    protected int _OrderIndex = -1;

    public LogEntryDetailChangeOldValue()
    {
      
    }

    /// <summary>
    /// Loads the row with this id at once. If none exists the fields keep their defaults, IsNew
    /// stays true and no exception is raised.
    /// </summary>
    public LogEntryDetailChangeOldValue(System.Guid logentrydetailchangeoldvalueid)
    {
      this._LogEntryDetailChangeOldValueID = logentrydetailchangeoldvalueid;
      LoadFromDB();
    }

    #region Public Properties

    [System.Runtime.Serialization.DataMemberAttribute()]
    public virtual bool IsNew
    {
      get { return this._IsNew; }
      set { this._IsNew = value; }
    }


    [System.Runtime.Serialization.DataMemberAttribute()]
    public virtual System.Guid LogEntryDetailChangeOldValueID
    {
      // Once _Changed is true it stays true; otherwise it becomes true only if the new value
      // differs. Example: setting the same Guid twice leaves a clean instance clean.
      get { return this._LogEntryDetailChangeOldValueID; } set{ this._Changed = !this._Changed ? !value.Equals(this._LogEntryDetailChangeOldValueID) : this._Changed;  this._LogEntryDetailChangeOldValueID = value;}
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public virtual System.Guid LogEntryDetailChangeID
    {
      get { return this._LogEntryDetailChangeID; } set{ this._Changed = !this._Changed ? !value.Equals(this._LogEntryDetailChangeID) : this._Changed;  this._LogEntryDetailChangeID = value;}
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public virtual string FormatString
    {
      // The static string.Equals is used, so assigning null is compared safely.
      get { return this._FormatString; } set{ this._Changed = !this._Changed ? !string.Equals(value, this._FormatString) : this._Changed;  this._FormatString = value;}
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public virtual int FormatStringType
    {
      get { return this._FormatStringType; } set{ this._Changed = !this._Changed ? !value.Equals(this._FormatStringType) : this._Changed;  this._FormatStringType = value;}
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public virtual int OrderIndex
    {
      get { return this._OrderIndex; } set{ this._Changed = !this._Changed ? !value.Equals(this._OrderIndex) : this._Changed;  this._OrderIndex = value;}
    }
    

    #endregion

    #region Private Methods

    /// <summary>
    /// Copies into fields rather than through the setters, so loading never marks the instance as
    /// changed.
    /// </summary>
    protected virtual void LoadFromDB()
    {
      LogEntryDetailChangeOldValue obj = LogEntryDetailChangeOldValue.GetByIdentity(this._LogEntryDetailChangeOldValueID);
      this._IsNew = obj.IsNew;
      this._LogEntryDetailChangeOldValueID = obj.LogEntryDetailChangeOldValueID;
      this._LogEntryDetailChangeID = obj.LogEntryDetailChangeID;
      this._FormatString = obj.FormatString;
      this._FormatStringType = obj.FormatStringType;
      this._OrderIndex = obj.OrderIndex;
    }

    #endregion

    #region Internal Methods

    /// <summary>
    /// Builds a record from the current reader row. A null column leaves the field at its default.
    /// The reader must already be positioned on a row.
    /// </summary>
    protected internal static LogEntryDetailChangeOldValue SetFromDataReader(IDataReader dr)
    {
      LogEntryDetailChangeOldValue obj = new LogEntryDetailChangeOldValue();
      if(dr["LogEntryDetailChangeOldValueID"] != DBNull.Value)
        obj._LogEntryDetailChangeOldValueID = (System.Guid)dr["LogEntryDetailChangeOldValueID"];
      if(dr["LogEntryDetailChangeID"] != DBNull.Value)
        obj._LogEntryDetailChangeID = (System.Guid)dr["LogEntryDetailChangeID"];
      if(dr["FormatString"] != DBNull.Value)
        obj._FormatString = dr["FormatString"].ToString();
      if(dr["FormatStringType"] != DBNull.Value)
        obj._FormatStringType = (int)dr["FormatStringType"];
      if(dr["OrderIndex"] != DBNull.Value)
        obj._OrderIndex = (int)dr["OrderIndex"];

      return obj;
    }

    #endregion

    #region Public Methods
    /// <summary>
    /// Save the current instance to the database. Save will not occur spuriously, only if the instance properties were changed since the last save.
    /// </summary>
    public virtual void Save()
    {
      // A freshly constructed instance that was never assigned to is not written, even if it has
      // no row yet.
      if(this._Changed)
        LogEntryDetailChangeOldValue.SaveToDB(this);
    }

    #endregion

    #region Internal Static Methods
    /// <summary>
    /// Writes the record as an insert or an update, chosen by whether a row with the same id
    /// already exists.
    /// </summary>
    protected internal static void SaveToDB(LogEntryDetailChangeOldValue logentrydetailchangeoldvalue)
    {
      DbProviderFactory factory = DBManager.Instance.ProviderFactory;
      string connectionString = DBManager.Instance.ConnectionString;

      bool isSubmitProcess = false;

      // The provider is recognised by its type name. SQL Server Compact cannot run the IF EXISTS
      // batch, so the existence check is done first as a separate query.
      if(factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
      {
        using (IDbConnection conn = factory.CreateConnection())
        {
          conn.ConnectionString = connectionString;
          using (IDbCommand cmdCount = conn.CreateCommand())
          {
            cmdCount.CommandText = "select COUNT(LogEntryDetailChangeOldValueID) As CNT from [LogEntryDetailChangeOldValue]" + " where LogEntryDetailChangeOldValueID = @LogEntryDetailChangeOldValueID";
            cmdCount.CommandType = CommandType.Text;

            IDbDataParameter paramLogEntryDetailChangeOldValueID = cmdCount.CreateParameter();
            paramLogEntryDetailChangeOldValueID.ParameterName = "@LogEntryDetailChangeOldValueID";
            paramLogEntryDetailChangeOldValueID.Value = logentrydetailchangeoldvalue.LogEntryDetailChangeOldValueID;
            cmdCount.Parameters.Add(paramLogEntryDetailChangeOldValueID);

            // The check and the write use separate connections, so a row inserted by someone else
            // in between can make the insert fail on a duplicate key.
            cmdCount.Connection.Open();
            IDataReader dr = cmdCount.ExecuteReader();
            try
            {
              while (dr.Read())
              {
                // Any count above zero selects the update; a count of zero selects the insert.
                if (Convert.ToInt32(dr["CNT"]) > 0)
                  isSubmitProcess = true;
              }
            }
            finally
            {
              dr.Close();
            }
            cmdCount.Connection.Close();
          }
        }
      }

      StringBuilder insert = new StringBuilder();
      StringBuilder update = new StringBuilder();
      StringBuilder text = new StringBuilder();

      insert.AppendLine("INSERT INTO [LogEntryDetailChangeOldValue] (");
      insert.AppendLine("LogEntryDetailChangeOldValueID,");
      insert.AppendLine("LogEntryDetailChangeID,");
      insert.AppendLine("FormatString,");
      insert.AppendLine("FormatStringType,");
      insert.AppendLine("OrderIndex");
      insert.AppendLine(") values (");
      insert.AppendLine("@LogEntryDetailChangeOldValueID,");
      insert.AppendLine("@LogEntryDetailChangeID,");
      insert.AppendLine("@FormatString,");
      insert.AppendLine("@FormatStringType,");
      insert.AppendLine("@OrderIndex");
      insert.AppendLine(")");

      update.AppendLine("UPDATE [LogEntryDetailChangeOldValue] SET ");
      // The key is also set to itself; harmless since the WHERE clause matches the same value.
      update.AppendLine("LogEntryDetailChangeOldValueID = @LogEntryDetailChangeOldValueID,");
      update.AppendLine("LogEntryDetailChangeID = @LogEntryDetailChangeID,");
      update.AppendLine("FormatString = @FormatString,");
      update.AppendLine("FormatStringType = @FormatStringType,");
      update.AppendLine("OrderIndex = @OrderIndex");
      update.AppendLine("WHERE");
      update.AppendLine("LogEntryDetailChangeOldValueID = @LogEntryDetailChangeOldValueID");


      if(factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
      {
        if (isSubmitProcess)
          text.AppendLine(update.ToString());
        else
          text.AppendLine(insert.ToString());
      }
      else // select whether to do insert or update based on whether identity exists.
      {
        // For other providers one batch tests and writes on the server. It is two statements, so
        // concurrent saves of the same id are not serialised by this text alone.
        text.AppendLine("if not exists(select LogEntryDetailChangeOldValueID from [LogEntryDetailChangeOldValue] where LogEntryDetailChangeOldValueID = @LogEntryDetailChangeOldValueID)");
        text.AppendLine("BEGIN");
        text.AppendLine(insert.ToString());
        text.AppendLine("END");
        text.AppendLine("ELSE");
        text.AppendLine("BEGIN");
        text.AppendLine(update.ToString());
        text.AppendLine("END");
      }

      string formatString = string.Empty;
      //format the command text
      SecurityCommonDMData.FormatString(out formatString, text.ToString(), true);

      using (IDbConnection conn = factory.CreateConnection())
      {
        conn.ConnectionString = connectionString;
        using (IDbCommand cmd = conn.CreateCommand())
        {
          cmd.CommandText = formatString;
          cmd.CommandType = CommandType.Text;

          IDbDataParameter paramLogEntryDetailChangeOldValueID = cmd.CreateParameter();
          paramLogEntryDetailChangeOldValueID.ParameterName = "@LogEntryDetailChangeOldValueID";
          paramLogEntryDetailChangeOldValueID.Value = logentrydetailchangeoldvalue.LogEntryDetailChangeOldValueID;
          cmd.Parameters.Add(paramLogEntryDetailChangeOldValueID);

          IDbDataParameter paramLogEntryDetailChangeID = cmd.CreateParameter();
          paramLogEntryDetailChangeID.ParameterName = "@LogEntryDetailChangeID";
          paramLogEntryDetailChangeID.Value = logentrydetailchangeoldvalue.LogEntryDetailChangeID;
          cmd.Parameters.Add(paramLogEntryDetailChangeID);

          IDbDataParameter paramFormatString = cmd.CreateParameter();
          paramFormatString.ParameterName = "@FormatString";
          // A null FormatString would be passed as a null parameter value rather than DBNull.
          paramFormatString.Value = logentrydetailchangeoldvalue.FormatString;
          cmd.Parameters.Add(paramFormatString);

          IDbDataParameter paramFormatStringType = cmd.CreateParameter();
          paramFormatStringType.ParameterName = "@FormatStringType";
          paramFormatStringType.Value = logentrydetailchangeoldvalue.FormatStringType;
          cmd.Parameters.Add(paramFormatStringType);

          IDbDataParameter paramOrderIndex = cmd.CreateParameter();
          paramOrderIndex.ParameterName = "@OrderIndex";
          paramOrderIndex.Value = logentrydetailchangeoldvalue.OrderIndex;
          cmd.Parameters.Add(paramOrderIndex);


          cmd.Connection.Open();
          cmd.ExecuteNonQuery();
          cmd.Connection.Close();
        }
      }
    }
    #endregion
    
    #region Static Methods
    /// <summary>
    /// Returns every stored row, marked not new. An empty table gives an empty list, never null.
    /// </summary>
    public static List<LogEntryDetailChangeOldValue> ListAll()
    {
      List<LogEntryDetailChangeOldValue> list = new List<LogEntryDetailChangeOldValue>();
      DbProviderFactory factory = DBManager.Instance.ProviderFactory;
      string connectionString = DBManager.Instance.ConnectionString;
      using (IDbConnection conn = factory.CreateConnection())
      {
        conn.ConnectionString = connectionString;
        using (IDbCommand cmd = conn.CreateCommand())
        {
          cmd.CommandText = "select * from [LogEntryDetailChangeOldValue]";
          cmd.CommandType = CommandType.Text;
          cmd.Connection.Open();
          IDataReader dr = cmd.ExecuteReader();
          try
          {
            while(dr.Read())
            {
              LogEntryDetailChangeOldValue obj = LogEntryDetailChangeOldValue.SetFromDataReader(dr);
              obj._IsNew = false;
              list.Add(obj);
            }
          }
          finally
          {
            dr.Close();
          }
          cmd.Connection.Close();
        }
      }
      return list;
    }

    /// <summary>
    /// Returns a record for the id. When no row matches, the result is new, carries the requested
    /// id and has _Changed set, since assigning the id went through the setter. When several rows
    /// match, the last one read wins and is unchanged.
    /// </summary>
    public static LogEntryDetailChangeOldValue GetByIdentity(System.Guid logentrydetailchangeoldvalueid)
    {
      DbProviderFactory factory = DBManager.Instance.ProviderFactory;
      string connectionString = DBManager.Instance.ConnectionString;
      LogEntryDetailChangeOldValue obj = new LogEntryDetailChangeOldValue();
      obj.LogEntryDetailChangeOldValueID = logentrydetailchangeoldvalueid;

      using (IDbConnection conn = factory.CreateConnection())
      {
        conn.ConnectionString = connectionString;
        using (IDbCommand cmd = conn.CreateCommand())
        {
          cmd.CommandText = "select * from [LogEntryDetailChangeOldValue]" + " where LogEntryDetailChangeOldValueID = @LogEntryDetailChangeOldValueID";
          cmd.CommandType = CommandType.Text;

          IDbDataParameter paramLogEntryDetailChangeOldValueID = cmd.CreateParameter();
          paramLogEntryDetailChangeOldValueID.ParameterName = "@LogEntryDetailChangeOldValueID";
          paramLogEntryDetailChangeOldValueID.Value = logentrydetailchangeoldvalueid;
          cmd.Parameters.Add(paramLogEntryDetailChangeOldValueID);

          cmd.Connection.Open();
          IDataReader dr = cmd.ExecuteReader();
          try
          {
            while(dr.Read())
            {
              // Replaces the placeholder, so a found record is clean and not new.
              obj = LogEntryDetailChangeOldValue.SetFromDataReader(dr);
              obj._IsNew = false;
            }
          }
          finally
          {
            dr.Close();
          }
          cmd.Connection.Close();
        }
      }

      return obj;
    }
    #endregion
    
  }
}
