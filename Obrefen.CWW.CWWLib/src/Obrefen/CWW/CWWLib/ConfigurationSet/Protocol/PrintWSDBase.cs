using System;
using System.Data;
using System.Linq;
using System.Text;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using MimeZo.SecurityProvider;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
  /// <summary>
  /// Settings for one web-services-on-devices configuration, stored as pairs: each *Enabled flag
  /// marks whether the matching *Value applies, and a port of -1 means none was loaded.
  /// </summary>
  public class PrintWSDBase : ConfigSetBase, IPrintWSDBase
  {
    /// <summary>
    /// Set by any property setter whose new value differs from the current one; Save does nothing
    /// while it is false. Loads write the backing fields directly, so a fresh load leaves it false.
    /// </summary>
    protected bool _Changed;

    protected Guid _WSDID;
    protected bool _WSDEnabled = false;
    protected bool _WSDValue = false;

    protected bool _DiscoEnabled = false;
    protected bool _DiscoValue = false;

    protected bool _DiscoPortEnabled = false;
    protected Int32 _DiscoPortValue = -1;

    protected bool _DiscoMulticastEnabled = false;
    protected bool _DiscoMulticastValue = false;

    protected bool _PrintEnabled = false;
    protected bool _PrintValue = false;

    protected bool _PrintPortEnabled = false;
    protected Int32 _PrintPortValue = -1;

    protected bool _TransferPortEnabled = false;
    protected int _TransferPortValue = -1;

    protected bool _ScanPortEnabled = false;
    protected int _ScanPortValue = -1;

    public PrintWSDBase() { }
    public PrintWSDBase(Guid id)
    {
      _WSDID = id;
      LoadFromDB();
    }

    public PrintWSDBase(Int32 policyID)
    {
      PolicyID = policyID;
      LoadFromDB();
    }

    #region "Properties"
    public virtual Guid WSDID
    {
      get { return _WSDID; }
      set
      {
        // Once true the flag stays true, so setting a value back to its original still counts as a
        // change.
        _Changed = !_Changed ? !value.Equals(_WSDID) : _Changed;
        _WSDID = value;
      }
    }

    public virtual bool WSDEnabled
    {
      get { return _WSDEnabled; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_WSDEnabled) : _Changed;
        _WSDEnabled = value;
      }
    }

    public virtual bool WSDValue
    {
      get { return _WSDValue; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_WSDValue) : _Changed;
        _WSDValue = value;
      }
    }

    public virtual bool DiscoEnabled
    {
      get { return _DiscoEnabled; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_DiscoEnabled) : _Changed;
        _DiscoEnabled = value;
      }
    }

    public virtual bool DiscoValue
    {
      get { return _DiscoValue; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_DiscoValue) : _Changed;
        _DiscoValue = value;
      }
    }

    public virtual bool DiscoPortEnabled
    {
      get { return _DiscoPortEnabled; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_DiscoPortEnabled) : _Changed;
        _DiscoPortEnabled = value;
      }
    }

    public virtual int DiscoPortValue
    {
      get { return _DiscoPortValue; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_DiscoPortValue) : _Changed;
        _DiscoPortValue = value;
      }
    }

    public virtual bool DiscoMulticastEnabled
    {
      get { return _DiscoMulticastEnabled; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_DiscoMulticastEnabled) : _Changed;
        _DiscoMulticastEnabled = value;
      }
    }

    public virtual bool DiscoMulticastValue
    {
      get { return _DiscoMulticastValue; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_DiscoMulticastValue) : _Changed;
        _DiscoMulticastValue = value;
      }
    }

    public virtual bool PrintEnabled
    {
      get { return _PrintEnabled; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_PrintEnabled) : _Changed;
        _PrintEnabled = value;
      }
    }

    public virtual bool PrintValue
    {
      get { return _PrintValue; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_PrintValue) : _Changed;
        _PrintValue = value;
      }
    }

    public virtual bool PrintPortEnabled
    {
      get { return _PrintPortEnabled; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_PrintPortEnabled) : _Changed;
        _PrintPortEnabled = value;
      }
    }

    public virtual int PrintPortValue
    {
      get { return _PrintPortValue; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_PrintPortValue) : _Changed;
        _PrintPortValue = value;
      }
    }

    public virtual bool TransferPortEnabled
    {
      get { return _TransferPortEnabled; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_TransferPortEnabled) : _Changed;
        _TransferPortEnabled = value;
      }
    }

    public virtual int TransferPortValue
    {
      get { return _TransferPortValue; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_TransferPortValue) : _Changed;
        _TransferPortValue = value;
      }
    }

    public virtual bool ScanPortEnabled
    {
      get { return _ScanPortEnabled; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_ScanPortEnabled) : _Changed;
        _ScanPortEnabled = value;
      }
    }

    public virtual int ScanPortValue
    {
      get { return _ScanPortValue; }
      set
      {
        _Changed = !_Changed ? !value.Equals(_ScanPortValue) : _Changed;
        _ScanPortValue = value;
      }
    }
    #endregion

    /// <summary>
    /// A positive PolicyID takes precedence over the WSDID and reads through the stored procedure;
    /// otherwise the row is fetched by WSDID. With no row, every field keeps its default.
    /// </summary>
    protected virtual void LoadFromDB()
    {
      string sql = "select * from NewCSProtocolPrintWSD where WSDID = @WSDID";
      if (PolicyID > 0)
        sql = "Policy_Get_NewCSProtocolPrintWSDByPolicyID";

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
          cmd.Parameters.Add("@WSDID", SqlDbType.UniqueIdentifier).Value = _WSDID;
        }

        cmd.Connection.Open();

        using (SqlDataReader dr = cmd.ExecuteReader())
        {
          if (dr.Read())
          {
            // Only the first row is used; any further rows are ignored.
            SetFromDataReader(dr);
          }
        }

        cmd.Connection.Close();
      }
    }

    /// <summary>
    /// Null columns leave the field at its current value instead of resetting it, so defaults such
    /// as -1 ports survive a null column.
    /// </summary>
    protected virtual PrintWSDBase SetFromDataReader(SqlDataReader dr)
    {
      if (dr["WSDID"] != DBNull.Value) _WSDID = (Guid)dr["WSDID"];
      if (dr["WSDEnabled"] != DBNull.Value) _WSDEnabled = (bool)dr["WSDEnabled"];
      if (dr["WSDValue"] != DBNull.Value) _WSDValue = (bool)dr["WSDValue"];

      if (dr["DiscoEnabled"] != DBNull.Value) _DiscoEnabled = (bool)dr["DiscoEnabled"];
      if (dr["DiscoValue"] != DBNull.Value) _DiscoValue = (bool)dr["DiscoValue"];

      if (dr["DiscoPortEnabled"] != DBNull.Value) _DiscoPortEnabled = (bool)dr["DiscoPortEnabled"];
      if (dr["DiscoPortValue"] != DBNull.Value) _DiscoPortValue = (Int32)dr["DiscoPortValue"];

      if (dr["DiscoMulticastEnabled"] != DBNull.Value) _DiscoMulticastEnabled = (bool)dr["DiscoMulticastEnabled"];
      if (dr["DiscoMulticastValue"] != DBNull.Value) _DiscoMulticastValue = (bool)dr["DiscoMulticastValue"];

      if (dr["PrintEnabled"] != DBNull.Value) _PrintEnabled = (bool)dr["PrintEnabled"];
      if (dr["PrintValue"] != DBNull.Value) _PrintValue = (bool)dr["PrintValue"];

      if (dr["PrintPortEnabled"] != DBNull.Value) _PrintPortEnabled = (bool)dr["PrintPortEnabled"];
      if (dr["PrintPortValue"] != DBNull.Value) _PrintPortValue = (int)dr["PrintPortValue"];

      if (dr["TransferPortEnabled"] != DBNull.Value) _TransferPortEnabled = (bool)dr["TransferPortEnabled"];
      if (dr["TransferPortValue"] != DBNull.Value) _TransferPortValue = (int)dr["TransferPortValue"];

      if (dr["ScanPortEnabled"] != DBNull.Value) _ScanPortEnabled = (bool)dr["ScanPortEnabled"];
      if (dr["ScanPortValue"] != DBNull.Value) _ScanPortValue = (int)dr["ScanPortValue"];

      return this;
    }



    /// <summary>
    /// Writes to the printer when IsPrinter is true, otherwise to the database; an unchanged object
    /// is never written anywhere.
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
    /// Upsert keyed on WSDID: inserts when no row has this WSDID, otherwise overwrites every column
    /// of that row. The enabled flags are written as they are, so disabled values are still stored.
    /// </summary>
    protected virtual void SaveToDB()
    {
      StringBuilder sb = new StringBuilder();
      sb.AppendLine("if not exists(select WSDID from dbo.NewCSProtocolPrintWSD where WSDID = @WSDID)");
      sb.AppendLine("BEGIN");
      sb.AppendLine("  INSERT INTO dbo.NewCSProtocolPrintWSD (");
      sb.AppendLine("WSDID,");
      sb.AppendLine("WSDEnabled,");
      sb.AppendLine("WSDValue,");
      sb.AppendLine("DiscoEnabled,");
      sb.AppendLine("DiscoValue,");
      sb.AppendLine("DiscoPortEnabled,");
      sb.AppendLine("DiscoPortValue,");
      sb.AppendLine("DiscoMulticastEnabled,");
      sb.AppendLine("DiscoMulticastValue,");
      sb.AppendLine("PrintEnabled,");
      sb.AppendLine("PrintValue,");
      sb.AppendLine("PrintPortEnabled,");
      sb.AppendLine("PrintPortValue,");
      sb.AppendLine("TransferPortEnabled,");
      sb.AppendLine("TransferPortValue,");
      sb.AppendLine("ScanPortEnabled,");
      sb.AppendLine("ScanPortValue");
      sb.AppendLine(") values (");
      sb.AppendLine("@WSDID,");
      sb.AppendLine("@WSDEnabled,");
      sb.AppendLine("@WSDValue,");
      sb.AppendLine("@DiscoEnabled,");
      sb.AppendLine("@DiscoValue,");
      sb.AppendLine("@DiscoPortEnabled,");
      sb.AppendLine("@DiscoPortValue,");
      sb.AppendLine("@DiscoMulticastEnabled,");
      sb.AppendLine("@DiscoMulticastValue,");
      sb.AppendLine("@PrintEnabled,");
      sb.AppendLine("@PrintValue,");
      sb.AppendLine("@PrintPortEnabled,");
      sb.AppendLine("@PrintPortValue,");
      sb.AppendLine("@TransferPortEnabled,");
      sb.AppendLine("@TransferPortValue,");
      sb.AppendLine("@ScanPortEnabled,");
      sb.AppendLine("@ScanPortValue");
      sb.AppendLine(")");
      sb.AppendLine("END");
      sb.AppendLine("ELSE");
      sb.AppendLine("BEGIN");
      sb.AppendLine("UPDATE dbo.NewCSProtocolPrintWSD SET ");
      sb.AppendLine("WSDID = @WSDID,");
      sb.AppendLine("WSDEnabled = @WSDEnabled,");
      sb.AppendLine("WSDValue = @WSDValue,");
      sb.AppendLine("DiscoEnabled = @DiscoEnabled,");
      sb.AppendLine("DiscoValue = @DiscoValue,");
      sb.AppendLine("DiscoPortEnabled = @DiscoPortEnabled,");
      sb.AppendLine("DiscoPortValue = @DiscoPortValue,");
      sb.AppendLine("DiscoMulticastEnabled = @DiscoMulticastEnabled,");
      sb.AppendLine("DiscoMulticastValue = @DiscoMulticastValue,");
      sb.AppendLine("PrintEnabled = @PrintEnabled,");
      sb.AppendLine("PrintValue = @PrintValue,");
      sb.AppendLine("PrintPortEnabled = @PrintPortEnabled,");
      sb.AppendLine("PrintPortValue = @PrintPortValue,");
      sb.AppendLine("TransferPortEnabled = @TransferPortEnabled,");
      sb.AppendLine("TransferPortValue = @TransferPortValue,");
      sb.AppendLine("ScanPortEnabled = @ScanPortEnabled,");
      sb.AppendLine("ScanPortValue = @ScanPortValue");
      sb.AppendLine("WHERE");
      sb.AppendLine("	WSDID = @WSDID");
      sb.AppendLine("END");

      string sql = "";
      // The SQL text is passed through FormatString before it is executed; parameters are still
      // bound separately below.
      SecurityCommonDb.FormatString(out sql, sb.ToString(), true);

      using (SqlConnection conn = new SqlConnection(Obrefen.CWW.CWWLib.Common.getDSN()))
      {
        SqlCommand cmd = new SqlCommand(sql, conn);
        cmd.CommandType = CommandType.Text;

        //parameters
        cmd.Parameters.Add("@WSDID", SqlDbType.UniqueIdentifier).Value = _WSDID;
        cmd.Parameters.Add("@WSDEnabled", SqlDbType.Bit).Value = _WSDEnabled;
        cmd.Parameters.Add("@WSDValue", SqlDbType.Bit).Value = _WSDValue;
        cmd.Parameters.Add("@DiscoEnabled", SqlDbType.Bit).Value = _DiscoEnabled;
        cmd.Parameters.Add("@DiscoValue", SqlDbType.Bit).Value = _DiscoValue;
        cmd.Parameters.Add("@DiscoPortEnabled", SqlDbType.Bit).Value = _DiscoPortEnabled;
        cmd.Parameters.Add("@DiscoPortValue", SqlDbType.Int).Value = _DiscoPortValue;
        cmd.Parameters.Add("@DiscoMulticastEnabled", SqlDbType.Bit).Value = _DiscoMulticastEnabled;
        cmd.Parameters.Add("@DiscoMulticastValue", SqlDbType.Bit).Value = _DiscoMulticastValue;
        cmd.Parameters.Add("@PrintEnabled", SqlDbType.Bit).Value = _PrintEnabled;
        cmd.Parameters.Add("@PrintValue", SqlDbType.Bit).Value = _PrintValue;
        cmd.Parameters.Add("@PrintPortEnabled", SqlDbType.Bit).Value = _PrintPortEnabled;
        cmd.Parameters.Add("@PrintPortValue", SqlDbType.Int).Value = _PrintPortValue;
        cmd.Parameters.Add("@TransferPortEnabled", SqlDbType.Bit).Value = _TransferPortEnabled;
        cmd.Parameters.Add("@TransferPortValue", SqlDbType.Int).Value = _TransferPortValue;
        cmd.Parameters.Add("@ScanPortEnabled", SqlDbType.Bit).Value = _ScanPortEnabled;
        cmd.Parameters.Add("@ScanPortValue", SqlDbType.Int).Value = _ScanPortValue;

        cmd.Connection.Open();
        cmd.ExecuteNonQuery();
        cmd.Connection.Close();
      }
    }

    /// <summary>
    /// Empty here; device-backed subclasses fill the fields from the printer.
    /// </summary>
    protected virtual void LoadFromDevice()
    {
    }

    protected virtual void SaveToDevice()
    {
    }
  }
}
