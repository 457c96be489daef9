using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Text;
using System.Data.SqlClient;


namespace Obrefen.CWW.CWWLib.SqlCe
{
  /// <summary>
  /// Writes, reads and deletes per-printer input tray level rows in the PrinterInputLevel table.
  /// Each statement is built as SQL text and run against Dsn.
  /// </summary>
  internal class PaperTrayLevelDB : BaseDB, IPaperTrayLevelDB
  {
    public PaperTrayLevelDB(string Dsn): base(Dsn)
    {
    }
    /// <summary>Adds Printer Input Level for the given PrinterInputLevel ID.</summary>
    public void InsertByPrinterID( int            iPrinterID, 
                                   DateTime       dtCollectedAt, 
                                   bool           blSend, 
                                   string         prtInputTrayName, 
                                   string         prtInputDescription, 
                                   float          customPaperLoadedFeed,
                                   float          customPaperLoadedCrossFeed,
                                   float          originalPaperSizeX,
                                   float          originalPaperSizeY,
                                   int            prtPaperTypeLoaded, 
                                   string         prtInputTrayMediaType,
                                   int            prtMediaUnit, 
                                   int            prtInputTrayMaxCapacity, 
                                   int            prtInputCapacityUnit, 
                                   int            prtInputTrayLevel, 
                                   int            prtInputTrayCurrentLevel)
    {
      // The column list must stay in the same order as the AddOleDbValue calls below. If one is
      // added, removed or moved without the other, every later value lands in the wrong column.
      StringBuilder sbInsertStr = new StringBuilder( "INSERT INTO [PrinterInputLevel]( [pi_PrinterID], [pi_CollectedAt]," );
      sbInsertStr.Append( @"[pi_Send] , [pi_PaperInputName] , [pi_inputDescription] , [pi_PaperLoadedFeed], [pi_PaperLoadedCrossFeed] ," );
      sbInsertStr.Append( @"[pi_OriginalPaperSizeX], [pi_OriginalPaperSizeY], [pi_PaperTypeLoaded], [pi_PaperInputMediaType], [pi_PaperMediaUnit], [pi_PaperInputMaxCapacity], " );
      sbInsertStr.Append( @"[pi_PaperInputCapacityUnit] , [pi_PaperLevel] , [pi_PaperInputCurrentLevel]" );
      sbInsertStr.Append( ") VALUES ( " );

      AddOleDbValue( ref sbInsertStr, iPrinterID  );
      AddOleDbValue( ref sbInsertStr, BaseDB.formatCanonicalDate( dtCollectedAt ) );
      // pi_Send is always stored as 0, whatever blSend holds.
      AddOleDbValue( ref sbInsertStr, 0 );
      AddOleDbValue( ref sbInsertStr, prtInputTrayName );
      AddOleDbValue( ref sbInsertStr, prtInputDescription );
      AddOleDbValue( ref sbInsertStr, customPaperLoadedFeed );
      AddOleDbValue( ref sbInsertStr, customPaperLoadedCrossFeed );
      AddOleDbValue( ref sbInsertStr, originalPaperSizeX );
      AddOleDbValue( ref sbInsertStr, originalPaperSizeY );
      AddOleDbValue( ref sbInsertStr, prtPaperTypeLoaded );
      AddOleDbValue( ref sbInsertStr, prtInputTrayMediaType );
      AddOleDbValue( ref sbInsertStr, prtMediaUnit );
      AddOleDbValue( ref sbInsertStr, prtInputTrayMaxCapacity );
      AddOleDbValue( ref sbInsertStr, prtInputCapacityUnit );
      AddOleDbValue( ref sbInsertStr, prtInputTrayLevel );
      AddOleDbValue( ref sbInsertStr, prtInputTrayCurrentLevel );

      // Drops the last character after the final value, the separator AddOleDbValue appends, so
      // the VALUES list can be closed with ")".
      sbInsertStr = sbInsertStr.Remove( ( sbInsertStr.Length - 1 ) , 1 );
      sbInsertStr.Append( ")" );
      XDADbHelper.ExecuteNonQuery( Dsn , CommandType.Text , sbInsertStr.ToString() );
    }

    public IDataReader GetPaperTrayLevelByPrinterID(int iPrinterID)
    {
      // Only {0} appears in the format, so the trailing 1 is ignored. The caller owns the returned
      // reader and must dispose it to release the connection.
      string checkInsertStr = string.Format("select * from [PrinterInputLevel] where (pi_PrinterID = {0})",
                                           iPrinterID.ToString(), 1);

      return XDADbHelper.ExecuteReader( Dsn , CommandType.Text , checkInsertStr );
    }
    
    /// <summary>Delete PrinterInputLevel for the given PrinterInputLevel ID.</summary>
    public void DeleteByPrinterID(int iPrinterID )
    {
      // Removes every stored level row for this printer. A printer with no rows simply deletes
      // nothing.
      string sQryStr = "delete from [PrinterInputLevel] where pi_PrinterID = " + iPrinterID.ToString();
      XDADbHelper.ExecuteNonQuery( Dsn , CommandType.Text ,sQryStr );
    }
  }
}
