/*
 * Wraps a back-end-specific printer upgrade model store behind IPrinterUpgradeModelDB. The
 * constructor passes the Sql and SqlCe implementation types to BaseDB's CreateDatabaseObject and
 * keeps the result. Every method then hands its arguments straight to that object and returns its
 * result unchanged. Readers, lists, lookups and exceptions therefore all come from whichever
 * implementation was created, and this class adds no checks, caching or conversion of its own.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// This class implementes the printer upgrade model DB class
    /// </summary>
    public class PrinterUpgradeModelDB : BaseDB, IPrinterUpgradeModelDB
    {

        #region members
        /// <summary>
        /// The inner implementation every method forwards to. It is assigned only in the
        /// constructor and never replaced, so one instance stays bound to one back end.
        /// </summary>
        private IPrinterUpgradeModelDB printerUpgradeModelDB = null;
        #endregion members

        #region constructors

        public PrinterUpgradeModelDB(string Dsn)
            : base(Dsn)
        {
            // Chooses the back end. A failed "as" cast leaves the field null until the first call
            // fails.
            printerUpgradeModelDB = CreateDatabaseObject(typeof(CWWLib.Sql.PrinterUpgradeModelDB),
                                                                  typeof(CWWLib.SqlCe.PrinterUpgradeModelDB),
                                                                  null) as IPrinterUpgradeModelDB;
        }

        #endregion constructors

        #region methods

        /// <summary>
        /// The caller must dispose the returned reader.
        /// </summary>
        public IDataReader getAllModels()
        {
            return printerUpgradeModelDB.getAllModels();
        }

        public IDataReader getSelectedModels(int manufacturerID)
        {
            // The int manufacturerID is forwarded as is, with no range or existence check here.
            return printerUpgradeModelDB.getSelectedModels(manufacturerID);
        }

        public int getIDByModelName(string modelName)
        {
            return printerUpgradeModelDB.getIDByModelName(modelName);
        }

        public IDataReader getManufacturers()
        {
            return printerUpgradeModelDB.getManufacturers();
        }

        public List<string> getModelByContainsList(string containsModel)
        {
            return printerUpgradeModelDB.getModelByContainsList(containsModel);
        }

        public string getModelNameByModelId(int pum_id)
        {
            return printerUpgradeModelDB.getModelNameByModelId(pum_id);
        }

        public string getModelSysObjectidByModelId(int pum_id)
        {
            // Forwards pum_id unchanged. What comes back for an unknown id is decided by the inner
            // implementation.
            return printerUpgradeModelDB.getModelSysObjectidByModelId(pum_id);

        }

        public string getModelNameByPrinterID(int printerID)
        {
            return printerUpgradeModelDB.getModelNameByPrinterID(printerID);

        }

        public List<string> getNicModel(string containsNicModel)
        {
            return printerUpgradeModelDB.getNicModel(containsNicModel);
        }

        /// <summary>
        /// Here manufacturerID is passed as a string, while getSelectedModels takes an int.
        /// </summary>
        public List<string> getNonObrefenModelByContainsList(string containsModel, string manufacturerID)
        {
            // Both strings pass through unconverted, so any parsing of manufacturerID happens in
            // the inner implementation.
            return printerUpgradeModelDB.getNonObrefenModelByContainsList(containsModel, manufacturerID);

        }
        public void DeleteAll()
        {
            // Takes no arguments and passes none on, unlike Delete below, which narrows the
            // removal to the SysObjectIDs it is given.
            printerUpgradeModelDB.DeleteAll();
        }

        public List<PrinterUpgradeModel> GetAll()
        {
            return printerUpgradeModelDB.GetAll();
        }

        /// <summary>
        /// Insert, Update and Delete take whole lists. Delete takes SysObjectIDs, the key that
        /// PrinterUpgradeModelKeyComparer uses.
        /// </summary>
        public void Insert(List<PrinterUpgradeModel> pums)
        {
            printerUpgradeModelDB.Insert(pums);
        }

        public void Update(List<PrinterUpgradeModel> pums)
        {
            // The whole list goes over in one call, and this wrapper does not check the list for
            // duplicates or nulls.
            printerUpgradeModelDB.Update(pums);
        }
        public void Delete(List<string> sysObjectIDs)
        {
            printerUpgradeModelDB.Delete(sysObjectIDs);
        }

        public void DeleteAllWithInvalidUpgradeTypes()
        {
            // Like the other methods, this only forwards. Which rows count as invalid is decided
            // by the inner implementation.
            printerUpgradeModelDB.DeleteAllWithInvalidUpgradeTypes();
        }

        #endregion methods

    }
}
