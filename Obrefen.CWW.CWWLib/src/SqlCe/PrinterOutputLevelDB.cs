using System;
using System.Text;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;


namespace Obrefen.CWW.CWWLib.SqlCe
{
  /// <summary>
  /// Writes, reads and deletes per-printer output bin level rows in the PrinterOutputLevel table.
  /// Each statement is built as SQL text against Dsn.
  /// </summary>
  internal class PrinterOutputLevelDB : BaseDB, IPrinterOutputLevelDB
  {
    public PrinterOutputLevelDB(string Dsn): base(Dsn)
    {

    }
    /// <summary>
    /// Adds PrinterOutputLevel for the given PrinterOutputLevel ID.
    /// </summary>
    /// <param name="iPrinterID"></param>
    /// <param name="dtCollectedAt"></param>
    /// <param name="blSend"></param>
    /// <param name="i32PaperLevel"></param>
    /// <param name="i32OutputCapacityUnit"></param>
    /// <param name="i32OutputMaxCapacity"></param>
    /// <param name="i32OutputRemainingCapacity"></param>
    /// <param name="strOutputDescription"></param>
    public void InsertByPrinterID( int    iPrinterID, 
                                 DateTime dtCollectedAt, 
                                 bool     blSend, 
                                 int      i32PaperLevel, 
                                 int      i32OutputCapacityUnit, 
                                 int      i32OutputMaxCapacity, 
                                 int      i32OutputRemainingCapacity, 
                                 string   strOutputDescription)
    {
      // The column list order must match the AddOleDbValue calls below, one value per column in
      // the same sequence.
      StringBuilder sbInsertStr = new StringBuilder("INSERT INTO [PrinterOutputLevel]( [po_PrinterId], [po_CollectedAt],");
      sbInsertStr.Append("[po_Send] , [po_PaperLevel] , [po_OutputCapacityUnit] , [po_OutputMaxCapacity], [po_OutputRemainingCapacity] ,");
      sbInsertStr.Append("[po_OutputDescription]");
      sbInsertStr.Append( ") VALUES ( ");

      AddOleDbValue(ref sbInsertStr , iPrinterID ); 
      AddOleDbValue(ref sbInsertStr , BaseDB.formatCanonicalDate(dtCollectedAt));
      // po_Send is always stored as 0, whatever blSend holds.
      AddOleDbValue(ref sbInsertStr , 0  ); 
      AddOleDbValue(ref sbInsertStr , i32PaperLevel ); 
      AddOleDbValue(ref sbInsertStr , i32OutputCapacityUnit  );
      AddOleDbValue(ref sbInsertStr , i32OutputMaxCapacity ); 
      AddOleDbValue(ref sbInsertStr , i32OutputRemainingCapacity ); 
      AddOleDbValue(ref sbInsertStr , strOutputDescription  );

      // Strips the separator left after the last value before closing the VALUES list.
      sbInsertStr = sbInsertStr.Remove( (sbInsertStr.Length - 1),1);
      sbInsertStr.Append( ")" );
      XDADbHelper.ExecuteNonQuery(Dsn , CommandType.Text , sbInsertStr.ToString() );
    }

    /// <summary>
    /// Gets PrinterOutputLevel for the given PrinterOutputLevel ID.
    /// </summary>
    /// <param name="iPrinterID"></param>
    /// <returns></returns>
    public IDataReader GetPrinterOutputLevelByPrinterID(int iPrinterID)
    {
      // Only {0} is used by the format; the trailing 1 is ignored. The caller must dispose the
      // returned reader.
      string sQryStr = string.Format("select * from [PrinterOutputLevel] where (po_PrinterID={0})",                               
                                     iPrinterID.ToString() , 1 );
      return XDADbHelper.ExecuteReader(Dsn , CommandType.Text , sQryStr );
    }

    /// <summary>
    /// Delete PrinterOutputLevel for the given PrinterOutputLevel ID.
    /// </summary>
    /// <param name="iPrinterID"></param>
    public void DeleteByPrinterID(int iPrinterID)
    {
      // Deletes all output level rows for the printer. When none exist, nothing is deleted.
      string sQryStr = "delete from [PrinterOutputLevel] where po_PrinterID=" + iPrinterID.ToString();
      XDADbHelper.ExecuteNonQuery(Dsn , CommandType.Text , sQryStr);
    }

  }
}
