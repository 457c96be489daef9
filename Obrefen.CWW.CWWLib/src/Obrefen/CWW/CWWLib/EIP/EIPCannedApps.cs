using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.EIP
{
  public class EIPCannedApps: IEIPCannedApps
  {
    #region fields
    protected bool _Changed;
    /// <summary>
    /// -1 marks an entry that has not been saved or loaded yet.
    /// </summary>
    protected Int32 _EIPCID = -1;
    protected string _Name = "";
    protected Boolean _Enabled = false;
    protected string _Description = "";
    protected string _VendorName = "";
    protected string _ApplicationUrl = "";
    protected string _DescriptionUrl = "";
    protected string _LargeIconUrl = "";
    protected string _SmallIconUrl = "";
    protected Boolean _HostedApp = false;
    protected string _HostedUrl = "";
    protected Int32 _EIPAppType = -1;
    /// <summary>
    /// Read once per instance when it is constructed.
    /// </summary>
    protected string _ConnectionString = Common.getDSN();
   #endregion fields

    #region constructors
    public EIPCannedApps() {
    }
    
    /// <summary>
    /// Loads at once, so constructing with an id opens a database connection.
    /// </summary>
    public EIPCannedApps(Int32 id)
    {
      _EIPCID = id;
      LoadFromDB();
    }
    
    #endregion constructors

    #region properties
/// <summary>
/// EIP Canned App
/// </summary>
    public virtual Int32 EIPCID
    {
      get { return _EIPCID; }
      set
      {
        // The flag is sticky: once any property has changed it stays true, and setting a value
        // back does not clear it. Assigning null to a string property throws, because Equals is
        // called on the new value.
        _Changed = (_Changed ? _Changed : !value.Equals(_EIPCID));
        _EIPCID = value;
      }
    }

/// <summary>
/// Name of the canned app
/// </summary>
    public virtual string Name
    {
      get { return _Name; }
      set
      {
        _Changed = (_Changed ? _Changed : !value.Equals(_Name));
        _Name = value;
      }
    }

/// <summary>
/// Enabled flag
/// </summary>
    public virtual Boolean Enabled
    {
      get { return _Enabled; }
      set
      {
        _Changed = (_Changed ? _Changed : !value.Equals(_Enabled));
        _Enabled = value;
      }
    }

/// <summary>
/// Description of the canned app
/// </summary>
    public virtual string Description
    {
      get { return _Description; }
      set
      {
        _Changed = (_Changed ? _Changed : !value.Equals(_Description));
        _Description = value;
      }
    }

/// <summary>
/// Name of the vendor of the canned app
/// </summary>
    public virtual string VendorName
    {
      get { return _VendorName; }
      set
      {
        _Changed = (_Changed ? _Changed : !value.Equals(_VendorName));
        _VendorName = value;
      }
    }

/// <summary>
/// Application URL
/// </summary>
    public virtual string ApplicationUrl
    {
      get { return _ApplicationUrl; }
      set
      {
        _Changed = (_Changed ? _Changed : !value.Equals(_ApplicationUrl));
        _ApplicationUrl = value;
      }
    }

/// <summary>
/// Desription URL
/// </summary>
    public virtual string DescriptionUrl
    {
      get { return _DescriptionUrl; }
      set
      {
        _Changed = (_Changed ? _Changed : !value.Equals(_DescriptionUrl));
        _DescriptionUrl = value;
      }
    }

/// <summary>
/// Large Icon URL
/// </summary>
    public virtual string LargeIconUrl
    {
      get { return _LargeIconUrl; }
      set
      {
        _Changed = (_Changed ? _Changed : !value.Equals(_LargeIconUrl));
        _LargeIconUrl = value;
      }
    }

/// <summary>
/// Small Icon URL
/// </summary>
    public virtual string SmallIconUrl
    {
      get { return _SmallIconUrl; }
      set
      {
        _Changed = (_Changed ? _Changed : !value.Equals(_SmallIconUrl));
        _SmallIconUrl = value;
      }
    }

/// <summary>
/// Flag to indicate whether this is a hosted or non-hosted app
/// </summary>
    public virtual Boolean HostedApp
    {
      get { return _HostedApp; }
      set
      {
        _Changed = (_Changed ? _Changed : !value.Equals(_HostedApp));
        _HostedApp = value;
      }
    }

    public virtual string HostedUrl
    {
      get { return _HostedUrl; }
      set
      {
        _Changed = (_Changed ? _Changed : !value.Equals(_HostedUrl));
        _HostedUrl = value;
      }
    }

/// <summary>
/// Foreign key from EIPAppType
/// </summary>
    public virtual Int32 EIPAppType
    {
      get { return _EIPAppType; }
      set
      {
        _Changed = (_Changed ? _Changed : !value.Equals(_EIPAppType));
        _EIPAppType = value;
      }
    }
    #endregion properties

    #region methods
    /// <summary>
    /// When no row matches, every field except the requested EIPCID keeps its default.
    /// </summary>
    protected virtual void LoadFromDB()
    {
      using (SqlCommand cmd = new SqlCommand("select * from EIPCannedApps where EIPCID = @EIPCID", new SqlConnection(_ConnectionString)))
      {
        cmd.CommandType = CommandType.Text;
        cmd.Parameters.Add("@EIPCID", SqlDbType.Int).Value = _EIPCID;
        cmd.Connection.Open();
        using (SqlDataReader dr = cmd.ExecuteReader())
        {
          if (dr.Read())
            SetFromDataReader(dr);
        }
        cmd.Connection.Close();
      }
    }

    /// <summary>
    /// A NULL column leaves its field unchanged, so a fresh object keeps its defaults ("" for text,
    /// false, -1). The casts require int columns for EIPCID and EIPAppType and bit columns for
    /// Enabled and HostedApp. Returns this so the list methods can add the object in one step.
    /// </summary>
    protected virtual EIPCannedApps SetFromDataReader(SqlDataReader dr)
    {
      if (dr["EIPCID"] != DBNull.Value)
        _EIPCID = (Int32)dr["EIPCID"];
      if (dr["Name"] != DBNull.Value)
        _Name =  dr["Name"].ToString();
      if (dr["Enabled"] != DBNull.Value)
        _Enabled = (Boolean)dr["Enabled"];
      if (dr["Description"] != DBNull.Value)
        _Description =  dr["Description"].ToString();
      if (dr["VendorName"] != DBNull.Value)
        _VendorName =  dr["VendorName"].ToString();
      if (dr["ApplicationUrl"] != DBNull.Value)
        _ApplicationUrl =  dr["ApplicationUrl"].ToString();
      if (dr["DescriptionUrl"] != DBNull.Value)
        _DescriptionUrl =  dr["DescriptionUrl"].ToString();
      if (dr["LargeIconUrl"] != DBNull.Value)
        _LargeIconUrl =  dr["LargeIconUrl"].ToString();
      if (dr["SmallIconUrl"] != DBNull.Value)
        _SmallIconUrl =  dr["SmallIconUrl"].ToString();
      if (dr["HostedApp"] != DBNull.Value)
        _HostedApp = (Boolean)dr["HostedApp"];
      if (dr["HostedUrl"] != DBNull.Value)
        _HostedUrl = dr["HostedUrl"].ToString();
      if (dr["EIPAppType"] != DBNull.Value)
        _EIPAppType = (Int32)dr["EIPAppType"];
      return this;
    }

    /// <summary>
    /// Writes only when some property setter saw a new value. Values filled in by loading never set
    /// the flag, so a freshly loaded or untouched object is not written.
    /// </summary>
    public virtual void Save()
    {
      if (_Changed)
      {
        SaveToDB();
      }
    }

    /// <summary>
    /// Builds one batch that inserts when no row has this EIPCID and updates otherwise, so an
    /// object still holding the default -1 always creates a new row. EIPCID is left out of the
    /// insert column list, so the database assigns the new key.
    /// </summary>
    protected virtual void SaveToDB()
    {
      StringBuilder q = new StringBuilder();
      q.AppendLine("if not exists(select EIPCID from dbo.EIPCannedApps where EIPCID = @EIPCID)");
      q.AppendLine("BEGIN");
      q.AppendLine("  INSERT INTO dbo.EIPCannedApps (");
      q.AppendLine("Name,");
      q.AppendLine("Enabled,");
      q.AppendLine("Description,");
      q.AppendLine("VendorName,");
      q.AppendLine("ApplicationUrl,");
      q.AppendLine("DescriptionUrl,");
      q.AppendLine("LargeIconUrl,");
      q.AppendLine("SmallIconUrl,");
      q.AppendLine("HostedApp,");
      q.AppendLine("HostedUrl,");
      q.AppendLine("EIPAppType");
      q.AppendLine(") values (");
      q.AppendLine("@Name,");
      q.AppendLine("@Enabled,");
      q.AppendLine("@Description,");
      q.AppendLine("@VendorName,");
      q.AppendLine("@ApplicationUrl,");
      q.AppendLine("@DescriptionUrl,");
      q.AppendLine("@LargeIconUrl,");
      q.AppendLine("@SmallIconUrl,");
      q.AppendLine("@HostedApp,");
      q.AppendLine("@HostedUrl,");
      q.AppendLine("@EIPAppType");
      q.AppendLine(")");
      q.AppendLine("END");
      q.AppendLine("ELSE");
      q.AppendLine("BEGIN");
      q.AppendLine("UPDATE dbo.EIPCannedApps SET ");
      q.AppendLine("Name = @Name,");
      q.AppendLine("Enabled = @Enabled,");
      q.AppendLine("Description = @Description,");
      q.AppendLine("VendorName = @VendorName,");
      q.AppendLine("ApplicationUrl = @ApplicationUrl,");
      q.AppendLine("DescriptionUrl = @DescriptionUrl,");
      q.AppendLine("LargeIconUrl = @LargeIconUrl,");
      q.AppendLine("SmallIconUrl = @SmallIconUrl,");
      q.AppendLine("HostedApp = @HostedApp,");
      q.AppendLine("HostedUrl = @HostedUrl,");
      q.AppendLine("EIPAppType = @EIPAppType");
      q.AppendLine("WHERE");
      q.AppendLine("	EIPCID = @EIPCID");
      q.AppendLine("END");
      // After an insert this returns the key just created. When it yields NULL, the DBNull becomes
      // an empty string at the check below and _EIPCID keeps its current value.
      q.AppendLine("Select @@Identity");
      string mySql;
      SecurityCommonDb.FormatString(out mySql, q.ToString(), true);
      using (SqlCommand cmd = new SqlCommand(mySql, new SqlConnection(_ConnectionString)))
      {
        cmd.CommandType = CommandType.Text;
        cmd.Parameters.Add("@EIPCID", SqlDbType.Int).Value = _EIPCID;
        cmd.Parameters.Add("@Name", SqlDbType.NVarChar).Value = _Name;
        cmd.Parameters.Add("@Enabled", SqlDbType.Bit).Value = _Enabled;
        cmd.Parameters.Add("@Description", SqlDbType.NVarChar).Value = _Description;
        cmd.Parameters.Add("@VendorName", SqlDbType.NVarChar).Value = _VendorName;
        cmd.Parameters.Add("@ApplicationUrl", SqlDbType.NVarChar).Value = _ApplicationUrl;
        cmd.Parameters.Add("@DescriptionUrl", SqlDbType.NVarChar).Value = _DescriptionUrl;
        cmd.Parameters.Add("@LargeIconUrl", SqlDbType.NVarChar).Value = _LargeIconUrl;
        cmd.Parameters.Add("@SmallIconUrl", SqlDbType.NVarChar).Value = _SmallIconUrl;
        cmd.Parameters.Add("@HostedApp", SqlDbType.Bit).Value = _HostedApp;
        cmd.Parameters.Add("@HostedUrl", SqlDbType.NVarChar).Value = _HostedUrl;
        cmd.Parameters.Add("@EIPAppType", SqlDbType.Int).Value = _EIPAppType;
        cmd.Connection.Open();
        Object newId = cmd.ExecuteScalar();
        // Only a non-empty result replaces the id. For example, a new row keyed 42 turns a -1
        // object into EIPCID 42.
        if (newId.ToString().Length > 0)
          _EIPCID = Int32.Parse(newId.ToString());
        cmd.Connection.Close();
      }
    }

    /// <summary>
    /// Static, so it reads the connection string itself rather than through an instance. Returns an
    /// empty list when the table has no rows.
    /// </summary>
    public static List<EIPCannedApps> ListAll()
    {
      List<EIPCannedApps> returnList = new List<EIPCannedApps>();
      using (SqlCommand cmd = new SqlCommand("select * from EIPCannedApps"
          , new SqlConnection(Common.getDSN())))
      {
        cmd.CommandType = CommandType.Text;
        cmd.Connection.Open();
        using (SqlDataReader dr = cmd.ExecuteReader())
        {
          while (dr.Read())
          {
            EIPCannedApps EIPCannedApps = new EIPCannedApps();
            returnList.Add(EIPCannedApps.SetFromDataReader(dr));
          }
        }
        cmd.Connection.Close();
      }
      return returnList;
    }

    /// <summary>
    /// Only rows whose HostedApp equals the given flag are returned. Rows with NULL in that column
    /// match neither true nor false.
    /// </summary>
    public static List<EIPCannedApps> GetListByHostedApp(Boolean hostedapp)
    {
      List<EIPCannedApps> returnList = new List<EIPCannedApps>();
      using (SqlCommand cmd = new SqlCommand("select * from EIPCannedApps where HostedApp = @HostedApp"
          , new SqlConnection(Common.getDSN())))
      {
        cmd.CommandType = CommandType.Text;
        cmd.Parameters.Add("@HostedApp", SqlDbType.Bit).Value = hostedapp;
        cmd.Connection.Open();
        using (SqlDataReader dr = cmd.ExecuteReader())
        {
          while (dr.Read())
          {
            EIPCannedApps EIPCannedApps = new EIPCannedApps();
            returnList.Add(EIPCannedApps.SetFromDataReader(dr));
          }
        }
        cmd.Connection.Close();
      }
      return returnList;
    }
    #endregion methods
  }
}
