using System;
using System.Collections.Generic;
using System.Data;

using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.CWWLib.SqlCe;
using Obrefen.CWW.CWWLib.Entities;

using System.Data.SqlServerCe;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Description of PrinterCloneModelDB.
	/// </summary>
	public class PrinterCloneModelDB : BaseDB, IPrinterCloneModelDB
	{
        /// <summary>
        /// Only a Sql Server implementation is passed, so this class has no Compact backend.
        /// </summary>
        private IPrinterCloneModelDB printerCloneModelDB;

        public PrinterCloneModelDB(string Dsn) : base(Dsn)
        {
            //We're running everything on Sql Server, so we're not using the SqlCe stuff at this time.
            printerCloneModelDB = CreateDatabaseObject(typeof(Sql.PrinterCloneModelDB), null, null) as IPrinterCloneModelDB;
        }

        /// <summary>
        /// The caller must dispose the returned reader.
        /// </summary>
        public IDataReader getAllModels()
        {
            return printerCloneModelDB.getAllModels();
        }

        public int getIDByModelName(string modelName)
        {
            return printerCloneModelDB.getIDByModelName(modelName);
        }

        public string getModelNameByModelId(int pcm_id)
        {
            return printerCloneModelDB.getModelNameByModelId(pcm_id);
        }

        public string getModelSysObjectidByModelId(int pcm_id)
        {
            return printerCloneModelDB.getModelSysObjectidByModelId(pcm_id);
        }

        public string getModelNameByPrinterID(int printerID)
        {
            return printerCloneModelDB.getModelNameByPrinterID(printerID);
        }

        public void DeleteAll()
        {
            printerCloneModelDB.DeleteAll();
        }

        public List<PrinterCloneModel> GetAll()
        {
            return printerCloneModelDB.GetAll();
        }

        /// <summary>
        /// The whole list is handed to the backend in one call; any handling of duplicates is left
        /// to it.
        /// </summary>
        public void Insert(List<PrinterCloneModel> pcms)
        {
            printerCloneModelDB.Insert(pcms);
        }

        public void Update(List<PrinterCloneModel> pcms)
        {
            printerCloneModelDB.Update(pcms);
        }

        /// <summary>
        /// Models are deleted by sysObjectID, the key used by PrinterCloneModelKeyComparer.
        /// </summary>
        public void Delete(List<String> sysObjectIDs)
        {
            printerCloneModelDB.Delete(sysObjectIDs);
        }
    }
}
