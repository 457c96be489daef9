using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Database access object: retrieve and set data in the document types table.
	/// </summary>
	public class DocumentTypeDB : BaseDB
	{
		/// <summary>
		/// Stays null when the obsolete parameterless constructor is used, so every method then
		/// throws NullReferenceException.
		/// </summary>
		private IDocumentTypeDB documentTypeDB = null;

		/// <summary>
		/// Constructor: NOTE DO NOT USE ... no database object is created.
		/// </summary>
		[Obsolete("Don't use DocumentTypeDB(); use DocumentTypeDB( String Dsn ) instead")]
		public DocumentTypeDB( )
		{
		}

		/// <summary>
		/// Constructor: Initialize the database connection with a data source name.
		/// </summary>
		/// <param name="Dsn">Data source name</param>
    public DocumentTypeDB(string Dsn) : base(Dsn)
    {
      // Picks the SQL Server or SQL Server Compact implementation; if the result does not
      // implement IDocumentTypeDB, the "as" cast leaves null.
      documentTypeDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.DocumentTypeDB), typeof(Obrefen.CWW.CWWLib.SqlCe.DocumentTypeDB), null) as IDocumentTypeDB;
    }

		/// <summary>
		/// Gets a reader for all document types in the database, does
		/// Does query in DBIsolationLevel.ReadUncommitted transaction.
		/// Sort with ORDER BY.
		/// </summary>
		/// <returns>Data reader for all document types</returns>
		public IDataReader GetAll_NoLock()
		{
			// The rows are read without locks, so uncommitted changes may appear. The caller must
			// close the reader.
			return (documentTypeDB.GetAll_NoLock());
		} // GetAll_NoLock

    /// <summary>
    /// Gets the name of a document type by the type id.
    /// </summary>
    /// <param name="typeID">Type id.</param>
    /// <returns>
    /// Name of the document type requested.
    /// </returns>
    public string GetDocumentNameByTypeID(int typeID) 
    {
        return (documentTypeDB.GetDocumentNameByTypeID(typeID));
    } // GetDocumentNameByTypeID

		/// <summary>
		/// Get a list of all document type IDs in the database.
		/// </summary>
		/// <returns>List of all ArrayList of all document type IDs in the database.</returns>
		public ArrayList GetAllIDs()
		{
			return (documentTypeDB.GetAllIDs());
		} // GetAllIDs
		
		/// <summary>
		/// Given the document type name, get the ID of that segment. 
		/// ID is unique across all document types.
		/// If there is no document type with this name, the output ID will be -1.
		/// </summary>
		/// <param name="Name">Name of document type.</param>
		/// <param name="Id">Output: ID of document type.
		/// Output is -1 if there is no document type with this name.</param>
		/// <returns>True if the name was found, false if not.</returns>
		public bool GetID(string Name, out int Id)
		{
			// Id is -1 when the name is not found, so check the return value before using Id.
			return (documentTypeDB.GetID(Name, out Id));
		} // GetID

		/// <summary>
		/// Gets the data associated with a document type ID.
		/// </summary>
		/// <param name="ID">
		/// ID number of the document type to get data for.
		/// Note: In release 1.0 of the product, this number will be
		/// equal to the displayed ID number in the desktop tool.
		/// </param>
		/// <returns>Continaing the requested data about the document type. 
		/// If there is no document type with that ID, returns a
		/// DocumentTypeData object with name set to the empty string.</returns>
		public DocumentTypeData GetData(int ID)
		{
			// A missing ID gives an object with an empty Name, not null; test Name to detect it.
			return (documentTypeDB.GetData(ID));
		} // GetData

		/// <summary>
		/// Set the data for the specified document type ID.
		/// </summary>
		/// <param name="ID">ID of document type to set data for.</param>
		/// <param name="data">Data to set for this document type.</param>
		/// <returns>True if the entry exists and the data was set. False if the entry
		/// does not exist and the data was not set.</returns>
		public bool SetData(int ID, DocumentTypeData data)
		{
			return (documentTypeDB.SetData(ID, data));
		} // SetData

		/// <summary>
		/// Indicates if a document type with that name already exists.
		/// </summary>
		/// <param name="name">Name of the document type in question.</param>
		/// <returns>True if the document type with that name is currently in the database,
		/// false if not.</returns>
		public bool Exists(string name)
		{
			return (documentTypeDB.Exists(name));
		} // Exists

		/// <summary>
		/// Determine if a particular document type entry already exists in the database.
		/// That is, determine if it is a valid data set that doesn't need to be changed.
		/// </summary>
		/// <param name="data">Data set to check against the database.</param>
		/// <param name="id">ID of the document type.</param>
		/// <returns>True if the segment already exists, false if not</returns>
		public bool EntryExists(DocumentTypeData data, int id)
    {
      return (documentTypeDB.EntryExists(data, id));
    } // EntryExists

		/// <summary>
		/// Add a new document type to the database.
		/// </summary>
		/// <param name="data">Data about the document type to add.</param>
		/// <returns>Returns the new ID of the document type.
		/// If the document type already exists, returns -1.</returns>
		public int AddDocumentType(DocumentTypeData data)
		{
			// -1 means a document type with this name already exists, so test for it before using
			// the result as an ID.
			return (documentTypeDB.AddDocumentType(data));
		} // AddDocumentType

		/// <summary>
		/// Delete a document type with a particular name.
		/// If there is no document type with that name, does nothing.
		/// </summary>
		/// <param name="name">Name of document type to delete.</param>
		public void Delete(string name)
		{
			documentTypeDB.Delete(name);
		} // Delete

		/// <summary>
		/// Delete a document type with a particular ID.
		/// If there is no document type with that ID, does nothing.
		/// </summary>
		/// <param name="ID">ID of document type to delete.</param>
		public void Delete(int ID)
		{
			documentTypeDB.Delete(ID);
		} // Delete
	} // DocumentTypeDB
} // Obrefen.CWW.CWWLib
