using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
  /// <summary>
  /// Trap action settings for one configuration. A TrapActionValue of -1 means none was loaded.
  /// </summary>
  public class TrapBase : ConfigSetBase
  {
    /// <summary>
    /// Becomes true on the first setter call that changes a value and then stays true; Save writes
    /// nothing while it is false.
    /// </summary>
    protected bool _Changed;

    protected Guid _TrapID;
    protected bool _TrapActionEnabled = false;
    protected int _TrapActionValue = -1;
    
    public TrapBase() { }
    public TrapBase(Guid id)
    {
      _TrapID = id;
      LoadFromDB();
    }

    /// <summary>
    /// A positive PolicyID selects the stored-procedure lookup instead of lookup by TrapID.
    /// </summary>
    public TrapBase(int policyID)
    {
      PolicyID = policyID;
      LoadFromDB();
    }

    #region "Properties"
    public virtual Guid TrapID
    {
      get { return _TrapID; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_TrapID) : _Changed;
        _TrapID = value;
      }
    }

    public virtual bool TrapActionEnabled
    {
      get { return _TrapActionEnabled; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_TrapActionEnabled) : _Changed;
        _TrapActionEnabled = value;
      }
    }

    public virtual int TrapActionValue
    {
      get { return _TrapActionValue; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_TrapActionValue) : _Changed;
        _TrapActionValue = value;
      }
    }
    #endregion



    /// <summary>
    /// Goes to the device when IsPrinter is true, otherwise to the database, and only after a
    /// change.
    /// </summary>
    public virtual void Save()
    {
      if (_Changed)
      {
        if (IsPrinter == true)
          SaveToDevice();
        else
          SaveToDB();
      }
    }

    /// <summary>
    /// Reads only the first returned row. Null columns or a missing row leave the current defaults
    /// in place.
    /// </summary>
    protected virtual void LoadFromDB()
    {
      string sql = "select * from NewCSProtocolTrap where TrapID = @TrapID";
      if (PolicyID > 0)
        sql = "Policy_Get_NewCSProtocolTrapByPolicyID";

      using (SqlConnection conn = new SqlConnection(Obrefen.CWW.CWWLib.Common.getDSN()))
      {
        SqlCommand cmd = new SqlCommand(sql, conn);

        if (PolicyID > 0)
        {
          cmd.CommandType = CommandType.StoredProcedure;
          cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyID;
        }
        else
        {
          cmd.CommandType = CommandType.Text;
          cmd.Parameters.Add("@TrapID", SqlDbType.UniqueIdentifier).Value = _TrapID;
        }

        cmd.Connection.Open();

        using (SqlDataReader dr = cmd.ExecuteReader())
        {
          if (dr.Read())
          {
            if (dr["TrapID"] != DBNull.Value) _TrapID = (Guid)dr["TrapID"];
            if (dr["TrapActionEnabled"] != DBNull.Value) _TrapActionEnabled = (bool)dr["TrapActionEnabled"];
            if (dr["TrapActionValue"] != DBNull.Value) _TrapActionValue = (int)dr["TrapActionValue"];
          }
        }

        cmd.Connection.Close();
      }
    }

    /// <summary>
    /// Inserts the row when no row has this TrapID, otherwise updates it. The trailing select
    /// result is not read, since the command runs as a non-query.
    /// </summary>
    protected virtual void SaveToDB()
    {
      StringBuilder sb = new StringBuilder();
      sb.AppendLine("if not exists(select TrapID from dbo.NewCSProtocolTrap where TrapID = @TrapID)");
      sb.AppendLine("BEGIN");
      sb.AppendLine("  INSERT INTO dbo.NewCSProtocolTrap (");
      sb.AppendLine("TrapID,");
      sb.AppendLine("TrapActionEnabled,");
      sb.AppendLine("TrapActionValue");
      sb.AppendLine(") values (");
      sb.AppendLine("@TrapID,");
      sb.AppendLine("@TrapActionEnabled,");
      sb.AppendLine("@TrapActionValue");
      sb.AppendLine(")");
      sb.AppendLine("END");
      sb.AppendLine("ELSE");
      sb.AppendLine("BEGIN");
      sb.AppendLine("UPDATE dbo.NewCSProtocolTrap SET ");
      sb.AppendLine("TrapID = @TrapID,");
      sb.AppendLine("TrapActionEnabled = @TrapActionEnabled,");
      sb.AppendLine("TrapActionValue = @TrapActionValue");
      sb.AppendLine("WHERE");
      sb.AppendLine("	TrapID = @TrapID");
      sb.AppendLine("END");
      sb.AppendLine("Select @@Identity");

      string sql = "";
      SecurityCommonDb.FormatString(out sql, sb.ToString(), true);

      using (SqlConnection conn = new SqlConnection(Obrefen.CWW.CWWLib.Common.getDSN()))
      {
        SqlCommand cmd = new SqlCommand(sql, conn);
        cmd.CommandType = CommandType.Text;

        //parameters
        cmd.Parameters.Add("@TrapID", SqlDbType.UniqueIdentifier).Value = _TrapID;
        cmd.Parameters.Add("@TrapActionEnabled", SqlDbType.Bit).Value = _TrapActionEnabled;
        cmd.Parameters.Add("@TrapActionValue", SqlDbType.Int).Value = _TrapActionValue;

        cmd.Connection.Open();
        cmd.ExecuteNonQuery();
        cmd.Connection.Close();
      }
    }

    protected virtual void LoadFromDevice()
    {
    }

    protected virtual void SaveToDevice()
    {
    }
  }
}
