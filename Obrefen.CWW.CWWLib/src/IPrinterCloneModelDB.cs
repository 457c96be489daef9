using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    #region IPrinterCloneModelDB Interface
    /// <summary>
    /// Interface for printer clone models.
    /// </summary>
	internal interface IPrinterCloneModelDB
	{

    /// <summary>
    /// Lookup members go by model id or name; the list members below work on PrinterCloneModel
    /// objects.
    /// </summary>
    IDataReader getAllModels();
    int getIDByModelName(string modelName);
    string getModelNameByModelId(int pcm_id);
    string getModelSysObjectidByModelId(int pcm_id);
    string getModelNameByPrinterID(int printerID);

    /// <summary>
    /// Batch members take whole lists, so one call writes many models.
    /// </summary>
    void DeleteAll();
    List<PrinterCloneModel> GetAll();
    void Insert(List<PrinterCloneModel> pums);
    void Update(List<PrinterCloneModel> pums);
    /// <summary>
    /// Models are deleted by sysObjectID, not by model id.
    /// </summary>
    void Delete(List<string> sysObjectIDs);
  }
    #endregion
}
