using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Xml.Serialization;



namespace Obrefen.CWW.CWWLib
{
  /// <summary>
  /// Interface for PrintControlActivityLog
  /// </summary>
  internal interface IPrintControlActivityLogDB
  {


    /// <summary>
    /// Get all ids
    /// </summary>
    /// <returns>ArrayList of ints</returns>
    ArrayList GetAllEntryIDs();

    /// <summary>
    /// Delete all entries
    /// </summary>
    void ClearEntries();

    /// <summary>
    /// Delete all entries older than this date
    /// </summary>
    void ClearEntriesByDate(DateTime dateTime);

    /// <summary>
    /// Get the object by id
    /// </summary>
    /// <param name="ID">The unique id of the PrintControlActivityLogEntryData</param>
    /// <returns></returns>
    PrintControlActivityLogEntryData GetEntryData(Guid ID);
    
    /// <summary>
    /// Add the data into the data source
    /// </summary>
    /// <param name="data">the data to add</param>
    /// <returns>The unique id of the PrintControlActivityLogEntryData</returns>
    Guid AddEntry(PrintControlActivityLogEntryData data);


    /// <summary>
    /// Get an IDataReader that can be bound to the grid
    /// </summary>
    /// <param name="groupID">groupid to get the entries for (0 for admin)</param>
    IDataReader GetEntriesForExport(int howManyEntries, int groupID);

    /// <summary>
    /// Marks as exported the ids supplied by the caller, typically those just read through
    /// GetEntriesForExport.
    /// </summary>
    void MarkEntriesAsExported(List<Guid> entryIDs);
  }
}
