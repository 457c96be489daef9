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
  /// Data-access record for one ordered part of a stored old value, linked to its owner through
  /// LogEntryDetailChangeOldValueID.
  /// </summary>
  [Serializable()]
  [System.Runtime.Serialization.DataContractAttribute(Name = "_DataLogEntryDetailChangeOldValuePart")]
  public class LogEntryDetailChangeOldValuePart : ILogEntryDetailChangeOldValuePart
  {
    
    /// <summary>
    /// Becomes true on the first differing assignment and is never reset here, so every Save after
    /// that writes again.
    /// </summary>
    protected bool _Changed;
    protected System.Guid _LogEntryDetailChangeOldValuePartID;
    protected System.Guid _LogEntryDetailChangeOldValueID;
    protected bool _IsNew = true;
    /// <summary>
    /// Defaults of -1 and empty string remain when no row is found or the column is null.
    /// </summary>
    protected int _OrderIndex = -1;
    protected int _ValueType = -1;
    protected string _Value = "";

    public LogEntryDetailChangeOldValuePart()
    {
      
    }

    /// <summary>
    /// Loads immediately. A missing row leaves defaults and IsNew true without an error.
    /// </summary>
    public LogEntryDetailChangeOldValuePart(System.Guid logentrydetailchangeoldvaluepartid)
    {
      this._LogEntryDetailChangeOldValuePartID = logentrydetailchangeoldvaluepartid;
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
    public virtual System.Guid LogEntryDetailChangeOldValuePartID
    {
      // A change flag once raised is kept; equal assignments on a clean instance keep it clean.
      get { return this._LogEntryDetailChangeOldValuePartID; } set{ this._Changed = !this._Changed ? !value.Equals(this._LogEntryDetailChangeOldValuePartID) : this._Changed;  this._LogEntryDetailChangeOldValuePartID = value;}
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public virtual System.Guid LogEntryDetailChangeOldValueID
    {
      get { return this._LogEntryDetailChangeOldValueID; } set{ this._Changed = !this._Changed ? !value.Equals(this._LogEntryDetailChangeOldValueID) : this._Changed;  this._LogEntryDetailChangeOldValueID = value;}
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public virtual int OrderIndex
    {
      get { return this._OrderIndex; } set{ this._Changed = !this._Changed ? !value.Equals(this._OrderIndex) : this._Changed;  this._OrderIndex = value;}
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public virtual int ValueType
    {
      get { return this._ValueType; } set{ this._Changed = !this._Changed ? !value.Equals(this._ValueType) : this._Changed;  this._ValueType = value;}
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public virtual string Value
    {
      // The static string.Equals is used, so null may be assigned.
      get { return this._Value; } set{ this._Changed = !this._Changed ? !string.Equals(value, this._Value) : this._Changed;  this._Value = value;}
    }
    

    #endregion

    #region Private Methods

    /// <summary>
    /// Field copies bypass the setters, so a loaded instance starts unchanged.
    /// </summary>
    protected virtual void LoadFromDB()
    {
      LogEntryDetailChangeOldValuePart obj = LogEntryDetailChangeOldValuePart.GetByIdentity(this._LogEntryDetailChangeOldValuePartID);
      this._IsNew = obj.IsNew;
      this._LogEntryDetailChangeOldValuePartID = obj.LogEntryDetailChangeOldValuePartID;
      this._LogEntryDetailChangeOldValueID = obj.LogEntryDetailChangeOldValueID;
      this._OrderIndex = obj.OrderIndex;
      this._ValueType = obj.ValueType;
      this._Value = obj.Value;
    }

    #endregion

    #region Internal Methods

    /// <summary>
    /// Maps the current reader row; null columns keep their defaults. Integer columns must be
    /// 32-bit or the casts throw.
    /// </summary>
    protected internal static LogEntryDetailChangeOldValuePart SetFromDataReader(IDataReader dr)
    {
      LogEntryDetailChangeOldValuePart obj = new LogEntryDetailChangeOldValuePart();
      if(dr["LogEntryDetailChangeOldValuePartID"] != DBNull.Value)
        obj._LogEntryDetailChangeOldValuePartID = (System.Guid)dr["LogEntryDetailChangeOldValuePartID"];
      if(dr["LogEntryDetailChangeOldValueID"] != DBNull.Value)
        obj._LogEntryDetailChangeOldValueID = (System.Guid)dr["LogEntryDetailChangeOldValueID"];
      if(dr["OrderIndex"] != DBNull.Value)
        obj._OrderIndex = (int)dr["OrderIndex"];
      if(dr["ValueType"] != DBNull.Value)
        obj._ValueType = (int)dr["ValueType"];
      if(dr["Value"] != DBNull.Value)
        obj._Value = dr["Value"].ToString();

      return obj;
    }

    #endregion

    #region Public Methods
    /// <summary>
    /// Save the current instance to the database. Save will not occur spuriously, only if the instance properties were changed since the last save.
    /// </summary>
    public virtual void Save()
    {
      // Unchanged instances, including freshly constructed ones, are not written.
      if(this._Changed)
        LogEntryDetailChangeOldValuePart.SaveToDB(this);
    }

    #endregion

    #region Internal Static Methods
    /// <summary>
    /// Insert-or-update for one part, keyed by its own id.
    /// </summary>
    protected internal static void SaveToDB(LogEntryDetailChangeOldValuePart logentrydetailchangeoldvaluepart)
    {
      DbProviderFactory factory = DBManager.Instance.ProviderFactory;
      string connectionString = DBManager.Instance.ConnectionString;

      bool isSubmitProcess = false;

      // SQL Server Compact rejects the IF EXISTS batch, so existence is checked with a separate
      // count query first.
      if(factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
      {
        using (IDbConnection conn = factory.CreateConnection())
        {
          conn.ConnectionString = connectionString;
          using (IDbCommand cmdCount = conn.CreateCommand())
          {
            cmdCount.CommandText = "select COUNT(LogEntryDetailChangeOldValuePartID) As CNT from [LogEntryDetailChangeOldValuePart]" + " where LogEntryDetailChangeOldValuePartID = @LogEntryDetailChangeOldValuePartID";
            cmdCount.CommandType = CommandType.Text;

            IDbDataParameter paramLogEntryDetailChangeOldValuePartID = cmdCount.CreateParameter();
            paramLogEntryDetailChangeOldValuePartID.ParameterName = "@LogEntryDetailChangeOldValuePartID";
            paramLogEntryDetailChangeOldValuePartID.Value = logentrydetailchangeoldvaluepart.LogEntryDetailChangeOldValuePartID;
            cmdCount.Parameters.Add(paramLogEntryDetailChangeOldValuePartID);

            // Check and write run on different connections; a concurrent insert between them can
            // cause a duplicate-key failure.
            cmdCount.Connection.Open();
            using(IDataReader dr = cmdCount.ExecuteReader())
            {
              while (dr.Read())
              {
                if (Convert.ToInt32(dr["CNT"]) > 0)
                  isSubmitProcess = true;
              }
            }
            cmdCount.Connection.Close();
          }
        }
      }

      StringBuilder insert = new StringBuilder();
      StringBuilder update = new StringBuilder();
      StringBuilder text = new StringBuilder();

      insert.AppendLine("INSERT INTO [LogEntryDetailChangeOldValuePart] (");
      insert.AppendLine("LogEntryDetailChangeOldValuePartID,");
      insert.AppendLine("LogEntryDetailChangeOldValueID,");
      insert.AppendLine("OrderIndex,");
      insert.AppendLine("ValueType,");
      insert.AppendLine("Value");
      insert.AppendLine(") values (");
      insert.AppendLine("@LogEntryDetailChangeOldValuePartID,");
      insert.AppendLine("@LogEntryDetailChangeOldValueID,");
      insert.AppendLine("@OrderIndex,");
      insert.AppendLine("@ValueType,");
      insert.AppendLine("@Value");
      insert.AppendLine(")");

      update.AppendLine("UPDATE [LogEntryDetailChangeOldValuePart] SET ");
      update.AppendLine("LogEntryDetailChangeOldValuePartID = @LogEntryDetailChangeOldValuePartID,");
      update.AppendLine("LogEntryDetailChangeOldValueID = @LogEntryDetailChangeOldValueID,");
      update.AppendLine("OrderIndex = @OrderIndex,");
      update.AppendLine("ValueType = @ValueType,");
      update.AppendLine("Value = @Value");
      update.AppendLine("WHERE");
      update.AppendLine("LogEntryDetailChangeOldValuePartID = @LogEntryDetailChangeOldValuePartID");


      if(factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
      {
        if (isSubmitProcess)
          text.AppendLine(update.ToString());
        else
          text.AppendLine(insert.ToString());
      }
      else // select whether to do insert or update based on whether identity exists.
      {
        // Other providers decide on the server in one batch, which is still not atomic across
        // concurrent callers.
        text.AppendLine("if not exists(select LogEntryDetailChangeOldValuePartID from [LogEntryDetailChangeOldValuePart] where LogEntryDetailChangeOldValuePartID = @LogEntryDetailChangeOldValuePartID)");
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

          IDbDataParameter paramLogEntryDetailChangeOldValuePartID = cmd.CreateParameter();
          paramLogEntryDetailChangeOldValuePartID.ParameterName = "@LogEntryDetailChangeOldValuePartID";
          paramLogEntryDetailChangeOldValuePartID.Value = logentrydetailchangeoldvaluepart.LogEntryDetailChangeOldValuePartID;
          cmd.Parameters.Add(paramLogEntryDetailChangeOldValuePartID);

          IDbDataParameter paramLogEntryDetailChangeOldValueID = cmd.CreateParameter();
          paramLogEntryDetailChangeOldValueID.ParameterName = "@LogEntryDetailChangeOldValueID";
          paramLogEntryDetailChangeOldValueID.Value = logentrydetailchangeoldvaluepart.LogEntryDetailChangeOldValueID;
          cmd.Parameters.Add(paramLogEntryDetailChangeOldValueID);

          IDbDataParameter paramOrderIndex = cmd.CreateParameter();
          paramOrderIndex.ParameterName = "@OrderIndex";
          paramOrderIndex.Value = logentrydetailchangeoldvaluepart.OrderIndex;
          cmd.Parameters.Add(paramOrderIndex);

          IDbDataParameter paramValueType = cmd.CreateParameter();
          paramValueType.ParameterName = "@ValueType";
          paramValueType.Value = logentrydetailchangeoldvaluepart.ValueType;
          cmd.Parameters.Add(paramValueType);

          IDbDataParameter paramValue = cmd.CreateParameter();
          paramValue.ParameterName = "@Value";
          // A null Value would be sent as null rather than DBNull.
          paramValue.Value = logentrydetailchangeoldvaluepart.Value;
          cmd.Parameters.Add(paramValue);


          cmd.Connection.Open();
          cmd.ExecuteNonQuery();
          cmd.Connection.Close();
        }
      }
    }
    #endregion
    
    #region Static Methods
    /// <summary>
    /// Every stored part, unordered and marked not new; an empty table returns an empty list.
    /// </summary>
    public static List<LogEntryDetailChangeOldValuePart> ListAll()
    {
      List<LogEntryDetailChangeOldValuePart> list = new List<LogEntryDetailChangeOldValuePart>();
      DbProviderFactory factory = DBManager.Instance.ProviderFactory;
      string connectionString = DBManager.Instance.ConnectionString;
      using (IDbConnection conn = factory.CreateConnection())
      {
        conn.ConnectionString = connectionString;
        using (IDbCommand cmd = conn.CreateCommand())
        {
          cmd.CommandText = "select * from [LogEntryDetailChangeOldValuePart]";
          cmd.CommandType = CommandType.Text;
          cmd.Connection.Open();
          using(IDataReader dr = cmd.ExecuteReader())
          {
            while(dr.Read())
            {
              LogEntryDetailChangeOldValuePart obj = LogEntryDetailChangeOldValuePart.SetFromDataReader(dr);
              obj._IsNew = false;
              list.Add(obj);
            }
          }
          cmd.Connection.Close();
        }
      }
      return list;
    }

    /// <summary>
    /// A missing row gives a new record carrying the requested id with _Changed set by the setter.
    /// If several rows match, the last read wins.
    /// </summary>
    public static LogEntryDetailChangeOldValuePart GetByIdentity(System.Guid logentrydetailchangeoldvaluepartid)
    {
      DbProviderFactory factory = DBManager.Instance.ProviderFactory;
      string connectionString = DBManager.Instance.ConnectionString;
      LogEntryDetailChangeOldValuePart obj = new LogEntryDetailChangeOldValuePart();
      obj.LogEntryDetailChangeOldValuePartID = logentrydetailchangeoldvaluepartid;

      using (IDbConnection conn = factory.CreateConnection())
      {
        conn.ConnectionString = connectionString;
        using (IDbCommand cmd = conn.CreateCommand())
        {
          cmd.CommandText = "select * from [LogEntryDetailChangeOldValuePart]" + " where LogEntryDetailChangeOldValuePartID = @LogEntryDetailChangeOldValuePartID";
          cmd.CommandType = CommandType.Text;

          IDbDataParameter paramLogEntryDetailChangeOldValuePartID = cmd.CreateParameter();
          paramLogEntryDetailChangeOldValuePartID.ParameterName = "@LogEntryDetailChangeOldValuePartID";
          paramLogEntryDetailChangeOldValuePartID.Value = logentrydetailchangeoldvaluepartid;
          cmd.Parameters.Add(paramLogEntryDetailChangeOldValuePartID);

          cmd.Connection.Open();
          using(IDataReader dr = cmd.ExecuteReader())
          {
            while(dr.Read())
            {
              obj = LogEntryDetailChangeOldValuePart.SetFromDataReader(dr);
              obj._IsNew = false;
            }
          }
          cmd.Connection.Close();
        }
      }

      return obj;
    }
    #endregion
    
  }
}
