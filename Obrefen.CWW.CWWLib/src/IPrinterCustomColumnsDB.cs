using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    #region PrinterCustomColumns Interface
	/// <summary>
	/// Summary description for PrinterCustomColumnsDB.
	/// </summary>
	internal interface IPrinterCustomColumnsDB
	{
    /// <summary>
    /// The property is named by a string.
    /// </summary>
    bool deleteCustomProperty(string strCustProp);
  }
  #endregion
}
