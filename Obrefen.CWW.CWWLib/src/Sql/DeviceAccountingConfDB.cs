using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;

using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.CWWLib.Objects.Accounting;
using Obrefen.CWW.CWWLib.Objects;
using Obrefen.CWW.CWWLib.DynamicSqlGenerator;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Reads and writes each printer's accounting setup, keyed by printer ID, and lists printers by
    /// controller type from stored procedures.
    /// </summary>
    internal class DeviceAccountingConfDB : SQLObjectSerializer, IDeviceAccountingConfDB
    {
      private DeviceAccountingConfDB():base(""){}
      public DeviceAccountingConfDB(string dsn)
				: base(dsn)
			{}


      /// <summary>
      /// Upsert on the printer ID: update when a row with this key exists, otherwise insert. Check
      /// and write are separate calls, so two concurrent callers can both reach the insert.
      /// </summary>
      internal void setConfigurationInternal(DeviceAccountingConf rep)
      {
          string whereClause = SqlUtil.CreateSQLEqualCondition(rep.MapPropertyNameWithColumn("PrimaryKey"), rep.printerID);
          if (CheckTemplateIdExists(rep, new string[] { whereClause }))
          {
              UpDateDatabase(rep, new string[] { whereClause });
          }
          else
          {
              InsertIntoDatabase(rep);
          }
      }

      public void SetDeviceAccountingConfByPrinterID(DeviceAccountingConf deviceACConf)
      {
          this.setConfigurationInternal(deviceACConf);
      }

      /// <summary>
      /// A printer with no stored row still gets a new DeviceAccountingConf back, never null;
      /// callers cannot tell "not configured" from an empty setup by the return value.
      /// </summary>
      public DeviceAccountingConf GetDeviceAccountingConfByPrinterID(int printerID)
      {
          DeviceAccountingConf returnVal = new DeviceAccountingConf();
          string whereClause = SqlUtil.CreateSQLEqualCondition(returnVal.MapPropertyNameWithColumn("PrimaryKey"), printerID);
          this.DeSerialize(returnVal, new string[] { whereClause });

          return returnVal;
      }
      public List<int> GetDbaConfiguredDeviceIDs()
      {
          List<int> dbaPrinterIDs = new List<int>();
          using (SqlConnection destConn = new SqlConnection(m_dsn))
          {
              SqlCommand sqlC = new SqlCommand("DeviceAccountingConf_GetAllDeviceIDsWithDeviceAccountingConfigured", destConn);
              sqlC.CommandTimeout = 30;
              sqlC.CommandType = CommandType.StoredProcedure;
              sqlC.Connection.Open();

              // CloseConnection closes the connection with the reader; the outer using disposes it
              // as well, which is harmless.
              using (IDataReader rdr = sqlC.ExecuteReader(CommandBehavior.CloseConnection))
              {
                  while (rdr.Read())
                  {
                      // The direct int cast throws if the column is NULL or not an int.
                      dbaPrinterIDs.Add((int)rdr["da_printerid"]);
                  }

              }
              return dbaPrinterIDs;
          }
      }

      /// <summary>
      /// Returns printer ID mapped to the stored EFI flag, so a printer listed with a false flag is
      /// still a key. Hashtable.Add throws if the procedure returns the same printer ID twice.
      /// </summary>
      public Hashtable getallEFIDevices()
      {
          Hashtable efiPrinters = new Hashtable();
          using(SqlConnection destConn = new SqlConnection(m_dsn))
          {
              SqlCommand sqlC = new SqlCommand("DeviceAccountingConf_GetAllEFIDevices", destConn);
              sqlC.CommandTimeout = 30;
              sqlC.CommandType = CommandType.StoredProcedure;
              sqlC.Connection.Open();

              using(IDataReader rdr = sqlC.ExecuteReader(CommandBehavior.CloseConnection))
              {
                  while( rdr.Read())
                  {
                      efiPrinters.Add(rdr["da_printerid"], rdr["da_isEFIDevice"]);
                  }

              }
              return efiPrinters;
          }
      }


      /// <summary>
      /// Same shape as getallEFIDevices: printer ID to CREO flag; a duplicate printer ID throws.
      /// </summary>
      public Hashtable getallCREODevices()
      {
          Hashtable creoPrinters = new Hashtable();
          using (SqlConnection destConn = new SqlConnection(m_dsn))
          {
              SqlCommand sqlC = new SqlCommand("DeviceAccountingConf_GetAllCREODevices", destConn);
              sqlC.CommandTimeout = 30;
              sqlC.CommandType = CommandType.StoredProcedure;
              sqlC.Connection.Open();

              using (IDataReader rdr = sqlC.ExecuteReader(CommandBehavior.CloseConnection))
              {
                  while( rdr.Read())
                  {
                      creoPrinters.Add(rdr["da_printerid"], rdr["da_isCREODevice"]);
                  }

              }
              return creoPrinters;
          }
      }

      /// <summary>
      /// Same shape as getallEFIDevices: printer ID to DocuSP flag; a duplicate printer ID throws.
      /// </summary>
      public Hashtable GetallDocuSPDevices()
      {
          Hashtable DocuSPPrinters = new Hashtable();
          using (SqlConnection destConn = new SqlConnection(m_dsn))
          {
              SqlCommand sqlC = new SqlCommand("DeviceAccountingConf_GetAllDocuSPDevices", destConn);
              sqlC.CommandTimeout = 30;
              sqlC.CommandType = CommandType.StoredProcedure;
              sqlC.Connection.Open();

              using (IDataReader rdr = sqlC.ExecuteReader(CommandBehavior.CloseConnection))
              {
                  while (rdr.Read())
                  {
                      DocuSPPrinters.Add(rdr["da_printerid"], rdr["da_IsDocuSPDevice"]);
                  }

              }
              return DocuSPPrinters;
          }
      }

      /// <summary>
      /// True when at least one printer is marked to use this server as its validation server.
      /// </summary>
      public bool IsXDMPerformingOffBoxValiation()
      {
          string query = "SELECT Count(1) FROM DeviceAccountingConf WHERE da_setThisServerAsValidationServer = 1";
          object scalar = SqlHelper.ExecuteScalar(m_dsn, CommandType.Text, query);
          // COUNT returns 0 rather than NULL on an empty table; the DBNull branch only guards the
          // ExecuteScalar result.
          if (scalar is System.DBNull)
          {
              return false;
          }
          else
          {
              return ((int)scalar > 0);
          }
      }

      public static void TestMe()
      {
          DeviceAccountingConfDB ac = new DeviceAccountingConfDB();
          DeviceAccountingConf dac;
          dac = ac.GetDeviceAccountingConfByPrinterID(100);
          dac.PrintActype = DeviceAccountingConf.ePrintAccouningType.DeviceBasedAccounting;
          dac.state = 3;
          dac.validationServer = "TestValidation";
          ac.SetDeviceAccountingConfByPrinterID(dac);
      }

    }
}
