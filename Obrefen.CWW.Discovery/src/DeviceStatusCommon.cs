using System;
using System.Collections;
using EvroLio;
using Obrefen.Text.Ascii;

namespace Obrefen.CWW.Discovery
{
  /// <summary>
  /// Summary description for DeviceStatusCommon.
  /// </summary>
  public class DeviceStatusCommon
  {
    /// <summary>
    /// Container for printer details couple of SystemObjectId and storing model
    /// </summary>
    private static Hashtable m_HtPrinterDetails = null;
    /// <summary>
    /// Lazily built on first read under SyncLockDetails, so concurrent first callers build the
    /// table only once. Callers share one Hashtable, so an Add or Remove made through this property
    /// changes the model lookup for every caller.
    /// </summary>
    public static Hashtable HTPrinterDetails
    {
      get
      {
        // The lock covers only the null check and the build. Since the table is filled before
        // callers see it, a caller that reaches the return after another thread's build gets the
        // complete table.
        lock(SyncLockDetails)
        {
          if (m_HtPrinterDetails == null)
          {
              // Hashtable.Add throws ArgumentException on a duplicate key, so two entries with the
              // same object id would make this getter throw on every first access.
              InitializePrinterDetail();
          }
        }
        // Returned outside the lock, so readers take no lock once the table exists.
        return m_HtPrinterDetails;
      }

    }

    /// <summary>
    /// Builds the table of known printer models keyed by system object id.
    /// </summary>
    private static void InitializePrinterDetail()
    {
      // The field is assigned before any entries are added. It is only ever read under the same
      // lock, so no caller can see the table half filled.
      m_HtPrinterDetails = new System.Collections.Hashtable();

      //Silverstone : Mono printers
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.19.1",new PrinterModelInfo(eManufacturer.Obrefen,"DC420ST",ePrinterFamily.Silverstone,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.24.1",new PrinterModelInfo(eManufacturer.Obrefen,"DC425ST",ePrinterFamily.Silverstone,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.20.1",new PrinterModelInfo(eManufacturer.Obrefen,"DC432ST",ePrinterFamily.Silverstone,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.21.1",new PrinterModelInfo(eManufacturer.Obrefen,"DC440ST",ePrinterFamily.Silverstone,false,true));

      //Lakes printers
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.17.2",new PrinterModelInfo(eManufacturer.Obrefen,"DC460ST",ePrinterFamily.Lakes,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.17.4",new PrinterModelInfo(eManufacturer.Obrefen,"DC470ST",ePrinterFamily.Lakes,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.23.1",new PrinterModelInfo(eManufacturer.Obrefen,"DC480ST",ePrinterFamily.Lakes,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.23.2",new PrinterModelInfo(eManufacturer.Obrefen,"DC490ST",ePrinterFamily.Lakes,false,true));

      //Brooklands printers
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.30.1",new PrinterModelInfo(eManufacturer.Obrefen,"DC535ST",ePrinterFamily.Brooklands,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.31.1",new PrinterModelInfo(eManufacturer.Obrefen,"DC545ST",ePrinterFamily.Brooklands,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.32.1",new PrinterModelInfo(eManufacturer.Obrefen,"DCBK55ST",ePrinterFamily.Brooklands,false,true));
      // The model name here is also registered under the Muskegon block with a different object id
      // and family. Lookup goes by object id, so both entries can stand.
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.33.1",new PrinterModelInfo(eManufacturer.Obrefen,"DC540ST",ePrinterFamily.Unknown,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.34.1",new PrinterModelInfo(eManufacturer.Obrefen,"DC532ST",ePrinterFamily.Unknown,false,true));

      // Tigris
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.5.9.1",new PrinterModelInfo(eManufacturer.Obrefen,"Tigris100ST",ePrinterFamily.Tigris,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.5.9.2",new PrinterModelInfo(eManufacturer.Obrefen,"Tigris100NP",ePrinterFamily.Tigris,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.5.17.1",new PrinterModelInfo(eManufacturer.Obrefen,"Tigris120ST",ePrinterFamily.Tigris,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.5.17.2",new PrinterModelInfo(eManufacturer.Obrefen,"Tigris120NP",ePrinterFamily.Tigris,false,true));

      // Muskegon Printers
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.25.1",new PrinterModelInfo(eManufacturer.Obrefen,"DC532ST",ePrinterFamily.Muskegon,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.26.1",new PrinterModelInfo(eManufacturer.Obrefen,"DC540ST",ePrinterFamily.Muskegon,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.27.1",new PrinterModelInfo(eManufacturer.Obrefen,"DC555ST",ePrinterFamily.Muskegon,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.28.1",new PrinterModelInfo(eManufacturer.Obrefen,"DC565ST",ePrinterFamily.Muskegon,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.1.29.1",new PrinterModelInfo(eManufacturer.Obrefen,"DC575ST",ePrinterFamily.Muskegon,false,true));

      // Spode Printers
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.20.1.1",new PrinterModelInfo(eManufacturer.Obrefen,"WCP32C",ePrinterFamily.Spode,true,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.20.1.3",new PrinterModelInfo(eManufacturer.Obrefen,"WCP40C",ePrinterFamily.Spode,true,true));

      //Leander Printers
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.20.1.2",new PrinterModelInfo(eManufacturer.Obrefen,"WCP35",ePrinterFamily.Leander,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.20.1.4",new PrinterModelInfo(eManufacturer.Obrefen,"WCP40",ePrinterFamily.Leander,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.20.1.5",new PrinterModelInfo(eManufacturer.Obrefen,"WCP55",ePrinterFamily.Leander,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.20.2.2",new PrinterModelInfo(eManufacturer.Obrefen,"WCM35",ePrinterFamily.Leander,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.20.2.3",new PrinterModelInfo(eManufacturer.Obrefen,"WCM40",ePrinterFamily.Leander,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.20.2.4",new PrinterModelInfo(eManufacturer.Obrefen,"WCM55",ePrinterFamily.Leander,false,true));

      // Mohican Printers
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.20.1.6",new PrinterModelInfo(eManufacturer.Obrefen,"WCP65",ePrinterFamily.Mohican,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.20.1.7",new PrinterModelInfo(eManufacturer.Obrefen,"WCP75",ePrinterFamily.Mohican,false,true));
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.20.1.8",new PrinterModelInfo(eManufacturer.Obrefen,"WCP90",ePrinterFamily.Mohican,false,true));

      // Gazelle
      m_HtPrinterDetails.Add("1.3.6.1.4.1.253.8.62.1.2.2.2",new PrinterModelInfo(eManufacturer.Obrefen,"N17",ePrinterFamily.Gazelle,false,false));
    }

    /// <summary>
    /// Fills both unit tables in one call, so whichever getter runs first also builds the other
    /// table. Index i in one array holds the same paper size as index i in the other.
    /// </summary>
    private static void InitializePaperTypes()
    {
      // Micro Inch
      m_PaperType_mi = new PaperTypeStruct[18];
      // Sizes are in thousandths of an inch. For example, 85000 by 110000 is 8.5 by 11 inches.
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.Letter, 85000, 110000),(0));
      // Width and height are not always in portrait order. Legal is listed long side first (14 by
      // 8.5 inches), like several other entries below.
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.Legal, 140000, 85000),(1));
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.Folio, 130000, 85000),(2));
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.Statement, 55000, 85000),(3));
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.Executive, 72500, 105000),(4));
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.Ledger, 110000, 170000),(5));
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.A3, 165400, 116900),(6));
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.A4, 82700, 116900),(7));
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.A5, 58300, 82700),(8));
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.A6, 41300, 58300),(9));
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.B4_JIS, 143300, 101200),(10));
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.B5_JIS, 71700, 101200),(11));
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.B6_JIS, 50800, 71700),(12));
      // 95000 by 41250 gives 9.5 by 4.125 inches. The millimetre table holds 241.3 by 104.775 mm,
      // which is the same size.
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.Com10, 95000, 41250),(13));
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.C5, 90200, 63800),(14));
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.DL, 86600, 43300),(15));
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.Monarch, 75000, 38700),(16));
      m_PaperType_mi.SetValue(new PaperTypeStruct(ePaperTypes.B5_ISO, 98400, 69300),(17));

      // Milli Meter
      m_PaperType_mm = new PaperTypeStruct[18];
      // Sizes are in thousandths of a millimetre. For example, 215900 by 279400 is 215.9 by 279.4
      // mm, the same Letter size as 8.5 by 11 inches.
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.Letter, 215900, 279400),(0));
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.Legal, 355600, 215900),(1));
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.Folio, 330200, 215900),(2));
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.Statement, 139700, 215900),(3));
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.Executive, 184150, 266700),(4));
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.Ledger, 279400, 431800),(5));
      // A3 is listed long side first here, unlike A4 below it.
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.A3, 420000, 297000),(6));
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.A4, 210000, 297000),(7));
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.A5, 148000, 210000),(8));
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.A6, 105000, 148000),(9));
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.B4_JIS, 364000, 257000),(10));
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.B5_JIS, 182000, 257000),(11));
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.B6_JIS, 128000, 182000),(12));
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.Com10, 241300, 104775),(13));
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.C5, 229000, 162000),(14));
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.DL, 220000, 110000),(15));
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.Monarch, 190500, 98298),(16));
      m_PaperType_mm.SetValue(new PaperTypeStruct(ePaperTypes.B5_ISO, 250000, 176000),(17));
    }
    /// <summary>
    /// Guards only the printer-detail table. The paper tables use their own lock.
    /// </summary>
    private static object SyncLockDetails = new Object();

    private static PaperTypeStruct[] m_PaperType_mi = null;
    /// <summary>
    /// Both paper getters share one lock. That matters because InitializePaperTypes assigns both
    /// arrays, and with separate locks two threads could fill them at the same time.
    /// </summary>
    public static PaperTypeStruct[] PaperType_mm
    {
      get
      {
        // Needs lock as multiple instance of DeviceStatus will be created.
        lock(SyncLockPaperType)
        {
          // The check is on this getter's own array. Because InitializePaperTypes assigns both
          // arrays, one call serves both getters.
          if (m_PaperType_mm == null)
          {
            InitializePaperTypes();
          }
        }
        return m_PaperType_mm;
      }
    }

    public static PaperTypeStruct[] PaperType_mi
    {
      get
      {
        // Needs lock as multiple instance of DeviceStatus will be created.
        lock(SyncLockPaperType)
        {
          if (m_PaperType_mi == null)
          {
            InitializePaperTypes();
          }
        }
        return m_PaperType_mi;
      }
    }

    private static PaperTypeStruct[] m_PaperType_mm = null;
    private static object SyncLockPaperType = new Object();

    public DeviceStatusCommon ()
    {
    }
  }
}
