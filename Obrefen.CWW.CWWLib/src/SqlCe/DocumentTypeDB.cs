using System;
using System.Collections;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Data accessor layer for the 'DocumentType' table in the database.
	/// </summary>
	class DocumentTypeDB : BaseDB, IDocumentTypeDB
	{
		/// <summary>
		/// DocumentTypeDB Contructor on a given connection string
		/// </summary>
		/// <param name="Dsn">connection string</param>
		public DocumentTypeDB(string Dsn):base(Dsn)
		{
		}

		#region IDocumentTypeDB Members

		public IDataReader GetAll_NoLock()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public string GetDocumentNameByTypeID(int typeID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public ArrayList GetAllIDs()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool GetID(string Name, out int Id)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public DocumentTypeData GetData(int ID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool SetData(int ID, DocumentTypeData data)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool Exists(string name)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool EntryExists(DocumentTypeData data, int id)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int AddDocumentType(DocumentTypeData data)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void Delete(string name)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void Delete(int ID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
	}
}
