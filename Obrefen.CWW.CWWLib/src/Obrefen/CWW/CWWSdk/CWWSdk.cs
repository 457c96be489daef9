using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWSdk;

namespace Obrefen.CWW.CWWSdk
{
  /// <summary>
  /// Entry point of the remote SDK: printer and group lists are loaded from the database the first
  /// time they are read.
  /// </summary>
  public class CWW : CWWBase
  {
    private CWWPrinter[] printers;
    private CWWGroup[] groups;
    private CWWLib.License license;

    private string ipAddress = "";
    private string netMask = "";

    public CWW() 
    {
      GS = new GlobalSettings(true);
      license = new CWWLib.License((IGlobalSettings)GS);
    } // end constructor

    /// <summary>
    /// A null lease keeps this remoted object alive for as long as the application domain exists.
    /// </summary>
    public override Object InitializeLifetimeService()
    {
      return null;
    }

    public CWWPrinter[] CWWPrinters
    {
      get
      {
        // Printers are loaded only when IsPro is true; otherwise this stays null.
        if(printers == null && IsPro)
        {
          GetAllPrinters();
        }

        return printers;
      }
    } // end CWWPrinters

    private void GetAllPrinters()
    {
      ArrayList printersList = new ArrayList();
      DeviceDB printerDB = new DeviceDB(GS.Dsn);

      using(IDataReader dReader = printerDB.getAllDevices())
      {
        while(dReader.Read())
        {
          // A NULL printer ID is read as 0 by getDBInt32.
          CWWPrinter tempPrinter = new CWWPrinter(GS, LangObject, getDBInt32(dReader,"p_printerID"));
          printersList.Add(tempPrinter);
        } // end while
      } // end using

      printers = new CWWPrinter[printersList.Count];
      for(int x=0; x < printersList.Count; x++)
        printers[x] = (CWWPrinter)printersList[x];
    } // end GetAllPrinters

    public CWWGroup[] CWWGroups
    {
      get
      {
        if(groups == null)
        {
          GetAllGroups();
        }

        return groups;
      }
    } // end groups

    private void GetAllGroups()
    {
      ArrayList groupList =  new ArrayList();
      GroupDB groupDB = new GroupDB(GS.Dsn);

      using(IDataReader dReader = groupDB.getAllGroupsUnsorted())
      {
        while(dReader.Read())
        {
          CWWGroup tempGroup = new CWWGroup(GS, LangObject, Lang, getDBInt32(dReader,"g_groupID"));
          groupList.Add(tempGroup);
        }
      }

      groups = new CWWGroup[groupList.Count];
      for(int x=0; x < groupList.Count; x++)
        groups[x] = (CWWGroup)groupList[x];
    } // end GetAllgroups

    public void Refresh()
    {
      // Only the printer list is reloaded on next access; the cached groups stay as they are.
      printers = null;
    } // end Refresh

    private void getlocalnet()
    {
      Obrefen.CWW.Discovery.IDiscovery disco = CWWLib.Common.getDiscovery();

      bool baa;
      string net, mask;

      disco.GetLocalNetProperties(out baa,out net, out mask);

      // An empty or null value from discovery leaves the earlier address or mask unchanged.
      if(net != null && net.Length > 0)
        ipAddress = net;

      if(mask != null && mask.Length > 0)
        netMask = mask;
    } // end getlocalnet
  } // end CWW class

  /// <summary>
  /// MarshalByRefObject, so callers in another application domain work on a proxy rather than a
  /// copy.
  /// </summary>
  public class CWWBase : MarshalByRefObject
  {
    private GlobalSettings m_GS;
    private LanguageDictionary m_dict;
    protected string langID = "en";
    private bool isProInitialized = false;
    private bool isPro = false;
    private string[] supportedLangs = {"en","de","es","fr","it","pt","ja"};

    /// <summary>
    /// GS is created on first access through the GS property.
    /// </summary>
    internal CWWBase()
    {
      m_dict = null;
    } // end constructor

    internal CWWBase(GlobalSettings GS)
    {
      m_GS = GS;
    } // end constructor

    internal CWWBase(GlobalSettings GS, LanguageDictionary dict, String langID) 
    {
      this.GS = GS;
      m_dict = dict;
      this.langID = langID;
    } // end constructor
    
    public virtual string Lang
    {
      set
      {
        bool isValid = false;
        foreach (string lang in supportedLangs)
        {
          // The comparison is case-sensitive, so "EN" is rejected.
          if (value.Equals(lang))
          {
            isValid = true;
            langID = value;
          }
        }

        if (!isValid)
          throw new ArgumentException("Language: " + value + " is not supported.");
      } // end set

      get
      {
        return langID;
      }
    } // end Lang

    public GlobalSettings GS
    {
      get
      {
        // Created on first read when no settings were supplied.
        if (m_GS == null)
        {
          m_GS = new GlobalSettings();
        }

        return m_GS;
      }
      set
      {
        m_GS = value;
      }
    } // end GS

    public string Dsn
    {
      get
      {
        return GS.Dsn;
      }
    } // end Dsn

    public string DiscoDsn
    {
      get
      {
        return GS.DiscoDsn;
      } // end get
    } // end DiscoDsn

    public bool CWWPro
    {
      get
      {
        return GS.CWWPro;
      } // end get
    } // end CWWPro

    public LanguageDictionary LangObject
    {
      get
      {
        if(m_dict == null)
        {
          m_dict = LanguageDictionary.getInstance(GS);
          // SparseTables is set only on a dictionary this class creates; one assigned through the
          // setter is left as it is.
          m_dict.SparseTables = true;
        }
        return m_dict;

      }
      set
      {
        m_dict = value;
      }
    } // end LangObject

    protected bool IsPro
    {
      get
      {
        if(!isProInitialized)
        {
          // Set before the read, so a failed read is not retried and isPro stays false.
          isProInitialized = true;
          try
          {
            isPro = GS.CWWPro;
          }
          catch(System.ArgumentNullException e)
          {
            ErrorLog.getInstance().logError(e.Message);
          }
          catch(System.ArgumentOutOfRangeException e)
          {
            ErrorLog.getInstance().logError(e.Message);
          }
          catch(System.FormatException e)
          {
            ErrorLog.getInstance().logError(e.Message);
          }
        }
        return isPro;
      } // end get
    } // end IsPro

    //returns installation type
    public int InstallType
    {
      get
      {
        return GS.gs_installType;
      } // end get
    } // end InstallType

    protected string getDBString(IDataReader dReader, string column)
    {
      // Database NULL becomes null for strings, false for bools and 0 for integers; any other type
      // in the column causes an invalid cast.
      return dReader.IsDBNull(dReader.GetOrdinal(column)) ? null : (string)dReader[column];
    } // end getDBString

    protected bool getDBBool(IDataReader dReader, string column)
    {
      return dReader.IsDBNull(dReader.GetOrdinal(column)) ? false : (bool)dReader[column];
    } // end getDBBool

    protected int  getDBInt32(IDataReader dReader, string column)
    {
      return dReader.IsDBNull(dReader.GetOrdinal(column)) ? 0 : (Int32)dReader[column];
    } // end getDBInt32

    protected long  getDBInt64(IDataReader dReader, string column)
    {
      return dReader.IsDBNull(dReader.GetOrdinal(column)) ? 0 : (Int64)dReader[column];
    } // end getDBInt64

    protected DateTime getDBDateTime(IDataReader dReader, string column)
    {
      // NULL maps to SqlDateTime.MinValue, 1753-01-01, not DateTime.MinValue.
      return dReader.IsDBNull(dReader.GetOrdinal(column)) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : (DateTime)dReader[column];
    } // end getDBDateTime

    protected string getDBGuid(SqlDataReader dReader, string column)
    {
      return dReader.IsDBNull(dReader.GetOrdinal(column)) ? null : dReader[column].ToString();
    } // end getDBGuid

    protected Obrefen.Scheduler.BradaVia getScheduler()
    {
      return CWWLib.Common.getScheduler(GS);
    } // end getScheduler

    protected string getMarkerUnitString(string LangID, int markerUnit)
    {
      return CWWLib.Common.getMarkerUnitString(LangObject, LangID, markerUnit);
    } // end getMarkerUnitString
  } // end class CWWBase
} // end CWWSdk
