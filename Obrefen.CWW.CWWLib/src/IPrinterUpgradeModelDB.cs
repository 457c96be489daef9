namespace Obrefen.CWW.CWWLib
{
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Data-access contract for the printer models that firmware upgrades can target.
    /// </summary>
    internal interface IPrinterUpgradeModelDB
    {
        IDataReader getAllModels();
        IDataReader getSelectedModels(int manufacturerID);
        int getIDByModelName(string modelName);
        IDataReader getManufacturers();
        List<string> getModelByContainsList(string containsModel);
        string getModelNameByModelId(int pum_id);
        string getModelSysObjectidByModelId(int pum_id);
        string getModelNameByPrinterID(int printerID);
        List<string> getNicModel(string containsNicModel);
        /// <summary>
        /// The manufacturer ID is passed as a string here, while getSelectedModels takes an int.
        /// </summary>
        List<string> getNonObrefenModelByContainsList(string containsModel, string manufacturerID);
        void DeleteAll();
        /// <summary>
        /// The bulk methods below work on whole lists; Delete matches rows by sysObjectID, not by
        /// model ID.
        /// </summary>
        List<PrinterUpgradeModel> GetAll();
        /// <summary>
        /// Insert and Update both take lists, so a model sync can be applied in batches.
        /// </summary>
        void Insert(List<PrinterUpgradeModel> pums);
        void Update(List<PrinterUpgradeModel> pums);
        void Delete(List<string> sysObjectIDs);
        void DeleteAllWithInvalidUpgradeTypes();
    }
}
