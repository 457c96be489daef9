using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// This will do the database access only
	/// </summary>
	///

	internal interface IPinCapableSysObjectIds
	{
		/// <summary>
		/// This will check for the sysobject id in the table.(to update printers table)
		/// if exist return true else false.
		/// </summary>						
		bool DoesSysObjectIDExists(string sysObjectID);
		/// <summary>
		/// This will insert a sysobject id in the table.
		/// if exist it will return true or if an exception ocurs it will log and then throw.
		/// </summary>						
		bool InsertSyObjectID(string sysObjectID, bool enabled,bool isSixPinCapable);
		/// <summary>
		/// This will update a sysobject id in the table.
		/// if record is updated it will return true or if an exception ocurs it will log and then throw.
		/// </summary>						
		bool UpdateSyObjectID(string sysObjectID, bool enabled, bool isSixPinCapable);		

		/// <summary>
		///deletes all the entries in PinCapableSysObjectIds table.
		/// </summary>
		void DeleteAllEntries();
		
		/// <summary>
		///deletes specific entry in PinCapableSysObjectIds table.
		/// </summary>
		void DeleteSpecificEntry(string sysObjectID);
		/// <summary>
		/// Gets Bool value from PinCapableSysObjectIds corresponding to the sys object id.
		/// </summary>				
		bool GetvalueBySysObjectId(string sysObjectID); 		
		  		 
		/// <summary>
		/// Gives the six-pin flag for a sysObjectID, while GetvalueBySysObjectId gives the general
		/// enabled flag.
		/// </summary>
		bool GetSixPinvalueBySysObjectId(string sysObjectID); 		
		  		 
		
		/// <summary>
		/// The printer id is taken as a string here, unlike the int printer ids used elsewhere in
		/// the library.
		/// </summary>
		string GetSysObjetIdByPrinterId(string printerID); 		
	}
}
