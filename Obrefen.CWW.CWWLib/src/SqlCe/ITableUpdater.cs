using System.Data;

namespace Obrefen.CWW.CWWLib.SqlCe {
	/// <summary>
	/// Interface for the table updater.
	/// </summary>
	internal interface ITableUpdater {
	    /// <summary>
	    /// Gets a datarow at the specified row Id.
	    /// </summary>
	    /// <param name="rowID"></param>
	    /// <returns></returns>
	    DataRow Row ( int rowID );

	    /// <summary>
	    /// Gets a datarows the in the table.
	    /// </summary>
	    DataRowCollection Rows { get; }

	    /// <summary>
	    /// Updates the table using the primary key.
	    /// </summary>
	    void Update ( );

	    /// <summary>
	    /// Updates the table using a key name
	    /// </summary>
	    /// <param name="keyName"></param>
	    void Update ( string keyName );
	}
}
