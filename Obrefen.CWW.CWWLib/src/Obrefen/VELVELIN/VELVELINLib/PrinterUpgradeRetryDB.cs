using System;

namespace Obrefen.CWW.CWWLib;

/// <summary>
/// Summary description for PrinterUpgradeRetryDB.
/// </summary>
public class PrinterUpgradeRetryDB : BaseDB, IPrinterUpgradeRetryDB
{
    /// <summary>
    /// Stays null when the parameterless constructor is used, so any member call on such an
    /// instance throws NullReferenceException.
    /// </summary>
    IPrinterUpgradeRetryDB printerUpgradeRetryDB;

    #region Constructors
    /// <summary>
    /// Creates no back-end object and passes no connection string to the base.
    /// </summary>
    public PrinterUpgradeRetryDB()
    {
    }

    public PrinterUpgradeRetryDB(string Dsn)
        : base(Dsn)
    {
        printerUpgradeRetryDB = CreateDatabaseObject(typeof(Sql.PrinterUpgradeRetryDB), typeof(SqlCe.PrinterUpgradeRetryDB)) as IPrinterUpgradeRetryDB;
    }

    #endregion

    #region IPrinterUpgradeRetryDB Members

    /// <summary>
    /// Stores the retry count, delay and optional time window for one task; the window times are
    /// saved even when retryWindowEnabled is false.
    /// </summary>
    public void addRetry(int taskId, bool retryEnabled, int retries, int hoursBeforeRetry, bool retryWindowEnabled, DateTime windowStart, DateTime windowEnd)
    {
        printerUpgradeRetryDB.addRetry(taskId, retryEnabled, retries, hoursBeforeRetry, retryWindowEnabled, windowStart, windowEnd);
    }

    public bool getRetryEnabled(int taskId)
    {
        return this.printerUpgradeRetryDB.getRetryEnabled(taskId);
    }

    public int getNumberOfRetires(int taskId)
    {
        return this.printerUpgradeRetryDB.getNumberOfRetires(taskId);
    }

    public int getHoursBeforeRetry(int taskId)
    {
        return this.printerUpgradeRetryDB.getHoursBeforeRetry(taskId);
    }

    public bool getRetryWindowEnabled(int taskId)
    {
        return this.printerUpgradeRetryDB.getRetryWindowEnabled(taskId);
    }

    public DateTime getWindowStartTime(int taskId)
    {
        return this.printerUpgradeRetryDB.getWindowStartTime(taskId);
    }

    public DateTime getWindowEndTime(int taskId)
    {
        return this.printerUpgradeRetryDB.getWindowEndTime(taskId);
    }

    public void setWindowStartTime(int taskId, DateTime windowStart)
    {
        this.printerUpgradeRetryDB.setWindowStartTime(taskId, windowStart);
    }

    public void setWindowEndTime(int taskId, DateTime windowEnd)
    {
        this.printerUpgradeRetryDB.setWindowEndTime(taskId, windowEnd);
    }


    #endregion
}
