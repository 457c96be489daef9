using System;
using System.Collections.Generic;

using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// This is a thin facade over the SQL Server or SQL Server Compact implementation. It adds no
    /// validation, caching or locking of its own.
    /// </summary>
    public class SuppliesActivationDB : BaseDB, ISuppliesActivationDB
    {
	    private ISuppliesActivationDB saDB;

	    public SuppliesActivationDB( string Dsn ) : base( Dsn ) 
	    {
		    // If the created object does not implement ISuppliesActivationDB, the cast leaves saDB
		    // null and every method below throws.
		    this.saDB = CreateDatabaseObject( typeof(Obrefen.CWW.CWWLib.Sql.SuppliesActivationDB), typeof(Obrefen.CWW.CWWLib.SqlCe.SuppliesActivationDB), null ) as ISuppliesActivationDB;
	    }

	    #region ISuppliesActivationDB Members

	    public void AddRow (int printerId, SuppliesActivationActivity activity)
	    {
		    saDB.AddRow( printerId, activity );
	    }

	    /// <summary>
	    /// This overload lets the caller supply the row time instead of the one chosen by the
	    /// store.
	    /// </summary>
	    public void AddRow (int printerId, SuppliesActivationActivity activity, DateTime timeStamp)
	    {
		    saDB.AddRow( printerId, activity, timeStamp );
	    }

	    public bool DeleteRow (int printerId)
	    {
		    return saDB.DeleteRow( printerId );
	    }

	    /// <summary>
	    /// A null value in the returned map means the printer has no stored time.
	    /// </summary>
	    public Dictionary<int, DateTime?> GetPrintersByActivity (SuppliesActivationActivity activity)
	    {
		    return saDB.GetPrintersByActivity( activity );
	    }

	    public DateTime? GetLastRefresh (int printerId)
	    {
		    return saDB.GetLastRefresh( printerId );
	    }

	    public DateTime? GetLastAttempt (int printerId)
	    {
		    return saDB.GetLastAttempt( printerId );
	    }

	    /// <summary>
	    /// Follows the Try pattern: check the bool result before using activity.
	    /// </summary>
	    public bool GetActivityForPrinter (int printerId, out SuppliesActivationActivity activity)
	    {
		    return saDB.GetActivityForPrinter( printerId, out activity );
	    }

	    public bool IsPrinterPresent (int printerId)
	    {
		    return saDB.IsPrinterPresent( printerId );
	    }

	    /// <summary>
	    /// A null lastAttempt is passed through to the store unchanged.
	    /// </summary>
	    public bool SetLastAttempt (int printerId, DateTime? lastAttempt)
	    {
		    return saDB.SetLastAttempt( printerId, lastAttempt );
	    }

	    public bool SetLastRefresh (int printerId, DateTime? lastRefresh)
	    {
		    return saDB.SetLastRefresh( printerId, lastRefresh );
	    }

	    public bool UpdateActivity (int printerId, SuppliesActivationActivity activity)
	    {
		    return saDB.UpdateActivity( printerId, activity );
	    }

	    public int GetFlipFlopCount (int printerId)
	    {
		    return saDB.GetFlipFlopCount( printerId );
	    }

	    public bool SetFlipFlopCount (int printerId, int flipFlopCount)
	    {
		    return saDB.SetFlipFlopCount( printerId, flipFlopCount );
	    }


	    /// <summary>
	    /// The cleanup this performs is defined entirely by the store implementation.
	    /// </summary>
	    public bool UpdateActivityWithCleanup(int printerId, SuppliesActivationActivity activity)
	    {
		    return saDB.UpdateActivityWithCleanup(printerId, activity);
	    }

	    public DateTime? GetLastFlipflop (int printerId)
	    {
		    return saDB.GetLastFlipflop( printerId );
	    }

	    public bool SetLastFlipflop (int printerId, DateTime? lastFlipflop)
	    {
		    return saDB.SetLastFlipflop( printerId, lastFlipflop);
	    }

	    #endregion
    }
}
