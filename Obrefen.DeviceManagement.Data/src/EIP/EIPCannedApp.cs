namespace Obrefen.DeviceManagement.Data.EIP
{
  using System;
  using System.Data;
  using System.Runtime.Serialization;
  using System.Security.Cryptography;
  using System.Text;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// A catalogue entry for a preset app, with its own loading and saving. IsNew and _Changed track
  /// whether the record came from the database and whether a setter has seen a different value
  /// since.
  /// </summary>
  [Serializable]
  [DataContract(Name = "_DataEIPCannedApp")]
  public class EIPCannedApp : IEIPCannedApp
  {
    protected bool _Changed;
    protected bool _IsNew = true;
    protected int _EIPCID = -1;
    protected string _Name = string.Empty;
    protected bool _Enabled;
    protected string _Description = string.Empty;
    protected string _VendorName = string.Empty;
    protected string _ApplicationUrl = string.Empty;
    protected string _DescriptionUrl = string.Empty;
    protected string _LargeIconUrl = string.Empty;
    protected string _SmallIconUrl = string.Empty;
    protected bool _HostedApp;
    protected string _HostedUrl = string.Empty;
    protected int _EIPAppType = -1;

    /// <summary>
    /// Produces an unsaved app: IsNew is true, EIPCID and EIPAppType are -1, and strings are empty.
    /// </summary>
    public EIPCannedApp()
    {
    }

    /// <summary>
    /// Loads at once through GetByIdentity. If no row has this id, the object keeps the defaults
    /// and stays new.
    /// </summary>
    public EIPCannedApp(int eipcid)
    {
      this._EIPCID = eipcid;
      this.LoadFromDB();
    }

    /// <summary>
    /// Gets or sets a value indicating whether Is New
    /// </summary>
    [DataMember]
    public virtual bool IsNew
    {
      get
      {
        return this._IsNew;
      }

      // Setting IsNew does not mark the object as changed, and Save does not read it. The
      // insert-or-update choice depends only on whether EIPCID exists in the table.
      set
      {
        this._IsNew = value;
      }
    }

    /// <summary>
    /// Gets or sets the EIPCID
    /// </summary>
    [DataMember]
    public virtual int EIPCID
    {
      get
      {
        return this._EIPCID;
      }

      set
      {
        // Once _Changed is true it stays true. Nothing in this class clears it, so after the first
        // edit every later Save writes again.
        this._Changed = this._Changed ? this._Changed : !value.Equals(this._EIPCID);
        this._EIPCID = value;
      }
    }

    /// <summary>
    /// Gets or sets the Name
    /// </summary>
    [DataMember]
    public virtual string Name
    {
      get
      {
        return this._Name;
      }

      set
      {
        // Assigning null, or replacing a null, also marks the object as changed.
        this._Changed = this._Changed ? this._Changed : !string.Equals(value, this._Name);

        this._Name = value;
      }
    }

    /// <summary>
    /// Gets or sets the Enabled
    /// </summary>
    [DataMember]
    public virtual bool Enabled
    {
      get
      {
        return this._Enabled;
      }

      set
      {
        this._Changed = this._Changed ? this._Changed : !value.Equals(this._Enabled);
        this._Enabled = value;
      }
    }

    /// <summary>
    /// Gets or sets the Description
    /// </summary>
    [DataMember]
    public virtual string Description
    {
      get
      {
        return this._Description;
      }

      set
      {
        this._Changed = this._Changed ? this._Changed : !string.Equals(value, this._Description);

        this._Description = value;
      }
    }

    /// <summary>
    /// Gets or sets the VendorName
    /// </summary>
    [DataMember]
    public virtual string VendorName
    {
      get
      {
        return this._VendorName;
      }

      set
      {
        this._Changed = this._Changed ? this._Changed : !string.Equals(value, this._VendorName);

        this._VendorName = value;
      }
    }

    /// <summary>
    /// Gets or sets the ApplicationUrl
    /// </summary>
    [DataMember]
    public virtual string ApplicationUrl
    {
      get
      {
        return this._ApplicationUrl;
      }

      set
      {
        this._Changed = this._Changed ? this._Changed : !string.Equals(value, this._ApplicationUrl);

        this._ApplicationUrl = value;
      }
    }

    /// <summary>
    /// Gets or sets the DescriptionUrl
    /// </summary>
    [DataMember]
    public virtual string DescriptionUrl
    {
      get
      {
        return this._DescriptionUrl;
      }

      set
      {
        this._Changed = this._Changed ? this._Changed : !string.Equals(value, this._DescriptionUrl);

        this._DescriptionUrl = value;
      }
    }

    /// <summary>
    /// Gets or sets the LargeIconUrl
    /// </summary>
    [DataMember]
    public virtual string LargeIconUrl
    {
      get
      {
        return this._LargeIconUrl;
      }

      set
      {
        this._Changed = this._Changed ? this._Changed : !string.Equals(value, this._LargeIconUrl);

        this._LargeIconUrl = value;
      }
    }

    /// <summary>
    /// Gets or sets the SmallIconUrl
    /// </summary>
    [DataMember]
    public virtual string SmallIconUrl
    {
      get
      {
        return this._SmallIconUrl;
      }

      set
      {
        this._Changed = this._Changed ? this._Changed : !string.Equals(value, this._SmallIconUrl);

        this._SmallIconUrl = value;
      }
    }

    /// <summary>
    /// Gets or sets the HostedApp
    /// </summary>
    [DataMember]
    public virtual bool HostedApp
    {
      get
      {
        return this._HostedApp;
      }

      set
      {
        this._Changed = this._Changed ? this._Changed : !value.Equals(this._HostedApp);
        this._HostedApp = value;
      }
    }

    /// <summary>
    /// Gets or sets the HostedUrl
    /// </summary>
    [DataMember]
    public virtual string HostedUrl
    {
      get
      {
        return this._HostedUrl;
      }

      set
      {
        this._Changed = this._Changed ? this._Changed : !string.Equals(value, this._HostedUrl);

        this._HostedUrl = value;
      }
    }

    [DataMember]
    public virtual int EIPAppType
    {
      get
      {
        return this._EIPAppType;
      }

      set
      {
        this._Changed = this._Changed ? this._Changed : !value.Equals(this._EIPAppType);
        this._EIPAppType = value;
      }
    }

    /// <summary>
    /// The LoadFromDB method
    /// </summary>
    protected virtual void LoadFromDB()
    {
      // Only the data fields are copied, not _Changed, so an object loaded through the constructor
      // starts unchanged. When no row exists, the defaults and IsNew = true are copied in.
      EIPCannedApp p_eipcannedapp = EIPCannedApp.GetByIdentity(this._EIPCID);
      this._IsNew = p_eipcannedapp.IsNew;
      this._EIPCID = p_eipcannedapp.EIPCID;
      this._Name = p_eipcannedapp.Name;
      this._Enabled = p_eipcannedapp.Enabled;
      this._Description = p_eipcannedapp.Description;
      this._VendorName = p_eipcannedapp.VendorName;
      this._ApplicationUrl = p_eipcannedapp.ApplicationUrl;
      this._DescriptionUrl = p_eipcannedapp.DescriptionUrl;
      this._LargeIconUrl = p_eipcannedapp.LargeIconUrl;
      this._SmallIconUrl = p_eipcannedapp.SmallIconUrl;
      this._HostedApp = p_eipcannedapp.HostedApp;
      this._HostedUrl = p_eipcannedapp.HostedUrl;
      this._EIPAppType = p_eipcannedapp.EIPAppType;
    }

    /// <summary>
    /// The SetFromDataReader method
    /// </summary>
    /// <param name="dr">dr value</param>
    protected internal static EIPCannedApp SetFromDataReader(IDataReader dr)
    {
      // Columns holding DBNull keep the field defaults: empty strings, false, and -1 for EIPCID
      // and EIPAppType. IsNew stays true here, and callers set it to false themselves.
      EIPCannedApp p_eipcannedapp = new EIPCannedApp();
      if (dr["EIPCID"] != System.DBNull.Value)
      {
        // The casts expect the columns to be int and bit. A different column type throws
        // InvalidCastException.
        p_eipcannedapp._EIPCID = (int)dr["EIPCID"];
      }

      if (dr["Name"] != System.DBNull.Value)
      {
        p_eipcannedapp._Name = dr["Name"].ToString();
      }

      if (dr["Enabled"] != System.DBNull.Value)
      {
        p_eipcannedapp._Enabled = (bool)dr["Enabled"];
      }

      if (dr["Description"] != System.DBNull.Value)
      {
        p_eipcannedapp._Description = dr["Description"].ToString();
      }

      if (dr["VendorName"] != System.DBNull.Value)
      {
        p_eipcannedapp._VendorName = dr["VendorName"].ToString();
      }

      if (dr["ApplicationUrl"] != System.DBNull.Value)
      {
        p_eipcannedapp._ApplicationUrl = dr["ApplicationUrl"].ToString();
      }

      if (dr["DescriptionUrl"] != System.DBNull.Value)
      {
        p_eipcannedapp._DescriptionUrl = dr["DescriptionUrl"].ToString();
      }

      if (dr["LargeIconUrl"] != System.DBNull.Value)
      {
        p_eipcannedapp._LargeIconUrl = dr["LargeIconUrl"].ToString();
      }

      if (dr["SmallIconUrl"] != System.DBNull.Value)
      {
        p_eipcannedapp._SmallIconUrl = dr["SmallIconUrl"].ToString();
      }

      if (dr["HostedApp"] != System.DBNull.Value)
      {
        p_eipcannedapp._HostedApp = (bool)dr["HostedApp"];
      }

      if (dr["HostedUrl"] != System.DBNull.Value)
      {
        p_eipcannedapp._HostedUrl = dr["HostedUrl"].ToString();
      }

      if (dr["EIPAppType"] != System.DBNull.Value)
      {
        p_eipcannedapp._EIPAppType = (int)dr["EIPAppType"];
      }

      return p_eipcannedapp;
    }

    /// <summary>
    /// Inserts or updates the record when it has changed
    /// </summary>
    public virtual void Save()
    {
      // Save writes only after a property setter has seen a differing value. Objects built from
      // the database start with _Changed false, because their fields are set directly.
      if (this._Changed)
      {
        SaveToDB(this);
      }
    }

    /// <summary>
    /// The SaveToDB method
    /// </summary>
    /// <param name="eipcannedapp">eipcannedapp value</param>
    protected internal static void SaveToDB(EIPCannedApp eipcannedapp)
    {
      System.Data.Common.DbProviderFactory dbProvFactory = DBManager.Instance.ProviderFactory;
      string conStr = DBManager.Instance.ConnectionString;
      bool rowExists = false;
      // SQL Server Compact cannot run the IF NOT EXISTS ... BEGIN ... END batch used for SQL
      // Server below. So on Compact a separate count query decides first whether to run the UPDATE
      // or the INSERT, and rowExists records the answer.
      if (dbProvFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
      {
        using (System.Data.IDbConnection connection = dbProvFactory.CreateConnection())
        {
          connection.ConnectionString = conStr;
          using (System.Data.IDbCommand command = connection.CreateCommand())
          {
            command.CommandText = "select COUNT(EIPCID) As CNT from [EIPCannedApps] where EIPCID = @EIPCID";
            command.CommandType = CommandType.Text;
            System.Data.IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@EIPCID";
            parameter.Value = eipcannedapp.EIPCID;
            command.Parameters.Add(parameter);
            command.Connection.Open();
            using (IDataReader dr = command.ExecuteReader())
            {
              // A COUNT query yields exactly one row. rowExists becomes true only when at least one
              // row already carries this EIPCID.
              while (dr.Read())
              {
                if (Convert.ToInt32(dr["CNT"]) > 0)
                {
                  rowExists = true;
                }
              }
            }

            command.Connection.Close();
          }
        }
      }

      StringBuilder sbFinalSelectQuery = new StringBuilder();
      StringBuilder sbInsUpdSelectQuery = new StringBuilder();
      StringBuilder sbFinalQuery = new StringBuilder();
      // EIPCID is not in the column list. On insert the database assigns the key, which is read
      // back through Select @@Identity.
      sbFinalSelectQuery.AppendLine("INSERT INTO [EIPCannedApps] (");
      sbFinalSelectQuery.AppendLine("Name,");
      sbFinalSelectQuery.AppendLine("Enabled,");
      sbFinalSelectQuery.AppendLine("Description,");
      sbFinalSelectQuery.AppendLine("VendorName,");
      sbFinalSelectQuery.AppendLine("ApplicationUrl,");
      sbFinalSelectQuery.AppendLine("DescriptionUrl,");
      sbFinalSelectQuery.AppendLine("LargeIconUrl,");
      sbFinalSelectQuery.AppendLine("SmallIconUrl,");
      sbFinalSelectQuery.AppendLine("HostedApp,");
      sbFinalSelectQuery.AppendLine("HostedUrl,");
      sbFinalSelectQuery.AppendLine("EIPAppType");
      sbFinalSelectQuery.AppendLine(") values (");
      sbFinalSelectQuery.AppendLine("@Name,");
      sbFinalSelectQuery.AppendLine("@Enabled,");
      sbFinalSelectQuery.AppendLine("@Description,");
      sbFinalSelectQuery.AppendLine("@VendorName,");
      sbFinalSelectQuery.AppendLine("@ApplicationUrl,");
      sbFinalSelectQuery.AppendLine("@DescriptionUrl,");
      sbFinalSelectQuery.AppendLine("@LargeIconUrl,");
      sbFinalSelectQuery.AppendLine("@SmallIconUrl,");
      sbFinalSelectQuery.AppendLine("@HostedApp,");
      sbFinalSelectQuery.AppendLine("@HostedUrl,");
      sbFinalSelectQuery.AppendLine("@EIPAppType");
      sbFinalSelectQuery.AppendLine(")");
      sbInsUpdSelectQuery.AppendLine("UPDATE [EIPCannedApps] SET ");
      sbInsUpdSelectQuery.AppendLine("Name = @Name,");
      sbInsUpdSelectQuery.AppendLine("Enabled = @Enabled,");
      sbInsUpdSelectQuery.AppendLine("Description = @Description,");
      sbInsUpdSelectQuery.AppendLine("VendorName = @VendorName,");
      sbInsUpdSelectQuery.AppendLine("ApplicationUrl = @ApplicationUrl,");
      sbInsUpdSelectQuery.AppendLine("DescriptionUrl = @DescriptionUrl,");
      sbInsUpdSelectQuery.AppendLine("LargeIconUrl = @LargeIconUrl,");
      sbInsUpdSelectQuery.AppendLine("SmallIconUrl = @SmallIconUrl,");
      sbInsUpdSelectQuery.AppendLine("HostedApp = @HostedApp,");
      sbInsUpdSelectQuery.AppendLine("HostedUrl = @HostedUrl,");
      sbInsUpdSelectQuery.AppendLine("EIPAppType = @EIPAppType");
      sbInsUpdSelectQuery.AppendLine("WHERE");
      sbInsUpdSelectQuery.AppendLine("EIPCID = @EIPCID");
      // The same provider-name test as above picks the statement shape. Both tests must match, or
      // the Compact path would get the batch form it cannot parse.
      if (dbProvFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
      {
        if (rowExists)
        {
          sbFinalQuery.AppendLine(sbInsUpdSelectQuery.ToString());
        }
        else
        {
          sbFinalQuery.AppendLine(sbFinalSelectQuery.ToString());
        }
      }
      else
      {
        // On SQL Server the existence check and the write run in one batch. A missing EIPCID,
        // including the default -1, takes the INSERT branch.
        sbFinalQuery.AppendLine("if not exists(select EIPCID from [EIPCannedApps] where EIPCID = @EIPCID)");
        sbFinalQuery.AppendLine("BEGIN");
        sbFinalQuery.AppendLine(sbFinalSelectQuery.ToString());
        sbFinalQuery.AppendLine("END");
        sbFinalQuery.AppendLine("ELSE");
        sbFinalQuery.AppendLine("BEGIN");
        sbFinalQuery.AppendLine(sbInsUpdSelectQuery.ToString());
        sbFinalQuery.AppendLine("END");
      }

      // The value from @@Identity is read by ExecuteScalar below and copied into EIPCID when it is
      // not empty. Compact runs one statement per command, so there it is read by a second
      // command on the same connection.
      if (dbProvFactory.ToString() != "System.Data.SqlServerCe.SqlCeProviderFactory")
        sbFinalQuery.AppendLine("Select @@Identity");
      string commandText = string.Empty;
      SecurityCommonDMData.FormatString(out commandText, sbFinalQuery.ToString(), true);
      using (System.Data.IDbConnection connection = dbProvFactory.CreateConnection())
      {
        connection.ConnectionString = conStr;
        using (System.Data.IDbCommand command = connection.CreateCommand())
        {
          command.CommandText = commandText;

          command.CommandType = CommandType.Text;
          System.Data.IDbDataParameter parameter = command.CreateParameter();
          parameter.ParameterName = "@EIPCID";
          parameter.Value = eipcannedapp.EIPCID;
          command.Parameters.Add(parameter);
          System.Data.IDbDataParameter parameter1 = command.CreateParameter();
          parameter1.ParameterName = "@Name";
          parameter1.Value = eipcannedapp.Name;
          command.Parameters.Add(parameter1);
          System.Data.IDbDataParameter parameter2 = command.CreateParameter();
          parameter2.ParameterName = "@Enabled";
          parameter2.Value = eipcannedapp.Enabled;
          command.Parameters.Add(parameter2);
          System.Data.IDbDataParameter parameter3 = command.CreateParameter();
          parameter3.ParameterName = "@Description";
          parameter3.Value = eipcannedapp.Description;
          command.Parameters.Add(parameter3);
          System.Data.IDbDataParameter parameter4 = command.CreateParameter();
          parameter4.ParameterName = "@VendorName";
          parameter4.Value = eipcannedapp.VendorName;
          command.Parameters.Add(parameter4);
          System.Data.IDbDataParameter parameter5 = command.CreateParameter();
          parameter5.ParameterName = "@ApplicationUrl";
          parameter5.Value = eipcannedapp.ApplicationUrl;
          command.Parameters.Add(parameter5);
          System.Data.IDbDataParameter parameter6 = command.CreateParameter();
          parameter6.ParameterName = "@DescriptionUrl";
          // An empty or null DescriptionUrl is stored as NULL. SetFromDataReader turns NULL back
          // into the empty-string default, so both round-trip as "".
          parameter6.Value = string.IsNullOrEmpty(eipcannedapp.DescriptionUrl) ? DBNull.Value : (object)eipcannedapp.DescriptionUrl;
          command.Parameters.Add(parameter6);
          System.Data.IDbDataParameter parameter7 = command.CreateParameter();
          parameter7.ParameterName = "@LargeIconUrl";
          parameter7.Value = string.IsNullOrEmpty(eipcannedapp.LargeIconUrl) ? DBNull.Value : (object)eipcannedapp.LargeIconUrl;
          command.Parameters.Add(parameter7);
          System.Data.IDbDataParameter parameter8 = command.CreateParameter();
          parameter8.ParameterName = "@SmallIconUrl";
          parameter8.Value = string.IsNullOrEmpty(eipcannedapp.SmallIconUrl) ? DBNull.Value : (object)eipcannedapp.SmallIconUrl;
          command.Parameters.Add(parameter8);
          System.Data.IDbDataParameter parameter9 = command.CreateParameter();
          parameter9.ParameterName = "@HostedApp";
          parameter9.Value = eipcannedapp.HostedApp;
          command.Parameters.Add(parameter9);
          System.Data.IDbDataParameter parameter10 = command.CreateParameter();
          parameter10.ParameterName = "@HostedUrl";
          parameter10.Value = string.IsNullOrEmpty(eipcannedapp.HostedUrl) ? DBNull.Value : (object)eipcannedapp.HostedUrl;
          command.Parameters.Add(parameter10);
          System.Data.IDbDataParameter parameter11 = command.CreateParameter();
          parameter11.ParameterName = "@EIPAppType";
          // An EIPAppType of -1, the "not set" default, is stored as NULL. A NULL column reads
          // back as -1.
          parameter11.Value = eipcannedapp.EIPAppType == -1 ? DBNull.Value : (object)eipcannedapp.EIPAppType;
          command.Parameters.Add(parameter11);
          command.Connection.Open();
          var id = command.ExecuteScalar();
          if (dbProvFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
          {
            command.CommandText = "Select @@Identity";
            command.Parameters.Clear();
            id = command.ExecuteScalar();
          }
          // A DBNull result gives an empty string, so EIPCID is left alone. Otherwise the value is
          // parsed, so a non-integer scalar would throw here.
          if (id.ToString().Length > 0)
          {
            // This goes through the property setter, not the field. So an EIPCID that differs from
            // the one sent marks the object as changed again.
            eipcannedapp.EIPCID = int.Parse(id.ToString());
          }

          command.Connection.Close();
        }
      }
    }

    /// <summary>
    /// The ListAll method
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = "Reviewed.")]
    public static List<EIPCannedApp> ListAll()
    {
      List<EIPCannedApp> eipcannedapps = new List<EIPCannedApp>();
      System.Data.Common.DbProviderFactory dbProvFactory = DBManager.Instance.ProviderFactory;
      string conStr = DBManager.Instance.ConnectionString;
      using (System.Data.IDbConnection connection = dbProvFactory.CreateConnection())
      {
        connection.ConnectionString = conStr;
        using (System.Data.IDbCommand command = connection.CreateCommand())
        {
          // Each row becomes its own object marked as not new. An empty table gives an empty list,
          // never null.
          command.CommandText = "select * from [EIPCannedApps]";
          command.CommandType = CommandType.Text;
          command.Connection.Open();
          using (System.Data.IDataReader dr = command.ExecuteReader())
          {
            while (dr.Read())
            {
              EIPCannedApp eipcannedapp = EIPCannedApp.SetFromDataReader(dr);
              eipcannedapp._IsNew = false;
              eipcannedapps.Add(eipcannedapp);
            }
          }

          command.Connection.Close();
        }
      }

      return eipcannedapps;
    }

    /// <summary>
    /// The GetByIdentity method
    /// </summary>
    /// <param name="eipcid">eipcid value</param>
    public static EIPCannedApp GetByIdentity(int eipcid)
    {
      System.Data.Common.DbProviderFactory dbProvFactory = DBManager.Instance.ProviderFactory;
      string conStr = DBManager.Instance.ConnectionString;
      EIPCannedApp p_eipcannedapp = new EIPCannedApp();
      // This goes through the setter, so any eipcid other than -1 marks the placeholder as
      // changed. If no row matches, this placeholder is returned with IsNew still true, so Save
      // would insert a new row.
      p_eipcannedapp.EIPCID = eipcid;
      using (System.Data.IDbConnection connection = dbProvFactory.CreateConnection())
      {
        connection.ConnectionString = conStr;
        using (System.Data.IDbCommand command = connection.CreateCommand())
        {
          command.CommandText = "select * from [EIPCannedApps] where EIPCID = @EIPCID";
          command.CommandType = CommandType.Text;
          System.Data.IDbDataParameter parameter = command.CreateParameter();
          parameter.ParameterName = "@EIPCID";
          parameter.Value = eipcid;
          command.Parameters.Add(parameter);
          command.Connection.Open();
          using (System.Data.IDataReader dr = command.ExecuteReader())
          {
            // If more than one row matched, the last one read would win.
            while (dr.Read())
            {
              p_eipcannedapp = EIPCannedApp.SetFromDataReader(dr);
              p_eipcannedapp._IsNew = false;
            }
          }

          command.Connection.Close();
        }
      }

      return p_eipcannedapp;
    }

    /// <summary>
    /// The GetByName method
    /// </summary>
    /// <param name="name">name value</param>
    public static EIPCannedApp GetByName(string name)
    {
      System.Data.Common.DbProviderFactory dbProvFactory = DBManager.Instance.ProviderFactory;
      string conStr = DBManager.Instance.ConnectionString;
      EIPCannedApp p_eipcannedapp = new EIPCannedApp();
      // With a name other than "" (null included), the setter marks the placeholder as changed.
      // With no matching row, the caller gets a new object carrying only this name, with EIPCID -1.
      p_eipcannedapp.Name = name;
      using (System.Data.IDbConnection connection = dbProvFactory.CreateConnection())
      {
        connection.ConnectionString = conStr;
        using (System.Data.IDbCommand command = connection.CreateCommand())
        {
          command.CommandText = "select * from [EIPCannedApps] where Name = @Name";
          command.CommandType = CommandType.Text;
          System.Data.IDbDataParameter parameter = command.CreateParameter();
          parameter.ParameterName = "@Name";
          parameter.Value = name;
          command.Parameters.Add(parameter);
          command.Connection.Open();
          using (System.Data.IDataReader dr = command.ExecuteReader())
          {
            // Name is not the key, so several rows may match. The last row read is the one
            // returned.
            while (dr.Read())
            {
              p_eipcannedapp = EIPCannedApp.SetFromDataReader(dr);
              p_eipcannedapp._IsNew = false;
            }
          }

          command.Connection.Close();
        }
      }

      return p_eipcannedapp;
    }
  }
}
