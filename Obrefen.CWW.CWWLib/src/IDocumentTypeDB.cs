using System.Collections;
using System.Data.SqlServerCe;
using System.Data;
using System.Data.Common;

namespace Obrefen.CWW.CWWLib
{
	#region Interface declarations

	/// <summary>
	/// Store of document types, looked up by ID or by name.
	/// </summary>
	interface IDocumentTypeDB
	{
		/// <summary>
		/// Returns every document type without taking locks.
		/// </summary>
		IDataReader GetAll_NoLock();

		// gets the name
		string GetDocumentNameByTypeID(int typeID);

		// get a list of all Document Types
		ArrayList GetAllIDs();

		// gets a database id given a name, return false if does not exist
		bool GetID(string Name, out int Id);

		// gets document type data
		DocumentTypeData GetData(int ID);

		// sets a dc type data return false if does not exist
		bool SetData(int ID, DocumentTypeData data);

		// Check if Name exists
		bool Exists(string name);

		// Check if entry exists
		bool EntryExists(DocumentTypeData data, int id);

		// Add a document type returning the new ID
		int AddDocumentType(DocumentTypeData data);

		// delete a document type - ignores ID changes the db
		void Delete(string name);

		// delete a document type - uses the provided id (ignore name) changes the db
		void Delete(int ID);
	}
	#endregion
}
