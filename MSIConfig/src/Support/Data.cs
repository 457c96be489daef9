using System;
using System.Data;                    // DataTable
using System.Collections;             // ArrayList

namespace Support
{
   /// <summary>
   // This class provides a set of data functions as static members
   // so that instances don't have to be created
   /// </summary>
   public class Data
   {
      /// <summary>
      // This function accepts a DataTable Name, a Find String and
      // a Return Column String
      //
      // It Queries the table by the Find String and returns
      // the value of the Return Column
      /// </summary>
      public static string FindByColumn(DataTable pvDataTable, string FindColumnName, string pvValue, string ReturnColumnName)
      {
         // Every lookup is logged. When logging is off, each Output call returns at once.
         Log.CurrentLog.Output("pvDataTable.TableName=" + pvDataTable.TableName);
         Log.CurrentLog.Output("FindColumnName=" + FindColumnName);
         Log.CurrentLog.Output("pvValue=" + pvValue);
         Log.CurrentLog.Output("ReturnColumnName=" + ReturnColumnName);

         string returnValue;
         // Single quotes are doubled for the DataTable.Select expression language. For example,
         // O'Neil becomes 'O''Neil'. A null value is searched as an empty string. The column name
         // is inserted as is.
         string tCrit = FindColumnName + "='" + (pvValue ?? "").Replace("'", "''") + "'";
         Log.CurrentLog.Output("Crit=" + tCrit);

         DataRow[] tResultSet = pvDataTable.Select(tCrit);
         // exception handling
         if (tResultSet == null || tResultSet.Length == 0)
            return (null);

         // When several rows match, only the first is used. A DBNull value becomes an empty
         // string.
         returnValue = tResultSet[0][ReturnColumnName].ToString();
         Log.CurrentLog.Output("returnValue=" + returnValue);

         return (returnValue);

      }

      // basic function
      // def by row
      public static DataRow FindByColumn(DataTable pvDataTable, string FindColumnName, string pvValue)
      {
         Log.CurrentLog.Output("pvDataTable.TableName=" + pvDataTable.TableName);
         Log.CurrentLog.Output("FindColumnName=" + FindColumnName);
         Log.CurrentLog.Output("pvValue=" + pvValue);

         // Same quoting rule as the string overload. This overload returns the whole first
         // matching row, or null when none matches.
         string tCrit = FindColumnName + "='" + (pvValue ?? "").Replace("'", "''") + "'";
         Log.CurrentLog.Output("Crit=" + tCrit);

         DataRow[] tResultSet = pvDataTable.Select(tCrit);
         // exception handling
         if (tResultSet == null || tResultSet.Length == 0)
            return (null);

         return(tResultSet[0]);

      }
   }
}
